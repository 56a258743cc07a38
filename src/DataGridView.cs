using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// The program's grid: columns with texts in three languages, rows found by the object in cell 0,
	/// cells written only on change, sorting by DataGridViewComparer and a context menu for the
	/// columns and copying text.
	/// </summary>
	public class DataGridView : System.Windows.Forms.DataGridView
	{
		protected bool _sortable;
		protected DataGridViewComparer _comparer = new DataGridViewComparer();

		public bool ShowContextMenu { get; set; }
		public bool ShowContextMenuColumnsDialog { get; set; }
		public bool ShowContextMenuColumnsVisible { get; set; }
		public bool ShowContextMenuTextCopy { get; set; }

		/// <summary>
		/// A click on a column header sorts the rows by that column, a second click the other way.
		/// </summary>
		public bool Sortable
		{
			get { return _sortable; }
			set { _sortable = value; }
		}

		/// <summary>
		/// Adds a column at idx, with its header in the three languages.
		/// </summary>
		/// <param name="commitOnClick">a check box commits its value at once, not when the cell is left</param>
		/// <param name="frozen">the column stays when scrolling sideways</param>
		public void AddColumn(int idx, DataGridViewColumn column, Type type, string enText, string deText, string esText,
			int width, bool visible = true, bool readOnly = true, string format = "",
			DataGridViewAutoSizeColumnMode autoSizeMode = DataGridViewAutoSizeColumnMode.NotSet,
			DataGridViewContentAlignment headerAlignment = DataGridViewContentAlignment.MiddleLeft,
			DataGridViewContentAlignment cellAlignment = DataGridViewContentAlignment.MiddleLeft,
			bool commitOnClick = false, bool frozen = false)
		{
			column.Name = enText;
			column.HeaderText = enText;
			column.ValueType = type;
			column.Width = width > 0 ? width : 5;
			column.Visible = visible;
			column.ReadOnly = readOnly;
			column.DefaultCellStyle.Format = format;
			column.AutoSizeMode = autoSizeMode;
			column.HeaderCell.Style.Alignment = headerAlignment;
			column.DefaultCellStyle.Alignment = cellAlignment;
			column.Frozen = frozen;
			column.SortMode = DataGridViewColumnSortMode.Programmatic;
			if (commitOnClick)
				column.Tag = true;
			Columns.Insert(Math.Min(idx, Columns.Count), column);
			Language.InitControl(column, deText, esText);
		}

		/// <summary>
		/// The row whose cell 0 holds this object, or null.
		/// </summary>
		public TimestampDataGridViewRow FindRow(object cell0)
		{
			foreach (DataGridViewRow row in Rows)
			{
				if (row.Cells.Count > 0 && Equals(row.Cells[0].Value, cell0))
					return row as TimestampDataGridViewRow;
			}
			return null;
		}

		/// <summary>
		/// Writes the value only when it differs, so an unchanged grid doesn't repaint or raise events.
		/// </summary>
		public void UpdateCell(DataGridViewCell cell, object value)
		{
			if (!Equals(cell.Value, value))
				cell.Value = value;
		}

		protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
		{
			base.OnCurrentCellDirtyStateChanged(e);
			if (IsCurrentCellDirty && CurrentCell != null && Equals(CurrentCell.OwningColumn.Tag, true))
				CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// Mono leaves a clicked check box in edit mode without marking it dirty.
		/// </summary>
		protected override void OnCellContentClick(DataGridViewCellEventArgs e)
		{
			base.OnCellContentClick(e);
			if (IsCurrentCellInEditMode && CurrentCell != null && Equals(CurrentCell.OwningColumn.Tag, true))
				CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnColumnHeaderMouseClick(e);
			if (!_sortable || e.Button != MouseButtons.Left)
				return;
			DataGridViewColumn column = Columns[e.ColumnIndex];
			_comparer.Direction = _comparer.Column == column && _comparer.Direction == ListSortDirection.Ascending
				? ListSortDirection.Descending : ListSortDirection.Ascending;
			_comparer.Column = column;
			Sort(_comparer);
			column.HeaderCell.SortGlyphDirection = _comparer.Direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
		}

		protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnCellMouseClick(e);
			if (!ShowContextMenu || e.Button != MouseButtons.Right)
				return;
			DataGridViewCell cell = e.RowIndex >= 0 && e.ColumnIndex >= 0 ? this[e.ColumnIndex, e.RowIndex] : null;

			ContextMenuStrip menu = new ContextMenuStrip();
			if (ShowContextMenuTextCopy && cell != null)
				menu.Items.Add(Language.Format3("Copy", "Kopieren", "Copiar"), null, delegate
				{
					Clipboard.SetText(Convert.ToString(cell.FormattedValue) + "");
				});
			if (ShowContextMenuColumnsVisible)
			{
				foreach (DataGridViewColumn column in Columns)
				{
					if (column.Width <= 5) continue;
					DataGridViewColumn c = column;
					ToolStripMenuItem mi = new ToolStripMenuItem(c.HeaderText, null, delegate { c.Visible = !c.Visible; });
					mi.Checked = c.Visible;
					menu.Items.Add(mi);
				}
			}
			if (ShowContextMenuColumnsDialog)
				menu.Items.Add(Language.Format3("Columns...", "Spalten...", "Columnas..."), null, delegate { ShowColumnsDialog(); });
			if (menu.Items.Count > 0)
				menu.Show(this, PointToClient(Cursor.Position));
		}

		/// <summary>
		/// A dialog listing the columns, where ticking a column shows it.
		/// </summary>
		protected void ShowColumnsDialog()
		{
			using (Form form = new Form())
			{
				CheckedListBox list = new CheckedListBox();
				list.Dock = DockStyle.Fill;
				list.CheckOnClick = true;
				foreach (DataGridViewColumn column in Columns)
				{
					if (column.Width > 5)
						list.Items.Add(column.HeaderText, column.Visible);
				}
				Button ok = new Button();
				ok.Text = "OK";
				ok.Dock = DockStyle.Bottom;
				ok.DialogResult = DialogResult.OK;
				form.Text = Language.Format3("Columns", "Spalten", "Columnas");
				form.Controls.Add(list);
				form.Controls.Add(ok);
				form.AcceptButton = ok;
				form.StartPosition = FormStartPosition.CenterParent;
				if (form.ShowDialog(this) != DialogResult.OK)
					return;
				foreach (DataGridViewColumn column in Columns)
				{
					int i = list.Items.IndexOf(column.HeaderText);
					if (i >= 0)
						column.Visible = list.GetItemChecked(i);
				}
			}
		}
	}
}
