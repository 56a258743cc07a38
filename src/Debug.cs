using System;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// Debug output of the program.
	/// </summary>
	public static class Debug
	{
		/// <summary>
		/// Shows the debug-only functions (recalibrate, touch reset); set when a debugger is attached.
		/// </summary>
		public static bool IsDebug = System.Diagnostics.Debugger.IsAttached;

		public static void Print(string message)
		{
			System.Diagnostics.Debug.WriteLine(message);
		}

		public static void Print(string format, params object[] args)
		{
			System.Diagnostics.Debug.WriteLine(string.Format(format, args));
		}
	}
}
