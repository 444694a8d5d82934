namespace PMCgui
{
	partial class WebsiteForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btSave = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.tbName = new System.Windows.Forms.TextBox();
			this.tbWebpage = new System.Windows.Forms.TextBox();
			this.tbUsername = new System.Windows.Forms.TextBox();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.cbScript = new System.Windows.Forms.ComboBox();
			this.lbName = new System.Windows.Forms.Label();
			this.lbWebpage = new System.Windows.Forms.Label();
			this.lbUsername = new System.Windows.Forms.Label();
			this.lbPassword = new System.Windows.Forms.Label();
			this.lbScript = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btSave
			// 
			this.btSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btSave.Location = new System.Drawing.Point(61, 163);
			this.btSave.Name = "btSave";
			this.btSave.Size = new System.Drawing.Size(75, 23);
			this.btSave.TabIndex = 0;
			this.btSave.Text = "Save";
			this.btSave.UseVisualStyleBackColor = true;
			this.btSave.Click += new System.EventHandler(this.btSave_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(156, 163);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 1;
			this.btCancel.Text = "Delete";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// tbName
			// 
			this.tbName.Location = new System.Drawing.Point(138, 12);
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(121, 20);
			this.tbName.TabIndex = 2;
			// 
			// tbWebpage
			// 
			this.tbWebpage.Location = new System.Drawing.Point(138, 38);
			this.tbWebpage.Name = "tbWebpage";
			this.tbWebpage.Size = new System.Drawing.Size(121, 20);
			this.tbWebpage.TabIndex = 3;
			// 
			// tbUsername
			// 
			this.tbUsername.Location = new System.Drawing.Point(138, 64);
			this.tbUsername.Name = "tbUsername";
			this.tbUsername.Size = new System.Drawing.Size(121, 20);
			this.tbUsername.TabIndex = 4;
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new System.Drawing.Point(138, 90);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.Size = new System.Drawing.Size(121, 20);
			this.tbPassword.TabIndex = 5;
			this.tbPassword.UseSystemPasswordChar = true;
			// 
			// cbScript
			// 
			this.cbScript.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbScript.FormattingEnabled = true;
			this.cbScript.Location = new System.Drawing.Point(138, 116);
			this.cbScript.Name = "cbScript";
			this.cbScript.Size = new System.Drawing.Size(121, 21);
			this.cbScript.TabIndex = 6;
			// 
			// lbName
			// 
			this.lbName.AutoSize = true;
			this.lbName.Location = new System.Drawing.Point(16, 15);
			this.lbName.Name = "lbName";
			this.lbName.Size = new System.Drawing.Size(35, 13);
			this.lbName.TabIndex = 7;
			this.lbName.Text = "Name";
			// 
			// lbWebpage
			// 
			this.lbWebpage.AutoSize = true;
			this.lbWebpage.Location = new System.Drawing.Point(16, 41);
			this.lbWebpage.Name = "lbWebpage";
			this.lbWebpage.Size = new System.Drawing.Size(54, 13);
			this.lbWebpage.TabIndex = 8;
			this.lbWebpage.Text = "Webpage";
			// 
			// lbUsername
			// 
			this.lbUsername.AutoSize = true;
			this.lbUsername.Location = new System.Drawing.Point(16, 67);
			this.lbUsername.Name = "lbUsername";
			this.lbUsername.Size = new System.Drawing.Size(55, 13);
			this.lbUsername.TabIndex = 9;
			this.lbUsername.Text = "Username";
			// 
			// lbPassword
			// 
			this.lbPassword.AutoSize = true;
			this.lbPassword.Location = new System.Drawing.Point(16, 93);
			this.lbPassword.Name = "lbPassword";
			this.lbPassword.Size = new System.Drawing.Size(53, 13);
			this.lbPassword.TabIndex = 10;
			this.lbPassword.Text = "Password";
			// 
			// lbScript
			// 
			this.lbScript.AutoSize = true;
			this.lbScript.Location = new System.Drawing.Point(16, 119);
			this.lbScript.Name = "lbScript";
			this.lbScript.Size = new System.Drawing.Size(34, 13);
			this.lbScript.TabIndex = 11;
			this.lbScript.Text = "Script";
			// 
			// WebsiteForm
			// 
			this.AcceptButton = this.btSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(299, 198);
			this.Controls.Add(this.lbScript);
			this.Controls.Add(this.lbPassword);
			this.Controls.Add(this.lbUsername);
			this.Controls.Add(this.lbWebpage);
			this.Controls.Add(this.lbName);
			this.Controls.Add(this.cbScript);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.tbUsername);
			this.Controls.Add(this.tbWebpage);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btSave);
			this.Name = "WebsiteForm";
			this.Text = "Website";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btSave;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.TextBox tbWebpage;
		private System.Windows.Forms.TextBox tbUsername;
		private System.Windows.Forms.TextBox tbPassword;
		private System.Windows.Forms.ComboBox cbScript;
		private System.Windows.Forms.Label lbName;
		private System.Windows.Forms.Label lbWebpage;
		private System.Windows.Forms.Label lbUsername;
		private System.Windows.Forms.Label lbPassword;
		private System.Windows.Forms.Label lbScript;
	}
}
