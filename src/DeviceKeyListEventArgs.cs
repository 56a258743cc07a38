using System;
using System.Collections;

namespace Ralnetec.ZALBEVIO {
  /// <summary>
  /// Summary description for DeviceKeyListEventArgs.
  /// </summary>
  public class DeviceKeyListEventArgs : EventArgs {
    #region Fields
    protected ArrayList _keys;
    #endregion
    #region Constructor
    /// <summary>
    /// The list is stored as given, not copied, so later changes by the caller show through Keys; a
    /// null list makes ToString throw.
    /// </summary>
    public DeviceKeyListEventArgs(ArrayList keys) {
      _keys = keys;
    }
    #endregion
    #region Properties
    /// <summary>
    /// Returns list of the currently pressed keys
    /// </summary>
    public ArrayList Keys {
      get { return _keys; }
    }
    #endregion
    #region ToString
    public override string ToString() {
      return string.Format("Count={0}", _keys.Count);
    }
    #endregion
  }
}
