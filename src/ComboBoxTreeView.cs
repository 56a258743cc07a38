/*
 * Acts as a combo box whose list is a TreeView hosted in a ToolStripDropDown. Top-level nodes act
 * as groups, their direct children are the items, and an item's Tag holds the DeviceType that
 * SelectedItem returns. Clicks, F4 and Alt+Down open the list through OnMouseDown. Picking a
 * tagged node raises SelectedItemChanged, closes the list and repaints the chosen node's text.
 * While the list is closed, the arrow keys and the mouse wheel step between items through
 * SelectNode and MoveNode. DropDown_Closed records when the list closed, and OnMouseDown ignores
 * requests that come within 10 ms of it.
 */
using System.Collections;       // ArrayList
using System.ComponentModel;    // Description, Category, SettingsBindable, DesignerSerializationVisibility, DefaultEvent, DefaultValue, Designer
using System.Drawing;           // Size, Point, SolidBrush, Rectangle, Brush, Color
using System.Windows.Forms;     // Control, TreeView, TreeNode
using System.Security.Permissions;
using System;

namespace Ralnetec.ZALBEVIO {

   [ToolboxBitmap(typeof(ComboBox))]
   [Description("ComboBox to select devices from a TreeView")]
   [DefaultEvent("SelectedItemChanged")]
   [Designer(typeof(ComboBoxTreeViewDesigner))]
   public class ComboBoxTreeView : Control
   {
      /// <summary>
      /// Step direction for SelectNode and MoveNode: Inc moves towards later nodes, Dec towards
      /// earlier ones.
      /// </summary>
      protected enum Direction
      {
          Inc = 1,
          Dec = -1
      }

      #region Event

      [Description("Tritt ein, wenn ein Gerät (Knoten) ausgewählt wurde")]
      [Category("Action")]
      public event System.EventHandler SelectedItemChanged;

      #endregion

      #region Internal Variables

      /// <summary>
      /// Tracks the drop-down state for key handling; the DroppedDown setter, OnMouseDown and the
      /// drop-down's own Closed event write it.
      /// </summary>
      protected bool _dropedDown;
      /// <summary>
      /// Set once to a third of the primary screen's working-area height, e.g. 1040 pixels gives
      /// 346 by integer division.
      /// </summary>
      protected int _dropDownHeight;

      protected ToolStripDropDown dropDown;
      protected TreeView tv;

      #endregion

      #region External Variables
      
      /// <summary>
      /// The tree's own node collection, so callers fill the drop-down by adding group and item
      /// nodes here.
      /// </summary>
      public readonly TreeNodeCollection Nodes;
      /// <summary>
      /// Time of the last drop-down close; it starts at DateTime.MinValue, so the first open
      /// request passes the 10 ms check.
      /// </summary>
      private DateTime _dtDropDownClosed;

      #endregion

      #region Constructor
      
      public ComboBoxTreeView()
      {
         this.Size = new Size(121, 21);
         // Defaults
         _dropedDown = false;
         _dropDownHeight = Screen.PrimaryScreen.WorkingArea.Height / 3;
         
         // defines the dropdown.
         tv = new TreeView();
         tv.Location = new Point(0, 21);
         // At construction Height is 21, so this height is 0; OnMouseDown resizes the tree before
         // every showing.
         tv.Size = new Size(Width, Height - 21);
         tv.BorderStyle = BorderStyle.None;
         tv.Visible = true;
         // Keeps the chosen node highlighted while the tree does not have focus.
         tv.HideSelection = false;
         tv.FullRowSelect = true;
         tv.BackColor = this.BackColor;
         tv.PathSeparator = " ";
         tv.NodeMouseClick += new TreeNodeMouseClickEventHandler(Tv_NodeMouseClick);
         tv.KeyDown += new KeyEventHandler(Tv_KeyDown);
         tv.AfterSelect += new TreeViewEventHandler(Tv_AfterSelect);
         tv.LostFocus += new System.EventHandler(Tv_LostFocus);

         // assign the external node colection
         Nodes = tv.Nodes;

         // tell the control which color to use.
         this.BackColor = SystemColors.ControlLight;

         // setup the dropdown object
         dropDown = new ToolStripDropDown();
         dropDown.DropShadowEnabled = true;
         dropDown.Visible = false;
         dropDown.Closed += new ToolStripDropDownClosedEventHandler(DropDown_Closed);

         // add the tv as a host to the dropdown object.
         ToolStripControlHost host = new ToolStripControlHost(tv);
         // Mono gives the hosted tree the drop-down's larger font when it opens but keeps the node
         // widths measured in the old one, so the group names wrap: keep the tree's font.
         host.Font = tv.Font;
         dropDown.Items.Add(host);
      }

