using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Ralnetec.ZALBEVIO.Tests
{
	/// <summary>
	/// Reads what the stand-in library of stubs/win32 writes to the process's standard error (the
	/// keys injected, the MIDI messages sent) while an action runs: file descriptor 2 is pointed at
	/// a temporary file meanwhile.
	/// </summary>
	public static class StandardError
	{
		[DllImport("libc")] private static extern int dup(int fd);
		[DllImport("libc")] private static extern int dup2(int oldFd, int newFd);
		[DllImport("libc")] private static extern int close(int fd);

		/// <summary>
		/// The lines written during action that start with prefix.
		/// </summary>
		public static string[] Capture(string prefix, Action action)
		{
			string file = Path.GetTempFileName();
			using (FileStream fs = new FileStream(file, FileMode.Create))
			{
				int saved = dup(2);
				dup2((int)fs.SafeFileHandle.DangerousGetHandle(), 2);
				try
				{
					action();
				}
				finally
				{
					dup2(saved, 2);
					close(saved);
				}
			}
			string[] lines = File.ReadAllLines(file).Where(line => line.StartsWith(prefix)).ToArray();
			File.Delete(file);
			return lines;
		}
	}
}
