/*
 * Wraps the local NVDA screen-reader installation: it loads and saves the remembered NVDA
 * executable path, and a background callback checks once a second whether nvda.exe is running.
 * While it is running, that loop refreshes the executable path, product version and the target
 * path for the ZALBEVIO.py braille driver. ExtractScript writes the embedded driver script to that
 * target with the cell count filled in. Start, Kill and Restart launch or end the NVDA process.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Ralnetec.ZALBEVIO.NVDA
{
    public class NVDA
    {
        public string  ExeFileName;
        public string  ProductVersion;
        public string  ScriptFileName;
        public bool    IsRunning;
        /// <summary>
        /// Runs Thread_Event; it is created and started in the constructor, after LoadSettings.
        /// </summary>
        protected ActionThread  _thread;


        public NVDA()
        {
            // Loading first means a saved path is ready before the polling loop can replace it
            // with the path of a running instance.
            LoadSettings();
            _thread = new ActionThread(new Callback(Thread_Event), "NVDA");
            _thread.Start();
        }

        protected void LoadSettings()
        {
            string     fileName;
            FileStream fs   = null;

            // ConfigOLD.Directory is used as a prefix with no separator added, so it must already
            // end with one.
            fileName = string.Format("{0}NVDA.dat", ConfigOLD.Directory);

            try
            {
                fs = new FileStream(fileName,FileMode.Open);
                BinaryReader    br = new BinaryReader(fs);

                ExeFileName = br.ReadString();
                // An empty string on disk means no path, matching how SaveSettings writes null.
                if (ExeFileName.Length==0)
                {
                    ExeFileName = null;
                }
            }
            catch (Exception ex)
            {
                // A missing or unreadable file is only logged, so ExeFileName stays null.
                Debug.Print(ex.Message);
            }
            finally
            {
                if (fs!=null)
                {
                    fs.Close();
                }
            }
        }

        public void SaveSettings()
        {
            string      fileName;
            FileStream  fs;

            fileName = string.Format("{0}NVDA.dat",ConfigOLD.Directory);

            // FileMode.Create replaces any existing settings file, and errors here reach the
            // caller.
            fs = new FileStream(fileName,FileMode.Create);
            BinaryWriter    br = new BinaryWriter(fs);

            if (ExeFileName==null)
            {
                br.Write("");
            }
            else
            {
                br.Write(ExeFileName);
            }

            fs.Close();
        }

        private void Thread_Event()
        {
            // Never ends; the fields it sets are read by the other public methods.
            for(;;)
            {
                try
                {
                    String  exeFileName;

                    exeFileName = ProcessInfo.GetFullFileName("nvda.exe");
                    if (exeFileName!=null)
                    {
                        FileInfo    fi;

                        ExeFileName   = exeFileName;
                        // IsRunning only reflects the last check, up to a second old.
                        IsRunning = true;

                        FileVersionInfo fivi;
                        fivi = FileVersionInfo.GetVersionInfo(ExeFileName);
                        ProductVersion = fivi.ProductVersion;

                        fi = new FileInfo(ExeFileName);
                        ScriptFileName = string.Format("{0}\\userConfig\\brailleDisplayDrivers\\ZALBEVIO.py",fi.DirectoryName);
                        // The driver path beside the executable is preferred; otherwise the
                        // per-user Application Data path is used without checking that it exists.
                        if (!File.Exists(ScriptFileName))
                        {
                            ScriptFileName = string.Format("{0}\\nvda\\brailleDisplayDrivers\\ZALBEVIO.py",Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                        }
                    }
                    else
                    {
                        IsRunning = false;
                    }
                }
                catch (Exception ex)
                {
                    Debug.Print(ex.Message);
                }

                System.Threading.Thread.Sleep(1000);
            }

        }

        public void ExtractScript(int cells)
        {
            FileStream      fs;
            System.Reflection.Assembly  assembly;
            System.IO.Stream    s;
            byte[]              bytes;
            string              source;
            string              target;
            byte[]              utf8Bytes;

            // Needs ScriptFileName to have been set by the polling loop, which only happens once
            // NVDA has been seen running.
            fs = new FileStream(ScriptFileName, FileMode.Create);

            assembly = System.Reflection.Assembly.GetEntryAssembly();
            s = assembly.GetManifestResourceStream("Ralnetec.ZALBEVIO.ZALBEVIO.py");
            bytes = new byte[s.Length];
            s.Read(bytes, 0, bytes.Length);
            s.Close();

            source = System.Text.Encoding.Default.GetString(bytes);

            // Only the exact text "self._numCells = 20" is replaced; for example, cells = 40 gives
            // "self._numCells = 40". If that text is absent, the script is written unchanged.
            target = source.Replace("self._numCells = 20", 
                string.Format("self._numCells = {0}",cells));

            // Decoding and encoding both use Encoding.Default, so the bytes are written back in
            // the same code page they were read with.
            utf8Bytes = System.Text.Encoding.Default.GetBytes(target);

            fs.Write(utf8Bytes, 0, utf8Bytes.Length);

            fs.Close();
        }

        public void Restart()
        {
            // With no known path NVDA is not killed either, so a restart never leaves it stopped
            // without a way to relaunch it.
            if (ExeFileName==null)
            {
                return;
            }
            
            Kill();

            Start();
        }

        public void Start()
        {
            if (ExeFileName==null)
            {
                return;
            }

            if (!File.Exists(ExeFileName))
            {
                return;
            }

            Process process;

            process = Process.Start(ExeFileName);

        }


        public void Kill()
        {
            Process[]   processes;

            processes = Process.GetProcessesByName("nvda");
            // Only the first process named "nvda" is ended.
            if (processes.Length>0)
            {
                processes[0].Kill();
            }

        }

    } // class
} // namespace
