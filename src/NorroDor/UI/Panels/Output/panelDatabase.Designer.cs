namespace NorroDor.UI.Panels.Output
{
	partial class panelDatabase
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
			this.cmdFindStreets = new DevExpress.XtraEditors.SimpleButton();
			this.lstStreets = new DevExpress.XtraEditors.ListBoxControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.lstStreets)).BeginInit();
			this.SuspendLayout();
			// 
			// cmdFindStreets
			// 
			this.cmdFindStreets.Dock = System.Windows.Forms.DockStyle.Top;
			this.cmdFindStreets.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.cmdFindStreets.ImageOptions.SvgImage = global::NorroDor.Properties.Resources.cloud;
			this.cmdFindStreets.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.cmdFindStreets.Location = new System.Drawing.Point(5, 5);
			this.cmdFindStreets.MinimumSize = new System.Drawing.Size(220, 0);
			this.cmdFindStreets.Name = "cmdFindStreets";
			this.cmdFindStreets.Size = new System.Drawing.Size(242, 28);
			this.cmdFindStreets.TabIndex = 0;
			this.cmdFindStreets.Text = "Find real-world streets of similar width";
			// 
			// lstStreets
			// 
			this.lstStreets.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstStreets.Location = new System.Drawing.Point(5, 60);
			this.lstStreets.Name = "lstStreets";
			this.lstStreets.Size = new System.Drawing.Size(242, 217);
			this.lstStreets.TabIndex = 1;
			// 
			// labelControl1
			// 
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelControl1.Location = new System.Drawing.Point(5, 33);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(242, 27);
			this.labelControl1.TabIndex = 2;
			this.labelControl1.Text = "Click street to open urban design database";
			// 
			// panelDatabase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lstStreets);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.cmdFindStreets);
			this.Name = "panelDatabase";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(252, 282);
			((System.ComponentModel.ISupportInitialize)(this.lstStreets)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton cmdFindStreets;
		private DevExpress.XtraEditors.ListBoxControl lstStreets;
		private DevExpress.XtraEditors.LabelControl labelControl1;
	}
}
