using System.Drawing;
using System.Windows.Forms;
using PMC.Interfaces;

namespace PMCgui
{
	/// <summary>
	/// The main window: the links menu above the main panel.
	/// </summary>
	public class MainForm : Form, ITransitionable
	{
		public MainForm()
		{
			Text = "Paid-mail accounts";
			ClientSize = new Size(720, 420);
			MainMenuStrip = new WebbrowserMenustrip();
			// Docking starts at the control added last, so the menu takes the top first.
			Controls.Add(new MainPanel(this));
			Controls.Add(MainMenuStrip);
		}
	}
}
