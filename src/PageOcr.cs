/*
 * Shows OCR scan documents as a tree on the left and draws the selected page or word on the
 * picture box at the right. FillTreeView builds the tree from Program.ScanDocuments: a root node
 * tagged with the collection, one child per ScanDocument, then ScanPage nodes and ScanWord nodes
 * under them. Every action reads the Tag of a node to decide what it may do, so the tag types and
 * this nesting must stay as built. The context menu, the buttons and the paint handler all work
 * through these tagged nodes, and most changes end by rebuilding the tree and repainting the
 * picture box.
 */
namespace Ralnetec.ZALBEVIO {
    using Ralnetec.ZALBEVIO.Ocr;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;

    public partial class PageOcr : UserControl {
        /// <summary>
        /// Built once, on the first right-click in the tree; its Tag holds the node that was
        /// clicked, so MenuItem_Click knows which node to act on.
        /// </summary>
        private ContextMenu _cm;
        private MenuItem _miAdd;
        private MenuItem _miRemove;
        private MenuItem _miScan;
        private MenuItem _miSaveAs;
        protected int currentPageIndex = 0;
        protected float sx             = 1f;

        public PageOcr() {
            InitializeComponent();
            // When Program.IsVisualStudio() is true, the controls keep the English texts set in
            // InitializeComponent.
            if (Program.IsVisualStudio()) return;

            // Each call passes the German and Spanish texts for a control, next to its English
            // designer text.
            Language.InitControl(btnAddDocument,  "Dokument hinzufügen",             "Agregar documento"                  );
            Language.InitControl(chkShowFullFileName, "Vollständigen Dateinamen anzeigen",  "Mostrar nombre completo del archivo");
            Language.InitControl(btnRefresh,  "Aktualisieren",        "Actualizar"  );
            Language.InitControl(chkShowRectangles,   "Umrandung anzeigen",  "Mostrar borde"  );
        }

        private void Page_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// Builds the tree on the first tick that finds it empty, so it is not filled until the
        /// control is visible. It also passes the shared ShowFullFileName setting to
        /// Program.RefreshControl with the checkbox.
        /// </summary>
        public void Timer_Tick() {
            if (!this.Visible) return;

            if (tvDocuments.Nodes.Count == 0) {
                FillTreeView();
            }
            Program.RefreshControl(chkShowFullFileName    , Program.ScanDocuments.ShowFullFileName);
        }

        /// <summary>
        /// Rebuilds the whole tree from scratch, so any selection is lost and only the root is left
        /// expanded. The Add and Remove actions call it after they change the collection.
        /// </summary>
        protected void FillTreeView() {
            ScanDocumentCollection docs  = Program.ScanDocuments;
            TreeView tv                  = tvDocuments;

            tv.Nodes.Clear();

            TreeNode tnDocuments = new TreeNode();
            tnDocuments.Text     = Language.Format3("Documents",  "Dokumente" , "Documentos");
            tnDocuments.Tag      = docs;
            tv.Nodes.Add(tnDocuments);

            foreach (ScanDocument doc in docs) {
                TreeNode tnDocument = new TreeNode();
                tnDocument.Tag      = doc;
                RefreshTreeNode(tnDocument, doc);
                tnDocuments.Nodes.Add(tnDocument);
                FillTreeNodeDocument(tnDocument, doc);
            }
            tnDocuments.Expand();
        }

