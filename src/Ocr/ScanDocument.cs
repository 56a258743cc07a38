/*
 * Holds a file name and the pages OcrScanner fills for it; the file name is fixed at construction,
 * and the page collection is created once and afterwards only cleared or added to.
 */
using Windows.Data.Pdf;
using Windows.Graphics.Imaging;
using Windows.Media.Ocr;
using Windows.Storage;
using Windows.Foundation;

namespace Ralnetec.ZALBEVIO.Ocr
{
    public class ScanDocument
    {
        public readonly string Filename;
        public readonly ScanPageCollection Pages;

        //---------------------------------------------------------------------
        public ScanDocument(string filename)
        {
            Filename = filename;
            Pages = new ScanPageCollection();
        }
        //---------------------------------------------------------------------
        public ScanDocument()
        {
            // With this constructor Filename stays null.
            Pages = new ScanPageCollection();
        }
        //---------------------------------------------------------------------
        public ScanPage FirstPage
        {
            get
            {
                // Null before any successful scan, since Pages starts empty.
                if (Pages.Count > 0)
                {
                    return Pages[0];
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
