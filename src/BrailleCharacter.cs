using System;
using System.Text;

namespace Ralnetec.ZALBEVIO
{
  /// <summary>
  /// Defines a single Braille character.
  /// </summary>
  /// <remarks>
  /// <para>
  /// Characters from the Braille pattern block should start at 0x2800.
  /// Since a C# (CLR) character is 2 bytes, the value for a single minus sign is 0x2010
  /// instead of 0x10.
  /// </para>
  /// </remarks>
  public class BrailleCharacter
  {
    #region Static declarations

    /// <summary>
    /// All defined Braille characters
    /// </summary>
    public static BrailleCharacterCollection All = new BrailleCharacterCollection();

    #region char <-> byte  Conversions between C# (unicode) chars and pin characters

    /// <summary>
    /// Returns a string representing a byte array, with each byte representing a Braille character.
    /// </summary>
    /// <param name="language">0 = Deutsch, 1 = US-Amerika</param>
    /// <param name="pinValue">array of bytes to be converted to string</param>
    /// <returns>a string representing a byte array, with D2 pinValue and Braille letters</returns>
    public static string GetStringValue(int language, byte[] pinValue)
    {
      // Output has exactly one char per input byte, so the string length always equals
      // pinValue.Length; a null array throws.
      char[] c = new char[pinValue.Length];
      for (int i = 0; i < c.Length; i++)
      {
        c[i] = GetCharValue(language, pinValue[i]);
      }
      return new String(c);
    }

    #region All.foreach   char value from pinValue

    /// <summary>
    /// Returns a Braille character, with the char value being the character represented by the
    /// pin value
    /// </summary>
    /// <param name="language">0 = Deutsch, 1 = US-Amerika</param>
    /// <param name="pinValue">0-63 pin value of the ralnetec character</param>
    /// <returns>Character represented by the pin value</returns>
    public static char GetCharValue(int language, byte pinValue)
    {
      // Linear scan of All in collection order; when several entries share a pin value, the first
      // one added wins. Any language other than 0 or 1 skips both loops and yields '?'.
      if (language == 0)  // Deutsch
      {
        foreach (BrailleCharacter brailleChar in All)
        {
          if (brailleChar._pinValueDE == pinValue)
            return brailleChar._charValue;
        }
      }
      else if (language == 1) // US-Amerika
      {
        foreach (BrailleCharacter brailleChar in All)
        {
          if (brailleChar._pinValueUS == pinValue)
            return brailleChar._charValue;
        }
      }
      // '?' is returned both for an unknown pin value and for an unknown language, so callers
      // cannot tell a real question mark from a miss.
      return '?';
    }
    #endregion All.foreach   char value from pinValue

    #region All.foreach   string value from pinValue

    /// <summary>
    /// Returns a Braille character, with the string value being the character represented by the
    /// pin value
    /// </summary>
    /// <param name="language">0 = Deutsch, 1 = US-Amerika</param>
    /// <param name="pinValue">0-63 pin value of the ralnetec character</param>
    /// <returns>Character represented by the pin value</returns>
    public static string GetStringValue(int language, byte pinValue)
    {
      // Same lookup as GetCharValue, returning the cached string instead; any language other than
      // 0 or 1 yields "?".
      if (language == 0)  // Deutsch
      {
        foreach (BrailleCharacter brailleChar in All)
        {
          if (brailleChar._pinValueDE == pinValue)
            return brailleChar._stringValue;
        }
      }
      else  if (language == 1) // US-Amerika
      {
        foreach (BrailleCharacter brailleChar in All)
        {
          if (brailleChar._pinValueUS == pinValue)
            return brailleChar._stringValue;
        }
      }
      return "?";
    }
    #endregion All.foreach   string value from pinValue

    #region All.foreach   pin value from char

    /// <summary>
    /// Gets pinValue from Deutsch and US char
    /// </summary>
    /// <param name="language">0 = Deutsch, 1 = US-Amerika</param>
    /// <param name="c">Character, und internes Array der vorhandenen Braille-Zeichen Datatyp BrailleCharecter</param>
    /// <returns>Pin-Wert [0-63]</returns>
    /// <example>
    /// <para>byte pinValue;</para>
    /// <para>pinValue = BrailleCharacter.GetPinValue(0, 'A');</para>
    /// </example>
    public static byte GetPinValue(int language, char c)
    {
      // The char match is language independent; only the returned pattern differs. The first entry
      // with that char wins; codes 0 to 31 are skipped, so '?' finds the question mark (63).
      if (language == 0)  // Deutsch
      {
        foreach (BrailleCharacter brailleChar in All)
        {
          if (brailleChar._charValue == c && brailleChar._ascii >= 32)
            return brailleChar._pinValueDE;
        }
      }
      else if (language == 1) // US-Amerika
      {
        foreach (BrailleCharacter brailleChar in All)
        {
          if (brailleChar._charValue == c && brailleChar._ascii >= 32)
            return brailleChar._pinValueUS;
        }
      }
      // An unknown char or language returns 0, which is also the pattern with no dots raised, so a
      // miss shows as an empty cell.
      return 0;
    }
    #endregion All.foreach   pin value from char

