using System;
using System.Windows.Forms;

namespace PMCgui
{
	/// <summary>
	/// The grid of DatagridPanel. Mono's DataGridView never raises CurrentCellDirtyStateChanged,
	/// on which DatagridPanel copies an edit into the pinned rows; this grid raises it as .NET's
	/// does: when the user changes the value being edited, and again once a handler has committed
	/// that value.
	/// </summary>
	public class CustomDataGridView : DataGridView
	{
		protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
		{
			base.OnEditingControlShowing(e);
			e.Control.TextChanged -= EditingControl_TextChanged;
			e.Control.TextChanged += EditingControl_TextChanged;
		}

		private void EditingControl_TextChanged(object sender, EventArgs e)
		{
			// The editing control taking the cell's own value, as editing begins, is no change.
			if (CurrentCell == null || Convert.ToString(CurrentCell.FormattedValue) == EditingControl.Text)
				return;
			OnCurrentCellDirtyStateChanged(EventArgs.Empty);
			if (Convert.ToString(CurrentCell.FormattedValue) == EditingControl.Text)
				OnCurrentCellDirtyStateChanged(EventArgs.Empty);
		}
	}
}
