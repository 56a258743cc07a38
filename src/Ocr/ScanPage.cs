/*
 * Pairs a scanned bitmap with the words recognised on it; Index is its position in the owning page
 * collection, set when added.
 */
using System;
using System.Drawing;

namespace Ralnetec.ZALBEVIO.Ocr
{
    public class ScanPage
    {
        public readonly ScanWordCollection Words;
        public readonly Bitmap Bitmap;
        public int Index;

        //---------------------------------------------------------------------
        public ScanPage(Bitmap bmp)
        {
            Words = new ScanWordCollection();
            Bitmap = bmp;
        }
    }
}
