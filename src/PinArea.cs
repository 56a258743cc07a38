using System;
using System.Drawing;
using Ralnetec.ZALBEVIO.Geometry;
using System.Globalization;

namespace Ralnetec.ZALBEVIO {
	/// <summary>
	/// PinArea has its own local Coordinate system starting from the upper left corner
	/// of the PinArea.
	/// </summary>
	public class PinArea {

		#region Fields

		/// <summary>
		/// Pins are shared with other areas, so writes through this area can overwrite pins drawn
		/// by another area that covers the same spot.
		/// </summary>
		public readonly PinArray AllPins;

		public int X;
		public int Y;
		public int Width;
		public int Height;

		/// <summary>
		/// Colours are indexed by local pin position, so an area wider or taller than 256 pins
		/// would index outside this array in SetPin.
		/// </summary>
		protected Color[,] _pinColors = new Color[256, 256];
		// Statusline ganz unten?
		protected bool _showStatusLine = false;

		protected Color _pinSetColor = Color.Black;
		protected Color _pinResetColor = Color.LightGray;

		#endregion Fields

		public PinArea(PinArray allPins) {
			AllPins = allPins;
		}


		#region Overwrites & Properties

		public override string ToString() {
			// Example: "2,3 10x4".
			return String.Format("{0},{1} {2}x{3}", X, Y, Width, Height);
		}

		/// <summary>
		/// Gets or sets a pin value relative to the upper left corner of the PinArea.<br></br>
		/// The pin coordinates run from left to right and from top to bottom.<br></br>
		/// Assigning a pin outside the PinArea has no effect.
		/// </summary>
		public bool this[int x, int y] {
			// The getter does no bounds check, unlike the setter, so reading outside the area
			// reads the neighbouring pins of AllPins.
			get { return AllPins[X + x, Y + y]; }
			set {
				// Writes outside the area are dropped silently, so drawing code may run past the
				// edges without clipping itself.
				if (x >= 0 && x < Width && y >= 0 && y < Height) {
					AllPins[X + x, Y + y] = value;
				}
			}
		}

		/// <summary>
		/// Sets all pins of the PinArea on or off
		/// </summary>
		public void SetAllPins(bool value) {
			for (int y = 0; y < Height; y++) {
				for (int x = 0; x < Width; x++) {
					this[x, y] = value;
				}
			}
		}

		#endregion Overwrites

		#region Drawing

		/// <summary>
		/// Draws a string in a multiline braille text area
		/// </summary>
		public void DrawBrailleTextMultiline(string text) {
			if (text == null) { return; }

			// One pin of spacing is added after each character and each row.
			int charWidth = Program.VirtualDevice.BrailleTextCharWidth + 1;
			int charHeight = Program.VirtualDevice.BrailleTextCharHeight + 1;
			int displayWidth = this.Width / charWidth;
			int displayHeight = this.Height / charHeight;

			int x = 0;
			int y = 0;
			char[] characters = text.ToCharArray();
			foreach (char c in characters) {
				// Wraps before a character would cross the right edge; there is no word breaking.
				if (x + charWidth > this.Width) {
					x = 0;
					y += charHeight;
				}
				this.DrawBrailleChar(x, y, c);
				x += charWidth;
			}
		}

		/// <summary>
		/// Draws 8 dot braille characters in a braille line
		/// </summary>
		/// <param name="text">Lines split by carriage return; only the first is drawn</param>
		public void DrawBraillelineText(string text) {
			if (text == null) { return; }
			// Only carriage return splits lines, and every line after the first is ignored.
			string[] lines = text.Split('\r');
			if (lines.Length == 0) { return; }

			string s = lines[0]; // only the first line!

			int charWidth;
			if (Program.VirtualDevice.IsBrailleLine) {
				charWidth = 2;
			} else {
				charWidth = 3;
			}

			char[] characters = s.ToCharArray();
			for (int i = 0; i < characters.Length; i++) {
				int x = i * charWidth;
				DrawBrailleChar(x, 0, characters[i]);
			}
		}