        /// <summary>
        /// Clears the children first, so a rescan replaces the page and word nodes instead of
        /// adding a second copy.
        /// </summary>
        protected void FillTreeNodeDocument(TreeNode tnDocument, ScanDocument doc) {
            tnDocument.Nodes.Clear();
            foreach (ScanPage page in doc.Pages) {
                TreeNode tnPage = new TreeNode();
                // Page numbers shown to the user start at one: a page with Index 0 is labelled
                // "Page 1".
                tnPage.Text = Language.Format31("Page {0}", "Seite {0}", "Página {0}", page.Index + 1);
                tnPage.Tag  = page;
                tnDocument.Nodes.Add(tnPage);

                foreach (ScanWord word in page.Words) {
                    TreeNode tnWord    = new TreeNode();
                    tnWord.Text        = word.Text;
                    tnWord.Tag         = word;
                    tnWord.ToolTipText = string.Format("{0}", word.BoundingRect);
                    tnPage.Nodes.Add(tnWord);
                }
            }
        }

        /// <summary>
        /// Shows the file name alone, with the full path as its tooltip, or shows the full path
        /// with no tooltip. For example, a file at scans\a.pdf is labelled "a.pdf" unless
        /// ShowFullFileName is set.
        /// </summary>
        protected void RefreshTreeNode(TreeNode tnDocument, ScanDocument doc) {
            FileInfo fi = new FileInfo(doc.Filename);

            if (Program.ScanDocuments.ShowFullFileName) {
                tnDocument.Text         = fi.FullName;
                tnDocument.ToolTipText  = null;
            }
            else {
                tnDocument.Text         = fi.Name;
                tnDocument.ToolTipText  = fi.FullName;
            }
        }

        /// <summary>
        /// Stores the choice in the shared collection, then relabels the existing document nodes
        /// under each root node without rebuilding the tree.
        /// </summary>
        private void chkShowFullFileName_CheckedChanged(object sender, EventArgs e) {
            Program.ScanDocuments.ShowFullFileName = chkShowFullFileName.Checked;
            foreach (TreeNode tnRoot in tvDocuments.Nodes) {
                foreach (TreeNode tn in tnRoot.Nodes) {
                    ScanDocument doc = tn.Tag as ScanDocument;
                    if (doc != null) {
                        RefreshTreeNode(tn, doc);
                    }
                }
            }
        }

        /// <summary>
        /// Only a right-click that lands on a tagged node opens the menu.
        /// </summary>
        private void tvDocuments_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Right) return;
            TreeViewHitTestInfo ti = tvDocuments.HitTest(e.Location);
            TreeNode tn            = ti.Node;
            if (tn == null) return;
            object o = tn.Tag;
            if (o == null) return;

            ScanDocument sd = o as ScanDocument;
            ScanPage     sp = o as ScanPage;

            if (_cm == null) {
                _cm = new ContextMenu();
                var h    = new EventHandler(MenuItem_Click);
                _miScan  = _cm.MenuItems.Add("Scan"          , h);
                Language.InitControl(_miScan  , "Scannen", "Escanear");
                _miSaveAs= _cm.MenuItems.Add("Save as..."    , h);
                Language.InitControl(_miSaveAs, "Speichern unter...","Guardar como...");
                _miAdd   = _cm.MenuItems.Add("Add document...", h);
                Language.InitControl(_miAdd   , "Dokument hinzufügen...","Agregar documento...");
                _miRemove= _cm.MenuItems.Add("Remove document", h);
                Language.InitControl(_miRemove, "Dokument entfernen","Eliminar documento");
            }

            // Scan works only on a document node and Save as only on a page node. Add and Remove
            // stay enabled, and their handlers return without doing anything when the node has the
            // wrong tag type.
            _miScan.Enabled   = (sd != null);
            _miSaveAs.Enabled = (sp != null);

