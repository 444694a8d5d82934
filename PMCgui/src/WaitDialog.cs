using System.Drawing;
using System.Windows.Forms;

namespace PMCgui
{
	/// <summary>
	/// Tells the user to wait while work goes on.
	/// </summary>
	public class WaitDialog : Form
	{
		public WaitDialog()
		{
			Text = "Please wait";
			ClientSize = new Size(220, 50);
			StartPosition = FormStartPosition.CenterScreen;
			Controls.Add(new Label { Text = "Please wait...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
		}
	}
}
