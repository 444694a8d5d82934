/*
 * Dialog for creating or editing a Website. The one-argument constructor fills the fields from an
 * existing site. The parameterless constructor passes null, leaves the fields empty and renames
 * the second button to Cancel. Saving validates every field, then either adds a new site or writes
 * the values back onto the existing one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PMC;
using PMC.Handlers;
using PMC.Plugins;
using PMC.Scripts;
using PMC.Structs;

namespace PMCgui
{
	public partial class WebsiteForm : Form
	{
		private List<Script> _scripts;
		private Website current;
		bool edit = true;

		public WebsiteForm(Website current)
		{
			InitializeComponent();
			this.current = current;
			_scripts=Plugin<Script>.Plugins.Instances<Script>().ToList();

			StartPosition = FormStartPosition.CenterParent;
			cbScript.DataSource = _scripts;

			if (_scripts.Count > 0)
				cbScript.SelectedIndex = 0;

			if (current == null)
				return;
			
			tbName.Text = current.Name;
			tbWebpage.Text = Convert.ToString(current.Webpage);
			tbUsername.Text = current.Username;
			tbPassword.Text = current.Password;

			cbScript.SelectedItem = current.Script;

		}

		public WebsiteForm()
			:this(null)
		{
			// This runs after this(null) has finished, so a new-site form ends with edit false and
			// a Cancel label.
			edit = false;
			btCancel.Text = Language.Instance.Cancel;
		}

		private void btSave_Click(object sender, EventArgs e)
		{
			Uri webpage=null;

			if(string.IsNullOrWhiteSpace(tbName.Text) || string.IsNullOrWhiteSpace(tbWebpage.Text) || string.IsNullOrWhiteSpace(tbUsername.Text) || string.IsNullOrWhiteSpace(tbPassword.Text)
				|| !Uri.TryCreate(tbWebpage.Text,UriKind.Absolute,out webpage))
			{
				MessageBox.Show(Language.Instance.FieldWhiteSpacedOrFormat);
				// btSave carries DialogResult.OK, so resetting the result to None is what keeps
				// the form open for correction.
				DialogResult = DialogResult.None;
				return;
			}

			if (current == null)
			{
				try
				{
					// For a new site, a duplicate name is reported and the form stays open. Any
					// other exception is not caught here.
					Website.Add(tbName.Text, webpage, tbUsername.Text, tbPassword.Text, (Script)cbScript.SelectedItem);
				}
				catch (DuplicateNameException<Website>)
				{
					MessageBox.Show(string.Format(Language.Instance.FormatDuplicateName, tbName.Text));
					DialogResult = DialogResult.None;
				}
			}
			else
			{
				current.Name = tbName.Text;
				current.Webpage = webpage;
				current.Username = tbUsername.Text;
				current.Password = tbPassword.Text;
				current.Script = (Script)cbScript.SelectedItem;
			}
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			// For an existing site, the second button deletes the site. For a new site, it only
			// closes the form.
			if (current != null)
				EWebsite.Instance.RemoveWebsite(current);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Escape only closes the form: on an existing site, the cancel button deletes it.
			if (keyData == Keys.Escape && current != null)
			{
				Close();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}
	}
}
