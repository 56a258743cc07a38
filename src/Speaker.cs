using System;
using System.Diagnostics;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows.Forms;
using Windows.Foundation;
using Windows.Media.Core;
using Windows.Media.Playback;
using Windows.Media.SpeechSynthesis;
using Windows.Storage.Streams;

namespace Ralnetec.ZALBEVIO {
    public class Speaker : IDisposable {
        private SpeechSynthesizer synthesizer;
        private MediaPlayer player;

        public VoiceInformation VoiceEN;
        public VoiceInformation VoiceDE;
        public VoiceInformation VoiceES;

        public double RateEN;
        public double RateDE;
        public double RateES;

        public double VolumeEN;
        public double VolumeDE;
        public double VolumeES;

        public double PitchEN;
        public double PitchDE;
        public double PitchES;

        public string CueText;
        public int CueStartPosition;
        public int CueEndPosition;
        public string CueWord;

        public Speaker() {
            synthesizer = new SpeechSynthesizer();
            player = new MediaPlayer();

            VoiceEN = synthesizer.Voice;
            VoiceDE = synthesizer.Voice;
            VoiceES = synthesizer.Voice;

            var opt = synthesizer.Options;
            RateEN = opt.SpeakingRate;
            RateDE = opt.SpeakingRate;
            RateES = opt.SpeakingRate;

            VolumeEN = opt.AudioVolume;
            VolumeDE = opt.AudioVolume;
            VolumeES = opt.AudioVolume;

            PitchEN = opt.AudioPitch;
            PitchDE = opt.AudioPitch;
            PitchES = opt.AudioPitch;

            opt.IncludeWordBoundaryMetadata = true;
        }

        public void Dispose() {
            CancelAll();
            synthesizer.Dispose();
            synthesizer = null;
        }

        public void ChangeToEnglish() {
            synthesizer.Voice = VoiceEN;
            synthesizer.Options.SpeakingRate = RateEN;
            synthesizer.Options.AudioVolume = VolumeEN;
            synthesizer.Options.AudioPitch = PitchEN;
        }

        public void ChangeToGerman() {
            synthesizer.Voice = VoiceDE;
            synthesizer.Options.SpeakingRate = RateDE;
            synthesizer.Options.AudioVolume = VolumeDE;
            synthesizer.Options.AudioPitch = PitchDE;
        }

        public void ChangeToSpanish() {
            synthesizer.Voice = VoiceES;
            synthesizer.Options.SpeakingRate = RateES;
            synthesizer.Options.AudioVolume = VolumeES;
            synthesizer.Options.AudioPitch = PitchES;
        }

