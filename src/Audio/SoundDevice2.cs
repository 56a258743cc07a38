using System;

namespace Ralnetec.ZALBEVIO.Audio
{
	/// <summary>
	/// One endpoint with its names and its peak meter.
	/// </summary>
	public class SoundDevice2
	{
		public readonly string Id;
		public readonly string Name;
		public readonly string Description;
		private IAudioMeterInformation _meter;

		internal SoundDevice2(IMMDevice device)
		{
			Id = CoreAudio.GetId(device);
			Name = CoreAudio.GetProperty(device, 14);
			Description = CoreAudio.GetProperty(device, 2);
			_meter = CoreAudio.Activate<IAudioMeterInformation>(device);
		}

		/// <summary>
		/// The peak of all channels since the last call, 0 to 1.
		/// </summary>
		public float GetPeakValue()
		{
			float peak;
			_meter.GetPeakValue(out peak);
			return peak;
		}

		/// <summary>
		/// The peak of each channel in percent, 0 to 100.
		/// </summary>
		public int[] GetPeakValues()
		{
			int count;
			_meter.GetMeteringChannelCount(out count);
			float[] peaks = new float[count];
			_meter.GetChannelsPeakValues(count, peaks);
			int[] values = new int[count];
			for (int i = 0; i < count; i++)
			{
				values[i] = (int)Math.Round(peaks[i] * 100);
			}
			return values;
		}

		public override string ToString()
		{
			return Name;
		}
	}	// SoundDevice2
}
