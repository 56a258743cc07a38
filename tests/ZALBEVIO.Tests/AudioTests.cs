using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ralnetec.ZALBEVIO.Midi;
using Ralnetec.ZALBEVIO.PinControls;
using Xunit;

namespace Ralnetec.ZALBEVIO.Tests
{
	/// <summary>
	/// Audio page: the piano drawn on the pins and the MIDI messages it sends (the stand-in MIDI
	/// port writes each one to standard error).
	/// </summary>
	[Collection("Program")]
	public class AudioTests
	{
		/// <summary>
		/// An audio page in a shown window (its timer tick works only while visible), filled by
		/// one tick, with the first row at key width 4 and no longer white keys.
		/// </summary>
		static PageAudio ShowPage(Form host)
		{
			TestApp.Start();
			PageAudio page = new PageAudio();
			host.Controls.Add(page);
			host.Show();
			page.Timer_Tick();
			page.cboWhiteKeyLonger.SelectedItem = 0;
			page.cboKeyWidth.SelectedItem = 4;
			return page;
		}

		static void Redraw(PageAudio page)
		{
			Button button = (Button)typeof(PageAudio).GetField("btnDrawKeyboard", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
			button.PerformClick();
		}

		[Fact]
		public void TouchingADrawnKeySendsItsNoteOnTheRowsChannelAndInstrument()
		{
			using (Form host = new Form())
			{
				PageAudio page = ShowPage(host);
				Assert.Null(Program.SoundDevices.DefaultDevice);
				Assert.Equal(0, page.dgvSoundDevices.Rows.Count);
				page.cboChannel0.SelectedItem = Channel.CH5;
				page.cboInstrument0.SelectedItem = Instrument.Violin;
				page.cboNoteStart0.SelectedItem = Note.c1;
				FingerCollection fingers = Program.VirtualDevice.Fingers;

				string[] sent = StandardError.Capture("midiOutShortMsg", delegate
				{
					Redraw(page);
					PinControl key = Program.VirtualDevice.PinControls.Cast<PinControl>().First();
					int px = key.Left + key.Width / 2, py = key.Top + key.Height / 2;
					fingers.Refresh(0, true, px, py, px, py, 0f, 0f);
					fingers.Refresh(0, false, px, py, px, py, 0f, 0f);
				});

				// Violin is instrument 41, program 40; c1 (C4) is MIDI key 60; CH5 is channel 4.
				Assert.Contains("midiOutShortMsg status=0xC4 data1=40 data2=0", sent);
				Assert.Equal(new[] { "midiOutShortMsg status=0x94 data1=60 data2=127", "midiOutShortMsg status=0x84 data1=60 data2=0" }, sent.Skip(sent.Length - 2));
			}
		}

		/// <summary>
		/// Keys are PinControls "Left,Top WidthxHeight" from the start note on: white keys side by
		/// side sharing their border, black keys above between them, none between E and F.
		/// </summary>
		[Theory]
		[InlineData("C", 2, 3, "0,3 4x7|2,0 4x4|3,3 4x7|5,0 4x4|6,3 4x7|9,3 4x7|11,0 4x4")]
		public void ARowDrawsThePianoKeysFromItsStartNote(string startNote, int keyWidth, int whiteKeyLonger, string keys)
		{
			using (Form host = new Form())
			{
				PageAudio page = ShowPage(host);
				page.cboWhiteKeyLonger.SelectedItem = whiteKeyLonger;
				page.cboKeyWidth.SelectedItem = keyWidth;
				page.cboNoteStart0.SelectedItem = typeof(Note).GetField(startNote).GetValue(null);
				Redraw(page);

				string drawn = string.Join("|", Program.VirtualDevice.PinControls.Cast<PinControl>().Take(7));
				Assert.Equal(keys, drawn);
				// The keys are drawn on the pins: the first key's corners are raised, its inside is not.
				PinControl first = Program.VirtualDevice.PinControls[0];
				PinArea pins = Program.VirtualDevice.PinAreaMain;
				Assert.True(pins[first.Left, first.Top] && pins[first.Left + first.Width - 1, first.Top + first.Height - 1]);
				Assert.False(pins[first.Left + 1, first.Top + 1]);
			}
		}

		/// <summary>
		/// Channels, instruments and notes count from 1; MIDI sends channel - 1, program - 1 and
		/// key = note + 20 (A0, note 1, is key 21).
		/// </summary>
		[Theory]
		[InlineData(1, 1, 40, "c1", "status=0xC0 data1=0", "status=0x90 data1=60")]
		[InlineData(16, 128, 1, "A2", "status=0xCF data1=127", "status=0x9F data1=21")]
		public void MidiNumbersAreTheProgramsNumbersLessOneAndKeysAreNotesPlus20(int channel, int instrument, int number, string name, string program, string noteOn)
		{
			TestApp.Start();
			Note note = (Note)number;
			Assert.Equal(name, note.Name);

			string[] sent = StandardError.Capture("midiOutShortMsg", delegate
			{
				Program.MidiPlayer.SetInstroment(channel, instrument);
				Program.MidiPlayer.NoteDown(channel, note);
			});

			Assert.Equal(new[] { "midiOutShortMsg " + program + " data2=0", "midiOutShortMsg " + noteOn + " data2=127" }, sent);
		}

		/// <summary>
		/// A MIDI data byte is 0..127: note 107 (key 127) is the highest sent, the keys above it send nothing.
		/// </summary>
		[Fact]
		public void NotesPastMidiKey127SendNothing()
		{
			TestApp.Start();
			string[] sent = StandardError.Capture("midiOutShortMsg", delegate
			{
				foreach (Note note in new[] { (Note)107, (Note)108, Note.c8 })
				{
					Program.MidiPlayer.NoteDown(1, note);
					Program.MidiPlayer.NoteUp(1, note);
				}
			});

			Assert.Equal(new[] { "midiOutShortMsg status=0x90 data1=127 data2=127", "midiOutShortMsg status=0x80 data1=127 data2=0" }, sent);
		}
	}
}
