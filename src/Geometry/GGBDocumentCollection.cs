using System;
using System.Collections.Generic;
using System.IO;

namespace Ralnetec.ZALBEVIO.Geometry
{
    /// <summary>
    /// The GeoGebra documents (*.ggb) of the user's documents folder
    /// </summary>
    public class GGBDocumentCollection : List<GGBDocument>
    {
        protected bool _active;

        /// <summary>
        /// While true, the geometry page draws the selected document on the pins
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        public string DirectoryName
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); }
        }

        /// <summary>
        /// Reads all .ggb files of the directory again; a file that can't be read is left out
        /// </summary>
        public void Refresh()
        {
            Clear();
            if (!Directory.Exists(DirectoryName)) return;
            string[] fileNames = Directory.GetFiles(DirectoryName, "*.ggb");
            Array.Sort(fileNames);
            foreach (string fileName in fileNames)
            {
                try
                {
                    Add(new GGBDocument(fileName));
                }
                catch (Exception ex)
                {
                    Debug.Print("GGBDocument {0}: {1}", fileName, ex.Message);
                }
            }
        }
    }
}
