namespace NorroDor.UI.Panels.Input
{
    partial class panelStreetEnclosure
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
            this.tabBuildings = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageLeft = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageRight = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.tabBuildings)).BeginInit();
            this.tabBuildings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabBuildings
            // 
            this.tabBuildings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBuildings.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            this.tabBuildings.Location = new System.Drawing.Point(0, 0);
            this.tabBuildings.Name = "tabBuildings";
            this.tabBuildings.SelectedTabPage = this.tabPageLeft;
            this.tabBuildings.Size = new System.Drawing.Size(370, 282);
            this.tabBuildings.TabIndex = 0;
            this.tabBuildings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageLeft,
            this.tabPageRight});
            this.tabBuildings.Text = "xtraTabControl1";
            // 
            // tabPageLeft
            // 
            this.tabPageLeft.Name = "tabPageLeft";
            this.tabPageLeft.Size = new System.Drawing.Size(361, 251);
            this.tabPageLeft.Text = "Left Side (E)";
            // 
            // tabPageRight
            // 
            this.tabPageRight.Name = "tabPageRight";
            this.tabPageRight.Size = new System.Drawing.Size(361, 251);
            this.tabPageRight.Text = "Right Side (W)";
            // 
            // panelStreetEnclosure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tabBuildings);
            this.Name = "panelStreetEnclosure";
            this.Size = new System.Drawing.Size(370, 282);
            ((System.ComponentModel.ISupportInitialize)(this.tabBuildings)).EndInit();
            this.tabBuildings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTab.XtraTabPage tabPageLeft;
        private DevExpress.XtraTab.XtraTabPage tabPageRight;
        public DevExpress.XtraTab.XtraTabControl tabBuildings;
    }
}
