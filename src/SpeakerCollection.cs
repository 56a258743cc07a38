/*
 * Probes every installed speech voice at construction and sorts the usable ones into English,
 * German and Spanish lists. It then builds three Speaker objects whose voices come from stored
 * settings or from these lists. Callers address one speaker by source, while cancel, language
 * switch and dispose forward to all three in turn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Windows.Media.SpeechSynthesis;
using Windows.Foundation;
using System.Threading;

namespace Ralnetec.ZALBEVIO
{
	public class SpeakerCollection : IDisposable, IEnumerable
	{
		public readonly ArrayList VoicesAll;
		public readonly ArrayList VoicesDE;
		public readonly ArrayList VoicesEN;
		public readonly ArrayList VoicesES;

		protected ArrayList _speakers;

		protected bool _active;
		protected bool _showAllVoices;

		public SpeakerCollection()
		{

			VoicesAll = new ArrayList();
			VoicesEN = new ArrayList();
			VoicesDE = new ArrayList();
			VoicesES = new ArrayList();

			SpeechSynthesizer synth = new SpeechSynthesizer();

			// Each voice synthesizes an empty string as a probe: Error drops it, while Completed
			// adds it to VoicesAll and, by language prefix, to at most one language list.
			foreach (var v in SpeechSynthesizer.AllVoices)
			{
				synth.Voice = v;
				var operation = synth.SynthesizeTextToStreamAsync("");

				// Polls with 1 ms sleeps, so the constructor blocks until each voice's probe
				// reports Error or Completed.
				while (true)
				{
					if (operation.Status == AsyncStatus.Error)
						break;
					else if (operation.Status == AsyncStatus.Completed)
					{
						VoicesAll.Add(v);
						// The first two letters of the language tag pick the list, so "en-US" and
						// "en-GB" both go to VoicesEN and "fr-FR" only to VoicesAll.
						var lang2 = v.Language.Substring(0,2);
						if (lang2 == "en") VoicesEN.Add(v);
						else if (lang2 == "de") VoicesDE.Add(v);
						else if (lang2 == "es") VoicesES.Add(v);
						break;
					}

					Thread.Sleep(1);
				}
			}

			synth.Dispose();

			// Index 0 serves UIA, 1 serves Device and ZALBEVIO, and 2 serves every other source;
			// the named properties below read the same slots.
			_speakers = new ArrayList();
			_speakers.Add(new Speaker());
			_speakers.Add(new Speaker());
			_speakers.Add(new Speaker());

			// On false, every speaker gets the first probed voice of each language, or the default
			// voice when that language list is empty.
			if (Program.Settings.LoadSpeakers(this) == false)
			{
				var enVoice = (VoicesEN.Count == 0 ? SpeechSynthesizer.DefaultVoice : (VoiceInformation)VoicesEN[0]);
				var deVoice = (VoicesDE.Count == 0 ? SpeechSynthesizer.DefaultVoice : (VoiceInformation)VoicesDE[0]);
				var esVoice = (VoicesES.Count == 0 ? SpeechSynthesizer.DefaultVoice : (VoiceInformation)VoicesES[0]);

				foreach (Speaker speaker in _speakers)
				{
					speaker.VoiceEN = enVoice;
					speaker.VoiceDE = deVoice;
					speaker.VoiceES = esVoice;
				}
			}
		}

		/// <summary>
		/// Device and ZALBEVIO share the second speaker; any other source falls through to the third.
		/// </summary>
		public Speaker GetSpeakerBySource(SpeakerSource source)
		{
			if (source == SpeakerSource.UIA)
				return (Speaker)_speakers[0];
			else if (source == SpeakerSource.Device)
				return (Speaker)_speakers[1];
			else if (source == SpeakerSource.ZALBEVIO)
				return (Speaker)_speakers[1];
			else
				return (Speaker)_speakers[2];
		}

		public bool Active
		{
			get { return _active; }
			set { _active = value; }
		}

		public bool ShowAllVoices
		{
			get { return _showAllVoices; }
			set { _showAllVoices = value; }
		}


		public int Count
		{
			get {return _speakers.Count;}
		}

		public Speaker this[int index]
		{
			get { return (Speaker)_speakers[index];}
		}

		public Speaker SpeakerUIA
		{
			get { return (Speaker)_speakers[0];}
		}

		public Speaker SpeakerDevice
		{
			get { return (Speaker)_speakers[1]; }
		}

		public Speaker SpeakerOther
		{
			get { return (Speaker)_speakers[2]; }
		}

		/// <summary>
		/// Searches only voices that passed the probe; an id not found there yields
		/// SpeechSynthesizer.DefaultVoice.
		/// </summary>
		public VoiceInformation FindVoiceById(string id)
		{
			foreach (VoiceInformation vi in this.VoicesAll)
			{
				if (vi.Id == id)
					return vi;
			}
			return SpeechSynthesizer.DefaultVoice;
		}

		public IEnumerator GetEnumerator()
		{
			return _speakers.GetEnumerator();
		}

		public override string ToString()
		{
			return String.Format("Count={0}", _speakers.Count);
		}


		#region Interface IDisposable ////////////////////////////////////////

		/// <summary>
		/// Disposes only the speakers; the voice lists are left as they are.
		/// </summary>
		public void Dispose()
		{
			foreach (Speaker speaker in _speakers)
			{
				speaker.Dispose();
			}
		}

		#endregion ///////////////////////////////////////////////////////////
		#region Methods ///////////////////////////////////////////////////////

		public void CancelAll()
		{
			foreach (Speaker speaker in _speakers)
			{
				speaker.CancelAll();
			}
		}

		public void ChangeToEnglish()
		{
			foreach (Speaker speaker in _speakers)
			{
				speaker.ChangeToEnglish();
			}
		}

		public void ChangeToGerman()
		{
			foreach (Speaker speaker in _speakers)
			{
				speaker.ChangeToGerman();
			}
		}

		public void ChangeToSpanish()
		{
			foreach (Speaker speaker in _speakers)
			{
				speaker.ChangeToSpanish();
			}
		}

		/// <summary>
		/// The per-source methods below all resolve through GetSpeakerBySource, so canceling Device
		/// speech also cancels ZALBEVIO speech.
		/// </summary>
		public void Speak(SpeakerSource source, string text)
		{
			Speaker speaker = GetSpeakerBySource(source);
			speaker.Speak(text);
		}

		public void Speak(SpeakerSource source, Keys key)
		{
			Speaker speaker = GetSpeakerBySource(source);
			speaker.Speak(key);
		}

		public void SpeakAdd(SpeakerSource source, string text)
		{
			Speaker speaker = GetSpeakerBySource(source);
			speaker.SpeakAdd(text);
		}

		public void CancelAll(SpeakerSource source)
		{
			Speaker speaker = GetSpeakerBySource(source);
			speaker.CancelAll();
		}

		#endregion ///////////////////////////////////////////////////////////
	}
}
