using System;

namespace Ralnetec.ZALBEVIO.Audio
{
	/// <summary>
	/// One playback endpoint with its master volume and mute.
	/// </summary>
	public class SoundDevice
	{
		public readonly string Id;
		public readonly string Name;
		private IAudioEndpointVolume _volume;

		internal SoundDevice(IMMDevice device)
		{
			Id = CoreAudio.GetId(device);
			Name = CoreAudio.GetProperty(device, 14);
			_volume = CoreAudio.Activate<IAudioEndpointVolume>(device);
		}

		/// <summary>
		/// Master volume in percent, 0 to 100.
		/// </summary>
		public int Volume
		{
			get
			{
				float level;
				_volume.GetMasterVolumeLevelScalar(out level);
				return (int)Math.Round(level * 100);
			}
			set
			{
				Guid context = Guid.Empty;
				_volume.SetMasterVolumeLevelScalar(value / 100f, ref context);
			}
		}

		public bool Mute
		{
			get
			{
				bool mute;
				_volume.GetMute(out mute);
				return mute;
			}
			set
			{
				Guid context = Guid.Empty;
				_volume.SetMute(value, ref context);
			}
		}

		/// <summary>
		/// Makes this the default device for all three roles (console, multimedia, communications).
		/// </summary>
		public void SetAsDefault()
		{
			IPolicyConfig policyConfig = (IPolicyConfig)WinApi.CreateComObject(CoreAudio.CLSID_PolicyConfigClient);
			for (int role = 0; role < 3; role++)
			{
				policyConfig.SetDefaultEndpoint(Id, role);
			}
		}

		public override string ToString()
		{
			return Name;
		}
	}	// SoundDevice
}
