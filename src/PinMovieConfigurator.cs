/*
 * Runs a Windows Forms editor for a PinSizeCollection, shown as a tree with three levels: pin
 * sizes, the movies of each size, and each movie's pictures. Selecting a node sets _size, _movie
 * and _picture, and the paint, mouse, button and context-menu handlers all read those fields. The
 * picture panel and grid are enabled only for picture nodes, so the editing handlers run with a
 * picture selected. Structural edits rebuild the tree through btnRefresh_Click, which stamps every
 * live node and drops the rest. Edits go straight into the objects, and closing the form saves the
 * whole collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;


namespace Ralnetec.ZALBEVIO
{
  /// <summary>
  /// Editor for pin movies.
  /// </summary>
  public class PinMovieConfigurator : Form
  {
    /// <summary>
    /// Matrix size whose size node RefreshMovies selects and expands when the tree has no selection
    /// yet.
    /// </summary>
    protected Size _pinCount; 
    /// <summary>
    /// Collection being edited, passed in by the caller and saved by PinMovieDialog_FormClosed.
    /// </summary>
    protected PinSizeCollection _sizes; 

    /// <summary>
    /// Current selection, set only by tv_AfterSelect and by the create handlers; all three are null
    /// for the root node.
    /// </summary>
    protected PinSize _size;
    protected PinMovie _movie;
    protected PinPicture _picture;
    /// <summary>
    /// Pixels per pin cell on the grid, including a 2-pixel gap, used both for drawing and for
    /// mapping mouse positions to cells.
    /// </summary>
    protected int _paintStep ;
    /// <summary>
    /// Cell under the left-button press, or -1 when the press fell outside the grid or no press is
    /// pending; MouseUp and MouseMove only paint while it is set.
    /// </summary>
    private int _px = -1; 
    private int _py = -1; 

    /// <summary>
    /// Built in Form_Load and shown on right-click; MenuItem_Click tells its items apart by
    /// reference through these fields.
    /// </summary>
    protected ContextMenu _cm;
    protected MenuItem _miPaintStep06;
    protected MenuItem _miPaintStep08;
    protected MenuItem _miPaintStep10;
    protected MenuItem _miPaintStep20;
    protected MenuItem _miClear;
    protected MenuItem _miAllOn;
    protected MenuItem _miInvert;
    protected MenuItem _miCopy;
    protected MenuItem _miPaste;
    protected MenuItem _miMoveLeft;
    protected MenuItem _miMoveUp;
    protected MenuItem _miMoveRight;
    protected MenuItem _miMoveDown;

    /// <summary>
    /// Specify the width and height of the matrix (eg 18x21=378 cell variant) for which the dialog is displayed.
    /// This is needed so when the pin movie configurator is displayed for the 18x21 matrix, 
    /// inputting a new 2x2 movie would add this to the selection window but would not be displayed for the 18x21 matrix (since this requires all 378 cell variants for display).
    /// If the PinCount is not specified then all movies etc are expanded in the selection'
    /// (so if in the prior behaviour there were a 18x21 matrix then all movies would be expanded and it would be hard to find the 2x2 movie)
    /// </summary>
    public Size PinCount  {
      get {
        return _pinCount; 
      }
      // Besides storing the size, adds it to _sizes so the tree can contain a size node that
      // matches this matrix.
      set {
        _pinCount = value; 

        _sizes.Add(_pinCount.Width, _pinCount.Height); 
      }
    }

    private System.Windows.Forms.Label lblTime;
    private System.Windows.Forms.TextBox txtPinPictureTime;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Button btnClear;
    private System.Windows.Forms.TreeView tv;
    private System.Windows.Forms.Button btnPinMovieNew;
    private System.Windows.Forms.Button btnPinPictureNew;
    private System.Windows.Forms.Button btnRefresh;
    private System.Windows.Forms.Button btnAllOn;
    private System.Windows.Forms.Button btnCopy;
    private System.Windows.Forms.Button btnPaste;
    private System.Windows.Forms.CheckBox chkMouseClickClonesHorizonal;
    private System.Windows.Forms.CheckBox chkMouseClickClonesVertikal;
    private System.Windows.Forms.CheckBox chkMouseClickClonesDiagonal;
    private System.Windows.Forms.Button btnMoveUp;
    private System.Windows.Forms.Button btnMoveDown;
    private System.Windows.Forms.Button btnMoveRight;
    private System.Windows.Forms.Button btnMoveLeft;
    private System.Windows.Forms.Panel pnlPinPicture;
    private System.Windows.Forms.Button btnPinPictureSnapshot;
    private System.Windows.Forms.RadioButton optRubber;
    private System.Windows.Forms.RadioButton optDraw;
/// <summary>
/// Root "All" node, created once by the first btnRefresh_Click and kept across later refreshes.
/// </summary>
protected TimestampTreeNode _tnSizes;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// _paintStep is set before InitializeComponent so the grid has a cell size before any paint or
    /// mouse event.
    /// </summary>
    public PinMovieConfigurator(PinSizeCollection sizes)  {
      _sizes     = sizes; 
      _paintStep = 6;

      InitializeComponent();
    }
    

    private void Form_Load(object sender, EventArgs e) {
      EventHandler eh = new EventHandler(this.MenuItem_Click); 
        
      _cm = new ContextMenu();
      _miClear          = _cm.MenuItems.Add("Clear", eh);
      _miAllOn          = _cm.MenuItems.Add("All on", eh);
      _miInvert         = _cm.MenuItems.Add("Invert", eh);
      MenuItem miMove   = _cm.MenuItems.Add("Move");
      _miMoveLeft       = miMove.MenuItems.Add("Move left", eh);
      _miMoveUp         = miMove.MenuItems.Add("Move up", eh);
      _miMoveRight      = miMove.MenuItems.Add("Move right", eh);
      _miMoveDown       = miMove.MenuItems.Add("Move down", eh);
      _cm.MenuItems.Add("-");
      _miCopy           = _cm.MenuItems.Add("Copy", eh);
      _miPaste          = _cm.MenuItems.Add("Paste", eh);
      _cm.MenuItems.Add("-");
      MenuItem miPaintStep = _cm.MenuItems.Add("Resolution");
      _miPaintStep06    = miPaintStep.MenuItems.Add("6 Pixel", eh);
      _miPaintStep08    = miPaintStep.MenuItems.Add("8 Pixel", eh);
      _miPaintStep10    = miPaintStep.MenuItems.Add("10 Pixel", eh);
      _miPaintStep20    = miPaintStep.MenuItems.Add("20 Pixel", eh);

      // CheckedChanged fires only on a change, so the handler is called once to apply the enable
      // state for the initial Checked value.
      chkMouseClickClonesDiagonal_CheckedChanged(null, null); 


      // update tree view
      btnRefresh_Click(null, null);
      // RefreshMovies selects the size node matching PinCount; if none matched, the root is
      // selected instead.
      if (tv.SelectedNode == null) {
        tv.SelectedNode = _tnSizes;
        _tnSizes.Expand();
      }


    //////////////////////////////////////////////////////////////////////////////
    // Language 

    Language.InitControl(this, "Musterbearbeitung", "Procesamiento de las muestras"); 
    Language.InitControl(btnPinMovieNew, "Neue Sequenz", "Nueva secuencia"); 
    Language.InitControl(btnPinPictureNew, "Neues Muster", "Nuevo diseño"); 
    Language.InitControl(btnRefresh, "Aktualisieren", "Actualización"); 
    Language.InitControl(btnPinPictureSnapshot, "Neue Kopie", "Nueva copia"); 
    Language.InitControl(lblTime, "Zeit", "Tiempo"); 
    Language.InitControl(btnAllOn, "Alle AN", "Todos ON"); 
    Language.InitControl(btnClear, "Alle löschen", "Limpiar todo"); 
    Language.InitControl(btnCopy, "Kopieren", "Copiar"); 
    Language.InitControl(btnPaste, "Einfügen", "Incorporar"); 
    Language.InitControl(optDraw, "Zeichen", "Dibujar"); 
    Language.InitControl(optRubber, "Radierern", "Borrar"); 
    Language.InitControl(chkMouseClickClonesDiagonal, "Mausklick kopiert diagonal (2x4 Schritte)", "Copias de clic del mouse en diagonal (pasos de 2x4)"); 
    Language.InitControl(chkMouseClickClonesHorizonal, "Mausklick kopiert horizontal (2 Schritte)", "Copias de clic del mouse horizontalmente (2 pasos)"); 
    Language.InitControl(chkMouseClickClonesVertikal, "Mausklick kopiert vertikal (4 Schritte)", "Copias de clic del mouse verticalmente (4 pasos)"); 
    Language.InitControl(this._miClear, "Alle aus", "..."); 
    Language.InitControl(this._miAllOn, "Alle an", "..."); 
    Language.InitControl(this._miInvert, "Umkehren", "..."); 
    Language.InitControl(miMove, "Verschieben", "..."); 
    Language.InitControl(this._miMoveLeft, "Nach links verschieben", "..."); 
    Language.InitControl(this._miMoveUp, "Nach oben verschieben", "..."); 
    Language.InitControl(this._miMoveRight, "Nach rechts verschieben", "..."); 
    Language.InitControl(this._miMoveDown, "Nach unten verschieben", "..."); 
    Language.InitControl(this._miCopy, "Kopieren", "..."); 
    Language.InitControl(this._miPaste, "Einfügen", "..."); 
    Language.InitControl(miPaintStep, "Auflösung", "..."); 
    Language.InitControl(this._miPaintStep06, "6 Punkte", "..."); 
    Language.InitControl(this._miPaintStep08, "8 Punkte", "..."); 
    Language.InitControl(this._miPaintStep10, "10 Punkte", "..."); 
    Language.InitControl(this._miPaintStep20, "20 Punkte", "..."); 

    Language.ChangeControls();

    }
    
    /// <summary>
    /// Saving on close is the only persistence step; there is no cancel path, so every edit made in
    /// the form is kept.
    /// </summary>
    private void PinMovieDialog_FormClosed(object sender, FormClosedEventArgs e)
    {
      Program.Settings.SavePinMovies(_sizes); 
    }
    
    

    /// <summary>
    /// Refresh nodes in tree view.
    /// </summary>
    private void btnRefresh_Click(object sender, EventArgs e) {
      // All nodes reached in this pass get the same timestamp, so RemoveOldNodes can drop the
      // nodes whose objects were not visited, that is, objects no longer in the collection.
      DateTime now = DateTime.Now; 
      
      // create _tnSizes node
      if (_tnSizes == null)
      {
        // Clearing only happens when the root is first created, so later refreshes keep node
        // expansion and selection.
        tv.Nodes.Clear();
        _tnSizes           = new TimestampTreeNode();
        _tnSizes.Text      = "All";
        _tnSizes.Timestamp = now;
        tv.Nodes.Add(_tnSizes);
        _tnSizes.Expand(); 
      }

      RefreshMovies(now, _tnSizes, _sizes);
      
      tv.Focus();  // fix highlight coloring for selected node
    }
    
    /// <summary>
    /// Refresh or create nodes within MoviesNode by movies in given PinSizeCollection.
    /// </summary>
    private void RefreshMovies(DateTime dtTimestamp, TimestampTreeNode tnMovies, PinSizeCollection sizes) {
      // Nodes are matched to objects by Tag, so existing nodes are reused; Text and Tag are
      // assigned only when they differ, which avoids needless tree updates.
      foreach (PinSize size in sizes) {
        TimestampTreeNode tn = this.FindTreeNode(tnMovies, size);
        if (tn == null) {
          tn = new TimestampTreeNode();
          tnMovies.Nodes.Add(tn);
        }
        
        string text = String.Format("{0} x {1} Pins", size.Width, size.Height);
        if (tn.Text != text) tn.Text = text;
        if (tn.Tag  != size) tn.Tag  = size;
        tn.Timestamp = dtTimestamp;

        RefreshPinSize(dtTimestamp, tn, size);
        
        // Auto-selection only happens while nothing is selected, so the first size equal to
        // _pinCount wins and later refreshes never move the user's selection.
        if (tv.SelectedNode == null) {
          if (size.Width == _pinCount.Width && size.Height == _pinCount.Height) {
            tv.SelectedNode = tn;
            tn.Expand();
            tn.EnsureVisible();
          }
        }
      }
      this.RemoveOldNodes(tnMovies, dtTimestamp);
    }

    

    /// <summary>
    /// Remove all child node elements which have an older timestamp than dtTimestamp.
    /// </summary>
    private void RemoveOldNodes(TimestampTreeNode tn, DateTime dtTimestamp) {
      // Walks backwards so RemoveAt does not shift the indexes of nodes still to be visited; the
      // cast holds for the nodes this form creates.
      for (int i = tn.Nodes.Count - 1; i >= 0; i--) {
        TimestampTreeNode subNode = (TimestampTreeNode)tn.Nodes[i];
        if (subNode.Timestamp < dtTimestamp) {
          tn.Nodes.RemoveAt(i); 
        }
      }
    }
    
    
    /// <summary>
    /// Refresh or create nodes within PinSize node by movies in given PinSize.
    /// </summary>
    private void RefreshPinSize(DateTime dtTimestamp, TimestampTreeNode tnSize, PinSize size) {
      // Same reconcile pattern one level down: one node per movie, labeled with its name.
      foreach (PinMovie movie in size.Movies) {
        TimestampTreeNode tn = this.FindTreeNode(tnSize, movie);
        if (tn == null) {
          tn = new TimestampTreeNode();
          tnSize.Nodes.Add(tn);
        }
        
        if (tn.Text != movie.Name) tn.Text = movie.Name;
        if (tn.Tag  != movie     ) tn.Tag  = movie;
        tn.Timestamp = dtTimestamp;

        RefreshPinMovie(dtTimestamp, tn, movie);
      }
      this.RemoveOldNodes(tnSize, dtTimestamp);
    }
    
    


    /// <summary>
    /// Refresh or create nodes within PinMovie node by movies in given PinMovie.
    /// </summary>
    private void RefreshPinMovie(DateTime dtTimestamp, TimestampTreeNode tnMovie, PinMovie movie) {
      // Picture nodes are leaves labeled with the picture's Time.
      foreach (PinPicture picture in movie.Pictures) {
        TimestampTreeNode tn = this.FindTreeNode(tnMovie, picture);
        if (tn == null) {
          tn = new TimestampTreeNode();
          tnMovie.Nodes.Add(tn);
        }
        
        if (tn.Text    != picture.Time.ToString()) tn.Text = picture.Time.ToString();
        if (tn.Tag     != picture                ) tn.Tag  = picture;
        tn.Timestamp = dtTimestamp;
      }
      this.RemoveOldNodes(tnMovie, dtTimestamp);
    }
    

    /// <summary>
    /// Find first node for given Tag.
    /// </summary>
    private TimestampTreeNode FindTreeNode(TreeNode node, object tag)  {
      // Tag and tag are both typed object, so == compares references: a node matches only the very
      // same PinSize, PinMovie or PinPicture instance.
      foreach (TimestampTreeNode n in node.Nodes) {
        if (n.Tag == tag) return n;
      }
      return null;
    }
    

    /// <summary>
    /// The node's Tag type decides which selection fields are set and which controls are enabled;
    /// the root has no Tag and falls into the final branch.
    /// </summary>
    private void tv_AfterSelect(object sender, TreeViewEventArgs e) {
      object tag = e.Node.Tag;
      if (tag is PinSize) {
        _size    = (PinSize)tag;
        _movie   = null;
        _picture = null;
        
        btnPinMovieNew.Enabled  = true;
        btnPinPictureNew.Enabled      = false; 
        txtPinPictureTime.Text   = null;
        pnlPinPicture.Enabled = false;
        pictureBox1.Enabled = false; 
      } 
      else if (tag is PinMovie) {
        _movie   = (PinMovie)tag;
        // A new PinSize is built from the movie's dimensions rather than found in the collection;
        // the only reader of _size.Movies is btnPinMovieNew, which is disabled for this node type.
        _size    = new PinSize(_movie.Width, _movie.Height);
        _picture = null;
        
        btnPinMovieNew.Enabled  = false;
        btnPinPictureNew.Enabled      = true;  
        txtPinPictureTime.Text   = null;
        pnlPinPicture.Enabled = false;
        pictureBox1.Enabled = false; 
      } 
      else if (tag is PinPicture) {
        _picture   = (PinPicture)tag;
        _movie     = _picture.Movie;
        _size      = new PinSize(_movie.Width, _movie.Height);
        
        btnPinMovieNew.Enabled  = false;
        btnPinPictureNew.Enabled      = true;  
        txtPinPictureTime.Text   = _picture.Time.ToString();
        pnlPinPicture.Enabled = true;
        pictureBox1.Enabled = true; 
      } 
      else {
        _size    = null; 
        _movie   = null;
        _picture = null;

        btnPinMovieNew.Enabled  = false;
        btnPinPictureNew.Enabled      = false; 
        txtPinPictureTime.Text   = null;
        pnlPinPicture.Enabled = false;
        pictureBox1.Enabled = false; 
      }
      
      // Redraw in every case; the paint handler leaves the grid black unless a picture is
      // selected.
      pictureBox1.Invalidate();
    }


    private void tv_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.F2) {
        // F2 only starts the edit; tv_LabelEdit decides whether the node may be renamed.
        tv.SelectedNode.BeginEdit();
      } 
      else if (e.KeyCode == Keys.Delete) {
        TreeNode tn = tv.SelectedNode; 
        if (tn != null) 
        {  
          object tag = tn.Tag;
          if (tag is PinMovie) {
            PinMovie movie = (PinMovie)tag;
            // Removes the movie from the collection it refers to, and the refresh then drops its
            // node; root and size nodes are not deletable here.
            movie.Movies.Remove(movie);
            this.btnRefresh_Click(null, null);
          } 
          else if (tag is PinPicture) {
            PinPicture picture = (PinPicture)tag;
            picture.Movie.Pictures.Remove(picture);
            this.btnRefresh_Click(null, null);
          }
        }
      }
    }
    

    /// <summary>
    /// Handles both BeforeLabelEdit and AfterLabelEdit. Before an edit Label is null, so only the
    /// final branch acts, blocking edits of the root and size nodes. After an edit, movies are
    /// renamed. A picture label must parse as a short: "250" sets Time to 250, while "abc" or
    /// "40000" cancels and keeps the old text.
    /// </summary>
    private void tv_LabelEdit(object sender, NodeLabelEditEventArgs e) {
      object tag = e.Node.Tag;
      if (tag is PinMovie) {
        if (e.Label != null) {
          PinMovie movie = (PinMovie)tag;
          if (movie.Name != e.Label) {
            movie.Name = e.Label; 
          }
        }
      } 
      else if (tag is PinPicture) {
        if (e.Label != null) {
          short time = 0;
          if (short.TryParse(e.Label, out time)) {
            PinPicture picture = (PinPicture)tag;
            if (picture.Time != time) picture.Time = time;
          }
          else {
            e.CancelEdit = true; 
          }
        }
      }
      else {
        e.CancelEdit = true; 
      }
    }

    

    /// <summary>
    /// Draws one square per pin from the movie's Width and Height, red when set and light gray when
    /// clear. With _paintStep 8, pin (3,1) is drawn at (24,8) as a 6x6 square, leaving a 2-pixel
    /// gap to its neighbours.
    /// </summary>
    private void pictureBox1_Paint(object sender, PaintEventArgs e) {
      Graphics g = e.Graphics; 
      g.Clear(Color.Black); 

      if (_movie == null) return; 
      if (_picture == null) return; 
      
      Brush b;  
      int width  = _movie.Width; 
      int height = _movie.Height; 
      
      int paintSize = _paintStep - 2; 
      for (int py = 0; py < height; py++) {
        for (int px = 0; px < width; px++) {
          if (_picture.Pins[px, py]) {
            b = Brushes.Red;
          }
          else {
            b = Brushes.LightGray;
          }
          
          e.Graphics.FillRectangle(b, px * _paintStep, py * _paintStep, paintSize, paintSize);
        }
      }
    }
    

    /// <summary>
    /// Only records the pressed cell; painting happens on move or release. Integer division
    /// truncates toward zero, so a pointer less than one cell left of or above the grid maps to
    /// column or row 0.
    /// </summary>
    private void pictureBox1_MouseDown(object sender, MouseEventArgs e) {
      if (e.Button == MouseButtons.Left) {
        int px = e.X / _paintStep; 
        int py = e.Y / _paintStep; 
        if (px >= 0 && px < _movie.Width && py >= 0 && py < _movie.Height) {
          _px = px; 
          _py = py; 
        }
        else {
          _px = -1; 
          _py = -1; 
        }
      } 
    }
    

    private void pictureBox1_MouseUp(object sender, MouseEventArgs e) {
      // The context menu is offered only with a picture selected, which keeps its picture
      // operations away from a null _picture.
      if (e.Button == MouseButtons.Right) {
        if (_picture != null) {
          _cm.Show(pictureBox1, e.Location);
        }
      }
      else if (e.Button == MouseButtons.Left) {
        int px = e.X / _paintStep; 
        int py = e.Y / _paintStep; 
        if (px >= 0 && px < _movie.Width && py >= 0 && py < _movie.Height) {
          // A release paints only in the cell where the press started, so a plain click toggles
          // exactly that cell to the pencil or rubber state.
          if (px == _px && py == _py) { 
            _picture.Pins[px, py] = optDraw.Checked;

            DoClone(px, py); 

            pictureBox1.Invalidate();
          }
        }
      
        // Reset after every left release so a later drag without a fresh press does not paint.
        _px = -1; 
        _py = -1; 
      } 
    }
    

    /// <summary>
    /// While dragging with the left button, every cell the pointer enters is painted, but only if
    /// the press began inside the grid.
    /// </summary>
    private void pictureBox1_MouseMove(object sender, MouseEventArgs e) {
      if (e.Button != MouseButtons.Left) return; 
      
      int px = e.X / _paintStep; 
      int py = e.Y / _paintStep; 
      if (px >= 0 && px < _movie.Width && py >= 0 && py < _movie.Height) {
        if (_px != -1 && _py != -1) { 

          _picture.Pins[px, py] = optDraw.Checked;

          DoClone(px, py); 

          pictureBox1.Invalidate();
        }
      }
    }

    

    //perform cloning, if cloning option is anabled 
    private void DoClone(int px, int py) {
      // Fixed steps of 2 columns and 4 rows, matching the texts of the clone checkboxes.
      int w = 2; //horizontal clone width; 
      int h = 4; //vertikal clone height;

      // Diagonal cloning overrides the other two options; horizontal and vertical can both apply
      // on the same click.
      if (chkMouseClickClonesDiagonal.Checked) { 
        _picture.CloneDiagonal(px, py, w, h);
      }
      else {
        if (chkMouseClickClonesHorizonal.Checked) _picture.CloneHorizontal(px, py, w);
        if (chkMouseClickClonesVertikal.Checked  ) _picture.CloneVertical(px, py, h);
      }
    }


    

    /// <summary>
    /// Dispatches by reference to the same handlers the buttons use. Only items created with eh
    /// reach here, so the "Move" and "Resolution" parents never do.
    /// </summary>
    private void MenuItem_Click(object sender, EventArgs e) {
      if (sender == _miClear) {
        this.btnClear_Click(null, null);
      }
      else if (sender == _miAllOn) {
        this.btnAllOn_Click(null, null);
      }
      else if (sender == _miInvert) {
        this.btnInvert_Click(null, null);
      }
      else if (sender == _miMoveLeft) {
        this.btnMoveLeft_Click(null, null);
      }
      else if (sender == _miMoveUp) {
        this.btnMoveUp_Click(null, null);
      }
      else if (sender == _miMoveRight) {
        this.btnMoveRight_Click(null, null);
      }
      else if (sender == _miMoveDown) {
        this.btnMoveDown_Click(null, null);
      }
      else if (sender == _miCopy) {
        this.btnCopy_Click(null, null);
      }
      else if (sender == _miPaste) {
        this.btnPaste_Click(null, null);
      }
      else if (sender == _miPaintStep06) {
        // Changing the step rescales the grid at once, and mouse mapping uses the new step on the
        // next event.
        _paintStep = 6;
        pictureBox1.Invalidate();
      }
      else if (sender == _miPaintStep08) {
        _paintStep = 8;
        pictureBox1.Invalidate();
      }
      else if (sender == _miPaintStep10) { 
        _paintStep = 10;
        pictureBox1.Invalidate();
      }
      else if (sender == _miPaintStep20) { 
        _paintStep = 20;
        pictureBox1.Invalidate();
      }
      else {
        Debug.Print("MenuItem_Click: {0}", sender.ToString()); 
      }
    }

    

    /// <summary>
    /// Enabled only for size nodes, so _size is the collection's own PinSize here. The selected
    /// size node stays selected, and expanding it shows the new movie.
    /// </summary>
    private void btnPinMovieNew_Click(object sender, EventArgs e) {
      PinMovieCollection movies = _size.Movies;
      _movie = new PinMovie(movies, "New Movie", _size.Width, _size.Height); 
      movies.Add(_movie); 
      
      btnRefresh_Click(null, null);
      tv.SelectedNode.Expand(); 
    }

    

    private void btnPinPictureNew_Click(object sender, EventArgs e) {
      // New pictures start with Time 100. When a picture node is selected, the new node appears as
      // its sibling under the same movie.
      _picture = new PinPicture(_movie, 100); 
      _movie.Pictures.Add(_picture); 
      
      btnRefresh_Click(null, null);
      tv.SelectedNode.Expand(); 
    }
    

    private void btnPinPictureSnapshot_Click(object sender, EventArgs e) {
      // The copy is appended at the end of the movie's picture list and becomes the current
      // _picture.
      PinPicture pictureCopy = _picture.Clone(); 
      _movie.Pictures.Add(pictureCopy); 
      _picture = pictureCopy;
      
      btnRefresh_Click(null, null);
      tv.SelectedNode.Expand(); 
    }
    

    /// <summary>
    /// Picture operations are reached only from the panel or the context menu, both available only
    /// with a picture selected; each one redraws afterwards.
    /// </summary>
    private void btnClear_Click(object sender, EventArgs e) {
      _picture.Clear(); 
      pictureBox1.Invalidate(); 
    }


    private void btnAllOn_Click(object sender, EventArgs e) {
      _picture.SetAllPins(); 
      pictureBox1.Invalidate(); 
    }


    private void btnInvert_Click(object sender, EventArgs e) {
      _picture.Invert(); 
      pictureBox1.Invalidate(); 
    }
    

    private void btnCopy_Click(object sender, EventArgs e) {
      if (_picture == null) return; 
      // Stores the picture's text form from ToText, which btnPaste_Click reads back through
      // FromText.
      Clipboard.SetData(DataFormats.Text, _picture.ToText());
    }

    private void btnPaste_Click(object sender, EventArgs e) {
      if (_picture == null) return;
      // Clipboard content that is not a string yields null through "as", so the picture is left
      // unchanged.
      string text = Clipboard.GetData(DataFormats.Text) as string;
      if (text != null) {
        _picture.FromText(text);
        pictureBox1.Invalidate(); 
      }
    }

    
    /// <summary>
    /// Disables the horizontal and vertical boxes while diagonal is checked because DoClone ignores
    /// them then; their Checked values are kept for when diagonal is turned off.
    /// </summary>
    private void chkMouseClickClonesDiagonal_CheckedChanged(object sender, EventArgs e) {
      if (chkMouseClickClonesDiagonal.Checked) {
        chkMouseClickClonesHorizonal.Enabled = false; 
        chkMouseClickClonesVertikal.Enabled = false; 
      }
      else {
        chkMouseClickClonesHorizonal.Enabled = true; 
        chkMouseClickClonesVertikal.Enabled = true; 
      }
    }

    /// <summary>
    /// Shifts the pins of the current picture through PinPicture and redraws; the other three move
    /// handlers follow the same pattern.
    /// </summary>
    private void btnMoveUp_Click(object sender, EventArgs e) {
      _picture.MoveUp(); 
      pictureBox1.Invalidate(); 
    }

    private void btnMoveLeft_Click(object sender, EventArgs e) {
      _picture.MoveLeft(); 
      pictureBox1.Invalidate(); 
    }

    private void btnMoveDown_Click(object sender, EventArgs e) {
      _picture.MoveDown(); 
      pictureBox1.Invalidate(); 
    }

    private void btnMoveRight_Click(object sender, EventArgs e) {
      _picture.MoveRight(); 
      pictureBox1.Invalidate(); 
    }
    
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    
    /// <summary>
    /// Builds and lays out the controls and wires the events. Both label-edit events go to
    /// tv_LabelEdit, and the picture box receives Paint and all three mouse events.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblTime = new System.Windows.Forms.Label();
      this.txtPinPictureTime = new System.Windows.Forms.TextBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.btnClear = new System.Windows.Forms.Button();
      this.tv = new System.Windows.Forms.TreeView();
      this.btnPinMovieNew = new System.Windows.Forms.Button();
      this.btnPinPictureNew = new System.Windows.Forms.Button();
      this.btnRefresh = new System.Windows.Forms.Button();
      this.btnAllOn = new System.Windows.Forms.Button();
      this.btnCopy = new System.Windows.Forms.Button();
      this.btnPaste = new System.Windows.Forms.Button();
      this.chkMouseClickClonesHorizonal = new System.Windows.Forms.CheckBox();
      this.chkMouseClickClonesVertikal = new System.Windows.Forms.CheckBox();
      this.chkMouseClickClonesDiagonal = new System.Windows.Forms.CheckBox();
      this.btnMoveUp = new System.Windows.Forms.Button();
      this.btnMoveDown = new System.Windows.Forms.Button();
      this.btnMoveRight = new System.Windows.Forms.Button();
      this.btnMoveLeft = new System.Windows.Forms.Button();
      this.pnlPinPicture = new System.Windows.Forms.Panel();
      this.btnPinPictureSnapshot = new System.Windows.Forms.Button();
      this.optDraw = new System.Windows.Forms.RadioButton();
      this.optRubber = new System.Windows.Forms.RadioButton();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.pnlPinPicture.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblTime
      // 
      this.lblTime.Location = new System.Drawing.Point(3, 33);
      this.lblTime.Name = "lblTime";
      this.lblTime.Size = new System.Drawing.Size(53, 15);
      this.lblTime.TabIndex = 36;
      this.lblTime.Text = "Time:";
      this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // txtPinPictureTime
      // 
      this.txtPinPictureTime.Location = new System.Drawing.Point(62, 31);
      this.txtPinPictureTime.Name = "txtPinPictureTime";
      this.txtPinPictureTime.Size = new System.Drawing.Size(38, 20);
      this.txtPinPictureTime.TabIndex = 2;
      // 
      // pictureBox1
      // 
      this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pictureBox1.Location = new System.Drawing.Point(244, 70);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(885, 449);
      this.pictureBox1.TabIndex = 37;
      this.pictureBox1.TabStop = false;
      this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
      this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
      this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
      this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
      // 
      // btnClear
      // 
      this.btnClear.Image = global::Ralnetec.ZALBEVIO.Resources.Eraser;
      this.btnClear.Location = new System.Drawing.Point(126, 30);
      this.btnClear.Name = "btnClear";
      this.btnClear.Size = new System.Drawing.Size(100, 23);
      this.btnClear.TabIndex = 4;
      this.btnClear.Text = "Clear all";
      this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnClear.UseVisualStyleBackColor = true;
      this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
      // 
      // tv
      // 
      this.tv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.tv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tv.FullRowSelect = true;
      this.tv.HideSelection = false;
      this.tv.Indent = 15;
      this.tv.LabelEdit = true;
      this.tv.Location = new System.Drawing.Point(12, 70);
      this.tv.Name = "tv";
      this.tv.Size = new System.Drawing.Size(226, 449);
      this.tv.TabIndex = 0;
      this.tv.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_LabelEdit);
      this.tv.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_LabelEdit);
      this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
      this.tv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tv_KeyDown);
      // 
      // btnPinMovieNew
      // 
      this.btnPinMovieNew.Image = global::Ralnetec.ZALBEVIO.Resources.Movie;
      this.btnPinMovieNew.Location = new System.Drawing.Point(12, 12);
      this.btnPinMovieNew.Name = "btnPinMovieNew";
      this.btnPinMovieNew.Size = new System.Drawing.Size(110, 23);
      this.btnPinMovieNew.TabIndex = 4;
      this.btnPinMovieNew.Text = "New Movie";
      this.btnPinMovieNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnPinMovieNew.UseVisualStyleBackColor = true;
      this.btnPinMovieNew.Click += new System.EventHandler(this.btnPinMovieNew_Click);
      // 
      // btnPinPictureNew
      // 
      this.btnPinPictureNew.Image = global::Ralnetec.ZALBEVIO.Resources.Picture;
      this.btnPinPictureNew.Location = new System.Drawing.Point(128, 12);
      this.btnPinPictureNew.Name = "btnPinPictureNew";
      this.btnPinPictureNew.Size = new System.Drawing.Size(110, 23);
      this.btnPinPictureNew.TabIndex = 4;
      this.btnPinPictureNew.Text = "New Picture";
      this.btnPinPictureNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnPinPictureNew.UseVisualStyleBackColor = true;
      this.btnPinPictureNew.Click += new System.EventHandler(this.btnPinPictureNew_Click);
      // 
      // btnRefresh
      // 
      this.btnRefresh.Location = new System.Drawing.Point(12, 41);
      this.btnRefresh.Name = "btnRefresh";
      this.btnRefresh.Size = new System.Drawing.Size(110, 23);
      this.btnRefresh.TabIndex = 4;
      this.btnRefresh.Text = "Refresh";
      this.btnRefresh.UseVisualStyleBackColor = true;
      this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
      // 
      // btnAllOn
      // 
      this.btnAllOn.Location = new System.Drawing.Point(126, 0);
      this.btnAllOn.Name = "btnAllOn";
      this.btnAllOn.Size = new System.Drawing.Size(100, 23);
      this.btnAllOn.TabIndex = 4;
      this.btnAllOn.Text = "All on";
      this.btnAllOn.UseVisualStyleBackColor = true;
      this.btnAllOn.Click += new System.EventHandler(this.btnAllOn_Click);
      // 
      // btnCopy
      // 
      this.btnCopy.Location = new System.Drawing.Point(468, -1);
      this.btnCopy.Name = "btnCopy";
      this.btnCopy.Size = new System.Drawing.Size(120, 23);
      this.btnCopy.TabIndex = 4;
      this.btnCopy.Text = "Copy to clipboard";
      this.btnCopy.UseVisualStyleBackColor = true;
      this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
      // 
      // btnPaste
      // 
      this.btnPaste.Location = new System.Drawing.Point(468, 28);
      this.btnPaste.Name = "btnPaste";
      this.btnPaste.Size = new System.Drawing.Size(120, 23);
      this.btnPaste.TabIndex = 4;
      this.btnPaste.Text = "Paste from clipboard";
      this.btnPaste.UseVisualStyleBackColor = true;
      this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
      // 
      // chkMouseClickClonesHorizonal
      // 
      this.chkMouseClickClonesHorizonal.Location = new System.Drawing.Point(594, 16);
      this.chkMouseClickClonesHorizonal.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.chkMouseClickClonesHorizonal.Name = "chkMouseClickClonesHorizonal";
      this.chkMouseClickClonesHorizonal.Size = new System.Drawing.Size(220, 17);
      this.chkMouseClickClonesHorizonal.TabIndex = 38;
      this.chkMouseClickClonesHorizonal.Text = "Mouse Click clones horizontal (2 steps)";
      this.chkMouseClickClonesHorizonal.UseVisualStyleBackColor = true;
      // 
      // chkMouseClickClonesVertikal
      // 
      this.chkMouseClickClonesVertikal.Location = new System.Drawing.Point(594, 33);
      this.chkMouseClickClonesVertikal.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.chkMouseClickClonesVertikal.Name = "chkMouseClickClonesVertikal";
      this.chkMouseClickClonesVertikal.Size = new System.Drawing.Size(220, 17);
      this.chkMouseClickClonesVertikal.TabIndex = 38;
      this.chkMouseClickClonesVertikal.Text = "Mouse Click clones vertical (4 steps)";
      this.chkMouseClickClonesVertikal.UseVisualStyleBackColor = true;
      // 
      // chkMouseClickClonesDiagonal
      // 
      this.chkMouseClickClonesDiagonal.Location = new System.Drawing.Point(594, -1);
      this.chkMouseClickClonesDiagonal.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
      this.chkMouseClickClonesDiagonal.Name = "chkMouseClickClonesDiagonal";
      this.chkMouseClickClonesDiagonal.Size = new System.Drawing.Size(220, 17);
      this.chkMouseClickClonesDiagonal.TabIndex = 38;
      this.chkMouseClickClonesDiagonal.Text = "Mouse Click clones diagonal (2x4 steps)";
      this.chkMouseClickClonesDiagonal.UseVisualStyleBackColor = true;
      this.chkMouseClickClonesDiagonal.CheckedChanged += new System.EventHandler(this.chkMouseClickClonesDiagonal_CheckedChanged);
      // 
      // btnMoveUp
      // 
      this.btnMoveUp.Image = global::Ralnetec.ZALBEVIO.Resources.Up;
      this.btnMoveUp.Location = new System.Drawing.Point(408, -1);
      this.btnMoveUp.Name = "btnMoveUp";
      this.btnMoveUp.Size = new System.Drawing.Size(24, 24);
      this.btnMoveUp.TabIndex = 4;
      this.btnMoveUp.UseVisualStyleBackColor = true;
      this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
      // 
      // btnMoveDown
      // 
      this.btnMoveDown.Image = global::Ralnetec.ZALBEVIO.Resources.Down;
      this.btnMoveDown.Location = new System.Drawing.Point(408, 27);
      this.btnMoveDown.Name = "btnMoveDown";
      this.btnMoveDown.Size = new System.Drawing.Size(24, 24);
      this.btnMoveDown.TabIndex = 4;
      this.btnMoveDown.UseVisualStyleBackColor = true;
      this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
      // 
      // btnMoveRight
      // 
      this.btnMoveRight.Image = global::Ralnetec.ZALBEVIO.Resources.Right;
      this.btnMoveRight.Location = new System.Drawing.Point(438, 26);
      this.btnMoveRight.Name = "btnMoveRight";
      this.btnMoveRight.Size = new System.Drawing.Size(24, 24);
      this.btnMoveRight.TabIndex = 4;
      this.btnMoveRight.UseVisualStyleBackColor = true;
      this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click);
      // 
      // btnMoveLeft
      // 
      this.btnMoveLeft.Image = global::Ralnetec.ZALBEVIO.Resources.Left;
      this.btnMoveLeft.Location = new System.Drawing.Point(378, 27);
      this.btnMoveLeft.Name = "btnMoveLeft";
      this.btnMoveLeft.Size = new System.Drawing.Size(24, 24);
      this.btnMoveLeft.TabIndex = 4;
      this.btnMoveLeft.UseVisualStyleBackColor = true;
      this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
      // 
      // pnlPinPicture
      // 
      this.pnlPinPicture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlPinPicture.Controls.Add(this.optRubber);
      this.pnlPinPicture.Controls.Add(this.optDraw);
      this.pnlPinPicture.Controls.Add(this.btnClear);
      this.pnlPinPicture.Controls.Add(this.chkMouseClickClonesDiagonal);
      this.pnlPinPicture.Controls.Add(this.btnPinPictureSnapshot);
      this.pnlPinPicture.Controls.Add(this.txtPinPictureTime);
      this.pnlPinPicture.Controls.Add(this.chkMouseClickClonesVertikal);
      this.pnlPinPicture.Controls.Add(this.lblTime);
      this.pnlPinPicture.Controls.Add(this.chkMouseClickClonesHorizonal);
      this.pnlPinPicture.Controls.Add(this.btnMoveUp);
      this.pnlPinPicture.Controls.Add(this.btnMoveDown);
      this.pnlPinPicture.Controls.Add(this.btnMoveRight);
      this.pnlPinPicture.Controls.Add(this.btnMoveLeft);
      this.pnlPinPicture.Controls.Add(this.btnAllOn);
      this.pnlPinPicture.Controls.Add(this.btnPaste);
      this.pnlPinPicture.Controls.Add(this.btnCopy);
      this.pnlPinPicture.Location = new System.Drawing.Point(244, 12);
      this.pnlPinPicture.Name = "pnlPinPicture";
      this.pnlPinPicture.Size = new System.Drawing.Size(885, 52);
      this.pnlPinPicture.TabIndex = 39;
      // 
      // btnPinPictureSnapshot
      // 
      this.btnPinPictureSnapshot.Image = global::Ralnetec.ZALBEVIO.Resources.Snapshot;
      this.btnPinPictureSnapshot.Location = new System.Drawing.Point(0, 0);
      this.btnPinPictureSnapshot.Name = "btnPinPictureSnapshot";
      this.btnPinPictureSnapshot.Size = new System.Drawing.Size(100, 23);
      this.btnPinPictureSnapshot.TabIndex = 4;
      this.btnPinPictureSnapshot.Text = "New Copy";
      this.btnPinPictureSnapshot.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnPinPictureSnapshot.UseVisualStyleBackColor = true;
      this.btnPinPictureSnapshot.Click += new System.EventHandler(this.btnPinPictureSnapshot_Click);
      // 
      // optDraw
      // 
      this.optDraw.Checked = true;
      this.optDraw.Location = new System.Drawing.Point(232, 16);
      this.optDraw.Name = "optDraw";
      this.optDraw.Size = new System.Drawing.Size(140, 17);
      this.optDraw.TabIndex = 39;
      this.optDraw.TabStop = true;
      this.optDraw.Text = "Pencil (set pins)";
      this.optDraw.UseVisualStyleBackColor = true;
      // 
      // optRubber
      // 
      this.optRubber.Location = new System.Drawing.Point(232, 34);
      this.optRubber.Name = "optRubber";
      this.optRubber.Size = new System.Drawing.Size(140, 17);
      this.optRubber.TabIndex = 40;
      this.optRubber.Text = "Rubber (clear pins)";
      this.optRubber.UseVisualStyleBackColor = true;
      // 
      // PinMovieConfigurator
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1141, 531);
      this.Controls.Add(this.pnlPinPicture);
      this.Controls.Add(this.tv);
      this.Controls.Add(this.btnPinPictureNew);
      this.Controls.Add(this.btnPinMovieNew);
      this.Controls.Add(this.btnRefresh);
      this.Controls.Add(this.pictureBox1);
      this.KeyPreview = true;
      this.MinimumSize = new System.Drawing.Size(930, 500);
      this.Name = "PinMovieConfigurator";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Pin Movie Configurator";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PinMovieDialog_FormClosed);
      this.Load += new System.EventHandler(this.Form_Load);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.pnlPinPicture.ResumeLayout(false);
      this.pnlPinPicture.PerformLayout();
      this.ResumeLayout(false);

    }
    
	}
}
