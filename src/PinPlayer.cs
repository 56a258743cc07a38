using System;
using System.Threading;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// Plays pin movies on the device: while Enabled it shows the pictures of Movie one after the
	/// other (order by Mode) on the device's pins and flushes.
	/// </summary>
	public class PinPlayer
	{
		protected VirtualDeviceControl _device;
		protected PinSizeCollection _sizes = new PinSizeCollection();
		protected PinMovie _movie;
		protected int _interval;
		protected PinPlayerMode _mode = PinPlayerMode.Up;
		protected bool _beep;
		protected ActionThread _thread;
		protected Random _random = new Random();
		/// <summary>
		/// Index of the picture shown last (-1: none yet) and the direction for UpDown
		/// </summary>
		protected int _index = -1;
		protected int _direction = 1;

		public PinPlayer(VirtualDeviceControl device)
		{
			_device = device;
			_thread = new ActionThread(new Callback(Run), "PinPlayer");
		}

		/// <summary>
		/// All pin sizes with their movies (PinMovies.dat)
		/// </summary>
		public PinSizeCollection Sizes { get { return _sizes; } }

		/// <summary>
		/// The movie to play; a new movie starts again at its beginning
		/// </summary>
		public PinMovie Movie
		{
			get { return _movie; }
			set
			{
				lock (this)
				{
					_movie = value;
					_index = -1;
					_direction = 1;
				}
			}
		}

		/// <summary>
		/// 0: every picture is shown for its own Time; 1..39: every picture is shown Interval x 100 ms
		/// </summary>
		public int Interval { get { return _interval; } set { _interval = value; } }

		public PinPlayerMode Mode { get { return _mode; } set { _mode = value; } }

		public bool Beep { get { return _beep; } set { _beep = value; } }

		public bool Enabled
		{
			get { return _thread.State == ActionThreadState.Running; }
			set
			{
				if (value) _thread.Start(); else _thread.Stop();
			}
		}

		/// <summary>
		/// Shows the next picture at once
		/// </summary>
		public void Trigger()
		{
			Step();
		}

		protected void Run()
		{
			while (true)
			{
				PinPicture picture = Step();
				int ms = 100;
				if (picture != null)
				{
					ms = _interval > 0 ? _interval * 100 : picture.Time;
				}
				Thread.Sleep(Math.Max(ms, 10));
			}
		}

		/// <summary>
		/// Moves to the next picture by Mode, draws it on the pins, flushes and beeps if wanted.
		/// Returns the picture, or null when there is no movie or it has no pictures.
		/// </summary>
		protected PinPicture Step()
		{
			PinPicture picture;
			lock (this)
			{
				if (_movie == null) return null;
				int count = _movie.Pictures.Count;
				if (count == 0) return null;
				if (_index >= count) _index = -1;

				switch (_mode)
				{
					case PinPlayerMode.Down:
						_index--;
						if (_index < 0) _index = count - 1;
						break;
					case PinPlayerMode.UpDown:
						_index += _direction;
						if (_index >= count)
						{
							_direction = -1;
							_index = count - 2;
						}
						if (_index < 0)
						{
							_direction = 1;
							_index = count > 1 ? 1 : 0;
						}
						break;
					case PinPlayerMode.Random:
						_index = _random.Next(count);
						break;
					default:
						_index = (_index + 1) % count;
						break;
				}
				picture = _movie.Pictures[_index];
			}

			PinArray pinArray = _device.PinArray;
			pinArray.Clear();
			pinArray.DrawPinsByPinArray(picture.Pins);
			_device.Flush();
			if (_beep)
			{
				Console.Beep();
			}
			return picture;
		}
	}
}
