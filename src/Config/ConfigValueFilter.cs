/*
 * A setting for one colour-channel filter band, with From and To bounds and Active and Anchor
 * flags. GetValue returns the live Filter held by the screen capture, and every change is written
 * into that object in place. The constructor builds four child settings whose Parent is this
 * value, so their own GetValue and SetValue reach the same Filter. Plus and minus move the lower
 * bound by Step1, while the second and third step sizes move the upper bound.
 */
using System.Text;

namespace Ralnetec.ZALBEVIO.Config
{
    public class ConfigValueFilter : ConfigValue
    {
        /// <summary>
        /// Template for ActionDefault and for the defaults of the four children; its fields are
        /// only read.
        /// </summary>
        public Filter DefaultValue;
        public int Minimum;
        public int Maximum;

        public int Step1;
        public int Step2;
        public int Step3;

        public ConfigValueBool Active;
        public ConfigValueBool Anchor;
         
        public ConfigValueInt V1;
        public ConfigValueInt V2;

        public ConfigValueFilter(ConfigValues id, string nameEN, string nameDE, string nameES, Filter defaultValue,
            int minimum, int maximum,
            int step1, int step2, int step3)
            : base(ConfigValueType.Filter, id, nameEN, nameDE, nameES)
        {
            DefaultValue = defaultValue;
            Minimum = minimum;
            Maximum = maximum;

            Step1 = step1;
            Step2 = step2;
            Step3 = step3;

            Active = new ConfigValueBool(ConfigValues.Filter_Active, "Active", "Aktiv", "Activo", defaultValue.Active);
            Anchor = new ConfigValueBool(ConfigValues.Filter_Anchor, "Anchor", "Anker", "Ancla", defaultValue.Anchor);
            // The From and To children are ConfigValueInt with the same range and steps, and they
            // clamp into the range where this parent rejects.
            V1 = new ConfigValueInt(ConfigValues.Filter_V1, "From", "Von", "De", defaultValue.V1, minimum, maximum, step1, step2, step3);
            V2 = new ConfigValueInt(ConfigValues.Filter_V2, "To", "Bis", "A", defaultValue.V2, minimum, maximum, step1, step2, step3);

            // The Parent links let GetFilterFromParent in the children find this filter; Items
            // then lists them as Active, Anchor, From, To.
            Active.Parent = this;
            Anchor.Parent = this;
            V1.Parent = this;
            V2.Parent = this;

            Items.Add(Active);
            Items.Add(Anchor);
            Items.Add(V1);
            Items.Add(V2);
        }

        public Filter GetValue()
        {
            if (ID == ConfigValues.FilterGray)
            {
                return Program.ScreenCapture.FilterGray;
            }
            else if (ID == ConfigValues.FilterRed)
            {
                return Program.ScreenCapture.FilterRed;
            }
            else if (ID == ConfigValues.FilterGreen)
            {
                return Program.ScreenCapture.FilterGreen;
            }
            else if (ID == ConfigValues.FilterBlue)
            {
                return Program.ScreenCapture.FilterBlue;
            }
            else
            {
                Debug.Print("Not found: ConfigValueFilter.GetValue {0}",  ID);
                // Unknown IDs log and yield null.
                return null;
            }
        }

        /// <summary>
        /// Accepts only Minimum &lt;= v1 &lt;= v2 &lt;= Maximum and writes nothing otherwise; for
        /// example, with range 0..255, SetValue(mm, 130, 120) returns false and the band stays as
        /// it was.
        /// </summary>
        public bool SetValue(Filter mm, int v1, int v2)
        {
            if (v1 > v2) return false;
            if (v1 < Minimum) return false;
            if (v2 < Minimum) return false;
            if (v1 > Maximum) return false;
            if (v2 > Maximum) return false;

            mm.V1 = v1;
            mm.V2 = v2;

            return true;
        }

        /// <summary>
        /// Moves the lower bound by i, and the upper one too when Anchor is set. With V1=80 and
        /// V2=120, i=10 gives 90..120, or 90..130 when anchored; i=50 unanchored would give
        /// 130..120 and is refused.
        /// </summary>
        public bool ChangeValue1(Filter mm, int i)
        {
            int v1 = mm.V1 + i;
            int v2 = mm.V2;

            if (mm.Anchor) v2 += i;

            return SetValue(mm, v1, v2);
        }

        /// <summary>
        /// Moves the upper bound by i, dragging the lower one when anchored; for example, V2=250
        /// plus 10 exceeds 255, so the whole change is refused and the error sound plays.
        /// </summary>
        public bool ChangeValue2(Filter mm, int i)
        {
            int v1 = mm.V1;
            int v2 = mm.V2 + i;

            if (mm.Anchor) v1 += i;

            return SetValue(mm, v1, v2);
        }

        public override void ActionPlus1()
        {
            if (ChangeValue1(GetValue(), Step1)) Speak();
            else PlayError();
        }

        public override void ActionMinus1()
        {
            if (ChangeValue1(GetValue(), -Step1)) Speak();
            else PlayError();
        }

        public override void ActionPlus2()
        {
            if (ChangeValue2(GetValue(), Step2)) Speak();
            else PlayError();
        }

        public override void ActionMinus2()
        {
            if (ChangeValue2(GetValue(), -Step2)) Speak();
            else PlayError();
        }

        public override void ActionPlus3()
        {
            if (ChangeValue2(GetValue(), Step3)) Speak();
            else PlayError();
        }

        public override void ActionMinus3()
        {
            if (ChangeValue2(GetValue(), -Step3)) Speak();
            else PlayError();
        }

        /// <summary>
        /// Pos1 moves the lower bound to Minimum, End the upper bound to Maximum (with Anchor set,
        /// the whole band moves along).
        /// </summary>
        public override void ActionPos1()
        {
            // For V1=80 the delta is -80, giving 0; when anchored, V2=120 moves to 40 as well.
            if (ChangeValue1(GetValue(), Minimum - GetValue().V1)) Speak();
            else PlayError();
        }

        public override void ActionEnd()
        {
            // For V2=120 the delta is 135, giving 255; when anchored, V1=80 moves to 215.
            if (ChangeValue2(GetValue(), Maximum - GetValue().V2)) Speak();
            else PlayError();
        }

        public override void ActionDefault()
        {
            // Copies the default fields into the live Filter instead of replacing it, so the
            // capture keeps its own object and DefaultValue stays separate. There is no failure
            // path, so this action speaks every time.
            Filter mm = GetValue();

            mm.Active = DefaultValue.Active;
            mm.Anchor = DefaultValue.Anchor;
            mm.V1 = DefaultValue.V1;
            mm.V2 = DefaultValue.V2;

            Speak();
        }

        public override void Speak()
        {
            Program.Speakers.SpeakAdd(SpeakerSource.Config, GetSpeakText());
        }

        public override string GetSpeakText()
        {
            Filter mm = GetValue();

            StringBuilder sb = new StringBuilder();

            // Name in the current language, then the Filter as its own ToString renders it, then
            // the localized word Active when the filter is on.
            sb.AppendFormat("{0} {1}", Language.Format(NameEN, NameDE, NameES), mm);

            if (mm.Active)
            {
                sb.AppendFormat(" {0}", Language.Format("Active", "Aktiv", "Activo"));
            }

            return sb.ToString();
        }
    }
}
