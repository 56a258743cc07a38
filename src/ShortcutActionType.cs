using System;

namespace Ralnetec.ZALBEVIO {
  /// <summary>
  /// What a Shortcut does when its chord is pressed. Shortcut sets it from whether an action was
  /// given.
  /// </summary>
  public enum ShortcutActionType {
    /// <summary>
    /// Injects the shortcut's VirtualKeys.
    /// </summary>
    Keyboard,
    /// <summary>
    /// Runs the shortcut's ShortcutAction on the magnifier.
    /// </summary>
    ZALBEVIO,
  }
}
