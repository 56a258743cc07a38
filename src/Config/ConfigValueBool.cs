/*
 * A boolean setting that stores only its default. GetValue and SetValue branch on ID to read or
 * write a live flag on program-wide objects or, for the Active and Anchor sub-settings, a field of
 * the filter found through the parent. The key actions toggle the flag, force it on or off, or
 * restore the default. Each speaks the new state when SetValue reports success and plays the error
 * sound when it reports failure. The spoken text is built from the state read back through
 * GetValue, not from the value just written.
 */
namespace Ralnetec.ZALBEVIO.Config
{
    public class ConfigValueBool : ConfigValue
    {
        public bool DefaultValue;

        public ConfigValueBool(ConfigValues id, string nameEN, string nameDE, string nameES, bool defaultValue)
            : base(ConfigValueType.Bool, id, nameEN, nameDE, nameES)
        {
            DefaultValue = defaultValue;
        }

        /// <summary>
        /// Reads the current program state on every call; nothing is cached in this object.
        /// </summary>
        public bool GetValue()
        {
            if (ID == ConfigValues.EdgeDetection)
            {
                // On only when the capture mode is exactly EdgeDetection; any other mode reads as
                // off.
                return Program.ScreenCapture.Mode == ScreenCaptureMode.EdgeDetection;
            }
            else if (ID == ConfigValues.FollowMousepointer)
            {
                return Program.ScreenCapture.FollowMousePointer;
            }
            else if (ID == ConfigValues.FollowFocus)
            {
                return Program.ScreenCapture.FollowFocus;
            }
            else if (ID == ConfigValues.ShowBrailleline)
            {
                return Program.VirtualDevice.ShowBrailleline;
            }
            else if (ID == ConfigValues.SpeakKeys)
            {
                return Program.ScreenCapture.SpeakKeys;
            }
            else if (ID == ConfigValues.SpeakElement)
            {
                return Program.ScreenCapture.UIAInfo.SpeakElement;
            }
            else if (ID == ConfigValues.ShowElementInBrailleline)
            {
                return Program.ScreenCapture.UIAInfo.ShowElementInBrailleline;
            }
            else if (ID == ConfigValues.Invert)
            {
                return Program.ScreenCapture.Invert;
            }
            else if (ID == ConfigValues.SoundDeviceMute)
            {
                // Without a default sound device, mute reads as off instead of dereferencing null.
                return Program.SoundDevices.DefaultDevice != null && Program.SoundDevices.DefaultDevice.Mute;
            }
            else if (ID == ConfigValues.ShowMousepointer)
            {
                return Program.ScreenCapture.ShowMousepointer;
            }

            else if (ID == ConfigValues.Filter_Active)
            {
                // Active and Anchor sub-settings read the Filter reached through their parent,
                // which ConfigValueFilter assigns when it creates them.
                return GetFilterFromParent().Active;
            }
            else if (ID == ConfigValues.Filter_Anchor)
            {
                return GetFilterFromParent().Anchor;
            }

            else
            {
                // An ID with no branch logs and reads as off.
                Debug.Print("Not found: ConfigValueBool.GetValue {0}", ID);
                return false;
            }
        }

        /// <summary>
        /// Returns true once the value is written. False means nothing changed, either because the
        /// ID has no branch or because no default sound device exists for mute. Callers use the
        /// result to choose between speaking and the error sound.
        /// </summary>
        public bool SetValue(bool value)
        {
            if (ID == ConfigValues.EdgeDetection)
            {
                if (value)
                {
                    Program.ScreenCapture.Mode = ScreenCaptureMode.EdgeDetection;
                }
                else
                {
                    // Turning edge detection off selects Threshold mode, whatever mode was active
                    // before.
                    Program.ScreenCapture.Mode = ScreenCaptureMode.Threshold;
                }
            }
            else if (ID == ConfigValues.FollowMousepointer)
            {
                Program.ScreenCapture.FollowMousePointer = value;
            }
            else if (ID == ConfigValues.FollowFocus)
            {
                Program.ScreenCapture.FollowFocus = value;
            }
            else if (ID == ConfigValues.ShowBrailleline)
            {
                Program.VirtualDevice.ShowBrailleline = value;
                // Every pin of the braille-line area is set to false on each change, whether the
                // line is being shown or hidden.
                Program.VirtualDevice.PinAreaBrailleline.SetAllPins(false);
            }
            else if (ID == ConfigValues.SpeakKeys)
            {
                Program.ScreenCapture.SpeakKeys = value;
            }
            else if (ID == ConfigValues.SpeakElement)
            {
                Program.ScreenCapture.UIAInfo.SpeakElement = value;
            }
            else if (ID == ConfigValues.ShowElementInBrailleline)
            {
                Program.ScreenCapture.UIAInfo.ShowElementInBrailleline = value;
            }
            else if (ID == ConfigValues.Invert)
            {
                Program.ScreenCapture.Invert = value;
            }
            else if (ID == ConfigValues.SoundDeviceMute)
            {
                if (Program.SoundDevices.DefaultDevice == null) return false;
                Program.SoundDevices.DefaultDevice.Mute = value;
            }
            else if (ID == ConfigValues.ShowMousepointer)
            {
                Program.ScreenCapture.ShowMousepointer = value;
            }
            else if (ID == ConfigValues.Filter_Active)
            {
                GetFilterFromParent().Active = value;
            }
            else if (ID == ConfigValues.Filter_Anchor)
            {
                GetFilterFromParent().Anchor = value;
            }
            else
            {
                Debug.Print("Not found: ConfigValueBool.SetValue {0}", ID);
                return false;
            }
            return true;
        }

        public override void ActionEnter()
        {
            // Toggle: the current state is read first and its inverse written; for example, Invert
            // off becomes SetValue(true) and is then spoken as on.
            if (SetValue(!GetValue())) Speak();
            else PlayError();
        }

        public override void ActionPlus1()
        {
            if (SetValue(true)) Speak();
            else PlayError();
        }

        public override void ActionMinus1()
        {
            if (SetValue(false)) Speak();
            else PlayError();
        }

        public override void ActionDefault()
        {
            // DefaultValue comes from the constructor; for filter sub-settings it is the filter
            // default's Active or Anchor flag.
            if (SetValue(DefaultValue)) Speak();
            else PlayError();
        }

        public override void Speak()
        {
            Program.Speakers.SpeakAdd(SpeakerSource.Config, GetSpeakText());
        }

        public override string GetSpeakText()
        {
            string s = null;

            bool b = GetValue();
            // German pairs NameDE with an or aus, and every other language falls back to NameEN
            // with on or off; for example, Invert set with English active gives "Invert on".
            if (Language.Current == Languages.de)
            {
                if (b) s = string.Format("{0} an", NameDE);
                else s = string.Format("{0} aus", NameDE);
            }
            else
            {
                if (b) s = string.Format("{0} on", NameEN);
                else s = string.Format("{0} off", NameEN);
            }

            return s;
        }
    }
}
