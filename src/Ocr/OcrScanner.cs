/*
 * Turns images into OCR text with the Windows.Media.Ocr engine, either from separate red, green
 * and blue channel arrays or from image and PDF files. ScanDocument picks a path by file
 * extension: PDFs are rendered page by page into GDI+ bitmaps, other files are loaded as one
 * bitmap, and each bitmap goes through ScanToPage. ScanToPage copies the pixels into an opaque
 * Bgra8 SoftwareBitmap via Convert, runs recognition and records each recognised word with its
 * line number and bounding rectangle on a new ScanPage. WinRT asynchronous calls are waited for by
 * polling their status, so the public methods block their caller until the work is done.
 */
using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using PixelFormat = System.Drawing.Imaging.PixelFormat;
using Windows.Data.Pdf;
using Windows.Graphics.Imaging;
using Windows.Media.Ocr;
using Windows.Storage;
using Windows.Storage.Streams;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace Ralnetec.ZALBEVIO.Ocr
{
    public class OcrScanner
    {
        //---------------------------------------------------------------------
        public OcrScanner()
        {
        }
        //---------------------------------------------------------------------
        public string Scan(byte[,] red, byte[,] green, byte[,] blue, int width, int height)
        {
            // Expects red, green and blue indexed as [x, y], each at least width by height, and
            // returns only the recognised text, without any word positions.
            if (Debugger.IsAttached) Debugger.Break();
            BitmapPixelFormat bitmapFormat = BitmapPixelFormat.Bgra8; // default since it's the most widely supported on Windows platform
            // Alpha is always written as 0xff below, and at full opacity premultiplied values
            // equal the plain colour values, so no channel needs scaling.
            BitmapAlphaMode bitmapAlpha = BitmapAlphaMode.Premultiplied;

            SoftwareBitmap bitmap = new SoftwareBitmap(bitmapFormat, width, height, bitmapAlpha);
            var buffer = bitmap.LockBuffer(BitmapBufferAccessMode.Write);
            // extract the raw buffer
            var reference = buffer.CreateReference();
            // ptr receives the start of the bitmap's pixel memory, which the loops then fill
            // through Marshal.
            IntPtr ptr = IntPtr.Zero;
            uint capacity = 0u;
            ((IMemoryBufferByteAccess)reference).GetBuffer(out ptr, out capacity);

            // i is a byte offset that grows by 4 per pixel, so rows are written back to back: with
            // width 3, pixel (0, 1) lands at offset 12.
            for (int i = 0, y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    byte r = red[x, y];
                    byte g = green[x, y];
                    byte b = blue[x, y];
                    Byte a = 0xff;
                    // The int is 0xAARRGGBB, and written in little-endian order it becomes the
                    // bytes B, G, R, A that Bgra8 expects; r=0x10, g=0x20, b=0x30 gives
                    // 0xFF102030, stored as 30 20 10 FF.
                    int color = (((a << 24) | (r << 16)) | (g << 8)) | (b << 0);
                    Marshal.WriteInt32(ptr, i, color);
                    i += 4;
                }
            }
            // The reference is released before the buffer it was created from, ending write access
            // before the bitmap goes to the engine.
            reference.Dispose();
            buffer.Dispose();

            // The recognised text, all lines in one string.
            OcrEngine engine = OcrEngine.TryCreateFromUserProfileLanguages();
            IAsyncOperation<OcrResult> recognize = engine.RecognizeAsync(bitmap);
            // Polls every 10 ms until the operation leaves the Started state, blocking the calling
            // thread so Scan behaves synchronously.
            while (recognize.Status == AsyncStatus.Started)
            {
                System.Threading.Thread.Sleep(10);
            }
            // Word positions are discarded here; only ScanToPage keeps them.
            return recognize.GetResults().Text;
        }
        //---------------------------------------------------------------------
        public SoftwareBitmap Convert(Bitmap bmp)
        {
            // Produces a Bgra8 SoftwareBitmap of the same size; the source's alpha is never
            // copied, so every pixel comes out opaque. 24-bit and 8-bit indexed bitmaps are read
            // directly from locked memory, any other format pixel by pixel.
            int width = bmp.Width;
            int height = bmp.Height;

            var bitmapFormat = BitmapPixelFormat.Bgra8; // default since it's the most widely supported on Windows platform
            var bitmapAlpha = BitmapAlphaMode.Premultiplied;
            SoftwareBitmap bitmap = new SoftwareBitmap(bitmapFormat, width, height, bitmapAlpha);
            BitmapBuffer buffer = bitmap.LockBuffer(BitmapBufferAccessMode.Write);

            // extract the raw buffer
            var reference = buffer.CreateReference();
            IntPtr ptr = IntPtr.Zero; uint capacity = 0u;
            ((IMemoryBufferByteAccess)reference).GetBuffer(out ptr, out capacity);

            // ni is the byte offset into the destination, shared by whichever branch runs, and
            // grows by 4 per pixel.
            int ni = 0;
            if (bmp.PixelFormat == PixelFormat.Format24bppRgb)      // 3 Bytes/pixel
            {                                                   
                System.Drawing.Imaging.BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.ReadOnly, bmp.PixelFormat);
                IntPtr byteBuffer = data.Scan0;
                int nj = 0;
                for (int y = 0; y < height; y++)
                {
                    // Each row starts at y * Stride because GDI+ pads rows to a multiple of 4
                    // bytes: for width 5 at 3 bytes per pixel a row uses 15 bytes but Stride is
                    // 16, so the last byte is skipped.
                    nj = y * data.Stride;
                    for (int x = 0; x < width; x++)
                    {
                        // GDI+ stores a 24-bit pixel as B, G, R.
                        byte blue = Marshal.ReadByte(byteBuffer, nj++);
                        byte green = Marshal.ReadByte(byteBuffer, nj++);
                        byte red = Marshal.ReadByte(byteBuffer, nj++);

                        Byte alpha = 0xff;
                        int color = (((alpha << 24) | (red << 16)) | (green << 8)) | (blue << 0);
                        Marshal.WriteInt32(ptr, ni, color);
                        ni += 4;
                    }
                }
                bmp.UnlockBits(data);
            }
            else if (bmp.PixelFormat == PixelFormat.Format8bppIndexed)     // 1 Bytes/pixel
            {                                                   
                System.Drawing.Imaging.BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.ReadOnly, bmp.PixelFormat);
                IntPtr byteBuffer = data.Scan0;
                // The palette is fetched once before the loops; each source byte selects one of
                // its entries, so a byte of 3 gives the colour in Entries[3].
                Color[] palette = bmp.Palette.Entries;
                int nj = 0;
                for (int y = 0; y < height; y++)
                {
                    // With 1 byte per pixel, Stride still rounds up to 4 bytes, so width 5 gives a
                    // stride of 8 and 3 padding bytes per row are skipped.
                    nj = y * data.Stride;
                    for (int x = 0; x < width; x++)
                    {
                        Color pixel = palette[Marshal.ReadByte(byteBuffer, nj++)];

                        Byte alpha = 0xff;
                        // The source byte is an index into the bitmap's palette (a GIF's colours).
                        int color = (((alpha << 24) | (pixel.R << 16)) | (pixel.G << 8)) | (pixel.B << 0);
                        Marshal.WriteInt32(ptr, ni, color);
                        ni += 4;
                    }
                }
                bmp.UnlockBits(data);
            }
            else
            {
                // Any other format, such as 32-bit ARGB, is read one pixel at a time through
                // GetPixel, which resolves the colour whatever the layout but is far slower.
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        Color pixel = bmp.GetPixel(x, y);
                        Byte alpha = 0xff;
                        // pixel.A is ignored, so a transparent source pixel becomes opaque with
                        // its stored colour.
                        int color = (((alpha << 24) | (pixel.R << 16)) | (pixel.G << 8)) | (pixel.B << 0);
                        Marshal.WriteInt32(ptr, ni, color);
                        ni += 4;
                    }
                }
            }
            reference.Dispose();
            buffer.Dispose();
            // The returned bitmap holds the written pixels; the GDI+ source is not disposed here
            // and stays with the caller.
            return bitmap;
        }
        //---------------------------------------------------------------------
        public void ScanDocument(ScanDocument document)
        {
            // A missing file returns at once and leaves the document and its existing pages
            // untouched.
            FileInfo file = new FileInfo(document.Filename);
            if (!file.Exists) return;
            try
            {
                // ToLower makes the check case-insensitive, so REPORT.PDF also takes the PDF path;
                // every other extension is opened as an image by GDI+.
                if (file.Extension.ToLower() == ".pdf")
                {
                    ScanAsPdf(document);
                }
                else
                {
                    ScanAsBitmap(document);
                }
            }
            catch (Exception e)
            {
                // Errors are written to debug output and not rethrown, so callers see no failure;
                // Pages may then still hold the old pages or, for a PDF that fails partway, only
                // the pages done so far.
                Debug.Print("Fehler beim Scan: {0}", e.Message);
            }
        }
        //---------------------------------------------------------------------
        public void ScanAsPdf(ScanDocument document)
        {
            FileStream fileStream = new FileStream(document.Filename, FileMode.Open, FileAccess.Read);
            RandomAccessStream stream = new RandomAccessStream(fileStream);
            // Loading is waited for like recognition, by polling every 10 ms until the status
            // leaves Started.
            IAsyncOperation<PdfDocument> load = PdfDocument.LoadFromStreamAsync(stream);
            while (load.Status == AsyncStatus.Started)
            {
                System.Threading.Thread.Sleep(10);
            }
            PdfDocument pdf = load.GetResults();
            load.Close();
            // Pages is cleared only after the PDF has loaded, so a rescan replaces the old pages,
            // and ScanPageCollection.Add numbers the new ones from 0.
            document.Pages.Clear();
            for (uint pageIndex = 0; pageIndex < pdf.PageCount; pageIndex++)
            {
                PdfPage page = pdf.GetPage(pageIndex);
                InMemoryRandomAccessStream outStream = new InMemoryRandomAccessStream();
                // Each page is rendered with default options into an in-memory image stream and
                // waited for by polling every 5 ms.
                IAsyncAction render = page.RenderToStreamAsync(outStream);
                while (render.Status == AsyncStatus.Started)
                {
                    System.Threading.Thread.Sleep(5);
                }
                // Rendering leaves the position at the end; the bitmap is read from the start.
                outStream.Seek(0);
                Stream netstream = outStream.AsStreamForRead();
                // GDI+ decodes the rendered image into a Bitmap, which ScanToPage recognises and
                // keeps on the resulting ScanPage.
                Bitmap bmp = new Bitmap(netstream);
                netstream.Dispose();
                outStream.Dispose();
                document.Pages.Add(ScanToPage(bmp));
            }
            fileStream.Close();
        }
        //---------------------------------------------------------------------
        public void ScanAsBitmap(ScanDocument document)
        {
            // An image file always yields exactly one page; Pages is cleared only after loading
            // and recognition succeed, so a failure keeps the previous pages.
            Bitmap bmp = new Bitmap(document.Filename);
            ScanPage page = ScanToPage(bmp);
            document.Pages.Clear();
            document.Pages.Add(page);
        }
        //---------------------------------------------------------------------
        protected ScanPage ScanToPage(Bitmap bmp)
        {
            var softwareBitmap = Convert(bmp);

            // A new engine is created for every page from the user's profile languages, and its
            // result is read only once polling shows the status has left Started.
            OcrEngine engine = OcrEngine.TryCreateFromUserProfileLanguages();
            IAsyncOperation<OcrResult> recognize = engine.RecognizeAsync(softwareBitmap);

            while (recognize.Status == AsyncStatus.Started)
            {
                System.Threading.Thread.Sleep(10);
            }
            OcrResult result = recognize.GetResults();
            recognize.Close();

            ScanPage page = new ScanPage(bmp);
            // n counts lines, not words: every word takes the number of its line, so for the lines
            // "a b" and "c" the words get 0, 0 and 1.
            int n = 0;
            foreach (OcrLine line in result.Lines)
            {
                foreach (OcrWord word in line.Words)
                {
                    Windows.Foundation.Rect bounds = word.BoundingRect;
                    // FromLTRB takes the right and bottom edges. Fractions are truncated, so 12.7 becomes 12.
                    int x = (int)bounds.Left;
                    int y = (int)bounds.Top;
                    int right = (int)bounds.Right;
                    int bottom = (int)bounds.Bottom;
                    // Convert keeps the bitmap's size, so these rectangles are in the pixel
                    // coordinates of page.Bitmap.
                    ScanWord scanWord = new ScanWord(page, n, Rectangle.FromLTRB(x, y, right, bottom), word.Text);
                    page.Words.Add(scanWord);
                }
                n++;
            }
            engine = null;
            result = null;
            return page;
        }
    }
}
