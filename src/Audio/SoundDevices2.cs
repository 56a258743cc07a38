using System;
using System.Collections;

namespace Ralnetec.ZALBEVIO.Audio
{
	/// <summary>
	/// Every active endpoint, playback and recording, with its peak meter. The endpoints are
	/// listed again each time the collection is enumerated. Where the Core Audio server is
	/// missing, the list stays empty.
	/// </summary>
	public class SoundDevices2 : IEnumerable
	{
		private IMMDeviceEnumerator _enumerator;
		protected ArrayList _devices;

		public SoundDevices2()
		{
			_devices = new ArrayList();
			try
			{
				_enumerator = CoreAudio.CreateDeviceEnumerator();
			}
			catch (Exception ex) { Debug.Print("SoundDevices2: {0}", ex.Message); }
		}

		/// <summary>
		/// A device already listed keeps its SoundDevice2 object, so grid rows holding it still
		/// find it.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			if (_enumerator == null) return _devices.GetEnumerator();

			ArrayList devices = new ArrayList();
			foreach (IMMDevice device in CoreAudio.GetDevices(_enumerator, CoreAudio.eAll))
			{
				string id = CoreAudio.GetId(device);
				SoundDevice2 soundDevice = null;
				foreach (SoundDevice2 known in _devices)
				{
					if (known.Id == id) soundDevice = known;
				}
				devices.Add(soundDevice ?? new SoundDevice2(device));
			}
			_devices = devices;
			return devices.GetEnumerator();
		}

		public override string ToString()
		{
			return string.Format("Count={0}", _devices.Count);
		}
	}	// SoundDevices2
}
