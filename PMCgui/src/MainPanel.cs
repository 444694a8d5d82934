/*
 * The main panel: below its menu, the grid of the websites, with the script chosen in a combo box.
 * A double-click on a row opens the site in the website dialog, to edit or delete it; the grid is
 * bound again after each website dialog.
 */
using System.Windows.Forms;
using PMC.Handlers;
using PMC.Interfaces;
using PMC.Plugins;
using PMC.Scripts;
using PMC.Structs;

namespace PMCgui
{
	public class MainPanel : PanelBase
	{
		private readonly DatagridPanel<Website> grid;

		public MainPanel(ITransitionable context)
			: base(context)
		{
			grid = new DatagridPanel<Website>(null, new[] { "Name", "Webpage", "Username", "Script" });
			grid.Location = GetRelativePoint(0, 0);
			grid.Size = new System.Drawing.Size(Width, Height - grid.Top);
			grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			grid.Datagridview.CellDoubleClick += grid_CellDoubleClick;
			Website.Click += (sender, e) => ShowWebsites();
			Controls.Add(grid);
			ShowWebsites();
		}

		/// <summary>
		/// Binds the grid to the websites as they are now. The binding builds text columns, so the
		/// script column is made a combo box again each time.
		/// </summary>
		private void ShowWebsites()
		{
			grid.ObjectList = EWebsite.Instance.Websites;
			grid.SetCellType("Script", new DataGridViewComboBoxColumn(), DataGridPanelObjectWrapper<Script>.WrapObjects(Plugin<Script>.Plugins.Instances<Script>()));
		}

		private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
				return;
			new WebsiteForm(EWebsite.Instance.Websites[e.RowIndex]).ShowDialog();
			ShowWebsites();
		}
	}
}