		/// <summary>
		/// Draws one or more braille characters pin by pin<br></br>
		/// in a braille line or a braille text field.<br></br>
		/// Every byte represents one braille character, no tables are used.
		/// </summary>
		/// <remarks>According to ISO 11548-1, the numbering of the braille pins is as follows:<br></br>
		/// 1 4<br></br>
		/// 2 5<br></br>
		/// 3 6<br></br>
		/// 7 8</remarks>
		/// <param name="x">upper left x position in pin coordinates</param>
		/// <param name="y">keep 0 for a braille line, use 4, 8, 12, ... for a braille text field</param>
		/// <param name="ba">byte array</param>
		public void DrawBrailleBytes(int x, int y, byte[] ba) {
			if (ba == null) { return; }

			int charWidth;
			if (Program.VirtualDevice.IsBrailleLine) {
				charWidth = 2;
			} else {
				charWidth = 3;
			}
			for (int i = 0; i < ba.Length; i++) {
				byte value = ba[i];
				// Bit n is dot n + 1 in the numbering above. Bits 0 to 2 fill the left column from
				// the top, bits 3 to 5 the right column, and bits 6 and 7 the bottom row. Here y
				// counts from the top, unlike SetPin.
				this[x, y] = (value & (1 << 0)) != 0;
				this[x + 1, y] = (value & (1 << 3)) != 0;
				this[x, y + 1] = (value & (1 << 1)) != 0;
				this[x + 1, y + 1] = (value & (1 << 4)) != 0;
				this[x, y + 2] = (value & (1 << 2)) != 0;
				this[x + 1, y + 2] = (value & (1 << 5)) != 0;
				this[x, y + 3] = (value & (1 << 6)) != 0;
				this[x + 1, y + 3] = (value & (1 << 7)) != 0;
				// The advance between characters also includes the gap: 2 pins on a braille line,
				// 3 elsewhere.
				x += charWidth;
			}
		}

		/// <summary>
		/// Draws a braille character in a braille line or braille text area
		/// </summary>
		/// <remarks>Character position and size will be computed separately for braille text
		/// areas and braille lines</remarks>
		/// <param name="i">character position index</param>
		/// <param name="c">character</param>
		public void DrawBrailleChar(int i, char c) {
			int charWidth;
			if (Program.VirtualDevice.IsBrailleLine) {
				charWidth = 2;
			} else {
				charWidth = 3;
			}
			this.DrawBrailleChar(i * charWidth, 0, c);
		}

		/// <summary>
		/// Draws a braille chararacter in a braille line or a braille text area. Behaves just
		/// like the ordinary PinArray version, but also takes the PinArea offset into
		/// account.
		/// </summary>
		public void DrawBrailleChar(int x, int y, char c) {
			if (x < 0 || y < 0 || x + 2 > this.Width || y + 4 > this.Height) { return; }
			AllPins.DrawBrailleChar(X + x, Y + y, c);
		}

		#region Lines, Rectangles

		/// <summary>
		/// Draws a rectangle
		/// </summary>
		public void DrawRectangle(int left, int top, int width, int height) {
			int right = left + width - 1;
			int bottom = top + height - 1;
			int x = left;
			int y = top;
			// The four loops each stop one pin short of the corner, so every corner is set exactly
			// once.
			while (x < right) {
				this[x, y] = true;
				x++;
			}
			while (y < bottom) {
				this[x, y] = true;
				y++;
			}
			while (x > left) {
				this[x, y] = true;
				x--;
			}
			while (y > top) {
				this[x, y] = true;
				y--;
			}
		}

		/// <summary>
		/// Draws a rectangle
		/// </summary>
		public void DrawRectangle(System.Drawing.Rectangle rect) {
			// Right and Bottom of System.Drawing.Rectangle are left + width and top + height, and
			// these lines are drawn on them.
			DrawHorizontalLine(rect.Top, rect.Left, rect.Right);
			DrawHorizontalLine(rect.Bottom, rect.Left, rect.Right);
			DrawVerticalLine(rect.Left, rect.Top, rect.Bottom);
			DrawVerticalLine(rect.Right, rect.Top, rect.Bottom);
		}

		/// <summary>
		/// Draws a horizontal line over the whole PinArea width
		/// </summary>
		public void DrawHorizontalLine(int y) {
			DrawHorizontalLine(y, 0, this.Width - 1);
		}

		/// <summary>
		/// Draws a horizontal line
		/// </summary>
		public void DrawHorizontalLine(int y, int x1, int x2) {
			for (int x = x1; x <= x2; x++) {
				this[x, y] = true;
			}
		}

		/// <summary>
		/// Draws a vertical line over the whole PinArea height
		/// </summary>
		public void DrawVerticalLine(int x) {
			DrawVerticalLine(x, 0, this.Height - 1);
		}

