using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// ComboBox, which has the ability to select color
	/// </summary>
	[ToolboxBitmap(typeof(ComboBox))]
	[Description("ComboBox to select a color"), DefaultEvent("SelectedIndexChanged"), DefaultProperty("Items")]
	public class ColorComboBox : ComboBox
	{
		public ColorComboBox()
		{
			// DropDownList keeps the text read-only, so every selection is one of the KnownColor
			// items and the SelectedItem cast never sees free text.
			base.DropDownStyle = ComboBoxStyle.DropDownList;
			base.DrawMode = DrawMode.OwnerDrawFixed;

			// Items are filled only at run time; inside the Visual Studio designer the list stays
			// empty.
			if (Program.IsVisualStudio() == false)
			{
				foreach (KnownColor knownColor in Enum.GetValues(typeof(KnownColor)))
				{
					Items.Add(knownColor);
				}
				// Selected after the items exist, so the getter always has an item to cast.
				SelectedItem = KnownColor.Black;
			}
		}

		/// <summary>
		/// Draws color items into ComboBox
		/// </summary>
		/// <param name="e">Information about what to draw</param>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);
			e.DrawBackground();

			// Index is -1 when the box has no item to draw; only the background is painted then.
			if (!(e.Index < 0))
			{
				// Retrieve graphical object
				Graphics g = e.Graphics;

				// Get color of item to draw
				KnownColor knownColorValue = (KnownColor)Items[e.Index];
				Color drawColor = Color.FromKnownColor(knownColorValue);

				// Prepare drawing of colored rectangle
				Brush brsh = new SolidBrush(drawColor);
				// The swatch is 20 by 10 pixels at x 4, and the name starts at x 28, leaving a 4
				// pixel gap after the swatch.
				Rectangle rect = new Rectangle(4, e.Bounds.Y + 2, 20, 10);

				// Draw it
				g.FillRectangle(brsh, rect);
				g.DrawRectangle(new Pen(ForeColor), rect);
				g.DrawString(drawColor.Name, Font, new SolidBrush(ForeColor), 28, e.Bounds.Y + 1);
			}
		}

		/// <summary>
		/// Gets or sets currently selected item
		/// </summary>
		[Browsable(false),DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public new KnownColor SelectedItem
		{
			// Casts base.SelectedItem to KnownColor, so it relies on every item being a
			// KnownColor.
			get { return (KnownColor)base.SelectedItem; }
			set { base.SelectedItem = value; }
		}


		/// <summary>
		/// Hide properties that make no sense for that control
		/// for intellisense and / or designer
		/// </summary>
		[Browsable(false),DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public new ComboBox.ObjectCollection Items
		{
			get { return base.Items; }
		}

		/// <summary>
		/// These read-only shadows hide the setters, so callers cannot undo the DropDownList and
		/// OwnerDrawFixed settings made in the constructor.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public new ComboBoxStyle DropDownStyle
		{
			get { return base.DropDownStyle; }
		}

		[Browsable(false),DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public new DrawMode DrawMode
		{
			get { return base.DrawMode; }
		}

	}


}
