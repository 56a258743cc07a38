/*
 * Builds a fixed catalog of braille device models once, in the static constructor, and lets
 * callers look one up by numeric ID. Each model is given a series, a model number, a cell geometry
 * and a cell grid, and the private constructor derives the ID, the flat-series flag, the pin and
 * touch totals and a description from them. After all models exist, reflection gathers every
 * public static DeviceTyp field into DeviceTypes, which FromID scans. No member shown changes an
 * instance after construction.
 */
using System;
using System.Collections.Generic;

namespace Ralnetec.ZALBEVIO
{
	public class DeviceTyp
	{
		public static DeviceTyp BD1;
		public static DeviceTyp BD2;
		public static DeviceTyp BD3;
		public static DeviceTyp BD4;
		public static DeviceTyp BD5;
		public static DeviceTyp BD6;
		public static DeviceTyp BD14;
		public static DeviceTyp BD25;
		public static DeviceTyp BD40;
		public static DeviceTyp BD42;
		public static DeviceTyp BD43;
		public static DeviceTyp BD48;
		public static DeviceTyp BD80;
		public static DeviceTyp BD4_PWM;
		public static DeviceTyp BD40_P16;
		public static DeviceTyp BD3_P16;
		public static DeviceTyp BD8_P16;

		public static DeviceTyp Flat20;
		public static DeviceTyp Flat40;
		public static DeviceTyp Flat60;
		public static DeviceTyp Flat80;

		public static DeviceTyp BD20II;
		public static DeviceTyp BD25II;
		public static DeviceTyp BD32II;
		public static DeviceTyp BD40II;

		public static DeviceTyp BD3IIBlue;
		public static DeviceTyp BD10IIBlue;
		public static DeviceTyp BD20IIBlue;
		public static DeviceTyp BD25IIBlue;
		public static DeviceTyp BD32IIBlue;
		public static DeviceTyp BD40IIBlue;
		public static DeviceTyp BD80IIBlue;


		public static DeviceTyp BrailleDis120x60;
		public static DeviceTyp BrailleDis32x30;
		public static DeviceTyp BrailleDis32x20;

		public static DeviceTyp HyperBraille120x60;
		public static DeviceTyp HyperBraille60x60;
		public static DeviceTyp HyperBraille24x15;
		public static DeviceTyp HyperBraille32x30;
		public static DeviceTyp HyperBraille64x30;
		public static DeviceTyp HyperBraille32x5;
		public static DeviceTyp HyperBraille32x20;
		public static DeviceTyp HyperBraille20x5;

		public static DeviceTyp HyperBrailleS104x60;

		public static DeviceTyp HyperFlat48x76;
		public static DeviceTyp Virtual128x64;
		public static DeviceTyp Virtual120x100;
		
		public static System.Collections.IEnumerable DeviceTypes;