		/// <summary>
		/// Draws a vertical line
		/// </summary>
		public void DrawVerticalLine(int x, int y1, int y2) {
			for (int y = y1; y <= y2; y++) {
				this[x, y] = true;
			}
		}

		#endregion Lines, Rectangles

		#region Pin-Blocks, Bitmaps

		/// <summary>
		/// Transfers a pin array (2-dim bool[,]) into the PinArea
		/// </summary>
		public void DrawPinsByPinArray(bool[,] ba) {
			// The array is indexed [x, y]; pins beyond the area are dropped by the indexer.
			int width = ba.GetLength(0);
			int height = ba.GetLength(1);
			for (int y = 0; y < height; y++) {
				for (int x = 0; x < width; x++) {
					this[x, y] = ba[x, y];
				}
			}
		}

		#endregion Pin-Blocks, Bitmaps

		#region Pin-Set-Methods

		public void SetPin(int x, int y, Color color) {
			SetPin(x, y, color, true, false);
		}

		/// <summary>
		/// Setzt einen einzelnen Pin<br></br>
		/// Koordinaten sind im Pin-Koordinatensystem angegeben.<br></br>
		/// Die Statusline ist ausgenommen.
		/// </summary>
		/// <param name="isStatusLine">true to draw the status line itself, in its reserved rows</param>
		public void SetPin(int x, int y, Color color, bool value, bool isStatusLine) {
			if (x >= this.Width || y >= this.Height || x < 0 || y < 0) { return; }
			if (isStatusLine == false) {
				// When the status line is shown, the lowest five rows (y 0 to 4) are reserved for
				// it and ordinary pins there are ignored.
				if (_showStatusLine == true && y < 5) { return; }
			}
			// From here on y counts from the bottom row: y = 0 becomes row Height - 1. Every
			// colour-aware drawer (axes, curves, points, text) relies on this flip.
			y = this.Height - 1 - y; // convert to pixel coordinates
			if (value == true) {
				this[x, y] = true;
				// The colour is kept only for set pins; a reset pin always gets the reset colour,
				// whatever colour was passed.
				_pinColors[x, y] = color;
			} else {
				this[x, y] = false;
				_pinColors[x, y] = _pinResetColor;
			}
		}

		#endregion Pin-Set-Methods

		#region Object-Drawing-Methods

		public void Draw(GGBDocument document, int zoom, int dx, int dy) {
			// X/Y-Achse?
			GGBXAxis xAxis = document.XAxis;
			// Objects are drawn in this order, so later ones overwrite pins and colours of earlier
			// ones.
			if (xAxis.ShowObject) { this.Draw(xAxis, zoom, dx, dy); }
			GGBYAxis yAxis = document.YAxis;
			if (yAxis.ShowObject) { this.Draw(yAxis, zoom, dx, dy); }
			// Functions?
			foreach (GGBFunction gf in document.Functions) {
				if (gf.ShowObject) { this.Draw(gf, zoom, dx, dy); }
			}
			// Lines?
			foreach (GGBLine gl in document.Lines) {
				if (gl.ShowObject) { this.Draw(gl, zoom, dx, dy); }
			}
			// Points?
			foreach (GGBPoint gp in document.Points) {
				if (gp.ShowObject) { this.Draw(gp, zoom, dx, dy); }
			}
			// Numbers?
			foreach (GGBNumeric gn in document.Numerics) {
				if (gn.ShowObject) { this.Draw(gn, zoom, dx, dy); }
			}
			// Strings?
			foreach (GGBText gt in document.Texts) {
				if (gt.ShowObject) { this.Draw(gt, zoom, dx, dy); }
			}
		}

