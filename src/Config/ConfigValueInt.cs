/*
 * An integer setting with a range and three step sizes whose value lives in program state.
 * GetValue and SetValue branch on ID and scale where the stored property is not an integer: zoom
 * as a percent of SX, speech rate in half units. The actions add or subtract a step to the value
 * read back, jump to a bound or restore the default, and speak on success. Because SetValue
 * clamps, the error sound comes only from an unknown ID, a missing default sound device, or Enter.
 */
using System.Text;

namespace Ralnetec.ZALBEVIO.Config
{
    public class ConfigValueInt : ConfigValue
    {
        public int DefaultValue;
        public int Minimum;
        public int Maximum;

        public int Step1;
        public int Step2;
        public int Step3;

        public ConfigValueInt(ConfigValues id, string nameEN, string nameDE, string nameES, int defaultValue,
            int minimum, int maximum,
            int step1, int step2, int step3)
            : base(ConfigValueType.Int, id, nameEN, nameDE, nameES)
        {
            DefaultValue = defaultValue;
            Minimum = minimum;
            Maximum = maximum;

            Step1 = step1;
            Step2 = step2;
            Step3 = step3;
        }

        public int GetValue()
        {
            if (ID == ConfigValues.Zoom)
            {
                // SX is a scale factor shown in percent and truncated; SX 1.255 reads as 125.
                return (int)(Program.ScreenCapture.SX * 100f);
            }
            else if (ID == ConfigValues.SoundDeviceVolume)
            {
                // No default sound device reads as volume 0.
                return Program.SoundDevices.DefaultDevice == null ? 0 : Program.SoundDevices.DefaultDevice.Volume;
            }
            else if (ID == ConfigValues.MouseStep)
            {
                return Program.ScreenCapture.MouseStep;
            }
            else if (ID == ConfigValues.SpeakRate)
            {
                // Rate is exposed in half units: Rate 1.5 reads as 3, and SetValue stores value /
                // 2.0, so the two round-trip.
                return (int)(Program.Speakers.SpeakerUIA.Rate * 2);
            }
            else if (ID == ConfigValues.MousepointerSpeed)
            {
                return Program.ScreenCapture.ShowMousepointerVisibleTogglePrescaler;
            }

            else if (ID == ConfigValues.Filter_V1)
            {
                // From and To children of a ConfigValueFilter use the Filter reached through their
                // parent.
                return GetFilterFromParent().V1;
            }
            else if (ID == ConfigValues.Filter_V2)
            {
                return GetFilterFromParent().V2;
            }
            else
            {
                Debug.Print("Not found: ConfigValueInt.GetValue {0}", ID);
                return 0;
            }
        }

        /// <summary>
        /// valueClip is always true, so out-of-range input is pulled to the nearest bound and the
        /// else branch never runs. It returns false for an unknown ID, and for the volume while
        /// there is no default sound device. For example, on Volume
        /// 0..100, 95 + 10 stores 100.
        /// </summary>
        public bool SetValue(int value)
        {
            bool valueClip = true;

            if (valueClip)
            {
                if (value < Minimum) value = Minimum;
                else if (value > Maximum) value = Maximum;
            }
            else
            {
                if ((value < Minimum) || (value > Maximum))
                {
                    return false;
                }
            }

            // Clamping has already happened, so each branch receives a value inside
            // Minimum..Maximum.
            if (ID == ConfigValues.Zoom)
            {
                // Percent back to a factor: 200 stores SX 2.0.
                Program.ScreenCapture.SX = value / 100f;
            }
            else if (ID == ConfigValues.SoundDeviceVolume)
            {
                // Without a default device the clamped value is dropped, and false makes the
                // caller play the error sound.
                if (Program.SoundDevices.DefaultDevice == null) return false;
                Program.SoundDevices.DefaultDevice.Volume = value;
            }
            else if (ID == ConfigValues.MouseStep)
            {
                Program.ScreenCapture.MouseStep = value;
            }
            else if (ID == ConfigValues.SpeakRate)
            {
                Program.Speakers.SpeakerUIA.Rate = value / 2.0;
            }
            else if (ID == ConfigValues.MousepointerSpeed)
            {
                Program.ScreenCapture.ShowMousepointerVisibleTogglePrescaler = value;
            }

            else if (ID == ConfigValues.Filter_V1)
            {
                GetFilterFromParent().V1 = value;
            }
            else if (ID == ConfigValues.Filter_V2)
            {
                GetFilterFromParent().V2 = value;
            }

            else
            {
                Debug.Print("Not found: ConfigValueInt.SetValue {0}", ID);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Enter has no meaning for a number and only signals an error.
        /// </summary>
        public override void ActionEnter()
        {
            PlayError();
        }

        public override void ActionPlus1()
        {
            // Steps start from the value read back now; for example, Zoom at SX 1.0 plus Step1 1
            // stores 101, which is SX 1.01.
            if (SetValue(GetValue() + Step1)) Speak();
            else PlayError();
        }

        public override void ActionMinus1()
        {
            if (SetValue(GetValue() - Step1)) Speak();
            else PlayError();
        }

        public override void ActionPlus2()
        {
            // Second step size; for Zoom, 100 plus 100 stores SX 2.0.
            if (SetValue(GetValue() + Step2)) Speak();
            else PlayError();
        }

        public override void ActionMinus2()
        {
            if (SetValue(GetValue() - Step2)) Speak();
            else PlayError();
        }

        public override void ActionPlus3()
        {
            if (SetValue(GetValue() + Step3)) Speak();
            else PlayError();
        }

        public override void ActionMinus3()
        {
            if (SetValue(GetValue() - Step3)) Speak();
            else PlayError();
        }

        public override void ActionPos1()
        {
            // Jumps straight to Minimum; for MouseStep that is 1.
            if (SetValue(Minimum)) Speak();
            else PlayError();
        }

        public override void ActionEnd()
        {
            if (SetValue(Maximum)) Speak();
            else PlayError();
        }

        public override void ActionDefault()
        {
            if (SetValue(DefaultValue)) Speak();
            else PlayError();
        }

        public override void Speak()
        {
            Program.Speakers.SpeakAdd(SpeakerSource.Config, GetSpeakText());
        }

        public override string GetSpeakText()
        {
            StringBuilder sb = new StringBuilder();

            // Spoken as the name and the current value, for example "Zoom 200" at SX 2.0 with the
            // English name.
            sb.AppendFormat("{0} {1}", Language.Format(NameEN, NameDE, NameES), GetValue());

            return sb.ToString();
        }
    }
}
