/*
 * Runs the OCR path end to end. Each test starts the shared app, writes a picture, PDF or text
 * file under TestApp.ConfigHome, and adds it to Program.ScanDocuments. It then scans the entry the
 * collection built for that file name and checks the pages and words on it. One test saves the
 * collection through Program.Settings and reads it back into a new collection. Another calls
 * OcrScanner.Convert directly and reads the raw bytes of the result. The Collection attribute
 * groups this class with others that touch the static Program state, so xUnit does not run them in
 * parallel.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Ralnetec.ZALBEVIO.Ocr;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Xunit;

namespace Ralnetec.ZALBEVIO.Tests
{
	/// <summary>
	/// OCR: documents of Program.ScanDocuments scanned by Program.OcrScanner through the WinRT
	/// stand-in (tesseract recognises, pdftoppm renders PDF pages).
	/// </summary>
	[Collection("Program")]
	public class OcrTests
	{
		/// <summary>
		/// A GUID in "N" form gives a fresh 32-hex-digit name on every call, so the Single lookup
		/// in Scan meets one entry per file. The extension is used as given, whatever the content.
		/// </summary>
		static string TempFile(string extension)
		{
			return Path.Combine(TestApp.ConfigHome, Guid.NewGuid().ToString("N") + extension);
		}

		/// <summary>A 24-bit PNG with two printed lines, red and blue on white.</summary>
		static string PrintedPng()
		{
			string file = TempFile(".png");
			// 520 by 130 pixels leaves room for two 28 pt lines drawn at y 10 and y 70.
			using (Bitmap bmp = new Bitmap(520, 130, PixelFormat.Format24bppRgb))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				using (Font font = new Font("DejaVu Sans", 28))
				{
					// A new 24-bit bitmap starts as all zero bytes, which is black, so it is
					// cleared to white before drawing.
					g.Clear(Color.White);
					g.DrawString("Hello World", font, Brushes.Red, 10, 10);
					g.DrawString("Second line", font, Brushes.Blue, 10, 70);
				}
				bmp.Save(file, ImageFormat.Png);
			}
			return file;
		}

		/// <summary>The document the collection holds for the file, scanned.</summary>
		static ScanDocument Scan(string file)
		{
			// Add takes only a file name; the ScanDocument it creates is then looked up by
			// Filename, and Single throws if there is none or more than one.
			Program.ScanDocuments.Add(file);
			ScanDocument document = Program.ScanDocuments.Cast<ScanDocument>().Single(d => d.Filename == file);
			Program.OcrScanner.ScanDocument(document);
			return document;
		}

		[Fact]
		public void ScanningAPictureGivesItsWordsLineByLineWithTheirBoxes()
		{
			TestApp.Start();
			ScanDocument document = Scan(PrintedPng());

			ScanPage page = Assert.Single(document.Pages.Cast<ScanPage>());
			ScanWord[] words = page.Words.Cast<ScanWord>().ToArray();
			// Words come in reading order, and their Line numbers start at 0 and go up by one per
			// printed line.
			Assert.Equal(new[] { "Hello", "World", "Second", "line" }, words.Select(w => w.Text));
			Assert.Equal(new[] { 0, 0, 1, 1 }, words.Select(w => w.Line));
			// Hello is printed at (10,10) in a 28 pt font: left of World, above Second.
			Rectangle hello = words[0].BoundingRect;
			// The ranges are loose because font rendering and recognition shift boxes by a few
			// pixels.
			Assert.InRange(hello.Left, 5, 30);
			Assert.InRange(hello.Top, 5, 30);
			Assert.InRange(hello.Height, 15, 50);
			// Hello's right edge lies left of World's left edge, and its bottom lies above
			// Second's top.
			Assert.True(hello.Right < words[1].BoundingRect.Left);
			Assert.True(hello.Bottom < words[2].BoundingRect.Top);
		}

		[Fact]
		public void ATwoPagePdfGivesTwoPagesWithTheirWords()
		{
			TestApp.Start();
			string[] texts = { "Alpha", "Bravo" };
			string file = TempFile(".pdf");
			// Builds a minimal PDF with no cross-reference table: object 1 is the catalog, 2 the
			// page tree, 3 the font, and page i is object 10 + 2i with its content stream in 11 +
			// 2i. For example, i = 1 gives page 12 and stream 13.
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n");
			// With two texts this writes "/Count 2 /Kids [10 0 R 12 0 R]".
			pdf.AppendFormat("2 0 obj << /Type /Pages /Count {0} /Kids [{1}] >> endobj\n", texts.Length, string.Join(" ", texts.Select((t, i) => (10 + 2 * i) + " 0 R")));
			pdf.Append("3 0 obj << /Type /Font /Subtype /Type1 /BaseFont /Helvetica >> endobj\n");
			for (int i = 0; i < texts.Length; i++)
			{
				string content = string.Format("BT /F1 28 Tf 30 40 Td ({0}) Tj ET", texts[i]);
				pdf.AppendFormat("{0} 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 300 100] /Contents {1} 0 R /Resources << /Font << /F1 3 0 R >> >> >> endobj\n", 10 + 2 * i, 11 + 2 * i);
				// /Length takes the character count, which equals the byte count because the
				// content is ASCII.
				pdf.AppendFormat("{0} 0 obj << /Length {1} >> stream\n{2}\nendstream endobj\n", 11 + 2 * i, content.Length, content);
			}
			pdf.Append("trailer << /Root 1 0 R >>\n%%EOF\n");
			File.WriteAllText(file, pdf.ToString());

			ScanDocument document = Scan(file);

			Assert.Equal(new[] { 0, 1 }, document.Pages.Cast<ScanPage>().Select(p => p.Index));
			// Joins each page's words through their ToString, so every page must yield exactly its
			// one word.
			Assert.Equal(texts, document.Pages.Cast<ScanPage>().Select(p => string.Join(" ", p.Words.Cast<ScanWord>())));
		}

		[Theory]
		[InlineData(".txt")]
		[InlineData(".pdf")]
		public void AFileThatIsNeitherPictureNorPdfLeavesTheDocumentWithoutPages(string extension)
		{
			TestApp.Start();
			string file = TempFile(extension);
			File.WriteAllText(file, "no picture, no pdf");

			// The .pdf case passes only if a file named .pdf whose content is not a PDF ends with
			// zero pages instead of an exception.
			Assert.Equal(0, Scan(file).Pages.Count);
		}

		[Fact]
		public void TheDocumentsSurviveARestart()
		{
			TestApp.Start();
			string file = PrintedPng();
			Program.ScanDocuments.Add(file);
			// ShowFullFileName is set too, so the round trip covers the flag as well as the names.
			Program.ScanDocuments.ShowFullFileName = true;
			string[] names = Program.ScanDocuments.Cast<ScanDocument>().Select(d => d.Filename).ToArray();

			Program.Settings.SaveScanDocuments();
			// The assertions need the parameterless constructor to read back what
			// SaveScanDocuments just wrote.
			ScanDocumentCollection loaded = new ScanDocumentCollection();

			Assert.True(loaded.ShowFullFileName);
			Assert.Equal(names, loaded.Cast<ScanDocument>().Select(d => d.Filename));
		}

		/// <summary>
		/// A 24-bit picture (B, G, R bytes) and a GIF (bytes that index its palette) reach recognition
		/// in their own colours, red and blue.
		/// </summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void APictureKeepsItsColoursForRecognition(bool gif)
		{
			using (Bitmap drawn = new Bitmap(2, 1, PixelFormat.Format24bppRgb))
			{
				drawn.SetPixel(0, 0, Color.FromArgb(255, 0, 0));
				drawn.SetPixel(1, 0, Color.FromArgb(0, 0, 255));
				Bitmap bmp = drawn;
				if (gif)
				{
					// Saving as GIF maps the colours onto a palette, and reading the stream back
					// gives an 8-bit indexed bitmap.
					MemoryStream ms = new MemoryStream();
					drawn.Save(ms, ImageFormat.Gif);
					bmp = new Bitmap(ms);
					Assert.Equal(PixelFormat.Format8bppIndexed, bmp.PixelFormat);
				}
				SoftwareBitmap converted = new OcrScanner().Convert(bmp);

				// Two pixels at four bytes each (blue, green, red, alpha) make 8 bytes.
				byte[] bgra = new byte[8];
				using (BitmapBuffer buffer = converted.LockBuffer(BitmapBufferAccessMode.Read))
				using (IMemoryBufferReference reference = buffer.CreateReference())
				{
					((IMemoryBufferByteAccess)reference).GetBuffer(out IntPtr ptr, out uint capacity);
					Marshal.Copy(ptr, bgra, 0, 8);
				}
				// Blue, green, red, alpha; a GIF's palette may round 255 down a little.
				Assert.InRange(bgra[2], 240, 255);
				Assert.InRange(bgra[4], 240, 255);
				// These are the red pixel's blue, green and alpha bytes, then the blue pixel's
				// green, red and alpha bytes.
				Assert.Equal(new byte[] { 0, 0, 255, 0, 0, 255 }, new[] { bgra[0], bgra[1], bgra[3], bgra[5], bgra[6], bgra[7] });
			}
		}
	}
}
