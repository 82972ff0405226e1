namespace NorroDor.UI.Panels.Options
{
    partial class panelOptionsUnits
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
            this.grpUnits = new DevExpress.XtraEditors.GroupControl();
            this.cboUnitSystem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grpUnits)).BeginInit();
            this.grpUnits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboUnitSystem.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpUnits
            // 
            this.grpUnits.Controls.Add(this.cboUnitSystem);
            this.grpUnits.Controls.Add(this.label1);
            this.grpUnits.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpUnits.Location = new System.Drawing.Point(0, 0);
            this.grpUnits.Name = "grpUnits";
            this.grpUnits.Size = new System.Drawing.Size(646, 64);
            this.grpUnits.TabIndex = 0;
            this.grpUnits.Text = "Units";
            // 
            // cboUnitSystem
            // 
            this.cboUnitSystem.Location = new System.Drawing.Point(144, 28);
            this.cboUnitSystem.Name = "cboUnitSystem";
            this.cboUnitSystem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboUnitSystem.Size = new System.Drawing.Size(200, 20);
            this.cboUnitSystem.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(14, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Unit System";
            // 
            // panelOptionsUnits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpUnits);
            this.Name = "panelOptionsUnits";
            this.Size = new System.Drawing.Size(646, 498);
            ((System.ComponentModel.ISupportInitialize)(this.grpUnits)).EndInit();
            this.grpUnits.ResumeLayout(false);
            this.grpUnits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboUnitSystem.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl grpUnits;
        private DevExpress.XtraEditors.ComboBoxEdit cboUnitSystem;
        private System.Windows.Forms.Label label1;
    }
}
