/*
 * Shows a live table of the windows in Program.Windows and a drawing of the keys in
 * Program.ComputerKeyboard. Each call to Timer_Tick refreshes the table by mark and sweep: every
 * window found in the list gets a row, stamped with the same timestamp, and rows not stamped in
 * that pass are then removed. The grid columns are built lazily on the first refresh. The keyboard
 * drawing is rebuilt only when the Draw button calls Create and invalidates the picture box, whose
 * Paint handler renders the keys.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Ralnetec.ZALBEVIO
{
	public partial class PageSystem : UserControl
	{
		protected TcpIpListenerStatus _status;

		public PageSystem()
		{
			InitializeComponent();

			// When Program.IsVisualStudio() is true, the label keeps its designer text "Windows:"
			// and no translations are registered.
			if (Program.IsVisualStudio()) return;

			Language.InitControl(this.lblWindows, "Fenster", "Ventana");
		}
		private void Page_Load(object sender, EventArgs e)
		{
		}
		public void Timer_Tick()
		{
			// While the page is hidden, ticks do nothing. The next tick after it becomes visible
			// brings the table up to date again.
			if (!this.Visible) return;

			DateTime now = DateTime.Now;

			RefreshGridView(now);

		}
		protected void RefreshGridView(DateTime timestamp)
		{
			DataGridView view = this.dgvWindows;
			// The columns are built only on the first refresh, when the grid has none. Later calls
			// skip this block. Each column gets English, German and Spanish header texts.
			if (view.Columns.Count == 0)
			{
				view.Columns.Clear();
				view.AddColumn(0, new DataGridViewTextBoxColumn(), typeof(Window), "Window", "Fenster", "Ventana",
					0, false, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft,
					false, false);
				view.AddColumn(1, new DataGridViewTextBoxColumn(), typeof(string), "Title", "Titel", "Título",
					150, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft,
					false, false);
				view.AddColumn(2, new DataGridViewCheckBoxColumn(), typeof(bool), "Visible", "Sichtbar", "Visible",
					50, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft,
					false, false);
				view.AddColumn(3, new DataGridViewCheckBoxColumn(), typeof(bool), "Top Level Window", "Hauptfenster", "Ventana principal",
					50, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft,
					false, false);
				view.AddColumn(4, new DataGridViewTextBoxColumn(), typeof(string), "File", "Datei", "Archivo",
					150, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft,
					false, false);
				view.AddColumn(5, new DataGridViewTextBoxColumn(), typeof(string), "Style", "Style", "Estilo",
					100, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft,
					false, false);
				view.AddColumn(6, new DataGridViewTextBoxColumn(), typeof(string), "ExStyle", "ExStyle", "Estilo Extendido",
					100, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft,
					false, false);
				view.AddColumn(7, new DataGridViewTextBoxColumn(), typeof(string), "Handle", "Handle", "Handle",
					100, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft,
					false, false);
				view.AddColumn(8, new DataGridViewCheckBoxColumn(), typeof(bool), "WS_EX_APPWINDOW", "WS_EX_APPWINDOW", "WS_EX_APPWINDOW",
					50, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft,
					false, false);
				view.AddColumn(9, new DataGridViewTextBoxColumn(), typeof(string), "Parent", "Parent", "Padres",
					100, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft,
					false, false);
				view.AddColumn(10, new DataGridViewTextBoxColumn(), typeof(string), "Rect", "Rect", "Rect",
					100, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft,
					false, false);

				Language.ChangeControls();
			}

			try
			{
				foreach (Window window in Program.Windows)
				{
					// A row already found for this window is reused, so a window keeps its row and
					// only the cells that follow are updated.
					TimestampDataGridViewRow row = view.FindRow(window);
					if (row == null)
					{
						row = new TimestampDataGridViewRow();
						row.CreateCells(view, new object[] { window });

						view.Rows.Add(row);
						row.Cells[0].Value = window;
					}
					row.Timestamp = timestamp;

					view.UpdateCell(row.Cells[1], window.Title);
					view.UpdateCell(row.Cells[2], window.Visible);
					view.UpdateCell(row.Cells[3], window.IsTopLevelWindow);
					view.UpdateCell(row.Cells[4], window.Filename);
					// X8 pads to at least eight hex digits, so 0x1A2B shows as 0x00001A2B. A
					// 64-bit handle value with more digits is shown in full.
					view.UpdateCell(row.Cells[5], string.Format("0x{0:X8}", window.Style));
					view.UpdateCell(row.Cells[6], string.Format("0x{0:X8}", window.ExStyle));
					view.UpdateCell(row.Cells[7], string.Format("0x{0:X8}", window.Handle.ToInt64()));
					view.UpdateCell(row.Cells[8], window.WS_EX_APPWINDOW);
					view.UpdateCell(row.Cells[9], string.Format("0x{0:X8}", window.Parent.ToInt64()));
					view.UpdateCell(row.Cells[10], window.Rect.ToString());
				}

				// Rows whose stamp differs from this pass belong to windows that were not in
				// Program.Windows this time, so they are removed. The loop runs backwards so that
				// removing row 3 of 5 does not shift rows that are still to be checked.
				for (int i = view.Rows.Count - 1; i >= 0; i--)
				{
					TimestampDataGridViewRow row = (TimestampDataGridViewRow)view.Rows[i];
					if (row.Timestamp != timestamp)
					{
						view.Rows.Remove(row);
					}
				}

			}
			catch (Exception ex)
			{
				
			}

		}

		private void btnDrawComputerKeys_Click(object sender, EventArgs e)
		{
			// Create is called on each click, and the picture is only repainted after it, so the
			// drawing shows the keyboard from the most recent click.
			Program.ComputerKeyboard.Create();
			picComputerKeys.Invalidate();
		}

		private void picComputerKeys_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(Color.Black);

			Font fontNormal = new Font(FontFamily.GenericMonospace, 16, GraphicsUnit.Pixel);
			Font fontSmall = new Font(FontFamily.GenericMonospace, 10, GraphicsUnit.Pixel);
			Font fontTiny = new Font(FontFamily.GenericMonospace, 8, GraphicsUnit.Pixel);
			Brush buttonBrush = Brushes.Gray;
			Brush labelBrush = Brushes.Black;

			foreach (ComputerKey key in Program.ComputerKeyboard.Keys)
			{
				RectangleF rect = new RectangleF((float)key.X, (float)key.Y, (float)key.Width, (float)key.Height);

				string text = key.TextDE;
				Font font;
				int l = text.Length;
				// The font size depends on label length. One character uses 16 px, two or three
				// use 10 px, and longer labels use 8 px.
				if (l <= 1) font = fontNormal;
				else if (l <= 3) font = fontSmall;
				else font = fontTiny;

				g.FillRectangle(buttonBrush, rect);
				SizeF size = g.MeasureString(text, font);
				// This centres the label on the key. For a key 40 wide with text 20 wide, dx is
				// 10, so the text starts 10 px from the key's left edge.
				float dx = (rect.Width - size.Width) / 2;
				float dy = (rect.Height - size.Height) / 2;
				PointF point = new PointF(rect.X + dx, rect.Y + dy);

				g.DrawString(text, font, Brushes.Black, point);
			}

		}

	}
}
