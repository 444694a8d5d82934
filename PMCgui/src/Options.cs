/*
 * The options window: the settings in a property grid, the import of older files, and each
 * extension's settings tab. OK saves the settings and the extensions; Cancel undoes every settings
 * change made since the window opened.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PMC.Extensions;
using PMC.Interfaces;
using PMC.Plugins;
using PMC.Properties;

namespace PMCgui
{
	public class Options : Form
	{
		private readonly int changesAtOpen = Settings.Default.NumChanges;

		public Options()
		{
			Text = Language.Options;
			ClientSize = new Size(520, 400);
			StartPosition = FormStartPosition.CenterParent;

			var tabs = new TabControl { Dock = DockStyle.Fill };
			tabs.TabPages.Add(new TabPage(Language.Settings) { Controls = { new PropertyGrid { SelectedObject = Settings.Default, Dock = DockStyle.Fill } } });
			tabs.TabPages.Add(new TabPage("Upgrade") { Controls = { new upgradeUsercontrol() } });
			foreach (IExtension extension in Plugin<IExtension>.Plugins.Instances<IExtension>())
				tabs.TabPages.Add(extension.SettingsControl);

			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			var cancel = new Button { Text = Language.Instance.Cancel, DialogResult = DialogResult.Cancel };
			ok.Click += ok_Click;
			cancel.Click += cancel_Click;
			AcceptButton = ok;
			CancelButton = cancel;

			Controls.Add(tabs);
			Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft, Controls = { cancel, ok } });
		}

		private void ok_Click(object sender, EventArgs e)
		{
			Settings.Default.Save();
			foreach (ISaveloadable extension in Plugin<IExtension>.Plugins.Instances<IExtension>().OfType<ISaveloadable>())
				extension.Save();
		}

		private void cancel_Click(object sender, EventArgs e)
		{
			while (Settings.Default.NumChanges > changesAtOpen)
				Settings.Default.Undo();
		}
	}
}
