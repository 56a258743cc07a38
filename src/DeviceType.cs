/*
 * Defines a fixed catalogue of tactile display models, each a DeviceType instance built once by
 * the static constructor with its cell grid, serie, flags, and derived pin and touch counts. The
 * private constructor ORs the serie value with a per-model number to form an integer ID, reads
 * flag bits back out of that ID, and multiplies cell counts by the cell type's pin dimensions.
 * Once every model is built, reflection gathers each public static DeviceType field into
 * DeviceTypes, and FromID scans that list to map a numeric ID back to its model.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

namespace Ralnetec.ZALBEVIO
{
    public class DeviceType
    {
        /// <summary>
        /// Each of these fields is assigned exactly once in the static constructor, and the
        /// constructor is private, so these references are the only instances and can be shared and
        /// compared by reference.
        /// </summary>
        public static DeviceType BD1;
        public static DeviceType BD2;
        public static DeviceType BD3;
        public static DeviceType BD4;
        public static DeviceType BD5;
        public static DeviceType BD6;
        public static DeviceType BD8;
        public static DeviceType BD10;
        public static DeviceType BD14;
        public static DeviceType BD25;
        public static DeviceType BD40;
        public static DeviceType BD42;
        public static DeviceType BD43;
        public static DeviceType BD48;
        public static DeviceType BD80;
        public static DeviceType BD4_PWM;
        public static DeviceType BD40_P16;
        public static DeviceType BD3_P16;
        public static DeviceType BD8_P16;
        public static DeviceType Flat20;
        public static DeviceType Flat40;
        public static DeviceType Flat60;
        public static DeviceType Flat80;

        public static DeviceType BD20II;
        public static DeviceType BD25II;
        public static DeviceType BD32II;
        public static DeviceType BD40II;
        public static DeviceType BD3IIBlue;
        public static DeviceType BD10IIBlue;
        public static DeviceType BD20IIBlue;
        public static DeviceType BD25IIBlue;
        public static DeviceType BD32IIBlue;
        public static DeviceType BD40IIBlue;
        public static DeviceType BD80IIBlue;

        public static DeviceType BrailleDis120x60;
        public static DeviceType BrailleDis32x30;
        public static DeviceType BrailleDis32x20;

        public static DeviceType HyperBraille120x60;
        public static DeviceType HyperBraille60x60;
        public static DeviceType HyperBraille24x15;
        public static DeviceType HyperBraille32x30;
        public static DeviceType HyperBraille64x30;
        public static DeviceType HyperBraille32x5;
        public static DeviceType HyperBraille32x20;
        public static DeviceType HyperBraille20x5;

        public static DeviceType HyperBrailleS104x60;
        public static DeviceType Hyperflat76x48;
        public static DeviceType Tactile2D;
        public static DeviceType HyperBrailleF104x60;

        public static DeviceType Virtual128x64;
        public static DeviceType Virtual120x100;
        public static DeviceType Virtual160x128;

        public static DeviceType FlatPCB6;
        public static DeviceType FlatPCB8;
        public static DeviceType FlatPCB12;
        public static DeviceType FlatPCB14;
        public static DeviceType FlatPCB16;
        public static DeviceType FlatPCB20;
        public static DeviceType FlatPCB32;
        public static DeviceType FlatPCB40;

        public static DeviceType BDIII20;
        public static DeviceType BDIII32;
        public static DeviceType BDIII40;

        /// <summary>
        /// Holds the ArrayList built by the static constructor, so items come back as object and
        /// must be cast, as the foreach in FromID does.
        /// </summary>
        public static IEnumerable DeviceTypes;

        /// <summary>
        /// Holds the serie value ORed with the per-model number, and is the key that FromID matches
        /// on.
        /// </summary>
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

        public bool IsFlatPCBSerie;

        protected bool _isFlatSerie;
        protected bool _isP16;
        protected bool _usePWM;



        /// <summary>
        /// All model fields are assigned before the reflection pass at the end; if that pass ran
        /// first, GetValue would return null for every model.
        /// </summary>
        static DeviceType()
        {
            //I/O-devices
            BD1 = new DeviceType("BD1", DeviceSerie.BD, 1, CellType.Small, 1, 1, false, false, 1, false);
            BD2 = new DeviceType("BD2", DeviceSerie.BD, 2, CellType.Small, 2, 1, false, false, 1, false);
            BD3 = new DeviceType("BD3", DeviceSerie.BD, 3, CellType.Small, 3, 1, false, false, 1, false);
            BD4 = new DeviceType("BD4", DeviceSerie.BD, 4, CellType.Small, 4, 1, false, false, 1, false);
            BD5 = new DeviceType("BD5", DeviceSerie.BD, 5, CellType.Small, 5, 1, false, false, 1, false);
            BD6 = new DeviceType("BD6", DeviceSerie.BD, 6, CellType.Small, 6, 1, false, false, 0, false);
            BD8 = new DeviceType("BD8", DeviceSerie.BD, 8, CellType.Small, 8, 1, false, false, 1, false);
            BD10 = new DeviceType("BD10", DeviceSerie.BD, 10, CellType.Small, 10, 1, false, false, 1, false);
            BD14 = new DeviceType("BD14", DeviceSerie.BD, 14, CellType.Small, 14, 1, false, false, 0, false);
            BD25 = new DeviceType("BD25", DeviceSerie.BD, 25, CellType.Small, 25, 1, false, true, 1, false);
            BD40 = new DeviceType("BD40", DeviceSerie.BD, 40, CellType.Small, 40, 1, false, true, 1, false);
            BD42 = new DeviceType("BD42", DeviceSerie.BD, 42, CellType.Small, 42, 1, false, true, 1, false);
            BD43 = new DeviceType("BD43", DeviceSerie.BD, 43, CellType.Small, 43, 1, false, true, 1, false);
            BD48 = new DeviceType("BD48", DeviceSerie.BD, 48, CellType.Small, 48, 1, false, true, 1, false);
            BD80 = new DeviceType("BD80", DeviceSerie.BD, 80, CellType.Small, 80, 1, false, true, 1, false);
            // This is the only model built with usePWM set to true. Its number 260 (0x104) keeps
            // its ID apart from BD4, which uses 4 in the same serie.
            BD4_PWM = new DeviceType("BD4 PWM", DeviceSerie.BD, 260, CellType.Small, 4, 1, false, false, 1, true);
            // The 0x800 bit in the number marks the P16 models, and the constructor reads it back
            // into IsP16. The low bits 3, 4 and 5 keep the three P16 IDs distinct.
            BD40_P16 = new DeviceType("BD40_P16", DeviceSerie.BD, 0x800 | 3, CellType.Small, 40, 1, false, true, 1, false);
            BD3_P16 = new DeviceType("BD3_P16", DeviceSerie.BD, 0x800 | 4, CellType.Small, 3, 1, false, false, 0, false);
            BD8_P16 = new DeviceType("BD8_P16", DeviceSerie.BD, 0x800 | 5, CellType.Small, 8, 1, false, false, 0, false);
            // The 0x400 bit marks the flat models, and the constructor turns it into IsFlatSerie.
            // The low bits 2, 4, 6 and 8 keep the four flat IDs distinct; for example Flat20 uses
            // 0x402.
            Flat20 = new DeviceType("Flat20", DeviceSerie.BD, 0x400 | 2, CellType.Small, 20, 1, false, false, 2, false);
            Flat40 = new DeviceType("Flat40", DeviceSerie.BD, 0x400 | 4, CellType.Small, 40, 1, false, false, 2, false);
            Flat60 = new DeviceType("Flat60", DeviceSerie.BD, 0x400 | 6, CellType.Small, 60, 1, false, false, 2, false);
            Flat80 = new DeviceType("Flat80", DeviceSerie.BD, 0x400 | 8, CellType.Small, 80, 1, false, false, 2, false);

            // The numbers 1 to 4 are also used by BD1 to BD4, so these IDs are told apart only by
            // the serie value ORed in.
            BD20II = new DeviceType("BD20II", DeviceSerie.II, 1, CellType.Small, 20, 1, false, true, 1, false);
            BD25II = new DeviceType("BD25II", DeviceSerie.II, 2, CellType.Small, 25, 1, false, true, 1, false);
            BD32II = new DeviceType("BD32II", DeviceSerie.II, 3, CellType.Small, 32, 1, false, true, 1, false);
            BD40II = new DeviceType("BD40II", DeviceSerie.II, 4, CellType.Small, 40, 1, false, true, 1, false);
            // Blue numbers do not follow cell count (3 cells uses 9, 10 cells uses 5), so an ID
            // cannot be worked out from the cell count.
            BD3IIBlue = new DeviceType("BD3IIBlue", DeviceSerie.Blue, 9, CellType.Small, 3, 1, false, false, 0, false);
            BD10IIBlue = new DeviceType("BD10IIBlue", DeviceSerie.Blue, 5, CellType.Small, 10, 1, false, true, 1, false);
            BD20IIBlue = new DeviceType("BD20IIBlue", DeviceSerie.Blue, 1, CellType.Small, 20, 1, false, true, 1, false);
            BD25IIBlue = new DeviceType("BD25IIBlue", DeviceSerie.Blue, 2, CellType.Small, 25, 1, false, true, 1, false);
            BD32IIBlue = new DeviceType("BD32IIBlue", DeviceSerie.Blue, 3, CellType.Small, 32, 1, false, true, 1, false);
            BD40IIBlue = new DeviceType("BD40IIBlue", DeviceSerie.Blue, 4, CellType.Small, 40, 1, false, true, 1, false);
            BD80IIBlue = new DeviceType("BD80IIBlue", DeviceSerie.Blue, 8, CellType.Small, 80, 1, false, true, 1, false);

            //Dis-devices
            BrailleDis120x60 = new DeviceType("BrailleDis120x60", DeviceSerie.BrailleDis, 1, CellType.D1, 60, 12, true, true, 0, false);
            BrailleDis32x30 = new DeviceType("BrailleDis32x30", DeviceSerie.BrailleDis, 4, CellType.D1, 16, 6, true, false, 0, false);
            // Built with hasTouches false, so the constructor leaves both touch counts at 0 and
            // the description shows Touches:0x0.
            BrailleDis32x20 = new DeviceType("BrailleDis32x20", DeviceSerie.BrailleDis, 7, CellType.D1, 16, 4, false, false, 0, false);

            //HyperBraille-devices
            HyperBraille120x60 = new DeviceType("HyperBraille120x60", DeviceSerie.HyperBraille, 1, CellType.D2, 60, 12, true, true, 0, false);
            HyperBraille60x60 = new DeviceType("HyperBraille60x60", DeviceSerie.HyperBraille, 2, CellType.D2, 30, 12, true, true, 0, false);
            HyperBraille24x15 = new DeviceType("HyperBraille24x15", DeviceSerie.HyperBraille, 3, CellType.D2, 12, 3, true, false, 0, false);
            HyperBraille32x30 = new DeviceType("HyperBraille32x30", DeviceSerie.HyperBraille, 4, CellType.D2, 16, 6, true, false, 0, false);
            HyperBraille64x30 = new DeviceType("HyperBraille64x30", DeviceSerie.HyperBraille, 5, CellType.D2, 32, 6, true, true, 0, false);
            HyperBraille32x5 = new DeviceType("HyperBraille32x5", DeviceSerie.HyperBraille, 6, CellType.D2, 16, 1, false, false, 0, false);
            HyperBraille32x20 = new DeviceType("HyperBraille32x20", DeviceSerie.HyperBraille, 7, CellType.D2, 16, 4, false, false, 0, false);
            HyperBraille20x5 = new DeviceType("HyperBraille20x5", DeviceSerie.HyperBraille, 8, CellType.D2, 10, 1, false, false, 0, false);

            HyperBrailleS104x60 = new DeviceType("HyperBraille S 104x60", DeviceSerie.HyperBrailleS, 1, CellType.D2, 52, 12, true, true, 0, false);

            //Hyperflat-devices
            Hyperflat76x48 = new DeviceType("Hyperflat 76x48", DeviceSerie.Hyperflat, 1, CellType.OneOne, 76, 48, true, true, 0, false);
            Tactile2D = new DeviceType("Tactile2D 48x39", DeviceSerie.Tactile2D, 1, CellType.OneOne, 48, 39, true, true, 0, false);
            HyperBrailleF104x60 = new DeviceType("HyperBraille F 104x60", DeviceSerie.Hyperflat, 2, CellType.OneOne, 104, 60, true, true, 0, false);

            //Virtual-devices
            Virtual128x64 = new DeviceType("Virtual128x64", DeviceSerie.Virtual, 1, CellType.OneOne, 128, 64, true, true, 0, false);
            Virtual120x100 = new DeviceType("Virtual120x100", DeviceSerie.Virtual, 2, CellType.OneOne, 120, 100, true, true, 0, false);
            Virtual160x128 = new DeviceType("Virtual160x128", DeviceSerie.Virtual, 3, CellType.OneOne, 160, 128, true, true, 0, false);

            // Each number is 0x500 ORed with the cell count. All the counts are below 0x100, so
            // the low byte of the number equals the cell count; for example FlatPCB20 uses 0x514.
            FlatPCB6 = new DeviceType("FlatPCB6", DeviceSerie.BD, 0x500 | 6, CellType.Small, 6, 1, false, false, 1, false);
            FlatPCB8 = new DeviceType("FlatPCB8", DeviceSerie.BD, 0x500 | 8, CellType.Small, 8, 1, false, false, 1, false);
            FlatPCB12 = new DeviceType("FlatPCB12", DeviceSerie.BD, 0x500 | 12, CellType.Small, 12, 1, false, false, 1, false);
            FlatPCB14 = new DeviceType("FlatPCB14", DeviceSerie.BD, 0x500 | 14, CellType.Small, 14, 1, false, false, 1, false);
            FlatPCB16 = new DeviceType("FlatPCB16", DeviceSerie.BD, 0x500 | 16, CellType.Small, 16, 1, false, false, 1, false);
            FlatPCB20 = new DeviceType("FlatPCB20", DeviceSerie.BD, 0x500 | 20, CellType.Small, 20, 1, false, false, 1, false);
            FlatPCB32 = new DeviceType("FlatPCB32", DeviceSerie.BD, 0x500 | 32, CellType.Small, 32, 1, false, false, 1, false);
            FlatPCB40 = new DeviceType("FlatPCB40", DeviceSerie.BD, 0x500 | 40, CellType.Small, 40, 1, false, false, 1, false);

            // Here the per-model number equals the cell count.
            BDIII20 = new DeviceType("BD III 20", DeviceSerie.III, 20, CellType.Small, 20, 1, false, true, 1, false);
            BDIII32 = new DeviceType("BD III 32", DeviceSerie.III, 32, CellType.Small, 32, 1, false, true, 1, false);
            BDIII40 = new DeviceType("BD III 40", DeviceSerie.III, 40, CellType.Small, 40, 1, false, true, 1, false);

            // Any public static DeviceType field added to the class joins this list automatically.
            // A field left unassigned would add null, and FromID would then throw when it reads
            // dt._id.
            ArrayList arr = new ArrayList();
            Type thisType = typeof(DeviceType);
            foreach(System.Reflection.FieldInfo fi in thisType.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public))
            {
                // Matching on the exact field type keeps the DeviceTypes field itself out of the
                // list, since its declared type is IEnumerable.
                if(fi.FieldType == thisType)
                {
                    // Static fields have no instance, so null is passed as the target.
                    arr.Add(fi.GetValue(null));
                }
            }
            DeviceTypes = arr;
        }

        /// <summary>
        /// Does a linear scan of DeviceTypes and returns the first entry whose ID equals the
        /// argument, or null when none matches. If two models shared an ID, the result would depend
        /// on the order reflection returned the fields.
        /// </summary>
        public static DeviceType FromID(int id)
        {
            foreach(DeviceType dt in DeviceTypes)
            {
                if (dt._id == id) return dt;
            }
            return null;
        }

        /// <summary>
        /// The number argument is not stored separately; it lives only inside _id, merged with the
        /// serie value.
        /// </summary>
        private DeviceType(string name, DeviceSerie serie, int number, CellType cellTyp, int cellCountX, int cellCountY, bool hasTouches, bool hasKeys, int iabCountPerCell, bool usePWM)
        {
            _name = name;
            _serie = serie;
            // A bitwise OR, not an addition, so bits set in both the serie value and the number
            // merge rather than carry.
            _id = (int)serie | number;
            // Both flags test the combined ID, so a bit supplied by the serie value would set them
            // as well as one supplied by the number.
            _isFlatSerie = (_id & 0x400) != 0;
            _isP16 = (_id & 0x800) != 0;
            IsFlatPCBSerie = ((_id & 0x500) != 0);
            _cellCountX = cellCountX;
            _cellCountY = cellCountY;
            _hasTouches = hasTouches;
            _hasKeys = hasKeys;
            _iabCountPerCell = iabCountPerCell;
            _usePWM = usePWM;

            // Pin counts scale each cell axis by the cell type's pins per cell, so a single cell
            // row still gets PinCountY pins in height.
            _pinCountX = cellCountX * cellTyp.PinCountX;
            _pinCountY = cellCountY * cellTyp.PinCountY;

            // Without touches, both touch counts keep their default of 0.
            if(hasTouches)
            {
                // Yields one touch for every two pins across, with integer division, so an odd pin
                // count drops the last pin.
                _touchCountX = _pinCountX / 2;
                // Dividing by PinCountY undoes the multiplication above, so this equals cellCountY
                // times the cell type's TouchCountY; for HyperBraille120x60 that is 12 times
                // CellType.D2.TouchCountY.
                _touchCountY = _pinCountY / cellTyp.PinCountY * cellTyp.TouchCountY;
            }
            // Built once here, after the touch counts are known. The ID is printed in uppercase
            // hex padded to at least four digits.
            _description = String.Format("ID:0x{0:X4}, Name:{1},  Cells:{2}x{3}, Pins:{4}x{5}, Touches:{6}x{7}", _id, _name, _cellCountX, _cellCountY, _pinCountX, _pinCountY, _touchCountX, _touchCountY);
        }

        /// <summary>
        /// All properties are get-only views of fields set in the constructor.
        /// </summary>
        public int ID { get { return _id; } }
        public string Name { get { return _name; } }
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

        public bool UsePWM { get { return _usePWM; } }
        public bool IsFlatSerie { get { return _isFlatSerie; } }
        public bool IsP16 { get { return _isP16; } }

        /// <summary>
        /// Reports pin dimensions rather than cell counts; for example BD40 gives its name followed
        /// by 40 times the Small cell's pin width by that cell's pin height.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0} ({1}x{2} pins)", _name, _pinCountX, _pinCountY);
        }
    }
}
