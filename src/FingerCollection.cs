/*
 * Tracks ten touch fingers for a virtual device and turns each finger report into pin-control
 * touch events, a seven-byte message for network clients, and pinch zoom and pan values. Refresh
 * handles every report: it updates press state, click counting and coordinates. Only when
 * something changed does it recompute the multi-finger gesture, dispatch touch down and up to pin
 * controls, send to clients and raise Changed. RefreshValues carries the Current and Previous span
 * and focus between calls, so zoom and translation build up only across consecutive updates. Clear
 * resets press and click state and recomputes with no pressed fingers.
 */
using System;
using System.Drawing;
using System.Collections;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// Collection that manages fingers
	/// </summary>
	public class FingerCollection : IEnumerable
	{
		protected Finger[] _fingers;

		protected VirtualDeviceControl _virtualDevice;
		
		public IEnumerable ActiveFingers = null;
		public int PointerCount = 0;

		public float CurrentSpan = 0.0F;
		public float CurrentSpanX = 0.0F;
		public float CurrentSpanY = 0.0F;

		public float PreviousSpan = 0.0F;
		public float PreviousSpanX = 0.0F;
		public float PreviousSpanY = 0.0F;

		public float PreviousFocusX = 0.0F;
		public float PreviousFocusY = 0.0F;
		public float CurrentFocusX = 0.0F;
		public float CurrentFocusY = 0.0F;

		public float ScaleFactor = 1.0F;
		public float TranslateX = 0.0F;
		public float TranslateY = 0.0F;

		/// <summary>
		/// Raised by Refresh when a finger's state or position changed.
		/// </summary>
		public event EventHandler Changed;


		public FingerCollection(VirtualDeviceControl virtualDevice)
		{	
			_virtualDevice = virtualDevice;

			// The finger count is fixed at ten, so the index given to Refresh must be 0 to 9.
			_fingers = new Finger[10];
			for (int i = 0; i < _fingers.Length; i++)
			{
				_fingers[i] = new Finger(this, i);
			}
		}

		public int Count
		{
			get { return _fingers.Length; }
		}

		public Finger this[int index]
		{
			get { return _fingers[index]; }
		}

		

		/// <summary>
		/// Gets an enumerator for this collection. Together with the indexer the collection can
		/// be enumerated. <seealso cref="System.Collections.IEnumerator" />.
		/// </summary>
		/// <returns>Enumerator for this collection</returns>
		public IEnumerator GetEnumerator()
		{
			return _fingers.GetEnumerator();
		}

		/// <summary>
		/// Clears all finger states
		/// </summary>
		public void Clear()
		{
			for (int i = 0; i < _fingers.Length; i++)
			{
				_fingers[i].Pressed = false;
				_fingers[i].DownCounter = 0;
				_fingers[i].ClickCounter = 0;
			}
			RefreshValues(-1);
		}

		public void Refresh(int index, bool pressed, int x, int y, int px, int py, float scalarX, float scalarY)
		{
			Finger f = _fingers[index];
			bool changed = false;

			// Only x and y are clamped at 0; px and py are kept as given.
			if (x < 0) x = 0;
			if (y < 0) y = 0;

			if (pressed == f.Pressed)
			{
				// While the press state is unchanged, MovedOut becomes true once px or py drifts
				// more than 1 from the press point. For example, pressed at (10,10) and now at
				// (12,10) gives diffX 2, which is more than 1.
				f.MovedOut = IsMovedOut(f, px, py);
			}
			else
			{
				changed = true;
				if (pressed)
				{
					f.Pressed = true;
					f.DownTime = DateTime.Now;

					f.FirstPX = px;
					f.FirstPY = py;
				}
				else
				{
					f.Pressed = false;
					// A release within 500 ms of the press adds one to ClickCounter, so repeated
					// quick taps count up; a longer hold resets it to 0.
					if ((DateTime.Now - f.DownTime).TotalMilliseconds < 500)
					{
						f.ClickCounter++;
					}
					else
					{
						f.ClickCounter = 0;
					}
					f.MovedOut = false;

					f.FirstPX = 0;
					f.FirstPY = 0;
				}
			}
			if (f.X != x) 
			{
				changed = true;
				f.X = x;
			}
			if (f.Y != y) 
			{
				changed = true;
				f.Y = y;
			}
			if (f.PX != px) 
			{
				changed = true;
				f.PX = px;
			}
			if (f.PY != py) 
			{
				changed = true;
				f.PY = py;
			}
			if (f.ScalarX != scalarX) 
			{
				changed = true;
				f.ScalarX = scalarX;
			}
			if (f.ScalarY != scalarY) 
			{
				changed = true;
				f.ScalarY = scalarY;
			}

			if (changed)
			{
				RefreshValues(index);

				// RefreshValues runs first so that pin controls, clients and Changed handlers all
				// see the updated gesture values.
				Fingers_Changed(f);
				Fingers_Changed_TCP(f);
				if (Changed != null) Changed(this, EventArgs.Empty);
			}
		}

		private static bool IsMovedOut(Finger f, int px, int py)
		{
			int diff = 1;
			int diffX = px - f.FirstPX;
			if (diffX < -diff) return true;
			if (diffX >  diff) return true;
			int diffY = py - f.FirstPY;
			if (diffY < -diff) return true;
			if (diffY >  diff) return true;
			return false;
		}

		private void Fingers_Changed(Finger f)
		{
			foreach (Ralnetec.ZALBEVIO.PinControls.PinControl pc in _virtualDevice.PinControls)
			{
				int left = pc.Left;
				int right = pc.Left + pc.Width;
				int top = pc.Top;
				int bottom = pc.Top + pc.Height;
				// The bounds test is strict, so a finger exactly on a control's edge counts as
				// outside it.
				if (f.PX > left && f.PX < right && f.PY > top && f.PY < bottom)
				{
					if (f.Pressed)
					{
						if (pc.Pressed == false)
						{
							pc.Pressed = true;
							pc.PressedFinger = f;
							pc.OnTouchDown(new Ralnetec.ZALBEVIO.PinControls.TouchEventArgs());
						}
					}
					else
					{
						if (pc.Pressed == true)
						{
							pc.Pressed = false;
							pc.PressedFinger = null;
							pc.OnTouchUp(new Ralnetec.ZALBEVIO.PinControls.TouchEventArgs());
						}
					}
				}
				else
				{
					// Outside a control, the control is released only if this finger pressed it,
					// so sliding off a control releases it.
					if ((object)pc.PressedFinger == (object)f)
					{
						pc.Pressed = false;
						pc.PressedFinger = null;
						pc.OnTouchUp(new Ralnetec.ZALBEVIO.PinControls.TouchEventArgs());
					}
				}
			}
		}

		private void Fingers_Changed_TCP(Finger f)
		{
			if (_virtualDevice.TcpIpListener.Clients.CheckBeforeSendFinger((int)TcpIpClientRouteIdentifier.ZALBEVIO))
			{
				// Byte 0 holds the finger index, with bit 7 set while pressed. Bytes 1 and 2 keep
				// only the low 8 bits of px and py. Bytes 3 to 6 hold X and Y low byte first. For
				// example, finger 2 pressed at X=300 gives b0=130, b3=44, b4=1.
				byte[] b = new byte[7];
				b[0] = (byte)f.Index;
				if (f.Pressed) b[0] |= 128;
				b[1] = (byte)f.PX;
				b[2] = (byte)f.PY;
				b[3] = (byte)(f.X);
				b[4] = (byte)(f.X >> 8);
				b[5] = (byte)(f.Y);
				b[6] = (byte)(f.Y >> 8);
				_virtualDevice.TcpIpListener.Clients.SendFinger((int)TcpIpClientRouteIdentifier.ZALBEVIO, b);
			}
		}

		protected void RefreshValues(int index)
		{
			ArrayList af = new ArrayList();
			for (int i = 0; i < _fingers.Length; i++)
			{
				// The refreshed finger is included even when it has just been released, so the
				// update that lifts it still counts it.
				if (i == index || (_fingers[i].Pressed))
				{
					af.Add(_fingers[i]);
				}
			}

			float fingersCount = af.Count;

			if (fingersCount >= 2)
			{
				float sumX = 0;
				float sumY = 0;
				foreach (Finger f in af)
				{
					sumX += f.PX;
					sumY += f.PY;
				}
				float cX = sumX / fingersCount;		// center X
				float cY = sumY / fingersCount;		// center Y

				float sumDX = 0;
				float sumDY = 0;
				foreach (Finger f in af)
				{
					sumDX += Math.Abs(f.PX - cX);
					sumDY += Math.Abs(f.PY - cY);
				}
				float avgDX = sumDX / fingersCount;	// average distance to center
				float avgDY = sumDY / fingersCount;	// average distance to center
				// Each span is twice the mean distance from the centre. For example, fingers at px
				// 0 and 10 have centre 5 and mean distance 5, so span X is 10.
				float dX = avgDX *= 2;
				float dY = avgDY *= 2;
				float dS = (float)(Math.Sqrt(dX * dX + dY * dY));

				
				CurrentFocusX = cX;
				CurrentFocusY = cY;
				CurrentSpanX = dX;
				CurrentSpanY = dY;
				CurrentSpan = (float)(Math.Round(dS));
			}
			else
			{
				CurrentFocusX = 0;
				CurrentFocusY = 0;
				CurrentSpanX = 0;
				CurrentSpanY = 0;
				CurrentSpan = 0;
			}

			ActiveFingers = af;
			PointerCount = af.Count;

			// Zoom and pan apply only when this update and the previous one both had a span, so
			// the first update of a pinch only records the baseline.
			if (CurrentSpan != 0)
			{
				if (PreviousSpan != 0)
				{
					float deltaZoom = CurrentSpan - PreviousSpan;
					float deltaX = -(CurrentFocusX - PreviousFocusX);
					float deltaY = -(CurrentFocusY - PreviousFocusY);

					if (PointerCount > 0)
					{
						// Each pixel of span change adds 0.1 to the scale, which is kept between
						// 0.1 and 20; translation moves opposite to the focus.
						ScaleFactor += deltaZoom * 0.1F;
						if (ScaleFactor < 0.1F) ScaleFactor = 0.1F;
						if (ScaleFactor > 20.0F) ScaleFactor = 20.0F;
						if (Program.ScreenCapture.FingersZoom)
						{
							Program.ScreenCapture.SX = ScaleFactor;
						}
					}

					if (PointerCount > 0)
					{
						TranslateX += deltaX;
						TranslateY += deltaY;
						if (Program.ScreenCapture.FingersMove)
						{
							Program.ScreenCapture.CapturePosition = new Point((int)TranslateX, (int)TranslateY);
						}
					}
				}
			}			

			// Previous values are always overwritten, so any update with fewer than two fingers
			// zeroes PreviousSpan and ends the gesture.
			PreviousSpan = CurrentSpan;
			PreviousSpanX = CurrentSpanX;
			PreviousSpanY = CurrentSpanY;
			PreviousFocusX = CurrentFocusX;
			PreviousFocusY = CurrentFocusY;
		}

	}
}
