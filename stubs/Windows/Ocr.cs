// Stand-in for the WinRT API Windows.Media.Ocr: tesseract recognises the bitmap; its TSV output gives
// the lines and the words with their bounding rectangles (in pixels).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Windows.Foundation;
using Windows.Graphics.Imaging;

namespace Windows.Media.Ocr
{
    public sealed class OcrWord
    {
        internal OcrWord(string text, Rect boundingRect) { Text = text; BoundingRect = boundingRect; }

        public string Text { get; }
        public Rect BoundingRect { get; }
    }

    public sealed class OcrLine
    {
        internal OcrLine(IReadOnlyList<OcrWord> words) { Words = words; }

        public IReadOnlyList<OcrWord> Words { get; }
    }

    public sealed class OcrResult
    {
        internal OcrResult(IReadOnlyList<OcrLine> lines) { Lines = lines; }

        public IReadOnlyList<OcrLine> Lines { get; }

        /// <summary>All words, joined by spaces (also across lines).</summary>
        public string Text { get { return string.Join(" ", Lines.SelectMany(l => l.Words).Select(w => w.Text)); } }
    }

    public sealed class OcrEngine
    {
        /// <summary>The tesseract language, e.g. "deu".</summary>
        private readonly string _language;

        /// <summary>The languages tesseract has installed, asked for once.</summary>
        private static string[] _installed;

        private OcrEngine(string language) { _language = language; }

        /// <summary>
        /// The user profile languages are the UI culture's language and English; the engine takes
        /// the first one tesseract has installed, or is null when it has none of them.
        /// </summary>
        public static OcrEngine TryCreateFromUserProfileLanguages()
        {
            if (_installed == null)
                _installed = Encoding.UTF8.GetString(Tool.Run("tesseract", "--list-langs")).Split('\n').Skip(1).Select(l => l.Trim()).ToArray();
            string language = new[] { CultureInfo.CurrentUICulture.ThreeLetterISOLanguageName, "eng" }.FirstOrDefault(_installed.Contains);
            return language == null ? null : new OcrEngine(language);
        }

        /// <summary>
        /// The bitmap goes to tesseract as a PPM image; of its TSV rows, level 5 are the words, and
        /// words with the same block, paragraph and line number make one line.
        /// </summary>
        public IAsyncOperation<OcrResult> RecognizeAsync(SoftwareBitmap bitmap)
        {
            return new AsyncOperation<OcrResult>(() =>
            {
                MemoryStream ppm = new MemoryStream();
                byte[] header = Encoding.ASCII.GetBytes(string.Format("P6\n{0} {1}\n255\n", bitmap.Width, bitmap.Height));
                ppm.Write(header, 0, header.Length);
                for (int i = 0; i < bitmap.Pixels.Length; i += 4)
                {
                    ppm.WriteByte(bitmap.Pixels[i + 2]);
                    ppm.WriteByte(bitmap.Pixels[i + 1]);
                    ppm.WriteByte(bitmap.Pixels[i]);
                }
                string tsv = Encoding.UTF8.GetString(Tool.Run("tesseract", "stdin stdout -l " + _language + " tsv", ppm.ToArray()));

                var lines = new List<OcrLine>();
                string lineKey = null;
                List<OcrWord> words = null;
                foreach (string row in tsv.Split('\n').Skip(1))
                {
                    string[] c = row.TrimEnd('\r').Split('\t');
                    if (c.Length < 12 || c[0] != "5" || c[11].Trim().Length == 0) continue;
                    string key = c[2] + "." + c[3] + "." + c[4];
                    if (key != lineKey)
                    {
                        lineKey = key;
                        words = new List<OcrWord>();
                        lines.Add(new OcrLine(words));
                    }
                    words.Add(new OcrWord(c[11], new Rect(int.Parse(c[6]), int.Parse(c[7]), int.Parse(c[8]), int.Parse(c[9]))));
                }
                return new OcrResult(lines);
            });
        }
    }
}
