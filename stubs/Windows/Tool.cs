// Part of the stand-in for the WinRT API: runs the Linux tools that do the real work
// (espeak-ng, tesseract, pdfinfo, pdftoppm).
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace Windows
{
    internal static class Tool
    {
        /// <summary>
        /// Runs the tool with the input on its standard input and returns its standard output. A
        /// failing tool throws with its error text; one that runs longer than a minute is killed.
        /// </summary>
        internal static byte[] Run(string fileName, string arguments, byte[] input = null)
        {
            ProcessStartInfo psi = new ProcessStartInfo(fileName, arguments);
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                MemoryStream output = new MemoryStream();
                Task read = p.StandardOutput.BaseStream.CopyToAsync(output);
                Task<string> error = p.StandardError.ReadToEndAsync();
                try
                {
                    if (input != null) p.StandardInput.BaseStream.Write(input, 0, input.Length);
                    p.StandardInput.Close();
                }
                catch (IOException) { }     // the tool may exit without reading everything
                if (!p.WaitForExit(60000))
                {
                    p.Kill();
                    throw new TimeoutException(fileName + " did not finish");
                }
                read.Wait();
                if (p.ExitCode != 0) throw new InvalidOperationException(string.Format("{0}: {1}", fileName, error.Result.Trim()));
                return output.ToArray();
            }
        }

    }
}
