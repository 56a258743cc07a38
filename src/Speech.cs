/*
 * Wraps one process-wide SpeechSynthesizer, created once and shared by every static member and
 * every instance, to speak text without blocking the caller. Speak(Keys) turns a keyboard key into
 * a German spoken term and passes it on to Speak(string), which cancels current and queued speech
 * before queuing the new text; SpeakAdd instead queues text behind what is already playing. Voice
 * selection by culture and the Rate property change the shared synthesizer, so they affect all
 * later speech from any caller. Instances hold no state of their own, and disposing one only
 * cancels pending speech while the synthesizer stays usable.
 */
using System.Collections;
using System.Speech.Synthesis;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Implements IDisposable although an instance owns nothing; Dispose acts on the static
    /// synthesizer shared by all callers.
    /// </summary>
    public class Speech : System.IDisposable
    {
        /// <summary>
        /// The only synthesizer in the class; a voice or rate set through any member holds for
        /// every later call anywhere in the process.
        /// </summary>
        private static SpeechSynthesizer _synth;

        /// <summary>
        /// Runs once, before the first use of any member, so the other members need no null check
        /// of their own on _synth.
        /// </summary>
        static Speech()
        {
            _synth = new SpeechSynthesizer();
        }

        /// <summary>
        /// Stops speech for every caller, not just this instance, and leaves the synthesizer
        /// undisposed, so the static members keep working afterwards.
        /// </summary>
        public void Dispose()
        {
            _synth.SpeakAsyncCancelAll();
        }

        /// <summary>
        ///     A <see cref="IEnumerable"/> list of all installed Voices
        /// </summary>
        public static IEnumerable GetInstalledVoices()
        {
            // Returns the synthesizer's collection typed as the non-generic IEnumerable, so
            // callers must cast each item to InstalledVoice to read its VoiceInfo.
            return (_synth.GetInstalledVoices());
        }

        /// <summary>
        ///     Change voice to English
        /// </summary>
        public static void ChangeToEnglish()
        {
            // Takes the first installed voice, in the order the synthesizer lists them, whose
            // culture is exactly en-US; if none matches, the current voice stays as it was and no
            // error is raised.
            foreach (InstalledVoice voice in _synth.GetInstalledVoices())
            {
                // Exact string match on the culture name, so other English cultures such as en-GB
                // are passed over.
                if (voice.VoiceInfo.Culture.Name == "en-US")
                {
                    _synth.SelectVoice(voice.VoiceInfo.Name);
                    // Stops at the first match, so with two en-US voices installed the one listed
                    // first wins.
                    break;
                }
            }
        }

        /// <summary>
        ///     Change voice to German
        /// </summary>
        public static void ChangeToGerman()
        {
            // Same search as ChangeToEnglish but for de-DE; voices for de-AT or de-CH are not
            // selected.
            foreach (InstalledVoice voice in _synth.GetInstalledVoices())
            {
                if (voice.VoiceInfo.Culture.Name == "de-DE")
                {
                    _synth.SelectVoice(voice.VoiceInfo.Name);
                    break;
                }
            }
        }

        /// <summary>
        ///     Speak German term
        /// </summary>
        /// <param name="key">
        ///     The key whose German term is spoken
        /// </param>
        public static void Speak(System.Windows.Forms.Keys key)
        {
            // null means no term was found; Keys.None instead yields an empty string, which still
            // reaches SpeakAsync as an empty prompt.
            string s = null;

            // Keys is compared by exact value, so a key code combined with modifier flags, such as
            // Keys.A | Keys.Shift, matches no branch and is treated as unmapped. The terms follow
            // the German keyboard layout, e.g. OemSemicolon is spoken as Ü, Oemtilde as Ö and
            // OemQuotes as Ä, and the left, right and generic Shift, Control and Alt codes each
            // share one term.
            if (key == System.Windows.Forms.Keys.None)
                s = "";
            else if (key == System.Windows.Forms.Keys.VolumeDown)
                s = "Leiser";
            else if (key == System.Windows.Forms.Keys.VolumeUp)
                s = "Lauter";
            else if (key == System.Windows.Forms.Keys.VolumeMute)
                s = "Ton aus";
            else if (key == System.Windows.Forms.Keys.Escape)
                s = "Escape Taste";
            else if (key == System.Windows.Forms.Keys.F1)
                s = "F1";
            else if (key == System.Windows.Forms.Keys.F2)
                s = "F2";
            else if (key == System.Windows.Forms.Keys.F3)
                s = "F3";
            else if (key == System.Windows.Forms.Keys.F4)
                s = "F4";
            else if (key == System.Windows.Forms.Keys.F5)
                s = "F5";
            else if (key == System.Windows.Forms.Keys.F6)
                s = "F6";
            else if (key == System.Windows.Forms.Keys.F7)
                s = "F7";
            else if (key == System.Windows.Forms.Keys.F8)
                s = "F8";
            else if (key == System.Windows.Forms.Keys.F9)
                s = "F9";
            else if (key == System.Windows.Forms.Keys.F10)
                s = "F10";
            else if (key == System.Windows.Forms.Keys.F11)
                s = "F11";
            else if (key == System.Windows.Forms.Keys.F12)
                s = "F12";
            else if (key == System.Windows.Forms.Keys.OemPipe)
                s = "Zirkonflex";
            else if (key == System.Windows.Forms.Keys.D1)
                s = "1";
            else if (key == System.Windows.Forms.Keys.D2)
                s = "2";
            else if (key == System.Windows.Forms.Keys.D3)
                s = "3";
            else if (key == System.Windows.Forms.Keys.D4)
                s = "4";
            else if (key == System.Windows.Forms.Keys.D5)
                s = "5";
            else if (key == System.Windows.Forms.Keys.D6)
                s = "6";
            else if (key == System.Windows.Forms.Keys.D7)
                s = "7";
            else if (key == System.Windows.Forms.Keys.D8)
                s = "8";
            else if (key == System.Windows.Forms.Keys.D9)
                s = "9";
            else if (key == System.Windows.Forms.Keys.D0)
                s = "0";
            else if (key == System.Windows.Forms.Keys.OemOpenBrackets)
                s = "SZ";
            else if (key == System.Windows.Forms.Keys.OemCloseBrackets)
                s = "Gravis";
            else if (key == System.Windows.Forms.Keys.Back)
                s = "Rücktaste";
            else if (key == System.Windows.Forms.Keys.Tab)
                s = "Tabstop";
            else if (key == System.Windows.Forms.Keys.Q)
                s = "Q";
            else if (key == System.Windows.Forms.Keys.W)
                s = "W";
            else if (key == System.Windows.Forms.Keys.E)
                s = "E";
            else if (key == System.Windows.Forms.Keys.R)
                s = "R";
            else if (key == System.Windows.Forms.Keys.T)
                s = "T";
            else if (key == System.Windows.Forms.Keys.Z)
                s = "Z";
            else if (key == System.Windows.Forms.Keys.U)
                s = "U";
            else if (key == System.Windows.Forms.Keys.I)
                s = "I";
            else if (key == System.Windows.Forms.Keys.O)
                s = "O";
            else if (key == System.Windows.Forms.Keys.P)
                s = "P";
            else if (key == System.Windows.Forms.Keys.OemSemicolon)
                s = "Ü";
            else if (key == System.Windows.Forms.Keys.Oemplus)
                s = "Plus";
            else if (key == System.Windows.Forms.Keys.Return)
                s = "Eingabetaste";
            else if (key == System.Windows.Forms.Keys.Capital)
                s = "Feststelltaste";
            else if (key == System.Windows.Forms.Keys.A)
                s = "A";
            else if (key == System.Windows.Forms.Keys.S)
                s = "S";
            else if (key == System.Windows.Forms.Keys.D)
                s = "D";
            else if (key == System.Windows.Forms.Keys.F)
                s = "F";
            else if (key == System.Windows.Forms.Keys.G)
                s = "G";
            else if (key == System.Windows.Forms.Keys.H)
                s = "H";
            else if (key == System.Windows.Forms.Keys.J)
                s = "J";
            else if (key == System.Windows.Forms.Keys.K)
                s = "K";
            else if (key == System.Windows.Forms.Keys.L)
                s = "L";
            else if (key == System.Windows.Forms.Keys.Oemtilde)
                s = "Ö";
            else if (key == System.Windows.Forms.Keys.OemQuotes)
                s = "Ä";
            else if (key == System.Windows.Forms.Keys.OemQuestion)
                s = "Raute Taste";
            else if (key == System.Windows.Forms.Keys.LShiftKey)
                s = "Schift";
            else if (key == System.Windows.Forms.Keys.OemBackslash)
                s = "kleiner als";
            else if (key == System.Windows.Forms.Keys.Y)
                s = "Y";
            else if (key == System.Windows.Forms.Keys.X)
                s = "X";
            else if (key == System.Windows.Forms.Keys.C)
                s = "C";
            else if (key == System.Windows.Forms.Keys.V)
                s = "V";
            else if (key == System.Windows.Forms.Keys.B)
                s = "B";
            else if (key == System.Windows.Forms.Keys.N)
                s = "N";
            else if (key == System.Windows.Forms.Keys.M)
                s = "M";
            else if (key == System.Windows.Forms.Keys.Oemcomma)
                s = "Komma";
            else if (key == System.Windows.Forms.Keys.OemPeriod)
                s = "Punkt";
            else if (key == System.Windows.Forms.Keys.OemMinus)
                s = "Bindestrich";
            else if (key == System.Windows.Forms.Keys.RShiftKey)
                s = "Schift";
            else if (key == System.Windows.Forms.Keys.ShiftKey)
                s = "Schift";
            else if (key == System.Windows.Forms.Keys.LControlKey)
                s = "Steuerung";
            else if (key == System.Windows.Forms.Keys.LWin)
                s = "Windows";
            else if (key == System.Windows.Forms.Keys.LMenu)
                s = "Alt";
            else if (key == System.Windows.Forms.Keys.Space)
                s = "Leertaste";
            else if (key == System.Windows.Forms.Keys.RMenu)
                s = "Alt";
            else if (key == System.Windows.Forms.Keys.RWin)
                s = "Windows";
            else if (key == System.Windows.Forms.Keys.Apps)
                s = "Kontextmenü";
            else if (key == System.Windows.Forms.Keys.RControlKey)
                s = "Steuerung";
            else if (key == System.Windows.Forms.Keys.ControlKey)
                s = "Steuerung";
            else if (key == System.Windows.Forms.Keys.Menu)
                s = "Alt";
            else if (key == System.Windows.Forms.Keys.Snapshot)
                s = "Druck";
            else if (key == System.Windows.Forms.Keys.Scroll)
                s = "Rollen";
            else if (key == System.Windows.Forms.Keys.Pause)
                s = "Anhalten";
            else if (key == System.Windows.Forms.Keys.Insert)
                s = "Einfügen";
            else if (key == System.Windows.Forms.Keys.Home)
                s = "Pos1";
            else if (key == System.Windows.Forms.Keys.Prior)
                s = "Seite nach oben";
            else if (key == System.Windows.Forms.Keys.Delete)
                s = "Entfernen";
            else if (key == System.Windows.Forms.Keys.End)
                s = "Ende";
            else if (key == System.Windows.Forms.Keys.Next)
                s = "Seite nach unten";
            else if (key == System.Windows.Forms.Keys.Up)
                s = "Nach oben Taste";
            else if (key == System.Windows.Forms.Keys.Left)
                s = "Pfeil links";
            else if (key == System.Windows.Forms.Keys.Down)
                s = "Nach unten Taste";
            else if (key == System.Windows.Forms.Keys.Right)
                s = "Pfeil Rechts";
            else if (key == System.Windows.Forms.Keys.NumLock)
                s = "Nummernblock";
            else if (key == System.Windows.Forms.Keys.Divide)
                s = "Dividieren";
            else if (key == System.Windows.Forms.Keys.Multiply)
                s = "Multiplizieren";
            else if (key == System.Windows.Forms.Keys.Subtract)
                s = "Subtrahieren";
            else if (key == System.Windows.Forms.Keys.NumPad7)
                s = "Ziffernfeld 7";
            else if (key == System.Windows.Forms.Keys.NumPad8)
                s = "Ziffernfeld 8";
            else if (key == System.Windows.Forms.Keys.NumPad9)
                s = "Ziffernfeld 9";
            else if (key == System.Windows.Forms.Keys.Add)
                s = "Addieren";
            else if (key == System.Windows.Forms.Keys.NumPad4)
                s = "Ziffernfeld 4";
            else if (key == System.Windows.Forms.Keys.NumPad5)
                s = "Ziffernfeld 5";
            else if (key == System.Windows.Forms.Keys.NumPad6)
                s = "Ziffernfeld 6";
            else if (key == System.Windows.Forms.Keys.NumPad1)
                s = "Ziffernfeld 1";
            else if (key == System.Windows.Forms.Keys.NumPad2)
                s = "Ziffernfeld 2";
            else if (key == System.Windows.Forms.Keys.NumPad3)
                s = "Ziffernfeld 3";
            else if (key == System.Windows.Forms.Keys.NumPad0)
                s = "Ziffernfeld 0";
            else if (key == System.Windows.Forms.Keys.Decimal)
                s = "Dezimal";

            // Unmapped keys are only reported by name in the debug output; nothing is spoken for
            // them.
            if (s == null)
            {
                // GetName returns null when the value has no named constant of its own, for
                // example a key combined with modifier flags, so the printed line may be empty.
                var n = System.Enum.GetName(typeof(System.Windows.Forms.Keys), key);

                // Debug.Print is only compiled into builds that define the DEBUG symbol, so
                // release builds log nothing here.
                System.Diagnostics.Debug.Print(n);
            }

            // Called even when s is null, so pressing an unmapped key still cuts off whatever is
            // being spoken.
            Speak(s);
        }
        /// <summary>
        ///     Speak the specified text
        /// </summary>
        /// <param name="text">
        ///     The string to be declared
        /// </param>
        public static void Speak(string text)
        {
            // Interrupting variant: the new text is heard at once because everything current and
            // queued is cancelled first.
            Speak(text, true);
        }
        /// <summary>
        ///     Speak the specified text attached to ongoing Speaks
        /// </summary>
        /// <param name="text">
        ///     The string to be declared
        /// </param>
        public static void SpeakAdd(string text)
        {
            // Appending variant: the text waits until all speech already queued has finished, e.g.
            // to read a second phrase after a first.
            Speak(text, false);
        }
        /// <summary>
        /// Shared worker for both public text overloads; withCancel chooses between interrupting
        /// and appending.
        /// </summary>
        private static void Speak(string text, bool withCancel)
        {
            if (withCancel)
            {
                // The cancel has to come before queuing, otherwise the newly queued prompt would
                // be cancelled along with the rest.
                _synth.SpeakAsyncCancelAll();
            }

            // A null text is skipped, which turns Speak(null) into a plain cancel and
            // SpeakAdd(null) into a no-op.
            if (text != null)
            {
                // SpeakAsync returns immediately and the synthesizer plays the prompt in the
                // background, so UI and key handling are not blocked.
                _synth.SpeakAsync(text);
            }
        }
        /// <summary>
        ///     Cancel any Speaks
        /// </summary>
        public static void CancelAll()
        {
            // Same call as Dispose; stops current and queued speech without changing voice or
            // rate.
            _synth.SpeakAsyncCancelAll();
        }
        /// <summary>
        ///     Speaking Speed
        /// </summary>
        /// <remarks>
        ///     Value range: -10 -- 10
        /// </remarks>
        public static int Rate
        {
            get
            {
                return(_synth.Rate);
            }

            set
            {
                // The value is passed on unchecked; SpeechSynthesizer throws
                // ArgumentOutOfRangeException for values outside -10 to 10, and a valid change
                // applies to every later prompt from all callers.
                _synth.Rate = value;
            }
        }
    }
}