		/// <summary>
		/// Order matters here: all model fields are assigned first and the reflection pass runs
		/// last, so every field it reads already holds an instance. A public static DeviceTyp field
		/// that is added to the class but not assigned before that pass would put null into
		/// DeviceTypes, and FromID would throw when it reached it.
		/// </summary>
		static DeviceTyp()
		{
			BD1 = new DeviceTyp("BD1", DeviceSerie.BD, 1, CellTyp.Small, 1, 1, false, false, 1, false);
			BD2 = new DeviceTyp("BD2", DeviceSerie.BD, 2, CellTyp.Small, 2, 1, false, false, 1, false);
			BD3 = new DeviceTyp("BD3", DeviceSerie.BD, 3, CellTyp.Small, 3, 1, false, false, 1, false);
			BD4 = new DeviceTyp("BD4", DeviceSerie.BD, 4, CellTyp.Small, 4, 1, false, false, 1, false);
			BD5 = new DeviceTyp("BD5", DeviceSerie.BD, 5, CellTyp.Small, 5, 1, false, false, 1, false);
			BD6 = new DeviceTyp("BD6", DeviceSerie.BD, 6, CellTyp.Small, 6, 1, false, false, 0, false);
			BD14 = new DeviceTyp("BD14", DeviceSerie.BD, 14, CellTyp.Small, 14, 1, false, false, 0, false);
			BD25 = new DeviceTyp("BD25", DeviceSerie.BD, 25, CellTyp.Small, 25, 1, false, true, 1, false);
			BD40 = new DeviceTyp("BD40", DeviceSerie.BD, 40, CellTyp.Small, 40, 1, false, true, 1, false);
			BD42 = new DeviceTyp("BD42", DeviceSerie.BD, 42, CellTyp.Small, 42, 1, false, true, 1, false);
			BD43 = new DeviceTyp("BD43", DeviceSerie.BD, 43, CellTyp.Small, 43, 1, false, true, 1, false);
			BD48 = new DeviceTyp("BD48", DeviceSerie.BD, 48, CellTyp.Small, 48, 1, false, true, 1, false);
			BD80 = new DeviceTyp("BD80", DeviceSerie.BD, 80, CellTyp.Small, 80, 1, false, true, 1, false);
			// BD4_PWM is the only entry created with usePWM true; its number 260 has bit 1024
			// clear, so it is not a flat-series model.
			BD4_PWM = new DeviceTyp("BD4 PWM", DeviceSerie.BD, 260, CellTyp.Small, 4, 1, false, false, 1, true);
			// 2051 is 2048 + 3, so bit 1024 is clear and IsFlatSerie is false for this and the
			// other P16 entries.
			BD40_P16 = new DeviceTyp("BD40_P16", DeviceSerie.BD, 2051, CellTyp.Small, 40, 1, false, true, 1, false);
			BD3_P16 =  new DeviceTyp("BD3_P16",  DeviceSerie.BD, 2052, CellTyp.Small, 3, 1, false, false, 0, false);
			BD8_P16 =  new DeviceTyp("BD8_P16",  DeviceSerie.BD, 2053, CellTyp.Small, 8, 1, false, false, 0, false);

			// 1026 is 1024 + 2, so IsFlatSerie is true; the same holds for 1028, 1030 and 1032
			// below.
			Flat20 = new DeviceTyp("Flat20", DeviceSerie.BD, 1026, CellTyp.Small, 20, 1, false, false, 2, false);
			Flat40 = new DeviceTyp("Flat40", DeviceSerie.BD, 1028, CellTyp.Small, 40, 1, false, false, 2, false);
			Flat60 = new DeviceTyp("Flat60", DeviceSerie.BD, 1030, CellTyp.Small, 60, 1, false, false, 2, false);
			Flat80 = new DeviceTyp("Flat80", DeviceSerie.BD, 1032, CellTyp.Small, 80, 1, false, false, 2, false);

			BD20II = new DeviceTyp("BD20II", DeviceSerie.II, 1, CellTyp.Small, 20, 1, false, true, 1, false);
			BD25II = new DeviceTyp("BD25II", DeviceSerie.II, 2, CellTyp.Small, 25, 1, false, true, 1, false);
			BD32II = new DeviceTyp("BD32II", DeviceSerie.II, 3, CellTyp.Small, 32, 1, false, true, 1, false);
			BD40II = new DeviceTyp("BD40II", DeviceSerie.II, 4, CellTyp.Small, 40, 1, false, true, 1, false);

			BD3IIBlue   = new DeviceTyp("BD3IIBlue",   DeviceSerie.Blue,  9, CellTyp.Small,  3, 1, false, false, 0, false);
			BD10IIBlue  = new DeviceTyp("BD10IIBlue",  DeviceSerie.Blue,  5, CellTyp.Small, 10, 1, false, true,  1, false);
			BD20IIBlue  = new DeviceTyp("BD20IIBlue",  DeviceSerie.Blue,  1, CellTyp.Small, 20, 1, false, true,  1, false);
			BD25IIBlue  = new DeviceTyp("BD25IIBlue",  DeviceSerie.Blue,  2, CellTyp.Small, 25, 1, false, true,  1, false);
			BD32IIBlue  = new DeviceTyp("BD32IIBlue",  DeviceSerie.Blue,  3, CellTyp.Small, 32, 1, false, true,  1, false);
			BD40IIBlue  = new DeviceTyp("BD40IIBlue",  DeviceSerie.Blue,  4, CellTyp.Small, 40, 1, false, true,  1, false);
			BD80IIBlue  = new DeviceTyp("BD80IIBlue",  DeviceSerie.Blue,  8, CellTyp.Small, 80, 1, false, true,  1, false);


			// Worked example with CellTyp.D1 (2x5 pins, 1 touch down per cell): 60x12 cells give
			// 120x60 pins, and with touches 120 / 2 = 60 across and 60 / 5 * 1 = 12 down.
			BrailleDis120x60 = new DeviceTyp("BrailleDis120x60", DeviceSerie.BrailleDis, 1, CellTyp.D1, 60, 12, true, true, 0, false);
			BrailleDis32x30 = new DeviceTyp("BrailleDis32x30", DeviceSerie.BrailleDis, 4, CellTyp.D1, 16, 6, true, false, 0, false);
			BrailleDis32x20 = new DeviceTyp("BrailleDis32x20", DeviceSerie.BrailleDis, 7, CellTyp.D1, 16, 4, false, false, 0, false);

			// CellTyp.D2 has the same 2x5 pins but 2 touches down per cell, so 60x12 cells give
			// 120x60 pins and 60x24 touches.
			HyperBraille120x60 = new DeviceTyp("HyperBraille120x60", DeviceSerie.HyperBraille, 1, CellTyp.D2, 60, 12, true, true, 0, false);
			HyperBraille60x60  = new DeviceTyp("HyperBraille60x60",  DeviceSerie.HyperBraille, 2, CellTyp.D2, 30, 12, true, true, 0, false);
			HyperBraille24x15  = new DeviceTyp("HyperBraille24x15",  DeviceSerie.HyperBraille, 3, CellTyp.D2, 12, 3,  true, false, 0, false);
			HyperBraille32x30  = new DeviceTyp("HyperBraille32x30",  DeviceSerie.HyperBraille, 4, CellTyp.D2, 16, 6,  true, false, 0, false);
			HyperBraille64x30  = new DeviceTyp("HyperBraille64x30",  DeviceSerie.HyperBraille, 5, CellTyp.D2, 32, 6,  true, true, 0, false);
			HyperBraille32x5   = new DeviceTyp("HyperBraille32x5",   DeviceSerie.HyperBraille, 6, CellTyp.D2, 16, 1,  false, false, 0, false);
			HyperBraille32x20  = new DeviceTyp("HyperBraille32x20",  DeviceSerie.HyperBraille, 7, CellTyp.D2, 16, 4,  false, false, 0, false);
			HyperBraille20x5   = new DeviceTyp("HyperBraille20x5",   DeviceSerie.HyperBraille, 8, CellTyp.D2, 10, 1,  false, false, 0, false);

			HyperBrailleS104x60 = new DeviceTyp("HyperBrailleS104x60", DeviceSerie.HyperBrailleS, 1, CellTyp.D2, 52, 12, true, true, 0, false);

			// For the one-pin CellTyp.OneOne the pins equal the cells, so 48x76 cells give 48x76
			// pins and 48 / 2 = 24 by 76 touches.
			HyperFlat48x76 = new DeviceTyp("HyperFlat48x76", DeviceSerie.Hyperflat, 1, CellTyp.OneOne, 48, 76, true, true, 0, false);

			Virtual128x64 = new DeviceTyp("Virtual128x64", DeviceSerie.Virtual, 1, CellTyp.OneOne, 128, 64, true, true, 0, false);
			Virtual120x100 = new DeviceTyp("Virtual120x100", DeviceSerie.Virtual, 2, CellTyp.OneOne, 120, 100, true, true, 0, false);

			System.Collections.ArrayList list = new System.Collections.ArrayList();
			Type type = typeof(DeviceTyp);

			// Only public static fields are requested, and only those whose type is exactly
			// DeviceTyp are kept, so DeviceTypes itself, typed IEnumerable, is skipped. The list
			// follows whatever order GetFields returns.
			System.Reflection.FieldInfo[] fields = type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
			foreach (System.Reflection.FieldInfo field in fields)
			{
				if (field.FieldType == type)
				{
					list.Add(field.GetValue(null));
				}
			}
			DeviceTypes = list;
		}