        public void Speak(Keys key) {
            String text = null;

                   if (key == Keys.None) {                   text = "";
            } else if (key == Keys.VolumeDown) {             text = "Leiser";
            } else if (key == Keys.VolumeUp) {               text = "Lauter";
            } else if (key == Keys.VolumeMute) {             text = "Ton aus";
            } else if (key == Keys.Escape) {                 text = "Escape Taste";
            } else if (key == Keys.F1) {                     text = "F1";
            } else if (key == Keys.F2) {                     text = "F2";
            } else if (key == Keys.F3) {                     text = "F3";
            } else if (key == Keys.F4) {                     text = "F4";
            } else if (key == Keys.F5) {                     text = "F5";
            } else if (key == Keys.F6) {                     text = "F6";
            } else if (key == Keys.F7) {                     text = "F7";
            } else if (key == Keys.F8) {                     text = "F8";
            } else if (key == Keys.F9) {                     text = "F9";
            } else if (key == Keys.F10) {                    text = "F10";
            } else if (key == Keys.F11) {                    text = "F11";
            } else if (key == Keys.F12) {                    text = "F12";
            } else if (key == Keys.OemPipe) {                text = "Zirkonflex";
            } else if (key == Keys.D1) {                     text = "1";
            } else if (key == Keys.D2) {                     text = "2";
            } else if (key == Keys.D3) {                     text = "3";
            } else if (key == Keys.D4) {                     text = "4";
            } else if (key == Keys.D5) {                     text = "5";
            } else if (key == Keys.D6) {                     text = "6";
            } else if (key == Keys.D7) {                     text = "7";
            } else if (key == Keys.D8) {                     text = "8";
            } else if (key == Keys.D9) {                     text = "9";
            } else if (key == Keys.D0) {                     text = "0";
            } else if (key == Keys.OemOpenBrackets) {        text = "SZ";
            } else if (key == Keys.OemCloseBrackets) {       text = "Gravis";
            } else if (key == Keys.Back) {                   text = "Rücktaste";
            } else if (key == Keys.Tab) {                    text = "Tabstop";
            } else if (key == Keys.Q) {                      text = "Q";
            } else if (key == Keys.W) {                      text = "W";
            } else if (key == Keys.E) {                      text = "E";
            } else if (key == Keys.R) {                      text = "R";
            } else if (key == Keys.T) {                      text = "T";
            } else if (key == Keys.Z) {                      text = "Z";
            } else if (key == Keys.U) {                      text = "U";
            } else if (key == Keys.I) {                      text = "I";
            } else if (key == Keys.O) {                      text = "O";
            } else if (key == Keys.P) {                      text = "P";
            } else if (key == Keys.OemSemicolon) {           text = "Ü";
            } else if (key == Keys.Oemplus) {                text = "Plus";
            } else if (key == Keys.Return) {                 text = "Eingabetaste";
            } else if (key == Keys.Capital) {                text = "Feststelltaste";
            } else if (key == Keys.A) {                      text = "A";
            } else if (key == Keys.S) {                      text = "S";
            } else if (key == Keys.D) {                      text = "D";
            } else if (key == Keys.F) {                      text = "F";
            } else if (key == Keys.G) {                      text = "G";
            } else if (key == Keys.H) {                      text = "H";
            } else if (key == Keys.J) {                      text = "J";
            } else if (key == Keys.K) {                      text = "K";
            } else if (key == Keys.L) {                      text = "L";
            } else if (key == Keys.Oemtilde) {               text = "Ö";
            } else if (key == Keys.OemQuotes) {              text = "Ä";
            } else if (key == Keys.OemQuestion) {            text = "Raute Taste";
            } else if (key == Keys.LShiftKey) {              text = "Schift";
            } else if (key == Keys.OemBackslash) {           text = "kleiner als";
            } else if (key == Keys.Y) {                      text = "Y";
            } else if (key == Keys.X) {                      text = "X";
            } else if (key == Keys.C) {                      text = "C";
            } else if (key == Keys.V) {                      text = "V";
            } else if (key == Keys.B) {                      text = "B";
            } else if (key == Keys.N) {                      text = "N";
            } else if (key == Keys.M) {                      text = "M";
            } else if (key == Keys.Oemcomma) {               text = "Komma";
            } else if (key == Keys.OemPeriod) {              text = "Punkt";
            } else if (key == Keys.OemMinus) {               text = "Bindestrich";
            } else if (key == Keys.RShiftKey) {              text = "Schift";
            } else if (key == Keys.ShiftKey) {               text = "Schift";
            } else if (key == Keys.LControlKey) {            text = "Steuerung";
            } else if (key == Keys.LWin) {                   text = "Windows";
            } else if (key == Keys.LMenu) {                  text = "Alt";
            } else if (key == Keys.Space) {                  text = "Leertaste";
            } else if (key == Keys.RMenu) {                  text = "Alt";
            } else if (key == Keys.RWin) {                   text = "Windows";
            } else if (key == Keys.Apps) {                   text = "Kontextmenü";
            } else if (key == Keys.RControlKey) {            text = "Steuerung";
            } else if (key == Keys.ControlKey) {             text = "Steuerung";
            } else if (key == Keys.Menu) {                   text = "Alt";
            } else if (key == Keys.Snapshot) {               text = "Druck";
            } else if (key == Keys.Scroll) {                 text = "Rollen";
            } else if (key == Keys.Pause) {                  text = "Anhalten";
            } else if (key == Keys.Insert) {                 text = "Einfügen";
            } else if (key == Keys.Home) {                   text = "Pos1";
            } else if (key == Keys.Prior) {                  text = "Seite nach oben";
            } else if (key == Keys.Delete) {                 text = "Entfernen";
            } else if (key == Keys.End) {                    text = "Ende";
            } else if (key == Keys.Next) {                   text = "Seite nach unten";
            } else if (key == Keys.Up) {                     text = "Nach oben Taste";
            } else if (key == Keys.Left) {                   text = "Pfeil links";
            } else if (key == Keys.Down) {                   text = "Nach unten Taste";
            } else if (key == Keys.Right) {                  text = "Pfeil Rechts";
            } else if (key == Keys.NumLock) {                text = "Nummernblock";
            } else if (key == Keys.Divide) {                 text = "Dividieren";
            } else if (key == Keys.Multiply) {               text = "Multiplizieren";
            } else if (key == Keys.Subtract) {               text = "Subtrahieren";
            } else if (key == Keys.NumPad7) {                text = "Ziffernfeld 7";
            } else if (key == Keys.NumPad8) {                text = "Ziffernfeld 8";
            } else if (key == Keys.NumPad9) {                text = "Ziffernfeld 9";
            } else if (key == Keys.Add) {                    text = "Addieren";
            } else if (key == Keys.NumPad4) {                text = "Ziffernfeld 4";
            } else if (key == Keys.NumPad5) {                text = "Ziffernfeld 5";
            } else if (key == Keys.NumPad6) {                text = "Ziffernfeld 6";
            } else if (key == Keys.NumPad1) {                text = "Ziffernfeld 1";
            } else if (key == Keys.NumPad2) {                   text = "Ziffernfeld 2";
            } else if (key == Keys.NumPad3) {                   text = "Ziffernfeld 3";
            } else if (key == Keys.NumPad0) {                   text = "Ziffernfeld 0";
            } else if (key == Keys.Decimal) {                   text = "Dezimal";
            }

            if (text == null) {
                string name = Enum.GetName(typeof(Keys), key);
                System.Diagnostics.Debug.Print(name);
            }

            Speak(text);
        }

