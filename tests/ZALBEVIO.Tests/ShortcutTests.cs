/*
 * Tests device-key shortcuts: device keys are pressed, DeviceShortcuts turns a matching chord into
 * PC keystrokes, and StandardError.Capture collects the keybd_event lines written meanwhile.
 * Expected lines come from KeyLines for the keys a shortcut should send. The shortcut collection
 * and its Active flags are shared through Program.VirtualDevice, so each test sets them back in
 * finally. One test saves the shortcuts and loads them into a new collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Ralnetec.ZALBEVIO.Tests
{
	/// <summary>
	/// Device-key shortcuts: chords of device keys injected as PC keystrokes (the stand-in writes
	/// each injected key to standard error).
	/// </summary>
	[Collection("Program")]
	public class ShortcutTests
	{
		/// <summary>
		/// Expected output: every key goes down in the given order, then comes up in reverse. For
		/// keys A, B that is A down, B down, B up, A up, each code as two uppercase hex digits.
		/// </summary>
		static string[] KeyLines(byte[] vks)
		{
			return vks.Select(vk => string.Format("keybd_event vk=0x{0:X2} down", vk))
				.Concat(Enumerable.Reverse(vks).Select(vk => string.Format("keybd_event vk=0x{0:X2} up", vk))).ToArray();
		}

		[Fact]
		public void PressingAChordOnTheDeviceKeysInjectsItsKeysInOrder()
		{
			TestApp.Start();
			VirtualDeviceControl device = Program.VirtualDevice;
			device.DeviceShortcuts.Active = true;
			try
			{
				// "Strg+Links"
				string[] pressed = StandardError.Capture("keybd_event", delegate
				{
					// All six keys are marked pressed before a single OnKeysChanged, so the whole
					// chord is matched at once instead of key by key.
					foreach (byte key in new byte[] { DeviceKeyShortcutCollection.BK_LT, DeviceKeyShortcutCollection.B1, DeviceKeyShortcutCollection.B2,
						DeviceKeyShortcutCollection.B3, DeviceKeyShortcutCollection.B7, DeviceKeyShortcutCollection.B8 })
					{
						device.Keys[key].IsPressed = true;
					}
					device.OnKeysChanged();
				});
				// Releasing the keys must send nothing, because the chord's keystrokes already
				// went down and up when it was pressed.
				string[] released = StandardError.Capture("keybd_event", delegate
				{
					device.Keys.Clear();
					device.OnKeysChanged();
				});

				Assert.Equal(KeyLines(new byte[] { DeviceKeyShortcutCollection.VK_Strg, DeviceKeyShortcutCollection.VK_Left }), pressed);
				Assert.Empty(released);
			}
			finally
			{
				// Clears the keys even after a failed assert, so the next test starts with none
				// held down.
				device.Keys.Clear();
				device.DeviceShortcuts.Active = false;
			}
		}

		/// <summary>
		/// F1's chord is written LT (214), B1 (200); its Hash is sorted, as the pressed keys come.
		/// Nothing is sent while the collection or the shortcut is inactive, nor with no key down
		/// (the NVDA entries have empty chords).
		/// </summary>
		[Theory]
		[InlineData(new[] { 214, 200 }, true, true, new byte[] { DeviceKeyShortcutCollection.VK_F1 })]
		[InlineData(new[] { 214, 200 }, true, false, new byte[0])]
		[InlineData(new[] { 214, 200 }, false, true, new byte[0])]
		[InlineData(new int[0], true, true, new byte[0])]
		public void InjectSendsTheActiveShortcutWhoseSortedChordIsPressed(int[] pressed, bool collectionActive, bool shortcutActive, byte[] injected)
		{
			TestApp.Start();
			DeviceKeyShortcutCollection shortcuts = Program.VirtualDevice.DeviceShortcuts;
			DeviceKeyShortcut f1 = shortcuts.Cast<DeviceKeyShortcut>().First(sc => sc.Name == "F1");
			// The Hash holds the chord's key IDs in ascending order, which is how it is matched
			// against the pressed keys.
			Assert.Equal(new byte[] { 200, 214 }, f1.Hash);
			shortcuts.Active = collectionActive;
			f1.Active = shortcutActive;
			try
			{
				// FromID builds a key collection from the numeric IDs; the empty array checks the
				// case with no key down.
				string[] sent = StandardError.Capture("keybd_event", () => shortcuts.Inject(DeviceKeyCollection.FromID(pressed)));
				Assert.Equal(KeyLines(injected), sent);
			}
			finally
			{
				shortcuts.Active = false;
				f1.Active = true;
			}
		}

		/// <summary>
		/// A click on the page's Test link (mouse down, mouse up) sends a shortcut without device
		/// keys once.
		/// </summary>
		[Fact]
		public void TestLinkSendsAShortcutWithoutDeviceKeysOnce()
		{
			TestApp.Start();
			PageDeviceKeyShortcuts page = new PageDeviceKeyShortcuts();
			BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
			// Fills the grid through the page's private refresh method, since the page is never
			// shown.
			typeof(PageDeviceKeyShortcuts).GetMethod("RefreshGridView", flags).Invoke(page, new object[] { DateTime.Now });
			var dgv = page.dgvDeviceKeyCommands;
			// Takes the first row whose shortcut has no device keys; First throws if there is no
			// such row.
			int row = Enumerable.Range(0, dgv.Rows.Count).First(i => ((DeviceKeyShortcut)dgv[0, i].Value).DeviceKeys.Length == 0);
			DeviceKeyShortcut item = (DeviceKeyShortcut)dgv[0, row].Value;
			// A single left click on column 5 of that row, used for both the down and the up
			// handler.
			DataGridViewCellMouseEventArgs e = new DataGridViewCellMouseEventArgs(5, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

			string[] sent = StandardError.Capture("keybd_event", delegate
			{
				typeof(PageDeviceKeyShortcuts).GetMethod("dgv_CellMouseDown", flags).Invoke(page, new object[] { dgv, e });
				// Down and up are both invoked, and the keystrokes must appear exactly once for
				// the whole click.
				typeof(PageDeviceKeyShortcuts).GetMethod("dgv_CellMouseUp", flags).Invoke(page, new object[] { dgv, e });
			});

			Assert.Equal(KeyLines(item.VirtualKeys), sent);
		}

		[Fact]
		public void TheShortcutsAndTheirActiveStatesSurviveARestart()
		{
			TestApp.Start();
			DeviceKeyShortcutCollection shortcuts = Program.VirtualDevice.DeviceShortcuts;
			shortcuts.Active = true;
			// One shortcut is switched off so the round trip also covers a single shortcut's
			// Active flag, not only the collection's.
			shortcuts[1].Active = false;
			try
			{
				Program.Settings.SaveShortcuts(shortcuts);
				DeviceKeyShortcutCollection loaded = new DeviceKeyShortcutCollection();

				// Compares name, Active, Hash and virtual keys as text for each shortcut, in
				// collection order.
				Func<DeviceKeyShortcutCollection, string[]> describe = c => c.Cast<DeviceKeyShortcut>()
					.Select(sc => string.Format("{0} {1} {2} {3}", sc.Name, sc.Active, BitConverter.ToString(sc.Hash), BitConverter.ToString(sc.VirtualKeys))).ToArray();
				Assert.True(loaded.Active);
				Assert.Equal(describe(shortcuts), describe(loaded));
			}
			finally
			{
				shortcuts.Active = false;
				shortcuts[1].Active = true;
				// Removes the shortcuts file this test wrote.
				File.Delete(Program.Settings.FileNameShortcuts);
			}
		}
	}
}
