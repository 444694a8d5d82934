using System.ComponentModel;
using System.Windows.Forms;
using PMC.Structs;
using PMCgui;

namespace VacationExtension
{
	/// <summary>
	/// The extension's settings tab: the sites to set on vacation, a button that adds one, the date,
	/// and the button that starts the run.
	/// </summary>
	public class VacationExtensionTabPage : TabPage
	{
		public VacationExtensionTabPage(BindingList<Website> websites, VacationExtension extension)
		{
			Text = "Vacation";
			var grid = new DatagridPanel<Website>(websites, new[] { "Name", "Webpage", "Username", "Password" }) { Dock = DockStyle.Fill };
			// Mono's grid fails on its own row for new items, so sites are added with a button.
			grid.Datagridview.AllowUserToAddRows = false;
			var add = new Button { Text = "Add website", Dock = DockStyle.Bottom };
			add.Click += (sender, e) => websites.AddNew();
			var date = new DateTimePicker { Dock = DockStyle.Bottom };
			var run = new Button { Text = "Set vacation", Dock = DockStyle.Bottom };
			run.Click += (sender, e) => extension.Process(date.Value);

			Controls.Add(grid);
			Controls.Add(add);
			Controls.Add(date);
			Controls.Add(run);
		}
	}
}
