/*
 * Fills its parent with two import buttons, one for an older websites file and one for an older
 * expressions file. Each button opens a file dialog and, only after the user confirms, passes the
 * chosen path to Upgrade. Any exception from the import is caught and shown as a generic error
 * message.
 */
using System;
using System.Windows.Forms;
using PMC;

namespace PMCgui
{
	public partial class upgradeUsercontrol : UserControl
	{
		public upgradeUsercontrol()
		{
			InitializeComponent();
			Dock = DockStyle.Fill;
		}

		private void btnWebsite_Click(object sender, EventArgs e)
		{
			using (var d = new OpenFileDialog { Filter = Language.Instance.PMCWebsiteFile + " | websites.ini|All files | *.*" })
			{
				if (d.ShowDialog() == DialogResult.OK)
				{
					try
					{
						// A new OverrideConfirm object is created for each import, and the third
						// argument is always null here.
						Upgrade.UpgradeWebsites(d.FileName, new OverrideConfirm(), null);
					}
					catch (Exception)
					{
						MessageBox.Show(Language.Instance.ErrorOccured);
					}
				}
			}
		}

		private void btnImportExpressions_Click(object sender, EventArgs e)
		{
			using (var d = new OpenFileDialog { Filter = Language.Instance.PMCExpressionFile + " | exc.ini|All files | *.*" })
			{
				if (d.ShowDialog() == DialogResult.OK)
				{
					try
					{
						Upgrade.UpgradeExpressions(d.FileName, new OverrideConfirm());
					}
					catch (Exception)
					{
						MessageBox.Show(Language.Instance.ErrorOccured);
					}
				}
			}
		}
	}
}
