using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Globalization;

namespace Ralnetec.ZALBEVIO
  {
  /// <summary>
  /// JAWS works as a service. If the service is running, jaws may not update the text to speach.
  /// </summary>
  public class JAWS
    {
    public bool IsInstalled;
    public string ExeFileName;
    public double Version;
    public Exception LastError;
    public bool RestartOnStart;
    public bool Active;

    protected ActionThread _thread;

    /// <summary> Class to restart the JAWS-Service after Presentation </summary>
    public JAWS()
      {
      RestartOnStart = false;
      if (RestartOnStart)
        {
        Restart();
        }

      _thread = new ActionThread(new Callback(Thread_Run), "JAWS");
      _thread.Start();
      }

    protected void Thread_Run()
      {
      // Polls forever, once per 1000 ms. Exceptions are only printed, and the loop keeps going, so
      // the fields may lag behind the disk by about one second.
      while (true)
        {
        try
          {
          Thread_GetInfo();
          }
        catch (Exception exception)
          {
          Debug.Print("--> catch: {0} {1}", Thread.CurrentThread.ManagedThreadId, exception.Message);
          }

        _thread.Sleep(1000);
        }
      }

    /// <summary> Check wether jaws is installed. </summary>
    protected void Thread_GetInfo()
      {
      DirectoryInfo root = new DirectoryInfo(
        string.Format("{0}\\Freedom Scientific\\JAWS\\", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)));

      if (root.Exists)
        {
        // Find JAWS in the highest version
        double version = 0;
        string folder = null;
        // Folder names are parsed with the invariant culture, so "17.0" reads as 17 regardless of
        // the UI language. Names that are not numbers are skipped.
        foreach (DirectoryInfo directory in root.GetDirectories())
          {
          double value;
          if (double.TryParse(directory.Name, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
            {
            if (value > version)
              {
              version = value;
              folder = directory.Name;
              }
            }
          }

        // The exe is looked up in the folder of the highest version, using the folder name as found
        // on disk, so a folder named "17" is looked up as "17".
        string exe = string.Format(CultureInfo.InvariantCulture, "{0}{1}\\jfw.exe", root.FullName,
          folder ?? version.ToString("0.0", CultureInfo.InvariantCulture));

        if (File.Exists(exe))
          {
          ExeFileName = exe;
          IsInstalled = true;
          Version = version;
          return;
          }
        }

      // Reached when the root is missing or the exe is absent. The state is cleared so IsRunning
      // and Start see "not installed".
      ExeFileName = null;
      IsInstalled = false;
      Version = 0;
      }

    public bool IsRunning()
      {
      if (!IsInstalled)
        return false;

      return Process.GetProcessesByName("jfw").Length != 0;
      }

    /// <summary>
    /// Does nothing until the polling thread has found the exe.
    /// </summary>
    public void Restart()
      {
      if (ExeFileName == null)
        return;

      Kill();
      Start();
      }

    public void Start()
      {
      if (ExeFileName == null)
        return;

      Process process = Process.Start(ExeFileName);
      }

    public void Kill()
      {
      // Kills only the first process named jfw, and does so even when IsInstalled is false.
      Process[] list = Process.GetProcessesByName("jfw");
      if (list.Length != 0)
        {
        list[0].Kill();
        }
      }
    }
  }
