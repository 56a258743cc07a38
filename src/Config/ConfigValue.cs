namespace Ralnetec.ZALBEVIO.Config
{
    /// <summary>
    /// A setting of the spoken configuration menu. Every action gives the error sound unless the
    /// value type overrides it.
    /// </summary>
    public abstract class ConfigValue
    {
        public readonly ConfigValueType Type;
        public readonly ConfigValues ID;
        public readonly string NameEN;
        public readonly string NameDE;
        public readonly string NameES;
        public readonly ConfigValueCollection Items;
        public ConfigValue Parent;

        public ConfigValue(ConfigValueType type, ConfigValues id, string nameEN, string nameDE, string nameES)
        {
            Type = type;
            ID = id;
            NameEN = nameEN;
            NameDE = nameDE;
            NameES = nameES;
            Items = new ConfigValueCollection();
        }

        /// <summary>
        /// The live filter of the parent ConfigValueFilter; only the filter's children have one.
        /// </summary>
        public Filter GetFilterFromParent()
        {
            return ((ConfigValueFilter)Parent).GetValue();
        }

        public virtual void ActionEnter() { PlayError(); }
        public virtual void ActionPlus1() { PlayError(); }
        public virtual void ActionMinus1() { PlayError(); }
        public virtual void ActionPlus2() { PlayError(); }
        public virtual void ActionMinus2() { PlayError(); }
        public virtual void ActionPlus3() { PlayError(); }
        public virtual void ActionMinus3() { PlayError(); }
        public virtual void ActionPos1() { PlayError(); }
        public virtual void ActionEnd() { PlayError(); }
        public virtual void ActionDefault() { PlayError(); }

        public abstract void Speak();
        public abstract string GetSpeakText();

        protected void PlayError()
        {
            System.Media.SystemSounds.Exclamation.Play();
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}", Type, NameEN);
        }
    }
}
