/*
 * Saves and restores the application's settings as small binary files in one per-user
 * application-data folder. The constructor creates that folder if needed and builds every file
 * path once. Each Load method opens its file with a BinaryReader and copies fields into the object
 * it is given. The matching Save method writes the same fields in the same order, mostly reading
 * the live objects from static Program members. Loaders catch every exception and print it to the
 * debug output, so fields read before a failure stay applied and value-returning loaders report
 * false. Savers let exceptions reach the caller.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Holds no open file between calls; each method opens its own stream and closes it before
    /// returning.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// DirectoryInfo.FullName keeps the trailing backslash given to its constructor. Every file
        /// name below is therefore formed by appending a bare name with no separator of its own.
        /// </summary>
        public string Directory;

        /// <summary>
        /// Set once in the constructor. Where a name exists both with and without a numeric suffix,
        /// the loaders test the suffixed file first.
        /// </summary>
        public readonly string FileNameBeepWav;
        public readonly string FileNameProgram;
        public readonly string FileNameVirtualDeviceControl;
        public readonly string FileNamePinOscillators;
        public readonly string FileNamePinMovies;
        public readonly string FileNamePageBrailleDevices;
        public readonly string FileNameShortcuts;
        public readonly string FileNameSpeakers;
        /// <summary>
        /// Written by SaveFormMain and preferred by LoadFormMain; the unsuffixed FileNameFormMain
        /// is only read, as a fallback.
        /// </summary>
        public readonly string FileNameFormMain0125;
        public readonly string FileNameFormMain;
        public readonly string FileNameAudioKeyboard;
        public readonly string FileNameNVDA;
        public readonly string FileNameTcpRootings;
        public readonly string FileNameTcpIpListener;
        public readonly string FileNameScreenCapture;
        /// <summary>
        /// Only this name is written by SaveBrailleDeviceCollection; the other three braille device
        /// paths are only read by LoadBrailleDeviceCollection.
        /// </summary>
        public readonly string FileNameBrailleDeviceCollection0144;
        public readonly string FileNameBrailleDeviceCollection0141;
        public readonly string FileNameBrailleDeviceCollection0124;
        public readonly string FileNameBrailleDeviceCollection;
        public readonly string FileNameScanDocumentCollection;

        /// <summary>
        /// Set by LoadFormMain_XXX to the stored tab index even when that index is out of range and
        /// not applied to the tab control. It stays 0 if no form file loads.
        /// </summary>
        public int FormMainTabControlSelectedIndex = 0;
        public bool[] FormMainTabPagesVisible = new bool[31];

        public Settings()
        {
            // Roaming application-data folder plus two subfolders, ending in a backslash so that
            // the FullName used below ends in one too.
            DirectoryInfo di = new DirectoryInfo(String.Format(@"{0}\RalnetecAG\ZALBEVIO\", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)));
            // A failure to create the folder is only printed. Directory is still assigned, so
            // later file calls in that folder fail inside their own methods.
            try
            {
                if (!di.Exists)
                {
                    di.Create();
                }
            }
            catch (Exception ex) { Debug.Print(ex.Message); }
            Directory = di.FullName;

            // Example: with a folder path ending in ...\ZALBEVIO\, this yields
            // ...\ZALBEVIO\Beep.wav, because the format inserts no separator.
            FileNameBeepWav = String.Format(@"{0}Beep.wav", Directory);
            FileNameProgram = String.Format(@"{0}Program.dat", Directory);
            FileNameVirtualDeviceControl = String.Format(@"{0}VirtualDeviceControl.dat", Directory);
            FileNamePinOscillators = String.Format(@"{0}PinOscillators.dat", Directory);
            FileNamePinMovies = String.Format(@"{0}PinMovies.dat", Directory);
            FileNamePageBrailleDevices = String.Format(@"{0}PageBrailleDevices.dat", Directory);
            FileNameShortcuts = String.Format(@"{0}Shortcuts.dat", Directory);
            FileNameSpeakers = String.Format(@"{0}Speakers.dat", Directory);
            FileNameFormMain0125 = String.Format(@"{0}FormMain_0125.dat", Directory);

            FileNameFormMain = String.Format(@"{0}FormMain.dat", Directory);
            FileNameAudioKeyboard = String.Format(@"{0}AudioKeyboard.dat", Directory);
            FileNameNVDA = String.Format(@"{0}NVDA.dat", Directory);
            FileNameTcpRootings = String.Format(@"{0}TcpRootings.dat", Directory);
            FileNameTcpIpListener = String.Format(@"{0}TcpIpListener.dat", Directory);
            FileNameScreenCapture = String.Format(@"{0}ScreenCapture.dat", Directory);
            FileNameBrailleDeviceCollection0144 = String.Format(@"{0}BrailleDeviceCollection_0144.dat", Directory);
            FileNameBrailleDeviceCollection0141 = String.Format(@"{0}BrailleDeviceCollection_0141.dat", Directory);
            FileNameBrailleDeviceCollection0124 = String.Format(@"{0}BrailleDeviceCollection_0124.dat", Directory);
            FileNameBrailleDeviceCollection = String.Format(@"{0}BrailleDeviceCollection.dat", Directory);
            FileNameScanDocumentCollection = String.Format(@"{0}ScanDocumentCollection.dat", Directory);
        }

        /// <summary>
        /// Uses only the first file found, in this fixed order. If the 0144-suffixed file exists,
        /// the others are never read, even when parsing it fails. The result comes straight from
        /// that loader, and the method returns false only when none of the four files exists.
        /// </summary>
        public bool LoadBrailleDeviceCollection(BrailleDeviceCollection devices)
        {
            if (File.Exists(FileNameBrailleDeviceCollection0144)) return LoadBrailleDeviceCollection_144(devices, FileNameBrailleDeviceCollection0144);
            if (File.Exists(FileNameBrailleDeviceCollection0141)) return LoadBrailleDeviceCollection_141(devices, FileNameBrailleDeviceCollection0141);
            if (File.Exists(FileNameBrailleDeviceCollection0124)) return LoadBrailleDeviceCollection_124(devices, FileNameBrailleDeviceCollection0124);
            if (File.Exists(FileNameBrailleDeviceCollection)) return LoadBrailleDeviceCollection_000(devices, FileNameBrailleDeviceCollection);
            return false;
        }

        /// <summary>
        /// Reads the layout with a leading byte and UTF-16 strings (Encoding.Unicode decodes each
        /// length-prefixed string). It carries only key, comment, reconnect flag and the two
        /// offsets, so Name and every later property keep what the device already had.
        /// </summary>
        protected bool LoadBrailleDeviceCollection_000(BrailleDeviceCollection devices, string fileName)
        {
            bool b = false;
            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open);
                BinaryReader reader = new BinaryReader(fs, System.Text.Encoding.Unicode);
                // Consumed so that the count byte that follows is read from the right position;
                // this layout does not branch on it.
                int version = (int)reader.ReadByte();
                // The count is one byte, so the file describes 0 to 255 devices.
                int countBrailleDevice = (int)reader.ReadByte();
                for (int i = 0; i < countBrailleDevice; i++)
                {
                    string key = reader.ReadString();
                    // Looking the key up merges the file into the collection. A known device is
                    // updated in place, and an unknown key creates and adds a new device, so
                    // loading twice does not add duplicates.
                    BrailleDevice device = devices.Find(key);
                    if (device == null)
                    {
                        device = new BrailleDevice(key, "");
                        devices.Add(device);
                    }
                    device.Comment = reader.ReadString();
                    device.Reconnect = reader.ReadBoolean();
                    device.OffsetX = (int)reader.ReadByte();
                    device.OffsetY = (int)reader.ReadByte();
                }
                // Set only after every record is read. A short file throws EndOfStreamException
                // into the catch below, and the devices read so far remain merged.
                b = true;
            }
            catch (Exception ex) { Debug.Print(ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// UTF-8 layout with no header byte: the count comes first, then each device's fields up to
        /// LastSeen. SendOnlyChanges and DeviceFamily are left unchanged.
        /// </summary>
        protected bool LoadBrailleDeviceCollection_124(BrailleDeviceCollection devices, string fileName)
        {
            bool b = false;
            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open);
                BinaryReader reader = new BinaryReader(fs, System.Text.Encoding.UTF8);
                int countBrailleDevice = (int)reader.ReadByte();
                for (int i = 0; i < countBrailleDevice; i++)
                {
                    string key = reader.ReadString();
                    BrailleDevice device = devices.Find(key);
                    if (device == null)
                    {
                        device = new BrailleDevice(key, "");
                        devices.Add(device);
                    }
                    device.Name = reader.ReadString();
                    device.Comment = reader.ReadString();
                    device.Reconnect = reader.ReadBoolean();
                    device.OffsetX = (int)reader.ReadByte();
                    device.OffsetY = (int)reader.ReadByte();
                    // ReadSingle consumes four bytes; every other numeric field in this record
                    // except LastSeen is one byte.
                    device.BatteryMaximum = reader.ReadSingle();
                    device.Unused = reader.ReadBoolean();
                    // The byte is cast to the enum without a range check, so an unknown value
                    // becomes an unnamed enum value rather than an error.
                    device.ConnectionType = (ConnectionType)reader.ReadByte();
                    device.CommunicationType = (CommunicationType)reader.ReadByte();
                    // Stored as raw ticks. new DateTime(long) gives DateTimeKind.Unspecified, so
                    // any Utc or Local kind the value had when saved is not restored.
                    device.LastSeen = new DateTime(reader.ReadInt64());
                }
                b = true;
            }
            catch (Exception ex) { Debug.Print(ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// Same record as LoadBrailleDeviceCollection_124 plus one trailing SendOnlyChanges flag
        /// per device. The two readers must each stay byte-for-byte in step with the files they
        /// parse.
        /// </summary>
        protected bool LoadBrailleDeviceCollection_141(BrailleDeviceCollection devices, string fileName)
        {
            bool b = false;
            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open);
                BinaryReader reader = new BinaryReader(fs, System.Text.Encoding.UTF8);
                int countBrailleDevice = (int)reader.ReadByte();
                for (int i = 0; i < countBrailleDevice; i++)
                {
                    string key = reader.ReadString();
                    BrailleDevice device = devices.Find(key);
                    if (device == null)
                    {
                        device = new BrailleDevice(key, "");
                        devices.Add(device);
                    }
                    device.Name = reader.ReadString();
                    device.Comment = reader.ReadString();
                    device.Reconnect = reader.ReadBoolean();
                    device.OffsetX = (int)reader.ReadByte();
                    device.OffsetY = (int)reader.ReadByte();
                    device.BatteryMaximum = reader.ReadSingle();
                    device.Unused = reader.ReadBoolean();
                    device.ConnectionType = (ConnectionType)reader.ReadByte();
                    device.CommunicationType = (CommunicationType)reader.ReadByte();
                    device.LastSeen = new DateTime(reader.ReadInt64());
                    device.SendOnlyChanges = reader.ReadBoolean();
                }
                b = true;
            }
            catch (Exception ex) { Debug.Print(ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// Reads the layout that SaveBrailleDeviceCollection writes: a count byte, a field-level
        /// byte, then per device the key and as many fields as that byte allows.
        /// </summary>
        protected bool LoadBrailleDeviceCollection_144(BrailleDeviceCollection devices, string fileName)
        {
            bool b = false;
            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open);
                BinaryReader reader = new BinaryReader(fs, System.Text.Encoding.UTF8);
                // Count precedes the field-level byte here, the reverse of the order in
                // LoadBrailleDeviceCollection_000.
                int countBrailleDevice = (int)reader.ReadByte();
                int version = (int)reader.ReadByte();
                for (int i = 0; i < countBrailleDevice; i++)
                {
                    string key = reader.ReadString();
                    BrailleDevice device = devices.Find(key);
                    if (device == null)
                    {
                        device = new BrailleDevice(key, "");
                        devices.Add(device);
                    }

                    // Each field is present only when the level reaches its threshold, and
                    // thresholds rise in field order. Example: level 6 reads key, Name, Comment,
                    // Reconnect, OffsetX and OffsetY, and then the next device's key. A new field
                    // must be appended after DeviceFamily with threshold 14, and the writer
                    // updated to match.
                    if (version >= 2) device.Name = reader.ReadString();
                    if (version >= 3) device.Comment = reader.ReadString();
                    if (version >= 4) device.Reconnect = reader.ReadBoolean();
                    if (version >= 5) device.OffsetX = (int)reader.ReadByte();
                    if (version >= 6) device.OffsetY = (int)reader.ReadByte();
                    if (version >= 7) device.BatteryMaximum = reader.ReadSingle();
                    if (version >= 8) device.Unused = reader.ReadBoolean();
                    if (version >= 9) device.ConnectionType = (ConnectionType)reader.ReadByte();
                    if (version >= 10) device.CommunicationType = (CommunicationType)reader.ReadByte();
                    if (version >= 11) device.LastSeen = new DateTime(reader.ReadInt64());
                    if (version >= 12) device.SendOnlyChanges = reader.ReadBoolean();
                    if (version >= 13) device.DeviceFamily = (BrailleDeviceFamily)reader.ReadByte();
                }
                b = true;
            }
            catch (Exception ex) { Debug.Print(ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// Writes the 0144-suffixed file with level 13 on every call, so
        /// LoadBrailleDeviceCollection picks this file over the others on the next load. The
        /// devices come from Program.BrailleDevices.
        /// </summary>
        public void SaveBrailleDeviceCollection()
        {
            // FileMode.Create truncates any existing file before writing, and exceptions from here
            // on propagate to the caller.
            FileStream fs = new FileStream(FileNameBrailleDeviceCollection0144, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fs, System.Text.Encoding.UTF8);
            // The count and both offsets are cast to byte, keeping only the low eight bits.
            // Example: 256 devices would be stored as count 0, and an OffsetX of 300 reads back as
            // 44.
            writer.Write((byte)Program.BrailleDevices.Count);
            writer.Write((byte)13);
            foreach (BrailleDevice device in Program.BrailleDevices)
            {
                // Field order here must match the thresholds in LoadBrailleDeviceCollection_144.
                // BinaryWriter.Write(string) throws on null, so Key, Name and Comment must be set.
                writer.Write(device.Key);
                writer.Write(device.Name);
                writer.Write(device.Comment);
                writer.Write(device.Reconnect);
                writer.Write((byte)device.OffsetX);
                writer.Write((byte)device.OffsetY);
                writer.Write(device.BatteryMaximum);
                writer.Write(device.Unused);
                writer.Write((byte)device.ConnectionType);
                writer.Write((byte)device.CommunicationType);
                writer.Write(device.LastSeen.Ticks);
                writer.Write(device.SendOnlyChanges);
                writer.Write((byte)device.DeviceFamily);
            }

            fs.Close();
        }

        /// <summary>
        /// Values up to SpeakKeys are required. Each later value is read only while the stream
        /// still has bytes, so a shorter file applies its prefix and leaves the remaining
        /// ScreenCapture properties untouched.
        /// </summary>
        public bool LoadScreenCapture(ScreenCapture sc)
        {
            bool b = false;
            FileStream fs = null;
            try
            {
                fs = new FileStream(FileNameScreenCapture, FileMode.Open);
                BinaryReader reader = new BinaryReader(fs, System.Text.Encoding.UTF8);
                sc.Active = reader.ReadBoolean();
                sc.ObsoleteEdgeDetection = reader.ReadBoolean();
                sc.FollowFocus = reader.ReadBoolean();
                sc.FollowMousePointer = reader.ReadBoolean();
                // The capture position is stored as two four-byte ints and rebuilt into a Point.
                int x = reader.ReadInt32();
                int y = reader.ReadInt32();
                sc.CapturePosition = new Point(x, y);
                sc.SX = reader.ReadSingle();
                // A four-byte slot that SaveScreenCapture fills with 0; it is read only to keep
                // the following fields aligned.
                int obsolete = reader.ReadInt32();
                sc.Invert = reader.ReadBoolean();
                sc.SpeakKeys = reader.ReadBoolean();
                // Each check looks only at whether one more byte remains, not whether the whole
                // field fits. A file cut inside an Int32 or a filter record still throws
                // EndOfStreamException into the catch, after earlier fields were applied.
                if (fs.Position < fs.Length) sc.UIAInfo.SpeakElement = reader.ReadBoolean();
                if (fs.Position < fs.Length) sc.UIAInfo.ShowElementInBrailleline = reader.ReadBoolean();
                if (fs.Position < fs.Length) sc.MouseStep = reader.ReadInt32();
                if (fs.Position < fs.Length) sc.ShowMousepointer = reader.ReadBoolean();
                if (fs.Position < fs.Length) sc.ShowMousepointerVisibleTogglePrescaler = (int)reader.ReadByte();
                // Each filter is a fixed five-byte record (see LoadFilter), stored in gray, red,
                // green, blue order.
                if (fs.Position < fs.Length) LoadFilter(reader, sc.FilterGray);
                if (fs.Position < fs.Length) LoadFilter(reader, sc.FilterRed);
                if (fs.Position < fs.Length) LoadFilter(reader, sc.FilterGreen);
                if (fs.Position < fs.Length) LoadFilter(reader, sc.FilterBlue);
                // The mode is stored as one byte and cast to the enum without a range check.
                if (fs.Position < fs.Length) sc.Mode = (ScreenCaptureMode)reader.ReadByte();
                if (fs.Position < fs.Length) sc.SpeakingFinger = reader.ReadBoolean();
                if (fs.Position < fs.Length) sc.ControlWithKeys = reader.ReadBoolean();
                if (fs.Position < fs.Length) sc.FingersZoom = reader.ReadBoolean();
                if (fs.Position < fs.Length) sc.GestureKeyMakesPinsDown = reader.ReadBoolean();
                if (fs.Position < fs.Length) sc.FollowMousePointerWithCtrlKey = reader.ReadBoolean();
                if (fs.Position < fs.Length) sc.FingersMove = reader.ReadBoolean();
                if (fs.Position < fs.Length) sc.FingerMovesMousepointer = reader.ReadBoolean();
                if (fs.Position < fs.Length) sc.FingerOnEdgeScrollsTheView = reader.ReadBoolean();
                if (fs.Position < fs.Length) sc.FingerCanClick = reader.ReadBoolean();
                if (fs.Position < fs.Length) sc.OcrScanActive = reader.ReadBoolean();
                b = true;
            }
            catch (Exception ex) { Debug.Print(ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// Writes every field, including each optional one, in the exact order LoadScreenCapture
        /// reads them. A new field must go at the end here and be read behind its own position
        /// check there.
        /// </summary>
        public void SaveScreenCapture()
        {
            ScreenCapture sc = Program.ScreenCapture;

            FileStream fs = new FileStream(FileNameScreenCapture, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fs, System.Text.Encoding.UTF8);
            writer.Write(sc.Active);
            writer.Write(sc.ObsoleteEdgeDetection);
            writer.Write(sc.FollowFocus);
            writer.Write(sc.FollowMousePointer);
            writer.Write(sc.CapturePosition.X);
            writer.Write(sc.CapturePosition.Y);
            writer.Write(sc.SX);
            // Fills the four-byte slot that the loader reads into a local; the literal is an int,
            // so the Int32 overload of Write is chosen.
            writer.Write(0);
            writer.Write(sc.Invert);
            writer.Write(sc.SpeakKeys);
            writer.Write(sc.UIAInfo.SpeakElement);
            writer.Write(sc.UIAInfo.ShowElementInBrailleline);
            writer.Write(sc.MouseStep);
            writer.Write(sc.ShowMousepointer);
            // Stored as one byte, so only prescaler values 0 to 255 round-trip.
            writer.Write((byte)sc.ShowMousepointerVisibleTogglePrescaler);
            SaveFilter(writer, sc.FilterGray);
            SaveFilter(writer, sc.FilterRed);
            SaveFilter(writer, sc.FilterGreen);
            SaveFilter(writer, sc.FilterBlue);
            writer.Write((byte)sc.Mode);
            writer.Write(sc.SpeakingFinger);
            writer.Write(sc.ControlWithKeys);
            writer.Write(sc.FingersZoom);
            writer.Write(sc.GestureKeyMakesPinsDown);
            writer.Write(sc.FollowMousePointerWithCtrlKey);
            writer.Write(sc.FingersMove);
            writer.Write(sc.FingerMovesMousepointer);
            writer.Write(sc.FingerOnEdgeScrollsTheView);
            writer.Write(sc.FingerCanClick);
            writer.Write(sc.OcrScanActive);
            fs.Close();
        }

        /// <summary>
        /// Reads the five-byte filter record: the leading byte is read and discarded, then two
        /// flags, then V1 and V2, each limited to 0 to 255.
        /// </summary>
        protected void LoadFilter(BinaryReader r, Filter f)
        {
            byte v = r.ReadByte(); // this is a future storage place for the filter name
            f.Active = r.ReadBoolean();
            f.Anchor = r.ReadBoolean();
            f.V1 = (int)r.ReadByte();
            f.V2 = (int)r.ReadByte();
        }

        /// <summary>
        /// V1 and V2 keep only their low eight bits. Example: 260 is saved and reloaded as 4.
        /// </summary>
        protected void SaveFilter(BinaryWriter w, Filter f)
        {
            w.Write((byte)(0)); // this is a future storage place for the filter name
            w.Write(f.Active);
            w.Write(f.Anchor);
            w.Write((byte)f.V1);
            w.Write((byte)f.V2);
        }

        /// <summary>
        /// Three fixed fields. ListenerType is stored as a four-byte int, unlike the one-byte enums
        /// elsewhere in this class.
        /// </summary>
        public bool LoadTcpIpListener(TcpIpListener listener)
        {
            bool b = false;
            FileStream fs = null;
            try
            {
                fs = new FileStream(FileNameTcpIpListener, FileMode.Open);
                BinaryReader reader = new BinaryReader(fs, System.Text.Encoding.UTF8);
                listener.StartListener = reader.ReadBoolean();
                listener.ListenerType = (TcpIpListenerType)reader.ReadInt32();
                listener.ListenerPort = reader.ReadInt32();
                b = true;
            }
            catch (Exception ex) { Debug.Print(ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// Saves Program.VirtualDevice.TcpIpListener, which is not necessarily the instance passed
        /// to LoadTcpIpListener.
        /// </summary>
        public void SaveTcpIpListener()
        {
            TcpIpListener listener = Program.VirtualDevice.TcpIpListener;
            FileStream fs = new FileStream(FileNameTcpIpListener, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fs, System.Text.Encoding.UTF8);
            writer.Write(listener.StartListener);
            writer.Write((int)listener.ListenerType);
            writer.Write(listener.ListenerPort);
            fs.Close();
        }

        /// <summary>
        /// Reads a cube of flags. The first byte gives rows, the second gives columns, and each
        /// row/column pair holds one flag per column. Example: 3 rows and 2 columns carry 3·2·2 =
        /// 12 booleans, followed by an optional Active flag.
        /// </summary>
        public bool LoadTcpRoutes(TcpIpClientRouteCollection routes)
        {
            bool b = false;
            FileStream fs = null;
            try
            {
                fs = new FileStream(FileNameTcpRootings, FileMode.Open);
                BinaryReader reader = new BinaryReader(fs, System.Text.Encoding.UTF8);
                int countRows = (int)reader.ReadByte();
                int countCols = (int)reader.ReadByte();
                // Reallocates only when the current array cannot hold the file's size. Example: a
                // [4,5,5] array and a file of 3 rows by 5 columns keeps the array, and cells
                // outside the file keep their old values. A file of 6 rows replaces the array with
                // an all-false [6,5,5].
                if (!(countRows <= routes.Values.GetLength(0) && countCols <= routes.Values.GetLength(1)) || countCols > routes.Values.GetLength(2))
                {
                    routes.Values = new bool[countRows, countCols, countCols];
                }
                for (int i = 0; i < countRows; i ++)
                {
                    for (int j = 0; j < countCols; j ++)
                    {
                        for (int k = 0; k < countCols; k ++)
                        {
                            // Only IndexOutOfRangeException is swallowed per element. An
                            // end-of-stream error still reaches the outer catch and leaves the
                            // result false.
                            try
                            {
                                routes.Values[i, j, k] = reader.ReadBoolean();
                            }
                            catch (IndexOutOfRangeException) { }
                        }
                    }
                }
                // Active is optional; a file that ends after the flag cube keeps the current
                // value.
                if (fs.Position < fs.Length) routes.Active = reader.ReadBoolean();
                b = true;
            }
            catch (Exception ex) { Debug.Print(ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// The loop bounds come from the command and identifier list counts, not from the array.
        /// routes.Values must therefore be at least [commands, identifiers, identifiers], or
        /// indexing throws here after the file was already truncated.
        /// </summary>
        public void SaveTcpRoutes()
        {
            TcpIpClientRouteCollection routes = Program.TcpIpClientRoutes;
            FileStream fs = new FileStream(FileNameTcpRootings, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fs, System.Text.Encoding.UTF8);
            int countRows = Program.TcpIpClientRouteCommands.Count;
            int countCols = Program.TcpIpClientRouteIdentifiers.Count;
            // The two dimensions are stored as bytes, so counts above 255 keep only their low
            // eight bits.
            writer.Write((byte)countRows);
            writer.Write((byte)countCols);
            for (int i = 0; i < countRows; i++)
            {
                for (int j = 0; j < countCols; j++)
                {
                    for (int k = 0; k < countCols; k++)
                    {
                        writer.Write(routes.Values[i, j, k]);
                    }
                }
            }
            writer.Write(routes.Active);
            fs.Close();
        }

        /// <summary>
        /// Reads one length-prefixed string as a program path. The reader's default UTF-8 encoding
        /// matches the UTF-8 writer in SaveNVDA. There is no File.Exists check, so a missing file
        /// ends in the caught FileNotFoundException, and no result is returned.
        /// </summary>
        public void LoadNVDA(Ralnetec.ZALBEVIO.NVDA.NVDAApllication nvda)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(FileNameNVDA, FileMode.Open);
                BinaryReader reader = new BinaryReader(fs);
                nvda.PortableExe = new FileInfo(reader.ReadString());
            }
            catch (Exception ex) { Debug.Print(ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Writes FullName of Program.NVDA.PortableExe, so that property must be set before saving.
        /// </summary>
        public void SaveNVDA()
        {
            FileStream fs = new FileStream(FileNameNVDA, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fs, System.Text.Encoding.UTF8);
            writer.Write(Program.NVDA.PortableExe.FullName);
            fs.Close();
        }

        /// <summary>
        /// Restores fifteen combo-box selections from one byte each: three layout sizes, then four
        /// channels, four instruments and four start notes, in that order.
        /// </summary>
        public bool LoadPageAudio(PageAudio page)
        {
            bool b = false;
            if (!File.Exists(FileNameAudioKeyboard)) return false;

            FileStream fs = null;
            try
            {
                fs = new FileStream(FileNameAudioKeyboard, FileMode.Open);
                BinaryReader r = new BinaryReader(fs, System.Text.Encoding.UTF8);

                // The byte is widened to int before assignment, so the boxed value is an int and
                // can equal boxed int items; a boxed byte 5 and a boxed int 5 are not equal as
                // objects.
                page.cboKeyWidth.SelectedItem = (int)r.ReadByte();
                page.cboKeyboardSpace.SelectedItem = (int)r.ReadByte();
                page.cboWhiteKeyLonger.SelectedItem = (int)r.ReadByte();

                // Channels, instruments and notes are boxed as their Midi enum types, for the same
                // reason: items must hold values of exactly that type to match.
                page.cboChannel0.SelectedItem = (Midi.Channel)r.ReadByte();
                page.cboChannel1.SelectedItem = (Midi.Channel)r.ReadByte();
                page.cboChannel2.SelectedItem = (Midi.Channel)r.ReadByte();
                page.cboChannel3.SelectedItem = (Midi.Channel)r.ReadByte();

                page.cboInstrument0.SelectedItem = (Midi.Instrument)r.ReadByte();
                page.cboInstrument1.SelectedItem = (Midi.Instrument)r.ReadByte();
                page.cboInstrument2.SelectedItem = (Midi.Instrument)r.ReadByte();
                page.cboInstrument3.SelectedItem = (Midi.Instrument)r.ReadByte();

                page.cboNoteStart0.SelectedItem = (Midi.Note)r.ReadByte();
                page.cboNoteStart1.SelectedItem = (Midi.Note)r.ReadByte();
                page.cboNoteStart2.SelectedItem = (Midi.Note)r.ReadByte();
                page.cboNoteStart3.SelectedItem = (Midi.Note)r.ReadByte();

                b = true;
            }
            catch (Exception ex) { Debug.Print(ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// Returns early until the page reports IsInit, so the file is not truncated and the
        /// unboxing casts below never meet unset selections.
        /// </summary>
        public void SavePageAudio(PageAudio page)
        {
            if (!page.IsInit) return;

            FileStream fs = new FileStream(FileNameAudioKeyboard, FileMode.Create);
            BinaryWriter w = new BinaryWriter(fs, System.Text.Encoding.UTF8);

            // Unboxes to the exact stored type before narrowing to byte. SelectedItem must hold a
            // boxed int here, because unboxing a value of another type throws
            // InvalidCastException.
            w.Write((byte)(int)page.cboKeyWidth.SelectedItem);
            w.Write((byte)(int)page.cboKeyboardSpace.SelectedItem);
            w.Write((byte)(int)page.cboWhiteKeyLonger.SelectedItem);

            w.Write((byte)(Midi.Channel)page.cboChannel0.SelectedItem);
            w.Write((byte)(Midi.Channel)page.cboChannel1.SelectedItem);
            w.Write((byte)(Midi.Channel)page.cboChannel2.SelectedItem);
            w.Write((byte)(Midi.Channel)page.cboChannel3.SelectedItem);

            w.Write((byte)(Midi.Instrument)page.cboInstrument0.SelectedItem);
            w.Write((byte)(Midi.Instrument)page.cboInstrument1.SelectedItem);
            w.Write((byte)(Midi.Instrument)page.cboInstrument2.SelectedItem);
            w.Write((byte)(Midi.Instrument)page.cboInstrument3.SelectedItem);

            w.Write((byte)(Midi.Note)page.cboNoteStart0.SelectedItem);
            w.Write((byte)(Midi.Note)page.cboNoteStart1.SelectedItem);
            w.Write((byte)(Midi.Note)page.cboNoteStart2.SelectedItem);
            w.Write((byte)(Midi.Note)page.cboNoteStart3.SelectedItem);

            fs.Close();
        }

        /// <summary>
        /// The four grid layouts share LoadDataGridView and SaveDataGridView and differ only in a
        /// file name built from Directory on each call.
        /// </summary>
        public void LoadDataGridViewDeviceTypes(DataGridView dgv)
        {
            LoadDataGridView(dgv, String.Format(@"{0}DgvDeviceTypes.dat", Directory));
        }

        public void SaveDataGridViewDeviceTypes(DataGridView dgv)
        {
            SaveDataGridView(dgv, String.Format(@"{0}DgvDeviceTypes.dat", Directory));
        }

        public void LoadDataGridViewBrailleDevice(DataGridView dgv)
        {
            LoadDataGridView(dgv, String.Format(@"{0}DgvBrailleDevice.dat", Directory));
        }

        public void SaveDataGridViewBrailleDevice(DataGridView dgv)
        {
            SaveDataGridView(dgv, String.Format(@"{0}DgvBrailleDevice.dat", Directory));
        }

        public void LoadDataGridViewBrailleDevices(DataGridView dgv)
        {
            LoadDataGridView(dgv, String.Format(@"{0}DgvBrailleDevices.dat", Directory));
        }

        public void SaveDataGridViewBrailleDevices(DataGridView dgv)
        {
            SaveDataGridView(dgv, String.Format(@"{0}DgvBrailleDevices.dat", Directory));
        }

        public void LoadDataGridViewTcpIpClients(DataGridView dgv)
        {
            LoadDataGridView(dgv, String.Format(@"{0}DgvTcpIpClients.dat", Directory));
        }

        public void SaveDataGridViewTcpIpClients(DataGridView dgv)
        {
            SaveDataGridView(dgv, String.Format(@"{0}DgvTcpIpClients.dat", Directory));
        }

        /// <summary>
        /// Returns quietly on a null grid or a missing file. Columns are matched by position, not
        /// name: stored records beyond the grid's column count are read and dropped, and grid
        /// columns beyond the stored count keep their layout.
        /// </summary>
        public void LoadDataGridView(DataGridView dgv, string fileName)
        {
            if (dgv == null) return;
            if (!File.Exists(fileName)) return;

            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open);
                BinaryReader r = new BinaryReader(fs, System.Text.Encoding.UTF8);

                // Consumed so that the column count that follows is read from the right position.
                int version = (int)r.ReadByte();

                int columnCountStored = (int)r.ReadByte();
                for (int i = 0; i < columnCountStored; i++)
                {
                    // Each column record is four bytes: a display-index byte, a visibility flag
                    // and a 16-bit width.
                    int displayIndex = (int)r.ReadByte();
                    bool visible = r.ReadBoolean();
                    int width = r.ReadInt16();
                    if (i < dgv.Columns.Count)
                    {
                        DataGridViewColumn column = dgv.Columns[i];
                        column.DisplayIndex = displayIndex;
                        column.Visible = visible;
                        column.Width = width;
                    }
                }

                // A saved -1 means no current cell. The bounds check rejects that and any index
                // the grid no longer has. A hidden cell is skipped because DataGridView refuses to
                // make an invisible cell current.
                int cellX = r.ReadInt32();
                int cellY = r.ReadInt32();
                if (cellX >= 0 && cellY >= 0 && cellX < dgv.ColumnCount && cellY < dgv.RowCount)
                {
                    DataGridViewCell cell = dgv[cellX, cellY];
                    if (cell.Visible)
                    {
                        dgv.CurrentCell = cell;
                    }
                }
                dgv.AllowUserToOrderColumns = r.ReadBoolean();

                int fristDisplayedScrollingColumnIndex = r.ReadInt32(); // index nur des sichtbaren teil
                int fristDisplayedScrollingRowIndex = r.ReadInt32();
            }
            catch (Exception ex) { Debug.Print(ex.Message); }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// Writes a zero header byte, the column records, the current cell or -1/-1, the ordering
        /// flag, and the first displayed column and row indexes, in the order LoadDataGridView
        /// reads them.
        /// </summary>
        public void SaveDataGridView(DataGridView dgv, string fileName)
        {
            if (dgv == null) return;
            FileStream fs = new FileStream(fileName, FileMode.Create);
            BinaryWriter w = new BinaryWriter(fs, System.Text.Encoding.UTF8);
            w.Write((byte)0); // version

            // The column count and display indexes are bytes, and widths are 16-bit. Example: a
            // width of 40000 is stored as -25536.
            w.Write((byte)dgv.Columns.Count);
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                DataGridViewColumn column = dgv.Columns[i];
                w.Write((byte)column.DisplayIndex);
                w.Write(column.Visible);
                w.Write((short)column.Width);
            }

            // -1 marks "no current cell"; the loader's bounds check rejects it.
            int x = -1;
            int y = -1;
            if (dgv.CurrentCell != null)
            {
                x = dgv.CurrentCell.ColumnIndex;
                y = dgv.CurrentCell.RowIndex;
            }
            w.Write(x);
            w.Write(y);

            w.Write(dgv.AllowUserToOrderColumns);
            w.Write(dgv.FirstDisplayedScrollingColumnIndex);
            w.Write(dgv.FirstDisplayedScrollingRowIndex);

            // Closing the writer flushes it and closes fs as well; the second Close has no further
            // effect.
            w.Close();
            fs.Close();
        }

        /// <summary>
        /// Restores general options into static Program members. Seven values are required; the
        /// speaker volume, language byte and last flag are read only while bytes remain.
        /// </summary>
        public bool LoadProgram()
        {
            bool b = false;
            if (!File.Exists(FileNameProgram)) return false;

            FileStream fs = null;
            try
            {
                fs = new FileStream(FileNameProgram, FileMode.Open);
                BinaryReader r = new BinaryReader(fs, System.Text.Encoding.UTF8);
                Program.BrailleEncoding = r.ReadByte();
                Program.SingleInstance = r.ReadBoolean();
                Program.UseNotifyIcon = r.ReadBoolean();
                Program.SerialTouchActive = r.ReadBoolean();
                Program.SerialTouchName = r.ReadString();
                Program.UpdatesNotifiedVersion = r.ReadInt32();
                // Used only when the file ends before the language byte, as the choice between
                // German and English.
                bool de = r.ReadBoolean();
                // -1 marks that no volume was stored. SaveProgram writes this value as a byte, so
                // in the default unchecked context a -1 that is never replaced is saved as 255.
                if (fs.Position < fs.Length) Program.RestoredSpeakerVolume = r.ReadByte(); else Program.RestoredSpeakerVolume = -1;
                // A language byte, when present, overrides the flag read above.
                if (fs.Position < fs.Length)
                {
                    Language.Current = (Languages)r.ReadByte();
                }
                else
                {
                    if (de) Language.Current = Languages.de; else Language.Current = Languages.en;
                }
                if (fs.Position < fs.Length) Program.BrailleDeviceCanChangeVirtualDevice = r.ReadBoolean();
                b = true;
            }
            catch (Exception ex) { Debug.Print(ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// Writes every field, including both the German flag and the language byte. The flag keeps
        /// its slot, so the positions of later fields stay fixed.
        /// </summary>
        public void SaveProgram()
        {
            FileStream fs = new FileStream(FileNameProgram, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fs, System.Text.Encoding.UTF8);
            writer.Write((byte)Program.BrailleEncoding);
            writer.Write(Program.SingleInstance);
            writer.Write(Program.UseNotifyIcon);
            writer.Write(Program.SerialTouchActive);
            writer.Write(Program.SerialTouchName);
            writer.Write(Program.UpdatesNotifiedVersion);
            writer.Write(Language.Current == Languages.de);
            // With no default sound device, the value loaded earlier is written back, so a stored
            // volume survives a session without a device.
            if (Program.SoundDevices.DefaultDevice == null)
            {
                writer.Write((byte)Program.RestoredSpeakerVolume);
            }
            else
            {
                writer.Write((byte)Program.SoundDevices.DefaultDevice.Volume);
            }
            writer.Write((byte)Language.Current);
            writer.Write(Program.BrailleDeviceCanChangeVirtualDevice);
            fs.Close();
        }

        /// <summary>
        /// Prefers the 0125-suffixed file that SaveFormMain writes and falls back to the unsuffixed
        /// name; both go through the same reader. Returns false when neither file exists.
        /// </summary>
        public bool LoadFormMain(FormMain frm)
        {
            if (File.Exists(FileNameFormMain0125)) return LoadFormMain_XXX(frm, FileNameFormMain0125);
            if (File.Exists(FileNameFormMain)) return LoadFormMain_XXX(frm, FileNameFormMain);
            return false;
        }

        protected bool LoadFormMain_XXX(FormMain frm, string fileName)
        {
            bool b = false;
            if (!File.Exists(fileName)) return false;

            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open);
                BinaryReader r = new BinaryReader(fs, System.Text.Encoding.UTF8);
                frm.Left = r.ReadInt32();
                frm.Top = r.ReadInt32();
                frm.Width = r.ReadInt32();
                frm.Height = r.ReadInt32();
                frm.WindowState = (FormWindowState)r.ReadByte();
                frm.chkCanActivate.Checked = r.ReadBoolean();
                frm.tc.Height = r.ReadInt32();
                // Only indexes from 1 up to the page count minus one are applied. An index of 0,
                // or one at or beyond the page count, leaves the current selection but is still
                // recorded below.
                int tabControlSelectedTabIndex = (int)r.ReadByte();
                if (tabControlSelectedTabIndex > 0 && tabControlSelectedTabIndex < frm.tc.TabPages.Count)
                {
                    frm.tc.SelectedIndex = tabControlSelectedTabIndex;
                }
                FormMainTabControlSelectedIndex = tabControlSelectedTabIndex;
                // The refresh interval is optional and stored as a 16-bit value, so a file that
                // ends earlier keeps the timer's current interval.
                if (fs.Position < fs.Length) frm.tmrRefresh.Interval = (int)r.ReadInt16();
                b = true;
            }
            catch (Exception ex) { Debug.Print(ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// Writes the 0125-suffixed file on every call, so LoadFormMain reads it on the next start.
        /// </summary>
        public void SaveFormMain(FormMain frm)
        {
            FileStream fs = new FileStream(FileNameFormMain0125, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fs, System.Text.Encoding.UTF8);
            writer.Write(frm.Left);
            writer.Write(frm.Top);
            writer.Write(frm.Width);
            writer.Write(frm.Height);
            writer.Write((byte)frm.WindowState);
            writer.Write(frm.chkCanActivate.Checked);
            writer.Write(frm.tc.Height);
            // A SelectedIndex of -1 is stored as 255, which the loader does not apply unless the
            // control has more than 255 pages.
            writer.Write((byte)frm.tc.SelectedIndex);
            writer.Write((short)frm.tmrRefresh.Interval);
            fs.Close();
        }

        /// <summary>
        /// Fixed layout with no optional fields. The device type is rebuilt from its stored ID,
        /// slider values are assigned directly, and the seven colors are KnownColor values stored
        /// as four-byte ints. A short file stops at the first missing field, with earlier
        /// properties already set.
        /// </summary>
        public bool LoadVirtualDeviceControl(VirtualDeviceControl device1)
        {
            bool b = false;
            if (!File.Exists(FileNameVirtualDeviceControl)) return false;

            FileStream fs = null;
            try
            {
                fs = new FileStream(FileNameVirtualDeviceControl, FileMode.Open);
                BinaryReader reader = new BinaryReader(fs, System.Text.Encoding.UTF8);
                device1.DeviceType = DeviceType.FromID(reader.ReadInt32());
                device1.Percent = reader.ReadInt32();
                // Assigned straight to the sliders; the stored values must lie inside each
                // slider's range for the assignment to succeed.
                device1.sldDX.Value = reader.ReadInt32();
                device1.sldDY.Value = reader.ReadInt32();
                device1.UseViewPositionSeparately = reader.ReadBoolean();
                device1.WorkingPosition = (Position)reader.ReadByte();
                device1.ViewPosition = (Position)reader.ReadByte();
                device1.ColorDevice = (KnownColor)reader.ReadInt32();
                device1.ColorPin0 = (KnownColor)reader.ReadInt32();
                device1.ColorPin1 = (KnownColor)reader.ReadInt32();
                device1.ColorKey0 = (KnownColor)reader.ReadInt32();
                device1.ColorKey1 = (KnownColor)reader.ReadInt32();
                device1.ColorText = (KnownColor)reader.ReadInt32();
                device1.ColorTouch = (KnownColor)reader.ReadInt32();
                device1.ShowBrailleline = reader.ReadBoolean();
                device1.TextAlpha = reader.ReadInt32();
                device1.ShowMouseOverKeyText = reader.ReadBoolean();
                device1.ShowDateTime = reader.ReadBoolean();
                b = true;
            }
            catch (Exception ex) { Debug.Print(ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// Mirrors LoadVirtualDeviceControl field for field; any change here needs the same change
        /// there.
        /// </summary>
        public void SaveVirtualDeviceControl(VirtualDeviceControl device1)
        {
            FileStream fs = new FileStream(FileNameVirtualDeviceControl, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fs, System.Text.Encoding.UTF8);
            writer.Write(device1.DeviceType.ID);
            writer.Write(device1.Percent);
            writer.Write(device1.sldDX.Value);
            writer.Write(device1.sldDY.Value);
            writer.Write(device1.UseViewPositionSeparately);
            writer.Write((byte)device1.WorkingPosition);
            writer.Write((byte)device1.ViewPosition);
            writer.Write((Int32)device1.ColorDevice);
            writer.Write((Int32)device1.ColorPin0);
            writer.Write((Int32)device1.ColorPin1);
            writer.Write((Int32)device1.ColorKey0);
            writer.Write((Int32)device1.ColorKey1);
            writer.Write((Int32)device1.ColorText);
            writer.Write((Int32)device1.ColorTouch);
            writer.Write(device1.ShowBrailleline);
            writer.Write(device1.TextAlpha);
            writer.Write(device1.ShowMouseOverKeyText);
            writer.Write(device1.ShowDateTime);
            fs.Close();
        }

        /// <summary>
        /// Reads a leading Int32, which SavePinOscillators fills from Program.Version and which is
        /// not checked here, then the enabled flag and one record per oscillator.
        /// </summary>
        public bool LoadPinOscillators(Ralnetec.ZALBEVIO.PinOscillator.PinOscillators osc)
        {
            bool b = false;
            if (!File.Exists(FileNamePinOscillators)) return b;

            FileStream fs = null;
            try
            {
                // The file's existence was checked above, so OpenOrCreate behaves as Open here.
                fs = new FileStream(FileNamePinOscillators, FileMode.OpenOrCreate);
                BinaryReader r = new BinaryReader(fs, System.Text.Encoding.UTF8);
                int version = r.ReadInt32();
                osc.Enabled = r.ReadBoolean();
                int countOscillatros = (int)r.ReadByte();
                // Clamps to osc.Count so that the per-oscillator arrays are never indexed past
                // their length. Example: a file holding 10 records loads into 8 oscillators as the
                // first 8, and the rest are left unread.
                if (countOscillatros > osc.Count)
                {
                    countOscillatros = osc.Count;
                }
                for (int i = 0; i < countOscillatros; i++)
                {
                    osc.Active[i] = r.ReadBoolean();
                    osc.Milliseconds0[i] = r.ReadInt32();
                    osc.Milliseconds1[i] = r.ReadInt32();
                    osc.Use2ndTime[i] = r.ReadBoolean();
                    // Clears before filling, so loading replaces the pin list instead of
                    // appending. Oscillators the file does not cover keep their current settings.
                    osc.PinList[i].Clear();
                    // The pin count is a four-byte int, unlike the one-byte oscillator count. Each
                    // pin is then two bytes, x and y.
                    int countPins = r.ReadInt32();
                    for (int j = 0; j < countPins; j ++)
                    {
                        int x = (int)r.ReadByte();
                        int y = (int)r.ReadByte();
                        osc.PinList[i].Add(new Point(x, y));
                    }
                }
                b = true;
            }
            catch (Exception ex) { Debug.Print("Load PinOscillators: {0}", ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// Writes the layout LoadPinOscillators reads. The oscillator count and pin coordinates are
        /// truncated to bytes, and the pin count is a full Int32.
        /// </summary>
        public void SavePinOscillators()
        {
            Ralnetec.ZALBEVIO.PinOscillator.PinOscillators osc = Program.VirtualDevice.PinOscillators;

            FileStream fs = new FileStream(FileNamePinOscillators, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fs, System.Text.Encoding.UTF8);
            writer.Write(Program.Version);
            writer.Write(osc.Enabled);
            writer.Write((byte)osc.Count);
            for (int i = 0; i < osc.Count; i ++)
            {
                writer.Write(osc.Active[i]);
                writer.Write(osc.Milliseconds0[i]);
                writer.Write(osc.Milliseconds1[i]);
                writer.Write(osc.Use2ndTime[i]);
                var list = osc.PinList[i];
                writer.Write(list.Count);
                foreach (Point p in list)
                {
                    writer.Write((byte)p.X);
                    writer.Write((byte)p.Y);
                }
            }
            fs.Close();
        }

        /// <summary>
        /// Calls Program.ExtractPinMovies when the file is absent, then opens the file. The whole
        /// file is read into memory and parsed through BinaryStream into sizes, movies and
        /// pictures.
        /// </summary>
        public void LoadPinMovies(PinSizeCollection sizes)
        {
            if (!File.Exists(FileNamePinMovies))
            {
                Program.ExtractPinMovies();
            }
            FileStream fs = null;
            try
            {
                fs = new FileStream(FileNamePinMovies, FileMode.Open);
                byte[] ba = new byte[fs.Length];
                fs.Read(ba, 0, ba.Length);
                fs.Close();
                // Clearing fs after closing it keeps the finally block from closing it again;
                // everything after this works from the byte array.
                fs = null;
                BinaryStream s = new BinaryStream(ba);
                int version = s.ReadInt32();
                // Cleared only after the leading Int32 is read, so the parsed sizes replace the
                // existing ones rather than adding to them.
                sizes.Clear();
                // Sizes, movies per size, pictures per movie and pins per picture are all counted
                // with 16-bit values.
                int countPinSizes = (int)s.ReadInt16();
                for (int countSize = 0; countSize < countPinSizes; countSize ++)
                {
                    int width = s.ReadByte();
                    int height = s.ReadByte();
                    PinSize size = new PinSize(width, height);
                    sizes.Add(size);
                    int countMovies = (int)s.ReadInt16();
                    for (int countMovie = 0; countMovie < countMovies; countMovie ++)
                    {
                        string movieName = s.ReadString();
                        PinMovieCollection movies = size.Movies;
                        PinMovie movie = new PinMovie(movies, movieName, width, height);
                        movies.Add(movie);
                        int countPictures = (int)s.ReadInt16();
                        for (int countPicture = 0; countPicture < countPictures; countPicture ++)
                        {
                            short time = s.ReadInt16();
                            int w = s.ReadByte();
                            int h = s.ReadByte();
                            int pinCount = s.ReadInt16();
                            // Signals a breakpoint when the stored pin count disagrees with w·h.
                            // Parsing continues regardless and reads exactly w·h bytes.
                            if (w * h != pinCount) System.Diagnostics.Debugger.Break();

                            bool[,] pins = new bool[w, h];
                            byte b;
                            // Pins are stored row by row, with y outer and x inner, one byte each,
                            // and any nonzero byte means true. Example: a 2×2 picture with bytes
                            // 1,0,0,1 sets pins[0,0] and pins[1,1].
                            for (int y = 0; y < h; y++)
                            {
                                for (int x = 0; x < w; x++)
                                {
                                    b = (byte)s.ReadByte();
                                    if (b != 0)
                                    {
                                        pins[x, y] = true;
                                    }
                                }
                            }
                            // A picture whose size differs from its movie's also signals a
                            // breakpoint but is still added.
                            if (w != movie.Width) System.Diagnostics.Debugger.Break();
                            if (h != movie.Height) System.Diagnostics.Debugger.Break();
                            PinPicture pinPicture = new PinPicture(movie, time, pins);
                            movie.Pictures.Add(pinPicture);
                        }
                    }
                }
            }
            catch (Exception ex) { Debug.Print("Load PinSizes: {0}", ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Serializes the whole collection into a BinaryStream created with 900000, then writes its
        /// bytes up to Position to the file in one call. The layout mirrors LoadPinMovies, and the
        /// header Int32 comes from Program.Version.
        /// </summary>
        public void SavePinMovies(PinSizeCollection sizes)
        {
            BinaryStream s = new BinaryStream(900000);
            s.Write(Program.Version);
            s.Write((short)sizes.Count);
            foreach (PinSize size in sizes)
            {
                s.Write((byte)size.Width);
                s.Write((byte)size.Height);
                s.Write((short)size.Movies.Count);
                foreach (PinMovie movie in size.Movies)
                {
                    s.Write(movie.Name);
                    s.Write((short)movie.Pictures.Count);
                    foreach (PinPicture pinPicture in movie.Pictures)
                    {
                        // The loader reads this as Int16, so Time must be written through a
                        // two-byte overload.
                        s.Write(pinPicture.Time);
                        bool[,] pins = pinPicture.Pins;
                        int w = pins.GetLength(0);
                        int h = pins.GetLength(1);
                        s.Write((byte)w);
                        s.Write((byte)h);
                        // Widths and heights are bytes and the pin count is 16-bit, matching the
                        // loader. The loader reads w·h bytes regardless of this count.
                        s.Write((short)(w * h));
                        for (int y = 0; y < h; y ++)
                        {
                            for (int x = 0; x < w; x++)
                            {
                                if (pins[x, y]) s.Write((byte)1); else s.Write((byte)0);
                            }
                        }
                    }
                }
            }
            // The file is opened only after serialization finishes, so an exception while building
            // the data leaves the existing file untouched.
            FileStream fs = new FileStream(FileNamePinMovies, FileMode.Create);
            fs.Write(s.Data, 0, s.Position);
            fs.Close();
        }

        /// <summary>
        /// Reads the panel width, then two 64-bit masks over the same five tree nodes, using bit
        /// 0x01 for USB, 0x02 and 0x04 and 0x08 for the three Bluetooth nodes, and 0x10 for COM.
        /// Example: a visibility mask of 0x13 checks tnUSB, tnBT and tnCOM and unchecks the two
        /// paired nodes.
        /// </summary>
        public bool LoadPageBrailleDevices(PageBrailleDevices page)
        {
            bool b = false;
            if (!File.Exists(FileNamePageBrailleDevices)) return false;
            FileStream fs = null;

            try
            {
                fs = new FileStream(FileNamePageBrailleDevices, FileMode.Open);
                BinaryReader r = new BinaryReader(fs, System.Text.Encoding.UTF8);
                page.pnlRight.Width = r.ReadInt32();
                long visibility = r.ReadInt64();
                page.tnUSB.Checked = (visibility & 0x01) != 0;
                page.tnBT.Checked = (visibility & 0x02) != 0;
                page.tnBTPaired0.Checked = (visibility & 0x04) != 0;
                page.tnBTPaired1.Checked = (visibility & 0x08) != 0;
                page.tnCOM.Checked = (visibility & 0x10) != 0;
                // Expansion only ever expands; a node whose bit is clear keeps its current state
                // rather than being collapsed.
                long expanded = r.ReadInt64();
                if ((expanded & 0x01) != 0) page.tnUSB.Expand();
                if ((expanded & 0x02) != 0) page.tnBT.Expand();
                if ((expanded & 0x04) != 0) page.tnBTPaired0.Expand();
                if ((expanded & 0x08) != 0) page.tnBTPaired1.Expand();
                if ((expanded & 0x10) != 0) page.tnCOM.Expand();
                b = true;
            }
            catch (Exception ex) { Debug.Print(ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// Builds both masks with the same bits the loader tests. Only the low five bits of each
        /// 64-bit value are used.
        /// </summary>
        public void SavePageBrailleDevices(PageBrailleDevices page)
        {
            FileStream fs = new FileStream(FileNamePageBrailleDevices, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fs, System.Text.Encoding.UTF8);
            writer.Write(page.pnlRight.Width);
            long v = 0;
            if (page.tnUSB.Checked) v |= 0x01;
            if (page.tnBT.Checked) v |= 0x02;
            if (page.tnBTPaired0.Checked) v |= 0x04;
            if (page.tnBTPaired1.Checked) v |= 0x08;
            if (page.tnCOM.Checked) v |= 0x10;
            writer.Write(v);
            v = 0;
            if (page.tnUSB.IsExpanded) v |= 0x01;
            if (page.tnBT.IsExpanded) v |= 0x02;
            if (page.tnBTPaired0.IsExpanded) v |= 0x04;
            if (page.tnBTPaired1.IsExpanded) v |= 0x08;
            if (page.tnCOM.IsExpanded) v |= 0x10;
            writer.Write(v);
            fs.Close();
        }

        /// <summary>
        /// Writes a one-byte length followed by every byte. Example: a 300-byte array stores length
        /// 44 but writes all 300 bytes, and ReadByteArray256 then reads back only 44.
        /// </summary>
        protected void WriteByteArray256(BinaryWriter w, byte[] ba)
        {
            w.Write((byte)ba.Length);
            foreach (byte b in ba)
            {
                w.Write(b);
            }
        }

        /// <summary>
        /// A zero length byte yields an empty array, which is how WriteByteArray256 stores an empty
        /// input.
        /// </summary>
        protected byte[] ReadByteArray256(BinaryReader r)
        {
            int c = r.ReadByte();
            byte[] ba = new byte[c];
            for (int i = 0; i < c; i++)
            {
                ba[i] = r.ReadByte();
            }
            return ba;
        }

        /// <summary>
        /// The stored speaker count must equal speakers.Count exactly; otherwise the method throws,
        /// and the catch returns false after Active and ShowAllVoices were already applied.
        /// </summary>
        public bool LoadSpeakers(SpeakerCollection speakers)
        {
            bool b = false;
            if (!File.Exists(FileNameSpeakers)) return b;

            FileStream fs = null;
            try
            {
                fs = new FileStream(FileNameSpeakers, FileMode.OpenOrCreate);
                BinaryReader r = new BinaryReader(fs, System.Text.Encoding.UTF8);

                speakers.Active = r.ReadBoolean();
                speakers.ShowAllVoices = r.ReadBoolean();

                int count = r.ReadByte();
                if (count != speakers.Count) throw new Exception("Wrong count");
                for (int i = 0; i < count; i ++)
                {
                    // Records are applied by position. Each stored voice Id is resolved through
                    // FindVoiceById, and the result is assigned as returned.
                    Speaker speaker = speakers[i];

                    speaker.VoiceEN = speakers.FindVoiceById(r.ReadString());
                    speaker.VoiceDE = speakers.FindVoiceById(r.ReadString());
                    speaker.VoiceES = speakers.FindVoiceById(r.ReadString());

                    // Each language then has three eight-byte doubles in a fixed order: rates,
                    // then volumes, then pitches, each for EN, DE and ES.
                    speaker.RateEN = r.ReadDouble();
                    speaker.RateDE = r.ReadDouble();
                    speaker.RateES = r.ReadDouble();

                    speaker.VolumeEN = r.ReadDouble();
                    speaker.VolumeDE = r.ReadDouble();
                    speaker.VolumeES = r.ReadDouble();

                    speaker.PitchEN = r.ReadDouble();
                    speaker.PitchDE = r.ReadDouble();
                    speaker.PitchES = r.ReadDouble();
                }
                b = true;
            }
            catch (Exception ex) { Debug.Print("Load Speakers: {0}", ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// Reads VoiceEN, VoiceDE and VoiceES of each speaker through Id, so all three voices must
        /// be set before saving.
        /// </summary>
        public void SaveSpeakers()
        {
            SpeakerCollection speakers = Program.Speakers;

            FileStream fs = new FileStream(FileNameSpeakers, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fs, System.Text.Encoding.UTF8);
            writer.Write(speakers.Active);
            writer.Write(speakers.ShowAllVoices);
            writer.Write((byte)speakers.Count);
            for (int i = 0; i < speakers.Count; i++)
            {
                Speaker s = speakers[i];
                writer.Write(s.VoiceEN.Id);
                writer.Write(s.VoiceDE.Id);
                writer.Write(s.VoiceES.Id);

                writer.Write(s.RateEN);
                writer.Write(s.RateDE);
                writer.Write(s.RateES);

                writer.Write(s.VolumeEN);
                writer.Write(s.VolumeDE);
                writer.Write(s.VolumeES);

                writer.Write(s.PitchEN);
                writer.Write(s.PitchDE);
                writer.Write(s.PitchES);
            }

            fs.Close();
        }

        /// <summary>
        /// The whole table is stored, so a file that loads replaces the defaults the collection
        /// would build. Device keys come back in their sorted (Hash) order. A failure part way
        /// leaves the shortcuts read so far; the caller's Create clears them.
        /// </summary>
        public bool LoadShortcuts(DeviceKeyShortcutCollection shortcuts)
        {
            bool b = false;
            if (!File.Exists(FileNameShortcuts)) return b;

            FileStream fs = null;
            try
            {
                fs = new FileStream(FileNameShortcuts, FileMode.Open);
                BinaryReader r = new BinaryReader(fs, System.Text.Encoding.UTF8);

                shortcuts.Active = r.ReadBoolean();
                // The shortcut count is a four-byte int, unlike the one-byte counts elsewhere in
                // this class.
                int count = r.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    string name = r.ReadString();
                    bool active = r.ReadBoolean();
                    // The inner ReadByte runs first and supplies the length, so each key list is a
                    // one-byte length followed by that many bytes. ReadBytes returns a shorter
                    // array at the end of the stream instead of throwing.
                    byte[] deviceKeys = r.ReadBytes(r.ReadByte());
                    byte[] virtualKeys = r.ReadBytes(r.ReadByte());
                    // Active is set after construction from the flag read before the key lists,
                    // then the shortcut is appended.
                    DeviceKeyShortcut shortcut = new DeviceKeyShortcut(shortcuts, name, deviceKeys, virtualKeys);
                    shortcut.Active = active;
                    shortcuts.Add(shortcut);
                }
                b = true;
            }
            catch (Exception ex) { Debug.Print("Load Shortcuts: {0}", ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// Mirrors LoadShortcuts. Write(byte[]) adds no length prefix, which is why each array's
        /// length is written as a byte before it.
        /// </summary>
        public void SaveShortcuts(DeviceKeyShortcutCollection shortcuts)
        {
            FileStream fs = new FileStream(FileNameShortcuts, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fs, System.Text.Encoding.UTF8);
            writer.Write(shortcuts.Active);
            writer.Write(shortcuts.Count);
            foreach (DeviceKeyShortcut shortcut in shortcuts)
            {
                writer.Write(shortcut.Name);
                writer.Write(shortcut.Active);
                // Arrays longer than 255 bytes keep only the low eight bits of their length here,
                // while all their bytes are still written.
                writer.Write((byte)shortcut.DeviceKeys.Length);
                writer.Write(shortcut.DeviceKeys);
                writer.Write((byte)shortcut.VirtualKeys.Length);
                writer.Write(shortcut.VirtualKeys);
            }

            fs.Close();
        }

        /// <summary>
        /// Reads a display flag, a one-byte count and that many length-prefixed file names into the
        /// document collection.
        /// </summary>
        public bool LoadScanDocuments(Ralnetec.ZALBEVIO.Ocr.ScanDocumentCollection documents)
        {
            bool b = false;
            if (!File.Exists(FileNameScanDocumentCollection)) return b;

            FileStream fs = null;
            try
            {
                fs = new FileStream(FileNameScanDocumentCollection, FileMode.OpenOrCreate);
                BinaryReader r = new BinaryReader(fs, System.Text.Encoding.UTF8);

                documents.ShowFullFileName = r.ReadBoolean();
                int count = r.ReadByte();
                // Cleared only after the flag and count are read. A file that ends before the list
                // keeps the old entries, while a failure partway through the names keeps those
                // added so far.
                documents.Clear();
                for (int i = 0; i < count; i++)
                {
                    string filename = r.ReadString();
                    documents.Add(filename);
                }
                b = true;
            }
            catch (Exception ex) { Debug.Print("Load ScanDocuments: {0}", ex.Message); }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return b;
        }

        /// <summary>
        /// Writes Program.ScanDocuments with a one-byte count, so only the low eight bits of counts
        /// above 255 are stored, followed by each document's Filename.
        /// </summary>
        public void SaveScanDocuments()
        {
            FileStream fs = new FileStream(FileNameScanDocumentCollection, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(fs, System.Text.Encoding.UTF8);

            Ralnetec.ZALBEVIO.Ocr.ScanDocumentCollection documents = Program.ScanDocuments;
            writer.Write(documents.ShowFullFileName);
            writer.Write((byte)documents.Count);
            for (int i = 0; i < documents.Count; i++)
            {
                Ralnetec.ZALBEVIO.Ocr.ScanDocument sd = Program.ScanDocuments[i];
                writer.Write(sd.Filename);
            }

            fs.Close();
        }
    }
}