      #endregion

      #region Misc.Handler

      private void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
      {
         _dtDropDownClosed = DateTime.Now;
         _dropedDown = false;
      }

      /// <summary>
      /// Routes the tree's focus loss to this control's OnLostFocus, which closes the drop-down
      /// when it is open and repaints.
      /// </summary>
      private void Tv_LostFocus(object sender, EventArgs e)
      {
         OnLostFocus(null);
      }

      /// <summary>
      /// A selected node whose Tag is not a DeviceType makes SelectedItem null, so nothing is
      /// raised and the list stays open.
      /// </summary>
      private void Tv_AfterSelect(object sender, TreeViewEventArgs e)
      {
         if (SelectedItem == null)
            return;

         OnSelectedItemChanged(EventArgs.Empty);

         dropDown.Close();
         Invalidate();
      }

      private void Tv_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
      {
         if (e.Button != MouseButtons.Left)
            return;
         if (e.Node == null)
            return;
         // Clicks on top-level nodes leave the list open, as do non-left clicks and clicks that
         // hit no node.
         if (e.Node.Level == 0)
            return;

         // Closes the drop-down, also when the clicked item was already selected.
         DroppedDown = false;
         Invalidate();
      }

      private void Tv_KeyDown(object sender, KeyEventArgs e)
      {
         // Keys pressed inside the open tree reach this control's OnKeyDown, so F4 and the other
         // shortcuts also work there.
         OnKeyDown(e);
      }

      protected virtual void OnSelectedItemChanged(EventArgs e)
      {
         if (SelectedItemChanged != null)
         {
            SelectedItemChanged(this, e);
         }
      }
      #endregion

      #region Properties

      /// <summary>
      /// Get/Set the Selected Item in TreeView
      /// </summary>
      [Bindable(false)]
      [EditorBrowsable(EditorBrowsableState.Always)]
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public DeviceType SelectedItem
      {
         get
         {
            if (tv.SelectedNode == null)
               return null;
            // Returns null both when nothing is selected and when the selected node's Tag is not a
            // DeviceType.
            return tv.SelectedNode.Tag as DeviceType;
         }
         set
         {
            if (value==null)
            {
               tv.SelectedNode = null;
            }
            else
            {
               // Only the item nodes collected by GetAllNodes are searched, and Tag is matched by
               // reference; with no match the previous selection remains.
               foreach (TreeNode tn in GetAllNodes())
               {
                  if (tn.Tag == value)
                  {
                     tv.SelectedNode = tn;
                     break;
                  }
               }
            }
            // Raised for every assignment, whether or not a node matched. Changing tv.SelectedNode
            // above also runs Tv_AfterSelect, which raises the event itself when the new node has
            // a DeviceType and closes the drop-down.
            OnSelectedItemChanged(EventArgs.Empty);
            Invalidate();
         }
      }

