/*
 * Builds four lookup tables that map each pin coordinate (x and y from 0 to 255) to a byte index
 * and a single-bit mask in a 1440-byte output buffer, one table per bit layout. The static
 * constructor fills the static fields through Refresh, which can be called again to rebuild them.
 * ConvertPinsToValues and ConvertPinsToValuesRotated walk a pin grid and OR the mask of each
 * raised pin into its byte. ConvertToBigEndian reverses the bit order of a byte, and
 * CreateCodeSnipetBigEndian writes C# source for a table of all 256 reversed values.
 */
using System;
using System.Text;

namespace Ralnetec.ZALBEVIO {
  public class ValueTransformation {
    public static ValueTransformation HB;
    public static ValueTransformation Line;
    public static ValueTransformation LineBigEndian;
    public static ValueTransformation LineP16;

    /// <summary>
    /// Indexed [x, y]; each cell holds the target byte index and the one bit that pin sets there.
    /// </summary>
    protected PinInfo[,] _pinInfo;

    static ValueTransformation() {
      Refresh();
    }
    /// <summary>
    /// Each call replaces the four static fields with new tables, so a caller that kept an old
    /// reference keeps using the old table.
    /// </summary>
    public static void Refresh() {
      HB = CreateHyperBrailleTransformation();
      Line = CreateLineTransformation();
      LineBigEndian = CreateLineBigEndianTransformation();
      LineP16 = CreateLineP16Transformation();
    }
    private static ValueTransformation CreateHyperBrailleTransformation() {
      var pinInfo = new PinInfo[256, 256];
      for (int x = 0; x < 256; x++) {
        for (int y = 0; y < 256; y++) {
          PinInfo pi = new PinInfo();
          int pos = x / 2;
          int line = y / 5;
          int column01 = x % 2;
          int row = y % 5;
          int index = (line * 60 + pos) * 2;
          if (row == 0) {
            pi.Index = index + 1;
            if (column01 == 0)
              pi.Value = 1;
            else
              pi.Value = 2;
          } else if (row == 1) {
            pi.Index = index + 1;
            if (column01 == 0)
              pi.Value = 4;
            else
              pi.Value = 8;
          } else if (row == 2) {
            pi.Index = index + 1;
            if (column01 == 0)
              pi.Value = 16;
            else
              pi.Value = 32;
          } else if (row == 3) {
            pi.Index = index + 1;
            if (column01 == 0)
              pi.Value = 64;
            else
              pi.Value = 128;
          } else {
            pi.Index = index + 0;
            if (column01 == 0)
              pi.Value = 1;
            else
              pi.Value = 2;
          }
          pinInfo[x, y] = pi;
        }
      }
      return new ValueTransformation(pinInfo);
    }
    private static ValueTransformation CreateLineTransformation() {
      var pinInfo = new PinInfo[256, 256];
      for (int x = 0; x < 256; x++) {
        for (int y = 0; y < 256; y++) {
          PinInfo pi = new PinInfo();
          // Each pair of x columns shares byte x/2 whatever y is, and y%4 picks the bit. Example:
          // x=3, y=6 gives byte 1, row 2, right column, mask 32.
          int column = x / 2;
          int column01 = x % 2;
          int row = y % 4;
          int index = (column);
          if (row == 0) {
            pi.Index = index;
            if (column01 == 0)
              pi.Value = 1;
            else
              pi.Value = 8;
          } else if (row == 1) {
            pi.Index = index;
            if (column01 == 0)
              pi.Value = 2;
            else
              pi.Value = 16;
          } else if (row == 2) {
            pi.Index = index;
            if (column01 == 0)
              pi.Value = 4;
            else
              pi.Value = 32;
          } else {
            pi.Index = index;
            if (column01 == 0)
              pi.Value = 64;
            else
              pi.Value = 128;
          }
          pinInfo[x, y] = pi;
        }
      }
      return new ValueTransformation(pinInfo);
    }
    /// <summary>
    /// Every mask is ConvertToBigEndian of the Line mask at the same place, for example 1 becomes
    /// 128 and 16 becomes 8.
    /// </summary>
    private static ValueTransformation CreateLineBigEndianTransformation() {
      var pinInfo = new PinInfo[256, 256];
      for (int x = 0; x < 256; x++) {
        for (int y = 0; y < 256; y++) {
          PinInfo pi = new PinInfo();
          int column = x / 2;
          int column01 = x % 2;
          int row = y % 4;
          int index = (column);
          if (row == 0) {
            pi.Index = index;
            if (column01 == 0)
              pi.Value = 128;
            else
              pi.Value = 16;
          } else if (row == 1) {
            pi.Index = index;
            if (column01 == 0)
              pi.Value = 64;
            else
              pi.Value = 8;
          } else if (row == 2) {
            pi.Index = index;
            if (column01 == 0)
              pi.Value = 32;
            else
              pi.Value = 4;
          } else {
            pi.Index = index;
            if (column01 == 0)
              pi.Value = 2;
            else
              pi.Value = 1;
          }
          pinInfo[x, y] = pi;
        }
      }
      return new ValueTransformation(pinInfo);
    }
    /// <summary>
    /// The left column fills the low nibble (8, 4, 2, 1 from top to bottom) and the right column
    /// the high nibble (128, 64, 32, 16).
    /// </summary>
    private static ValueTransformation CreateLineP16Transformation() {
      var pinInfo = new PinInfo[256, 256];
      for (int x = 0; x < 256; x++) {
        for (int y = 0; y < 256; y++) {
          PinInfo pi = new PinInfo();
          int column = x / 2;
          int column01 = x % 2;
          int row = y % 4;
          int index = (column);
          if (row == 0) {
            pi.Index = index;
            if (column01 == 0)
              pi.Value = 8;
            else
              pi.Value = 128;
          } else if (row == 1) {
            pi.Index = index;
            if (column01 == 0)
              pi.Value = 4;
            else
              pi.Value = 64;
          } else if (row == 2) {
            pi.Index = index;
            if (column01 == 0)
              pi.Value = 2;
            else
              pi.Value = 32;
          } else {
            pi.Index = index;
            if (column01 == 0)
              pi.Value = 1;
            else
              pi.Value = 16;
          }
          pinInfo[x, y] = pi;
        }
      }
      return new ValueTransformation(pinInfo);
    }
    /// <summary>
    /// Protected, so instances come only from the factory methods.
    /// </summary>
    protected ValueTransformation(PinInfo[,] pinInfo) {
      _pinInfo = pinInfo;
    }
    /// <summary>
    /// Reads a CountX by CountY window of pins starting at the offsets, but looks up the table with
    /// window-relative coordinates, so the same pattern yields the same bytes at any offset. Bytes
    /// no raised pin reaches stay zero.
    /// </summary>
    public byte[] ConvertPinsToValues(PinArray pins, int offsetX, int offsetY) {
      int pinCountX = pins.CountX;
      int pinCountY = pins.CountY;
      byte[] result = new byte[1440];
      for (int pinIndexX = 0; pinIndexX < pinCountX; pinIndexX++) {
        for (int pinIndexY = 0; pinIndexY < pinCountY; pinIndexY++) {
          if (pins[offsetX + pinIndexX, offsetY + pinIndexY]) {
            PinInfo pi = _pinInfo[pinIndexX, pinIndexY];
            int index = pi.Index;
            // OR keeps the bits already set, because up to eight pins share one byte.
            result[index] = (byte)(result[index] | pi.Value);
          }
        }
      }
      return result;
    }
    /// <summary>
    /// Maps pin (x, y) to table cell (y, pinCountX-1-x), turning the grid a quarter turn before the
    /// lookup. Example with pinCountX=10: pin (9,0) uses table cell (0,0) and pin (0,3) uses cell
    /// (3,9).
    /// </summary>
    public byte[] ConvertPinsToValuesRotated(bool[,] pins, int pinCountX, int pinCountY) {
      byte[] result = new byte[1440];
      for (int pinIndexX = 0; pinIndexX < pinCountX; pinIndexX++) {
        for (int pinIndexY = 0; pinIndexY < pinCountY; pinIndexY++) {
          int tableX = pinIndexY;
          int tableY = pinCountX - 1 - pinIndexX;
          if (pins[pinIndexX, pinIndexY]) {
            PinInfo pi = _pinInfo[tableX, tableY];
            int index = pi.Index;
            result[index] = (byte)(result[index]| pi.Value);
          }
        }
      }
      return result;
    }
    /// <summary>
    /// Only the low 8 bits count and higher bits are dropped. Example: 3 (bits 1 and 2) becomes
    /// 0xC0, 192.
    /// </summary>
    public static int ConvertToBigEndian(int value) {
      byte result = 0;
      if ((value & 1) != 0) result |= 0x80;
      if ((value & 2) != 0) result |= 0x40;
      if ((value & 4) != 0) result |= 0x20;
      if ((value & 8) != 0) result |= 0x10;
      if ((value & 16) != 0) result |= 0x08;
      if ((value & 32) != 0) result |= 0x04;
      if ((value & 64) != 0) result |= 0x02;
      if ((value & 128) != 0) result |= 0x01;
      return result;
    }
    /// <summary>
    /// Element i of the written array is ConvertToBigEndian(i), so the text starts "byte[] ba = new
    /// byte[] {0,128,64,192,".
    /// </summary>
    public static string CreateCodeSnipetBigEndian() {
      var sb = new StringBuilder();
      
      sb.Append("byte[] ba = new byte[] {");
      for (int i = 0; i <= 255; i++) {
        int be = ConvertToBigEndian(i);
        sb.AppendFormat("{0},", be);
      }
      // Drops the comma after the last element before the closing brace.
      sb.Length -= 1;
      sb.Append("};");
      return sb.ToString();
    }
    protected struct PinInfo {
      public int Index;
      public byte Value;
      public override string ToString() {
        return String.Format("{0} {1}", Index, Value);
      }
    }
  }
}
