/*
 * Shows a list of objects in a grid with one text column per named property. The panel binds the
 * list, validates Uri cells and turns binding errors into messages. Its context menu can pin the
 * current selection; while rows are pinned, the selection keeps returning to them, and an edit in
 * one cell is copied into the same column of every pinned row. Columns can later be swapped for
 * other column types, such as combo boxes fed with Key/Value items. The Comparer class orders
 * objects by the string form of one property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Linq.Expressions;
using PMC;

namespace PMCgui
{
	public class Comparer<T> : IComparer<T>
	{
		private string propertyName;
		public Comparer(string propertyName)
		{
			this.propertyName = propertyName;
		}

		/// <summary>
		/// The property is looked up by name on every call, so propertyName must name a public
		/// instance property of T. Convert.ToString turns a null value into an empty string. The
		/// comparison is a culture-sensitive string order, so the values 10 and 9 compare as "10"
		/// before "9".
		/// </summary>
		public int Compare(T x, T y)
		{
			var prop = typeof(T).GetProperty(propertyName);

			string left = Convert.ToString(prop.GetValue(x, null));
			string right = Convert.ToString(prop.GetValue(y, null));


			return string.Compare(left, right);
		}
	}
	public partial class DatagridPanel<T>: UserControl
	{
		private IList<T> presentationObjects;
		private string[] columnNames;
		private string[] columnAlias;
		/// <summary>
		/// Holds the pinned rows, or null when the selection is free. Both the selection handler
		/// and the multi-row edit handler depend on this field.
		/// </summary>
		private DataGridViewSelectedRowCollection rows;

		private BindingFlags bindingFlags = BindingFlags.Public | BindingFlags.Instance |
												  BindingFlags.IgnoreCase;

		/// <summary>
		/// Assigning ObjectList rebuilds every column as a text column, so any column replaced by
		/// SetCellType has to be set again afterwards.
		/// </summary>
		public IList<T> ObjectList { get { return presentationObjects; } set { presentationObjects = value; Init(); } }
		public DataGridView Datagridview { get { return dgvMain; } }

		public DatagridPanel(IList<T> pObjects, string[] columnNames, string[] columnAlias)
		{
			// Init pairs names with aliases by index, so the two arrays must be the same length.
			if (columnNames.Length!=columnAlias.Length)
				throw new ArgumentException("Number of columns and alias do not match");

			 
			InitializeComponent();

			presentationObjects = pObjects;
			this.columnNames = columnNames;
			this.columnAlias = columnAlias;

			dgvMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvMain.CurrentCellDirtyStateChanged += CommitEditMultipleRows;
			dgvMain.SelectionChanged +=dgvMain_SelectionChanged;
			dgvMain.DataError += DgvMainOnDataError;
			dgvMain.CellValidating += dgvMain_CellValidating;

			var c = new ContextMenuStrip();

			// This stores the grid's currently selected rows as the pinned set. "Free selection"
			// clears it back to null.
			c.Items.Add("Keep selection", null, (sender, args) => rows = dgvMain.SelectedRows);
			c.Items.Add("Free selection", null, (sender, args) => rows = null);

			ContextMenuStrip = c;
			
			Init();
		}

		//Another option would be to make dgvMain an extended version and require a derived column class that would check the type of validation.
		//However, this approach only requires datagridview changes and is faster.
		void dgvMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Only data cells in Uri-typed columns are checked, because header cells have index
			// -1. Cancelling the event keeps the user in the cell until the text is an absolute
			// URI.
			if (e.RowIndex > -1 && e.ColumnIndex > -1 && Datagridview.Columns[e.ColumnIndex].ValueType == typeof(Uri))
			{
				e.Cancel =!Uri.IsWellFormedUriString(Convert.ToString(e.FormattedValue), UriKind.Absolute);
			}
		}

		private void DgvMainOnDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// The grid neither throws nor commits the bad value, and the cell stays in edit.
			e.ThrowException = false;
			e.Cancel = true;

			//Empty values ending in the error hadler are just magic and cant possibly be changed, see http://support.microsoft.com/kb/942584

			var ex = e.Exception;

			if (ex==null)
				return;

			if (ex is DuplicateNameException<T>)
			{
				MessageBox.Show(Language.Instance.UniquePropertyDuplicate);
				return;
			}

			// ArgumentNullException derives from ArgumentException, so it has to be tested before
			// the general ArgumentException case.
			if (ex is ArgumentNullException)
			{
				MessageBox.Show(Language.Instance.PropertyEmpty);
				return;
			}

			if(ex is ArgumentException)
			{
				MessageBox.Show(Language.Instance.PropertyInvalidFormat);
				return;
			}

			MessageBox.Show(ex.StackTrace + " | " + ex.Message);
			
		}

		void dgvMain_SelectionChanged(object sender, EventArgs e)
		{
			// While rows are pinned, any change of selection is undone by reselecting exactly the
			// pinned rows.
			if (rows != null)
			{
				//stupid recursive call
				dgvMain.SelectionChanged -= dgvMain_SelectionChanged;

				dgvMain.ClearSelection();
				foreach (DataGridViewRow row in rows)
				{
					row.Selected = true;
				}
				dgvMain.SelectionChanged += dgvMain_SelectionChanged;

			}
		}

		private void CommitEditMultipleRows(object sender, EventArgs e)
		{
			// Without a pinned set, edits behave as normal single-cell edits.
			if (rows == null)
				return;

			var grid = (DataGridView)sender;
			var cell = grid.CurrentCell;

			// A current cell in the header row (index -1) is not copied.
			if (cell.RowIndex >= 0)
			{
				var value = grid.Rows[cell.RowIndex].Cells[cell.ColumnIndex].Value;
				foreach (DataGridViewRow row in rows)
				{
					row.Cells[cell.ColumnIndex].Value = value;
				}
			}
			// Committing at once pushes the copied values into the bound objects instead of
			// waiting for the user to leave the cell.
			dgvMain.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// With no aliases given, the property names are used as the column headers.
		/// </summary>
		public DatagridPanel(IList<T> pObjects, string[] columnNames):this(pObjects,columnNames,columnNames)
		{
		}


		private void AddColumn(string columnName, string columnAlias)
		{
			var col = new DataGridViewTextBoxColumn();
			
			col.Name = columnName;
			col.HeaderText = columnAlias;
			col.DataPropertyName = columnName;
			col.ValueType = typeof(T).GetProperty(columnName, bindingFlags).PropertyType;
			

			dgvMain.Columns.Add(col);
		}

		/// <summary>
		/// Replaces a named column with the given column, keeping its binding, name, header and
		/// position. Inserting at the original index pushes the old column one place right before
		/// it is removed, so the new column ends up where the old one was. If no column has that
		/// name, nothing is replaced. Combo columns show Key and store Value, which matches
		/// DataGridPanelObjectWrapper.
		/// </summary>
		public void SetCellType(string column,DataGridViewColumn type, object datasource=null)
		{
			
			var orig = dgvMain.Columns[column];
			if (orig != null)
			{

				var originalIndex = orig.Index;

				var combo = type as DataGridViewComboBoxColumn;

				if(combo!=null)
				{
					combo.DataSource = datasource;
					combo.DisplayMember = "Key";
					combo.ValueMember = "Value";
				}

				type.DataPropertyName = orig.DataPropertyName;
				type.Name = orig.Name;
				type.HeaderText = orig.HeaderText;

				dgvMain.Columns.Insert(originalIndex, type);
				dgvMain.Columns.Remove(orig);
			}
			Invalidate();
		}

		public override void Refresh()
		{
			// A source that is not an IBindingList does not notify the grid of changes. Detaching
			// and reattaching the source forces the grid to read the list again.
			if (dgvMain.DataSource != null && !(dgvMain.DataSource is IBindingList))
			{
				//Actually a stupid call to view and datasource, not panel and datasource
				var dataSourceTmp = dgvMain.DataSource;
				dgvMain.DataSource = null;
				dgvMain.DataSource = dataSourceTmp;
			}
			base.Refresh();
		}


		private void Init()
		{
			// The source is bound first, and any columns generated automatically are then cleared.
			// Turning auto-generation off before adding columns leaves only the named columns in
			// the grid.
			dgvMain.DataSource = presentationObjects;
			dgvMain.Columns.Clear();
			dgvMain.AutoGenerateColumns = false;

			for (int i = 0; i < columnAlias.Length; i++)
			{
				AddColumn(columnNames[i], columnAlias[i]);
			}
		}
	}
}
