/*
 * Represents one key of a device layout: its position, font, short label, texts in three languages
 * and its visible, selected and pressed state. Changing IsPressed reports the change to the owning
 * DeviceKeyCollection through OnKeyDown or OnKeyUp. The Align methods place the key, make it
 * visible and choose a font size from its size. Contains hit-tests only visible keys with a
 * non-empty rectangle, and CompareTo orders keys by their enum value.
 */
using System;
using System.Drawing;

namespace Ralnetec.ZALBEVIO {
  public class DeviceKey : IComparable {
    public bool Visible;
    public bool IsSelected;
    public Rectangle Rectangle;
    public Font Font;
    public Point TextLocation;
    public string ShortText;
    public string TextEN;
    public string TextDE;
    public string TextES;

    public DeviceKeys Key;

    protected DeviceKeyCollection _keys;
    protected bool _isPressed;

    /// <summary>
    /// Starts with a 9-pixel monospace font, which the first Align call replaces.
    /// </summary>
    public DeviceKey(DeviceKeyCollection keys, DeviceKeys key) {
      _keys = keys;
      Key = key;
      Font = new Font(FontFamily.GenericMonospace, 9, GraphicsUnit.Pixel);
    }
    /// <summary>
    /// gibt die ganze Zahl des enum zurück
    /// </summary>
    public int Index { get { return (int)Key; } }
    /// <summary>
    /// gibt die Zeichenkette des enum zurück
    /// </summary>
    public string Name { get { return Key.ToString(); } }
    public bool IsPressed {
      get { return _isPressed; }
      set {
        // Only a real change notifies the collection, so setting true twice calls OnKeyDown once.
        if (value != _isPressed) {
          _isPressed = value;
          if (value) {
            _keys.OnKeyDown(this);
          } else {
            _keys.OnKeyUp(this);
          }
        }
      }
    }
    public void AlignCenter(Rectangle rect) {
      AlignCenter(rect.X, rect.Y, rect.Width, rect.Height);
    }
    public void AlignCenter(int x, int y, int width, int height) {
      // The cast truncates half sizes: center (100,50) with size 21x10 gives left top (90,45).
      AlignLeftTop(x - (int)(width / 2.0f), y - (int)(height / 2.0f), width, height);
    }
    public void AlignLeftTop(int x, int y, int width, int height) {
      Visible = true;
      Rectangle = new Rectangle(x, y, width, height);
      // The smaller side decides the font: 30x10 gets 10 pixels because the height is at most 11,
      // and either side at 9 or less gives 8 pixels.
      if ((width <= 9) || (height <= 9)) {
        Font = new Font(FontFamily.GenericMonospace, 8, GraphicsUnit.Pixel);
      } else if ((width <= 11) || (height <= 11)) {
        Font = new Font(FontFamily.GenericMonospace, 10, GraphicsUnit.Pixel);
      } else {
        Font = new Font(FontFamily.GenericMonospace, 12, GraphicsUnit.Pixel);
      }
    }
    public bool Contains(Point pt) {
      // A hidden key never reports a hit, whatever rectangle it still holds.
      if (!Visible) return false;
      if (Rectangle.IsEmpty) return false;
      return Rectangle.Contains(pt);
    }
    /// <summary>
    /// Fills the key with the pressed or the released brush; a ShortText is written at
    /// TextLocation, taken from the key's left top corner.
    /// </summary>
    public void Draw(Graphics g, Brush pressed, Brush released) {
      g.FillRectangle(_isPressed ? pressed : released, Rectangle);
      if (ShortText != null) {
        g.DrawString(ShortText, Font, Brushes.Black, Rectangle.X + TextLocation.X, Rectangle.Y + TextLocation.Y);
      }
    }
    public override string ToString() {
      return String.Format("Index:{0} Name:{1} Rectangle:{2}", (int)Key, Key, Rectangle);
    }
    // IComparable
    public int CompareTo(object obj) {
      // Null sorts before any key; an object that is not a DeviceKey makes the cast throw
      // InvalidCastException.
      if (obj == null) return 1;
      DeviceKey other = (DeviceKey)obj;
      return Key.CompareTo(other.Key);
    }
  }
}
