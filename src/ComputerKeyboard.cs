/*
 * Builds an in-memory map of a full-size keyboard with English and German labels.
 * ComputerKeyboard.Create lays keys out row by row in key units. It advances a cursor x0 by each
 * key's width and jumps it to fixed columns for the navigation block and number pad. Add turns
 * units into pixels with keySize and stores the key. ComputerKeyCollection keeps the keys in
 * insertion order and also in a 256-slot table indexed by virtual-key code. Keys sharing a code,
 * such as the two Shifts, the two Ctrls and the two Enters, all stay in the list, but the table
 * holds only the last one added.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
   #region Computer Key

   /// <summary>
   /// Holds one key's codes, its labels in both languages and its pixel rectangle;
   /// ComputerKeyboard.Add fills in the rectangle, not this constructor.
   /// </summary>
   public class ComputerKey
   {
      /// <summary>
      /// Layout number passed to Add; the values are not consecutive (14 and 29 are skipped, for
      /// instance) and play no part in lookups.
      /// </summary>
      public int Index;
      /// <summary>
      /// Windows virtual-key code, e.g. 65 for A; it indexes the collection's 256-slot table, so it
      /// must lie in 0 to 255.
      /// </summary>
      public int KeyCode;

      public string ShortcutTextEN;
      public string ShortcutTextDE;
      public string TextEN;
      public string TextDE;
      public string DescriptionEN;
      public string DescriptionDE;

      /// <summary>
      /// Pixel rectangle computed by Add from key units; Width and Height are one pixel short of
      /// the full unit size.
      /// </summary>
      public int X;
      public int Y;
      public int Width;
      public int Height;

      public bool IsPressed;
      public bool IsSelected;

      public ComputerKey(int index, int keyCode, string shortcutTextEN, string shortcutTextDE, string textEN, string textDE, string descriptionEN, string descriptionDE)
      {
         this.Index = index;
         this.KeyCode = keyCode;

         this.ShortcutTextEN = shortcutTextEN;
         this.ShortcutTextDE = shortcutTextDE;
         this.TextEN = textEN;
         this.TextDE = textDE;
         this.DescriptionEN = descriptionEN;
         this.DescriptionDE = descriptionDE;
      }

      public override string ToString()
      {
         return String.Format("Index={0} KeyCode={1} TextEN={2}", Index, KeyCode, TextEN);
      }
   }

   #endregion

   #region Keyboard

   public class ComputerKeyboard
   {
      #region Public Fields

      /// <summary>
      /// Pixel size of the whole board, set by Create: 24 × 35 = 840 wide and 8 × 35 = 280 high.
      /// </summary>
      public int Width;
      public int Height;
      /// <summary>
      /// The reference is readonly, but Create clears and refills its contents.
      /// </summary>
      public readonly ComputerKeyCollection Keys;

      #endregion

      #region Internal Fields

      /// <summary>
      /// Pixels per key unit; Create and Add both scale by it, so it must be set before Create
      /// runs.
      /// </summary>
      protected float keySize;

      #endregion

      #region Constructor

      public ComputerKeyboard()
      {
         this.Keys = new ComputerKeyCollection();
         this.keySize = 35;
         this.Create();
      }

      public override string ToString()
      {
         return String.Format("Width={0} Height={1} Keys={2}", Width, Height, Keys.Count);
      }

      #endregion

      #region Methods

      /// <summary>
      /// May be called again, because the collection is cleared first and keys are not duplicated.
      /// Each Add uses the current x0 and y0, and x0 then moves by that key's width.
      /// </summary>
      public void Create()
      {
         // Compute size
         this.Width = (int)(24 * this.keySize);
         this.Height = (int)(8 * this.keySize);

         // Build keyboard
         this.Keys.Clear();
         float x0;
         float y0;

         // Half-unit left margin where every row starts.
         float base_x = 0.5F;

         // Half-unit top margin for the function row.
         y0 = 0.5F;
         x0 = base_x;
         // Place keys
         this.Add(110, 27, "Esc", "Esc", "Esc", "Esc", "Escape", "Abbruchtaste", x0, y0, 1, 1);
         x0 += 1;
         // Extra unit of space after Esc: Esc ends at 1.5, so F1 starts at 2.5 units, which
         // truncates to 87 pixels.
         x0++; // F keys group
         this.Add(112, 112, "F1", "F1", "F1", "F1", "F1", "F1", x0, y0, 1, 1);
         x0++;
         this.Add(113, 113, "F2", "F2", "F2", "F2", "F2", "F2", x0, y0, 1, 1);
         x0++;
         this.Add(114, 114, "F3", "F3", "F3", "F3", "F3", "F3", x0, y0, 1, 1);
         x0++;
         this.Add(115, 115, "F4", "F4", "F4", "F4", "F4", "F4", x0, y0, 1, 1);
         x0++;
         // Half-unit gaps split F1–F4, F5–F8 and F9–F12 into groups of four.
         x0 += 0.5F; // F keys groups
         this.Add(116, 116, "F5", "F5", "F5", "F5", "F5", "F5", x0, y0, 1, 1);
         x0++;
         this.Add(117, 117, "F6", "F6", "F6", "F6", "F6", "F6", x0, y0, 1, 1);
         x0++;
         this.Add(118, 118, "F7", "F7", "F7", "F7", "F7", "F7", x0, y0, 1, 1);
         x0++;
         this.Add(119, 119, "F8", "F8", "F8", "F8", "F8", "F8", x0, y0, 1, 1);
         x0++;
         x0 += 0.5F; // F keys groups
         this.Add(120, 120, "F9", "F9", "F9", "F9", "F9", "F9", x0, y0, 1, 1);
         x0++;
         this.Add(121, 121, "F10", "F10", "F10", "F10", "F10", "F10", x0, y0, 1, 1);
         x0++;
         this.Add(122, 122, "F11", "F11", "F11", "F11", "F11", "F11", x0, y0, 1, 1);
         x0++;
         this.Add(123, 123, "F12", "F12", "F12", "F12", "F12", "F12", x0, y0, 1, 1);
         x0++;
         // The navigation block uses absolute columns 16 to 18, whatever x0 reached; the function
         // row ends at 15.5, leaving a half-unit gap.
         x0 = 16;
         this.Add(124, 42, "PrtScn", "Druck", "Print", "Druck", "Print Screen", "Druck", x0, y0, 1, 1);
         x0++;
         this.Add(125, 145, "Scrl Lock", "Rollen", "Scrl Lock", "Rollen", "Scroll", "Rollen", x0, y0, 1, 1);
         x0++;
         this.Add(126, 19, "Pause", "Pause", "Pause", "Pause", "Pause Break", "Pause", x0, y0, 1, 1);
         x0++;
         x0 = base_x;

         // A 1.6-unit step leaves a 0.6 gap below the function row and puts the number row at y
         // 2.1, which is 73 pixels.
         y0 += 1.6F;
         // Line 1
         this.Add(1, 220, "^", "^", "^", "^", "Oem5", "Oem5", x0, y0, 1, 1);
         x0++;
         this.Add(2, 49, "1", "1", "1", "1", "D1", "D1", x0, y0, 1, 1);
         x0++;
         this.Add(3, 50, "2", "2", "2", "2", "D2", "D2", x0, y0, 1, 1);
         x0++;
         this.Add(4, 51, "3", "3", "3", "3", "D3", "D3", x0, y0, 1, 1);
         x0++;
         this.Add(5, 52, "4", "4", "4", "4", "D4", "D4", x0, y0, 1, 1);
         x0++;
         this.Add(6, 53, "5", "5", "5", "5", "D5", "D5", x0, y0, 1, 1);
         x0++;
         this.Add(7, 54, "6", "6", "6", "6", "D6", "D6", x0, y0, 1, 1);
         x0++;
         this.Add(8, 55, "7", "7", "7", "7", "D7", "D7", x0, y0, 1, 1);
         x0++;
         this.Add(9, 56, "8", "8", "8", "8", "D8", "D8", x0, y0, 1, 1);
         x0++;
         this.Add(10, 57, "9", "9", "9", "9", "D9", "D9", x0, y0, 1, 1);
         x0++;
         this.Add(11, 48, "0", "0", "0", "0", "D0", "D0", x0, y0, 1, 1);
         x0++;
         this.Add(12, 219, "-", "ß", "-", "ß", "Open Brackets", "ß", x0, y0, 1, 1);
         x0++;
         this.Add(13, 221, "=", "´", "=", "´", "Gravis", "Gravis", x0, y0, 1, 1);
         x0++;
         this.Add(15, 8, "Backspace", "Rücktaste", "←", "←", "Backspace", "Rücktaste", x0, y0, 2, 1);
         // The number row also ends at 15.5: the 0.5 margin, 13 one-unit keys and 2 for Backspace.
         x0 +=2;
         x0 = 16;
         this.Add(75, 45, "Ins", "Einfg", "Ins", "Einfg", "Insert", "Einfg", x0, y0, 1, 1);
         x0++;
         this.Add(80, 36, "Home", "Pos1", "Home", "Pos1", "Home", "Pos1", x0, y0, 1, 1);
         x0++;
         this.Add(85, 33, "Page Up", "Bild auf", "PgUp", "Bild ↑", "Page Up", "Bild auf", x0, y0, 1, 1);
         x0++;
         // Number pad columns start at 19.5, half a unit after the navigation block, which ends at
         // 19.
         x0 = 19.5F;
         this.Add(90, 144, "Num Lock", "Num", "Num Lock", "Num", "Num-Lock", "Num-Taste", x0, y0, 1, 1);
         x0++;
         this.Add(95, 111, "/", "÷", "/", "÷", "Divide", "Schrägstrich", x0, y0, 1, 1);
         x0++;
         this.Add(100, 106, "*", "*", "*", "*", "Multiply", "Sternchen", x0, y0, 1, 1);
         x0++;
         this.Add(105, 109, "-", "-", "-", "-", "Substract", "Bindestrich-Minus", x0, y0, 1, 1);
         x0++;
         x0 = base_x;
         y0++;
         // Line 2
         this.Add(16, 9, "Tab", "Tab", "↹", "↹", "Tab", "Tab", x0, y0, 1.5F, 1);
         x0 += 1.5F;
         this.Add(17, 81, "Q", "Q", "Q", "Q", "Q", "Q", x0, y0, 1, 1);
         x0++;
         this.Add(18, 87, "W", "W", "W", "W", "W", "W", x0, y0, 1, 1);
         x0++;
         this.Add(19, 69, "E", "E", "E", "E", "E", "E", x0, y0, 1, 1);
         x0++;
         this.Add(20, 82, "R", "R", "R", "R", "R", "R", x0, y0, 1, 1);
         x0++;
         this.Add(21, 84, "T", "T", "T", "T", "T", "T", x0, y0, 1, 1);
         x0++;
         this.Add(22, 90, "Y", "Z", "Y", "Z", "Z", "Z", x0, y0, 1, 1);
         x0++;
         this.Add(23, 85, "U", "U", "U", "U", "U", "U", x0, y0, 1, 1);
         x0++;
         this.Add(24, 73, "I", "I", "I", "I", "I", "I", x0, y0, 1, 1);
         x0++;
         this.Add(25, 79, "O", "O", "O", "O", "O", "O", x0, y0, 1, 1);
         x0++;
         this.Add(26, 80, "P", "P", "P", "P", "P", "P", x0, y0, 1, 1);
         x0++;
         this.Add(27, 186, "[", "Ü", "[", "Ü", "Ü", "Ü", x0, y0, 1, 1);
         x0++;
         this.Add(28, 187, "]", "+", "]", "+", "Plus", "Plus", x0, y0, 1, 1);
         x0++;
         // This Enter ends the row at 15.5: the 0.5 margin, 1.5 for Tab, 12 one-unit keys and 1.5
         // for Enter.
         this.Add(43, 13, "Enter", "Eingabe", "↵", "↵", "Return", "Eingabetaste", x0, y0, 1.5F, 1);
         x0 += 1.5F;
         x0 = 16;
         this.Add(76, 46, "Delete", "Entf", "Del", "Entf", "Delete", "Entfernen-Taste", x0, y0, 1, 1);
         x0++;
         this.Add(81, 35, "End", "Ende", "End", "Ende", "End", "Ende", x0, y0, 1, 1);
         x0++;
         this.Add(86, 34, "Page Down", "Bild ab", "PgDn", "Bild ↓", "Page down", "Bild ab", x0, y0, 1, 1);
         x0++;
         x0 = 19.5F;
         this.Add(91, 103, "7", "7", "7", "7", "NumPad 7", "Ziffernblock 7", x0, y0, 1, 1);
         x0++;
         this.Add(96, 104, "8", "8", "8", "8", "NumPad 8", "Ziffernblock 8", x0, y0, 1, 1);
         x0++;
         this.Add(101, 105, "9", "9", "9", "9", "NumPad 9", "Ziffernblock 9", x0, y0, 1, 1);
         x0++;
         // Two units high, so it also covers the next row at column 22.5, where that row adds no
         // key.
         this.Add(106, 107, "+", "+", "+", "+", "Add", "Ziffernblock Plus", x0, y0, 1, 2);
         x0++;
         x0 = base_x;
         y0++;
         // Line 3
         this.Add(30, 20, "Caps Lock", "Feststelltaste", "⇩", "⇩", "Caps Lock", "Feststelltaste", x0, y0, 1.75F, 1);
         x0 += 1.75F;
         this.Add(31, 65, "A", "A", "A", "A", "A", "A", x0, y0, 1, 1);
         x0++;
         this.Add(32, 83, "S", "S", "S", "S", "S", "S", x0, y0, 1, 1);
         x0++;
         this.Add(33, 68, "D", "D", "D", "D", "D", "D", x0, y0, 1, 1);
         x0++;
         this.Add(34, 70, "F", "F", "F", "F", "F", "F", x0, y0, 1, 1);
         x0++;
         this.Add(35, 71, "G", "G", "G", "G", "G", "G", x0, y0, 1, 1);
         x0++;
         this.Add(36, 72, "H", "H", "H", "H", "y", "y", x0, y0, 1, 1);
         x0++;
         this.Add(37, 74, "J", "J", "J", "J", "J", "J", x0, y0, 1, 1);
         x0++;
         this.Add(38, 75, "K", "K", "K", "K", "K", "K", x0, y0, 1, 1);
         x0++;
         this.Add(39, 76, "L", "L", "L", "L", "L", "L", x0, y0, 1, 1);
         x0++;
         this.Add(40, 192, ";", "Ö", ";", "Ö", "Semicolon", "Ö", x0, y0, 1, 1);
         x0++;
         this.Add(41, 222, "'", "Ä", "'", "Ä", "Quotes", "Ä", x0, y0, 1, 1);
         x0++;
         this.Add(42, 191, "\\", "#", "\\", "#", "Backslash", "Ä", x0, y0, 1, 1);
         x0++;
         x0 = 19.5F;
         this.Add(92, 100, "4", "4", "4", "4", "NumPad 4", "Ziffernblock 4", x0, y0, 1, 1);
         x0++;
         this.Add(97, 101, "5", "5", "5", "5", "NumPad 5", "Ziffernblock 5", x0, y0, 1, 1);
         x0++;
         this.Add(102, 102, "6", "6", "6", "6", "NumPad 6", "Ziffernblock 6", x0, y0, 1, 1);
         x0++;
         x0 = base_x;
         y0++;
         // Line 4
         this.Add(44, 16, "Shift", "Umschalttaste", "⇧", "⇧", "Left Shift", "Linke Umschalttaste", x0, y0, 1.25F, 1);
         x0 += 1.25F;
         this.Add(45, 226, "\\", "<", "\\", "<", "Backslash", "Vergleichszeichen", x0, y0, 1, 1);
         x0++;
         this.Add(46, 89, "Z", "Y", "Z", "Y", "Y", "Y", x0, y0, 1, 1);
         x0++;
         this.Add(47, 88, "X", "X", "X", "X", "X", "X", x0, y0, 1, 1);
         x0++;
         this.Add(48, 67, "C", "C", "C", "C", "C", "C", x0, y0, 1, 1);
         x0++;
         this.Add(49, 86, "V", "V", "V", "V", "V", "V", x0, y0, 1, 1);
         x0++;
         this.Add(50, 66, "B", "B", "B", "B", "B", "B", x0, y0, 1, 1);
         x0++;
         this.Add(51, 78, "N", "N", "N", "N", "N", "N", x0, y0, 1, 1);
         x0++;
         this.Add(52, 77, "M", "M", "M", "M", "M", "M", x0, y0, 1, 1);
         x0++;
         this.Add(53, 188, ",", ",", ",", ",", "Comma", "Komma", x0, y0, 1, 1);
         x0++;
         this.Add(54, 190, ".", ".", ".", ".", "Period", "Punkt", x0, y0, 1, 1);
         x0++;
         this.Add(55, 189, "/", "-", "/", "-", "Slash", "Minus", x0, y0, 1, 1);
         x0++;
         this.Add(57, 16, "Shift", "Umschalttaste", "⇧", "⇧", "Right Shift", "Rechte Umschalttaste", x0, y0, 2.75F, 1);
         x0 += 2.75F;
         // Skipping column 16 puts Up at 17, above the Down arrow added in the bottom row.
         x0 = 16;
         x0++;
         this.Add(83, 38, "Up arrow", "Oben", "↑", "↑", "Up", "Oben", x0, y0, 1, 1);
         x0++;
         x0 = 19.5F;
         this.Add(93, 97, "1", "1", "1", "1", "NumPad 1", "Ziffernblock 1", x0, y0, 1, 1);
         x0++;
         this.Add(98, 98, "2", "2", "2", "2", "NumPad 2", "Ziffernblock 2", x0, y0, 1, 1);
         x0++;
         this.Add(103, 99, "3", "3", "3", "3", "NumPad 3", "Ziffernblock 3", x0, y0, 1, 1);
         x0++;
         // The number pad Enter is two rows high and shares virtual-key code 13 with the main
         // Enter, so the code table keeps only this one.
         this.Add(108, 13, "Enter", "Eingabe", "↵", "↵", "NumPad Return", "Ziffernblock Eingabetaste", x0, y0, 1, 2);
         x0++;
         x0 = base_x;
         y0++;
         // Line 5
         this.Add(58, 17, "Ctl", "Strg", "Ctl", "Strg", "Left Control key", "Linke Strg", x0, y0, 1.5F, 1);
         x0 += 1.5F;
         this.Add(59, 91, "Win", "Win", "Win", "Win", "Left Win Key", "Linke Windows-Taste", x0, y0, 1.25F, 1);
         x0 += 1.25F;
         this.Add(60, 18, "Alt", "Alt", "Alt", "Alt", "Menu", "Linke Alt-Taste", x0, y0, 1.25F, 1);
         x0 += 1.25F;
         // Widths in this row add up to 15 units after the 0.5 margin, so it ends at 15.5 like the
         // rows above.
         this.Add(61, 32, "Spacebar", "Leertaste", " ", " ", "Space", "Leertaste", x0, y0, 5.75F, 1);
         x0 += 5.75F;
         this.Add(62, 165, "AltGr", "AltGr", "Alt Gr", "Alt Gr", "Menu", "Rechte Alt-Taste", x0, y0, 1.25F, 1);
         x0 += 1.25F;
         this.Add(63, 92, "Win", "Win", "Win", "Win", "Right Win key", "Rechte Windows-Taste", x0, y0, 1.25F, 1);
         x0 += 1.25F;
         this.Add(64, 93, "Menu", "Menu", "Menu", "Menu", "Applications key", "Anwendungstaste", x0, y0, 1.25F, 1);
         x0 += 1.25F;
         this.Add(65, 17, "Ctrl", "Strg", "Ctrl", "Strg", "Right Control", "Rechte Strg", x0, y0, 1.5F, 1);
         x0 += 1.5F;
         x0 = 16;
         this.Add(79, 37, "Left arrow", "Nach links", "←", "←", "Links", "Nach Links Taste", x0, y0, 1, 1);
         x0++;
         this.Add(84, 40, "Down arrow", "Nach unten", "↓", "↓", "Unten", "Nach Unten Taste", x0, y0, 1, 1);
         x0++;
         this.Add(89, 39, "Right arrow", "Nach rechts", "→", "→", "Rechts", "Nach Rechts Taste", x0, y0, 1, 1);
         x0++;
         x0 = 19.5F;
         // Number pad 0 spans two columns, 19.5 to 21.5, so the decimal key sits at 21.5.
         this.Add(99, 96, "0", "0", "0", "0", "NumPad 0", "Ziffernblock 0", x0, y0, 2, 1);
         x0 += 2;
         this.Add(104, 110, ".", ",", ".", ",", "NumPad Decimal", "Ziffernblock Komma", x0, y0, 1, 1);
      }

      /// <summary>
      /// Scales unit position and size by keySize and truncates to whole pixels; the size loses one
      /// pixel so neighbouring keys keep a gap. A 1-unit key at (0.5, 0.5) gets X = Y = 17 and
      /// Width = Height = 34, and the 5.75-unit Spacebar gets Width 200.
      /// </summary>
      protected void Add(int index, int keyCode, string shortcutTextEN, string shortcutTextDE, string textEN, string textDE, string descriptionEN, string descriptionDE, float x, float y, float w, float h)
      {
         ComputerKey ck = new ComputerKey(index, keyCode, shortcutTextEN, shortcutTextDE, textEN, textDE, descriptionEN, descriptionDE);
         ck.X = (int)(x * this.keySize);
         ck.Y = (int)(y * this.keySize);
         ck.Width = (int)(w * this.keySize - 1);
         ck.Height = (int)(h * this.keySize - 1);

         this.Keys.Add(ck);
      }

      #endregion
   }

   #endregion

   #region Collection

   /// <summary>
   /// Two views of the same keys: _list in insertion order for enumeration and indexing, and _keys
   /// by virtual-key code for GetByVirtualKeyCode.
   /// </summary>
   public class ComputerKeyCollection : IEnumerable
   {
      protected ArrayList _list;
      protected ComputerKey[] _keys;

      public ComputerKeyCollection()
      {
         _list = new ArrayList();
         // One slot for each virtual-key code from 0 to 255.
         _keys = new ComputerKey[256];
      }

      public void Clear()
      {
         _list.Clear();
         // A fresh table empties every code slot along with the list.
         _keys = new ComputerKey[256];
      }

      public int Add(ComputerKey key)
      {
         // The table write comes first, so a KeyCode outside 0 to 255 throws before the list
         // changes. A repeated code replaces the earlier key in the table while the list keeps
         // both. Returns the list position.
         _keys[key.KeyCode] = key;
         return _list.Add(key);
      }

      #region Enumeration

      public IEnumerator GetEnumerator()
      {
         // Enumerates every added key in insertion order, including keys that share a code.
         return _list.GetEnumerator();
      }

      public int Count
      {
         get {return _list.Count;}
      }
      /// <summary>
      /// Position in insertion order, not the key's Index or KeyCode.
      /// </summary>
      public ComputerKey this[int index]
      {
         get {return (ComputerKey)_list[index];}
      }
      /// <summary>
      /// Null for a code with no key, e.g. 0; 16 returns the right Shift, the last Shift added.
      /// </summary>
      public ComputerKey GetByVirtualKeyCode(int vk)
      {
         return _keys[vk];
      }
      #endregion

      public override string ToString()
      {
         return String.Format("Count={0}", _list.Count);
      }
   }

   #endregion

}
