/*
 * Builds lookup collections for channels, instruments, notes and percussion by reflecting over
 * each type's public static fields of that same type and gathering the instances in an ArrayList.
 * The channel, instrument and note collections also store each instance into its type's All table
 * at its Number, which the implicit int conversions rely on, so one of each must be constructed
 * before those conversions are used. The channel and note collections copy the field name into
 * Name, and the note collection also rebuilds Note's half-tone and full-tone lists.
 * ChannelNoteInfo pairs one channel with one note.
 */
using System;
using System.Collections;
using System.Reflection;

namespace Ralnetec.ZALBEVIO.Midi
{
	public class ChannelCollection : IEnumerable
	{
		protected ArrayList _channels;

		public ChannelCollection()
		{
			_channels = new ArrayList();
			Type type = typeof(Channel);
			foreach (FieldInfo fi in type.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				// The type test skips static fields of other types, such as the Channel[] All
				// array.
				if (fi.FieldType == type)
				{
					Channel channel = (Channel)fi.GetValue(null);
					// For example the field CH5 gives channel 5 the Name "CH5", which
					// Channel.ToString then returns.
					channel.Name = fi.Name;
					_channels.Add(channel);
					Channel.All[channel.Number] = channel;
				}
			}
		}

		public int Count
		{
			get { return _channels.Count; }
		}

		/// <summary>
		/// The index is the position in reflection order, not the channel number.
		/// </summary>
		public Channel this[int index]
		{
			get { return (Channel)_channels[index]; }
		}

		public IEnumerator GetEnumerator()
		{
			return _channels.GetEnumerator();
		}

		public override string ToString()
		{
			return string.Format("Count={0}", _channels.Count);
		}

	}	// ChannelCollection

	public class ChannelNoteInfo
	{
		public Channel Channel;
		public Note Note;

		public ChannelNoteInfo(Channel channel, Note note)
		{
			Channel = channel;
			Note = note;
		}

		public override string ToString()
		{
			return string.Format("{0} {1}", Channel, Note);
		}
	}	// ChannelNoteInfo

	public class InstrumentCollection : IEnumerable
	{
		protected ArrayList _instruments;

		public InstrumentCollection()
		{
			_instruments = new ArrayList();
			Type type = typeof(Instrument);
			foreach (FieldInfo fi in type.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				if (fi.FieldType == type)
				{
					Instrument instrument = (Instrument)fi.GetValue(null);
					_instruments.Add(instrument);
					Instrument.All[instrument.Number] = instrument;
				}
			}
		}

		public int Count
		{
			get { return _instruments.Count; }
		}

		public Instrument this[int index]
		{
			get { return (Instrument)_instruments[index]; }
		}

		public IEnumerator GetEnumerator()
		{
			return _instruments.GetEnumerator();
		}

		public override string ToString()
		{
			return string.Format("Count={0}", _instruments.Count);
		}
	}	// InstrumentCollection

	public class NoteCollection : IEnumerable
	{
		protected ArrayList _notes;

		public NoteCollection()
		{
			_notes = new ArrayList();
			Type type = typeof(Note);
			ArrayList halftones = new ArrayList();
			ArrayList fulltones = new ArrayList();
			foreach (FieldInfo fi in type.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				if (fi.FieldType == type)
				{
					Note note = (Note)fi.GetValue(null);
					note.Name = fi.Name;
					_notes.Add(note);
					Note.All[note.Number] = note;
					// Each note goes into exactly one of the two lists, chosen by IsHalftone.
					if (note.IsHalftone)
						halftones.Add(note);
					else
						fulltones.Add(note);
				}
			}
			// Each construction replaces both static lists with freshly built ones.
			Note.HalfTones = halftones;
			Note.FullTones = fulltones;
		}

		public int Count
		{
			get { return _notes.Count; }
		}

		public Note this[int index]
		{
			get { return (Note)_notes[index]; }
		}

		public IEnumerator GetEnumerator()
		{
			return _notes.GetEnumerator();
		}

		public override string ToString()
		{
			return string.Format("Count={0}", _notes.Count);
		}

	}	// NoteCollection

	public class PercussionCollection : IEnumerable
	{
		protected ArrayList _percussions;

		public PercussionCollection()
		{
			_percussions = new ArrayList();
			Type type = typeof(Percussion);
			foreach (FieldInfo fi in type.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				if (fi.FieldType == type)
				{
					Percussion percussion = (Percussion)fi.GetValue(null);
					// Percussion objects are only gathered here; no lookup table or Name is
					// filled.
					_percussions.Add(percussion);
				}
			}
		}

		public int Count
		{
			get { return _percussions.Count; }
		}

		public Percussion this[int index]
		{
			get { return (Percussion)_percussions[index]; }
		}

		public IEnumerator GetEnumerator()
		{
			return _percussions.GetEnumerator();
		}

		public override string ToString()
		{
			return string.Format("Count={0}", _percussions.Count);
		}
	}	// PercussionCollection

}	// namespace Ralnetec.ZALBEVIO.Midi
