namespace NorroDor.UI.Panels.Options
{
    partial class panelOptionsSunShadow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpShadow = new DevExpress.XtraEditors.GroupControl();
            this.chkShowShadow = new DevExpress.XtraEditors.CheckEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.txtShadowColor = new DevExpress.XtraEditors.ColorEdit();
            this.grpLocation = new DevExpress.XtraEditors.GroupControl();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLocationName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLatitude = new NorroDor.Controls.UnitTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLongitude = new NorroDor.Controls.UnitTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtGMToffset = new NorroDor.Controls.UnitTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpLocationDateTime = new System.Windows.Forms.DateTimePicker();
            this.grpSun = new DevExpress.XtraEditors.GroupControl();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSunAzimuth = new NorroDor.Controls.UnitTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSunAltitude = new NorroDor.Controls.UnitTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.grpShadow)).BeginInit();
            this.grpShadow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowShadow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShadowColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLocation)).BeginInit();
            this.grpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSun)).BeginInit();
            this.grpSun.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSun
            // 
            this.grpSun.Controls.Add(this.txtSunAltitude);
            this.grpSun.Controls.Add(this.label2);
            this.grpSun.Controls.Add(this.txtSunAzimuth);
            this.grpSun.Controls.Add(this.label1);
            this.grpSun.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSun.Location = new System.Drawing.Point(0, 0);
            this.grpSun.Name = "grpSun";
            this.grpSun.Size = new System.Drawing.Size(646, 80);
            this.grpSun.TabIndex = 0;
            this.grpSun.Text = "Sun Position";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(14, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sun Azimuth (degrees)";
            // 
            // txtSunAzimuth
            // 
            this.txtSunAzimuth.Location = new System.Drawing.Point(160, 28);
            this.txtSunAzimuth.Name = "txtSunAzimuth";
            this.txtSunAzimuth.ShowZero = true;
            this.txtSunAzimuth.Size = new System.Drawing.Size(56, 21);
            this.txtSunAzimuth.TabIndex = 1;
            this.txtSunAzimuth.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(14, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Sun Altitude (degrees)";
            // 
            // txtSunAltitude
            // 
            this.txtSunAltitude.Location = new System.Drawing.Point(160, 52);
            this.txtSunAltitude.Name = "txtSunAltitude";
            this.txtSunAltitude.ShowZero = true;
            this.txtSunAltitude.Size = new System.Drawing.Size(56, 21);
            this.txtSunAltitude.TabIndex = 3;
            this.txtSunAltitude.Text = "0";
            // 
            // grpLocation
            // 
            this.grpLocation.Controls.Add(this.dtpLocationDateTime);
            this.grpLocation.Controls.Add(this.label7);
            this.grpLocation.Controls.Add(this.txtGMToffset);
            this.grpLocation.Controls.Add(this.label6);
            this.grpLocation.Controls.Add(this.txtLongitude);
            this.grpLocation.Controls.Add(this.label5);
            this.grpLocation.Controls.Add(this.txtLatitude);
            this.grpLocation.Controls.Add(this.label4);
            this.grpLocation.Controls.Add(this.txtLocationName);
            this.grpLocation.Controls.Add(this.label3);
            this.grpLocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpLocation.Location = new System.Drawing.Point(0, 80);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(646, 152);
            this.grpLocation.TabIndex = 1;
            this.grpLocation.Text = "Location";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(14, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Location Name";
            // 
            // txtLocationName
            // 
            this.txtLocationName.Location = new System.Drawing.Point(160, 28);
            this.txtLocationName.Name = "txtLocationName";
            this.txtLocationName.Size = new System.Drawing.Size(200, 21);
            this.txtLocationName.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(14, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Latitude (degrees)";
            // 
            // txtLatitude
            // 
            this.txtLatitude.Location = new System.Drawing.Point(160, 52);
            this.txtLatitude.Name = "txtLatitude";
            this.txtLatitude.ShowZero = true;
            this.txtLatitude.Size = new System.Drawing.Size(56, 21);
            this.txtLatitude.TabIndex = 7;
            this.txtLatitude.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(14, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Longitude (degrees)";
            // 
            // txtLongitude
            // 
            this.txtLongitude.Location = new System.Drawing.Point(160, 76);
            this.txtLongitude.Name = "txtLongitude";
            this.txtLongitude.ShowZero = true;
            this.txtLongitude.Size = new System.Drawing.Size(56, 21);
            this.txtLongitude.TabIndex = 9;
            this.txtLongitude.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(14, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "GMT Offset (hours)";
            // 
            // txtGMToffset
            // 
            this.txtGMToffset.Location = new System.Drawing.Point(160, 100);
            this.txtGMToffset.Name = "txtGMToffset";
            this.txtGMToffset.ShowZero = true;
            this.txtGMToffset.Size = new System.Drawing.Size(56, 21);
            this.txtGMToffset.TabIndex = 11;
            this.txtGMToffset.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(14, 128);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Date and Time";
            // 
            // dtpLocationDateTime
            // 
            this.dtpLocationDateTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpLocationDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpLocationDateTime.Location = new System.Drawing.Point(160, 124);
            this.dtpLocationDateTime.Name = "dtpLocationDateTime";
            this.dtpLocationDateTime.Size = new System.Drawing.Size(200, 21);
            this.dtpLocationDateTime.TabIndex = 13;
            // 
            // grpShadow
            // 
            this.grpShadow.Controls.Add(this.txtShadowColor);
            this.grpShadow.Controls.Add(this.label8);
            this.grpShadow.Controls.Add(this.chkShowShadow);
            this.grpShadow.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpShadow.Location = new System.Drawing.Point(0, 232);
            this.grpShadow.Name = "grpShadow";
            this.grpShadow.Size = new System.Drawing.Size(646, 80);
            this.grpShadow.TabIndex = 2;
            this.grpShadow.Text = "Shadows";
            // 
            // chkShowShadow
            // 
            this.chkShowShadow.Location = new System.Drawing.Point(14, 28);
            this.chkShowShadow.Name = "chkShowShadow";
            this.chkShowShadow.Properties.Caption = "Show Shadows";
            this.chkShowShadow.Size = new System.Drawing.Size(200, 17);
            this.chkShowShadow.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(14, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Shadow Colour";
            // 
            // txtShadowColor
            // 
            this.txtShadowColor.EditValue = System.Drawing.Color.Empty;
            this.txtShadowColor.Location = new System.Drawing.Point(160, 52);
            this.txtShadowColor.Name = "txtShadowColor";
            this.txtShadowColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtShadowColor.Size = new System.Drawing.Size(88, 20);
            this.txtShadowColor.TabIndex = 16;
            // 
            // panelOptionsSunShadow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpShadow);
            this.Controls.Add(this.grpLocation);
            this.Controls.Add(this.grpSun);
            this.Name = "panelOptionsSunShadow";
            this.Size = new System.Drawing.Size(646, 498);
            ((System.ComponentModel.ISupportInitialize)(this.grpShadow)).EndInit();
            this.grpShadow.ResumeLayout(false);
            this.grpShadow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowShadow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShadowColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLocation)).EndInit();
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSun)).EndInit();
            this.grpSun.ResumeLayout(false);
            this.grpSun.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl grpShadow;
        private DevExpress.XtraEditors.CheckEdit chkShowShadow;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.ColorEdit txtShadowColor;
        private DevExpress.XtraEditors.GroupControl grpLocation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtLocationName;
        private System.Windows.Forms.Label label4;
        private NorroDor.Controls.UnitTextBox txtLatitude;
        private System.Windows.Forms.Label label5;
        private NorroDor.Controls.UnitTextBox txtLongitude;
        private System.Windows.Forms.Label label6;
        private NorroDor.Controls.UnitTextBox txtGMToffset;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpLocationDateTime;
        private DevExpress.XtraEditors.GroupControl grpSun;
        private System.Windows.Forms.Label label1;
        private NorroDor.Controls.UnitTextBox txtSunAzimuth;
        private System.Windows.Forms.Label label2;
        private NorroDor.Controls.UnitTextBox txtSunAltitude;
    }
}
