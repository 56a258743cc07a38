/*
 * Provides three ArrayList-backed collections that give the scan model typed access: documents,
 * the pages of a document and the words of a page. Documents added by file name are not
 * duplicated, pages are numbered by position when added, and words can only be added and
 * enumerated. Enumerators return untyped items, so foreach loops cast each one to ScanDocument,
 * ScanPage or ScanWord.
 */
using System.Collections;

namespace Ralnetec.ZALBEVIO.Ocr
{
    public class ScanDocumentCollection : IEnumerable
    {
        protected ArrayList _documents;
        public bool ShowFullFileName;

        //---------------------------------------------------------------------
        public ScanDocumentCollection()
        {
            _documents = new ArrayList();
            // The constructor fills the collection from saved settings itself, so a new instance
            // already holds the stored documents; LoadScanDocuments receives the collection before
            // construction returns.
            Program.Settings.LoadScanDocuments(this);
        }
        //---------------------------------------------------------------------
        public void Add(string filename)
        {
            ScanDocument document;
            // Duplicates are found by exact, case-sensitive comparison, so C:\a.png and c:\A.png
            // count as two documents; a match returns without adding anything.
            foreach (ScanDocument item in _documents)
            {
                if (item.Filename == filename) return;
            }
            document = new ScanDocument(filename);
            Add(document);
        }
        //---------------------------------------------------------------------
        public void Add(ScanDocument document)
        {
            // Unlike Add(string), this overload does not check for an existing file name.
            _documents.Add(document);
        }
        //---------------------------------------------------------------------
        public void Remove(ScanDocument document)
        {
            // Removes the first entry equal to document, which here means the same instance since
            // ScanDocument keeps default equality; an absent document is ignored.
            _documents.Remove(document);
        }
        //---------------------------------------------------------------------
        public void Clear()
        {
            _documents.Clear();
        }
        //---------------------------------------------------------------------
        public IEnumerator GetEnumerator()
        {
            return _documents.GetEnumerator();
        }
        //---------------------------------------------------------------------
        public int Count
        {
            get
            {
                return _documents.Count;
            }
        }
        //---------------------------------------------------------------------
        public ScanDocument this[int index]
        {
            get
            {
                // An index outside 0 to Count - 1 makes ArrayList throw
                // ArgumentOutOfRangeException.
                return (ScanDocument)_documents[index];
            }
        }
        //---------------------------------------------------------------------
        public override string ToString()
        {
            return string.Format("Count={0}", _documents.Count);
        }
    }

    //=========================================================================
    public class ScanPageCollection : IEnumerable
    {
        protected ArrayList _pages;

        //---------------------------------------------------------------------
        public ScanPageCollection()
        {
            _pages = new ArrayList();
        }
        //---------------------------------------------------------------------
        public void Add(ScanPage page)
        {
            // Index is taken before adding, so it equals the page's position: the third page gets
            // 2, and after Clear numbering starts again at 0.
            page.Index = _pages.Count;
            _pages.Add(page);
        }
        //---------------------------------------------------------------------
        public void Clear()
        {
            // Clear leaves the Index of the removed pages as it was.
            _pages.Clear();
        }
        //---------------------------------------------------------------------
        public IEnumerator GetEnumerator()
        {
            return _pages.GetEnumerator();
        }
        //---------------------------------------------------------------------
        public int Count
        {
            get
            {
                return _pages.Count;
            }
        }
        //---------------------------------------------------------------------
        public ScanPage this[int index]
        {
            get
            {
                // Add only accepts ScanPage, so every stored item casts back.
                return (ScanPage)_pages[index];
            }
        }
        //---------------------------------------------------------------------
        public override string ToString()
        {
            return string.Format("Count={0}", _pages.Count);
        }
    }

    //=========================================================================
    public class ScanWordCollection : IEnumerable
    {
        protected ArrayList _words;

        //---------------------------------------------------------------------
        public ScanWordCollection()
        {
            _words = new ArrayList();
        }
        //---------------------------------------------------------------------
        public void Add(ScanWord word)
        {
            // Words keep insertion order, which ScanToPage fills line by line and word by word.
            _words.Add(word);
        }
        //---------------------------------------------------------------------
        public IEnumerator GetEnumerator()
        {
            return _words.GetEnumerator();
        }
        //---------------------------------------------------------------------
        public override string ToString()
        {
            return string.Format("Count={0}", _words.Count);
        }
    }
}
