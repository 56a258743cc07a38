/*
 * Shows a 16×16 status icon, Resources.Exists when Checked is true and Resources.Delete otherwise,
 * with an optional label to its right. Both property setters repaint only when the value actually
 * changes, and OnPaint reads the same two fields, so the picture follows the last assignment.
 */
using System.ComponentModel;    // Description, Category
using System.Drawing;           // Size, Image
using System.Windows.Forms;     // Control


namespace Ralnetec.ZALBEVIO 
{
   public class CheckImage : Control
   {
      #region Properties

      protected bool _checked;

      protected string _text;

      #endregion

      #region Constructor

      public CheckImage()
      {
         this.DoubleBuffered = true;
         this.Size = new Size(16, 16);
      }

      #endregion

      #region Properties

      [Description("Exists the file or directory")]
      [Category("Appearance")]
      public bool Checked
      {
         get {return _checked;}
         set 
         {
            if (_checked == value)
               return;
            _checked = value;
            Invalidate();
         }
      }

      [Description("Null or the text to show")]
      [Category("Appearance")]
      [SettingsBindable(true)]
      public override string Text
      {
         get {return _text;}
         set
         {
            if (_text != value)
            {
               _text = value;
               Invalidate();
            }
         }
      }

      #endregion

      #region Rendering

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint (e);

         Graphics gr = e.Graphics;

         Image img;
         if (_checked)
            img = Resources.Exists;
         else
            img = Resources.Delete;

         // The icon is drawn one pixel down from the top at a fixed 16×16, whatever the control's
         // Size is.
         gr.DrawImage(img, 0, 1, 16, 16);

         // A null label skips all text drawing and leaves just the icon.
         if (_text != null)
         {
            Font font = Parent.Font;
            Brush br = new SolidBrush(SystemColors.ControlText);
            SizeF sf = gr.MeasureString(_text, font);
            float textX = 16+1;
            // Text starts one pixel right of the icon and is centred in the 16-pixel height: a
            // line measured 13 pixels tall gets textY = (16 - 13) / 2 = 1.5.
            float textY = (16-sf.Height) / 2;
            gr.DrawString(_text, font, br, textX, textY);
         }
      }
      #endregion
   }

}
