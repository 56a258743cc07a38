using System;

namespace Ralnetec.ZALBEVIO
{
  /// <summary>
  /// Enumeration of Display cell types
  /// </summary>
  public class CellType
  {
    #region protected Strukturen und Variablen

    /// <summary>
    /// Name des Zelltyps
    /// </summary>
    protected string _name;

    /// <summary>
    /// Anzahl X-Pins der Zelle
    /// </summary>
    protected int _pinCountX;

    /// <summary>
    /// Anzahl Y-Pins der Zelle
    /// </summary>
    protected int _pinCountY;

    /// <summary>
    /// Anzahl X-Taster der Zelle
    /// </summary>
    protected int _touchCountX;

    /// <summary>
    /// Anzahl Y-Taster der Zelle
    /// </summary>
    protected int _touchCountY;

    #endregion protected Strukturen und Variablen

    #region Konstruktoren ############################################

    /// <summary>
    /// Private, so the static fields below are the only instances; the name is just a label and
    /// does not have to match the pin counts.
    /// </summary>
    private CellType(string name, int pinCountX, int pinCountY, int touchCountX, int touchCountY)
    {
      _name = name;
      _pinCountX = pinCountX;
      _pinCountY = pinCountY;
      _touchCountX = touchCountX;
      _touchCountY = touchCountY;
    }

    #endregion Konstruktoren

    #region Eigenschaften / Properties ###############################

    /// <summary>
    /// Anzahl X-Pins 
    /// </summary>
    public int PinCountX
    {
      get { return _pinCountX; }
    }

    /// <summary>
    /// Anzahl Y-Pins 
    /// </summary>
    public int PinCountY
    {
      get { return _pinCountY; }
    }

    /// <summary>
    /// Anzahl X-Taster 
    /// </summary>
    public int TouchCountX
    {
      get { return _touchCountX; }
    }

    /// <summary>
    /// Anzahl Y-Taster 
    /// </summary>
    public int TouchCountY
    {
      get { return _touchCountY; }
    }


    #endregion Eigenschaften / Properties


    // Ausgaben ...........................................

    /// <summary>
    /// gibt Namen des Zelltyps zurück
    /// </summary>
    /// <returns>Zelltyp</returns>
    public override String ToString()
    {
      return _name;
    }

    #region RalnetecCellType defaults

    /// <summary>
    /// Small has no touch keys, so TouchCountX and TouchCountY are 0 and callers must allow for
    /// zero keys.
    /// </summary>
    public static CellType Small = new CellType("2x4", 2, 4, 0, 0);
    public static CellType D1 = new CellType("2x5", 2, 5, 1, 1);
    public static CellType D2 = new CellType("2x5", 2, 5, 1, 2);
    /// <summary>
    /// Is D2 with X and Y swapped for both pins and keys, yet keeps the label "2x5", so ToString
    /// alone cannot tell it apart from D1 or D2.
    /// </summary>
    public static CellType D2R90 = new CellType("2x5", 5, 2, 2, 1);
    public static CellType OneOne = new CellType("1x1", 1, 1, 1, 1);

    #endregion  RalnetecCellType defaults
  }
}