            _cm.Tag = tn;
            _cm.Show(tvDocuments, e.Location);
        }

        /// <summary>
        /// Picks the action by comparing the sender with the stored menu items.
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e) {
            TreeNode tn = _cm.Tag as TreeNode;
            if (tn == null) return;

            if      (sender == _miScan  ) MenuItem_Click_DocumentScan(tn);
            else if (sender == _miSaveAs) MenuItem_Click_DocumentSaveAs(tn);
            else if (sender == _miAdd   ) MenuItem_Click_DocumentAdd(tn);
            else if (sender == _miRemove) MenuItem_Click_DocumentRemove(tn);
        }

        private void MenuItem_Click_DocumentScan(TreeNode tn) {
            object o = tn.Tag;
            if (o == null) return;

            ScanDocument sd = o as ScanDocument;
            if (sd == null) return;

            // After the scanner has run, only this document's subtree is rebuilt from its new
            // pages and words.
            Program.OcrScanner.ScanDocument(sd);
            FillTreeNodeDocument(tn, sd);
            tn.Expand();

            pictureBox1.Refresh();
        }

        private void MenuItem_Click_DocumentSaveAs(TreeNode tn) {
            object o = tn.Tag;
            if (o == null) return;

            ScanPage page = o as ScanPage;
            if (page == null) return;

            SaveFileDialog sfd    = new SaveFileDialog();
            sfd.RestoreDirectory  = true;
            sfd.Title             = Language.Format3("Save as picture", "Als Bild speichern", "Guardar como imagen");
            // Offers only JPG and PNG. The file name is given the node's text, for example "Page
            // 1".
            sfd.Filter            = string.Format("{0} (*.JPG)|*.jpg;|{0} (*.PNG)|*.png", Language.Format3("File", "Datei", "Archivo"));
            sfd.FileName          = tn.Text;
            if (sfd.ShowDialog() == DialogResult.OK) {
                FileInfo fi = new FileInfo(sfd.FileName);
                ImageFormat format = null;

                // The extension is compared in lower case, so ".JPG" also matches. Any other
                // extension closes the dialog without saving.
                if      (fi.Extension.ToLower() == ".jpg") format = ImageFormat.Jpeg;
                else if (fi.Extension.ToLower() == ".png") format = ImageFormat.Png;
                else    return;

                try {
                    page.Bitmap.Save(fi.FullName, format);
                }
                catch (Exception ex) {
                    // A failed save is reported in a message box instead of letting the exception
                    // escape.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Works only on the root node, whose tag is the collection. Each selected file is added,
        /// and then the tree is rebuilt once.
        /// </summary>
        private void MenuItem_Click_DocumentAdd(TreeNode tn) {
            object o = tn.Tag;
            if (o == null) return;

            ScanDocumentCollection sdC = o as ScanDocumentCollection;
            if (sdC == null) return;

            OpenFileDialog ofd    = new OpenFileDialog();
            ofd.RestoreDirectory  = true;
            ofd.Multiselect       = true;
            ofd.Title             = Language.Format3("Select a picture or pdf" , "Foto oder PDF auswählen", "Seleccionar foto o PDF");
            ofd.Filter            = string.Format("{0} (*.PDF;*.JPG;*.PNG;*.BMP;*.GIF;)|*.PDF;*.JPG;*.PNG;*.BMP;*.GIF;*.pdf;*.jpg;*.png;*.bmp;*.gif", Language.Format3("File", "Datei", "Archivo"));
            if (ofd.ShowDialog() == DialogResult.OK) {
                foreach (string fileName in ofd.FileNames) {
                    sdC.Add(fileName);
                }
                FillTreeView();
            }
        }

        /// <summary>
        /// Needs a document node whose parent is tagged with the collection. The document is
        /// removed only after the user confirms with OK.
        /// </summary>
        private void MenuItem_Click_DocumentRemove(TreeNode tn) {
            object o = tn.Tag;
            if (o == null) return;

            ScanDocument sd = o as ScanDocument;
            if (sd == null) return;

            TreeNode tnParent = tn.Parent;
            if (tnParent == null) return;

            o = tnParent.Tag;
            if  (o == null) return;

            ScanDocumentCollection sdC = o as ScanDocumentCollection;
            if  (sdC == null) return;

            string text  = Language.Format3("The document will be removed", "Das Dokument wird entfernt", "El documento es eliminado");
            string cpt   = Language.Format3("Remove document", "Dokument entfernen", "Eliminar documento");
            if (MessageBox.Show(text, cpt, MessageBoxButtons.OKCancel) == DialogResult.OK) {
                sdC.Remove(sd);
                FillTreeView();
            }
        }

        private void btnAddDocument_Click(object sender, EventArgs e) {
            // The button does what "Add document..." on the root node does.
            if (tvDocuments.Nodes.Count == 0) FillTreeView();
            // Nodes[0] is the root node that FillTreeView creates, and its tag is the collection.
            MenuItem_Click_DocumentAdd(tvDocuments.Nodes[0]);
        }

        private void btnRefresh_Click(object sender, EventArgs e) {
            pictureBox1.Refresh();
        }

        private void chkShowRectangles_CheckedChanged(object sender, EventArgs e) {
            pictureBox1.Refresh();
        }

        /// <summary>
        /// A new selection repaints the picture box, and pictureBox1_Paint draws whatever the
        /// selected node is tagged with.
        /// </summary>
        private void tvDocument_AfterSelect(object sender, TreeViewEventArgs e) {
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Word and page nodes are drawn. The root and document nodes draw nothing on the picture
        /// box.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e) {
            TreeNode tn = tvDocuments.SelectedNode;
            if (tn == null) return;

            object o = tn.Tag;
            if (o == null) return;

            if      (o is ScanWord) Draw(e.Graphics, (ScanWord)o);
            else if (o is ScanPage) Draw(e.Graphics, (ScanPage)o);
        }

        /// <summary>
        /// Draws the page bitmap unscaled at the top-left corner, writes the word's line, text and
        /// rectangle over it in blue, then outlines the word. The outline is drawn after moving the
        /// origin to the word's top-left corner, so it sits on the word in the bitmap's own
        /// coordinates.
        /// </summary>
        protected void Draw(Graphics g, ScanWord word) {
            RectangleF r1     = word.BoundingRect;
            RectangleF r2     = g.ClipBounds;
            float sx          = r2.Width  / r1.Width;
            float sy          = r2.Height / r1.Height;
            Bitmap bmp        = word.Page.Bitmap;
            if (bmp != null) g.DrawImage(bmp, 0, 0);

            float fontSize                   = 12;
            System.Drawing.Font smallFont    = new Font(this.Font.FontFamily, fontSize);
            string s                         = string.Format("Line={0} Text={1} Rect={2}", word.Line, word.Text, word.BoundingRect);
            g.DrawString(s, smallFont, Brushes.Blue, 0, 0);

            float x = r1.Left;
            float y = r1.Top;

            g.TranslateTransform(x, y);
            Rectangle r          = new Rectangle(0, 0, word.BoundingRect.Width, word.BoundingRect.Height);
            g.DrawRectangle(Pens.Blue, r);
        }

        /// <summary>
        /// Centers the bitmap within the clip bounds, which cover the whole picture box after a
        /// Refresh. For example, a 200x100 bitmap in a 310x338 area gets x = 55 and y = 119. A
        /// bitmap larger than the area gets negative offsets and is cut off equally on both sides.
        /// </summary>
        protected void Draw(Graphics g, ScanPage page) {
            Bitmap bmp = page.Bitmap;
            if (bmp != null) {
                float wg = g.ClipBounds.Width;
                float hg = g.ClipBounds.Height;

                float wb = bmp.Width;
                float hb = bmp.Height;

                float x  = (wg - wb) / 2;
                float y  = (hg - hb) / 2;

                g.TranslateTransform(x, y);
                g.DrawImage(bmp, 0, 0);
            }
        }

        /// <summary>
        /// Disposes the container of designer components when called with disposing set to true,
        /// then hands over to the base class.
        /// </summary>
        protected override void Dispose(bool disposing) { if (disposing && (components != null)) { components.Dispose(); } base.Dispose(disposing); }
    }
}
