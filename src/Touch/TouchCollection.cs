/*
 * Turns raw sensor frames into touch contacts on a grid of pins and sets the pressed state of the
 * device's touch controls. A TouchCollection first stores a baseline value for every grid cell
 * from one frame. Later frames give each cell its absolute change from that baseline and mark
 * cells past a threshold as active. Active cells are grouped into 8-connected contacts, and only
 * contacts with a small bounding box are kept. Controls whose bounds meet a kept contact are
 * marked pressed, and the first three controls' states are drawn as lines on the main pin area.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;

namespace Ralnetec.ZALBEVIO.Touch
{
	public class TouchControlCollection : IEnumerable
	{
		protected ArrayList _controls;

		public TouchControlCollection()
		{
			this._controls = new ArrayList();
		}

		/// <summary>
		/// Returns the ArrayList enumerator, so foreach items come back as object and are cast by
		/// the caller.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return _controls.GetEnumerator();
		}

		public int Count
		{
			get { return _controls.Count; }
		}

		public TouchControl this[int index]
		{
			get
			{
				return (TouchControl)_controls[index];
			}
		}

		public void Add(TouchControl control)
		{
			_controls.Add(control);
		}
		public void Clear()
		{
			_controls.Clear();
		}
	}

	/// <summary>
	/// State of one grid cell: Index picks its byte in a frame at offset 8 + Index, DefaultValue is
	/// the baseline from the reset frame, and Difference is the absolute change from it.
	/// </summary>
	public class TouchMeasure
	{
		public int Index;
		public int X;
		public int Y;
		public float PinPosX;
		public float PinPosY;

		public Rectangle Rect;

		public Brush Brush;

		public byte DefaultValue;
		public byte CurrentValue;
		public int Difference;

		public bool IsActive;

		public TouchMeasure()
		{
			Brush = Brushes.Transparent;
		}
	}
	/// <summary>
	/// One 8-connected group of active cells: Points[0..Count) holds grid coordinates, Rectangle1
	/// spans the pin positions of the corner cells and Rectangle2 spans their pixel rectangles.
	/// </summary>
	public class TouchContact
	{
		public Point[] Points;
		public int Count;

		public int X1;
		public int X2;
		public int Y1;
		public int Y2;

		public RectangleF Rectangle1;
		public RectangleF Rectangle2;

		public int Width;
		public int Height;

		public TouchContact()
		{
			// A single contact can hold at most 1000 cells.
			Points = new Point[1000];
			Count = 0;
		}
	}

	public class TouchCollection
	{
		protected VirtualDeviceControl _device;

		protected int _countX;
		protected int _countY;

		protected bool _doReset;

		protected TouchMeasure[,] _measures;

		protected TouchMeasure[] _activeMeasures;
		protected int _activeMeasuresCount;

		protected TouchContact[] _contacts;
		protected int _contactsCount;

		/// <summary>
		/// Grid cells are not created here, and Refresh reads every entry of Measures, so each must
		/// be set before the first call. Reset starts true, so the first frame becomes the
		/// baseline.
		/// </summary>
		public TouchCollection(VirtualDeviceControl display, int countX, int countY)
		{
			_device = display;
			_countX = countX;
			_countY = countY;
			_doReset = true;
			_measures = new TouchMeasure[_countX, _countY];

			_activeMeasures = new TouchMeasure[countX * countY];
			_activeMeasuresCount = 0;

			_contacts = new TouchContact[countX * countY];
			for (int i = 0; i < _contacts.Length - 1; i++)
			{
				_contacts[i] = new TouchContact();
			}
			_contactsCount = 0;
		}

		public int CountX
		{
			get { return _countX; }
		}
		public int CountY
		{
			get { return _countY; }
		}
		public bool DoReset
		{
			get { return _doReset; }
			set { _doReset = value; }
		}

		public TouchMeasure[,] Measures
		{
			get { return _measures; }
		}

		public TouchMeasure[] ActiveMeasures
		{
			get { return _activeMeasures; }
		}
		public int ActiveMeasuresCount
		{
			get { return _activeMeasuresCount; }
		}


		public TouchContact[] Contacts
		{
			get { return _contacts; }
		}
		public int ContactsCount
		{
			get { return _contactsCount; }
		}


		public void Refresh(byte[] baRead)
		{
			if (_doReset)
			{
				// A reset frame only records baselines and leaves contacts, control states and the
				// display as they were.
				InternDoReset(baRead);
			}
			else
			{
				int writeRows = baRead[1];
				int i = 8;
				int x = 0;
				int y = 0;

				_activeMeasuresCount = 0;

				// get all pin difference and the pressed pins
				for (y = 0; y < _countY; y++)
				{
					for (x = 0; x < _countX; x++)
					{
						int x1 = x;
						int y1 = y;
						int index = _measures[x1, y1].Index;
						_measures[x1, y1].CurrentValue = baRead[8 + index];
						if (_measures[x1, y1].CurrentValue > _measures[x1, y1].DefaultValue)
							_measures[x1, y1].Difference = _measures[x1, y1].CurrentValue - _measures[x1, y1].DefaultValue;
						else
							_measures[x1, y1].Difference = _measures[x1, y1].DefaultValue - _measures[x1, y1].CurrentValue;

						_measures[x1, y1].IsActive = false;


						// The difference times 10 becomes red intensity: a difference of 20 gives
						// 200, and 30 gives 300, which is clamped to 255.
						int bright = _measures[x1, y1].Difference * 10;
						if (bright > 255) bright = 255;
						if (bright < 0) bright = 0;
						_measures[x1, y1].Brush = new SolidBrush(Color.FromArgb(bright, 0, 0));

						// A change of 16 or more marks the cell active and lists it for the
						// contact search.
						if (_measures[x1, y1].Difference > 15)
						{
							_measures[x1, y1].IsActive = true;
							_activeMeasures[_activeMeasuresCount] = _measures[x1, y1];
							_activeMeasuresCount++;

						}

					}
				}


				// find contacts
				_contactsCount = 0;

				for (i = 0; i < _activeMeasuresCount; i++)
				{
					x = _activeMeasures[i].X;
					y = _activeMeasures[i].Y;
					// AddTouch clears cells it has already taken into an earlier contact, so each
					// active cell seeds at most one contact.
					if (_measures[x, y].IsActive)
					{
						_contacts[_contactsCount].Count = 0;
						AddTouch(x, y);
						CalculateChainRectangles();
						int width = _contacts[_contactsCount].Width;
						int height = _contacts[_contactsCount].Height;
						// Width and height are max minus min grid index, so a single-cell contact
						// (0 by 0) is dropped. A dropped contact leaves _contactsCount unchanged,
						// and its slot is overwritten by the next one.
						if ((width >= 1 && width < 5) && (height >= 1 && height <= 5))
						{
							_contactsCount++;
						}
					}
				}

				foreach (TouchControl c in _device.TouchControls)
				{
					// Control bounds are compared with Rectangle1, which is in pin-position units.
					c.Pressed = IsInsideContacts(new Rectangle(c.Left, c.Top, c.Width, c.Height));
				}

				// display stuff

				if (_device.TouchControls.Count >= 3)
				{
					_device.PinAreaMain.SetAllPins(false);
					_device.DrawControls();
					if (_device.TouchControls[0].Pressed)
					{
						_device.PinAreaMain.DrawHorizontalLine(10);
					}
					if (_device.TouchControls[1].Pressed)
					{
						_device.PinAreaMain.DrawHorizontalLine(12);
					}
					if (_device.TouchControls[2].Pressed)
					{
						_device.PinAreaMain.DrawHorizontalLine(_device.PinAreaMain.Height - 1);
					}
					_device.Flush();
				}
			}

		}

		/// <summary>
		/// Returns true at the first kept contact whose Rectangle1 intersects rect, and false when
		/// there are no contacts.
		/// </summary>
		private bool IsInsideContacts(Rectangle rect)
		{
			for (int i = 0; i < _contactsCount; i++)
			{
				var r = _contacts[i].Rectangle1;
				Debug.Print(r.ToString());
				if (r.IntersectsWith(rect))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Recursive flood fill into the contact slot at _contactsCount. Clearing IsActive before
		/// recursing stops a cell from being added twice and ends the recursion.
		/// </summary>
		private void AddTouch(int x, int y)
		{
			if (x < 0 || x >= _countX) return;
			if (y < 0 || y >= _countY) return;

			if (!_measures[x, y].IsActive) return;

			TouchContact tc = _contacts[_contactsCount];
			tc.Points[tc.Count] = new Point(x, y);
			tc.Count++;

			_measures[x, y].IsActive = false;

			AddTouch(x - 1, y);
			AddTouch(x, y - 1);
			AddTouch(x + 1, y);
			AddTouch(x, y + 1);

			AddTouch(x - 1, y - 1);
			AddTouch(x + 1, y - 1);
			AddTouch(x - 1, y + 1);
			AddTouch(x + 1, y + 1);
		}
		/// <summary>
		/// Works on the contact slot at _contactsCount and needs at least one point to get valid
		/// bounds. For example, points with x 3..5 and y 2 give Width 2 and Height 0.
		/// </summary>
		public void CalculateChainRectangles()
		{
			int left = int.MaxValue;
			int top = int.MaxValue;
			int right = int.MinValue;
			int bottom = int.MinValue;

			for (int i = 0; i < _contacts[_contactsCount].Count; i++)
			{
				Point p = _contacts[_contactsCount].Points[i];
				if (p.X < left) left = p.X;
				if (p.X > right) right = p.X;
				if (p.Y < top) top = p.Y;
				if (p.Y > bottom) bottom = p.Y;
			}

			int l1, t1, r2, b2; ;
			float x1, y1, x2, y2;

			// The corner cells (left, top) and (right, bottom) are the box's grid corners and need
			// not belong to the contact.
			l1 = _measures[left, top].Rect.Left;
			t1 = _measures[left, top].Rect.Top;
			r2 = _measures[right, bottom].Rect.Right;
			b2 = _measures[right, bottom].Rect.Bottom;

			x1 = _measures[left, top].PinPosX;
			y1 = _measures[left, top].PinPosY;
			x2 = _measures[right, bottom].PinPosX;
			y2 = _measures[right, bottom].PinPosY;

			_contacts[_contactsCount].Rectangle1 = new RectangleF(x1, y1, x2 - x1, y2 - y1);
			_contacts[_contactsCount].Rectangle2 = new Rectangle(l1, t1, r2 - l1, b2 - t1);


			_contacts[_contactsCount].Width = right - left;
			_contacts[_contactsCount].Height = bottom - top;
		}


		/// <summary>
		/// Clearing the flag first means the next Refresh measures against these baselines.
		/// </summary>
		private void InternDoReset(byte[] baRead)
		{
			_doReset = false;
			for (int y = 0; y < _countY; y++)
			{
				for (int x = 0; x < _countX; x++)
				{
					int i = 8 + _measures[x, y].Index;
					_measures[x, y].DefaultValue = baRead[i];
					_measures[x, y].CurrentValue = baRead[i];
					_measures[x, y].Difference = 0;
					_measures[x, y].Brush = Brushes.Transparent;
					_measures[x, y].IsActive = false;
				}
			}
		}
	}
}