    #region All.foreach   pin value from string

    /// <summary>
    /// Gets pin values from a string.
    /// </summary>
    /// <param name="language">0 = Deutsch, 1 = US-Amerika</param>
    /// <param name="s">String to be converted to pin codes</param>
    /// <returns>Pin-Werte [0-63] in einem Byte-array</returns>
    /// <example>
    /// <para>byte[] pinValue;</para>
    /// <para>pinValue = BrailleCharacter.GetPinValue(0, "ABC");</para>
    /// </example>
    public static byte[] GetPinValue(int language, string s)
    {
      // Converts char by char, so a surrogate pair becomes two cells; a null string throws.
      char[] c = s.ToCharArray();
      byte[] b = new byte[c.Length];
      for (int i = 0; i < c.Length; i++)
      {
        char ch = c[i];
        // Unmapped characters become 0 rather than being dropped, keeping b aligned index for
        // index with s.
        b[i] = BrailleCharacter.GetPinValue(language, ch);
      }
      return b;
    }
    #endregion All.foreach   pin value from string
    #endregion char <-> byte  Conversions between C# (unicode) chars and pin characters



    #region All.foreach - Find char

    /// <summary>
    /// Finds the definition of a character.
    /// </summary>
    /// <param name="c">der Character, zu dem die Definition gefunden werden soll</param>
    /// <returns>the Braille character definition, or null if none is found</returns>
    public static BrailleCharacter FindBrailleCharacter(char c)
    {
      // Matches only the char value, not the pin values, so the result does not depend on
      // language.
      foreach (BrailleCharacter brailleChar in All)
      {
        if (brailleChar._charValue == c)
          return brailleChar;
      }
      return null;
    }
#endregion

    #endregion Static declarations


    #region Constructors and Destructors

    /// <summary>
    /// Initializes a new BrailleCharacter instance.
    /// </summary>
    /// <param name="ascii">ASCII value, Byte [1..255]</param>
    /// <param name="charValue">Char from Utf-32, Double-Byte Char [U+0000..U+FFFF]</param>
    /// <param name="keysDE">Braille keys. Use form "xxxxx.xxx", für DE, e.g.  "456" or "123456"</param>
    /// <param name="keysUS">Braille keys. Use form "xxxxx.xxx", für USA, e.g.  "456" or "123456"</param>
    /// <param name="nameDE">Zeichenname in DE, kann noch zeichenweise geändert werden</param>
    /// <param name="nameUS">Zeichenname in USA, kann noch zeichenweise geändert werden</param>
    /// <remarks>
    /// <para>Erzeugt Braille-Zeichen und setzt interne Strings und Char sowie ByteValues aus den übergebenen Werten und Strings für DE und USA</para>
    /// </remarks>
    public BrailleCharacter(byte ascii, char charValue, string keysDE, string keysUS, string nameDE, string nameUS)
    {
      _ascii = ascii;

      // The string and both dot strings are derived once here and never recomputed, since all
      // fields are set only in this constructor.
      _charValue = charValue;
      _stringValue = charValue.ToString();
      // Dot digits map to bits, so a keys string of "125" gives 1|2|16 = 19 for DE.
      _pinValueDE = BrailleCharacter.GetByteFromBrailleKeys(keysDE);
      _pinValueUS = BrailleCharacter.GetByteFromBrailleKeys(keysUS);
      _nameDE = nameDE;
      _nameUS = nameUS;
      // Built from the parsed byte rather than the input, so "521" and "125" both give "12..5...".
      _keysValueDE = BrailleCharacter.GetKeysString12345678(_pinValueDE);
      _keysValueUS = BrailleCharacter.GetKeysString12345678(_pinValueUS);
    }
    #endregion

    #region byte <=> braille keys