      [Bindable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public override Color BackColor
      {
         get 
         {
            return base.BackColor;
         }
         set 
         {
            base.BackColor = value;
            // Keeps the hosted tree the same colour as the control's face.
            tv.BackColor = value;
         }
      }

      [Bindable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public override string Text
      {
         get 
         {
            return base.Text;
         }
         set 
         {
            base.Text = value;
         }
      }

      [Bindable(false)]
      [EditorBrowsable(EditorBrowsableState.Always)]
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public bool DroppedDown
      {
         get
         { 
            return _dropedDown;
         }
         // Assigning true shows the drop-down when the last close was more than 10 ms ago;
         // assigning false closes it.
         set
         {
            if (value)
               OnMouseDown(null);
            else
               dropDown.Close();
            _dropedDown = value;
         }
      }

      #endregion

      #region Methods

      /// <summary>
      /// Starts from the selected node, or from the first root when nothing is selected, and steps
      /// with MoveNode until it reaches a level-1 item. If MoveNode runs off either end, the
      /// selection is left unchanged. With groups A{a1,a2} and B{b1}, Inc from a2 goes to B and
      /// then into b1, and Dec from b1 goes to A and then to its last child a2.
      /// </summary>
      protected void SelectNode(ComboBoxTreeView.Direction dir)
      {
         TreeNode tn = tv.SelectedNode;
         if (tn == null)
         {
            if (tv.Nodes.Count == 0)
               return;
            tn = tv.Nodes[0];
         }

         while (true)
         {
            tn = MoveNode(tn, dir);
            if (tn == null)
               return;
            if (tn.Level == 1)
               break;
         }
         tv.SelectedNode = tn;
         Invalidate();
      }

      /// <summary>
      /// Written for a two-level tree. A leaf moves to its sibling, or past the end to its parent's
      /// sibling; a node with children moves to its first child for Inc or its last child for Dec.
      /// Null means there is nowhere further to go, e.g. Inc from the last item of the last group.
      /// </summary>
      protected TreeNode MoveNode(TreeNode tn, ComboBoxTreeView.Direction dir)
      {
         if (tn.Nodes.Count == 0)
         {
            if (dir == ComboBoxTreeView.Direction.Inc)
            {
               if (tn.NextNode == null)
               {
                  return tn.Parent == null ? null : tn.Parent.NextNode;
               }
               else
               {
                  return tn.NextNode;
               }
            }
            else 
            {
               if (tn.PrevNode == null)
               {
                  return tn.Parent == null ? null : tn.Parent.PrevNode;
               }
               else
               {
                  return tn.PrevNode;
               }
            }
         }
         else
         {
            if (dir == ComboBoxTreeView.Direction.Inc)
            {
               return tn.FirstNode;
            }
            else 
            {
               return tn.LastNode;
            }
         }
      }

      /// <summary>
      /// Returns the level-1 item nodes in tree order; top-level groups and anything below level 1
      /// are left out.
      /// </summary>
      public ArrayList GetAllNodes()
      {
         ArrayList list = new ArrayList();

         AddNodes(list, tv.Nodes);

         return list;
      }

      protected void AddNodes(ArrayList list, TreeNodeCollection nodes )
      {
         foreach (TreeNode tn in nodes)
         {
            if (tn.Level == 0)
            {
               AddNodes(list, tn.Nodes);
            }
            else
            {
               list.Add(tn);
            }
         }
      }

      #endregion

      #region On Evnts

      /// <summary>
      /// The MouseWheel Action for selecting other nodes.
      /// </summary>
      /// <param name="e"></param>
      protected override void OnMouseWheel(MouseEventArgs e)
      {
         // Ignored while a mouse button is held; rolling towards the user (negative Delta) selects
         // the next item, and rolling away selects the previous one.
         if (e.Button != MouseButtons.None)
            return;
         if (e.Delta < 0)
            this.SelectNode(ComboBoxTreeView.Direction.Inc);
         else
            this.SelectNode(ComboBoxTreeView.Direction.Dec);
      }

      public bool IsDropDown
      {
         get 
         {
            // True only while the drop-down is visible and ToolStripDropDown.IsDropDown holds.
            if (!dropDown.Visible)
               return false;
            return dropDown.IsDropDown;
         }
      }

      protected override void OnMouseDown(MouseEventArgs e)
      {
         // The event arguments are not read, so keyboard paths and DroppedDown pass null; a
         // request within 10 ms of the last close is ignored.
         double dt = DateTime.Now.Subtract(_dtDropDownClosed).TotalMilliseconds;
         if (dt > 10)
         {
            // The tree is made two pixels narrower than the control and a fixed 300 pixels tall,
            // then shown at the control's bottom-left corner and given focus so keys go to it.
            tv.Width = this.Width - 2;
            tv.Height = 300;
            dropDown.Show(this, new Point(0, this.Height));
            tv.Focus();
            // Mono selects the tree's node when it first shows it, which closes it again at once.
            _dropedDown = dropDown.Visible;
         }
      }

      protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
      {
         // While closed, arrow keys are taken before the base key handling, passed to OnKeyDown
         // with the current modifiers and reported as handled; while open they go on to the base
         // handling.
         if (!_dropedDown)
         {
            switch (keyData)
            {
               case Keys.Up:
               case Keys.Down:
               case Keys.Left:
               case Keys.Right:
                  KeyEventArgs e = new KeyEventArgs(keyData|ModifierKeys);
                  OnKeyDown(e);
                  return true;
            }
         }
         return base.ProcessCmdKey(ref msg, keyData);
      }
        
      protected override void OnKeyDown(KeyEventArgs e)
      {
         if (e.KeyCode == Keys.F4)
         {
            OnMouseDown(null);
         }
         else if (e.KeyCode == Keys.Down && e.Alt)
         {
            OnMouseDown(null);
         }
         else if (e.KeyCode == Keys.Escape)
         {
            if (_dropedDown)
               OnMouseDown(null);
         }
         else if (e.KeyCode == Keys.Enter)
         {
            if (_dropedDown)
               OnMouseDown(null);
         }
         else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
         {
            // Down/Right step forward and Up/Left step back only while the list is closed.
            if (!_dropedDown)
            {
               SelectNode(ComboBoxTreeView.Direction.Inc);
               Invalidate();
            }
         }
         else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)
         {
            if (!_dropedDown)
            {
               this.SelectNode(ComboBoxTreeView.Direction.Dec);
               Invalidate();
            }
         }
      }

      protected override void OnGotFocus(EventArgs e)
      {
         base.OnGotFocus(e);
         // Repaints so that OnPaint adds the focus rectangle, or drops it on focus loss.
         Invalidate();
      }

      protected override void OnLostFocus(EventArgs e)
      {
         base.OnLostFocus(e);
         if (DroppedDown)
         {
            DroppedDown = false;
         }
         Invalidate();
      }

      protected override void OnSizeChanged(EventArgs e)
      {
         base.OnSizeChanged(e);
         Invalidate();
      }

      #endregion

      #region Rendering

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);

