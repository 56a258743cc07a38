using System;
using System.IO;
using Xunit;

// The program keeps its state in static members of Program: tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ralnetec.ZALBEVIO.Tests
{
	/// <summary>
	/// Starts the program as Main does, once per test run, with its settings folder in a new temporary
	/// folder: Settings, the objects of Program and the main window (created, not shown).
	/// </summary>
	public static class TestApp
	{
		private static readonly object _lock = new object();
		private static FormMain _form;

		/// <summary>
		/// The folder that stands for the user's application data folder.
		/// </summary>
		public static readonly string ConfigHome = Path.Combine(Path.GetTempPath(), "zalbevio-tests-" + Guid.NewGuid().ToString("N"));

		static TestApp()
		{
			Directory.CreateDirectory(ConfigHome);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
		}

		public static FormMain Start()
		{
			lock (_lock)
			{
				if (_form == null)
				{
					Program.Settings = new Settings();
					Program.Settings.LoadProgram();
					Program.CreateObjects();
					Program.FormMain = _form = new FormMain();
					_form.CreateControl();
				}
				return _form;
			}
		}
	}
}
