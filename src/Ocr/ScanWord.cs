/*
 * Holds one scanned word with its page, line number, bounding rectangle and text, all fixed at
 * construction in readonly fields.
 */
using System.Drawing;

namespace Ralnetec.ZALBEVIO.Ocr
{
    public class ScanWord
    {
        public readonly ScanPage Page;
        public readonly int Line;
        public readonly Rectangle BoundingRect;
        public readonly string Text;

        public ScanWord(ScanPage page, int line, Rectangle boundingRect, string text)
        {
            Page = page;
            Line = line;
            BoundingRect = boundingRect;
            Text = text;
        }

        /// <summary>
        /// Returns only the text, so a word prints as its plain string.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