         Graphics g = e.Graphics;
         // The frame is drawn 21 pixels tall whatever the control's height, so anything below it
         // stays in BackColor.
         g.Clear(this.BackColor);

         // The visual-style path draws the frame, an 18-pixel button at the right edge, then
         // refills the interior with BackColor before the text. With Width 121 the button spans x
         // 103 to 121 and the fill spans x 1 to 104.
         if (ComboBoxRenderer.IsSupported)
         {
            // Text
            string s = null;
            if (tv.SelectedNode != null)
            {
               s = tv.SelectedNode.Text;
            }

            // Rahmen
            ComboBoxRenderer.DrawTextBox(g, new Rectangle(0,0, Width, 21), System.Windows.Forms.VisualStyles.ComboBoxState.Normal);

            // DropDown Button
            ComboBoxRenderer.DrawDropDownButton(g, new Rectangle(Width-18, 0, 18, 21), System.Windows.Forms.VisualStyles.ComboBoxState.Normal);

            // Loescht den Text
            g.FillRectangle(new SolidBrush(BackColor), new Rectangle(1, 1, Width-18, 19));

            // Text
            TextRenderer.DrawText(g, s, this.Font, new Rectangle(0,0, Width, 21), this.ForeColor, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
         }
         else
         {
            // Without visual styles (Mono) the same parts are drawn with ControlPaint.
            ControlPaint.DrawBorder3D(g, new Rectangle(0, 0, Width, 21), Border3DStyle.Sunken);
            ControlPaint.DrawComboButton(g, new Rectangle(Width - 18, 2, 16, 17), ButtonState.Normal);
            string s = tv.SelectedNode != null ? tv.SelectedNode.Text : null;
            // The text box starts at x 2 and ends 18 pixels before the right edge, clear of the
            // button.
            TextRenderer.DrawText(g, s, this.Font, new Rectangle(2, 0, Width - 20, 21), this.ForeColor, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
         }

         if (this.Focused)
         {
            // The focus rectangle is Width - 25 wide: with Width 121 it runs from x 2 to 98, short
            // of the button.
            ControlPaint.DrawFocusRectangle(g, new Rectangle(2, 2, Width-21-4, 17));
         }
      }
      #endregion
   }

}
