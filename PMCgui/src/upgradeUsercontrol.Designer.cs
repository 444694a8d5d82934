namespace PMCgui
{
	partial class upgradeUsercontrol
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbExplanation = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnWebsite = new System.Windows.Forms.Button();
			this.lbImportWebsite = new System.Windows.Forms.Label();
			this.btnImportExpressions = new System.Windows.Forms.Button();
			this.lbExpressionInformation = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// lbExplanation
			// 
			this.lbExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lbExplanation.Location = new System.Drawing.Point(36, 0);
			this.lbExplanation.Name = "lbExplanation";
			this.lbExplanation.Size = new System.Drawing.Size(377, 44);
			this.lbExplanation.TabIndex = 0;
			this.lbExplanation.Text = PMCgui.Language.Instance.UpgradeExplanation;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::PMCgui.Properties.Resources.upgrade1;
			this.pictureBox1.Location = new System.Drawing.Point(3, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(27, 27);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// btnWebsite
			// 
			this.btnWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnWebsite.Location = new System.Drawing.Point(301, 47);
			this.btnWebsite.Name = "btnWebsite";
			this.btnWebsite.Size = new System.Drawing.Size(115, 23);
			this.btnWebsite.TabIndex = 2;
			this.btnWebsite.Text = PMCgui.Language.Instance.ImportWebsites;
			this.btnWebsite.UseVisualStyleBackColor = true;
			this.btnWebsite.Click += new System.EventHandler(this.btnWebsite_Click);
			// 
			// lbImportWebsite
			// 
			this.lbImportWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lbImportWebsite.Location = new System.Drawing.Point(19, 47);
			this.lbImportWebsite.Name = "lbImportWebsite";
			this.lbImportWebsite.Size = new System.Drawing.Size(276, 51);
			this.lbImportWebsite.TabIndex = 3;
			this.lbImportWebsite.Text = PMCgui.Language.Instance.ImportWebsitesExplanation;
			// 
			// btnImportExpressions
			// 
			this.btnImportExpressions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnImportExpressions.Location = new System.Drawing.Point(301, 118);
			this.btnImportExpressions.Name = "btnImportExpressions";
			this.btnImportExpressions.Size = new System.Drawing.Size(115, 23);
			this.btnImportExpressions.TabIndex = 4;
			this.btnImportExpressions.Text = PMCgui.Language.Instance.ImportExpressions;
			this.btnImportExpressions.UseVisualStyleBackColor = true;
			this.btnImportExpressions.Click += new System.EventHandler(this.btnImportExpressions_Click);
			// 
			// lbExpressionInformation
			// 
			this.lbExpressionInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lbExpressionInformation.Location = new System.Drawing.Point(19, 118);
			this.lbExpressionInformation.Name = "lbExpressionInformation";
			this.lbExpressionInformation.Size = new System.Drawing.Size(276, 53);
			this.lbExpressionInformation.TabIndex = 5;
			this.lbExpressionInformation.Text = PMCgui.Language.Instance.ImportExpressionsExplanation;
			// 
			// upgradeUsercontrol
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lbExpressionInformation);
			this.Controls.Add(this.btnImportExpressions);
			this.Controls.Add(this.lbImportWebsite);
			this.Controls.Add(this.btnWebsite);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lbExplanation);
			this.Name = "upgradeUsercontrol";
			this.Size = new System.Drawing.Size(416, 321);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label lbExplanation;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnWebsite;
		private System.Windows.Forms.Label lbImportWebsite;
		private System.Windows.Forms.Button btnImportExpressions;
		private System.Windows.Forms.Label lbExpressionInformation;
	}
}
