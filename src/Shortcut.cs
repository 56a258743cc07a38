/*
 * Holds one chord-to-output mapping: the device keys pressed together, plus either virtual keys to
 * inject or a ShortcutAction to run. Both public constructors pass through the protected one. That
 * constructor builds the display texts through the owning ShortcutCollection and then sorts the
 * chord into Hash, the form that ShortcutCollection.Find compares against.
 */
using System;
using System.Windows.Forms;

using Ralnetec.ZALBEVIO;

namespace Ralnetec.ZALBEVIO {
  /// <summary>
  /// Summary description for Shortcut.
  /// </summary>
  public class Shortcut  {
    #region Fields
    public readonly ShortcutCollection Parent;
    public bool Active;
    public readonly string NameEN;
    public readonly string NameDE;
    public readonly string NameES;
    public readonly byte[] DeviceKeys;
    public readonly byte[] VirtualKeys;
    public readonly string DeviceKeysText;
    public readonly string VirtualKeysText;
    public readonly byte[] Hash;
    public int Category;
    public int Condition;
    public ShortcutActionType ActionType;
    public ShortcutAction Action;
    #endregion
    #region Constructor
    public Shortcut(ShortcutCollection parent, string nameEN, string nameDE, string nameES, byte[] deviceKeys, byte[] virtualKeys)
      : this(parent, nameEN, nameDE, nameES, deviceKeys, virtualKeys, null)
    {
    }
    /// <summary>
    /// Action shortcuts take their three names from the action and keep VirtualKeys null, which is
    /// what Execute checks to decide between injecting keys and calling the action.
    /// </summary>
    public Shortcut(ShortcutCollection parent, byte[] deviceKeys, ShortcutAction action)
      : this(parent, action.NameEN, action.NameDE, action.NameES, deviceKeys, null, action)
    {
    }
    protected Shortcut(ShortcutCollection parent, string nameEN, string nameDE, string nameES, byte[] deviceKeys, byte[] virtualKeys, ShortcutAction action)
    {
      Parent = parent;
      Active = true;
      NameEN = nameEN;
      NameDE = nameDE;
      NameES = nameES;
      DeviceKeys = deviceKeys;
      VirtualKeys = virtualKeys;
      // The text is built before the sort below, so DeviceKeysText keeps the order in which the
      // keys were written.
      DeviceKeysText = Parent.CreateDeviceKeysText(deviceKeys);
      VirtualKeysText =  Parent.CreateVirtualKeysText(virtualKeys);
      Action = action;
      if (action == null)
        ActionType = ShortcutActionType.Keyboard;
      else
        ActionType = ShortcutActionType.ZALBEVIO;
      // Sorts the caller's array in place, so DeviceKeys and Hash end up as the same sorted array.
      Array.Sort(deviceKeys);
      // Hash is the sorted chord, so chords written in any order match. Example: { LT, BK1 } and {
      // BK1, LT } both become { 200, 214 }.
      Hash = deviceKeys;
    }
    #endregion
    #region ToString
    public override string ToString()
    {
      return string.Format("Name='{0}' DeviceKeys='{1}' VirtualKeys='{2}'", NameEN, DeviceKeysText, VirtualKeysText);
    }
    #endregion
  }

}
