using System;
using System.Collections;

namespace Ralnetec.ZALBEVIO.Audio
{
	/// <summary>
	/// The active playback endpoints of Windows (Core Audio). Where the Core Audio server is
	/// missing, the list stays empty and DefaultDevice null.
	/// </summary>
	public class SoundDevices : IEnumerable
	{
		private IMMDeviceEnumerator _enumerator;
		protected ArrayList _devices;

		/// <summary>
		/// The default playback device, or null when there is none.
		/// </summary>
		public SoundDevice DefaultDevice;

		public SoundDevices()
		{
			_devices = new ArrayList();
			try
			{
				_enumerator = CoreAudio.CreateDeviceEnumerator();
			}
			catch (Exception ex) { Debug.Print("SoundDevices: {0}", ex.Message); }
			Refresh();
		}

		/// <summary>
		/// Lists the endpoints again. A device already listed keeps its SoundDevice object, so
		/// combo boxes holding it still find it.
		/// </summary>
		public void Refresh()
		{
			if (_enumerator == null) return;

			ArrayList devices = new ArrayList();
			foreach (IMMDevice device in CoreAudio.GetDevices(_enumerator, CoreAudio.eRender))
			{
				devices.Add(Find(CoreAudio.GetId(device)) ?? new SoundDevice(device));
			}
			_devices = devices;

			IMMDevice defaultDevice;
			try
			{
				_enumerator.GetDefaultAudioEndpoint(CoreAudio.eRender, 0, out defaultDevice);
			}
			catch (Exception)
			{
				// No playback device at all.
				DefaultDevice = null;
				return;
			}
			DefaultDevice = Find(CoreAudio.GetId(defaultDevice));
		}

		protected SoundDevice Find(string id)
		{
			foreach (SoundDevice device in _devices)
			{
				if (device.Id == id) return device;
			}
			return null;
		}

		public bool Contains(SoundDevice device)
		{
			return _devices.Contains(device);
		}

		public IEnumerator GetEnumerator()
		{
			return _devices.GetEnumerator();
		}

		public override string ToString()
		{
			return string.Format("Count={0}", _devices.Count);
		}
	}	// SoundDevices
}
