/*
 * Tests program-level behaviour. Covered are settings persistence for the main window and the
 * Program flags, change-only writes in RefreshControl, stopping an ActionThread, the COPY command
 * line, and a single-instance start in a child mono process. Also covered are the refresh-interval
 * list, the logon Run value and sorting a grid with an empty cell. Private handlers are reached
 * through reflection, and several tests use the form returned by TestApp.Start.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Ralnetec.ZALBEVIO.Tests
{
	public class ProgramTests
	{
		[Fact]
		public void ClosingSavesAndTheNextStartRestoresWindowAndProgramSettings()
		{
			FormMain form = TestApp.Start();
			form.SetBounds(20, 30, 900, 600);
			form.tc.SelectedIndex = 3;
			form.tmrRefresh.Interval = 500;
			Program.UseNotifyIcon = true;
			Program.BrailleDeviceCanChangeVirtualDevice = true;
			Program.SerialTouchName = "COM7";
			// Saves first, then overwrites every value, so only a real load can bring back the
			// saved ones.
			form.SaveSettings();

			form.SetBounds(0, 0, 400, 300);
			form.tc.SelectedIndex = 0;
			form.tmrRefresh.Interval = 100;
			Program.UseNotifyIcon = false;
			Program.BrailleDeviceCanChangeVirtualDevice = false;
			Program.SerialTouchName = "";
			// Both loaders return true when they read their file.
			Assert.True(Program.Settings.LoadProgram());
			Assert.True(Program.Settings.LoadFormMain(form));

			Assert.Equal(new System.Drawing.Rectangle(20, 30, 900, 600), form.Bounds);
			Assert.Equal(3, form.tc.SelectedIndex);
			Assert.Equal(500, form.tmrRefresh.Interval);
			Assert.True(Program.UseNotifyIcon);
			Assert.True(Program.BrailleDeviceCanChangeVirtualDevice);
			// The saved name is checked on the SerialTouch port object instead of the name
			// property.
			Assert.Equal("COM7", Program.SerialTouch.PortName);
			Assert.True(File.Exists(Path.Combine(Program.Settings.Directory, "Program.dat")));
			Assert.True(File.Exists(Path.Combine(Program.Settings.Directory, "FormMain_0125.dat")));
		}

		[Fact]
		public void RefreshControlWritesOnlyWhenTheValueDiffers()
		{
			CheckBox chk = new CheckBox();
			int changes = 0;
			chk.CheckedChanged += delegate { changes++; };
			// The box is already unchecked, so no event fires; the first true raises one event and
			// the repeated true none, giving 1.
			Program.RefreshControl(chk, false);
			Program.RefreshControl(chk, true);
			Program.RefreshControl(chk, true);
			Assert.Equal(1, changes);

			TrackBar sld = new TrackBar();
			sld.Minimum = 0;
			sld.Maximum = 10;
			// 25 is above Maximum 10 and ends up as 10 instead of failing, as a TrackBar's Value
			// setter does with an out-of-range value.
			Program.RefreshControl(sld, 25);
			Assert.Equal(10, sld.Value);

			ComboBox cbo = new ComboBox();
			cbo.Items.AddRange(new object[] { "a", "b" });
			int selections = 0;
			cbo.SelectedIndexChanged += delegate { selections++; };
			// The first call moves the selection from none to "b", which raises one event; the
			// second finds "b" already selected and raises none.
			Program.RefreshControl(cbo, "b");
			Program.RefreshControl(cbo, "b");
			Assert.Equal(1, selections);
		}

		[Fact]
		public void StopEndsALoopThatSleepsInsideTryCatch()
		{
			int rounds = 0;
			// The loop catches every Exception and has no exit, so only Stop can end it; rounds
			// not changing 100 ms after Stop shows it is no longer running.
			ActionThread th = new ActionThread(delegate
			{
				while (true)
				{
					try
					{
						rounds++;
						Thread.Sleep(20);
					}
					catch (Exception)
					{
					}
				}
			}, "test");
			th.Start();
			Thread.Sleep(100);
			Assert.Equal(ActionThreadState.Running, th.State);
			th.Stop();
			Assert.Equal(ActionThreadState.Stopped, th.State);
			int after = rounds;
			Thread.Sleep(100);
			Assert.Equal(after, rounds);
		}

		[Fact]
		public void CopyArgumentsCopyTheNewProgramOverTheInstalledOne()
		{
			string a = Path.Combine(TestApp.ConfigHome, "new.bin");
			string b = Path.Combine(TestApp.ConfigHome, "installed.bin");
			File.WriteAllText(a, "new");
			File.WriteAllText(b, "old");
			Program.Main(new[] { "COPY", a, b });
			Assert.Equal("new", File.ReadAllText(b));
		}

		[Fact]
		public void ASecondStartWithSingleInstanceOpensNoWindow()
		{
			TestApp.Start();
			// SingleInstance is saved so the child process reads it, and this process takes the
			// lock first, so the child must find it held and exit.
			Program.SingleInstance = true;
			Program.Settings.SaveProgram();
			Assert.True(Program.LockInstance());

			ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + typeof(Program).Assembly.Location + "\"");
			psi.UseShellExecute = false;
			// The child shares this config directory; MONO_IOMAP=all makes Mono match file paths
			// without regard to case.
			psi.EnvironmentVariables["XDG_CONFIG_HOME"] = TestApp.ConfigHome;
			psi.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process p = Process.Start(psi))
			{
				bool exited = p.WaitForExit(30000);
				// A child still running after 30 s is killed before the assert, so no process is
				// left behind.
				if (!exited) p.Kill();
				Assert.True(exited);
			}
		}

		[Fact]
		public void RefreshIntervalListOffersThePresetsAndAChoiceSetsTheTimer()
		{
			FormMain form = TestApp.Start();
			form.tmrRefresh.Interval = 200;
			ComboBox cbo = (ComboBox)form.pageSettings.Controls["cboRefreshInterval"];
			// Calls the page's private load handler directly; it fills the preset list and selects
			// the timer's current interval.
			typeof(PageSettings).GetMethod("PageTest_Load", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(form.pageSettings, new object[] { null, EventArgs.Empty });
			Assert.Equal(new object[] { 10, 20, 50, 100, 200, 500, 1000, 2000, 5000 }, cbo.Items.Cast<object>());
			Assert.Equal(200, cbo.SelectedItem);

			// Choosing an item must carry the value into the form's refresh timer.
			cbo.SelectedItem = 1000;
			Assert.Equal(1000, form.tmrRefresh.Interval);
		}

		[Fact]
		public void RunOnLogonWritesAndRemovesTheRunValue()
		{
			const string runKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
			// The setter writes a value named Program.Name under the current user's Run key, and
			// the getter reads whether it is there.
			Program.RunOnLogon = true;
			using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(runKey))
				Assert.NotNull(key.GetValue(Program.Name));
			Assert.True(Program.RunOnLogon);
			Program.RunOnLogon = false;
			Assert.False(Program.RunOnLogon);
		}

		[Fact]
		public void GridSortsAColumnWithEmptyCellsFirst()
		{
			DataGridView grid = new DataGridView();
			grid.AddColumn(0, new DataGridViewTextBoxColumn(), typeof(DateTime), "Date", "Datum", "Fecha", 100);
			// Ascending order puts the null cell first, then 2019, then 2020; FindRow must then
			// return the row that holds the 2020 date.
			foreach (object value in new object[] { new DateTime(2020, 1, 2), null, new DateTime(2019, 5, 6) })
			{
				TimestampDataGridViewRow row = new TimestampDataGridViewRow();
				row.CreateCells(grid, new object[] { value });
				grid.Rows.Add(row);
			}
			DataGridViewComparer comparer = new DataGridViewComparer();
			comparer.Column = grid.Columns[0];
			comparer.Direction = System.ComponentModel.ListSortDirection.Ascending;
			grid.Sort(comparer);

			Assert.Null(grid[0, 0].Value);
			Assert.Equal(new DateTime(2019, 5, 6), grid[0, 1].Value);
			Assert.Same(grid.Rows[2], grid.FindRow(new DateTime(2020, 1, 2)));
		}
	}
}
