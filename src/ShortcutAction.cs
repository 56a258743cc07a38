/*
 * Defines the fixed set of screen-capture commands a chord can trigger, one static instance per
 * command. Each instance has a numeric index, English, German and Spanish names, and a
 * parameterless delegate. The static constructor creates all instances, then uses reflection to
 * gather every public static field of this exact type into All, checking that each lands at the
 * list position equal to its Index. Program.ScreenCapture is read only when a delegate runs, not
 * when it is created.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Ralnetec.ZALBEVIO;

namespace Ralnetec.ZALBEVIO {
  public class ShortcutAction {
    #region Fields
    public static readonly ShortcutAction ZoomUp;
    public static readonly ShortcutAction ZoomDown;

    public static readonly ShortcutAction MoveLeft;
    public static readonly ShortcutAction MoveRight;
    public static readonly ShortcutAction MoveUp;
    public static readonly ShortcutAction MoveDown;

    public static readonly ShortcutAction Geste;

    public static readonly ShortcutAction ConfigMenu;

    public static readonly ShortcutAction ThresholdPlus;
    public static readonly ShortcutAction ThresholdMinus;

    public static readonly ShortcutAction ChangeMode;
    public static readonly ShortcutAction Invert;

    public static readonly IEnumerable All;
    #endregion
    #region Constructor
    static ShortcutAction() {
      // Each pair of opposite commands passes the same step with opposite sign, e.g. ZoomUp 1.0F
      // and ZoomDown -1.0F, MoveLeft -1 and MoveRight 1.
      ZoomUp = new ShortcutAction(0, "Zoom up", "Vergrößern", "Ampliar", delegate() { Program.ScreenCapture.ChangeZoom(1.0F); });
      ZoomDown = new ShortcutAction(1, "Zoom down", "Verkleinern", "Encogimiento", delegate() { Program.ScreenCapture.ChangeZoom(-1.0F); });
      MoveLeft = new ShortcutAction(2, "Move left", "Nach links verschieben", "Muévete a la izquierda", delegate() { Program.ScreenCapture.ChangeXPosition(-1); });
      MoveRight = new ShortcutAction(3, "Move right", "Nach rechts verschieben", "Muévete a la derecha", delegate() { Program.ScreenCapture.ChangeXPosition(1); });
      MoveUp = new ShortcutAction(4, "Move up", "Nach oben verschieben", "Muévete a la cima", delegate() { Program.ScreenCapture.ChangeYPosition(-1); });
      MoveDown = new ShortcutAction(5, "Move down", "Nach unten verschieben", "Muévete abajo", delegate() { Program.ScreenCapture.ChangeYPosition(1); });
      Geste = new ShortcutAction(6, "Gesture", "Geste", "Gesto", delegate() { Program.ScreenCapture.ChangeGesture(true); });
      ConfigMenu = new ShortcutAction(7, "Configmenu on/off", "Konfigurationsmenü an/aus", "Menú de configuración", delegate() { Program.ScreenCapture.ToggleConfigMenuMode(); });
      ThresholdPlus = new ShortcutAction(8, "Threshold +", "Grenzwert erhöhen", "Aumentar el valor límite", delegate() { Program.ScreenCapture.ChangeThreshold(1); });
      ThresholdMinus = new ShortcutAction(9, "Threshold -", "Grenzwert verringern", "Reducir el valor límite", delegate() { Program.ScreenCapture.ChangeThreshold(-1); });
      ChangeMode = new ShortcutAction(10, "Change the Mode", "Modus ändern", "Cambio Modo", delegate() { Program.ScreenCapture.ToggleMode(); });
      Invert = new ShortcutAction(11, "Invert", "Invertieren", "Invertir", delegate() { Program.ScreenCapture.ToggleInvert(); });
      
      ArrayList actions = new ArrayList();
      Type type = typeof(ShortcutAction);
      // Only public static fields are read, and the type test below keeps instances of this class
      // while skipping All, whose declared type is IEnumerable.
      FieldInfo[] fields = type.GetFields(BindingFlags.Public|BindingFlags.Static);
      foreach (FieldInfo field in fields) {
        if (field.FieldType == typeof(ShortcutAction)) {
          ShortcutAction action = (ShortcutAction)field.GetValue(null);
          // ArrayList.Add returns the new element's position, so with indices 0 to 11 the actions
          // must be met in index order for every check to pass.
          int index = actions.Add(action);
          if (index != action.Index) {
            // Pauses in an attached debugger on a mismatch; nothing else reacts, and the action
            // stays in All at its list position.
            Debugger.Break();
          }
        }
      }
      
      All = actions;
    }
    /// <summary>
    /// Private, so the instances created by the static constructor are the only ones.
    /// </summary>
    private ShortcutAction(int index, string nameEN, string nameDE, string nameES, Action action) {
      Index = index;
      NameEN = nameEN;
      NameDE = nameDE;
      NameES = nameES;
      Action = action;
    }
    #endregion
    #region Properties
    public readonly int Index;
    public readonly string NameEN;
    public readonly string NameDE;
    public readonly string NameES;
    public readonly Action Action;
    #endregion
    #region ToString
    public override string ToString() {
      return string.Format("{0} {1}", Index, NameEN);
    }
    #endregion
  }
}
