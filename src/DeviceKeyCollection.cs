using System;
using System.Collections;
using System.Drawing;
using System.Text;

namespace Ralnetec.ZALBEVIO {
  /// <summary>
  /// All keys of a device, one DeviceKey per DeviceKeys value, indexed by the key code. A key
  /// raises KeyDown or KeyUp here when its IsPressed changes. The Set*Keys methods decode the
  /// key bytes of the braille devices into the pressed states.
  /// </summary>
  public class DeviceKeyCollection : IEnumerable {
    #region Fields
    /// <summary>
    /// Indexed by key code; codes without a DeviceKeys value stay null.
    /// </summary>
    protected DeviceKey[] _keys;
    /// <summary>
    /// The keys in ascending code order.
    /// </summary>
    protected ArrayList _list;
    #endregion
    #region Constructor
    public DeviceKeyCollection() {
      _keys = new DeviceKey[256];
      _list = new ArrayList();
      foreach (DeviceKeys key in Enum.GetValues(typeof(DeviceKeys))) {
        DeviceKey dk = new DeviceKey(this, key);
        _keys[(int)key] = dk;
        _list.Add(dk);
      }
    }
    #endregion
    #region Properties
    public DeviceKey this[int index] { get { return _keys[index]; } }

    public DeviceKey BK1 { get { return _keys[(int)DeviceKeys.BK1]; } }
    public DeviceKey BK2 { get { return _keys[(int)DeviceKeys.BK2]; } }
    public DeviceKey BK3 { get { return _keys[(int)DeviceKeys.BK3]; } }
    public DeviceKey BK4 { get { return _keys[(int)DeviceKeys.BK4]; } }
    public DeviceKey BK5 { get { return _keys[(int)DeviceKeys.BK5]; } }
    public DeviceKey BK6 { get { return _keys[(int)DeviceKeys.BK6]; } }
    public DeviceKey BK7 { get { return _keys[(int)DeviceKeys.BK7]; } }
    public DeviceKey BK8 { get { return _keys[(int)DeviceKeys.BK8]; } }
    public DeviceKey LUp { get { return _keys[(int)DeviceKeys.LUp]; } }
    public DeviceKey LLeft { get { return _keys[(int)DeviceKeys.LLeft]; } }
    public DeviceKey LDown { get { return _keys[(int)DeviceKeys.LDown]; } }
    public DeviceKey LRight { get { return _keys[(int)DeviceKeys.LRight]; } }
    public DeviceKey LSelect { get { return _keys[(int)DeviceKeys.LSelect]; } }
    public DeviceKey LSpecial { get { return _keys[(int)DeviceKeys.LSpecial]; } }
    public DeviceKey LT { get { return _keys[(int)DeviceKeys.LT]; } }
    public DeviceKey LSpace { get { return _keys[(int)DeviceKeys.LSpace]; } }
    public DeviceKey RUp { get { return _keys[(int)DeviceKeys.RUp]; } }
    public DeviceKey RLeft { get { return _keys[(int)DeviceKeys.RLeft]; } }
    public DeviceKey RDown { get { return _keys[(int)DeviceKeys.RDown]; } }
    public DeviceKey RRight { get { return _keys[(int)DeviceKeys.RRight]; } }
    public DeviceKey RSelect { get { return _keys[(int)DeviceKeys.RSelect]; } }
    public DeviceKey RSpecial { get { return _keys[(int)DeviceKeys.RSpecial]; } }
    public DeviceKey RT { get { return _keys[(int)DeviceKeys.RT]; } }
    public DeviceKey RSpace { get { return _keys[(int)DeviceKeys.RSpace]; } }
    public DeviceKey LZoomUp { get { return _keys[(int)DeviceKeys.LZoomUp]; } }
    public DeviceKey LZoomDown { get { return _keys[(int)DeviceKeys.LZoomDown]; } }
    public DeviceKey RZoomUp { get { return _keys[(int)DeviceKeys.RZoomUp]; } }
    public DeviceKey RZoomDown { get { return _keys[(int)DeviceKeys.RZoomDown]; } }
    public DeviceKey MoveUp { get { return _keys[(int)DeviceKeys.MoveUp]; } }
    public DeviceKey MoveLeft { get { return _keys[(int)DeviceKeys.MoveLeft]; } }
    public DeviceKey MoveDown { get { return _keys[(int)DeviceKeys.MoveDown]; } }
    public DeviceKey MoveRight { get { return _keys[(int)DeviceKeys.MoveRight]; } }
    public DeviceKey MoveUp2 { get { return _keys[(int)DeviceKeys.MoveUp2]; } }
    public DeviceKey MoveLeft2 { get { return _keys[(int)DeviceKeys.MoveLeft2]; } }
    public DeviceKey MoveDown2 { get { return _keys[(int)DeviceKeys.MoveDown2]; } }
    public DeviceKey MoveRight2 { get { return _keys[(int)DeviceKeys.MoveRight2]; } }
    public DeviceKey Back { get { return _keys[(int)DeviceKeys.Back]; } }
    public DeviceKey Home { get { return _keys[(int)DeviceKeys.Home]; } }
    public DeviceKey Esc { get { return _keys[(int)DeviceKeys.Esc]; } }
    public DeviceKey LGesture { get { return _keys[(int)DeviceKeys.LGesture]; } }
    public DeviceKey RGesture { get { return _keys[(int)DeviceKeys.RGesture]; } }
    public DeviceKey F1 { get { return _keys[(int)DeviceKeys.F1]; } }
    public DeviceKey F2 { get { return _keys[(int)DeviceKeys.F2]; } }
    public DeviceKey F3 { get { return _keys[(int)DeviceKeys.F3]; } }
    public DeviceKey F4 { get { return _keys[(int)DeviceKeys.F4]; } }
    public DeviceKey F5 { get { return _keys[(int)DeviceKeys.F5]; } }
    public DeviceKey F6 { get { return _keys[(int)DeviceKeys.F6]; } }
    #endregion
    #region IEnumerable
    public IEnumerator GetEnumerator() {
      return _list.GetEnumerator();
    }
    #endregion
    #region Events
    public event DeviceKeyEventHandler KeyDown;
    public event DeviceKeyEventHandler KeyUp;

