/*
 * Defines a closed set of braille cell geometries, each giving a cell's pin count across and down
 * and its touch count in each direction. DeviceTyp multiplies these per-cell counts by a device's
 * cell grid to get its pin and touch totals.
 */
namespace Ralnetec.ZALBEVIO
{
	public class CellTyp
	{
		public static CellTyp Small = new CellTyp("2x4", 2, 4, 0, 0);
		public static CellTyp D1 = new CellTyp("2x5", 2, 5, 1, 1);
		public static CellTyp D2 = new CellTyp("2x5", 2, 5, 1, 2);
		/// <summary>
		/// D2R90 swaps both the pin and touch counts of D2, yet keeps the same name "2x5".
		/// </summary>
		public static CellTyp D2R90 = new CellTyp("2x5", 5, 2, 2, 1);
		public static CellTyp OneOne = new CellTyp("1x1", 1, 1, 1, 1);

		protected string _name;
		protected int _pinCountX;
		protected int _pinCountY;
		protected int _touchCountX;
		protected int _touchCountY;

		private CellTyp(string name, int pinCountX, int pinCountY, int touchCountX, int touchCountY) {
			_name = name;
			_pinCountX = pinCountX;
			_pinCountY = pinCountY;
			_touchCountX = touchCountX;
			_touchCountY = touchCountY;
		}

		public int PinCountX { get { return _pinCountX; } }
		public int PinCountY { get { return _pinCountY; } }
		public int TouchCountX { get { return _touchCountX; } }
		public int TouchCountY { get { return _touchCountY; } }


		public override string ToString()
		{
			return _name;
		}
	}
}