		/// <summary>
		/// Scans DeviceTypes from the start and returns the first entry with that ID, or null when
		/// none matches, so callers must handle null.
		/// </summary>
		public static DeviceTyp FromID(int id)
		{
			foreach (DeviceTyp deviceTyp in DeviceTypes)
			{
				if (deviceTyp._id == id) return deviceTyp;
			}
			return null;
		}

		protected int _id;
		protected string _name;
		protected DeviceSerie _serie;
		protected int _cellCountX;
		protected int _cellCountY;
		protected int _pinCountX;
		protected int _pinCountY;
		protected int _touchCountX;
		protected int _touchCountY;
		protected bool _hasTouches;
		protected bool _hasKeys;
		protected int _iabCountPerCell;
		protected string _description;
		protected bool _rotated90;
		protected bool _isFlatSerie;
		protected bool _usePWM;

		private DeviceTyp(string name, DeviceSerie serie, int number, CellTyp cellTyp, int cellCountX, int cellCountY, bool hasTouches, bool hasKeys, int iabCountPerCell, bool usePWM) {
			_name = name;
			_serie = serie;
			// Two models get the same ID only if their ORed values coincide; FromID would then
			// return whichever comes first in DeviceTypes.
			_id = (int) _serie | number;
			// Bit 1024 of the model number alone decides IsFlatSerie.
			_isFlatSerie = ((number & 1024) != 0);
			_cellCountX = cellCountX;
			_cellCountY = cellCountY;
			_hasTouches = hasTouches;
			_hasKeys = hasKeys;
			_iabCountPerCell = iabCountPerCell;
			_usePWM = usePWM;

			// Pin totals are cells times pins per cell; for BD40 with CellTyp.Small (2x4) that
			// gives 40 * 2 = 80 by 1 * 4 = 4.
			_pinCountX = _cellCountX * cellTyp.PinCountX;
			_pinCountY = _cellCountY * cellTyp.PinCountY;

			// Without touches both touch counts keep their default 0 and show as 0x0 in the
			// description.
			if (hasTouches)
			{
				// One touch per two pin columns, with integer division; the cell's TouchCountX is
				// not read here.
				_touchCountX = _pinCountX / 2;
				// The division is exact because pinCountY was just built as a multiple of the
				// cell's pin rows, so this equals cellCountY times the cell's touches down.
				_touchCountY = _pinCountY / cellTyp.PinCountY * cellTyp.TouchCountY;
			}

			// The ID is printed as at least four uppercase hex digits with leading zeros, so an ID
			// of 26 shows as 0x001A.
			_description = string.Format("ID:0x{0:X4}, Name:{1},  Cells:{2}x{3}, Pins:{4}x{5}, Touches:{6}x{7}", _id, _name, _cellCountX, _cellCountY, _pinCountX, _pinCountY, _touchCountX, _touchCountY);
		}

		public int ID { get { return _id; } }
		public string Name { get { return _name; }}
		public DeviceSerie Serie { get { return _serie; } }
		public bool HasTouches { get { return _hasTouches; } }
		public bool HasKeys { get { return _hasKeys; } }
		public int CellCountX { get { return _cellCountX; } }
		public int CellCountY { get { return _cellCountY; } }
		public int PinCountX { get { return _pinCountX; } }
		public int PinCountY { get { return _pinCountY; } }
		public int TouchCountX { get { return _touchCountX; } }
		public int TouchCountY { get { return _touchCountY; } }
		public int IABCountPerCell { get { return _iabCountPerCell; } }
		public string Description { get { return _description; } }
		public bool Rotated90 { get { return _rotated90; } }
		public bool UsePWM { get { return _usePWM; } }
		public bool IsFlatSerie { get { return _isFlatSerie; } }


		/// <summary>
		/// Yields text such as "BD40 (80x4 pins)".
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0} ({1}x{2} pins)", _name, _pinCountX, _pinCountY);
		}
	}
}