    public void OnKeyDown(DeviceKey key) {
      if (KeyDown != null) KeyDown(this, new DeviceKeyEventArgs(key));
    }
    public void OnKeyUp(DeviceKey key) {
      if (KeyUp != null) KeyUp(this, new DeviceKeyEventArgs(key));
    }
    #endregion
    #region HitTest
    /// <summary>
    /// Returns the first visible key whose rectangle contains the point (device units), or null.
    /// </summary>
    public DeviceKey HitTest(Point pt) {
      foreach (DeviceKey key in _list) {
        if (key.Contains(pt)) return key;
      }
      return null;
    }
    #endregion
    #region Clear
    /// <summary>
    /// Releases every pressed key; each raises KeyUp.
    /// </summary>
    public void Clear() {
      foreach (DeviceKey key in _list) {
        key.IsPressed = false;
      }
    }
    /// <summary>
    /// Releases both rows of routing keys.
    /// </summary>
    public void ClearIAB() {
      for (int i = 0; i < 200; i++) {
        _keys[i].IsPressed = false;
      }
    }
    #endregion
    #region Decoders
    /// <summary>
    /// Routing keys as a bit field: bit b of ba[offset + n] is the routing key 8 * n + b, for
    /// count bytes.
    /// </summary>
    public void SetIAB(byte[] ba, int offset, int count) {
      for (int n = 0; n < count; n++) {
        for (int b = 0; b < 8; b++) {
          _keys[8 * n + b].IsPressed = (ba[offset + n] & (1 << b)) != 0;
        }
      }
    }
    /// <summary>
    /// One routing key, numbered from 1 as the serial port reports it (1 is the first key); 0
    /// presses none.
    /// </summary>
    public void SetIAB(byte value) {
      if (value != 0) _keys[value - 1].IsPressed = true;
    }
    /// <summary>
    /// Braille keys: bit 0 is BK1 ... bit 7 is BK8, as the serial port reports them.
    /// </summary>
    public void SetBrailleKeys(byte value) {
      BK1.IsPressed = (value & 0x01) != 0;
      BK2.IsPressed = (value & 0x02) != 0;
      BK3.IsPressed = (value & 0x04) != 0;
      BK4.IsPressed = (value & 0x08) != 0;
      BK5.IsPressed = (value & 0x10) != 0;
      BK6.IsPressed = (value & 0x20) != 0;
      BK7.IsPressed = (value & 0x40) != 0;
      BK8.IsPressed = (value & 0x80) != 0;
    }
    /// <summary>
    /// Left key block, in the bit order of the BDBlue joystick byte: Up, Left, Down, Right, Select,
    /// Special, thumb key, space key.
    /// </summary>
    public void SetLeftKeys(byte value) {
      LUp.IsPressed = (value & 0x01) != 0;
      LLeft.IsPressed = (value & 0x02) != 0;
      LDown.IsPressed = (value & 0x04) != 0;
      LRight.IsPressed = (value & 0x08) != 0;
      LSelect.IsPressed = (value & 0x10) != 0;
      LSpecial.IsPressed = (value & 0x20) != 0;
      LT.IsPressed = (value & 0x40) != 0;
      LSpace.IsPressed = (value & 0x80) != 0;
    }
    /// <summary>
    /// Right key block, same bit order as SetLeftKeys.
    /// </summary>
    public void SetRightKeys(byte value) {
      RUp.IsPressed = (value & 0x01) != 0;
      RLeft.IsPressed = (value & 0x02) != 0;
      RDown.IsPressed = (value & 0x04) != 0;
      RRight.IsPressed = (value & 0x08) != 0;
      RSelect.IsPressed = (value & 0x10) != 0;
      RSpecial.IsPressed = (value & 0x20) != 0;
      RT.IsPressed = (value & 0x40) != 0;
      RSpace.IsPressed = (value & 0x80) != 0;
    }
    /// <summary>
    /// The 8 key bytes of a USB BD: bytes 0-4 the routing keys 1-40 as a bit field, byte 5 the
    /// braille keys, byte 6 the left and byte 7 the right key block.
    /// </summary>
    public void SetBDKeys(byte[] ba) {
      SetIAB(ba, 0, 5);
      SetBrailleKeys(ba[5]);
      SetLeftKeys(ba[6]);
      SetRightKeys(ba[7]);
    }
    /// <summary>
    /// The 40 key bits of a HyperBraille, byte by byte from the low end: right block and left
    /// block (Up, Left, Down, Right, Select, Gesture, ZoomDown, ZoomUp, as on HyperBraille F),
    /// the braille keys (bit 0 BK1), then LT, RT, LSpace, RSpace in bits 0-3 of the fourth byte.
    /// </summary>
    public void SetHyperBrailleKeys(long keys) {
      byte b1 = (byte)keys;
      RUp.IsPressed = (b1 & 0x01) != 0;
      RLeft.IsPressed = (b1 & 0x02) != 0;
      RDown.IsPressed = (b1 & 0x04) != 0;
      RRight.IsPressed = (b1 & 0x08) != 0;
      RSelect.IsPressed = (b1 & 0x10) != 0;
      RGesture.IsPressed = (b1 & 0x20) != 0;
      RZoomDown.IsPressed = (b1 & 0x40) != 0;
      RZoomUp.IsPressed = (b1 & 0x80) != 0;
      byte b2 = (byte)(keys >> 8);
      LUp.IsPressed = (b2 & 0x01) != 0;
      LLeft.IsPressed = (b2 & 0x02) != 0;
      LDown.IsPressed = (b2 & 0x04) != 0;
      LRight.IsPressed = (b2 & 0x08) != 0;
      LSelect.IsPressed = (b2 & 0x10) != 0;
      LGesture.IsPressed = (b2 & 0x20) != 0;
      LZoomDown.IsPressed = (b2 & 0x40) != 0;
      LZoomUp.IsPressed = (b2 & 0x80) != 0;
      SetBrailleDisKeys(keys >> 16);
    }
    /// <summary>
    /// The 16 key bits of a BrailleDis: the braille keys (bit 0 BK1) in the low byte, then LT,
    /// RT, LSpace, RSpace in bits 8-11.
    /// </summary>
    public void SetBrailleDisKeys(long keys) {
      SetBrailleKeys((byte)keys);
      byte b2 = (byte)(keys >> 8);
      LT.IsPressed = (b2 & 0x01) != 0;
      RT.IsPressed = (b2 & 0x02) != 0;
      LSpace.IsPressed = (b2 & 0x04) != 0;
      RSpace.IsPressed = (b2 & 0x08) != 0;
    }
    #endregion
    #region Hash
    /// <summary>
    /// The codes of the pressed keys in ascending order, as DeviceKeyShortcut.Hash holds them.
    /// </summary>
    public byte[] GetHashAsByteArray() {
      ArrayList al = new ArrayList();
      foreach (DeviceKey key in _list) {
        if (key.IsPressed) al.Add((byte)key.Index);
      }
      return (byte[])al.ToArray(typeof(byte));
    }
    /// <summary>
    /// The pressed keys as text: two hex digits per key code in ascending order, e.g. "C8D6" for
    /// BK1 and LT; no key pressed gives "". FromHash reads it back.
    /// </summary>
    public string GetHash() {
      StringBuilder sb = new StringBuilder();
      foreach (byte b in GetHashAsByteArray()) {
        sb.AppendFormat("{0:X2}", b);
      }
      return sb.ToString();
    }
    #endregion
    #region Static constructors
    /// <summary>
    /// A new collection with the keys of the given codes pressed.
    /// </summary>
    public static DeviceKeyCollection FromID(params int[] ids) {
      DeviceKeyCollection keys = new DeviceKeyCollection();
      foreach (int id in ids) {
        keys[id].IsPressed = true;
      }
      return keys;
    }
    /// <summary>
    /// A new collection with one routing key pressed, numbered from 1 (see SetIAB).
    /// </summary>
    public static DeviceKeyCollection FromIAB(int iab) {
      return FromID(iab - 1);
    }
    /// <summary>
    /// A new collection with the braille keys of the given dot digits pressed, e.g. "1245" for
    /// BK1, BK2, BK4 and BK5.
    /// </summary>
    public static DeviceKeyCollection FromBrailleKeys(string dots) {
      DeviceKeyCollection keys = new DeviceKeyCollection();
      foreach (char c in dots) {
        keys[(int)DeviceKeys.BK1 + (c - '1')].IsPressed = true;
      }
      return keys;
    }
    /// <summary>
    /// The reverse of GetHash.
    /// </summary>
    public static DeviceKeyCollection FromHash(string hash) {
      DeviceKeyCollection keys = new DeviceKeyCollection();
      for (int i = 0; i + 1 < hash.Length; i += 2) {
        keys[Convert.ToInt32(hash.Substring(i, 2), 16)].IsPressed = true;
      }
      return keys;
    }
    #endregion
    #region ToString
    /// <summary>
    /// The names of the pressed keys joined with '+', e.g. "BK1+LT".
    /// </summary>
    public override string ToString() {
      StringBuilder sb = new StringBuilder();
      foreach (DeviceKey key in _list) {
        if (key.IsPressed) sb.AppendFormat("{0}+", key.Name);
      }
      if (sb.Length != 0) sb.Length -= 1;
      return sb.ToString();
    }
    #endregion
  }
}