    /// <summary>
    /// Dot n sets bit n-1, e.g. "1234" gives 1+2+4+8 = 15. Characters other than '1'..'8', such as
    /// '.', are ignored, repeated digits change nothing, and null or empty gives 0.
    /// </summary>
    public static byte GetByteFromBrailleKeys(string keys)
    {
      byte result = 0;
      if (keys != null)
      {
        foreach (char key in keys.ToCharArray())
        {
          if (key == '1') result |= 1;
          else if (key == '2') result |= 2;
          else if (key == '3') result |= 4;
          else if (key == '4') result |= 8;
          else if (key == '5') result |= 16;
          else if (key == '6') result |= 32;
          else if (key == '7') result |= 64;
          else if (key == '8') result |= 128;
        }
      }
      return result;
    }


    /// <summary>
    /// Always returns 8 characters, position n showing digit n or '.'; for 19 (bits 0, 1 and 4) the
    /// result is "12..5...".
    /// </summary>
    public static string GetKeysString12345678(byte value)
    {
      char dot = '.';
      char[] c = new char[8];
      if ((value & 0x01) == 0) c[0] = dot; else c[0] = '1';
      if ((value & 0x02) == 0) c[1] = dot; else c[1] = '2';
      if ((value & 0x04) == 0) c[2] = dot; else c[2] = '3';
      if ((value & 0x08) == 0) c[3] = dot; else c[3] = '4';
      if ((value & 0x10) == 0) c[4] = dot; else c[4] = '5';
      if ((value & 0x20) == 0) c[5] = dot; else c[5] = '6';
      if ((value & 0x40) == 0) c[6] = dot; else c[6] = '7';
      if ((value & 0x80) == 0) c[7] = dot; else c[7] = '8';
      return new String(c);
    }
    #endregion


    #region Properties

    /// <summary>
    /// Ascii code of the Braille character (default code page 437?).
    /// </summary>
    public byte Ascii
    {
      get { return _ascii; }
    }

    /// <summary>
    /// Value of the Braille character as unciode char value
    /// </summary>
    public char CharValue
    {
      get { return _charValue; }
    }

    /// <summary>
    /// Value of the Braille character as unciode string value
    /// </summary>
    public string StringValue
    {
      get { return _stringValue; }
    }

    /// <summary>
    /// Pin value for the Braille character Deutschland.
    /// </summary>
    public byte PinValueDE
    {
      get { return _pinValueDE; }
    }

    /// <summary>
    /// Pin value for the Braille character USA.
    /// </summary>
    public byte PinValueUS
    {
      get { return _pinValueUS; }
    }

    /// <summary>
    /// Description of the Braille Keys Deutscland
    /// </summary>
    public string NameDE
    {
      get { return _nameDE; }
    }

    /// <summary>
    /// Description of the Braille Keys USA
    /// </summary>
    public string NameUS
    {
      get { return _nameUS; }
    }

    /// <summary>
    /// Returns a string describing the braille keys under Deutschland.
    /// </summary>
    public string KeysValueDE
    {
      get { return _keysValueDE; }
    }
    /// <summary>
    /// Returns a string describing the braille keys USA.
    /// </summary>
    public string KeysValueUS
    {
      get { return _keysValueUS; }
    }
    #endregion


    // Ausgaben ...........................................

    public override string ToString()
    {
      // Shows the char with both 8-position dot strings, e.g. a pattern of 19 prints as
      // "12..5...".
      return string.Format("{0} DE:{1} US:{2}", _charValue, _keysValueDE, _keysValueUS);
    }


    #region protected fields

    /// <summary>
    /// Ascii code of the Braille character (default code page 437?).
    /// </summary>
    protected byte _ascii;

    /// <summary>
    /// char values for each character in the Braille char set.
    /// </summary>
    protected char _charValue;

    /// <summary>
    /// string values for each character in the Braille char set.
    /// </summary>
    protected string _stringValue;

    /// <summary>
    /// Pin values for each character in the Braille char set for language Deutschland.
    /// </summary>
    protected byte _pinValueDE;

    /// <summary>
    /// Pin values for each character in the Braille char set for language USA.
    /// </summary>
    protected byte _pinValueUS;

    /// <summary>
    /// Name of the character in German
    /// </summary>
    protected string _nameDE;

    /// <summary>
    /// Name of the character in English
    /// </summary>
    protected string _nameUS;

    /// <summary>
    /// Description of the Braille keys, for example  .2..5..8
    /// </summary>
    protected string _keysValueDE;

    /// <summary>
    /// Description of the Braille keys, for example  .2..5..8
    /// </summary>
    protected string _keysValueUS;
    #endregion
  }
}
