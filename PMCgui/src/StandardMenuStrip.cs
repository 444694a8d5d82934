using System.Windows.Forms;

namespace PMCgui
{
	/// <summary>
	/// A menu strip with the File and Settings menus, for subclasses to fill.
	/// </summary>
	public class StandardMenuStrip : MenuStrip
	{
		protected ToolStripMenuItem File = new ToolStripMenuItem(Language.File);
		protected ToolStripMenuItem Settings = new ToolStripMenuItem(Language.Settings);

		public StandardMenuStrip()
		{
			Items.Add(File);
			Items.Add(Settings);
		}
	}
}
