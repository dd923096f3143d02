namespace ZeitrelaisKonfigurator {
  using System;
  using System.Globalization;
  using System.Windows.Forms;
  using System.Xml;

  /// <summary>
  /// Reads and writes one .ltr configuration file. Its root element names the format version;
  /// a value whose element the file lacks (t4 and the 4.0 flags in format 2.0) keeps the value of
  /// an empty parameter set and is not written.
  /// </summary>
  public class XmlFileParser {
    private const string _rootName = "TimeRelayConfiguration";

    public struct KonfDataStruct {
      public string globalNote;
      public DevParSet devParSet;
    }

    private XmlDocument _xmlDoc;
    private KonfDataStruct _konfData;

    /// <summary>
    /// Loads the file at pathName. If it is no configuration file, or not of the required
    /// template version (20 or 40; 0 takes either), the user is told and XmlDoc stays null.
    /// </summary>
    public XmlFileParser(string caption, string pathName, int requiredTemplateVersion) {
      XmlDocument xmlDoc = new XmlDocument();
      try {
        xmlDoc.Load(pathName);
      }
      catch (XmlException) {
        xmlDoc = null;
      }
      if (xmlDoc == null || xmlDoc.DocumentElement.Name != _rootName ||
          (requiredTemplateVersion != 0 && xmlDoc.DocumentElement.GetAttribute("Version") != (requiredTemplateVersion / 10.0).ToString("0.0", CultureInfo.InvariantCulture))) {
        MessageBox.Show("\"" + pathName + "\" is not a configuration file.", caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      _xmlDoc = xmlDoc;
      _konfData = ReadKonfData();
    }

    public XmlDocument XmlDoc {
      get { return _xmlDoc; }
    }

    /// <summary>
    /// The format version of the file, "2.0" or "4.0".
    /// </summary>
    public string XmlTemplateVersion {
      get { return _xmlDoc.DocumentElement.GetAttribute("Version"); }
    }

    /// <summary>
    /// The file's values; setting writes them into the document, SaveFile stores it.
    /// </summary>
    public KonfDataStruct KonfData {
      get { return _konfData; }
      set {
        DevParSet d = value.devParSet;
        SetValue("GlobalNote", value.globalNote);
        SetValue("OpMode", d.OpMode);
        SetValue("T1Unit", d.T1Unit);
        SetValue("T1Val", d.T1Val);
        SetValue("T1Note", d.T1Note);
        SetValue("T2Unit", d.T2Unit);
        SetValue("T2Val", d.T2Val);
        SetValue("T2Note", d.T2Note);
        SetValue("T3Unit", d.T3Unit);
        SetValue("T3Val", d.T3Val);
        SetValue("T3Note", d.T3Note);
        SetValue("T4Unit", d.T4Unit);
        SetValue("T4Val", d.T4Val);
        SetValue("T4Note", d.T4Note);
        // Format 2.0 keeps the list position that GetInputValuesFromOld put here.
        SetValue("ProdVar", d.ProdVar);
        SetValue("DiagOut", d.DiagOut);
        SetValue("DiagDelayStartup", d.DiagDelayStartup);
        SetValue("VoltageMonOn", d.VoltageMonOn);
        SetValue("VoltageThreshold", d.VoltageThreshold);
        SetValue("CurrentMonChannel", d.CurrentMonChannelAndOL[0]);
        SetValue("CurrentMonUL", d.CurrentMonChannelAndUL[1]);
        SetValue("CurrentMonOL", d.CurrentMonChannelAndOL[1]);
        SetValue("CurrentOLSWDetectionDeactivate", d.CurrentOLSWDetectionDeactivate);
        SetValue("ChSyncDeact", d.ChSyncDeact);
        SetValue("MajorVersion", d.MajorVersion);
        SetValue("MinorVersion", d.MinorVersion);
        _konfData = ReadKonfData();
      }
    }

    public void SaveFile(string pathName) {
      // Line breaks in notes are written as character references, so they read back unchanged.
      XmlWriterSettings settings = new XmlWriterSettings();
      settings.Indent = true;
      settings.NewLineHandling = NewLineHandling.Entitize;
      using (XmlWriter writer = XmlWriter.Create(pathName, settings)) {
        _xmlDoc.Save(writer);
      }
    }

    private KonfDataStruct ReadKonfData() {
      DevParSet d = new DevParSet();
      KonfDataStruct kd = new KonfDataStruct();
      kd.globalNote = GetValue("GlobalNote", String.Empty);
      kd.devParSet = d;
      d.OpMode = SByte.Parse(GetValue("OpMode", d.OpMode), CultureInfo.InvariantCulture);
      d.T1Unit = SByte.Parse(GetValue("T1Unit", d.T1Unit), CultureInfo.InvariantCulture);
      d.T1Val = UInt32.Parse(GetValue("T1Val", d.T1Val), CultureInfo.InvariantCulture);
      d.T1Note = GetValue("T1Note", d.T1Note);
      d.T2Unit = SByte.Parse(GetValue("T2Unit", d.T2Unit), CultureInfo.InvariantCulture);
      d.T2Val = UInt32.Parse(GetValue("T2Val", d.T2Val), CultureInfo.InvariantCulture);
      d.T2Note = GetValue("T2Note", d.T2Note);
      d.T3Unit = SByte.Parse(GetValue("T3Unit", d.T3Unit), CultureInfo.InvariantCulture);
      d.T3Val = UInt32.Parse(GetValue("T3Val", d.T3Val), CultureInfo.InvariantCulture);
      d.T3Note = GetValue("T3Note", d.T3Note);
      d.T4Unit = SByte.Parse(GetValue("T4Unit", d.T4Unit), CultureInfo.InvariantCulture);
      d.T4Val = UInt32.Parse(GetValue("T4Val", d.T4Val), CultureInfo.InvariantCulture);
      d.T4Note = GetValue("T4Note", d.T4Note);
      d.ProdVar = SByte.Parse(GetValue("ProdVar", d.ProdVar), CultureInfo.InvariantCulture);
      if (XmlTemplateVersion == "2.0" && d.ProdVar > 0) {
        // list position 1..4 -> variant code 1, 3, 5, 7
        d.ProdVar = (sbyte)(2 * d.ProdVar - 1);
      }
      d.DiagOut = SByte.Parse(GetValue("DiagOut", d.DiagOut), CultureInfo.InvariantCulture);
      d.DiagDelayStartup = Byte.Parse(GetValue("DiagDelayStartup", d.DiagDelayStartup), CultureInfo.InvariantCulture);
      d.VoltageMonOn = XmlConvert.ToBoolean(GetValue("VoltageMonOn", d.VoltageMonOn));
      d.VoltageThreshold = Byte.Parse(GetValue("VoltageThreshold", d.VoltageThreshold), CultureInfo.InvariantCulture);
      byte channel = Byte.Parse(GetValue("CurrentMonChannel", d.CurrentMonChannelAndOL[0]), CultureInfo.InvariantCulture);
      d.CurrentMonUL = Byte.Parse(GetValue("CurrentMonUL", d.CurrentMonUL), CultureInfo.InvariantCulture);
      d.CurrentMonOL = Byte.Parse(GetValue("CurrentMonOL", d.CurrentMonOL), CultureInfo.InvariantCulture);
      d.CurrentMonChannelAndUL = new byte[] { channel, d.CurrentMonUL };
      d.CurrentMonChannelAndOL = new byte[] { channel, d.CurrentMonOL };
      d.CurrentOLSWDetectionDeactivate = XmlConvert.ToBoolean(GetValue("CurrentOLSWDetectionDeactivate", d.CurrentOLSWDetectionDeactivate));
      d.ChSyncDeact = XmlConvert.ToBoolean(GetValue("ChSyncDeact", d.ChSyncDeact));
      d.MajorVersion = Byte.Parse(GetValue("MajorVersion", d.MajorVersion), CultureInfo.InvariantCulture);
      d.MinorVersion = Byte.Parse(GetValue("MinorVersion", d.MinorVersion), CultureInfo.InvariantCulture);
      return kd;
    }

    /// <summary>
    /// The text of the named element, or emptyValue as text if the file has no such element.
    /// </summary>
    private string GetValue(string name, object emptyValue) {
      XmlElement element = _xmlDoc.DocumentElement[name];
      return element != null ? element.InnerText : ToText(emptyValue);
    }

    private void SetValue(string name, object value) {
      XmlElement element = _xmlDoc.DocumentElement[name];
      if (element != null) {
        element.InnerText = ToText(value);
      }
    }

    private static string ToText(object value) {
      return value is bool ? XmlConvert.ToString((bool)value) : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
  }
}
