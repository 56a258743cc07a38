/*
 * Parses nvda.ini into a tree of sections and entries and writes the tree back out as text.
 * Nesting comes from leading tabs: ReadSection remembers the latest section opened at each depth
 * and attaches each header or key line to the section for its indent. Writing walks the tree
 * depth-first, putting a section's entries before its child sections, with tab indents and " = "
 * separators. A file already in that layout therefore reproduces exactly, which Read checks.
 * FindEntry and FindSection locate values by a path of section names ending in a key.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text;
namespace Ralnetec.ZALBEVIO.NVDA
{
    public class NVDAIniFile
    {
        public string FileName;
        public NVDAIniFileSection Section;
        public NVDAIniFile(string fileName)
        {
            FileName = fileName;
            // The root has an empty name and level -1; Write relies on the empty name to emit no
            // header and no indent for top-level entries.
            Section = new NVDAIniFileSection(-1, "");
        }
        /// <summary>
        /// Parses the file into Section, then rebuilds it as text and compares with the raw
        /// contents to check the round trip. Returns false on any exception, such as a missing
        /// file.
        /// </summary>
        public bool Read()
        {
            bool success = false;
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(FileName);
                // Clearing first keeps a second Read from appending to the tree left by the first.
                Section.Clear();
                ReadSection(sr, Section);
                sr.BaseStream.Position = 0;
                String s1 = sr.ReadToEnd();
                String s2 = Write();
                // A mismatch only breaks into an attached debugger; Read still returns true.
                if (s1 != s2)
                {
                    if (Debugger.IsAttached) Debugger.Break();
                }
                // Looks up section "keyboard" under the root, then the key inside it; null if
                // either is missing.
                NVDAIniFileEntry e = Section.FindEntry("keyboard", "useCapsLockAsNVDAModifierKey");
                NVDAIniFileEntry ed = Section.FindEntry("braille", "display");
                NVDAIniFileEntry ett = Section.FindEntry("braille", "translationTable");
                NVDAIniFileEntry eit = Section.FindEntry("braille", "inputTable");
                // Only changes the value in memory, where the file has it; nothing is written back
                // here.
                if (e != null) e.Value = "False";
                success = true;
            }
            catch (Exception ex)
            {
                Debug.Print(ex.Message);
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }
            }
            return success;
        }
        protected void ReadSection(StreamReader sr, NVDAIniFileSection root)
        {
            // cs[i] holds the most recently opened section at depth i, with cs[0] the root; a
            // header indented four or more tabs would index past the five slots, throw, and make
            // Read return false.
            NVDAIniFileSection[] cs = new NVDAIniFileSection[5];
            cs[0] = root;
            while (!sr.EndOfStream)
            {
                string s = sr.ReadLine().TrimEnd();
                char[] cc = s.ToCharArray();
                // level counts leading tabs, e.g. "\t\tkey = v" gives 2 and attaches to cs[2]; an
                // empty line keeps -1 but then matches neither branch below.
                int level = -1;
                for (int i = 0; i < cc.Length; ++i)
                {
                    if (cc[i] != '\t')
                    {
                        level = i;
                        break;
                    }
                }
                int l = s.IndexOf('[');
                int r = s.LastIndexOf(']');
                // The name is the text between the first '[' and the last ']', so
                // "\t[[noBraille]]" gives "[noBraille]", and Write's single pair of brackets
                // restores "[[noBraille]]"; any line containing both brackets is read as a header.
                if (l != -1 && r != -1)
                {
                    int name_s = l + 1;
                    int name_l = r - name_s;
                    string name = s.Substring(name_s, name_l);
                    // A header at tab level L becomes a child of cs[L] with Level L+1 and takes
                    // slot L+1; deeper slots keep older sections until a new header overwrites
                    // them.
                    NVDAIniFileSection child = cs[level].AddSection(level + 1, name);
                    cs[level + 1] = child;
                }
                else
                {
                    // Lines with no '=' or with more than one, such as comments or values that
                    // contain '=', are not stored and so are absent from Write's output.
                    string[] keyvalue = s.Split('=');
                    if (keyvalue.Length == 2)
                    {
                        string key = keyvalue[0].Trim();
                        string value = keyvalue[1].Trim();
                        cs[level].AddEntry(key, value);
                    }
                }
            }
        }
        /// <summary>
        /// The suffix goes before the extension, e.g. "C:\x\nvda.ini" is copied to "C:\x\nvda -
        /// Kopie.ini".
        /// </summary>
        public void WriteCopy()
        {
            FileInfo fi = new FileInfo(FileName);
            int index = fi.FullName.Length - fi.Extension.Length;
            string newFileName = FileName.Insert(index, " - Kopie");
            Write(newFileName);
        }
        public void Write(string fileName)
        {
            // FileMode.Create replaces any existing file of that name.
            FileStream file = new FileStream(fileName, FileMode.Create);
            StreamWriter writer = new StreamWriter(file);
            Write(writer, Section);
            writer.Close();
            file.Close();
        }
        public string Write()
        {
            StringBuilder sb = new StringBuilder();
            StringWriter sw = new StringWriter(sb);
            Write(sw, Section);
            sw.Close();
            return sb.ToString();
        }
        /// <summary>
        /// A header gets Level-1 tabs and its entries one tab more, all lines ending in CRLF; for
        /// the root t stays null, which formats as nothing, so a Level 1 "braille" section writes
        /// "[braille]" and then "\tdisplay = ...".
        /// </summary>
        protected void Write(TextWriter writer, NVDAIniFileSection section)
        {
            string t = null;
            if (section.Name != "")
            {
                t = new string('\t', section.Level - 1);
                writer.Write("{0}[{1}]\r\n", t, section.Name);
                t += "\t";
            }
            foreach (NVDAIniFileEntry e in section.Entrys)
            {
                writer.Write("{0}{1} = {2}\r\n", t, e.Name, e.Value);
            }
            foreach (NVDAIniFileSection child in section.Sections)
            {
                Write(writer, child);
            }
        }
    }
    public class NVDAIniFileEntry
    {
        /// <summary>
        /// Name is fixed once parsed; only Value can change, as Read does for the CapsLock key.
        /// </summary>
        public readonly string Name;
        public string Value;
        public NVDAIniFileEntry(string name, string value)
        {
            Name = name;
            Value = value;
        }
        public override string ToString()
        {
            string na = string.Format("{0}={1}", Name, Value);
            return na;
        }
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                NVDAIniFileEntry e = obj as NVDAIniFileEntry;
                if (e != null)
                {
                    if (e.Name == Name && e.Value == Value)
                        return true;
                }
            }
            return false;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
    /// <summary>
    /// Wraps an untyped ArrayList; insertion order is kept, and Write relies on it to output
    /// entries in file order.
    /// </summary>
    public class NVDAIniFileEntryCollection : IEnumerable
    {
        protected ArrayList _entrys;
        public NVDAIniFileEntryCollection()
        {
            _entrys = new ArrayList();
        }
        public override string ToString()
        {
            string n = string.Format("Count={0}", _entrys.Count);
            return n;
        }
        public IEnumerator GetEnumerator()
        {
            return _entrys.GetEnumerator();
        }
        public int Count
        {
            get
            {
                return _entrys.Count;
            }
        }
        public NVDAIniFileEntry this[int index]
        {
            get
            {
                return (NVDAIniFileEntry)_entrys[index];
            }
        }
        public void Clear()
        {
            _entrys.Clear();
        }
        public NVDAIniFileEntry Add(string name, string value)
        {
            NVDAIniFileEntry e = new NVDAIniFileEntry(name, value);
            return Add(e);
        }
        public NVDAIniFileEntry Add(NVDAIniFileEntry entry)
        {
            _entrys.Add(entry);
            return entry;
        }
    }
    /// <summary>
    /// Same shape as the entry collection; child sections keep file order for Write.
    /// </summary>
    public class NVDAIniFileSectionCollection : IEnumerable
    {
        protected ArrayList _sections;
        public NVDAIniFileSectionCollection()
        {
            _sections = new ArrayList();
        }
        public override string ToString()
        {
            string n = string.Format("Count={0}", _sections.Count);
            return n;
        }
        public IEnumerator GetEnumerator()
        {
            return _sections.GetEnumerator();
        }
        public int Count
        {
            get
            {
                return _sections.Count;
            }
        }
        public NVDAIniFileSection this[int index]
        {
            get
            {
                return (NVDAIniFileSection)_sections[index];
            }
        }
        public void Clear()
        {
            _sections.Clear();
        }
        public NVDAIniFileSection Add(int level, string name)
        {
            NVDAIniFileSection s = new NVDAIniFileSection(level, name);
            return Add(s);
        }
        public NVDAIniFileSection Add(NVDAIniFileSection child)
        {
            _sections.Add(child);
            return child;
        }
    }
    public class NVDAIniFileSection
    {
        public int Level;
        public string Name;
        public NVDAIniFileEntryCollection Entrys;
        public NVDAIniFileSectionCollection Sections;
        /// <summary>
        /// Set only by AddSection(child); a section added straight through Sections.Add has no
        /// parent.
        /// </summary>
        public NVDAIniFileSection Parent;
        public NVDAIniFileSection(int level, string name)
        {
            Level = level;
            Name = name;
            Entrys = new NVDAIniFileEntryCollection();
            Sections = new NVDAIniFileSectionCollection();
        }
        public override string ToString()
        {
            string n = string.Format("Name={0} Level={1} Entrys={2} Sections={3} ", Name, Level, Entrys.Count, Sections.Count);
            return n;
        }
        public void Clear()
        {
            Entrys.Clear();
            Sections.Clear();
        }
        public NVDAIniFileSection AddSection(int level, string name)
        {
            NVDAIniFileSection child = new NVDAIniFileSection(level, name);
            AddSection(child);
            return child;
        }
        public void AddSection(NVDAIniFileSection child)
        {
            Sections.Add(child);
            child.Parent = this;
        }
        public NVDAIniFileEntry AddEntry(string name, string value)
        {
            NVDAIniFileEntry e = Entrys.Add(name, value);
            return e;
        }
        public void AddEntry(NVDAIniFileEntry entry)
        {
            entry = Entrys.Add(entry);
        }
        /// <summary>
        /// Equality compares names only, so sections with the same name at different depths compare
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                NVDAIniFileSection s = obj as NVDAIniFileSection;
                if (s != null)
                {
                    if (s.Name == Name)
                        return true;
                }
            }
            return false;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// All names but the last select nested sections, and the last is the key, e.g.
        /// ("a","b","k") finds section a, then b inside it, then key k in b; a single name searches
        /// this section's own entries.
        /// </summary>
        public NVDAIniFileEntry FindEntry(params string[] names)
        {
            NVDAIniFileSection s = FindSection(names);
            if (s == null)
                return null;
            string n = names[names.Length - 1];
            NVDAIniFileEntry e = s.FindEntry(n);
            return e;
        }
        /// <summary>
        /// The last name is skipped, so this returns the section that would hold it: ("a","k")
        /// returns child a, and a single name returns this section itself.
        /// </summary>
        public NVDAIniFileSection FindSection(params string[] names)
        {
            if (names == null) return null;
            else if (names.Length == 0) return null;
            else
            {
                NVDAIniFileSection c = this;
                for (int i = 0; i < names.Length - 1; ++i)
                {
                    string name = names[i];
                    c = c.FindSection(name);
                    if (c == null)
                    {
                        return null;
                    }
                }
                return c;
            }
        }
        private NVDAIniFileSection FindSection(string name)
        {
            foreach (NVDAIniFileSection c in Sections)
            {
                // The first child with an exactly equal name wins; later duplicates are never
                // reached.
                if (c.Name == name)
                {
                    return c;
                }
            }
            return null;
        }
        private NVDAIniFileEntry FindEntry(string name)
        {
            foreach (NVDAIniFileEntry c in Entrys)
            {
                if (c.Name == name)
                {
                    return c;
                }
            }
            return null;
        }
    }
}
