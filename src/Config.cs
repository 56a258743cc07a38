/*
 * Holds the application's settings as static fields. The values are first set to built-in defaults
 * and then overridden from an XML file in the current user's roaming application-data folder. The
 * static constructor runs before any member is first used: it applies the defaults, makes sure the
 * folder and an XML file exist, extracts the embedded pin-movie data file if it is absent, and
 * finally calls Load. Load and Save read and write one child element per program instance, named
 * Program.Name plus Program.InstanceNumber, under a root element named Program.Name, and store
 * every setting as a string attribute. RunOnLogon reads or writes the current user's Run registry
 * key, so Windows starts the program at logon.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using System.Reflection;

namespace Ralnetec.ZALBEVIO
{
    static class Config
    {
        /// <summary>
        /// Set only by the static constructor. It stays null if creating or resolving the folder
        /// throws before it is assigned, and ExtractResourceFile builds its target path from this
        /// value.
        /// </summary>
        public static string Directory;
        /// <summary>
        /// Path of the XML settings file, named after Program.Name. Load reads it and Save rewrites
        /// it completely, so both depend on the static constructor having set it.
        /// </summary>
        public static string FileName;
        /// <summary>
        /// Path of the pin-movie data file. The static constructor extracts it from the embedded
        /// resources only when no file exists at this path.
        /// </summary>
        public static string FileNamePinMovies;
        /// <summary>
        /// Only the path is built for this file; nothing in this class creates, extracts or reads
        /// it.
        /// </summary>
        public static string FileNamePinOscillators;
        /// <summary>
        /// Defaults to the user's My Pictures folder and is saved as a plain string attribute.
        /// </summary>
        public static string FolderNamePictureViewer; // Folder name of the last used Picture Viewer

        /// <summary>
        /// Defaults to true; it is stored per instance like every other setting, so each instance
        /// element can carry its own value.
        /// </summary>
        public static bool SingleInstance;

        /// <summary>
        /// Window bounds are restored by Load and written back by Save. The defaults place an 800
        /// by 500 window at the top-left corner of the screen, and no range check keeps a saved
        /// position on a visible screen.
        /// </summary>
        public static int Left;
        public static int Top;
        public static int Width;
        public static int Height;
        /// <summary>
        /// Saved as the enum's integer value, and Load casts that number back without checking it
        /// against the defined members.
        /// </summary>
        public static FormWindowState WindowState;

        /// <summary>
        /// This field is an object rather than an enum. Save writes DeviceTyp.ID and Load rebuilds
        /// the object through DeviceTyp.FromID, so the stored number must be an ID that FromID
        /// accepts.
        /// </summary>
        public static DeviceTyp DeviceTyp;

        /// <summary>
        /// Stored as an integer cast of the enum; the default is Local.
        /// </summary>
        public static TcpIpListenerTyp TcpListenerTyp;
        /// <summary>
        /// Defaults to 2017 and is parsed as a plain integer, with no check that it is a valid port
        /// number.
        /// </summary>
        public static int TcpListenerPort;
        /// <summary>
        /// Defaults to true, so unless the file says otherwise the listener flag asks for a start
        /// at launch.
        /// </summary>
        public static bool TcpStartListener;

        public static bool UseNotifyIcon;
        public static bool UseDebugWindow;

        /// <summary>
        /// Defaults to true.
        /// </summary>
        public static bool ConnectWithFirstDevice;

        // Reconnect after connection lost
        public static bool Reconnect;

        /// <summary>
        /// Null by default. Save writes this attribute only when the value is non-null, so after a
        /// reload a missing attribute leaves whatever value the field already holds.
        /// </summary>
        public static string ComPortName;

        /// <summary>
        /// Treated like ComPortName: it is null by default and omitted from the file while null.
        /// </summary>
        public static string VCPPortName;
        public static bool VCPStartListener;
        /// <summary>
        /// Stored as the enum's integer value; the default is DeviceManufacturer.None.
        /// </summary>
        public static DeviceManufacturer VCPManufacturer;

        /// <summary>
        /// Index stored as a plain integer with default 0; nothing here checks it against a range.
        /// </summary>
        public static int SelectedTap;

        public static bool JAWSRestartOnStart;

        public static bool CanActivate;

        /// <summary>
        /// Numeric code saved and restored as is; SetDefaultValues lists the meaning of each code.
        /// </summary>
        public static int BrailleEncoding;
        /// <summary>
        /// Defaults to 100, and any other integer read from the file is accepted unchecked.
        /// </summary>
        public static int ShowTextOrPins; // 0 = Buttons; 100 = Pins; 50 = Buttons and Pins
        public static bool ShowDateTime;

        /// <summary>
        /// Zoom defaults to 100, and DX and DY default to 0; all three are round-tripped as
        /// integers with no range check.
        /// </summary>
        public static int Zoom;
        public static int DX;
        public static int DY;

        // Current position for data update
        public static Position WorkingPosition;

        // Current position for display
        public static Position ViewPosition;

        // Switch between working and view position separately
        public static bool UseViewPositionSeparately;


        /// <summary>
        /// The colours are stored as KnownColor enum numbers. Save casts each to int and Load casts
        /// it back, so KnownColor.Red, for example, round-trips as its enum number rather than as a
        /// name or an RGB value.
        /// </summary>
        public static KnownColor ColorDevice;
        public static KnownColor ColorPin0;
        public static KnownColor ColorPin1;
        public static KnownColor ColorKey0;
        public static KnownColor ColorKey1;
        public static KnownColor ColorText;
        public static KnownColor ColorTouch;


        /// <summary>
        /// Integer with default 0, saved and restored unchanged.
        /// </summary>
        public static int UpdatesNotifiedVersion;

        /// <summary>
        /// Defaults to 10 and is stored as a plain integer with no range check.
        /// </summary>
        public static int PWMValue;

        /// <summary>
        /// The order of steps matters. Defaults come first, so every field holds a usable value
        /// even when later steps fail or the file lacks an attribute. Load runs last because it
        /// needs FileName. Any exception in the block is only printed, so the class still
        /// initialises, possibly with FileName still null and Load skipped.
        /// </summary>
        static Config()
        {
            SetDefaultValues();

            FileInfo fileInfo = null;

            // Builds the settings folder path under the current user's roaming application-data
            // folder.
            DirectoryInfo directory = new DirectoryInfo(string.Format(@"{0}\RalnetecAG\", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)));

            try
            {
                // The folder must exist before the FileInfo.Create and FileStream calls below,
                // which cannot create missing directories.
                if (!directory.Exists)
                {
                    directory.Create();
                }
                // The format string ends in a backslash and FullName keeps it, so the paths below
                // append file names directly, e.g. "...\RalnetecAG\" + "PinMovies.dat".
                Directory = directory.FullName;

                // Create Config file
                FileName = string.Format("{0}{1}.xml", directory.FullName, Program.Name);
                // A newly created file is empty, so the first Load throws while parsing it. Load
                // catches that exception, returns false and leaves the defaults in place.
                fileInfo = new FileInfo(FileName);
                if (!fileInfo.Exists)
                {
                    // Create returns an open FileStream; closing it at once releases the file so
                    // Load and Save can open it.
                    fileInfo.Create().Close();
                }

                // Check Pin Movies
                FileNamePinMovies = string.Format(@"{0}PinMovies.dat", directory.FullName);
                // Extraction happens only when the file is missing, so an existing PinMovies.dat
                // is never replaced here, even if the embedded copy differs from it.
                fileInfo = new FileInfo(FileNamePinMovies);
                if (!fileInfo.Exists)
                {
                    ExtractPinMovies();
                }                

                FileNamePinOscillators = string.Format(@"{0}PinOscillators.dat", directory.FullName);
                fileInfo = new FileInfo(FileNamePinOscillators);

                // Overrides the defaults with the values stored for this instance, or for instance
                // 0 as a fallback.
                Load();
            }
            catch (Exception ex)
            {
                // Only the message is printed. For example, if the folder cannot be created, the
                // remaining steps are skipped and the fields keep their defaults.
                Debug.Print(ex.Message);
            }
        }

        /// <summary>
        /// Assigns the built-in value to each setting field except the four path fields. It neither
        /// loads nor saves, so a caller who wants the reset kept must call Save afterwards.
        /// </summary>
        public static void SetDefaultValues()
        {
            SingleInstance = true;

            Left = 0;
            Top = 0;
            Width = 800;
            Height = 500;
            WindowState = FormWindowState.Normal;

            DeviceTyp = DeviceTyp.HyperFlat48x76;

            TcpListenerTyp = TcpIpListenerTyp.Local;
            TcpListenerPort = 2017;
            TcpStartListener = true;

            UseNotifyIcon = false;
            UseDebugWindow = false;

            ConnectWithFirstDevice = true;

            Reconnect = true;

            ComPortName = null;

            VCPPortName = null;
            VCPStartListener = false;
            VCPManufacturer = DeviceManufacturer.None;

            SelectedTap = 0;

            JAWSRestartOnStart = false;

            CanActivate = true;

            BrailleEncoding = 0; // 0 = Braille Unicode, 1 = EBA, 2 = Reserved
            ShowDateTime = false;

            Zoom = 100;
            DX = 0;
            DY = 0;

            WorkingPosition = Position.Front;
            ViewPosition = Position.Front;

            UseViewPositionSeparately = false;

            PWMValue = 10;

            ColorDevice = KnownColor.Black;
            ColorPin0 = KnownColor.DarkGray;
            ColorPin1 = KnownColor.Red;
            ColorKey0 = KnownColor.DarkGray;
            ColorKey1 = KnownColor.WhiteSmoke;
            ColorText = KnownColor.Gold;
            ColorTouch = KnownColor.Blue;
            ShowTextOrPins = 100;

            // Resolved at call time, so the default follows the current user's own Pictures
            // folder.
            FolderNamePictureViewer = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

            // LCID 1031 is German (Germany), and only the installed UI culture is checked. The
            // flag is only ever set to true here and never cleared, and a saved IsGerman attribute
            // later overrides it in Load.
            if (CultureInfo.InstalledUICulture.LCID == 1031)
            {
                Language.IsGerman = true;
            }

            UpdatesNotifiedVersion = 0;
        }

        /// <summary>
        /// Returns true only when this instance's element (or instance 0's) is found. It returns
        /// false when the file cannot be read or parsed, when the root or instance element is
        /// missing, or when any attribute fails to parse. In that last case, fields read before the
        /// bad attribute keep their new values and the rest keep their previous ones.
        /// </summary>
        public static bool Load()
        {
            XmlDocument xmlDocument = new XmlDocument();

            try
            {
                xmlDocument.Load(FileName);

                string name = Program.Name;

                // The root element must be named exactly Program.Name, or nothing is loaded.
                XmlNode node = xmlDocument.SelectSingleNode(@"/" + name);

                if (node != null)
                {
                    // Each instance has its own child element. For example, with Program.Name
                    // "App" and InstanceNumber 2, the element looked up is "App2".
                    name = string.Format("{0}{1}", Program.Name, Program.InstanceNumber);

                    XmlNode nodeProgram = node.SelectSingleNode(name);

                    // An instance above 0 with no saved element falls back to instance 0's
                    // element, so it starts with the first instance's layout and connection
                    // settings. Instance 0 itself has no fallback.
                    if (Program.InstanceNumber > 0)
                    {
                        if (nodeProgram == null)
                        {
                            name = string.Format("{0}{1}", Program.Name, 0);
                            nodeProgram = node.SelectSingleNode(name);
                        }
                    }

                    if (nodeProgram != null)
                    {
                        XmlAttributeCollection attributes = nodeProgram.Attributes;

                        // Attributes are matched by exact, case-sensitive name, and each is
                        // optional. bool.Parse accepts "True" and "False" in any letter case,
                        // which matches what bool.ToString writes in Save.
                        XmlAttribute attribute = attributes["SingleInstance"];
                        if (attribute != null)
                        {
                            SingleInstance = bool.Parse(attribute.Value);
                        }

                        attribute = attributes["Left"];
                        if (attribute != null)
                        {
                            // int.Parse and the ToString calls in Save both use the current
                            // culture, so values round-trip as long as the culture does not change
                            // between saving and loading.
                            Left = int.Parse(attribute.Value);
                        }

                        attribute = attributes["Top"];
                        if (attribute != null)
                        {
                            Top = int.Parse(attribute.Value);
                        }

                        attribute = attributes["Width"];
                        if (attribute != null)
                        {
                            Width = int.Parse(attribute.Value);
                        }

                        attribute = attributes["Height"];
                        if (attribute != null)
                        {
                            Height = int.Parse(attribute.Value);
                        }

                        attribute = attributes["WindowState"];
                        if (attribute != null)
                        {
                            // Enum casts from int do not validate, so an out-of-range number in
                            // the file is accepted as is.
                            WindowState = (FormWindowState)int.Parse(attribute.Value);
                        }

                        attribute = attributes["DeviceTyp"];
                        if (attribute != null)
                        {
                            // The file holds the device's numeric ID, which FromID turns back into
                            // a DeviceTyp object.
                            DeviceTyp = DeviceTyp.FromID(int.Parse(attribute.Value));
                        }

                        attribute = attributes["TcpListenerTyp"];
                        if (attribute != null)
                        {
                            TcpListenerTyp = (TcpIpListenerTyp)int.Parse(attribute.Value);
                        }
                        attribute = attributes["TcpListenerPort"];
                        if (attribute != null)
                        {
                            TcpListenerPort = int.Parse(attribute.Value);
                        }
                        attribute = attributes["TcpStartListener"];
                        if (attribute != null)
                        {
                            TcpStartListener = bool.Parse(attribute.Value);
                        }

                        attribute = attributes["UseNotifyIcon"];
                        if (attribute != null)
                        {
                            UseNotifyIcon = bool.Parse(attribute.Value);
                        }

                        attribute = attributes["UseDebugWindow"];
                        if (attribute != null)
                        {
                            UseDebugWindow = bool.Parse(attribute.Value);
                        }

                        // The language flag lives in Language rather than in Config, but it is
                        // stored in the same element and overrides the culture-based default.
                        attribute = attributes["IsGerman"];
                        if (attribute != null)
                        {
                            Language.IsGerman = bool.Parse(attribute.Value);
                        }

                        attribute = attributes["ConnectWithFirstDevice"];
                        if (attribute != null)
                        {
                            ConnectWithFirstDevice = bool.Parse(attribute.Value);
                        }

                        // Reconnect on connection lost
                        attribute = attributes["Reconnect"];
                        if (attribute != null)
                        {
                            Reconnect = bool.Parse(attribute.Value);
                        }


                        attribute = attributes["ComPortName"];
                        if (attribute != null)
                        {
                            // String settings are taken verbatim, so an empty attribute yields an
                            // empty string rather than null.
                            ComPortName = attribute.Value;
                        }

                        attribute = attributes["VCPPortName"];
                        if (attribute != null)
                        {
                            VCPPortName = attribute.Value;
                        }
                        attribute = attributes["VCPStartListener"];
                        if (attribute != null)
                        {
                            VCPStartListener = bool.Parse(attribute.Value);
                        }
                        attribute = attributes["VCPManufacturer"];
                        if (attribute != null)
                        {
                            VCPManufacturer = (DeviceManufacturer)int.Parse(attribute.Value);
                        }


                        attribute = attributes["SelectedTap"];
                        if (attribute != null)
                        {
                            SelectedTap = int.Parse(attribute.Value);
                        }

                        attribute = attributes["JAWSRestartOnStart"];
                        if (attribute != null)
                        {
                            JAWSRestartOnStart = bool.Parse(attribute.Value);
                        }

                        attribute = attributes["CanActivate"];
                        if (attribute != null)
                        {
                            CanActivate = bool.Parse(attribute.Value);
                        }

                        attribute = attributes["BrailleEncoding"];
                        if (attribute != null)
                        {
                            BrailleEncoding = int.Parse(attribute.Value);
                        }
                        attribute = attributes["ShowDateTime"];
                        if (attribute != null)
                        {
                            ShowDateTime = bool.Parse(attribute.Value);
                        }

                        attribute = attributes["Zoom"];
                        if (attribute != null)
                        {
                            Zoom = int.Parse(attribute.Value);
                        }
                        attribute = attributes["DX"];
                        if (attribute != null)
                        {
                            DX = int.Parse(attribute.Value);
                        }
                        attribute = attributes["DY"];
                        if (attribute != null)
                        {
                            DY = int.Parse(attribute.Value);
                        }

                        attribute = attributes["WorkingPosition"];
                        if (attribute != null)
                        {
                            WorkingPosition = (Position)int.Parse(attribute.Value);
                        }

                        attribute = attributes["ViewPosition"];
                        if (attribute != null)
                        {
                            ViewPosition = (Position)int.Parse(attribute.Value);
                        }

                        attribute = attributes["UseViewPositionSeparately"];
                        if (attribute != null)
                        {
                            UseViewPositionSeparately = bool.Parse(attribute.Value);
                        }

                        attribute = attributes["ShowTextOrPins"];
                        if (attribute != null)
                        {
                            ShowTextOrPins = int.Parse(attribute.Value);
                        }


                        attribute = attributes["ColorDevice"];
                        if (attribute != null)
                        {
                            ColorDevice = (KnownColor)int.Parse(attribute.Value);
                        }
                        attribute = attributes["ColorPin0"];
                        if (attribute != null)
                        {
                            ColorPin0 = (KnownColor)int.Parse(attribute.Value);
                        }
                        attribute = attributes["ColorPin1"];
                        if (attribute != null)
                        {
                            ColorPin1 = (KnownColor)int.Parse(attribute.Value);
                        }
                        attribute = attributes["ColorKey0"];
                        if (attribute != null)
                        {
                            ColorKey0 = (KnownColor)int.Parse(attribute.Value);
                        }
                        attribute = attributes["ColorKey1"];
                        if (attribute != null)
                        {
                            ColorKey1 = (KnownColor)int.Parse(attribute.Value);
                        }
                        attribute = attributes["ColorText"];
                        if (attribute != null)
                        {
                            ColorText = (KnownColor)int.Parse(attribute.Value);
                        }
                        attribute = attributes["ColorTouch"];
                        if (attribute != null)
                        {
                            ColorTouch = (KnownColor)int.Parse(attribute.Value);
                        }

                        attribute = attributes["FolderNamePictureViewer"];
                        if (attribute != null)
                        {
                            FolderNamePictureViewer = attribute.Value;
                        }

                        attribute = attributes["UpdatesNotifiedVersion"];
                        if (attribute != null)
                        {
                            UpdatesNotifiedVersion = int.Parse(attribute.Value);
                        }

                        attribute = attributes["PWMValue"];
                        if (attribute != null)
                        {
                            PWMValue = int.Parse(attribute.Value);
                        }

                        // True means only that the element existed; it says nothing about how many
                        // attributes the element held.
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Print(ex.Message);
            }

            // Reached after any caught exception or when the root or instance element is missing.
            return false;
        }

        /// <summary>
        /// Writes every setting into this instance's element of FileName, leaving the elements of
        /// other instances in place. Returns true once the file has been written, and false after
        /// any exception, which is only printed.
        /// </summary>
        public static bool Save()
        {
            XmlDocument xmlDocument = new XmlDocument();

            try
            {
                try
                {
                    // A file that cannot be loaded is not fatal here. If no root element named
                    // Program.Name is found afterwards, one is created, and saving then overwrites
                    // the file.
                    xmlDocument.Load(FileName);
                }
                catch (Exception ex)
                {
                    Debug.Print(ex.Message);
                }

                string name = Program.Name;

                XmlNode node = xmlDocument.SelectSingleNode(@"/" + name);

                if (node == null)
                {
                    node = xmlDocument.CreateElement(name);

                    xmlDocument.AppendChild(node);
                }

                // Unlike Load, Save has no fallback to instance 0. It always writes this
                // instance's own element and creates it on the first save, so other instances
                // never overwrite instance 0's element.
                name = string.Format("{0}{1}", Program.Name, Program.InstanceNumber);

                XmlNode nodeProgram = node.SelectSingleNode(name);

                XmlAttributeCollection attributes;

                if (nodeProgram == null)
                {
                    nodeProgram = xmlDocument.CreateElement(name);

                    node.AppendChild(nodeProgram);

                    attributes = nodeProgram.Attributes;
                }
                else
                {
                    attributes = nodeProgram.Attributes;

                    // Clearing every attribute first drops attributes that are no longer written.
                    // For example, once ComPortName is back to null, its old attribute would
                    // otherwise survive and be reloaded.
                    attributes.RemoveAll();
                }

                XmlAttribute attribute = xmlDocument.CreateAttribute("SingleInstance");
                attribute.Value = SingleInstance.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("Left");
                attribute.Value = Left.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("Top");
                attribute.Value = Top.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("Width");
                attribute.Value = Width.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("Height");
                attribute.Value = Height.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("WindowState");
                // Enums are written as their integer values to match the int casts in Load.
                attribute.Value = ((int)WindowState).ToString();
                attributes.Append(attribute);


                attribute = xmlDocument.CreateAttribute("DeviceTyp");
                // Stores the device's ID, not the object, which FromID turns back on load.
                attribute.Value = DeviceTyp.ID.ToString();
                attributes.Append(attribute);


                attribute = xmlDocument.CreateAttribute("TcpListenerTyp");
                attribute.Value = ((int)TcpListenerTyp).ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("TcpListenerPort");
                attribute.Value = TcpListenerPort.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("TcpStartListener");
                attribute.Value = TcpStartListener.ToString();
                attributes.Append(attribute);


                attribute = xmlDocument.CreateAttribute("UseNotifyIcon");
                attribute.Value = UseNotifyIcon.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("UseDebugWindow");
                attribute.Value = UseDebugWindow.ToString();
                attributes.Append(attribute);


                attribute = xmlDocument.CreateAttribute("IsGerman");
                // Written from Language, so the saved value reflects whatever language is active
                // at save time.
                attribute.Value = Language.IsGerman.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("ConnectWithFirstDevice");
                attribute.Value = ConnectWithFirstDevice.ToString();
                attributes.Append(attribute);

                // Reconnect on connection lost
                attribute = xmlDocument.CreateAttribute("Reconnect");
                attribute.Value = Reconnect.ToString();
                attributes.Append(attribute);


                // Null port names are omitted rather than written, which Load treats as "keep the
                // current value".
                if (ComPortName != null)
                {
                    attribute = xmlDocument.CreateAttribute("ComPortName");
                    attribute.Value = ComPortName.ToString();
                    attributes.Append(attribute);
                }

                if (VCPPortName != null)
                {
                    attribute = xmlDocument.CreateAttribute("VCPPortName");
                    attribute.Value = VCPPortName.ToString();
                    attributes.Append(attribute);
                }
                attribute = xmlDocument.CreateAttribute("VCPStartListener");
                attribute.Value = VCPStartListener.ToString();
                attributes.Append(attribute);
                attribute = xmlDocument.CreateAttribute("VCPManufacturer");
                attribute.Value = ((int)VCPManufacturer).ToString();
                attributes.Append(attribute);


                attribute = xmlDocument.CreateAttribute("SelectedTap");
                attribute.Value = SelectedTap.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("JAWSRestartOnStart");
                attribute.Value = JAWSRestartOnStart.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("CanActivate");
                attribute.Value = CanActivate.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("BrailleEncoding");
                attribute.Value = BrailleEncoding.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("ShowDateTime");
                attribute.Value = ShowDateTime.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("Zoom");
                attribute.Value = Zoom.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("DX");
                attribute.Value = DX.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("DY");
                attribute.Value = DY.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("WorkingPosition");
                attribute.Value = ((int)WorkingPosition).ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("ViewPosition");
                attribute.Value = ((int)ViewPosition).ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("UseViewPositionSeparately");
                attribute.Value = UseViewPositionSeparately.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("ShowTextOrPins");
                attribute.Value = ShowTextOrPins.ToString();
                attributes.Append(attribute);


                attribute = xmlDocument.CreateAttribute("ColorDevice");
                attribute.Value = ((int)ColorDevice).ToString();
                attributes.Append(attribute);
                attribute = xmlDocument.CreateAttribute("ColorPin0");
                attribute.Value = ((int)ColorPin0).ToString();
                attributes.Append(attribute);
                attribute = xmlDocument.CreateAttribute("ColorPin1");
                attribute.Value = ((int)ColorPin1).ToString();
                attributes.Append(attribute);
                attribute = xmlDocument.CreateAttribute("ColorKey0");
                attribute.Value = ((int)ColorKey0).ToString();
                attributes.Append(attribute);
                attribute = xmlDocument.CreateAttribute("ColorKey1");
                attribute.Value = ((int)ColorKey1).ToString();
                attributes.Append(attribute);
                attribute = xmlDocument.CreateAttribute("ColorText");
                attribute.Value = ((int)ColorText).ToString();
                attributes.Append(attribute);
                attribute = xmlDocument.CreateAttribute("ColorTouch");
                attribute.Value = ((int)ColorTouch).ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("FolderNamePictureViewer");
                attribute.Value = FolderNamePictureViewer.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("UpdatesNotifiedVersion");
                attribute.Value = UpdatesNotifiedVersion.ToString();
                attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute("PWMValue");
                attribute.Value = PWMValue.ToString();
                attributes.Append(attribute);


                // The whole document is written back, and the other instances' elements are saved
                // as they were loaded at the start of this call.
                xmlDocument.Save(FileName);

                return true;
            }
            catch (Exception ex)
            {
                Debug.Print(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Backed by a value named Program.Name under the current user's Run key. The getter
        /// returns true whenever that value exists, whatever path it holds. Both accessors open the
        /// key with write access.
        /// </summary>
        public static bool RunOnLogon
        {
            get
            {
                RegistryKey rkApp = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                
                return rkApp.GetValue(Program.Name) != null;
            }
            set
            {
                RegistryKey rkApp = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);

                if (value)
                {
                    // The entry assembly's Location is the full path of the running executable,
                    // and this path is stored as the value's data.
                    string name = Assembly.GetEntryAssembly().Location;

                    rkApp.SetValue(Program.Name, name);
                }
                else
                {
                    // Passing false means turning the option off when no entry exists is not an
                    // error.
                    rkApp.DeleteValue(Program.Name, false);
                }
            }
        }

        /// <summary>
        /// Overwrites PinMovies.dat in Directory with the embedded copy. The static constructor
        /// calls this only when the file is missing, but other callers can use it to restore the
        /// shipped data.
        /// </summary>
        public static void ExtractPinMovies()
        {
            ExtractResourceFile("PinMovies.dat");
        }

        /// <summary>
        /// Copies the embedded resource named by the prefix plus name into Directory under the same
        /// file name. FileMode.Create truncates and replaces an existing file. If the target cannot
        /// be opened, the error is printed and the resource is not read.
        /// </summary>
        public static void ExtractResourceFile(string name)
        {
            string fileName = string.Format("{0}{1}", Directory, name);

            FileStream fileStream = null;

            try
            {
                fileStream = new FileStream(fileName, FileMode.Create);
            }
            catch (Exception ex)
            {
                Debug.Print("Error ExtractScript {0}",ex.Message);
            }

            if (fileStream != null)
            {
                Assembly assembly = Assembly.GetEntryAssembly();

                // Manifest resource names are the prefix plus the file name, e.g.
                // "Ralnetec.VirtualBrailleDevice.PinMovies.dat", and must match exactly, including
                // case.
                Stream stream = assembly.GetManifestResourceStream("Ralnetec.VirtualBrailleDevice." + name);

                // The whole resource passes through one buffer sized to the stream's length and is
                // written to the file in a single call.
                byte[] bArray = new byte[stream.Length];
                stream.Read(bArray, 0, bArray.Length);
                stream.Close();

                fileStream.Write(bArray, 0, bArray.Length);
                fileStream.Close();
            }
        }
    }
}
