/*
 * Keeps the program's user-interface texts in English, German and Spanish and switches them at run
 * time. Each InitControl overload records three texts for one UI object in three hashtables, with
 * the object as key. ChangeControls picks the table for the current language and writes its texts
 * back into every recorded object. It also reloads the shared Text* strings and the formatting
 * culture, switches speech output and raises Changed. Setting Current or IsGerman only stores the
 * choice, so ChangeControls must be called afterwards before anything on screen changes.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;

namespace Ralnetec.ZALBEVIO
  {
  public static class Language
    {
    // Texte die in der Software verwendet werden
    public static string TextKeys;
    /// <summary>
    /// ChangeControls reassigns all of these fields, so code that keeps a copy of one must read it
    /// again after Changed is raised.
    /// </summary>
    public static string TextTryConnect;
    public static string TextTryConnectTimeout;
    public static string TextTryConnectNotConnected;
    public static string TextConnected;
    public static string TextNotConnected;
    public static string TextHIDInfo;
    public static string TextBattery;
    public static string TextHighVoltage;
    public static string TextUpTime;
    public static string TextFimrmwareVersion;
    public static string TextHardwareVersion;
    public static string TextSerialNumber;
    public static string TextDeviceID;
    public static string TextDescription;
    public static string TextUpdatesStatusDoCheck;
    public static string TextUpdatesStatusIsUpToDate;
    public static string TextUpdatesStatusHasNewVersion;
    public static string TextUpdatesStatusError;
    public static string TextUpdatesDialogCaption;
    public static string TextUpdatesDialogText;
    public static string TextPinOscillarorHertzText;
    public static string TextScreenCaptureZoom;
    public static string TextScreenCaptureThreshold;
    public static string TextDeviceSingular;
    public static string TextDevicePlural;
    public static string TextTcpClientRootActive;
    public static string TextTcpClientRootInactive;

    // Die Kultur die abhängig von der eingestellten Sprache ist
    public static CultureInfo CultureInfo;

    /// <summary>
    /// Each table maps a registered UI object, or a ListEntry, to its text in one language. Every
    /// InitControl call fills all three tables, so a key present in one is present in all.
    /// </summary>
    private static Hashtable _htEN = new Hashtable();
    private static Hashtable _htDE = new Hashtable();
    private static Hashtable _htES = new Hashtable();

    /// <summary>
    /// ChangeControls copies one of these into the public CultureInfo field, which Format1X,
    /// Format11 and Format12 use for number and date formatting.
    /// </summary>
    private static CultureInfo _ciEN = CultureInfo.GetCultureInfo("en-US");
    private static CultureInfo _ciDE = CultureInfo.GetCultureInfo("de-DE");
    private static CultureInfo _ciES = CultureInfo.GetCultureInfo("es-ES");

    /// <summary>
    /// Runs once, before the class is first used. Any system language other than "de" or "es" falls
    /// back to English; for example, fr-FR gives Languages.en.
    /// </summary>
    static Language()
      {
      // Die aktuelle Sprache aus der aktuellen Kultur des Betriebssystems auslesen
      string lang = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
      if (lang == "de")
        _current = Languages.de;
      else if (lang == "es")
        _current = Languages.es;
      else
        _current = Languages.en;

      // No object is registered yet at this point, so this call only sets the Text* strings and
      // CultureInfo, updates speech output and raises Changed.
      ChangeControls();
      }

    #region Falls eine Sprache im Programm vorgegeben oder geaendert wird
    private static Languages _current;
    /// <summary>
    /// The setter stores the language only. Texts, culture and speech follow after the next
    /// ChangeControls call.
    /// </summary>
    public static Languages Current
      {
      get { return _current; }
      set { _current = value; }
      }
    /// <summary>
    /// True while German is the current language (the older two-language API).
    /// </summary>
    public static bool IsGerman
      {
      get { return _current == Languages.de; }
      // Assigning false always selects English. Setting IsGerman = false while Spanish is current
      // therefore switches to English.
      set { _current = value ? Languages.de : Languages.en; }
      }
    #endregion

    #region InitControl("OK", "OK", "OK");
    // TreeNodes
    public static void InitControl(TreeNode treeNode, string deText, string esText)
      {
      // The node's present Text becomes the English entry, so register it before ChangeControls
      // has written another language into it.
      InitControl(treeNode, treeNode.Text, deText, esText);
      }
    public static void InitControl(TreeNode treeNode, string enText, string deText, string esText)
      {
      // The first registration wins. A second call for the same object keeps all of its earlier
      // texts.
      if (!_htEN.ContainsKey(treeNode))
        _htEN.Add(treeNode, enText);
      if (!_htDE.ContainsKey(treeNode))
        _htDE.Add(treeNode, deText);
      if (!_htES.ContainsKey(treeNode))
        _htES.Add(treeNode, esText);
      }

    // ColumnHeader
    public static void InitControl(ColumnHeader columnHeader, string deText, string esText)
      {
      // The header's present Text is stored as the English entry.
      if (!_htEN.ContainsKey(columnHeader))
        _htEN.Add(columnHeader, columnHeader.Text);
      if (!_htDE.ContainsKey(columnHeader))
        _htDE.Add(columnHeader, deText);
      if (!_htES.ContainsKey(columnHeader))
        _htES.Add(columnHeader, esText);
      }

    // DataGridViewColumn
    public static void InitControl(DataGridViewColumn column, string deText, string esText)
      {
      // A column shows its caption in HeaderText, not Text, and ChangeControls writes the caption
      // back there.
      if (!_htEN.ContainsKey(column))
        _htEN.Add(column, column.HeaderText);
      if (!_htDE.ContainsKey(column))
        _htDE.Add(column, deText);
      if (!_htES.ContainsKey(column))
        _htES.Add(column, esText);
      }

    // Labels, CheckBoxen, RadioButtions, Buttons, Fenster, GroupBoxen
    public static void InitControl(TabPage ctl, string enText, string deText, string esText)
      {
      // This is the only control overload that takes the English text as an argument instead of
      // reading it from the control.
      InternInitControl(ctl, enText, deText, esText);
      }
    public static void InitControl(CheckImage ctl, string deText, string esText)
      {
      InternInitControl(ctl, ctl.Text, deText, esText);
      }
    public static void InitControl(PositionControl ctl, string deText, string esText)
      {
      InternInitControl(ctl, ctl.Text, deText, esText);
      }
    public static void InitControl(TextBox ctl, string deText, string esText)
      {
      InternInitControl(ctl, ctl.Text, deText, esText);
      }
    public static void InitControl(Form ctl, string deText, string esText)
      {
      InternInitControl(ctl, ctl.Text, deText, esText);
      }
    public static void InitControl(GroupBox ctl, string deText, string esText)
      {
      InternInitControl(ctl, ctl.Text, deText, esText);
      }
    public static void InitControl(Label ctl, string deText, string esText)
      {
      InternInitControl(ctl, ctl.Text, deText, esText);
      }
    public static void InitControl(TabPage ctl, string deText, string esText)
      {
      InternInitControl(ctl, ctl.Text, deText, esText);
      }
    public static void InitControl(CheckBox ctl, string deText, string esText)
      {
      InternInitControl(ctl, ctl.Text, deText, esText);
      }
    public static void InitControl(Button ctl, string deText, string esText)
      {
      InternInitControl(ctl, ctl.Text, deText, esText);
      }
    public static void InitControl(RadioButton ctl, string deText, string esText)
      {
      InternInitControl(ctl, ctl.Text, deText, esText);
      }
    /// <summary>
    /// The older two-language form: Spanish shows the English text.
    /// </summary>
    public static void InitControl(Control ctl, string deText)
      {
      // The control's present Text is stored as both the English and the Spanish entry, so
      // selecting Spanish shows the English text.
      InternInitControl(ctl, ctl.Text, deText, ctl.Text);
      }
    private static void InternInitControl(Control control, string enText, string deText, string esText)
      {
      if (!_htEN.ContainsKey(control))
        _htEN.Add(control, enText);
      if (!_htDE.ContainsKey(control))
        _htDE.Add(control, deText);
      if (!_htES.ContainsKey(control))
        _htES.Add(control, esText);
      }

    /// <summary>
    /// Menuitems
    /// </summary>
    public static void InitControl(MenuItem menuItem, string deText, string esText)
      {
      // MenuItem is not a Control, so ChangeControls handles it in a branch of its own.
      if (!_htEN.ContainsKey(menuItem))
        _htEN.Add(menuItem, menuItem.Text);
      if (!_htDE.ContainsKey(menuItem))
        _htDE.Add(menuItem, deText);
      if (!_htES.ContainsKey(menuItem))
        _htES.Add(menuItem, esText);
      }

    /// <summary>
    /// IList
    /// </summary>
    public static void InitControl(IList list, int index, string deText, string esText)
      {
      // ListEntry ist nur für diesen Zweck
      ListEntry entryInList = new ListEntry(list, index);
      // The key is a new ListEntry built from the list and the index, so whether a repeated call
      // counts as a duplicate depends on ListEntry's equality. The item currently at that index
      // becomes the English entry and is later cast to string, so it must be a string.
      if (!_htEN.ContainsKey(entryInList))
        _htEN.Add(entryInList, list[index]);
      if (!_htDE.ContainsKey(entryInList))
        _htDE.Add(entryInList, deText);
      if (!_htES.ContainsKey(entryInList))
        _htES.Add(entryInList, esText);
      }
    #endregion

    #region Falls ein Programm die aktuelle Sprache gewechselt hat
    /// <summary>
    /// Raised with a null sender and empty arguments at the end of ChangeControls. By then all
    /// texts, the culture and speech output have been switched, so handlers can read the new Text*
    /// values.
    /// </summary>
    public static event EventHandler Changed;
    public static void ChangeControls()
      {
      Hashtable ht;
      // The language decides three things together: which table is applied, which culture the
      // culture-aware Format helpers use, and which set of Text* strings is loaded.
      if (_current == Languages.de)
        {
        ht = _htDE;
        CultureInfo = _ciDE;
        ChangeTextDE();
        }
      else if (_current == Languages.es)
        {
        ht = _htES;
        CultureInfo = _ciES;
        ChangeTextES();
        }
      else
        {
        ht = _htEN;
        CultureInfo = _ciEN;
        ChangeTextEN();
        }
      // Die Überschriften in der aktuellen Sprache anzeigen
      foreach (DictionaryEntry entry in ht)
        {
        // Every stored value must be a string. A list item registered as any other type makes this
        // cast throw and stops the loop partway through.
        string textValue = (string)entry.Value;
        object textControl = entry.Key;
        // Alle Label, Checkbox, Buttons, Texte....
        if (textControl is Control)
          {
          ((Control)textControl).Text = textValue;
          }
        // ColumnHeader
        else if (textControl is ColumnHeader)
          {
          ((ColumnHeader)textControl).Text = textValue;
          }
        // ListEntry:
        else if (textControl is ListEntry)
          {
          ListEntry entryInList = (ListEntry)textControl;
          // Writes into the recorded position of the list, so the list must still have that index
          // whenever the language changes.
          entryInList.List[entryInList.Index] = textValue;
          }
        else if (textControl is MenuItem)
          {
          ((MenuItem)textControl).Text = textValue;
          }
        else if (textControl is DataGridViewColumn)
          {
          ((DataGridViewColumn)textControl).HeaderText = textValue;
          }
        else if (textControl is TreeNode)
          {
          ((TreeNode)textControl).Text = textValue;
          }
        else
          {
          // Reached only for a key whose type none of the branches above handles. It breaks into
          // the debugger instead of setting a text.
          System.Diagnostics.Debugger.Break();
          }
        }

      #region Falls ein Programm eine Sprachausgabe macht
      // Speech output is switched only when Program.IsVisualStudio() returns false and
      // Program.Speakers has been set.
      if (!Program.IsVisualStudio())
        {
        if (Program.Speakers != null)
          {
          if (_current == Languages.de)
            {
            Program.Speakers.ChangeToGerman();
            }
          else if (_current == Languages.es)
            {
            Program.Speakers.ChangeToSpanish();
            }
          else
            {
            Program.Speakers.ChangeToEnglish();
            }
          }
        }
      #endregion

      // Wenn sich ein Control mit Changed angemeldet hat
      if (Changed != null)
        {
        Changed(null, EventArgs.Empty);
        }
      }
    #endregion

    #region private void ChangeTextDE(), ChangeTextEN(), ChangeTextES()
    // Texte für die Forms die nicht auf einen Klick geändert werden
    private static void ChangeTextDE()
      {
      // Each ChangeText method must assign the same set of fields; a field left out would keep the
      // text of the previous language. The spaces after the labels pad the device-info lines of
      // one language to a common label width.
      TextKeys = "Gedrückte Tasten: {0}";
      TextTryConnect = "Verbinde...";
      TextTryConnectTimeout = "Keine Antwort (Timeout)";
      TextTryConnectNotConnected = "Keine Verbindung möglich";
      TextConnected = "Verbunden";
      TextNotConnected = "Nicht Verbunden";
      TextHIDInfo = "Batterie: {0:0.00} V   Spannung: {1} V";
      TextBattery = "Batterie:              {0:0.00} V";
      TextHighVoltage = "Spannung:              {0,4   } V";
      TextUpTime = "Betriebszeit:          {0}";
      TextFimrmwareVersion = "Firmware Version:      {0}.{1}";
      TextHardwareVersion = "Hardware Version:      {0}.{1}";
      TextSerialNumber = "Seriennumber:          {0}";
      TextDeviceID = "Geräte-Identifikation: {0}";
      TextDescription = "Gerätebeschreibung:    {0}";
      TextUpdatesStatusDoCheck = "Prüfung aus Verfügbarkeit einer neuen Programmversion";
      TextUpdatesStatusIsUpToDate = "Aktuelle Version: {0} vom {1} ist auf dem neuesten Stand";
      TextUpdatesStatusHasNewVersion = "Aktuelle Version: {0} vom {1}\r\nVerfügbare Version: {2} vom {3}";
      TextUpdatesStatusError = "Die Prüfung konnte nicht durchgeführt werden";
      TextUpdatesDialogCaption = "Neue Version";
      TextUpdatesDialogText = "Die neue Version {0} herunterladen und verwenden";
      TextPinOscillarorHertzText = "Die Verzögerung liegt bei etwa {0} ms und bei circa {1:0.0} Hz";
      TextDeviceSingular = "Gerät";
      TextDevicePlural = "Geräte";
      TextScreenCaptureZoom = "Zoom: {0}%";
      TextScreenCaptureThreshold = "Schwellwert: {0}";
      TextTcpClientRootActive = "Die Weiterleitung von '{0}' nach '{1}' ist aktiv";
      TextTcpClientRootInactive = "Keine Weiterleitung von '{0}' nach '{1}'";
      }
    private static void ChangeTextEN()
      {
      TextKeys = "Pressed keys:   {0}";
      TextTryConnect = "Try connect...";
      TextTryConnectTimeout = "No answere (timeout)";
      TextTryConnectNotConnected = "No connection possible";
      TextConnected = "Connected";
      TextNotConnected = "Not connected";
      TextHIDInfo = "Battery: {0:0.00} V   HighVoltage: {1} V";
      TextBattery = "Battery:           {0:0.00} V";
      TextHighVoltage = "HighVoltage:       {0,4   } V";
      TextUpTime = "Up Time:           {0}";
      TextFimrmwareVersion = "Firmware Version:  {0}.{1}";
      TextHardwareVersion = "Hardware Version:  {0}.{1}";
      TextSerialNumber = "Serial Number:     {0}";
      TextDeviceID = "DeviceID:          {0}";
      TextDescription = "Description:       {0}";
      TextUpdatesStatusDoCheck = "Check for a new version";
      TextUpdatesStatusIsUpToDate = "Current version: {0} from {1} is up to date";
      TextUpdatesStatusHasNewVersion = "Current version: {0} from {1}\r\nAvailable version: {2} from {3}";
      TextUpdatesStatusError = "An error occoured";
      TextUpdatesDialogCaption = "New version found";
      TextUpdatesDialogText = "Download and use the new version {0}";
      TextPinOscillarorHertzText = "The delay is about {0} ms and about {1:0.0} Hz";
      TextDeviceSingular = "device";
      TextDevicePlural = "devices";
      TextScreenCaptureZoom = "Zoom: {0}%";
      TextScreenCaptureThreshold = "Threshold: {0}";
      TextTcpClientRootActive = "{0} --> {1} is active";
      TextTcpClientRootInactive = "{0} --> {1} is inactive";
      }
    private static void ChangeTextES()
      {
      TextKeys = "Teclas presionadas:   {0}";
      TextTryConnect = "Intenta conectarte...";
      TextTryConnectTimeout = "Sin respuesta (tiempo de espera)";
      TextTryConnectNotConnected = "No hay conexión posible";
      TextConnected = "Conectado";
      TextNotConnected = "No conectado";
      TextHIDInfo = "Batería: {0:0.00} V   Alto voltaje: {1} V";
      TextBattery = "Batería:                        {0:0.00} V";
      TextHighVoltage = "Alto voltaje:                   {0,4   } V";
      TextUpTime = "Tiempo de actividad:            {0}";
      TextFimrmwareVersion = "Versión de firmware:            {0}.{1}";
      TextHardwareVersion = "Versión del hardware:           {0}.{1}";
      TextSerialNumber = "Número de serie:                {0}";
      TextDeviceID = "Identificación del dispositivo: {0}";
      TextDescription = "Descripción:                    {0}";
      TextUpdatesStatusDoCheck = "Busca una nueva versión";
      TextUpdatesStatusIsUpToDate = "Versión actual: {0} de {1} está actualizado";
      TextUpdatesStatusHasNewVersion = "Versión actual: {0} de {1}\r\nVersión disponible: {2} de {3}";
      TextUpdatesStatusError = "Ocurrió un error";
      TextUpdatesDialogCaption = "Nueva versión encontrada";
      TextUpdatesDialogText = "Descargue y use la nueva versión {0}";
      TextPinOscillarorHertzText = "El retraso es de aproximadamente {0} ms y aproximadamente {1:0.0} Hz";
      TextDeviceSingular = "Dispositivo";
      TextDevicePlural = "Dispositivos";
      TextScreenCaptureZoom = "Vista: {0}%";
      TextScreenCaptureThreshold = "Límite: {0}";
      TextTcpClientRootActive = "{0} --> {1} está activo";
      TextTcpClientRootInactive = "{0} --> {1} está inactivo";
      }
    #endregion

    #region Hilfsfunktionen für die verschiedenen Sprachen
    /// <summary>
    /// Returns one of the three texts unchanged, chosen by the current language, without any
    /// formatting.
    /// </summary>
    public static string Format3(string en, string de, string es)
      {
      if (_current == Languages.de)
        return de;
      else if (_current == Languages.es)
        return es;
      else
        return en;
      }

    /// <summary> Format3 and Format1X under the names the config items call. </summary>
    public static string Format(string en, string de, string es)
      {
      // A call with exactly three strings binds here rather than to the params overload.
      // Format("{0}", "a", "b") in English therefore returns "{0}" instead of "a".
      return Format3(en, de, es);
      }
    public static string Format(string format, params object[] args)
      {
      return Format1X(format, args);
      }
    /// <summary> Nach der gewählten Kulture formatieren: Format1X("Format1X", arg0, arg1, ...) </summary>
    public static string Format1X(string format, params object[] args)
      {
      // Uses the culture set by ChangeControls. For example, 3.5 with "{0:0.00}" gives "3,50" in
      // German and "3.50" in English.
      return string.Format(CultureInfo, format, args);
      }

    /// <summary> Nach der gewählten Kulture formatieren: Format11(Format";{0:0.00}", arg0) </summary>
    public static string Format11(string format, object arg0)
      {
      // Same result as Format1X with one argument, but the array is built directly.
      object[] arg = new object[] { arg0 };
      return string.Format(CultureInfo, format, arg);
      }

    /// <summary> Nach der gewählten Kulture formatieren: Format12(Format";{0:0.00}{1:0.00}", arg0, arg1) </summary>
    public static string Format12(string format, object arg0, object arg1)
      {
      object[] args = new object[] { arg0, arg1 };
      return string.Format(CultureInfo, format, args);
      }

    /// <summary> Den Text der gewählten Sprache (Englisch, Deutsch oder Spanisch) verwenden </summary>
    public static string Format31(string en, string de, string es, object arg0)
      {
      // Unlike Format1X, this calls string.Format without a provider, so numbers follow the
      // thread's current culture and not the CultureInfo field.
      object[] arg = { arg0 };
      if (_current == Languages.de)
        return string.Format(de, arg);
      else if (_current == Languages.es)
        return string.Format(es, arg);
      else
        return string.Format(en, arg);
      }

    /// <summary> Den Text der gewählten Sprache (Englisch, Deutsch oder Spanisch) verwenden </summary>
    public static string Format32(string en, string de, string es, object arg0, object arg1)
      {
      object[] args = { arg0, arg1 };
      if (_current == Languages.de)
        return string.Format(de, args);
      else if (_current == Languages.es)
        return string.Format(es, args);
      else
        return string.Format(en, args);
      }

    /// <summary> Liefert 'An/Aus', 'On/Off', 'Encendido/Apagado' </summary>
    public static string FormatBoolOnOff(bool value)
      {
      // The arguments come in English, German and Spanish pairs, with the true text before the
      // false text in each pair.
      return FormatBool("On", "Off", "An", "Aus", "Encendido", "Apagado", value);
      }

    /// <summary> Liefert boolsche Zeichenfolgen je nach Sprache </summary>
    public static string FormatBool(string enTrue, string enFalse, string deTrue, string deFalse, string esTrue, string esFalse, bool value)
      {
      if (_current == Languages.de)
        {
        if (value)
          return deTrue;
        else
          return deFalse;
        }
      else if (_current == Languages.es)
        {
        if (value)
          return esTrue;
        else
          return esFalse;
        }
      else
        {
        if (value)
          return enTrue;
        else
          return enFalse;
        }
      }
    #endregion
    }

  
  /// <summary>
  /// The languages of the interface.
  /// </summary>
  public enum Languages { en, de, es }
  }
