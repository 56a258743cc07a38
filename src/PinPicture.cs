namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// One picture of a pin movie: the pins [x, y] in the movie's size and how long it is shown
	/// </summary>
	public class PinPicture
	{
		protected PinMovie _movie;
		protected short _time;
		protected bool[,] _pins;

		/// <summary>
		/// Empty picture in the size of the movie
		/// </summary>
		/// <param name="movie">Aufnahme, zu der das Bild gehoert</param>
		/// <param name="time">Anzeigedauer in ms</param>
		public PinPicture(PinMovie movie, short time)
			: this(movie, time, new bool[movie.Width, movie.Height])
		{
		}

		public PinPicture(PinMovie movie, short time, bool[,] pins)
		{
			_movie = movie;
			_time = time;
			_pins = pins;
		}

		public PinMovie Movie { get { return _movie; } }
		public short Time { get { return _time; } set { _time = value; } }
		public bool[,] Pins { get { return _pins; } }

		protected int Width { get { return _pins.GetLength(0); } }
		protected int Height { get { return _pins.GetLength(1); } }

		/// <summary>
		/// Copy with its own pins, belonging to the same movie
		/// </summary>
		public PinPicture Clone()
		{
			return new PinPicture(_movie, _time, (bool[,])_pins.Clone());
		}

		public void Clear()
		{
			System.Array.Clear(_pins, 0, _pins.Length);
		}

		public void SetAllPins()
		{
			for (int y = 0; y < Height; y++)
			{
				for (int x = 0; x < Width; x++)
				{
					_pins[x, y] = true;
				}
			}
		}

		public void Invert()
		{
			for (int y = 0; y < Height; y++)
			{
				for (int x = 0; x < Width; x++)
				{
					_pins[x, y] = !_pins[x, y];
				}
			}
		}

		#region Move: the pins move one step; those pushed over the edge are lost, the freed row/column is cleared
		public void MoveUp()
		{
			Move(0, -1);
		}

		public void MoveDown()
		{
			Move(0, 1);
		}

		public void MoveLeft()
		{
			Move(-1, 0);
		}

		public void MoveRight()
		{
			Move(1, 0);
		}

		protected void Move(int dx, int dy)
		{
			bool[,] pins = new bool[Width, Height];
			for (int y = 0; y < Height; y++)
			{
				for (int x = 0; x < Width; x++)
				{
					int x0 = x - dx;
					int y0 = y - dy;
					if (x0 >= 0 && x0 < Width && y0 >= 0 && y0 < Height)
					{
						pins[x, y] = _pins[x0, y0];
					}
				}
			}
			_pins = pins;
		}
		#endregion

		#region Clone: pin (x, y) is copied to every w-th column / h-th row of the picture
		public void CloneHorizontal(int x, int y, int w)
		{
			for (int i = x % w; i < Width; i += w)
			{
				_pins[i, y] = _pins[x, y];
			}
		}

		public void CloneVertical(int x, int y, int h)
		{
			for (int j = y % h; j < Height; j += h)
			{
				_pins[x, j] = _pins[x, y];
			}
		}

		/// <summary>
		/// Copies the pin into every w x h cell (e.g. every braille cell for 2 x 4)
		/// </summary>
		public void CloneDiagonal(int x, int y, int w, int h)
		{
			for (int j = y % h; j < Height; j += h)
			{
				for (int i = x % w; i < Width; i += w)
				{
					_pins[i, j] = _pins[x, y];
				}
			}
		}
		#endregion

		/// <summary>
		/// Creates a string of x (pin up) and . (pin down) and \r\n for linebreaks (PinArray.ToText).
		/// </summary>
		public string ToText()
		{
			return ToPinArray().ToText();
		}

		/// <summary>
		/// Builds the pins from a string (PinArray.FromText): x up, . down, \n next line,
		/// anything else is skipped; pins past the picture's width are ignored.
		/// </summary>
		public void FromText(string s)
		{
			PinArray pinArray = ToPinArray();
			pinArray.FromText(s);
			_pins = pinArray.CopyTo();
		}

		protected PinArray ToPinArray()
		{
			PinArray pinArray = new PinArray();
			pinArray.CountX = Width;
			pinArray.CountY = Height;
			pinArray.DrawPinsByPinArray(_pins);
			return pinArray;
		}
	}
}
