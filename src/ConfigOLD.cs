/*
 * Holds the program's settings as static fields, restores them from a per-user XML file and writes
 * them back, and keeps a few side files next to it. The static constructor first moves files out
 * of the older DalsaRio folder. It then fills every field with defaults, makes sure the
 * DalsaRio\ZALBEVIO folder under the roaming application data folder and the settings file exist,
 * and unpacks any missing embedded resource files. Finally it calls Load, so stored attributes
 * override the defaults. Load and Save each work on one XML element per program instance, inside a
 * root element named after the program. Separate overloads store DataGridView column layouts in
 * small binary files in the same folder, and RunOnLogon reads or edits the current user's Run
 * registry key.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;
using System.Drawing;
using System.Globalization;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// All members are static, so the static constructor runs on the first access to any of them;
    /// even reading a single field creates the folder and files and loads the saved settings.
    /// </summary>
    internal static class ConfigOLD
    {
        /// <summary>
        /// Folder path ending in a backslash; the settings file, the side files and the
        /// DataGridView layout files are all built by appending a name directly to it. It stays
        /// null if creating the folder in the static constructor throws.
        /// </summary>
        public static string Directory;
        /// <summary>
        /// Full path of the settings XML, named after Program.Name; Load reads this file and Save
        /// rewrites it.
        /// </summary>
        public static string FileName;
        public static string FileNamePinMovies;
        public static string FileNamePinOscillators;
        public static string FileNameBeepWav;
        /// <summary>
        /// Defaults to the current user's Pictures folder and is replaced by a stored attribute
        /// when one exists.
        /// </summary>
        public static string FolderNamePictureViewer;

        public static bool SingleInstance;

        /// <summary>
        /// Window bounds in pixels; the defaults are 10, 10, 800 by 500.
        /// </summary>
        public static int Left;
        public static int Top;
        public static int Width;
        public static int Height;
        /// <summary>
        /// Stored as the integer value of the enum and cast back on load; the cast accepts any
        /// integer, including one that names no member.
        /// </summary>
        public static FormWindowState WindowState;
        public static int HeightTabControl;
        
        /// <summary>
        /// Persisted through its ID and rebuilt with DeviceType.FromID, not through an enum value
        /// like the other typed settings.
        /// </summary>
        public static DeviceType DeviceType;
        
        /// <summary>
        /// Stored as its integer value, like the other enum-typed settings in this class.
        /// </summary>
        public static TcpIpListenerType TcpListenerTyp;
        public static Int32 TcpListenerPort;
        public static bool TcpStartListener;

        public static bool UseNotifyIcon;
        public static bool UseDebugWindow;

        public static bool ConnectWithFirstDevice;
        public static bool Reconnect;

        /// <summary>
        /// These two are persisted under the attribute names ComPortActive and ComPortName, not
        /// under the field names.
        /// </summary>
        public static bool SerialTouchActive;
        public static string SerialTouchName;

        public static string VCPPortName;
        public static bool VCPStartListener;
        public static DeviceManufacturer VCPManufacturer;


        /// <summary>
        /// Restored as a plain integer, with no check against the number of tabs that exist.
        /// </summary>
        public static int SelectedTap;

        public static bool JAWSRestartOnStart;
        public static bool CanActivate;
        public static int BrailleEncoding;
        public static int ShowTextOrPins;   // 0 = nur Text, 0<x = zeige Punkte
        public static bool ShowDateTime;

        public static int Zoom;
        public static int DX;
        public static int DY;
        /// <summary>
        /// Both positions are stored as the integer value of Position and both default to Front.
        /// </summary>
        public static Position WorkingPosition;
        public static Position ViewPosition;
        public static bool UseViewPositionSeparately;

        /// <summary>
        /// Colours are saved as the integer value of KnownColor and cast back on load, so the
        /// numbers in the file follow that enum's member values.
        /// </summary>
        public static KnownColor ColorDevice;
        public static KnownColor ColorPin0;
        public static KnownColor ColorPin1;
        public static KnownColor ColorKey0;
        public static KnownColor ColorKey1;
        public static KnownColor ColorText;
        public static KnownColor ColorTouch;

        public static int UpdatesNotifiedVersion;

        /// <summary>
        /// Defaults to 10 and is stored as a plain integer without a range check.
        /// </summary>
        public static int PWMValue;



        // 2019.07.29
        public static bool ShowMouseOverKeyText;


        // =========================================================================================

        static ConfigOLD()
        {
            // Runs before the folder and file setup below, so settings left directly under the
            // DalsaRio folder are moved into DalsaRio\ZALBEVIO before anything is created or loaded
            // there.
            MoveToNewFolder();

            // Defaults come first because Load sets only the fields whose attribute it finds,
            // leaving every missing setting at its default. If a folder or file step below throws,
            // the remaining steps are skipped and all fields keep these defaults.
            SetDefaultValues();
            FileInfo fi = null;
            DirectoryInfo dir = new DirectoryInfo(String.Format("{0}\\DalsaRio\\ZALBEVIO\\",
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)));

            // Any exception from here on is only passed to Debug.Print, so a failed setup never
            // stops the type from initialising.
            try
            {
                if (!dir.Exists)
                {
                    dir.Create();
                }

                // DirectoryInfo.FullName keeps the trailing backslash from the format string, so
                // later code appends file names directly with no separator, for example
                // "...\\DalsaRio\\ZALBEVIO\\Beep.wav".
                Directory = dir.FullName;

                // XML-Datei
                FileName = String.Format("{0}{1}.xml", dir.FullName, Program.Name);
                fi = new FileInfo(FileName);
                if (!fi.Exists)
                {
                    // Creates an empty file. The first Load cannot parse it and returns false, and
                    // the first Save then starts from a fresh document.
                    fi.Create().Close();
                }

                // PinMovies.dat
                FileNamePinMovies = String.Format("{0}PinMovies.dat", dir.FullName);
                fi = new FileInfo(FileNamePinMovies);
                if (!fi.Exists)
                {
                    // ExtractResourceFile builds its target path from Directory, so this call must
                    // stay after Directory is assigned above.
                    ExtractPinMovies();
                }


                // PinOscilators.dat
                FileNamePinOscillators = String.Format("{0}PinOscillators.dat", dir.FullName);
                fi = new FileInfo(FileNamePinOscillators);
                if (!fi.Exists)
                {
                }

                // Beep.wav
                FileNameBeepWav = String.Format("{0}Beep.wav", dir.FullName);
                fi = new FileInfo(FileNameBeepWav);
                if(!fi.Exists)
                {
                    // Existing files are never replaced here; only a missing Beep.wav is unpacked
                    // from the embedded resources.
                    ExtractBeepWav();
                }

                // The boolean result is ignored. On failure, fields read before the error keep
                // their loaded values and the rest keep their defaults.
                Load();


            }
            catch (Exception ex)
            {
                Debug.Print(ex.Message);
            }
        }


        /// <summary>
        /// Moves the three known files from the old DalsaRio folder into DalsaRio\ZALBEVIO. It does
        /// nothing when the old folder does not exist, and it stops without moving anything if the
        /// new folder cannot be created.
        /// </summary>
        private static void MoveToNewFolder()
        {
            // Old location, ending in a backslash, which MoveFile relies on when it appends file
            // names.
            DirectoryInfo dir1 = new DirectoryInfo(String.Format("{0}\\DalsaRio\\",
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)));
            // Without the old folder there is nothing to move, and creating the new folder is left
            // to the static constructor.
            if (!dir1.Exists) return;

            // The new folder is created here already because it is the target of the moves; the
            // static constructor's own check then finds it present.
            DirectoryInfo dir2 = new DirectoryInfo(String.Format("{0}\\DalsaRio\\ZALBEVIO\\",
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)));
            try
            {
                if (!dir2.Exists)
                {
                    dir2.Create();
                }
            }
            catch(Exception ex)
            {
                Debug.Print("Create new folder: {0}", ex.Message);
                return;
            }

            // Each file is moved on its own, so an error on one is passed to Debug.Print inside
            // MoveFile and the others are still tried.
            MoveFile(dir1, dir2, "ZALBEVIO.xml");
            MoveFile(dir1, dir2, "PinMovies.dat");
            MoveFile(dir1, dir2, "PinOscillators.dat");

        }

        /// <summary>
        /// Moves di1\name to di2\name only when the source exists and the target does not. An
        /// existing target is kept and the old copy stays in place, so no file is overwritten.
        /// </summary>
        private static void MoveFile(DirectoryInfo di1, DirectoryInfo di2, string name)
        {
            string fileName1 = String.Format("{0}{1}", di1.FullName, name);
            if (!File.Exists(fileName1)) return;

            string fileName2 = String.Format("{0}{1}", di2.FullName, name);
            if (File.Exists(fileName2))
            {
                return;
            }

            try
            {
                File.Move(fileName1, fileName2);
            }
            catch(Exception ex)
            {
                Debug.Print("MoveFile: {0}", ex.Message);
            }
        }


        // 19.03.17
        public static void SetDefaultValues()
        {
            // Public, so callers can reset every setting to its default; nothing is written to the
            // file until Save is called.
            SingleInstance = true;

            Left = 10;
            Top = 10;
            Width = 800;
            Height = 500;
            WindowState = FormWindowState.Normal;
            HeightTabControl = 200;

            DeviceType = DeviceType.Hyperflat76x48;

            TcpListenerTyp = TcpIpListenerType.Local;
            TcpListenerPort = 2017;
            TcpStartListener = true;

            UseNotifyIcon = false;
            UseDebugWindow = false;

            ConnectWithFirstDevice = true;
            Reconnect = true;

            SerialTouchActive = false;
            SerialTouchName = "";

            // Null here means no VCP port has been chosen. Save writes this field only when it is
            // not null, so a missing attribute keeps this default on Load.
            VCPPortName = null;
            VCPStartListener = false;
            VCPManufacturer = DeviceManufacturer.None;


            SelectedTap = 0;
            
            JAWSRestartOnStart = false;
            CanActivate = true;
            BrailleEncoding = 0;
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
            ColorKey1 = KnownColor.Purple;
            ColorText = KnownColor.Gold;
            ColorTouch = KnownColor.Blue;

            ShowTextOrPins = 100;
            FolderNamePictureViewer = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

            // Only an exact LCID of 1031 sets the flag, and nothing here sets it back to false, so
            // an earlier true value survives a reset.
            if (CultureInfo.InstalledUICulture.LCID == 1031)
            {
                Language.IsGerman = true;
            }

            UpdatesNotifiedVersion = 0;

            ShowMouseOverKeyText = true;
        }




        /// <summary>
        /// Returns true only when a root element named after the program exists and every attribute
        /// was handled without an exception. A missing or empty file, a different root name or any
        /// parse error returns false.
        /// </summary>
        public static bool Load()
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                // Throws for a missing file or an empty one, such as the one the static
                // constructor creates; either case ends in the catch below.
                doc.Load(FileName);

                string nn = Program.Name;

                XmlNode n = doc.SelectSingleNode("/" + nn);
                if (n != null)
                {
                    // Each program instance has its own child element, named Program.Name followed
                    // by the instance number, for example "ZALBEVIO0" or "ZALBEVIO1".
                    nn = String.Format("{0}{1}", Program.Name, Program.InstanceNumber);
                    // Example: for instance 2 the lookup tries the element ending in 2, then the
                    // one ending in 0, then uses the root element's own attributes.
                    XmlNode ni = n.SelectSingleNode(nn);
                    // wenn instanceNumber > 0 und ni = null -> laden vom Hauptprogram
                    if (Program.InstanceNumber > 0 && ni == null)
                    {
                        nn = String.Format("{0}{1}", Program.Name, 0);
                        ni = n.SelectSingleNode(nn);
                    }

                    // Last fallback reads attributes placed directly on the root element, so a
                    // file without per-instance elements still loads.
                    if (ni == null)
                    {
                        ni = n;
                    }

                    if (ni != null)
                    {
                        // Every attribute below is optional, and a missing one leaves its field
                        // unchanged. A value that Boolean.Parse or Int32.Parse rejects throws,
                        // which ends the pass, keeps the fields read so far and returns false.
                        XmlAttributeCollection ac = ni.Attributes;
                        XmlAttribute a;

                        a = ac["SingleInstance"];
                        if (a != null)
                        {
                            // Boolean.Parse accepts True or False in any letter case, matching
                            // what bool.ToString writes in Save.
                            SingleInstance = Boolean.Parse(a.Value);
                        }

                        a = ac["Left"];
                        if (a != null)
                        {
                            Left = Int32.Parse(a.Value);
                        }

                        a = ac["Top"];
                        if (a != null)
                        {
                            Top = Int32.Parse(a.Value);
                        }

                        a = ac["Width"];
                        if (a != null)
                        {
                            Width = Int32.Parse(a.Value);
                        }

                        a = ac["Height"];
                        if (a != null)
                        {
                            Height = Int32.Parse(a.Value);
                        }

                        a = ac["WindowState"];
                        if (a != null)
                        {
                            WindowState = (FormWindowState)Int32.Parse(a.Value);
                        }

                        a = ac["HeightTabControl"];
                        if (a != null)
                        {
                            HeightTabControl = Int32.Parse(a.Value);
                        }

                        a = ac["DeviceTyp"];
                        if (a != null)
                        {
                            // The attribute is named DeviceTyp, and its value is the ID that Save
                            // takes from DeviceType.ID.
                            DeviceType = DeviceType.FromID(Int32.Parse(a.Value));
                        }

                        // Tcp
                        a = ac["TcpListenerTyp"];
                        if (a != null)
                        {
                            TcpListenerTyp = (TcpIpListenerType)Int32.Parse(a.Value);
                        }

                        a = ac["TcpListenerPort"];
                        if (a != null)
                        {
                            TcpListenerPort = Int32.Parse(a.Value);
                        }

                        a = ac["TcpStartListener"];
                        if (a != null)
                        {
                            TcpStartListener = Boolean.Parse(a.Value);
                        }

                        // UseNotifyIcon
                        a = ac["UseNotifyIcon"];
                        if (a != null)
                        {
                            UseNotifyIcon = Boolean.Parse(a.Value);
                        }

                        // UseDebugWindow
                        a = ac["UseDebugWindow"];
                        if (a != null)
                        {
                            UseDebugWindow = Boolean.Parse(a.Value);
                        }

                        // IsGerman
                        a = ac["IsGerman"];
                        if (a != null)
                        {
                            // A stored value overrides the culture-based choice made in
                            // SetDefaultValues.
                            Language.IsGerman = Boolean.Parse(a.Value);
                        }

                        // UseFirstDevice
                        a = ac["ConnectWithFirstDevice"];
                        if (a != null)
                        {
                            ConnectWithFirstDevice = Boolean.Parse(a.Value);
                        }

                        // Reconnect
                        a = ac["Reconnect"];
                        if (a != null)
                        {
                            Reconnect = Boolean.Parse(a.Value);
                        }

                        //COM
                        a = ac["ComPortActive"];
                        if (a != null)
                        {
                            SerialTouchActive = Boolean.Parse(a.Value);
                        }

                        a = ac["ComPortName"];
                        if (a != null)
                        {
                            // String attributes are taken as they are, including an empty string.
                            SerialTouchName = a.Value;
                        }


                        // VCP
                        a = ac["VCPPortName"];
                        if (a != null)
                        {
                            VCPPortName = a.Value;
                        }

                        a = ac["VCPStartListener"];
                        if (a != null)
                        {
                            VCPStartListener = Boolean.Parse(a.Value);
                        }


                        a = ac["VCPManufacturer"];
                        if (a != null)
                        {
                            VCPManufacturer = (DeviceManufacturer)Int32.Parse(a.Value);
                        }


                        // SelectedTap
                        a = ac["SelectedTap"];
                        if (a != null)
                        {
                            SelectedTap = Int32.Parse(a.Value);
                        }

                        // JAWSRestartOnStart
                        a = ac["JAWSRestartOnStart"];
                        if (a != null)
                        {
                            JAWSRestartOnStart = Boolean.Parse(a.Value);
                        }

                        // CanActivate
                        a = ac["CanActivate"];
                        if (a != null)
                        {
                            CanActivate = Boolean.Parse(a.Value);
                        }

                        // BrailleEncoding
                        a = ac["BrailleEncoding"];
                        if (a != null)
                        {
                            BrailleEncoding = Int32.Parse(a.Value);
                        }

                        // ShowDateTime
                        a = ac["ShowDateTime"];
                        if (a != null)
                        {
                            ShowDateTime = Boolean.Parse(a.Value);
                        }

                        // Zoom
                        a = ac["Zoom"];
                        if (a != null)
                        {
                            Zoom = Int32.Parse(a.Value);
                        }

                        a = ac["DX"];
                        if (a != null)
                        {
                            DX = Int32.Parse(a.Value);
                        }

                        a = ac["DY"];
                        if (a != null)
                        {
                            DY = Int32.Parse(a.Value);
                        }

                        a = ac["WorkingPosition"];
                        if (a != null)
                        {
                            WorkingPosition = (Position)Int32.Parse(a.Value);
                        }
                        a = ac["ViewPosition"];
                        if (a != null)
                        {
                            ViewPosition = (Position)Int32.Parse(a.Value);
                        }

                        a = ac["UseViewPositionSeparately"];
                        if (a != null)
                        {
                            UseViewPositionSeparately = Boolean.Parse(a.Value);
                        }


                        // ShowTextOrPins
                        a = ac["ShowTextOrPins"];
                        if (a != null)
                        {
                            ShowTextOrPins = Int32.Parse(a.Value);
                        }

                        // Color

                        a = ac["ColorDevice"];
                        if (a != null)
                        {
                            ColorDevice = (KnownColor)Int32.Parse(a.Value);
                        }

                        a = ac["ColorPin0"];
                        if (a != null)
                        {
                            ColorPin0 = (KnownColor)Int32.Parse(a.Value);
                        }

                        a = ac["ColorPin1"];
                        if (a != null)
                        {
                            ColorPin1 = (KnownColor)Int32.Parse(a.Value);
                        }

                        a = ac["ColorKey0"];
                        if (a != null)
                        {
                            ColorKey0 = (KnownColor)Int32.Parse(a.Value);
                        }

                        a = ac["ColorKey1"];
                        if (a != null)
                        {
                            ColorKey1 = (KnownColor)Int32.Parse(a.Value);
                        }

                        a = ac["ColorText"];
                        if (a != null)
                        {
                            ColorText = (KnownColor)Int32.Parse(a.Value);
                        }

                        a = ac["ColorTouch"];
                        if (a != null)
                        {
                            ColorTouch = (KnownColor)Int32.Parse(a.Value);
                        }


                        // FolderNamePictureViewer
                        a = ac["FolderNamePictureViewer"];
                        if (a != null)
                        {
                            FolderNamePictureViewer = a.Value;
                        }

                        // UpdatesNotifiedVersion
                        a = ac["UpdatesNotifiedVersion"];
                        if (a != null)
                        {
                            UpdatesNotifiedVersion = Int32.Parse(a.Value);
                        }

                        // PWMValue
                        a = ac["PWMValue"];
                        if (a != null)
                        {
                            PWMValue = Int32.Parse(a.Value);
                        }

                        // ShowMouseOverKeyText
                        a = ac["ShowMouseOverKeyText"];
                        if (a != null)
                        {
                            ShowMouseOverKeyText = Boolean.Parse(a.Value);
                        }

                        // Reached only after every attribute above was handled without an
                        // exception.
                        return true;
                    }

                }

            }
            catch(Exception ex)
            {
                Debug.Print(ex.Message);
            }

            return false;
        }

        // 03.03.17
        public static bool Save()
        {
            // The existing file is loaded first so that elements of other program instances are
            // kept; only this instance's element is rewritten.
            XmlDocument doc = new XmlDocument();            // ZALBEVIO.xml
            try
            {
                try
                {
                    // A missing or empty file only reaches Debug.Print and saving continues with
                    // an empty document, so the first Save creates the root element.
                    doc.Load(FileName);
                }
                catch (Exception ex)
                {
                    Debug.Print(ex.Message);
                }

                string nn = Program.Name;
                XmlNode n = doc.SelectSingleNode("/" + nn);
                // An empty document has no root, so the root element is created and appended here.
                if (n == null)
                {
                    n = doc.CreateElement(nn);
                    doc.AppendChild(n);
                }

                // Unlike Load, Save always targets this instance's own element, so an instance
                // that loaded instance 0's settings writes them back under its own number.
                nn = String.Format("{0}{1}", Program.Name, Program.InstanceNumber);
                XmlNode ni = n.SelectSingleNode(nn);
                XmlAttributeCollection ac;
                if (ni == null)
                {
                    ni = doc.CreateElement(nn);
                    n.AppendChild(ni);
                    ac = ni.Attributes;
                }
                else
                {
                    ac = ni.Attributes;
                    // Clears the old attributes so that settings no longer written do not linger.
                    // Every setting that should persist is written back below.
                    ac.RemoveAll();
                }

                XmlAttribute a;

                // Attribute names must match those in Load exactly; a name that differs is skipped
                // on the next Load and its field falls back to its default.
                a = doc.CreateAttribute("SingleInstance");
                a.Value = SingleInstance.ToString();
                ac.Append(a);

                a = doc.CreateAttribute("Left");
                a.Value = Left.ToString();
                ac.Append(a);

                a = doc.CreateAttribute("Top");
                a.Value = Top.ToString();
                ac.Append(a);

                a = doc.CreateAttribute("Width");
                a.Value = Width.ToString();
                ac.Append(a);

                a = doc.CreateAttribute("Height");
                a.Value = Height.ToString();
                ac.Append(a);

                a = doc.CreateAttribute("WindowState");
                a.Value = ((Int32)WindowState).ToString();
                ac.Append(a);

                a = doc.CreateAttribute("HeightTabControl");
                a.Value = HeightTabControl.ToString();
                ac.Append(a);

                a = doc.CreateAttribute("DeviceTyp");
                a.Value = DeviceType.ID.ToString();
                ac.Append(a);

                // Tcp
                a = doc.CreateAttribute("TcpListenerTyp");
                a.Value = ((Int32)TcpListenerTyp).ToString();
                ac.Append(a);

                a = doc.CreateAttribute("TcpListenerPort");
                a.Value = TcpListenerPort.ToString();
                ac.Append(a);

                a = doc.CreateAttribute("TcpStartListener");
                a.Value = TcpStartListener.ToString();
                ac.Append(a);

                // UseNotifyIcon
                a = doc.CreateAttribute("UseNotifyIcon");
                a.Value = UseNotifyIcon.ToString();
                ac.Append(a);

                // UseDebugWindow
                a = doc.CreateAttribute("UseDebugWindow");
                a.Value = UseDebugWindow.ToString();
                ac.Append(a);

                // IsGerman
                a = doc.CreateAttribute("IsGerman");
                a.Value = Language.IsGerman.ToString();
                ac.Append(a);

                // Connect First Device
                a = doc.CreateAttribute("ConnectWithFirstDevice");
                a.Value = ConnectWithFirstDevice.ToString();
                ac.Append(a);

                // Reconnect
                a = doc.CreateAttribute("Reconnect");
                a.Value = Reconnect.ToString();
                ac.Append(a);


                // Com
                a = doc.CreateAttribute("ComPortActive");
                a.Value = SerialTouchActive.ToString();
                ac.Append(a);

                a = doc.CreateAttribute("ComPortName");
                // SerialTouchName must not be null here, or ToString throws and Save returns false
                // without writing the file.
                a.Value = SerialTouchName.ToString();
                ac.Append(a);


                a = doc.CreateAttribute("VCPManufacturer");
                a.Value = ((Int32)VCPManufacturer).ToString();
                ac.Append(a);

                // VCP
                if (VCPPortName != null)
                {
                    a = doc.CreateAttribute("VCPPortName");
                    a.Value = VCPPortName;
                    ac.Append(a);
                }

                a = doc.CreateAttribute("VCPStartListener");
                a.Value = VCPStartListener.ToString();
                ac.Append(a);




                // Selected Tap
                a = doc.CreateAttribute("SelectedTap");
                a.Value = SelectedTap.ToString();
                ac.Append(a);

                // JAWSRestartOnStart
                a = doc.CreateAttribute("JAWSRestartOnStart");
                a.Value = JAWSRestartOnStart.ToString();
                ac.Append(a);

                // CanActivate
                a = doc.CreateAttribute("CanActivate");
                a.Value = CanActivate.ToString();
                ac.Append(a);

                // BrailleEncoding
                a = doc.CreateAttribute("BrailleEncoding");
                a.Value = BrailleEncoding.ToString();
                ac.Append(a);
                
                // ShowDateTime
                a = doc.CreateAttribute("ShowDateTime");
                a.Value = ShowDateTime.ToString();
                ac.Append(a);

                // Zoom
                a = doc.CreateAttribute("Zoom");
                a.Value = Zoom.ToString();
                ac.Append(a);

                a = doc.CreateAttribute("DX");
                a.Value = DX.ToString();
                ac.Append(a);

                a = doc.CreateAttribute("DY");
                a.Value = DY.ToString();
                ac.Append(a);

                a = doc.CreateAttribute("WorkingPosition");
                a.Value = ((Int32)WorkingPosition).ToString();
                ac.Append(a);

                a = doc.CreateAttribute("ViewPosition");
                a.Value = ((Int32)ViewPosition).ToString();
                ac.Append(a);

                a = doc.CreateAttribute("UseViewPositionSeparately");
                a.Value = UseViewPositionSeparately.ToString();
                ac.Append(a);

                // ShowTextOrPins
                a = doc.CreateAttribute("ShowTextOrPins");
                a.Value = ShowTextOrPins.ToString();
                ac.Append(a);


                // Color

                a = doc.CreateAttribute("ColorDevice");
                a.Value = ((Int32)ColorDevice).ToString();
                ac.Append(a);

                a = doc.CreateAttribute("ColorPin0");
                a.Value = ((Int32)ColorPin0).ToString();
                ac.Append(a);

                a = doc.CreateAttribute("ColorPin1");
                a.Value = ((Int32)ColorPin1).ToString();
                ac.Append(a);

                a = doc.CreateAttribute("ColorKey0");
                a.Value = ((Int32)ColorKey0).ToString();
                ac.Append(a);

                a = doc.CreateAttribute("ColorKey1");
                a.Value = ((Int32)ColorKey1).ToString();
                ac.Append(a);

                a = doc.CreateAttribute("ColorText");
                a.Value = ((Int32)ColorText).ToString();
                ac.Append(a);

                a = doc.CreateAttribute("ColorTouch");
                a.Value = ((Int32)ColorTouch).ToString();
                ac.Append(a);


                // FolderName Pictures
                a = doc.CreateAttribute("FolderNamePictureViewer");
                // Same precondition: a null folder name makes Save return false before the file is
                // written.
                a.Value = FolderNamePictureViewer.ToString();
                ac.Append(a);

                // UpdatesNotifiedVersion
                a = doc.CreateAttribute("UpdatesNotifiedVersion");
                a.Value = UpdatesNotifiedVersion.ToString();
                ac.Append(a);

                // PWMValue
                a = doc.CreateAttribute("PWMValue");
                a.Value = PWMValue.ToString();
                ac.Append(a);

                // ShowMouseOverKeyText
                a = doc.CreateAttribute("ShowMouseOverKeyText");
                a.Value = ShowMouseOverKeyText.ToString();
                ac.Append(a);


                // The file is written only after every attribute is built, so an exception earlier
                // leaves the file on disk unchanged.
                doc.Save(FileName);
                return true;
            }
            catch(Exception ex)
            {
                Debug.Print(ex.Message);
            }

            return false;
        }

        // 16.12.16
        public static void Load(DataGridView dgv, DataGridViewConfigFileName cf)
        {
            // Restores a layout written by the matching Save overload; the order and sizes of the
            // values read here must match that overload exactly.
            if (dgv == null) return;

            // The file name is Directory plus the enum member's name plus .dat, giving one file
            // per grid.
            string fn = String.Format("{0}{1}.dat", Directory, Enum.GetName(typeof(DataGridViewConfigFileName), cf));
            // Without a file the grid keeps its current layout.
            if (!File.Exists(fn)) return;

            FileStream fs = null;
            try
            {
                fs = new FileStream(fn, FileMode.Open);
                BinaryReader br = new BinaryReader(fs);

                // The version byte is read first so that the following values line up.
                byte vn = br.ReadByte();

                // Column count, then for each column a display index byte, a visible flag and a
                // 16-bit width.
                int nc = br.ReadByte();
                for (int i = 0; i < nc; i++)
                {
                    int n = br.ReadByte();
                    bool v = br.ReadBoolean();
                    int w = br.ReadInt16();

                    // Entries for columns the grid no longer has are still read, so the reader
                    // stays aligned for the values after the loop.
                    if (i < dgv.Columns.Count)
                    {
                        DataGridViewColumn c = dgv.Columns[i];
                        c.DisplayIndex = n;
                        c.Visible = v;
                        c.Width = w;
                    }
                }

                // Both are -1 when no current cell was saved, and the range check below rejects
                // that.
                int x = br.ReadInt32();
                int y = br.ReadInt32();
                // Both indexes must fall inside the grid as it is now, which may have fewer rows
                // than when the layout was saved.
                if (x >= 0 && y >= 0 && x < dgv.ColumnCount && y < dgv.RowCount)
                {
                    DataGridViewCell dgvc = dgv[x, y];
                    // DataGridView throws when CurrentCell is set to a hidden cell, so only a
                    // visible cell is made current.
                    if (dgvc.Visible)
                    {
                        dgv.CurrentCell = dgvc;
                    }
                }

                dgv.AllowUserToOrderColumns = br.ReadBoolean();
                int fdsci = br.ReadInt32();
                int fdsri = br.ReadInt32();
            }
            catch (Exception ex)
            {
                Debug.Print(ex.Message);
            }
            finally
            {
                // Closing the stream releases the file even when reading stopped early on a short
                // file.
                if (fs != null) fs.Close();
            }
        }

        // 16.12.16
        public static void Save(DataGridView dgv, DataGridViewConfigFileName cf)
        {
            if (dgv == null) return;

            string fn = String.Format("{0}{1}.dat", Directory, Enum.GetName(typeof(DataGridViewConfigFileName), cf));
            // FileMode.Create replaces any earlier layout file for this grid.
            FileStream fs = new FileStream(fn, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);

            bw.Write((byte)0);          // Versionsnummer

            // The count and each display index are written as single bytes, so values above 255
            // wrap; for 300 columns the file records 44.
            bw.Write((byte)dgv.Columns.Count);
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                DataGridViewColumn c = dgv.Columns[i];
                bw.Write((byte)c.DisplayIndex);
                bw.Write(c.Visible);
                // Widths are cast to Int16, so only widths up to 32767 pixels round-trip
                // unchanged.
                bw.Write((Int16)c.Width);
            }

            // -1 marks that there is no current cell; Load's range check then skips restoring one.
            int x = -1;
            int y = -1;
            if (dgv.CurrentCell != null)
            {
                x = dgv.CurrentCell.ColumnIndex;
                y = dgv.CurrentCell.RowIndex;
            }
            bw.Write(x);
            bw.Write(y);
            bw.Write(dgv.AllowUserToOrderColumns);
            bw.Write(dgv.FirstDisplayedScrollingColumnIndex);
            bw.Write(dgv.FirstDisplayedScrollingRowIndex);
            // Closing the writer flushes its data and also closes fs, so the following close has
            // no further effect.
            bw.Close();
            fs.Close();
        }




        // 08.02.17
        public static bool RunOnLogon
        {
            get
            {
                // The setting counts as on when a value named after the program exists in the
                // current user's Run key, whatever that value's data is.
                RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                return (rk.GetValue(Program.Name) != null);
            }
            set
            {
                RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (value)
                {
                    // Stores the entry assembly's path, so logon starts the same executable that
                    // is running now.
                    string fn = Assembly.GetEntryAssembly().Location;
                    rk.SetValue(Program.Name, fn);
                }
                else
                {
                    // Passing false means a missing value is not treated as an error.
                    rk.DeleteValue(Program.Name, false);
                }
            }
        }


        // 04.02.17
        public static void ExtractPinMovies()
        {
            ExtractResourceFile("PinMovies.dat");
        }

        public static void ExtractBeepWav()
        {
            ExtractResourceFile("Beep.wav");
        }

        // 04.02.17
        public static void ExtractResourceFile(string name)
        {
            // Directory must already be set, as the static constructor does; the target file takes
            // the resource's short name, for example Beep.wav.
            string fn = String.Format("{0}{1}", Directory, name);
            FileStream fs = null;
            try
            {
                // FileMode.Create truncates an existing file, which is why the static constructor
                // calls this only for files that are missing.
                fs = new FileStream(fn, FileMode.Create);
            }
            catch (Exception ex)
            {
                Debug.Print("Error ExtractScript {0}", ex.Message);
            }
            // If the file could not be opened, the error has already gone to Debug.Print and
            // nothing is extracted.
            if (fs != null)
            {
                Assembly a = Assembly.GetEntryAssembly();
                // Embedded resource names carry the namespace prefix, so Beep.wav is looked up as
                // Ralnetec.ZALBEVIO.Beep.wav.
                Stream s = a.GetManifestResourceStream("Ralnetec.ZALBEVIO." + name);
                if (s != null)
                {
                    byte[] bb = new byte[s.Length];
                    s.Read(bb, 0, bb.Length);
                    s.Close();

                    fs.Write(bb, 0, bb.Length);
                    fs.Close();
                }
                else
                {
                    Debug.Print("Could not extract resource: {0}", name);
                }
            }
        }
    }
}
