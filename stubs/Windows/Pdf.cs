// Stand-in for the WinRT API Windows.Data.Pdf: poppler's pdfinfo counts the pages, pdftoppm renders a
// page as PNG at 96 dpi (the page's size in device-independent pixels, as WinRT renders by default).
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Data.Pdf
{
    public sealed class PdfDocument
    {
        private readonly byte[] _pdf;

        private PdfDocument(byte[] pdf, uint pageCount) { _pdf = pdf; PageCount = pageCount; }

        public uint PageCount { get; }

        /// <summary>A stream that isn't a PDF ends the operation in Error (pdfinfo fails).</summary>
        public static IAsyncOperation<PdfDocument> LoadFromStreamAsync(IRandomAccessStream inputStream)
        {
            return new AsyncOperation<PdfDocument>(() =>
            {
                byte[] pdf = WindowsRuntimeStreamExtensions.ReadAll(inputStream);
                string info = Encoding.UTF8.GetString(Tool.Run("pdfinfo", "-", pdf));
                return new PdfDocument(pdf, uint.Parse(Regex.Match(info, @"^Pages:\s*(\d+)", RegexOptions.Multiline).Groups[1].Value));
            });
        }

        public PdfPage GetPage(uint pageIndex)
        {
            if (pageIndex >= PageCount) throw new ArgumentOutOfRangeException(nameof(pageIndex));
            return new PdfPage(_pdf, pageIndex);
        }
    }

    public sealed class PdfPage
    {
        private readonly byte[] _pdf;
        private readonly uint _index;

        internal PdfPage(byte[] pdf, uint index) { _pdf = pdf; _index = index; }

        /// <summary>Writes the page's PNG at the stream's position.</summary>
        public IAsyncAction RenderToStreamAsync(IRandomAccessStream outputStream)
        {
            return new AsyncOperation<bool>(() =>
            {
                uint n = _index + 1;
                WindowsRuntimeStreamExtensions.WriteAll(outputStream, Tool.Run("pdftoppm", string.Format("-f {0} -l {0} -png -r 96 -", n), _pdf));
                return true;
            });
        }
    }
}
