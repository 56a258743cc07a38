// Stand-in for the WinRT API Windows.Media.SpeechSynthesis: the voices are those of espeak-ng, and
// espeak-ng synthesises the text into the WAV.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Media.SpeechSynthesis
{
    public sealed class VoiceInformation
    {
        internal VoiceInformation(string id, string displayName, string language)
        {
            Id = id;
            DisplayName = displayName;
            Language = language;
        }

        /// <summary>The espeak-ng voice file, e.g. "gmw/en-US" (what -v takes).</summary>
        public string Id { get; }
        public string DisplayName { get; }
        /// <summary>The language tag, e.g. "en-us".</summary>
        public string Language { get; }
    }

    public sealed class SpeechSynthesizerOptions
    {
        internal SpeechSynthesizerOptions() { }

        /// <summary>1 is normal speed (espeak-ng's 175 words per minute).</summary>
        public double SpeakingRate { get; set; } = 1;
        /// <summary>0..1 (espeak-ng amplitude 0..100).</summary>
        public double AudioVolume { get; set; } = 1;
        /// <summary>0..2, 1 is the voice's normal pitch (espeak-ng pitch 50).</summary>
        public double AudioPitch { get; set; } = 1;
        /// <summary>espeak-ng's command line gives no word boundaries, so no word cues are made.</summary>
        public bool IncludeWordBoundaryMetadata { get; set; }
    }

    public sealed class SpeechSynthesisStream : InMemoryRandomAccessStream
    {
        internal SpeechSynthesisStream(byte[] wav) : base(wav) { }

        public string ContentType { get { return "audio/wav"; } }
    }

    public sealed class SpeechSynthesizer : IDisposable
    {
        private static VoiceInformation[] _allVoices;
        private static VoiceInformation _defaultVoice;

        public SpeechSynthesizer()
        {
            Voice = DefaultVoice;
            Options = new SpeechSynthesizerOptions();
        }

        public VoiceInformation Voice { get; set; }

        public SpeechSynthesizerOptions Options { get; }

        /// <summary>
        /// The voices listed by "espeak-ng --voices" (columns Pty, Language, Age/Gender, VoiceName,
        /// File, Other languages).
        /// </summary>
        public static IReadOnlyList<VoiceInformation> AllVoices
        {
            get
            {
                if (_allVoices == null)
                {
                    _allVoices = ListVoices("").Select(c => new VoiceInformation(c[4], c[3].Replace('_', ' '), c[1])).ToArray();
                }
                return _allVoices;
            }
        }

        /// <summary>The voice espeak-ng speaks with when none is given: its first English voice.</summary>
        public static VoiceInformation DefaultVoice
        {
            get
            {
                if (_defaultVoice == null)
                {
                    string id = ListVoices("=en").Select(c => c[4]).FirstOrDefault();
                    _defaultVoice = AllVoices.FirstOrDefault(v => v.Id == id) ?? AllVoices.FirstOrDefault();
                }
                return _defaultVoice;
            }
        }

        private static IEnumerable<string[]> ListVoices(string language)
        {
            string text = Encoding.UTF8.GetString(Tool.Run("espeak-ng", "--voices" + language));
            return text.Split('\n').Skip(1)
                .Select(line => line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(c => c.Length >= 5);
        }

        /// <summary>
        /// espeak-ng writes the WAV; the text goes through a file, so any text (also an empty one)
        /// gives a WAV. A voice espeak-ng can't load ends the operation in Error.
        /// </summary>
        public IAsyncOperation<SpeechSynthesisStream> SynthesizeTextToStreamAsync(string text)
        {
            string args = string.Format(CultureInfo.InvariantCulture, "-v {0} -s {1} -a {2} -p {3}", Voice.Id,
                (int)Math.Round(175 * Options.SpeakingRate), (int)Math.Round(100 * Options.AudioVolume),
                Math.Min(99, (int)Math.Round(50 * Options.AudioPitch)));
            return new AsyncOperation<SpeechSynthesisStream>(() =>
            {
                string textFile = Path.GetTempFileName();
                string wavFile = Path.GetTempFileName();
                try
                {
                    File.WriteAllText(textFile, text);
                    Tool.Run("espeak-ng", string.Format("{0} -f {1} -w {2}", args, textFile, wavFile));
                    return new SpeechSynthesisStream(File.ReadAllBytes(wavFile));
                }
                finally
                {
                    File.Delete(textFile);
                    File.Delete(wavFile);
                }
            });
        }

        public void Dispose() { }
    }
}