        public void Speak(string text) {
            Speak(text, true);
        }

        public void SpeakAdd(string text) {
            Speak(text, false);
        }

        private void Speak(string text, bool withCancel) {
            if (withCancel) {
                if (player.PlaybackSession.PlaybackState == MediaPlaybackState.Playing) {
                    player.Pause();
                }
            }

            if (string.IsNullOrEmpty(text))
                return;

            SpeechSynthesisStream stream = null;
            IAsyncOperation<SpeechSynthesisStream> asyncOp = synthesizer.SynthesizeTextToStreamAsync(text);
            for (int i = 0; i < 10000; i++) {
                if (asyncOp.Status == AsyncStatus.Error) {
                    break;
                }
                if (asyncOp.Status == AsyncStatus.Completed) {
                    stream = asyncOp.GetResults();
                    break;
                }
                System.Threading.Thread.Sleep(1);
            }

            if (stream == null) {
                Debug.Print("SpeechSynthesisStream is null");
                return;
            }

            CueText = text;
            var source = MediaSource.CreateFromStream(stream, stream.ContentType);
            MediaPlaybackItem item = new MediaPlaybackItem(source);

            var tracks = item.TimedMetadataTracks;
            for (var i = 0; i < tracks.Count; i++) {
                var track = tracks[i];
                if (track.Id == "SpeechWord") {
                    track.CueEntered += Track_CueEntered;
                    tracks.SetPresentationMode((uint)i, TimedMetadataTrackPresentationMode.ApplicationPresented);
                }
            }

            player.Source = item;
            player.Play();
        }

        private void Track_CueEntered(TimedMetadataTrack sender, MediaCueEventArgs args) {
            if (sender.TimedMetadataKind != TimedMetadataKind.Speech)
                return;

            var cue = args.Cue as SpeechCue;
            if (cue != null) {
                CueStartPosition = cue.StartPositionInInput.Value;
                CueEndPosition = cue.EndPositionInInput.Value;
                CueWord = cue.Text;
            }
        }

        public void CancelAll() {
            if (player.PlaybackSession.PlaybackState == MediaPlaybackState.Playing) {
                player.Pause();
            }
        }

        public VoiceInformation Voice {
            get { return synthesizer.Voice; }
            set {
                synthesizer.Voice = value;

                if (Language.Current == Languages.en)
                    VoiceEN = value;
                else if (Language.Current == Languages.de)
                    VoiceDE = value;
                else if (Language.Current == Languages.es)
                    VoiceES = value;
            }
        }

        public double Rate {
            get { return synthesizer.Options.SpeakingRate; }
            set {
                synthesizer.Options.SpeakingRate = value;

                if (Language.Current == Languages.en)
                    RateEN = value;
                else if (Language.Current == Languages.de)
                    RateDE = value;
                else if (Language.Current == Languages.es)
                    RateES = value;
            }
        }

        public double Volume {
            get { return synthesizer.Options.AudioVolume; }
            set {
                synthesizer.Options.AudioVolume = value;

                if (Language.Current == Languages.en)
                    VolumeEN = value;
                else if (Language.Current == Languages.de)
                    VolumeDE = value;
                else if (Language.Current == Languages.es)
                    VolumeES = value;
            }
        }

        public double Pitch {
            get { return synthesizer.Options.AudioPitch; }
            set {
                synthesizer.Options.AudioPitch = value;

                if (Language.Current == Languages.en)
                    PitchEN = value;
                else if (Language.Current == Languages.de)
                    PitchDE = value;
                else if (Language.Current == Languages.es)
                    PitchES = value;
            }
        }
    }
}
