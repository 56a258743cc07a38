using System;
using System.Text;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// Array of <see cref="bool"/> (up to 256 x 256).<br />
	/// If position is different from <see cref="Position.Front"/>, the array behaves as it is rotated/mirrored.<br />
	/// </summary>
	public class PinArray
	{
		protected bool[,] _pins;
		protected Position _workingPosition;
		protected int _countX;
		protected int _countY;

		public bool IsLocked = false;

		public static implicit operator bool[,](PinArray a)
		{
			return a._pins;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public PinArray()
		{
			_workingPosition = Position.Front;
			// The storage is always 256 by 256; CountX and CountY mark how much of it is in use.
			_pins = new bool[256,256];
		}

		/// <summary>
		/// Creates a copy of PinArray
		/// </summary>
		/// <returns>Copied PinArray</returns>
		public bool[,] CopyTo()
		{
			// Copies only the CountX by CountY part, read in stored Front orientation.
			bool[,] array = new bool[_countX, _countY];
			for(int i = 0; i < _countY; i++)
			{
				for (int j = 0; j < _countX; j++)
				{
					array[j, i] = _pins[j, i];
				}
			}						
			return array;
		}


		/// <summary>
		/// Checks if array is identical to PinArray 
		/// </summary>
		/// <param name="array">the array of bools to check</param>
		/// <returns>True if arrays are equal</returns>
		public bool Equals(bool[,] array)
		{
			// Arrays of a different size never match; comparison uses the stored pins, with no
			// rotation.
			if (array == null) return false;
			int cntX = array.GetLength(0);
			int cntY = array.GetLength(1);
			if (cntX != _countX) return false;
			if (cntY != _countY) return false;

			for (int y = 0; y < cntY; y++)
			{
				for (int x = 0; x < cntX; x++)
				{
					if (array[x, y] != _pins[x, y]) return false;
				}
			}
			return true;
		}


		/// <summary>
		/// Gets / sets position. If position changes, content will be cleared.
		/// </summary>
		public Position WorkingPosition
		{
			get
			{
				return _workingPosition;
			}
			set
			{
				// Changing the position clears the pins, so content drawn under one rotation is
				// never read under another.
				if (value != _workingPosition)
				{
					Clear();
				}
				_workingPosition = value;
			}
		}

		public int CountX
		{
			get { return _countX; }
			set { _countX = value; }
		}

		public int CountY
		{
			get { return _countY; }
			set { _countY = value; }
		}

		/// <summary>
		/// Gets or sets the pin value.
		/// If position is different from <see cref="Position.Front"/>, the array behaves as it is rotated/mirrored.<br />
		/// </summary>
		/// <param name="x">horizontal coordinate</param>
		/// <param name="y">vertical coordinate</param>
		/// <returns>pin value</returns>
		public bool this[int x, int y]
		{
			get
			{
				// The getter reads the stored pin with no rotation, but the setter maps by
				// WorkingPosition. Reading and writing the same x, y differ unless the position is
				// Front.
				return _pins[x, y];
			}
			set
			{
				while (IsLocked) Thread.Sleep(50);

				int x1, y1;
				ToStored(x, y, out x1, out y1);
				// A mapped coordinate outside 0 to 255 is dropped without error, so drawing past
				// the edge is harmless.
				if (x1 >= 0 && y1 >= 0 && x1 < 256 && y1 < 256)
				{
					_pins[x1, y1] = value;
				}
			}
		}

		/// <summary>
		/// Clears the array
		/// </summary>
		public void Clear()
		{
			System.Array.Clear(_pins, 0, _pins.Length);
		}

		/// <summary>
		/// Sets a All pins to the indicated value. Usually set to true.
		/// </summary>
		public void SetAllPins(bool value)
		{
			// This loops over the full 256 by 256 storage through the rotating setter, so it is
			// not limited to CountX by CountY.
			for (int y = 0; y < _pins.GetLength(1); y++)
			{
				for (int x = 0; x < _pins.GetLength(0); x++)
				{
					this[x, y] = value;
				}
			}
		}

		/// <summary>
		/// Sets a pin to the indicated value. Usually set to true.
		/// </summary>
		public void SetPin(int x, int y, bool value)
		{
			this[x, y] = value;
		}

		/// <summary>
		/// Toggles a pin between true and false.
		/// </summary>
		public void TogglePin(int x, int y)
		{
			// The getter reads the stored pin, so x, y are mapped here as the setter maps them.
			int x1, y1;
			ToStored(x, y, out x1, out y1);
			this[x, y] = !(this[x1, y1]);
		}

		/// <summary>
		/// Maps x, y by WorkingPosition to the stored pin.
		/// </summary>
		private void ToStored(int x, int y, out int x1, out int y1)
		{
			if (_workingPosition == Position.Front)
			{
				x1 = x;
				y1 = y;
			}
			else if (_workingPosition == Position.Rear)
			{
				// With Rear and a width of 10, x 0 maps to stored x 9.
				x1 = _countX - 1 - x;
				y1 = _countY - 1 - y;
			}
			else if (_workingPosition == Position.Left)
			{
				x1 = _countX - 1 - y;
				y1 = x;
			}
			else if (_workingPosition == Position.Right)
			{
				x1 = y;
				y1 = _countY - 1 - x;
			}
			else throw new InvalidOperationException();
		}

		/// <summary>
		/// Draws a character in braille format
		/// </summary>
		public void DrawBrailleChar(char c)
		{
			// Character cells are 2 pins wide and 4 high, so the character repeats across the
			// whole grid.
			for (int j = 0; j < _pins.GetLength(1); j += 4)
			{
				for (int i = 0; i < _pins.GetLength(0); i += 2)
				{
					DrawBrailleChar(i, j, c);
				}
			}
		}
		/// <summary>
		/// Draws a character in braille format
		/// </summary>
		public void DrawBrailleChar(int i, char c)
		{
			// Cell i begins at pin column i times 2 on the top row.
			DrawBrailleChar(i * 2, 0, c);
		}

		public void DrawBrailleChar(int x, int y, char c)
		{
			byte pv = BrailleCharacter.GetPinValue(Program.BrailleEncoding, c);
			DrawBrailleChar(x, y, pv);
		}

		/// <summary>
		/// Draws cell i of the top row from a dot pattern (no table): bit n is dot n + 1.
		/// </summary>
		public void DrawBrailleChar(int i, byte pv)
		{
			DrawBrailleChar(i * 2, 0, pv);
		}

		/// <summary>
		/// Draws a dot pattern (no table): bit n is dot n + 1.
		/// </summary>
		public void DrawBrailleChar(int x, int y, byte pv)
		{
			if (x < 0) return;
			if (y < 0) return;
			if (x > 255) return;
			if (y > 255) return;

			// Bits 0 to 2 are the left column top to bottom, bits 3 to 5 the right column, and
			// bits 6 and 7 the bottom row, left then right.
			this[x, y] = ((pv & 0x01) != 0);
			this[x+1, y] = ((pv & 0x08) != 0);
			this[x, y+1] = ((pv & 0x02) != 0);
			this[x+1, y+1] = ((pv & 0x10) != 0);
			this[x, y+2] = ((pv & 0x04) != 0);
			this[x+1, y+2] = ((pv & 0x20) != 0);
			this[x, y+3] = ((pv & 0x40) != 0);
			this[x+1, y+3] = ((pv & 0x80) != 0);
		}


		/// <summary>
		/// Sets PinArray according to a bool-array
		/// </summary>
		public void DrawPinsByPinArray(bool[,] ba)
		{
			int cntX = ba.GetLength(0);
			int cntY = ba.GetLength(1);
		
			for (int y = 0; y < cntY; y++)
			{
				for (int x = 0; x < cntX; x++)
				{
					this[x, y] = ba[x, y];
				}
			}
			
		}

		public void DrawDateTime()
		{
			string text = String.Format("  ralnetec\r\n{0:HH:mm:ss}", System.DateTime.Now);
			int width;
			int height;
			// The bitmap uses logical width and height, so for Left and Right positions the stored
			// counts are swapped.
			if (_workingPosition == Position.Front || _workingPosition == Position.Rear)
			{
				width = _countX;
				height = _countY;
			}
			else
			{
				width = _countY;
				height = _countX;
			}

			Bitmap b = new Bitmap(width, height);
			Graphics g = Graphics.FromImage(b);
			Font f = null;
			SizeF fSize = SizeF.Empty;
			// Sizes from 4 to 19 pixels are tried, and the largest font that still fits is kept;
			// the loop stops at the first size that does not fit.
			for (float i = 4; i < 20; i++)
			{
				Font ftemp = new Font(FontFamily.GenericSansSerif, i, GraphicsUnit.Pixel);
				SizeF fsizetemp = g.MeasureString(text, ftemp);
				if (fsizetemp.Width < width && fsizetemp.Height < height)
				{
					if (f != null) f.Dispose();
					f = ftemp;
					fSize = fsizetemp;
				}
				else
				{
					ftemp.Dispose();
					break;
				}
			}
			if (f != null && fSize != SizeF.Empty)
			{
				// One bit per pixel drawing avoids anti-aliasing, so every pixel is either fully
				// set or empty.
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;
				g.DrawString(text, f, Brushes.White, (width - fSize.Width) / 2, (height - fSize.Height) / 2);
				g.Flush();
				for (int j = 0; j < height; j++)
				{
					for (int i = 0; i < width; i++)
					{
						// A pixel counts as a raised pin when its ARGB value is not zero.
						bool value = b.GetPixel(i, j).ToArgb() != 0;
						this[i, j] = value;
					}
				}
			}
			if (f != null) f.Dispose();
			g.Dispose();
			b.Dispose();
		}


		/// <summary>
		/// Creates a string of x (pin up) and . (pin down) and \r\n for linebreaks.
		/// </summary>
		public string ToText()
		{
			StringBuilder sb = new StringBuilder();
			for (int y = 0; y < _countY; y++)
			{
				for (int x = 0; x < _countX; x++)
				{
					if (this[x, y])
					{
						sb.Append('x');
					}
					else
					{
						sb.Append('.');
					}
				}
				sb.Append("\r\n");
			}
			// Removes the final line break, carriage return and line feed.
			if (sb.Length != 0) sb.Length -= 2;
			return sb.ToString();
		}

		/// <summary>
		/// Builds pin array from a string.<br />
		/// Character x: set pin up (true)<br />
		/// Character .: set pin down (false)<br />
		/// Character \r: ignored<br />
		/// Character \n: jump to next line, ignore remaining pins<br />
		/// </summary>
		/// <param name="s"></param>
		public void FromText(string s)
		{
			if (s == null) return;
			char[] buffer = s.ToCharArray();
			int bufferLength = buffer.Length;
			int j = 0;
			for (int y = 0; y < _countY; y++)
			{
				// x advances only on x or '.', so other characters are skipped. Cells past CountX
				// are ignored until the next line feed.
				for (int x = 0; ; )
				{
					if (j >= bufferLength) return;

					char c = buffer[j];
					j++;
					
					if (c == 'x')
					{
						if (x < _countX)
						{
							// Writes storage directly, bypassing the lock and rotation.
							_pins[x, y] = true;
							x++;
						}
					}
					else if (c == '.')
					{
						if (x < _countX)
						{
							_pins[x, y] = false;
							x++;
						}
					}
					else if (c == '\n')
					{
						// line break
						break;
					}
				}
			}
		}


		#region DRAWING OPERATIONS





		/// <summary>
		/// Draws a horizontal line
		/// </summary>
		public void DrawHorizontalLine(int y)
		{
			DrawHorizontalLine(y, 0, _countX - 1);
		}

		/// <summary>
		/// Draws a horizontal line
		/// </summary>
		public void DrawHorizontalLine(int y, int x1, int x2)
		{
			for (int x = x1; x <= x2; x++)
			{
				this[x, y] = true;
			}
		}

		/// <summary>
		/// Draws a vertical line
		/// </summary>
		public void DrawVerticalLine(int x)
		{
			DrawVerticalLine(x, 0, _countY - 1);
		}

		/// <summary>
		/// Draws a vertical line
		/// </summary>
		public void DrawVerticalLine(int x, int y1, int y2)
		{
			for (int y = y1; y <= y2; y++)
			{
				this[x, y] = true;
			}
		}

		/// <summary>
		/// Draws the outline of a rectangle
		/// </summary>
		public void DrawRectangle(int left, int top, int width, int height)
		{
			int right = left + width - 1;
			int bottom = top + height - 1;

			int x = left;
			int y = top;
			// Each edge stops one short so corners are not set twice; a width and height of 1 set
			// no pin at all.
			while (x < right) 
			{
				this[x,y] = true;
				x++;
			}
			while (y < bottom)
			{
				this[x,y] = true;
				y++;
			}
			while (x > left)
			{
				this[x,y] = true;
				x--;
			}
			while (y > top)
			{
				this[x,y] = true;
				y--;
			}
		}

		/// <summary>
		/// Draws the outline of a rectangle
		/// </summary>
		public void DrawRectangle(Rectangle rect)
		{
			// Rectangle.Right and Bottom lie one past the area, so this outline is one pin wider
			// and taller than the overload above.
			DrawHorizontalLine(rect.Top, rect.Left, rect.Right);
			DrawHorizontalLine(rect.Bottom, rect.Left, rect.Right);
			DrawVerticalLine(rect.Left, rect.Top, rect.Bottom);
			DrawVerticalLine(rect.Right, rect.Top, rect.Bottom);
		}

		/// <summary>
		/// Draws the outline of a polygon. The first point will be connected with the last point.
		/// </summary>
		public void DrawPolygon(Point[] points)
		{
			if (points.Length < 2) return;
			Point pt1;
			Point pt2;
			for (int i = 0; i < points.Length -1; i++)
			{
				pt1 = points[i];
				pt2 = points[i + 1];
				DrawLine(pt1.X, pt1.Y, pt2.X, pt2.Y);
			}
			pt1 = points[points.Length - 1];
			pt2 = points[0];
			DrawLine(pt1.X, pt1.Y, pt2.X, pt2.Y);
		}


		/// <summary>
		/// Draws a line (Bresenham algorithm)
		/// </summary>
		public void DrawLine(Point pt1, Point pt2)
		{
			DrawLine(pt1.X, pt1.Y, pt2.X, pt2.Y);
		}

		/// <summary>
		/// Draws a line (Bresenham algorithm)
		/// </summary>
		public void DrawLine(int x1, int y1, int x2, int y2)
		{
			int currentX, currentY, xstep;
			int dx = x2 - x1;
			int dy = y2 - y1;
			int ddx = sgn(dx);
			int ddy = sgn(dy);
			if (dx < 0) dx = -dx;
			if (dy < 0) dy = -dy;

			int deltax, deltay, xx, xy, yx, yy, numpixels;
			// The longer axis sets the step count, and one pin is set per step, so a line from 0,0
			// to 4,2 sets five pins.
			if (dx > dy)
			{
				deltax = ddx;
				deltay = 0;
				xx = ddx;
				xy = ddy;
				yx = ddx;
				yy = ddy;
				numpixels = dy;
				xstep = dx;
			}
			else
			{
				deltax = 0;
				deltay = ddy;
				xx = ddx;
				xy = ddy;
				yx = ddx;
				yy = ddy;
				numpixels = dx;
				xstep = dy;
			}

			currentX = x1;
			currentY = y1;

			int numadd = xstep / 2;
			this[currentX, currentY] = true;
			for (int i = 0; i < xstep; i++)
			{
				numadd -= numpixels;
				if (numadd < 0)
				{
					numadd += xstep;
					currentX += yx;
					currentY += yy;
				}
				else
				{
					currentX += deltax;
					currentY += deltay;
				}
				this[currentX, currentY] = true;	// Result of calculation
			}
		}
		private int sgn(int x)
		{
			return x > 0 ? 1 : x < 0 ? -1 : 0;
		}

		/// <summary>
		/// Draws a circle (Midpoint algorithm)
		/// </summary>
		public void DrawCircle(int x0, int y0, int radius)  
		{  
			int f = 1 - radius;  
			int ddF_x = 0;  
			int ddF_y = -2 * radius;  
			int x = 0;  
			int y = radius;  

			// Sets the four axis points first, and the loop mirrors each computed point into all
			// eight octants.
			this[x0, y0 + radius] = true;  
			this[x0, y0 - radius] = true;  
			this[x0 + radius, y0] = true;  
			this[x0 - radius, y0] = true;  

			while(x < y)  
			{  
				if(f >= 0) 
				{  
					y--;  
					ddF_y += 2;  
					f += ddF_y;  
				}  
				x++;  
				ddF_x += 2;  
				f += ddF_x + 1;     

				this[x0 + x, y0 + y] = true;  
				this[x0 - x, y0 + y] = true;  
				this[x0 + x, y0 - y] = true;  
				this[x0 - x, y0 - y] = true;  
				this[x0 + y, y0 + x] = true;  
				this[x0 - y, y0 + x] = true;  
				this[x0 + y, y0 - x] = true;  
				this[x0 - y, y0 - x] = true;  
			}  
		}


		#endregion


	}
}
