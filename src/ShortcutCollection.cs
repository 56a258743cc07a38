/*
 * Keeps the table that turns chords pressed on the device into either injected keyboard input or
 * screen-capture commands. The constructor fills two 256-entry name tables, one for device key
 * codes and one for virtual key codes, and then Create loads the built-in shortcuts, each of which
 * renders its texts from these tables. Execute takes the pressed keys, gets their hash, finds the
 * first shortcut whose sorted chord equals it, and either sends its virtual keys through
 * InputInjector or runs its action. Nothing happens until Active is set to true. A small recorder
 * collects key codes and renders them with the same virtual-key names.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using Ralnetec.ZALBEVIO;

namespace Ralnetec.ZALBEVIO {
  /// <summary>
  /// Summary description for ShortcutCollection.
  /// </summary>
  public class ShortcutCollection : IEnumerable {
    #region Fields
    /// <summary>
    /// Kept in insertion order; Find scans it front to back, so earlier entries win over later ones
    /// with the same chord.
    /// </summary>
    protected ArrayList _shortcuts;

    /// <summary>
    /// Master switch for Execute; it is false after construction, so callers must set it before any
    /// chord has an effect. Each Shortcut also has its own Active flag, which Execute checks as
    /// well.
    /// </summary>
    public bool Active;
    /// <summary>
    /// Indexed by device key code; codes with no DeviceKey stay null and render as empty text.
    /// </summary>
    public string[] DeviceKeysText;
    /// <summary>
    /// Indexed by virtual key code and filled with each computer key's German shortcut text.
    /// </summary>
    public string[] VirtualKeysText;
    #endregion
    #region Virtual Keys
    /// <summary>
    /// Windows virtual-key codes, written into Shortcut.VirtualKeys and looked up in
    /// VirtualKeysText.
    /// </summary>
    public const byte VK_Win = 91;
    /// <summary>
    /// Same code as VK_INSERT, so either name produces the same key.
    /// </summary>
    public const byte VK_NVDA = 45;
    public const byte VK_INSERT = 45;
    public const byte VK_DELETE = 46;
    public const byte VK_TAB = 9;
    public const byte VK_Return = 13;
    public const byte VK_Shift = 16;
    /// <summary>
    /// Code 17 is the Windows Control key; Create uses this name for every Ctrl combination.
    /// </summary>
    public const byte VK_Strg = 17;
    public const byte VK_Alt = 18;
    public const byte VK_Esc = 27;
    public const byte VK_SPACE = 32;
    public const byte VK_PRIOR = 33;
    public const byte VK_NEXT = 34;
    public const byte VK_END = 35;
    public const byte VK_HOME = 36;
    public const byte VK_Left = 37;
    public const byte VK_Up = 38;
    public const byte VK_Right = 39;
    public const byte VK_Down = 40;
    public const byte VK_MULTIPLY = 106;
    public const byte VK_ADD = 107;
    public const byte VK_SUBTRACT = 109;
    public const byte VK_DIVIDE = 111;
    public const byte VK_OEM_102 = 226;
    /// <summary>
    /// Right Alt; Create pairs it with a second key for characters such as '@' (VK_Q) and '€'
    /// (VK_E).
    /// </summary>
    public const byte VK_RMENU = 165;
    public const byte VK_OEM_5 = 220; // ^°
    public const byte VK_OEM_4 = 219; // ß?\
    public const byte VK_OEM_6 = 221; // ´`
    public const byte VK_BACK = 8;
    public const byte VK_OEM_1 = 186; // üÜ
    public const byte VK_OEM_PLUS = 187; // +*~
    public const byte VK_OEM_3 = 192; // öÖ
    public const byte VK_OEM_7 = 222; // äÄ
    public const byte VK_OEM_2 = 191; // #'
    public const byte VK_OEM_COMMA = 188; // ,;
    public const byte VK_OEM_PERIOD = 190; // .:
    public const byte VK_OEM_MINUS = 189; // -_

    /// <summary>
    /// Letters and digits use their ASCII upper-case and digit codes, e.g. VK_A = 65 = 'A'.
    /// </summary>
    public const byte VK_A = 65;
    public const byte VK_B = 66;
    public const byte VK_C = 67;
    public const byte VK_D = 68;
    public const byte VK_E = 69;
    public const byte VK_F = 70;
    public const byte VK_G = 71;
    public const byte VK_H = 72;
    public const byte VK_I = 73;
    public const byte VK_J = 74;
    public const byte VK_K = 75;
    public const byte VK_L = 76;
    public const byte VK_M = 77;
    public const byte VK_N = 78;
    public const byte VK_O = 79;
    public const byte VK_P = 80;
    public const byte VK_Q = 81;
    public const byte VK_R = 82;
    public const byte VK_S = 83;
    public const byte VK_T = 84;
    public const byte VK_U = 85;
    public const byte VK_V = 86;
    public const byte VK_W = 87;
    public const byte VK_X = 88;
    public const byte VK_Y = 89;
    public const byte VK_Z = 90;

    public const byte VK_0 = 48;
    public const byte VK_1 = 49;
    public const byte VK_2 = 50;
    public const byte VK_3 = 51;
    public const byte VK_4 = 52;
    public const byte VK_5 = 53;
    public const byte VK_6 = 54;
    public const byte VK_7 = 55;
    public const byte VK_8 = 56;
    public const byte VK_9 = 57;


    public const byte VK_F1 = 112;
    public const byte VK_F2 = 113;
    public const byte VK_F3 = 114;
    public const byte VK_F4 = 115;
    public const byte VK_F5 = 116;
    public const byte VK_F6 = 117;
    public const byte VK_F7 = 118;
    public const byte VK_F8 = 119;
    public const byte VK_F9 = 120;
    public const byte VK_F10 = 121;
    public const byte VK_F11 = 122;
    public const byte VK_F12 = 123;
    #endregion
    #region Extendet Virtual Keys
    /// <summary>
    /// Codes for the device's own keys, used in the chords of Create and looked up in
    /// DeviceKeysText. They share a byte range with the virtual keys, e.g. RT = 222 = VK_OEM_7, but
    /// each kind goes to its own table, so the overlap does not clash.
    /// </summary>
    public const byte B1 = 200;
    public const byte B2 = 201;
    public const byte B3 = 202;
    public const byte B4 = 203;
    public const byte B5 = 204;
    public const byte B6 = 205;
    public const byte B7 = 206;
    public const byte B8 = 207;
    public const byte LT = 214;
    public const byte RT = 222;
    public const byte LLeft = 209;
    public const byte LUp = 208;
    public const byte LRight = 211;
    public const byte LDown = 210;
    public const byte LSelect = 212;
    public const byte RLeft = 217;
    public const byte RUp = 216;
    public const byte RRight = 219;
    public const byte RDown = 218;
    public const byte RSelect = 220;

    public const byte LGesture = 239;
    public const byte RGesture = 240;

    public const byte LZoomUp = 224;
    public const byte LZoomDown = 225;
    public const byte RZoomUp = 226;
    public const byte RZoomDown = 227;
    public const byte MoveUp = 228;
    public const byte MoveLeft = 229;
    public const byte MoveDown = 230;
    public const byte MoveRight = 231;

    /// <summary>
    /// These device function keys (241 to 246) are distinct from VK_F1 to VK_F6 (112 to 117).
    /// Create binds them to actions, and F1 also appears in the Alt+Tab and Strg+Tab chords.
    /// </summary>
    public const byte F1 = 241;
    public const byte F2 = 242;
    public const byte F3 = 243;
    public const byte F4 = 244;
    public const byte F5 = 245;
    public const byte F6 = 246;

    #endregion
    #region Constructor
    /// <summary>
    /// Reads Program.ComputerKeyboard.Keys, so that object must exist before any collection is
    /// built.
    /// </summary>
    public ShortcutCollection() {
      _shortcuts = new ArrayList();
      _records = new ArrayList();

      // 256 entries give a slot for every byte value; slots with no key stay null.
      DeviceKeysText = new string[256];
      DeviceKeyCollection deviceKeys = new DeviceKeyCollection();
      foreach (DeviceKey key in deviceKeys) {
        // A later key with the same Index overwrites the earlier name; the same holds for KeyCode
        // in the virtual table.
        DeviceKeysText[key.Index] = key.Name;
      }

      VirtualKeysText = new string[256];
      ComputerKeyCollection keys = Program.ComputerKeyboard.Keys;
      foreach (ComputerKey key in keys) {
        VirtualKeysText[key.KeyCode] = key.ShortcutTextDE;
      }

      // Execute ignores all chords until the owner sets this to true.
      Active = false;
      // Runs last because each Shortcut created there builds its display texts from DeviceKeysText
      // and VirtualKeysText.
      Create();
    }
    #endregion
    #region Create
    /// <summary>
    /// Rebuilds the built-in table from scratch. The Shortcut constructor sorts each chord array in
    /// place, so the order written here affects only DeviceKeysText; e.g. Esc { B3, LT } is stored
    /// with Hash { 202, 214 }. If two entries share a sorted chord, Find returns the earlier one.
    /// </summary>
    protected void Create() {
      // Clearing first lets Create be called again without doubling every entry.
      _shortcuts.Clear();
      Add("Esc", new byte[] { B3, LT }, new byte[] { VK_Esc });

      // F1 to F10 reuse the chords of the letters a to j below with LT added, e.g. F10 is j { B2,
      // B4, B5 } plus LT. F11 and F12 add LT to the single keys B2 and B4.
      Add("F1", new byte[] { LT, B1 }, new byte[] { VK_F1 });
      Add("F2", new byte[] { LT, B1, B2 }, new byte[] { VK_F2 });
      Add("F3 (Search)", "F3 (Suchen)", "F3 (Buscar)", new byte[] { LT, B1, B4 }, new byte[] { VK_F3 });
      Add("F4", new byte[] { LT, B1, B4, B5 }, new byte[] { VK_F4 });
      Add("F5", new byte[] { LT, B1, B5 }, new byte[] { VK_F5 });
      Add("F6 (url)", "F6 (Url)", "F6 (Url)", new byte[] { LT, B1, B2, B4 }, new byte[] { VK_F6 });
      Add("F7", new byte[] { LT, B1, B2, B4, B5 }, new byte[] { VK_F7 });
      Add("F8", new byte[] { LT, B1, B2, B5 }, new byte[] { VK_F8 });
      Add("F9", new byte[] { LT, B2, B4 }, new byte[] { VK_F9 }); 
      Add("F10", new byte[] { LT, B2, B4, B5 }, new byte[] { VK_F10 }); 
      Add("F11", new byte[] { LT, B2 }, new byte[] { VK_F11 }); 
      Add("F12", new byte[] { LT, B4 }, new byte[] { VK_F12 });

      // Multi-key outputs are passed to InputInjector.KeyPress as listed, e.g. '^' sends {
      // VK_OEM_5, VK_SPACE } and '°' sends { VK_Shift, VK_OEM_5 }.
      Add("^", new byte[] { B2, B3, B4, B6, B7 }, new byte[] { VK_OEM_5, VK_SPACE });
      Add("°", new byte[] { B4, B5, B6, B8 }, new byte[] { VK_Shift, VK_OEM_5});

      // Digits 1 to 9 reuse the chords of a to i with B6 added, e.g. '1' is a { B1 } plus B6. '0'
      // does not follow this pattern.
      Add("1", new byte[] { B1, B6 }, new byte[] { VK_1 });
      Add("!", new byte[] { B5 }, new byte[] { VK_Shift, VK_1 });
      Add("2", new byte[] { B1, B2, B6 }, new byte[] { VK_2 });
      Add("\"", new byte[] { B4 }, new byte[] { VK_Shift, VK_2 });
      Add("²", new byte[] { B1, B2, B8 }, new byte[] { VK_RMENU, VK_2 });
      Add("3", new byte[] { B1, B4, B6 }, new byte[] { VK_3 });
      Add("§", new byte[] { B3, B5, B7 }, new byte[] { VK_Shift, VK_3 });
      Add("³", new byte[] { B1, B4, B8 }, new byte[] { VK_RMENU, VK_3 });
      Add("4", new byte[] { B1, B4, B5, B6 }, new byte[] { VK_4 });
      Add("$", new byte[] { B4, B6 }, new byte[] { VK_Shift, VK_4 });
      Add("5", new byte[] { B1, B5, B6 }, new byte[] { VK_5 });
      Add("%", new byte[] { B1, B2, B3, B4, B5, B6 }, new byte[] { VK_Shift, VK_5 });
      Add("6", new byte[] { B1, B2, B4, B6 }, new byte[] { VK_6 });
      Add("&", new byte[] { B1, B2, B3, B4, B6 }, new byte[] { VK_Shift, VK_6 });
      Add("7", new byte[] { B1, B2, B4, B5, B6 }, new byte[] { VK_7 });
      Add("{", new byte[] { B1, B2, B3, B5, B6 }, new byte[] { VK_RMENU, VK_7 });
      Add("/", new byte[] { B2, B5, B6 }, new byte[] { VK_DIVIDE });
      Add("8", new byte[] { B1, B2, B5, B6 }, new byte[] { VK_8 });
      Add("(", new byte[] { B2, B3, B6 }, new byte[] { VK_Shift, VK_8 });
      Add("[", new byte[] { B1, B2, B3, B5, B6, B7 }, new byte[] { VK_RMENU, VK_8 });
      Add("9", new byte[] { B2, B4, B6 }, new byte[] { VK_9 });
      Add(")", new byte[] { B3, B5, B6 }, new byte[] { VK_Shift, VK_9 });
      Add("]", new byte[] { B2, B3, B4, B5, B6, B7 }, new byte[] { VK_RMENU, VK_9 });
      Add("0", new byte[] { B3, B4, B6 }, new byte[] { VK_0 });
      Add("=", new byte[] { B2, B3, B5, B6 }, new byte[] { VK_Shift, VK_0 });
      Add("}", new byte[] { B2, B3, B4, B5, B6 }, new byte[] { VK_RMENU, VK_0 });
      Add("ß", new byte[] { B3, B4, B5, B6, B8 }, new byte[] { VK_OEM_4 });
      Add("?", new byte[] { B2, B6 }, new byte[] { VK_Shift, VK_OEM_4 });
      Add("\\", new byte[] { B3, B4, B7 }, new byte[] { VK_RMENU, VK_OEM_4 });
      Add("´", new byte[] { B5, B6, B8 }, new byte[] { VK_OEM_6 });
      Add("`", new byte[] { B3, B4, B5 }, new byte[] { VK_Shift, VK_OEM_6 });
      // Backspace has two chords, this B-key pattern and LT with RT together, and each is its own
      // Shortcut with the same names.
      Add("Backspace", "Backspace", "Backspace", new byte[] { B1, B2, B5, B7, B8 }, new byte[] { VK_BACK });
      Add("Backspace", "Backspace", "Backspace", new byte[] { LT, RT }, new byte[] { VK_BACK });

      // Find compares the whole chord, so LT with LZoomUp { 214, 224 } gives Tab here, while
      // LZoomUp alone, further down, runs ZoomUp.
      Add("Nächster", "Tab", "Tab", new byte[] { LT, LZoomUp }, new byte[] { VK_TAB });
      Add("Vorheriger", "Shift+Tab", "Shift+Tab", new byte[] { LT, LZoomDown }, new byte[] { VK_Shift, VK_TAB });
      // B4 with F1 { 203, 241 } sends Alt+Tab, while F1 alone runs the Geste action.
      Add("Alt+Tab", "Alt+Tab", "Alt+Tab", new byte[] { B4, F1 }, new byte[] { VK_Alt, VK_TAB });
      Add("Strg+Tab", "Strg+Tab", "Strg+Tab", new byte[] { B6, F1 }, new byte[] { VK_Strg, VK_TAB });

      // Each upper-case letter a to z below uses its lower-case chord plus B7 and sends VK_Shift
      // before the letter, e.g. 'q' { B1 to B5 } and 'Q' { B1 to B5, B7 }.
      Add("q", new byte[] { B1, B2, B3, B4, B5 }, new byte[] { VK_Q });
      Add("Q", new byte[] { B1, B2, B3, B4, B5, B7 }, new byte[] { VK_Shift, VK_Q });
      Add("@", new byte[] { B3, B4, B5, B7 }, new byte[] { VK_RMENU, VK_Q });

      Add("w", new byte[] { B2, B4, B5, B6 }, new byte[] { VK_W });
      Add("W", new byte[] { B2, B4, B5, B6, B7 }, new byte[] { VK_Shift, VK_W });

      Add("e", new byte[] { B1, B5 }, new byte[] { VK_E });
      Add("E", new byte[] { B1, B5, B7 }, new byte[] { VK_Shift, VK_E });
      Add("€", new byte[] { B4, B5, B7 }, new byte[] { VK_RMENU, VK_E });

      Add("r", new byte[] { B1, B2, B3, B5 }, new byte[] { VK_R });
      Add("R", new byte[] { B1, B2, B3, B5, B7 }, new byte[] { VK_Shift, VK_R });

      Add("t", new byte[] { B2, B3, B4, B5 }, new byte[] { VK_T });
      Add("T", new byte[] { B2, B3, B4, B5, B7 }, new byte[] { VK_Shift, VK_T });

      Add("z", new byte[] { B1, B3, B5, B6 }, new byte[] { VK_Z });
      Add("Z", new byte[] { B1, B3, B5, B6, B7 }, new byte[] { VK_Shift, VK_Z });

      Add("u", new byte[] { B1, B3, B6 }, new byte[] { VK_U });
      Add("U", new byte[] { B1, B3, B6, B7 }, new byte[] { VK_Shift, VK_U });

      Add("i", new byte[] { B2, B4 }, new byte[] { VK_I });
      Add("I", new byte[] { B2, B4, B7 }, new byte[] { VK_Shift, VK_I });

      Add("o", new byte[] { B1, B3, B5 }, new byte[] { VK_O });
      Add("O", new byte[] { B1, B3, B5, B7 }, new byte[] { VK_Shift, VK_O });

      Add("p", new byte[] { B1, B2, B3, B4 }, new byte[] { VK_P });
      Add("P", new byte[] { B1, B2, B3, B4, B7 }, new byte[] { VK_Shift, VK_P });

      Add("ü", new byte[] { B1, B2, B5, B6, B8 }, new byte[] { VK_OEM_1 });
      Add("Ü", new byte[] { B2, B3, B6, B8 }, new byte[] { VK_Shift, VK_OEM_1 });

      Add("+", new byte[] { B2, B3, B5 }, new byte[] { VK_ADD });
      Add("*", new byte[] { B3, B5 }, new byte[] { VK_MULTIPLY });
      Add("~", new byte[] { B2, B3, B4, B6 }, new byte[] { VK_RMENU, VK_OEM_PLUS });

      // LSelect and RSelect each get an entry with the same output; Space, the arrows and the zoom
      // actions are paired the same way.
      Add("Enter", "Eingabetaste", "Enter", new byte[] { LSelect }, new byte[] { VK_Return });
      Add("Enter", "Eingabetaste", "Enter", new byte[] { RSelect }, new byte[] { VK_Return });

      Add("a", new byte[] { B1 }, new byte[] { VK_A });
      Add("A", new byte[] { B1, B7 }, new byte[] { VK_Shift, VK_A });

      Add("s", new byte[] { B2, B3, B4 }, new byte[] { VK_S });
      Add("S", new byte[] { B2, B3, B4, B7 }, new byte[] { VK_Shift, VK_S });

      Add("d", new byte[] { B1, B4, B5 }, new byte[] { VK_D });
      Add("D", new byte[] { B1, B4, B5, B7 }, new byte[] { VK_Shift, VK_D });

      Add("f", new byte[] { B1, B2, B4 }, new byte[] { VK_F });
      Add("F", new byte[] { B1, B2, B4, B7 }, new byte[] { VK_Shift, VK_F });

      Add("g", new byte[] { B1, B2, B4, B5 }, new byte[] { VK_G });
      Add("G", new byte[] { B1, B2, B4, B5, B7 }, new byte[] { VK_Shift, VK_G });

      Add("h", new byte[] { B1, B2, B5 }, new byte[] { VK_H });
      Add("H", new byte[] { B1, B2, B5, B7 }, new byte[] { VK_Shift, VK_H });

      Add("j", new byte[] { B2, B4, B5 }, new byte[] { VK_J });
      Add("J", new byte[] { B2, B4, B5, B7 }, new byte[] { VK_Shift, VK_J });

      Add("k", new byte[] { B1, B3 }, new byte[] { VK_K });
      Add("K", new byte[] { B1, B3, B7 }, new byte[] { VK_Shift, VK_K });

      Add("l", new byte[] { B1, B2, B3 }, new byte[] { VK_L });
      Add("L", new byte[] { B1, B2, B3, B7 }, new byte[] { VK_Shift, VK_L });

      Add("ö", new byte[] { B2, B4, B6, B8 }, new byte[] { VK_OEM_3 });
      Add("Ö", new byte[] { B3, B5, B8 }, new byte[] { VK_Shift, VK_OEM_3 });

      Add("ä", new byte[] { B3, B4, B5, B8 }, new byte[] { VK_OEM_7 });
      Add("Ä", new byte[] { B5, B6, B7 }, new byte[] { VK_Shift, VK_OEM_7 });

      Add("#", new byte[] { B3, B4, B5, B6 }, new byte[] { VK_OEM_2 });
      Add("'", new byte[] { B6 }, new byte[] { VK_Shift, VK_OEM_2 });

      Add("<", new byte[] { B5, B6 }, new byte[] { VK_OEM_102 });
      Add(">", new byte[] { B4, B5 }, new byte[] { VK_Shift, VK_OEM_102 });
      Add("|", new byte[] { B3, B4 }, new byte[] { VK_RMENU, VK_OEM_102 });

      Add("y", new byte[] { B1, B3, B4, B5, B6 }, new byte[] { VK_Y });
      Add("Y", new byte[] { B1, B3, B4, B5, B6, B7 }, new byte[] { VK_Shift, VK_Y });

      Add("x", new byte[] { B1, B3, B4, B6 }, new byte[] { VK_X });
      Add("X", new byte[] { B1, B3, B4, B6, B7 }, new byte[] { VK_Shift, VK_X });

      Add("c", new byte[] { B1, B4 }, new byte[] { VK_C });
      Add("C", new byte[] { B1, B4, B7 }, new byte[] { VK_Shift, VK_C });

      Add("v", new byte[] { B1, B2, B3, B6 }, new byte[] { VK_V });
      Add("V", new byte[] { B1, B2, B3, B6, B7 }, new byte[] { VK_Shift, VK_V });

      Add("b", new byte[] { B1, B2 }, new byte[] { VK_B });
      Add("B", new byte[] { B1, B2, B7 }, new byte[] { VK_Shift, VK_B });

      Add("n", new byte[] { B1, B3, B4, B5 }, new byte[] { VK_N });
      Add("N", new byte[] { B1, B3, B4, B5, B7 }, new byte[] { VK_Shift, VK_N });

      Add("m", new byte[] { B1, B3, B4 }, new byte[] { VK_M });
      Add("M", new byte[] { B1, B3, B4, B7 }, new byte[] { VK_Shift, VK_M });

      Add("µ", new byte[] { B1, B3, B4, B8 }, new byte[] { VK_RMENU, VK_M });

      Add(",", new byte[] { B2 }, new byte[] { VK_OEM_COMMA });
      Add(";", new byte[] { B2, B3 }, new byte[] { VK_Shift, VK_OEM_COMMA });
      Add(".", new byte[] { B3 }, new byte[] { VK_OEM_PERIOD });
      Add(":", new byte[] { B2, B5 }, new byte[] { VK_Shift, VK_OEM_PERIOD });
      Add("-", new byte[] { B3, B6 }, new byte[] { VK_SUBTRACT });
      Add("_", new byte[] { B4, B5, B6, B7 }, new byte[] { VK_Shift, VK_OEM_MINUS });

      // LT alone { 214 } sends Space; chords that add other keys to LT match only their own
      // entries, since Find compares whole chords.
      Add("Space", "Leerzeichen", "Barra espaciadora", new byte[] { LT }, new byte[] { VK_SPACE });
      Add("Space", "Leerzeichen", "Barra espaciadora", new byte[] { RT }, new byte[] { VK_SPACE });

      // The editing and paging keys all add LT to a B-key pattern.
      Add("Ins", "Einfg", "Insertar", new byte[] { LT, B1, B2, B3, B4, B5, B6 }, new byte[] { VK_INSERT });
      Add("Del", "Entf", "Eliminar", new byte[] { LT, B3, B7 }, new byte[] { VK_DELETE });
      Add("Home", "Pos1", "Casa", new byte[] { LT, B2, B3, B4, B5, B6 }, new byte[] { VK_HOME });
      Add("End", "Ende", "Final", new byte[] { LT, B2, B3, B4 }, new byte[] { VK_END });
      Add("Page up", "Bild Auf", "Imagen en", new byte[] { LT, B1, B3, B5, B6 }, new byte[] { VK_PRIOR });
      Add("Page down", "Bild Ab", "Imagen dn", new byte[] { LT, B1, B2, B3, B6 }, new byte[] { VK_NEXT });

      Add("Left", "Links", "Izquierda", new byte[] { LLeft }, new byte[] { VK_Left });
      Add("Left", "Links", "Izquierda", new byte[] { RLeft }, new byte[] { VK_Left });
      // Shift and Ctrl arrow moves also start with LT; Ctrl+Left and Ctrl+Right add B7 and B8 to
      // the matching Shift chord.
      Add("Shift+Left", "Umschalt+Links", "Cambio+Izquierda", new byte[] { LT, B1, B2, B3 }, new byte[] { VK_Shift, VK_Left });
      Add("Ctrl+Left", "Strg+Links", "Ctrl+Izquierda", new byte[] { LT, B1, B2, B3, B7, B8 }, new byte[] { VK_Strg, VK_Left });

      Add("Right", "Rechts", "Derecha", new byte[] { LRight }, new byte[] { VK_Right });
      Add("Right", "Rechts", "Derecha", new byte[] { RRight }, new byte[] { VK_Right });
      Add("Shift+Right", "Umschalt+Rechts", "Cambio+Derecha", new byte[] { LT, B1, B2, B3, B5 }, new byte[] { VK_Shift, VK_Right });
      Add("Ctrl+Right", "Strg+Rechts", "Ctrl+Derecha", new byte[] { LT, B1, B2, B3, B5, B7, B8 }, new byte[] { VK_Strg, VK_Right });

      Add("Up", "Oben", "Cima", new byte[] { LUp }, new byte[] { VK_Up });
      Add("Up", "Oben", "Cima", new byte[] { RUp }, new byte[] { VK_Up });
      Add("Shift+Up", "Umschalt+Oben", "Cambio+Cima", new byte[] { LT, B1, B3, B5 }, new byte[] { VK_Shift, VK_Up });

      Add("Down", "Unten", "Abajo", new byte[] { LDown }, new byte[] { VK_Down });
      Add("Down", "Unten", "Abajo", new byte[] { RDown }, new byte[] { VK_Down });
      Add("Shift+Down", "Umschalt+Unten", "Cambio+Abajo", new byte[] { LT, B1, B3, B6 }, new byte[] { VK_Shift, VK_Down });
      // These NVDA entries have empty chords. Find returns null for an empty hash, so Execute
      // never triggers them, though they still appear when the collection is enumerated.
      Add("NVDA menu", "NVDA Menü", "NVDA Menú", new byte[] { }, new byte[] { VK_INSERT, VK_N });
      Add("NVDA switch mode", "NVDA Sprachmodus umschalten", "NVDA Cambio del modo de voz", new byte[] { }, new byte[] { VK_INSERT, VK_S });
      Add("NVDA date time", "NVDA Datum/Uhrzeit", "NVDA Fecha/Hora", new byte[] { }, new byte[] { VK_INSERT, VK_F12 });
      Add("NVDA battery state", "NVDA Akku Status ansagen", "NVDA Anunciar el estado de la batería", new byte[] { }, new byte[] { VK_INSERT, VK_Shift, VK_B });
      Add("NVDA say text in cippboard", "NVDA Text in der Zwischenablage ansagen", "NVDA Anunciar texto en el portapapeles", new byte[] { }, new byte[] { VK_INSERT, VK_Shift, VK_C });
      Add("NVDA exit", "NVDA Beenden", "NVDA salidar", new byte[] { }, new byte[] { VK_INSERT, VK_Q });
      Add("NVDA read active window", "NVDA Aktives Fenter vorlesen", "NVDA Leer fenter activo en voz alta", new byte[] { }, new byte[] { VK_INSERT, VK_B });
      Add("NVDA following mouse", "NVDA Mausverfolgung eingeschaltet", "NVDA Seguimiento del ratón activado", new byte[] { }, new byte[] { VK_INSERT, VK_M });
      Add("NVDA speak and voice", "NVDA Stimme- und Sprachausgabe", "NVDA Voz y habla", new byte[] { }, new byte[] { VK_INSERT, VK_Strg, VK_V });
      
      #region User Defined Virtual Keys Shortcuts
      // Action shortcuts go through the Shortcut constructor that leaves VirtualKeys null, which
      // makes Execute call the action's delegate. One action may have several chords, e.g. ZoomUp
      // on LZoomUp and RZoomUp.
      Add(new Shortcut(this, new byte[] { LZoomUp }, ShortcutAction.ZoomUp));
      Add(new Shortcut(this, new byte[] { RZoomUp }, ShortcutAction.ZoomUp));
      Add(new Shortcut(this, new byte[] { LZoomDown }, ShortcutAction.ZoomDown));
      Add(new Shortcut(this, new byte[] { RZoomDown }, ShortcutAction.ZoomDown));
      Add(new Shortcut(this, new byte[] { MoveUp }, ShortcutAction.MoveUp));
      Add(new Shortcut(this, new byte[] { MoveLeft }, ShortcutAction.MoveLeft));
      Add(new Shortcut(this, new byte[] { MoveDown }, ShortcutAction.MoveDown));
      Add(new Shortcut(this, new byte[] { MoveRight }, ShortcutAction.MoveRight));
      Add(new Shortcut(this, new byte[] { F1 }, ShortcutAction.Geste));
      Add(new Shortcut(this, new byte[] { F2 }, ShortcutAction.ConfigMenu));
      Add(new Shortcut(this, new byte[] { F3 }, ShortcutAction.ThresholdPlus));
      Add(new Shortcut(this, new byte[] { F4 }, ShortcutAction.ThresholdMinus));
      Add(new Shortcut(this, new byte[] { F5 }, ShortcutAction.ChangeMode));
      Add(new Shortcut(this, new byte[] { F6 }, ShortcutAction.Invert));
      // LGesture runs ConfigMenu and RGesture runs Geste, the same actions as device keys F2 and
      // F1.
      Add(new Shortcut(this, new byte[] { LGesture }, ShortcutAction.ConfigMenu));
      Add(new Shortcut(this, new byte[] { RGesture }, ShortcutAction.Geste));
      #endregion
    }
    #endregion
    #region Execute
    /// <summary>
    /// Runs at most one shortcut per call: the first whose Hash equals the hash of the pressed
    /// keys. A disabled collection, an unmatched chord or an inactive shortcut each end the call
    /// without effect.
    /// </summary>
    public void Execute(DeviceKeyCollection deviceKeys) {
      if (!Active)
        return;
      // Compare is positional, so this must list the keys in ascending order like Shortcut.Hash;
      // e.g. LT, B1 and B2 reach F2 only as { 200, 201, 214 }.
      byte[] hash = deviceKeys.GetHashAsByteArray();
      Shortcut sc = Find(hash);
      if (sc != null) {
        if (sc.Active) {
          // A non-null VirtualKeys takes precedence even if an Action is also set; a shortcut
          // built from an action has VirtualKeys null and falls through to its delegate.
          if (sc.VirtualKeys != null) {
            InputInjector.KeyPress(sc.VirtualKeys);
          } else {
            sc.Action.Action();
          }
        }
      }
    }
    #endregion
    #region Add
    /// <summary>
    /// One name is used for all three languages.
    /// </summary>
    public void Add(string name, byte[] deviceKeys, byte[] virtualKeys) {
      Add(name, name, name, deviceKeys, virtualKeys);
    }
    public void Add(string nameEN, string nameDE, string nameES, byte[] deviceKeys, byte[] virtualKeys) {
      Add(new Shortcut(this, nameEN, nameDE, nameES, deviceKeys, virtualKeys));
    }
    /// <summary>
    /// There is no duplicate check: an entry with an existing chord is appended, and Find keeps
    /// returning the earlier one.
    /// </summary>
    public void Add(Shortcut sc) {
      _shortcuts.Add(sc);
    }
    #endregion
    #region Remove
    /// <summary>
    /// ArrayList.Remove drops only the first element equal to sc and does nothing if sc is absent.
    /// </summary>
    public void Remove(Shortcut sc) {
      _shortcuts.Remove(sc);
    }
    #endregion
    #region IEnumerable
    /// <summary>
    /// Enumerates the live list; changing the collection while iterating makes the enumerator
    /// throw.
    /// </summary>
    public IEnumerator GetEnumerator() {
      return _shortcuts.GetEnumerator();
    }
    #endregion
    #region Count
    public int Count {
      get {
        return _shortcuts.Count;
      }
    }
    #endregion
    #region Indexer
    /// <summary>
    /// Position follows insertion order; out-of-range indices throw from ArrayList.
    /// </summary>
    public Shortcut this[int index] {
      get {
        return (Shortcut)_shortcuts[index];
      }
    }
    #endregion
    #region ToString
    public override string ToString() {
      return string.Format("Count={0}", _shortcuts.Count);
    }
    #endregion
    #region Exists
    /// <summary>
    /// Returns false for a null or empty hash, because Find rejects both.
    /// </summary>
    public bool Exists(byte[] hash) {
      return (Find(hash) != null);
    }
    #endregion
    #region Find
    /// <summary>
    /// Scans in insertion order and returns the first Shortcut whose Hash equals the given bytes,
    /// or null. A null or empty hash returns null before the scan starts.
    /// </summary>
    protected Shortcut Find(byte[] hash) {
      if (hash == null)
        return null;
      else if (hash.Length == 0)
        return null;
      foreach (Shortcut sc in _shortcuts) {
        if (Compare(sc.Hash, hash)) {
          return sc;
        }
      }
      return null;
    }
    #endregion
    #region Compare
    /// <summary>
    /// Compares byte by byte: arrays match only with the same length and the same value at each
    /// position, so { 200, 214 } equals { 200, 214 } but not { 214, 200 }. Two empty arrays count
    /// as equal. Neither argument may be null, since both lengths are read directly.
    /// </summary>
    public static bool Compare(byte[] ba1, byte[] ba2) {
      int l1 = ba1.Length;
      int l2 = ba2.Length;
      if (l1 != l2)
        return false;
      else if (l1 == 0)
        return true;
      for (int i = 0; i < l1; i++) {
        if (ba1[i] != ba2[i])
          return false;
      }
      return true;
    }
    #endregion
    #region CreateDeviceKeysText
    /// <summary>
    /// Joins the names of the given device key codes with '+' in array order, then drops the
    /// trailing '+'. Keys { 214, 200 } give DeviceKeysText[214], '+', DeviceKeysText[200]. An empty
    /// array gives an empty string, and an unnamed code contributes an empty segment.
    /// </summary>
    public string CreateDeviceKeysText(byte[] keys) {
      StringBuilder sb = new StringBuilder();
      foreach (byte id in keys) {
        sb.AppendFormat("{0}+", DeviceKeysText[id]);
      }
      // Without this guard, an empty array would set Length to -1, which throws.
      if (sb.Length != 0)
        sb.Length -= 1;
      return sb.ToString();
    }
    #endregion
    #region CreateVirtualKeysText
    /// <summary>
    /// Joins names the same way as CreateDeviceKeysText but over VirtualKeysText. Null input
    /// returns null, the value action shortcuts get for VirtualKeysText, while an empty array
    /// returns an empty string.
    /// </summary>
    public string CreateVirtualKeysText(byte[] keys) {
      if (keys == null)
        return null;
      StringBuilder sb = new StringBuilder();
      foreach (byte id in keys) {
        sb.AppendFormat("{0}+", VirtualKeysText[id]);
      }
      if (sb.Length != 0)
        sb.Length -= 1;
      return sb.ToString();
    }
    #endregion
    #region Recorder
    /// <summary>
    /// Key codes recorded since the last RecorderClear, stored as boxed bytes in arrival order.
    /// </summary>
    protected ArrayList _records;

    public void RecorderInsertKeyDown(Keys keys) {
      // The cast keeps only the low eight bits of the Keys value, so modifier flags fall away:
      // Keys.Shift | Keys.A (0x10041) becomes 65, which is VK_A.
      byte virualKeyCode = (byte)keys;
      _records.Add(virualKeyCode);
    }
    public void RecorderClear() {
      _records.Clear();
    }
    /// <summary>
    /// Unboxes each recorded byte into an array and names the codes through VirtualKeysText; with
    /// nothing recorded, the result is an empty string.
    /// </summary>
    public string RecorderGetListAsString() {
      byte[] list = new byte[_records.Count];
      for (int i = 0; i < list.Length; i++) {
        list[i] = (byte)_records[i];
      }
      return CreateVirtualKeysText(list);
    }
    #endregion

  }
}
