using System.Windows.Forms;
using PMC.Interfaces;

namespace PMCgui
{
	/// <summary>
	/// Asks the user whether the existing item of a name is replaced.
	/// </summary>
	public class OverrideConfirm : IOverrideable
	{
		public DialogResult AllowOverride(string name)
		{
			return MessageBox.Show(string.Format(Language.Instance.FormatDuplicateName, name), "Replace the existing one?", MessageBoxButtons.OKCancel);
		}
	}
}
