/*
 * Lists geometry documents in a tree and draws the selected one onto the virtual device's main pin
 * area, using a zoom factor and a pan offset. An outside caller drives Timer_Tick, which builds
 * the tree on the first visible tick and copies program state back into the controls. Selecting
 * any tree node sets _document to the document owning that node. Dragging, the zoom buttons, the
 * slider and the reset button change _sx, _dx and _dy. Every redraw goes through DrawDocument,
 * which only acts while Program.GGBDocuments.Active is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ralnetec.ZALBEVIO.Geometry;

namespace Ralnetec.ZALBEVIO
{
    public partial class PageGeometry : UserControl
    {
        /// <summary>
        /// Document being drawn, taken from the node being selected or its nearest ancestor tagged
        /// with a GGBDocument; null means DrawDocument only clears and flushes.
        /// </summary>
        GGBDocument _document;
        /// <summary>
        /// Reference point for dragging; it moves forward after each applied step, so offsets build
        /// up step by step rather than from the drag's start.
        /// </summary>
        protected Point _ptMouseDown;
        /// <summary>
        /// Zoom factor passed to Draw, kept equal to the slider value (1 to 200 in the designer);
        /// _dx and _dy are the pan offsets.
        /// </summary>
        int _sx = 1;
        int _dx = 0;
        int _dy = 0;

        public PageGeometry()
        {
            InitializeComponent();
            // When Program.IsVisualStudio() reports true, the control stops after building its
            // controls and keeps the designer texts.
            if (Program.IsVisualStudio())
                return;
            // Starting text only; Timer_Tick overwrites it with
            // Program.GGBDocuments.DirectoryName.
            txtDirectory.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Language.InitControl(chkActive, "Aktiv", "Activo");
            Language.InitControl(lblDirectory, "Verzeichnis mit ggb Dokumenten", "Directorio con documentos ggb");
            Language.InitControl(btnRefresh, "Aktualisieren", "Actualizar");
            Language.InitControl(btnDrawDocument, "Neu zeichnen", "Redibujar");
            Language.InitControl(lblZoom, "Vergrößerung", "Ampliación");
            Language.InitControl(lblMove, "Verschieben mit linker gedrückter Maustaste", "Mover con el botón izquierdo del mouse presionado");
            Language.InitControl(btnResetToOrigin, "Ansicht auf Ursprung", "Vista del origen");
        }

        #region Events

        private void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On the first visible tick the tree is empty, so the checkbox is checked and the tree is
        /// built. Checking it raises CheckedChanged only if it was unchecked. The later lines push
        /// the current state into the controls on every tick.
        /// </summary>
        public void Timer_Tick()
        {
            if (!Visible)
                return;

            // GUI
            if (tv.Nodes.Count == 0)
            {
                chkActive.Checked = true;
                btnRefresh_Click(null, null);
            }
            Program.RefreshControl(chkActive, Program.GGBDocuments.Active);
            Program.RefreshControl(txtDirectory, Program.GGBDocuments.DirectoryName);
            Program.RefreshControl(lblZoom, Language.Format31("Zoom: {0}", "Vergrößerung: {0}-fach", "Ampliación {0}", _sx));
            Program.RefreshControl(sldSX, _sx);
        }
        #endregion Events

        #region User interaction

        /// <summary>
        /// When Active is set to false, the following DrawDocument returns at once, so the pins
        /// keep their last drawing.
        /// </summary>
        private void chkActive_CheckedChanged(object sender, EventArgs e)
        {
            if (chkActive.Checked)
            {
                Program.GGBDocuments.Active = true;
                DrawDocument();
            }
            else
            {
                Program.GGBDocuments.Active = false;
                DrawDocument();
            }
        }

        private void btnDrawDocument_Click(object sender, EventArgs e)
        {
            DrawDocument();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the collection before the tree is rebuilt; _document keeps its old reference
            // until a node is selected again.
            Program.GGBDocuments.Refresh();
            tv.Nodes.Clear();

            // The root is tagged with the collection itself, so FindGGBDocument returns null for
            // it and selecting it draws nothing.
            TreeNode tn_documents = new TreeNode();
            Language.InitControl(tn_documents, "Documents", "Dokumente", "Documentos");
            tn_documents.Tag = Program.GGBDocuments;
            tv.Nodes.Add(tn_documents);

            foreach (GGBDocument ggb in Program.GGBDocuments)
            {
                TreeNode tn_ggb = new TreeNode();
                tn_ggb.Text = ggb.Name;
                tn_ggb.Tag = ggb;
                tn_documents.Nodes.Add(tn_ggb);

                // Category nodes are added only for non-empty collections, while both axis nodes
                // are always added.
                GGBFunctionCollection functions = ggb.Functions;
                if (functions.Count > 0)
                {
                    TreeNode tn_functions = new TreeNode();
                    Language.InitControl(tn_functions, "Function", "Funktion", "Función");
                    tn_functions.Tag = functions;
                    tn_ggb.Nodes.Add(tn_functions);
                    foreach (GGBFunction function in functions)
                    {
                        TreeNode tn_function = new TreeNode();
                        tn_function.Text = function.Name;
                        tn_function.Tag = functions;
                        tn_functions.Nodes.Add(tn_function);
                        foreach (GGBProperty property in function.Properties)
                        {
                            TreeNode tn_property = new TreeNode();
                            tn_property.Text = property.GetValueText();
                            tn_property.Tag = property;
                            tn_function.Nodes.Add(tn_property);
                        }
                    }
                }

                GGBPointCollection points = ggb.Points;
                if (points.Count > 0)
                {
                    TreeNode tn_points = new TreeNode();
                    Language.InitControl(tn_points, "Points", "Punkte", "Puntos");
                    tn_points.Tag = tn_points;
                    tn_ggb.Nodes.Add(tn_points);
                    foreach (GGBPoint point in points)
                    {
                        TreeNode tn_point = new TreeNode();
                        tn_point.Text = point.ToString();
                        tn_point.Tag = point;
                        tn_points.Nodes.Add(tn_point);
                    }
                }

                GGBNumericCollection numerics = ggb.Numerics;
                if (numerics.Count > 0)
                {
                    TreeNode tn_numerics = new TreeNode();
                    Language.InitControl(tn_numerics, "Numeric", "Zahl", "Número");
                    tn_numerics.Tag = numerics;
                    tn_ggb.Nodes.Add(tn_numerics);
                    foreach (GGBNumeric numeric in numerics)
                    {
                        TreeNode tn_numeric = new TreeNode();
                        tn_numeric.Text = numeric.ToString();
                        tn_numeric.Tag = numeric;
                        tn_numerics.Nodes.Add(tn_numeric);
                    }
                }

                GGBTextCollection texts = ggb.Texts;
                if (texts.Count > 0)
                {
                    TreeNode tn_texts = new TreeNode();
                    Language.InitControl(tn_texts, "Text", "Text", "Texto");
                    tn_texts.Tag = texts;
                    tn_ggb.Nodes.Add(tn_texts);
                    foreach (GGBText text in texts)
                    {
                        TreeNode tn_text = new TreeNode();
                        tn_text.Text = text.ToString();
                        tn_text.Tag = text;
                        tn_texts.Nodes.Add(tn_text);
                    }
                }

                GGBXAxis xaxis = ggb.XAxis;
                TreeNode tn_xaxis = new TreeNode();
                Language.InitControl(tn_xaxis, "X Axis", "X Achse", "Eje X");
                tn_xaxis.Tag = xaxis;
                tn_ggb.Nodes.Add(tn_xaxis);

                foreach (GGBProperty property in xaxis.Properties)
                {
                    TreeNode tn_property = new TreeNode();
                    tn_property.Text = property.GetValueText();
                    tn_property.Tag = property;
                    tn_xaxis.Nodes.Add(tn_property);
                }

                GGBYAxis yaxis = ggb.YAxis;
                TreeNode tn_yaxis = new TreeNode();
                Language.InitControl(tn_yaxis, "Y Axis", "Y Achse", "Eje Y");
                tn_yaxis.Tag = yaxis;
                tn_ggb.Nodes.Add(tn_yaxis);

                foreach (GGBProperty property in yaxis.Properties)
                {
                    TreeNode tn_property = new TreeNode();
                    tn_property.Text = property.GetValueText();
                    tn_property.Tag = property;
                    tn_yaxis.Nodes.Add(tn_property);
                }

                // Each assignment raises BeforeSelect, so after the loop the last document is
                // selected and drawn; with no documents nothing is selected.
                tv.SelectedNode = tn_ggb;
            }
            Language.ChangeControls();
        }

        /// <summary>
        /// BeforeSelect hands over the node about to be selected; the selection is never cancelled.
        /// </summary>
        private void tv_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            _document = FindGGBDocument(e.Node);
            DrawDocument();
        }

        /// <summary>
        /// Climbs the Parent chain until a node tagged with a GGBDocument is found. For example, a
        /// property under a function goes property, function, Function group, document, and returns
        /// the document node's tag.
        /// </summary>
        GGBDocument FindGGBDocument(TreeNode tn)
        {
            if (tn == null)
                return null;

            GGBDocument ggb = tn.Tag as GGBDocument;
            if (ggb != null)
                return ggb;

            TreeNode tnParent = tn.Parent;
            if (tnParent == null)
                return null;

            return FindGGBDocument(tnParent);
        }

        /// <summary>
        /// Clears every pin first, so nothing from an earlier drawing remains. Flush runs even when
        /// no document is selected, which leaves the area cleared.
        /// </summary>
        void DrawDocument()
        {
            if (!Program.GGBDocuments.Active)
                return;

            Program.VirtualDevice.PinAreaMain.SetAllPins(false);
            if (_document != null)
            {
                Program.VirtualDevice.PinAreaMain.Draw(_document, _sx, _dx, _dy);
            }
            Program.VirtualDevice.Flush();
        }
        #endregion User interaction

        #region User iteration

        private void pnlMove_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press sets the drag start; MouseMove also checks for the left button.
            if (e.Button == MouseButtons.Left)
            {
                _ptMouseDown = e.Location;
            }
        }

        /// <summary>
        /// Movement is counted in 5-pixel steps using integer division. For example, 12 px to the
        /// right gives dx = 2 and lowers _dx by 2, and the 2 px left over are dropped when the
        /// reference point resets. Dragging right or down lowers the offset. A step on one axis
        /// also resets the other axis's leftover movement. Every left-button move ends with a
        /// redraw.
        /// </summary>
        private void pnlMove_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int pixelsPerStep = 5;
                int dx = (e.X - _ptMouseDown.X) / pixelsPerStep; 
                int dy = (e.Y - _ptMouseDown.Y) / pixelsPerStep;
                if (dx != 0)
                {
                    _dx -= dx;
                    DrawDocument();
                    _ptMouseDown = e.Location;
                }
                if (dy != 0)
                {
                    _dy -= dy;
                    DrawDocument();
                    _ptMouseDown = e.Location;
                }
                DrawDocument();
            }
        }

        /// <summary>
        /// Setting Value raises ValueChanged only when the value changes, which updates _sx and
        /// redraws. The last DrawDocument therefore also redraws when the same preset is clicked
        /// again. Any other sender breaks into the debugger and still redraws.
        /// </summary>
        private void btnZoom_Click(object sender, EventArgs e)
        {
            if (sender == btnZoom1)
                sldSX.Value = 1;
            else if (sender == btnZoom2)
                sldSX.Value = 2;
            else if (sender == btnZoom5)
                sldSX.Value = 5;
            else if (sender == btnZoom10)
                sldSX.Value = 10;
            else if (sender == btnZoom20)
                sldSX.Value = 20;
            else if (sender == btnZoom50)
                sldSX.Value = 50;
            else if (sender == btnZoom100)
                sldSX.Value = 100;
            else if (sender == btnZoom200)
                sldSX.Value = 200;
            else
                System.Diagnostics.Debugger.Break();
            DrawDocument();
        }

        private void sldSX_ValueChanged(object sender, EventArgs e)
        {
            // Keeps _sx in step with the slider, whether it was moved by hand, by a preset button
            // or by Timer_Tick.
            _sx = sldSX.Value;
            DrawDocument();            
        }

        private void sldSX_Scroll(object sender, EventArgs e)
        {

        }

        private void btnResetToOrigin_Click(object sender, EventArgs e)
        {
            // Sets the offsets to half the pin area's size. With width 100 and height 60, _dx
            // becomes -50 and _dy becomes 30; the cast truncates toward zero, so width 101 also
            // gives -50.
            int xMax = Program.VirtualDevice.PinAreaMain.Width;
            int yMax = Program.VirtualDevice.PinAreaMain.Height;
            _dx = (int)(-xMax/2.0);
            _dy = (int)(yMax/2.0);
            DrawDocument();
        }

        #endregion User iteration
    }
}
