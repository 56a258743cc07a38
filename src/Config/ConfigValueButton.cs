/*
 * A menu entry that runs a one-shot command on Enter, either exiting the Windows Forms application
 * or speaking the current time, and otherwise only announces its name in German or English.
 */
using System;

namespace Ralnetec.ZALBEVIO.Config
{
    public class ConfigValueButton : ConfigValue
    {
        public ConfigValueButton(ConfigValues id, string nameEN, string nameDE, string nameES)
            : base(ConfigValueType.Button, id, nameEN, nameDE, nameES)
        {
        }

        public override void ActionEnter()
        {
            if (ID == ConfigValues.ZALBEVIOExit)
            {
                System.Windows.Forms.Application.Exit();
                return;
            }
            else if (ID == ConfigValues.SpeakTime)
            {
                // Uses Speak rather than SpeakAdd, with the short-time pattern {0:t} applied
                // through Language.Format.
                Program.Speakers.Speak(SpeakerSource.Config, Language.Format("{0:t}", DateTime.Now));               
            }
            else PlayError();
        }

        public override void Speak()
        {
            Program.Speakers.SpeakAdd(SpeakerSource.Config, GetSpeakText());
        }

        public override string GetSpeakText()
        {
            string s = null;

            if (Language.Current == Languages.de) s = NameDE;
            else s = NameEN;

            return s;
        }
    }
}
