/*
 * Wraps one config value as a tree item: names come from the wrapped value, and the constructor
 * mirrors the value's sub-values as child items recursively.
 */
using System.Text;

namespace Ralnetec.ZALBEVIO.Config
{
  public class ConfigItemValue : ConfigItem
  {
    public ConfigValue Value;

    public ConfigItemValue(ConfigItem parent, ConfigValue value)
      : base(parent, false)
    {
      this.Value = value;

      // Each child's constructor runs this same loop, so the whole subtree exists once the outer
      // constructor returns; a value with no sub-values becomes a leaf.
      foreach (ConfigValue subvalue in value.Items)
      {
        this.Items.Add(new ConfigItemValue(this, subvalue));
      }
    }

    public override string NameEN
    {
      get { return this.Value.NameEN; }
    }

    public override string NameDE
    {
      get { return this.Value.NameDE; }
    }

    public override string NameES
    {
      get { return this.Value.NameES; }
    }

    public override void Speak()
    {
      StringBuilder sb = new StringBuilder();

      // Spoken text is the value's own speak text, a line break, then its position such as "2 of
      // 5".
      sb.Append(this.Value.GetSpeakText());
      sb.AppendLine();

      sb.Append(Language.Format32("{0} of {1}", "{0} von {1}", "{0} de cada {1}", this.Index + 1, this.ParentItems.Count));

      Program.Speakers.SpeakAdd(SpeakerSource.Config, sb.ToString());
    }

    public override string ToString()
    {
      return string.Format("ItemValue: {0}", this.Value);
    }
  }
}
