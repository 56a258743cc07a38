/*
 * Keeps the list of chord-to-keystroke shortcuts and turns a pressed device chord into injected
 * key presses. The constructor first fills two 256-entry name tables, one indexed by device key
 * code and one by virtual key code. It then lets the settings loader fill the list, and falls back
 * to the built-in defaults from Create when the loader returns false. Each Add wraps its arguments
 * in a DeviceKeyShortcut, whose constructor calls back into the name tables, so the tables must
 * exist before any shortcut is made. Inject looks up the pressed chord with Find and Compare and
 * sends the matching virtual keys, while a separate recorder list collects key codes and renders
 * them with the virtual key names.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Text;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Enumerates DeviceKeyShortcut objects in insertion order; that order decides which entry wins
    /// when two share a chord, because Find stops at the first match.
    /// </summary>
    public class DeviceKeyShortcutCollection : IEnumerable
    {
        protected ArrayList _shortcuts;
        /// <summary>
        /// Recorder buffer of boxed byte key codes, filled by RecorderInsertKeyDown and read back
        /// in the same order by RecorderGetListAsString.
        /// </summary>
        protected ArrayList _records;

        /// <summary>
        /// Master switch read by Inject. The constructor never sets it, so it starts false and
        /// nothing is injected until a caller sets it to true.
        /// </summary>
        public bool Active;
        /// <summary>
        /// Names indexed by device key code 0–255, filled from DeviceKeyCollection; codes with no
        /// DeviceKey stay null.
        /// </summary>
        public string[] DeviceKeysText;
        /// <summary>
        /// Names indexed by virtual key code 0–255, filled from the ShortcutTextDE values of the
        /// computer keyboard's keys.
        /// </summary>
        public string[] VirtualKeysText;

        /// <summary>
        /// Virtual key codes for the output side; they index VirtualKeysText and are the bytes
        /// handed to InputInjector.KeyPress.
        /// </summary>
        public const byte VK_Win = 0x5B; // = 91
        public const byte VK_NVDA = 0x2D; // = 45
        /// <summary>
        /// Shares the value 0x2D with VK_NVDA, so both names put the same byte into a virtual key
        /// array.
        /// </summary>
        public const byte VK_INSERT = 0x2D; // = 45
        public const byte VK_DELETE = 0x2E; // = 46
        public const byte VK_TAB = 0x09; // = 9
        public const byte VK_Return = 0x0D; // = 13
        public const byte VK_Shift = 0x10; // = 16
        public const byte VK_Strg = 0x11; // = 17
        public const byte VK_Alt = 0x12; // = 18
        public const byte VK_Esc = 0x1B; // = 27
        public const byte VK_SPACE = 0x20; // = 32
        public const byte VK_PRIOR = 0x21; // = 33
        public const byte VK_NEXT = 0x22; // = 34
        public const byte VK_END = 0x23; // = 35
        public const byte VK_HOME = 0x24; // = 36
        public const byte VK_Left = 0x25; // = 37
        public const byte VK_Up = 0x26; // = 38
        public const byte VK_Right = 0x27; // = 39
        public const byte VK_Down = 0x28; // = 40
        public const byte VK_MULTIPLY = 0x6A; // = 106
        public const byte VK_ADD = 0x6B; // = 107
        public const byte VK_SUBTRACT = 0x6D; // = 109
        public const byte VK_DIVIDE = 0x6F; // = 111
        public const byte VK_OEM_102 = 0xE2; // = 226
        public const byte VK_RMENU = 0xA5; // = 165
        public const byte VK_OEM_5 = 0xDC; // = 220
        public const byte VK_OEM_4 = 0xDB; // = 219
        public const byte VK_OEM_6 = 0xDD; // = 221
        public const byte VK_BACK = 0x08; // = 8
        public const byte VK_OEM_1 = 0xBA; // = 186
        public const byte VK_OEM_PLUS = 0xBB; // = 187
        public const byte VK_OEM_3 = 0xC0; // = 192
        public const byte VK_OEM_7 = 0xDE; // = 222
        public const byte VK_OEM_2 = 0xBF; // = 191
        public const byte VK_OEM_COMMA = 0xBC; // = 188
        public const byte VK_OEM_PERIOD = 0xBE; // = 190
        public const byte VK_OEM_MINUS = 0xBD; // = 189
        public const byte VK_A = 0x41; // = 65
        public const byte VK_B = 0x42; // = 66
        public const byte VK_C = 0x43; // = 67
        public const byte VK_D = 0x44; // = 68
        public const byte VK_E = 0x45; // = 69
        public const byte VK_F = 0x46; // = 70
        public const byte VK_G = 0x47; // = 71
        public const byte VK_H = 0x48; // = 72
        public const byte VK_I = 0x49; // = 73
        public const byte VK_J = 0x4A; // = 74
        public const byte VK_K = 0x4B; // = 75
        public const byte VK_L = 0x4C; // = 76
        public const byte VK_M = 0x4D; // = 77
        public const byte VK_N = 0x4E; // = 78
        public const byte VK_O = 0x4F; // = 79
        public const byte VK_P = 0x50; // = 80
        public const byte VK_Q = 0x51; // = 81
        public const byte VK_R = 0x52; // = 82
        public const byte VK_S = 0x53; // = 83
        public const byte VK_T = 0x54; // = 84
        public const byte VK_U = 0x55; // = 85
        public const byte VK_V = 0x56; // = 86
        public const byte VK_W = 0x57; // = 87
        public const byte VK_X = 0x58; // = 88
        public const byte VK_Y = 0x59; // = 89
        public const byte VK_Z = 0x5A; // = 90
        public const byte VK_0 = 0x30; // = 48
        public const byte VK_1 = 0x31; // = 49
        public const byte VK_2 = 0x32; // = 50
        public const byte VK_3 = 0x33; // = 51
        public const byte VK_4 = 0x34; // = 52
        public const byte VK_5 = 0x35; // = 53
        public const byte VK_6 = 0x36; // = 54
        public const byte VK_7 = 0x37; // = 55
        public const byte VK_8 = 0x38; // = 56
        public const byte VK_9 = 0x39; // = 57
        public const byte VK_F1 = 0x70; // = 112
        public const byte VK_F2 = 0x71; // = 113
        public const byte VK_F3 = 0x72; // = 114
        public const byte VK_F4 = 0x73; // = 115
        public const byte VK_F5 = 0x74; // = 116
        public const byte VK_F6 = 0x75; // = 117
        public const byte VK_F7 = 0x76; // = 118
        public const byte VK_F8 = 0x77; // = 119
        public const byte VK_F9 = 0x78; // = 120
        public const byte VK_F10 = 0x79; // = 121
        public const byte VK_F11 = 0x7A; // = 122
        public const byte VK_F12 = 0x7B; // = 123

        /// <summary>
        /// Device key codes used in the chords built by Create; they index DeviceKeysText, which is
        /// a table separate from the virtual key names.
        /// </summary>
        public const byte B1 = 0xC8; // = 200
        public const byte B2 = 0xC9; // = 201
        public const byte B3 = 0xCA; // = 202
        public const byte B4 = 0xCB; // = 203
        public const byte B5 = 0xCC; // = 204
        public const byte B6 = 0xCD; // = 205
        public const byte B7 = 0xCE; // = 206
        public const byte B8 = 0xCF; // = 207

        public const byte BK_LT = 0xD6; // = 214
        /// <summary>
        /// 0xDE equals VK_OEM_7, but device and virtual arrays go to different name tables and are
        /// never compared with each other.
        /// </summary>
        public const byte BK_RT = 0xDE; // = 222

        public const byte BK_LEFT = 0xD1; // = 209
        public const byte BK_UP = 0xD0; // = 208
        public const byte BK_RIGHT = 0xD3; // = 211
        public const byte BK_DOWN = 0xD2; // = 210
        public const byte BK_ENTER = 0xD4; // = 212

        public const byte BK_ZoomIn = 0xE0; // = 224
        public const byte BK_ZoomOut = 0xE1; // = 225

        public const byte BK_FN1 = 0xEF; // = 239
        public const byte BK_FN2 = 0xEC; // = 236
        public const byte BK_FN3 = 0xDF; // = 223
        public const byte BK_FN4 = 0xD7; // = 215
        public const byte BK_FN5 = 0xED; // = 237
        public const byte BK_FN6 = 0xEE; // = 238

        /// <summary>
        /// Order matters here: both name tables are filled before LoadShortcuts or Create runs,
        /// because every DeviceKeyShortcut constructor reads them to build its text.
        /// </summary>
        public DeviceKeyShortcutCollection()
        {
            _shortcuts = new ArrayList();
            _records = new ArrayList();

            // Create displaynames of the device keys
            DeviceKeysText = new string[256];
            // Each DeviceKey's Index selects its slot; a later key with the same Index overwrites
            // the earlier name.
            DeviceKeyCollection deviceKeys = new DeviceKeyCollection();
            foreach (DeviceKey deviceKey in deviceKeys)
            {
                DeviceKeysText[deviceKey.Index] = deviceKey.Name;
            }

            // Create displaynames of the virtual computer keys
            VirtualKeysText = new string[256];
            // Reads the shared keyboard from Program; each ComputerKey's KeyCode selects the slot
            // for its ShortcutTextDE.
            ComputerKeyCollection ck = Program.ComputerKeyboard.Keys;
            foreach (ComputerKey computerKey in ck)
            {
                VirtualKeysText[computerKey.KeyCode] = computerKey.ShortcutTextDE;
            }

            // LoadShortcuts receives this collection and reports success; the built-in defaults
            // are created only when it returns false.
            if (!Program.Settings.LoadShortcuts(this))
            {
                Create();
            }
        }
        /// <summary>
        /// Clears the list and adds the default table. Each device array is sorted inside
        /// DeviceKeyShortcut, so the byte order written here does not affect matching; F1's {BK_LT,
        /// B1} = {214, 200} is stored as hash {200, 214}. Virtual key arrays stay as written,
        /// modifier first. The recorder buffer is not cleared.
        /// </summary>
        protected void Create()
        {
            _shortcuts.Clear();

            // Funktionstasten ohne Modifikatoren
            Add("Esc", new byte[] { B3, BK_LT }, new byte[] { VK_Esc });
            // The chord made of BK_LT alone maps to space further down; here BK_LT is combined
            // with other device keys to select function and navigation keys.
            Add("F1", new byte[] { BK_LT, B1 }, new byte[] { VK_F1 });
            Add("F2", new byte[] { BK_LT, B1, B2 }, new byte[] { VK_F2 });
            Add("F3 (Suchen)", new byte[] { BK_LT, B1, B4 }, new byte[] { VK_F3 });
            Add("F4", new byte[] { BK_LT, B1, B4, B5 }, new byte[] { VK_F4 });
            Add("F5", new byte[] { BK_LT, B1, B5 }, new byte[] { VK_F5 });
            Add("F6 (Url)", new byte[] { BK_LT, B1, B2, B4 }, new byte[] { VK_F6 });
            Add("F7", new byte[] { BK_LT, B1, B2, B4, B5 }, new byte[] { VK_F7 });
            Add("F8", new byte[] { BK_LT, B1, B2, B5 }, new byte[] { VK_F8 });
            Add("F9", new byte[] { BK_LT, B2, B4 }, new byte[] { VK_F9 });
            Add("F10", new byte[] { BK_LT, B2, B4, B5 }, new byte[] { VK_F10 });
            Add("F11", new byte[] { BK_LT, B2 }, new byte[] { VK_F11 });
            Add("F12", new byte[] { BK_LT, B4 }, new byte[] { VK_F12 });

            // Alle
            // ====
            // 1. Zahlenreihe

            // 1. Spalte
            // ° ^
            Add("^", new byte[] { B2, B3, B4, B6, B7 }, new byte[] { VK_OEM_5, VK_SPACE }); // OEM_3 geht nicht?
            Add("°", new byte[] { B4, B5, B6, B8 }, new byte[] { VK_Shift, VK_OEM_5 }); // OEM_3 geht nicht?

            // 2.Spalte
            // 1 !
            Add("1", new byte[] { B1, B6 }, new byte[] { VK_1 });
            Add("!", new byte[] { B5 }, new byte[] { VK_Shift, VK_1 });

            // 3. Spalte
            // 2 " ²
            Add("2", new byte[] { B1, B2, B6 }, new byte[] { VK_2 });
            Add("\"", new byte[] { B4 }, new byte[] { VK_Shift, VK_2 });
            // Entries named by a key's third character send VK_RMENU before the key code; ³, {, [,
            // ], }, \, @, €, |, µ and ~ follow the same pattern.
            Add("²", new byte[] { B1, B2, B8 }, new byte[] { VK_RMENU, VK_2 });

            // 4. Spalte
            // 3 § ³
            Add("3", new byte[] { B1, B4, B6 }, new byte[] { VK_3 });
            Add("§", new byte[] { B3, B5, B7 }, new byte[] { VK_Shift, VK_3 });
            Add("³", new byte[] { B1, B4, B8 }, new byte[] { VK_RMENU, VK_3 });

            // 5. Spalte
            // 4 $
            Add("4", new byte[] { B1, B4, B5, B6 }, new byte[] { VK_4 });
            Add("$", new byte[] { B4, B6 }, new byte[] { VK_Shift, VK_4 });

            // 6. Spalte
            // 5 %
            Add("5", new byte[] { B1, B5, B6 }, new byte[] { VK_5 });
            Add("%", new byte[] { B1, B2, B3, B4, B5, B6 }, new byte[] { VK_Shift, VK_5 });

            // 7. Spalte
            // 6 &
            Add("6", new byte[] { B1, B2, B4, B6 }, new byte[] { VK_6 });
            Add("&", new byte[] { B1, B2, B3, B4, B6 }, new byte[] { VK_Shift, VK_6 });

            // 8. Spalte
            // 7 { /
            Add("7", new byte[] { B1, B2, B4, B5, B6 }, new byte[] { VK_7 });
            Add("{", new byte[] { B1, B2, B3, B5, B6 }, new byte[] { VK_RMENU, VK_7 });
            // Sends the numeric-pad code VK_DIVIDE rather than Shift with VK_7.
            Add("/", new byte[] { B2, B5, B6 }, new byte[] { VK_DIVIDE });

            // 9. Spalte
            // 8 [ (
            Add("8", new byte[] { B1, B2, B5, B6 }, new byte[] { VK_8 });
            Add("(", new byte[] { B2, B3, B6 }, new byte[] { VK_Shift, VK_8 });
            Add("[", new byte[] { B1, B2, B3, B5, B6, B7 }, new byte[] { VK_RMENU, VK_8 });

            // 10. Spalte
            // 9 ] )
            Add("9", new byte[] { B2, B4, B6 }, new byte[] { VK_9 });
            Add(")", new byte[] { B3, B5, B6 }, new byte[] { VK_Shift, VK_9 });
            Add("]", new byte[] { B2, B3, B4, B5, B6, B7 }, new byte[] { VK_RMENU, VK_9 });

            // 11. Spalte
            // 0 } =
            Add("0", new byte[] { B3, B4, B6 }, new byte[] { VK_0 }); // 0
            Add("=", new byte[] { B2, B3, B5, B6 }, new byte[] { VK_Shift, VK_0 });
            Add("}", new byte[] { B2, B3, B4, B5, B6 }, new byte[] { VK_RMENU, VK_0 });

            // 12. Spalte ß ?
            Add("ß", new byte[] { B3, B4, B5, B6, B8 }, new byte[] { VK_OEM_4 });  // terminating character ß
            Add("?", new byte[] { B2, B6 }, new byte[] { VK_Shift, VK_OEM_4 });  // terminating character ß

            // 13. Spalte \ 
            // ~ 165 + oem_plus
            Add("\\", new byte[] { B3, B4, B7 }, new byte[] { VK_RMENU, VK_OEM_4 });  // terminating character \

            // 14. Spalte
            // ´ `
            Add("´", new byte[] { B5, B6, B8 }, new byte[] { VK_OEM_6 });
            Add("`", new byte[] { B3, B4, B5 }, new byte[] { VK_Shift, VK_OEM_6 });

            // Backspace
            // BACK
            Add("BACK", new byte[] { B1, B2, B5, B7, B8 }, new byte[] { VK_BACK });
            // Second chord for the same name and key; both entries stay in the list and either
            // chord injects VK_BACK.
            Add("BACK", new byte[] { BK_LT, BK_RT }, new byte[] { VK_BACK });

            // Tab
            // BTAB
            Add("Nächster", new byte[] { BK_ZoomIn }, new byte[] { VK_TAB });
            // Single-key chords: BK_ZoomIn sends Tab and BK_ZoomOut sends Shift+Tab.
            Add("Vorheriger", new byte[] { BK_ZoomOut }, new byte[] { VK_Shift, VK_TAB });
            // BK_FN1 combined with B4 or B6 puts VK_Alt or VK_Strg (0x11, the Control key) in
            // front of Tab.
            Add("Alt+Tab", new byte[] { B4, BK_FN1 }, new byte[] { VK_Alt, VK_TAB });
            Add("Strg+Tab", new byte[] { B6, BK_FN1 }, new byte[] { VK_Strg, VK_TAB });

            // Zweite Zeile
            // Tab q Q
            Add("q", new byte[] { B1, B2, B3, B4, B5 }, new byte[] { VK_Q });
            // Most capitals reuse the lowercase chord with B7 added and send VK_Shift before the
            // letter, as q {B1..B5} and Q {B1..B5, B7} show; Ä, Ö and Ü use chords of their own.
            Add("Q", new byte[] { B1, B2, B3, B4, B5, B7 }, new byte[] { VK_Shift, VK_Q });
            Add("@", new byte[] { B3, B4, B5, B7 }, new byte[] { VK_RMENU, VK_Q });

            // w W
            Add("w", new byte[] { B2, B4, B5, B6 }, new byte[] { VK_W });
            Add("W", new byte[] { B2, B4, B5, B6, B7 }, new byte[] { VK_Shift, VK_W });

            // e E
            Add("e", new byte[] { B1, B5 }, new byte[] { VK_E });
            Add("E", new byte[] { B1, B5, B7 }, new byte[] { VK_Shift, VK_E });
            Add("€", new byte[] { B4, B5, B7 }, new byte[] { VK_RMENU, VK_E });

            // r | R
            Add("r", new byte[] { B1, B2, B3, B5 }, new byte[] { VK_R });
            Add("R", new byte[] { B1, B2, B3, B5, B7 }, new byte[] { VK_Shift, VK_R });

            // t T
            Add("t", new byte[] { B2, B3, B4, B5 }, new byte[] { VK_T });
            Add("T", new byte[] { B2, B3, B4, B5, B7 }, new byte[] { VK_Shift, VK_T });

            // z Z
            Add("z", new byte[] { B1, B3, B5, B6 }, new byte[] { VK_Z });
            Add("Z", new byte[] { B1, B3, B5, B6, B7 }, new byte[] { VK_Shift, VK_Z });

            // u U
            Add("u", new byte[] { B1, B3, B6 }, new byte[] { VK_U });
            Add("U", new byte[] { B1, B3, B6, B7 }, new byte[] { VK_Shift, VK_U });

            // i I
            Add("i", new byte[] { B2, B4 }, new byte[] { VK_I });
            Add("I", new byte[] { B2, B4, B7 }, new byte[] { VK_Shift, VK_I });

            // o O
            Add("o", new byte[] { B1, B3, B5 }, new byte[] { VK_O });
            Add("O", new byte[] { B1, B3, B5, B7 }, new byte[] { VK_Shift, VK_O });

            // p P
            Add("p", new byte[] { B1, B2, B3, B4 }, new byte[] { VK_P });
            Add("P", new byte[] { B1, B2, B3, B4, B7 }, new byte[] { VK_Shift, VK_P });

            // ü Ü
            Add("ü", new byte[] { B1, B2, B5, B6, B8 }, new byte[] { VK_OEM_1 });
            Add("Ü", new byte[] { B2, B3, B6, B8 }, new byte[] { VK_Shift, VK_OEM_1 });

            // +
            Add("+", new byte[] { B2, B3, B5 }, new byte[] { VK_ADD });

            // * /
            Add("*", new byte[] { B3, B5 }, new byte[] { VK_MULTIPLY });

            // ' | geht nicht?
            Add("~", new byte[] { B2, B3, B4, B6 }, new byte[] { VK_RMENU, VK_OEM_PLUS });

            // Return
            Add("Eingabetaste", new byte[] { BK_ENTER }, new byte[] { VK_Return });

            // Shift-Taste a/A
            Add("a", new byte[] { B1 }, new byte[] { VK_A });
            Add("A", new byte[] { B1, B7 }, new byte[] { VK_Shift, VK_A });

            // s/S
            Add("s", new byte[] { B2, B3, B4 }, new byte[] { VK_S });
            Add("S", new byte[] { B2, B3, B4, B7 }, new byte[] { VK_Shift, VK_S });

            // d/D
            Add("d", new byte[] { B1, B4, B5 }, new byte[] { VK_D });
            Add("D", new byte[] { B1, B4, B5, B7 }, new byte[] { VK_Shift, VK_D });

            // f/F
            Add("f", new byte[] { B1, B2, B4 }, new byte[] { VK_F });
            Add("F", new byte[] { B1, B2, B4, B7 }, new byte[] { VK_Shift, VK_F });

            // g/G
            Add("g", new byte[] { B1, B2, B4, B5 }, new byte[] { VK_G });
            Add("G", new byte[] { B1, B2, B4, B5, B7 }, new byte[] { VK_Shift, VK_G });

            // h/H
            Add("h", new byte[] { B1, B2, B5 }, new byte[] { VK_H });
            Add("H", new byte[] { B1, B2, B5, B7 }, new byte[] { VK_Shift, VK_H });

            // j/J
            Add("j", new byte[] { B2, B4, B5 }, new byte[] { VK_J });
            Add("J", new byte[] { B2, B4, B5, B7 }, new byte[] { VK_Shift, VK_J });

            // k/K
            Add("k", new byte[] { B1, B3 }, new byte[] { VK_K });
            Add("K", new byte[] { B1, B3, B7 }, new byte[] { VK_Shift, VK_K });

            // l/L
            Add("l", new byte[] { B1, B2, B3 }, new byte[] { VK_L });
            Add("L", new byte[] { B1, B2, B3, B7 }, new byte[] { VK_Shift, VK_L });

            // ö/Ö
            Add("ö", new byte[] { B2, B4, B6, B8 }, new byte[] { VK_OEM_3 });
            Add("Ö", new byte[] { B3, B5, B8 }, new byte[] { VK_Shift, VK_OEM_3 });

            // ä/Ä
            Add("ä", new byte[] { B3, B4, B5, B8 }, new byte[] { VK_OEM_7 });
            Add("Ä", new byte[] { B5, B6, B7 }, new byte[] { VK_Shift, VK_OEM_7 });

            // # '
            Add("#", new byte[] { B3, B4, B5, B6 }, new byte[] { VK_OEM_2 });
            // B6 also appears in the '1' chord {B1, B6}, but Compare requires equal length, so the
            // one-byte chord {B6} matches only this entry.
            Add("'", new byte[] { B6 }, new byte[] { VK_Shift, VK_OEM_2 }); // # 

            // Shift(Links) > | < | Shift(Rechts)
            Add("<", new byte[] { B5, B6 }, new byte[] { VK_OEM_102 });    // terminating character <
            Add(">", new byte[] { B4, B5 }, new byte[] { VK_Shift, VK_OEM_102 });    // terminating character <
            Add("|", new byte[] { B3, B4 }, new byte[] { VK_RMENU, VK_OEM_102 });    // terminating character <

            // Shift-Taste y/Y
            Add("y", new byte[] { B1, B3, B4, B5, B6 }, new byte[] { VK_Y });
            Add("Y", new byte[] { B1, B3, B4, B5, B6, B7 }, new byte[] { VK_Shift, VK_Y });

            // x/X
            Add("x", new byte[] { B1, B3, B4, B6 }, new byte[] { VK_X });
            Add("X", new byte[] { B1, B3, B4, B6, B7 }, new byte[] { VK_Shift, VK_X });

            // c/C
            Add("c", new byte[] { B1, B4 }, new byte[] { VK_C });
            Add("C", new byte[] { B1, B4, B7 }, new byte[] { VK_Shift, VK_C });

            // v/V
            Add("v", new byte[] { B1, B2, B3, B6 }, new byte[] { VK_V });
            Add("V", new byte[] { B1, B2, B3, B6, B7 }, new byte[] { VK_Shift, VK_V });

            // b/B
            Add("b", new byte[] { B1, B2 }, new byte[] { VK_B });
            Add("B", new byte[] { B1, B2, B7 }, new byte[] { VK_Shift, VK_B });

            // n/N
            Add("n", new byte[] { B1, B3, B4, B5 }, new byte[] { VK_N });
            Add("N", new byte[] { B1, B3, B4, B5, B7 }, new byte[] { VK_Shift, VK_N });

            // m/M/µ
            Add("m", new byte[] { B1, B3, B4 }, new byte[] { VK_M });
            Add("M", new byte[] { B1, B3, B4, B7 }, new byte[] { VK_Shift, VK_M });
            Add("µ", new byte[] { B1, B3, B4, B8 }, new byte[] { VK_RMENU, VK_M });

            // , ;
            Add(",", new byte[] { B2 }, new byte[] { VK_OEM_COMMA });   // + Strg = Return!  (nach links)
            Add(";", new byte[] { B2, B3 }, new byte[] { VK_Shift, VK_OEM_COMMA });    // terminating character ;

            // . :
            Add(".", new byte[] { B3 }, new byte[] { VK_OEM_PERIOD });   // + Strg = Return
            Add(":", new byte[] { B2, B5 }, new byte[] { VK_Shift, VK_OEM_PERIOD });    // terminating character :

            // - _
            Add("-", new byte[] { B3, B6 }, new byte[] { VK_SUBTRACT });
            // '-' sends the numeric-pad VK_SUBTRACT, while '_' sends Shift with VK_OEM_MINUS.
            Add("_", new byte[] { B4, B5, B6, B7 }, new byte[] { VK_Shift, VK_OEM_MINUS });    // terminating character _

            // Space
            Add("Leerzeichen", new byte[] { BK_LT }, new byte[] { VK_SPACE });
            // BK_LT and BK_RT each map to space on their own; pressed together they form the
            // second BACK chord.
            Add("Leerzeichen", new byte[] { BK_RT }, new byte[] { VK_SPACE });

            // Insert
            Add("Einfg", new byte[] { BK_LT, B1, B2, B3, B4, B5, B6 }, new byte[] { VK_INSERT });

            // Del
            Add("Entf", new byte[] { BK_LT, B3, B7 }, new byte[] { VK_DELETE });

            // Home
            Add("Pos1", new byte[] { BK_LT, B2, B3, B4, B5, B6 }, new byte[] { VK_HOME });

            // End
            Add("Ende", new byte[] { BK_LT, B2, B3, B4 }, new byte[] { VK_END });

            // Page Up
            Add("Bild Auf", new byte[] { BK_LT, B1, B3, B5, B6 }, new byte[] { VK_PRIOR });

            // Page Down
            Add("Bild Ab", new byte[] { BK_LT, B1, B2, B3, B6 }, new byte[] { VK_NEXT });

            // Left
            Add("Links", new byte[] { BK_LEFT }, new byte[] { VK_Left });
            // The Shift+arrow entries are BK_LT chords; adding B7 and B8 to the left and right
            // ones changes the modifier to VK_Strg.
            Add("Umschalt+Links", new byte[] { BK_LT, B1, B2, B3 }, new byte[] { VK_Shift, VK_Left });
            Add("Strg+Links", new byte[] { BK_LT, B1, B2, B3, B7, B8 }, new byte[] { VK_Strg, VK_Left });

            // Right
            Add("Rechts", new byte[] { BK_RIGHT }, new byte[] { VK_Right });
            Add("Umschalt+Rechts", new byte[] { BK_LT, B1, B2, B3, B5 }, new byte[] { VK_Shift, VK_Right });
            Add("Strg+Rechts", new byte[] { BK_LT, B1, B2, B3, B5, B7, B8 }, new byte[] { VK_Strg, VK_Right });

            // Up
            Add("Oben", new byte[] { BK_UP }, new byte[] { VK_Up });
            Add("Umschalt+Oben", new byte[] { BK_LT, B1, B3, B5 }, new byte[] { VK_Shift, VK_Up });

            // Down
            Add("Unten", new byte[] { BK_DOWN }, new byte[] { VK_Down });
            Add("Umschalt+Unten", new byte[] { BK_LT, B1, B3, B6 }, new byte[] { VK_Shift, VK_Down });

            // VK_NVDA key modifier usw.
            Add("NVDA Menü", new byte[] { }, new byte[] { VK_NVDA, VK_N });
            // These entries have empty device arrays and so an empty DeviceKeysText; VK_NVDA is
            // 0x2D, the same byte as VK_INSERT.
            Add("NVDA Sprachmodus umschalten", new byte[] { }, new byte[] { VK_NVDA, VK_S });
            Add("NVDA Datum/Uhrzeit", new byte[] { }, new byte[] { VK_NVDA, VK_F12 });
            Add("NVDA Akku Status ansagen", new byte[] { }, new byte[] { VK_NVDA, VK_Shift, VK_B });
            Add("NVDA Text in der Zwischenablage ansagen", new byte[] { }, new byte[] { VK_NVDA, VK_Shift, VK_C });
            Add("NVDA Beenden", new byte[] { }, new byte[] { VK_NVDA, VK_Q });
            Add("NVDA Aktives Fenter vorlesen", new byte[] { }, new byte[] { VK_NVDA, VK_B });
            Add("NVDA Mausverfolgung eingeschaltet", new byte[] { }, new byte[] { VK_NVDA, VK_M });
            Add("NVDA Stimme- und Sprachausgabe", new byte[] { }, new byte[] { VK_NVDA, VK_Strg, VK_V });
        }

        /// <summary>
        /// Builds the shortcut with this collection as parent, which sorts deviceKeys in place, so
        /// a caller's array is reordered after the call.
        /// </summary>
        public void Add(string name, byte[] deviceKeys, byte[] virtualKeys)
        {
            Add(new DeviceKeyShortcut(this, name, deviceKeys, virtualKeys));
        }
        /// <summary>
        /// Appends without checking for an equal chord; a later duplicate sits behind the first one
        /// and Find never returns it.
        /// </summary>
        public void Add(DeviceKeyShortcut sc)
        {
            _shortcuts.Add(sc);
        }
        /// <summary>
        /// DeviceKeyShortcut does not override Equals, so this removes the first entry that is the
        /// same object; a shortcut not in the list leaves the list unchanged.
        /// </summary>
        public void Remove(DeviceKeyShortcut sc)
        {
            _shortcuts.Remove(sc);
        }

        /// <summary>
        /// Returns the live ArrayList enumerator; adding or removing shortcuts during a foreach
        /// makes the next MoveNext throw InvalidOperationException.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return _shortcuts.GetEnumerator();
        }

        public int Count
        {
            get
            {
                return _shortcuts.Count;
            }
        }
        /// <summary>
        /// Read-only positional access; an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException from ArrayList.
        /// </summary>
        public DeviceKeyShortcut this[int index]
        {
            get
            {
                return (DeviceKeyShortcut)_shortcuts[index];
            }
        }
        /// <summary>
        /// Reports only the number of shortcuts, not their contents.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Count={0}", _shortcuts.Count);
        }
        /// <summary>
        /// Takes the currently pressed device keys and sends at most one shortcut's keys. It does
        /// nothing when this collection is inactive, when no stored Hash equals the chord's hash,
        /// or when the matching shortcut is inactive.
        /// </summary>
        public void Inject(DeviceKeyCollection deviceKeys)
        {
            if (!Active) return;

            // Compare checks order and every stored Hash is sorted ascending, so this byte array
            // can match only if it is in ascending order too.
            byte[] hash = deviceKeys.GetHashAsByteArray();
            DeviceKeyShortcut sh = Find(hash);
            if (sh != null)
            {
                if (sh.Active)
                {
                    InputInjector.KeyPress(sh.VirtualKeys);
                }
            }
        }
        /// <summary>
        /// True when Find locates a shortcut with this hash; an empty hash always gives false.
        /// </summary>
        public bool Exists(byte[] hash)
        {
            return (Find(hash) != null);
        }
        /// <summary>
        /// Linear scan that returns the first shortcut with an equal hash, or null when none
        /// matches. No key pressed (an empty hash) gives null, so the chordless entries never fire.
        /// </summary>
        protected DeviceKeyShortcut Find(byte[] hash)
        {
            if (hash.Length == 0) return null;
            foreach (DeviceKeyShortcut sh in _shortcuts)
            {
                if (Compare(sh.Hash, hash))
                {
                    return sh;
                }
            }
            return null;
        }
        /// <summary>
        /// Element-wise equality of two byte arrays: different lengths fail at once, two empty
        /// arrays are equal, and otherwise the first mismatch returns false. Order counts, so {200,
        /// 214} and {214, 200} differ.
        /// </summary>
        public static bool Compare(byte[] ba1, byte[] ba2)
        {
            int len1 = ba1.Length;
            int len2 = ba2.Length;
            if (len1 != len2) return false;
            else if (len1 == 0) return true;
            else
            {
                for (int i = 0; i < len1; i++)
                {
                    if (ba1[i] != ba2[i]) return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Joins the DeviceKeysText names of the codes in the given order, writing each name
        /// followed by '+'. For {200, 214} this gives the name for 200, '+', the name for 214; an
        /// empty array gives an empty string. A code with a null name formats as empty text,
        /// leaving two plus signs side by side.
        /// </summary>
        public string CreateDeviceKeysText(byte[] keys)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte key in keys)
            {
                sb.AppendFormat("{0}+", DeviceKeysText[(int)key]);
            }
            // Drops the trailing plus. This step is skipped for an empty builder, because setting
            // Length to -1 would throw.
            if (sb.Length != 0) sb.Length -= 1;
            return sb.ToString();
        }

        /// <summary>
        /// Same join using VirtualKeysText; the 'A' entry {VK_Shift, VK_A} = {16, 65} gives the
        /// text for 16, '+', the text for 65.
        /// </summary>
        public string CreateVirtualKeysText(byte[] keys)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte key in keys)
            {
                sb.AppendFormat("{0}+", VirtualKeysText[(int)key]);
            }
            if (sb.Length != 0) sb.Length -= 1;
            return sb.ToString();
        }

        public void RecorderInsertKeyDown(Keys keys)
        {
            // The cast keeps only the low eight bits (in the default unchecked context), so
            // modifier flags such as Keys.Shift (0x10000) drop out and Keys.A|Keys.Shift is
            // recorded as 0x41.
            byte key = (byte)keys;
            _records.Add(key);
        }
        /// <summary>
        /// Empties only the recorder buffer; the shortcut list is untouched.
        /// </summary>
        public void RecorderClear()
        {
            _records.Clear();
        }
        /// <summary>
        /// Copies the recorded codes into a byte array in recording order, keeping repeats, and
        /// renders them with CreateVirtualKeysText; an empty recording gives an empty string.
        /// </summary>
        public string RecorderGetListAsString()
        {
            byte[] keys2 = new byte[_records.Count];
            for (int i = 0; i < keys2.Length; i++)
            {
                // The list holds boxed bytes, so this unboxing cast must be to byte exactly.
                keys2[i] = (byte)_records[i];
            }
            return CreateVirtualKeysText(keys2);
        }

    }   // DeviceKeyShortcutCollection
}   // Ralnetec.ZALBEVIO