		public void Draw(GGBXAxis xAxis, int zoom, int dx, int dy) {
			Color color = Color.Red;
			int step = 0;
			if (xAxis.PositiveAxis) { step = -dx; }
			while (step < this.Width) {
				this.SetPin(step, dy, color);
				step++;
			}

			// Achsenbeschriftung hinzufügen
			if (xAxis.ShowNumbers == false) { return; }

			// Mit welchem Schritt ist die Beschriftung möglich?
			if (TryDrawAxisNumbers(xAxis, color, 0.01m, "{0}", true, zoom, dx, dy)) { return; }
			// Steps are tried from fine to coarse and the first one whose labels all fit wins. For
			// zoom 20 the 0.1 step gives only 2 pins and is rejected, and 0.2 gives 4 pins, too
			// few for the 7 pins that "0.2" needs. If even step 10 fails, the axis is drawn
			// without numbers.
			if (TryDrawAxisNumbers(xAxis, color, 0.02m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(xAxis, color, 0.05m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(xAxis, color, 0.1m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(xAxis, color, 0.2m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(xAxis, color, 0.5m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(xAxis, color, 1m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(xAxis, color, 2m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(xAxis, color, 5m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(xAxis, color, 10m, "{0}", true, zoom, dx, dy)) { return; }
		}

		protected bool TryDrawAxisNumbers(GGBXAxis xAxis, Color color, decimal step, string format, bool isTest, int zoom, int dx, int dy) {
			// pinStep is the distance between ticks in pins, truncated. With zoom 20 and step 0.5
			// it is 10.
			int pinStep = (int)((decimal)zoom * step);
			if (pinStep < 3) { return false; }

			decimal axisNumber = 0.0m;
			// Moves to the first tick at or right of the left edge, counting the label value up as
			// it goes, so labels stay aligned with the origin even when it lies off screen.
			int x = -dx;
			while (x < 0) {
				axisNumber += step;
				x += pinStep;
			}
			decimal axisNumber2 = axisNumber;
			int x2 = x;
			while (x < this.Width) {
				// The origin gets no label.
				if (axisNumber != 0.0m) {
					string sNumber = String.Format(CultureInfo.InvariantCulture, format, axisNumber);
					// Each braille digit takes 2 pins here, plus one pin of gap. "1.5" therefore
					// needs 7 pins.
					int pinNeeded = (sNumber.Length * 2) + 1;
					if (isTest) {
						if (pinNeeded > pinStep) { return false; }
					} else {
						this.SetPin(x, dy - 1, color);
						this.DrawBrailleString(x, dy - 6, sNumber, color, 0);
					}
				}
				axisNumber += step;
				x += pinStep;
			}

			// The leftward walk starts again from the first visible tick. That tick was already
			// handled by the first loop, so it is visited twice.
			if (xAxis.PositiveAxis == false) {
				axisNumber = axisNumber2;
				x = x2;
				while (x >= 0) {
					if (axisNumber != 0.0m) {
						string sNumber = String.Format(CultureInfo.InvariantCulture, format, axisNumber);
						int pinNeeded = (sNumber.Length * 2) + 1;
						if (isTest) {
							if (pinNeeded > pinStep) { return false; }
						} else {
							this.SetPin(x, dy - 1, color);
							this.DrawBrailleString(x, dy - 6, sNumber, color, 0);
						}
					}
					axisNumber -= step;
					x -= pinStep;
				}
			}

			if (isTest) {
				// The test pass only proves every label fits between its ticks; this second call
				// with isTest false does the real drawing. Both passes must walk the same ticks,
				// so change both loops together.
				TryDrawAxisNumbers(xAxis, color, step, format, false, zoom, dx, dy);
				return true;
			} else {
				return true;
			}
		}

		public void Draw(GGBYAxis yAxis, int zoom, int dx, int dy) {
			Color color = Color.Red;
			int step = 0;
			if (yAxis.PositiveAxis) { step = dy; }
			while (step < this.Height) {
				this.SetPin(-dx, step, color);
				step++;
			}

			// Achsenbeschriftung hinzufügen
			if (yAxis.ShowNumbers == false) { return; }

			// Mit welchem Schritt ist die Beschriftung möglich?
			if (TryDrawAxisNumbers(yAxis, color, 0.01m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(yAxis, color, 0.02m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(yAxis, color, 0.05m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(yAxis, color, 0.1m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(yAxis, color, 0.2m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(yAxis, color, 0.5m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(yAxis, color, 1m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(yAxis, color, 2m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(yAxis, color, 5m, "{0}", true, zoom, dx, dy)) { return; }
			if (TryDrawAxisNumbers(yAxis, color, 10m, "{0}", true, zoom, dx, dy)) { return; }
		}

		protected bool TryDrawAxisNumbers(GGBYAxis yAxis, Color color, decimal step, string format, bool isTest, int zoom, int dx, int dy) {
			int pinStep = (int)((decimal)zoom * step);
			// A vertical step needs at least 5 pins, as a braille cell is 4 pins high plus a gap.
			if (pinStep < 5) { return false; }

			int y = dy;
			decimal axisNumber = 0.0m;
			while (y < 0) {
				axisNumber += step;
				y += pinStep;
			}
			decimal axisNumber2 = axisNumber;
			int y2 = y;
			while (y < this.Height) {
				if (axisNumber != 0.0m) {
					string sNumber = String.Format(CultureInfo.InvariantCulture, format, axisNumber);
					int pinNeeded = (sNumber.Length * 2) + 1;
					if (isTest) {
						if (pinNeeded > pinStep) { return false; }
					} else {
						this.SetPin(-dx - 1, y, color);
						// Labels are right-aligned so they end just left of the tick pin on the y
						// axis.
						this.DrawBrailleString(-dx - pinNeeded, y, sNumber, color, 0);
					}
				}
				axisNumber += step;
				y += pinStep;
			}

			if (yAxis.PositiveAxis == false) {
				axisNumber = axisNumber2;
				y = y2;
				while (y >= 0) {
					if (axisNumber != 0.0m) {
						string sNumber = String.Format(CultureInfo.InvariantCulture, format, axisNumber);
						int pinNeeded = (sNumber.Length * 2) + 1;
						if (isTest) {
							if (pinNeeded > pinStep) { return false; }
						} else {
							this.SetPin(-dx - 1, y, color);
							this.DrawBrailleString(-dx - pinNeeded, y, sNumber, color, 0);
						}
					}
					axisNumber -= step;
					y -= pinStep;
				}
			}

			if (isTest) {
				TryDrawAxisNumbers(yAxis, color, step, format, false, zoom, dx, dy);
				return true;
			} else {
				return true;
			}
		}

		public void Draw(GGBPoint point, int zoom, int dx, int dy) {
			decimal x;
			decimal y;

			// Point-Calculation?
			if (point.CalculationX != null && point.CalculationY != null) {
				x = 0.0m;
				y = 0.0m;
				// Calculated coordinates are written back into the point only if both succeed;
				// otherwise the stored X and Y are used.
				bool isOkX = point.CalculationX.TryCalculate(0.0m, out x);
				bool isOkY = point.CalculationY.TryCalculate(0.0m, out y);
				if (isOkX && isOkY) { // X and Y are given or calculated
					point.X = x;
					point.Y = y;
				}
			}

			// The origin sits at pin (-dx, dy). With zoom 10, dx = -20 and X = 1.5, the pin is 35.
			x = (int)Math.Round(((decimal)-dx) + point.X * zoom, 0);
			y = (int)Math.Round(((decimal)dy) + point.Y * zoom, 0);

			Color color = point.Color;
			// A point is a plus shape of five pins around the rounded centre.
			this.SetPin((int)x, (int)y, color);
			this.SetPin((int)x - 1, (int)y, color);
			this.SetPin((int)x + 1, (int)y, color);
			this.SetPin((int)x, (int)y + 1, color);
			this.SetPin((int)x, (int)y - 1, color);
		}

		public void Draw(GGBLine line, int zoom, int dx, int dy) {
			this.Draw(line.Calculation, line.Color, zoom, dx, dy);
		}

		public void Draw(GGBFunction function, int zoom, int dx, int dy) {
			this.Draw(function.Calculation, function.Color, zoom, dx, dy);
		}

		protected void Draw(Calculation calculation, Color color, int zoom, int dx, int dy) {
			if (calculation == null) { return; }
			if (calculation.HasErrors) { return; }

			// Berechne den negativsten und den positivstem x-Punkt, den die Pin-Area bei diesem Zoom aufnehmen kann
			decimal negativeX = ((decimal)dx) / zoom;
			decimal positiveX = ((decimal)(dx + this.Width)) / zoom;

			// Berechne, um wie viel tatsächlich gerechnet werden muss, um einen Punkt als gezeichnet zu ermitteln
			decimal calculateStep = 1.0m / zoom;

			// Berechne den Geltungsbereich der Funktion innerhalb der Pinfläche...
			decimal x = negativeX;
			decimal y = 0.0m;

			// drawing context
			decimal last_y;
			int last_py;
			int py;
			last_y = decimal.MaxValue;
			py = 0;
			// int.MaxValue marks that no point has been drawn yet, so the first point gets no
			// connecting line. A failed calculation leaves last_py alone, so the next good point
			// is joined to the one before the gap.
			last_py = int.MaxValue;

			for (int px = 0; px < this.Width; px++) {
				if (calculation.TryCalculate(x, out y, zoom, dy, out last_y, out py)) {
					if (last_py != int.MaxValue) {
						int delta = Math.Abs(py - last_py);
						// Jumps of more than one row are filled so the curve stays tactilely
						// continuous.
						if (delta > 1) {
							DrawConnectingLine(px - 1, px, last_py, py, color);
						}
					}
					this.SetPin(px, py, color);
					last_py = py;
				}
				x += calculateStep;
			}
		}

		private void DrawConnectingLine(int x1, int x2, int y1, int y2, Color color) {
			if (y1 < y2) {
				// nach oben takeln
				int h = y2 - y1;
				// Jumps over 60 rows are left open. The fill is split between the two columns. For
				// y1 = 10 and y2 = 16, h is 6 and m is 13: column x1 gets 11 and 12, column x2
				// gets 13 to 15.
				if (h < 2 || h > 60) { return; }

				int m = y1 + (h / 2);

				for (int y = y1 + 1; y < m; y++) {
					SetPin(x1, y, color);
				}
				for (int y = m; y < y2; y++) {
					SetPin(x2, y, color);
				}
			} else {
				// nach unten takeln
				int h = y1 - y2;
				if (h < 2 || h > 60) { return; }

				int m = y2 + (h / 2);

				for (int y = y2 + 1; y < m; y++) {
					SetPin(x2, y, color);
				}
				for (int y = m; y < y1; y++) {
					SetPin(x1, y, color);
				}
			}
		}

		public void Draw(GGBNumeric numeric, int zoom, int dx, int dy) {
			decimal x = (int)Math.Round(((decimal)-dx) + numeric.X * zoom, 0);
			decimal y = (int)Math.Round(((decimal)dy) + numeric.Y * zoom, 0);

			Color color = numeric.Color;
		}

		public void Draw(GGBText text, int zoom, int dx, int dy) {
			decimal x = (int)Math.Round(((decimal)-dx) + text.X * zoom, 0);
			decimal y = (int)Math.Round(((decimal)dy) + text.Y * zoom, 0);

			Color color = text.Color;
			this.DrawBrailleString((int)x, (int)y, text.Text, color, 1);
		}

		#region BrailleArea
		protected void DrawBrailleString(int x, int y, string s, Color color, int space) {
			char[] character = s.ToCharArray();
			for (int i = 0; i < character.Length; i++) {
				DrawBrailleChar(x, y, character[i], color, false);
				// Cells are 2 pins wide; space adds a gap (axis labels use 0, text labels 1).
				x += 2 + space;
			}
		}

		/// <summary>
		/// Zeichnet ein einzelnes Braillezeichen<br></br>
		/// Koordinaten sind im Pin-Koordinatensystem angegeben.<br></br>
		/// Die Statusline ist ausgenommen.
		/// </summary>
		/// <param name="isStatusLine">true to draw the status line itself, in its reserved rows</param>
		protected void DrawBrailleChar(int x, int y, char c, Color color, bool isStatusLine) {
			// A character is drawn only if the whole 2 by 4 cell lies inside the area.
			if (x < 0) { return; }
			if (x + 2 - 1 >= this.Width) { return; }
			if (y + 4 - 1 >= this.Height) { return; }
			if (isStatusLine == false) {
				if (_showStatusLine == true) {
					// With the status line shown, rows 0 to 4 are reserved for it, so a cell may
					// start no lower than row 5.
					if (y <= 4) { return; }
				} else {
					if (y < 0) { return; }
				}
			} else {
				if (y < 0) { return; }
			}

			byte value = BrailleCharacter.GetPinValue(Program.BrailleEncoding, c);
			// Because y counts from the bottom, y is the cell's lowest row and dot 1 sits at y +
			// 3. The bit order matches DrawBrailleBytes: bits 0 to 2 are the left column from the
			// top, bits 3 to 5 the right column, and bits 6 and 7 the bottom row.
			SetPin(x + 0, y + 3, color, (value & (1 << 0)) != 0, isStatusLine);
			SetPin(x + 1, y + 3, color, (value & (1 << 3)) != 0, isStatusLine);
			SetPin(x + 0, y + 2, color, (value & (1 << 1)) != 0, isStatusLine);
			SetPin(x + 1, y + 2, color, (value & (1 << 4)) != 0, isStatusLine);
			SetPin(x + 0, y + 1, color, (value & (1 << 2)) != 0, isStatusLine);
			SetPin(x + 1, y + 1, color, (value & (1 << 5)) != 0, isStatusLine);
			SetPin(x + 0, y, color, (value & (1 << 6)) != 0, isStatusLine);
			SetPin(x + 1, y, color, (value & (1 << 7)) != 0, isStatusLine);
		}
		#endregion
		#endregion Object-Drawing-Methods
		#endregion Drawing
	}
}
