/*
 * Checks a download location for a newer program executable and starts installing it.
 * SearchForUpdates compares the remote file's Last-Modified header with the local executable's
 * write time. When the remote file is newer, it downloads that file to a temporary path, and
 * DoInstall then launches the download. All state lives in public static fields shared across the
 * process, so DoInstall acts only after a download has set DownloadedFileName.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;

namespace Ralnetec.ZALBEVIO{
    public static class Updates{

        public static string WebFileName;
        public static DateTime WebLastModified;
        public static int WebVersion;

        public static string WebVersionsPhp;
        public static WebFileInfoCollection WebFileInfos;

        public static string LocalFileName;
        public static DateTime LocalLastModified;
        public static int LocalVersion;

        public static bool HasNewVersion;
        public static string DownloadedFileName;


        static Updates() {
            // The setting UpdatesWebFileName of the program's .config file points the search elsewhere.
            WebFileName = System.Configuration.ConfigurationManager.AppSettings["UpdatesWebFileName"] ?? @"https://download.vendor.example/ZALBEVIO/ZALBEVIO.exe";
            WebVersionsPhp = @"https://download.vendor.example/ZALBEVIO/versions.php";

            LocalFileName = Assembly.GetEntryAssembly().Location;
            WebFileInfos = new WebFileInfoCollection(WebVersionsPhp);
        }

        public static bool SearchForUpdates(){
            // Sets the protocol process-wide before the request, which also affects later
            // ServicePointManager connections.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            try{
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(WebFileName);
                // A five-second limit in milliseconds; a timeout throws, is caught below, and
                // makes the method return false.
                webRequest.Timeout = 5000;

                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                WebLastModified = webResponse.LastModified;
                webResponse.Close();

                FileInfo fi = new FileInfo(LocalFileName);
                if (fi.Exists) {
                    LocalLastModified = fi.LastWriteTime;
                    LocalVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(LocalFileName).FilePrivatePart;

                    // A newer remote timestamp alone counts as an update; the version numbers are
                    // only recorded, never compared.
                    if (WebLastModified > LocalLastModified) {
                        HasNewVersion = true;

                        if (DownloadedFileName == null) {
                            // The name is created once and reused, so repeated checks overwrite
                            // the same file.
                            DownloadedFileName = Path.GetTempFileName() + ".exe";
                        }

                        WebClient client = new WebClient();
                        client.DownloadFile(WebFileName, DownloadedFileName);
                        WebVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(DownloadedFileName).FilePrivatePart;
                    } else {
                        HasNewVersion = false;
                    }
                    // True means the check finished, not that an update exists; HasNewVersion
                    // tells which.
                    return true;
                }
            } catch (Exception e) {
                Debug.Print(e.Message);
            }
            return false;
        }

        public static bool DoInstall(){
            if (File.Exists(DownloadedFileName)){
                // Starts the downloaded program with COPY, its own path and the installed path as
                // quoted arguments, then returns without waiting for it to finish.
                System.Diagnostics.Process.Start(DownloadedFileName, String.Format("\"COPY\" \"{0}\" \"{1}\"", DownloadedFileName, LocalFileName));
                return true;
            }
            return false;
        }
    }
}
