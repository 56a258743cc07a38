using System;
using System.Runtime.InteropServices;
using Ralnetec.ZALBEVIO.Midi;

namespace Ralnetec.ZALBEVIO.Audio
{
	/// <summary>
	/// Plays notes on the Windows MIDI out port (winmm, MIDI mapper). Building it builds the
	/// channel, instrument and note collections, which fill Channel.All, Instrument.All and
	/// Note.All; Note.GetNext and the int-to-Channel/Instrument/Note conversions need them.
	/// </summary>
	public class MidiPlayer
	{
		/// <summary>
		/// The MIDI mapper, the device Windows plays MIDI on by default.
		/// </summary>
		private const uint MIDI_MAPPER = 0xFFFFFFFF;

		[DllImport("winmm.dll")]
		private static extern int midiOutOpen(out IntPtr handle, uint deviceId, IntPtr callback, IntPtr instance, uint flags);
		[DllImport("winmm.dll")]
		private static extern int midiOutShortMsg(IntPtr handle, uint message);
		[DllImport("winmm.dll")]
		private static extern int midiOutReset(IntPtr handle);
		[DllImport("winmm.dll")]
		private static extern int midiOutClose(IntPtr handle);

		public readonly ChannelCollection Channels;
		public readonly InstrumentCollection Instruments;

		/// <summary>
		/// Zero while no port is open; messages sent then are refused by winmm.
		/// </summary>
		protected IntPtr _handle;

		public MidiPlayer()
		{
			Channels = new ChannelCollection();
			Instruments = new InstrumentCollection();
			new NoteCollection();
			Restart();
		}

		/// <summary>
		/// Silences every sounding note and opens the port afresh, so all channels are back on
		/// their default program.
		/// </summary>
		public void Restart()
		{
			if (_handle != IntPtr.Zero)
			{
				midiOutReset(_handle);
				midiOutClose(_handle);
				_handle = IntPtr.Zero;
			}
			midiOutOpen(out _handle, MIDI_MAPPER, IntPtr.Zero, IntPtr.Zero, 0);
		}

		/// <summary>
		/// Program change: Instrument numbers start at 1, the message carries Number - 1.
		/// </summary>
		public void SetInstroment(Channel channel, Instrument instrument)
		{
			Send(0xC0, channel, instrument.Number - 1, 0);
		}

		/// <summary>
		/// Note on: the MIDI key is Note.Number + 20 (A0 = 1 here, 21 in MIDI). A key past MIDI
		/// note 127 sends nothing.
		/// </summary>
		public void NoteDown(Channel channel, Note note)
		{
			if (note.Number + 20 <= 127) Send(0x90, channel, note.Number + 20, 127);
		}

		public void NoteUp(Channel channel, Note note)
		{
			if (note.Number + 20 <= 127) Send(0x80, channel, note.Number + 20, 0);
		}

		/// <summary>
		/// Channel numbers start at 1, the status byte carries Number - 1 in its low nibble.
		/// </summary>
		protected void Send(int status, Channel channel, int data1, int data2)
		{
			uint message = (uint)((status | (channel.Number - 1)) | (data1 << 8) | (data2 << 16));
			midiOutShortMsg(_handle, message);
		}
	}	// MidiPlayer
}
