namespace NorroDor.UI.Panels.Input
{
    partial class panelInput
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
            this.navBarInput = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroupGeneral = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainerGeneral = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupControlContainerStreetEnclosure = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupControlContainerStreetscapeElements = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupControlContainerNotes = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.txtNotes = new System.Windows.Forms.RichTextBox();
            this.navBarGroupStreetEnclosure = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupStreetscapeElements = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupNotes = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarInput)).BeginInit();
            this.navBarInput.SuspendLayout();
            this.navBarGroupControlContainerNotes.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarInput
            // 
            this.navBarInput.ActiveGroup = this.navBarGroupGeneral;
            this.navBarInput.Controls.Add(this.navBarGroupControlContainerGeneral);
            this.navBarInput.Controls.Add(this.navBarGroupControlContainerStreetEnclosure);
            this.navBarInput.Controls.Add(this.navBarGroupControlContainerStreetscapeElements);
            this.navBarInput.Controls.Add(this.navBarGroupControlContainerNotes);
            this.navBarInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarInput.ExplorerBarGroupOuterIndent = 2;
            this.navBarInput.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroupGeneral,
            this.navBarGroupStreetEnclosure,
            this.navBarGroupStreetscapeElements,
            this.navBarGroupNotes});
            this.navBarInput.Location = new System.Drawing.Point(0, 0);
            this.navBarInput.Name = "navBarInput";
            this.navBarInput.Size = new System.Drawing.Size(327, 593);
            this.navBarInput.TabIndex = 0;
            this.navBarInput.Text = "navBarControl1";
            // 
            // navBarGroupGeneral
            // 
            this.navBarGroupGeneral.Caption = "General";
            this.navBarGroupGeneral.ControlContainer = this.navBarGroupControlContainerGeneral;
            this.navBarGroupGeneral.Expanded = true;
            this.navBarGroupGeneral.GroupClientHeight = 72;
            this.navBarGroupGeneral.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupGeneral.Name = "navBarGroupGeneral";
            // 
            // navBarGroupControlContainerGeneral
            // 
            this.navBarGroupControlContainerGeneral.Name = "navBarGroupControlContainerGeneral";
            this.navBarGroupControlContainerGeneral.Size = new System.Drawing.Size(324, 68);
            this.navBarGroupControlContainerGeneral.TabIndex = 0;
            // 
            // navBarGroupControlContainerStreetEnclosure
            // 
            this.navBarGroupControlContainerStreetEnclosure.Name = "navBarGroupControlContainerStreetEnclosure";
            this.navBarGroupControlContainerStreetEnclosure.Size = new System.Drawing.Size(324, 183);
            this.navBarGroupControlContainerStreetEnclosure.TabIndex = 1;
            // 
            // navBarGroupControlContainerStreetscapeElements
            // 
            this.navBarGroupControlContainerStreetscapeElements.Name = "navBarGroupControlContainerStreetscapeElements";
            this.navBarGroupControlContainerStreetscapeElements.Size = new System.Drawing.Size(324, 147);
            this.navBarGroupControlContainerStreetscapeElements.TabIndex = 2;
            // 
            // navBarGroupControlContainerNotes
            // 
            this.navBarGroupControlContainerNotes.Controls.Add(this.txtNotes);
            this.navBarGroupControlContainerNotes.Name = "navBarGroupControlContainerNotes";
            this.navBarGroupControlContainerNotes.Size = new System.Drawing.Size(324, 76);
            this.navBarGroupControlContainerNotes.TabIndex = 3;
            // 
            // txtNotes
            // 
            this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNotes.Location = new System.Drawing.Point(0, 0);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(324, 76);
            this.txtNotes.TabIndex = 0;
            this.txtNotes.Text = "";
            // 
            // navBarGroupStreetEnclosure
            // 
            this.navBarGroupStreetEnclosure.Caption = "Street Enclosure";
            this.navBarGroupStreetEnclosure.ControlContainer = this.navBarGroupControlContainerStreetEnclosure;
            this.navBarGroupStreetEnclosure.Expanded = true;
            this.navBarGroupStreetEnclosure.GroupClientHeight = 187;
            this.navBarGroupStreetEnclosure.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupStreetEnclosure.Name = "navBarGroupStreetEnclosure";
            // 
            // navBarGroupStreetscapeElements
            // 
            this.navBarGroupStreetscapeElements.Caption = "Streetscape Elements";
            this.navBarGroupStreetscapeElements.ControlContainer = this.navBarGroupControlContainerStreetscapeElements;
            this.navBarGroupStreetscapeElements.Expanded = true;
            this.navBarGroupStreetscapeElements.GroupClientHeight = 151;
            this.navBarGroupStreetscapeElements.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupStreetscapeElements.Name = "navBarGroupStreetscapeElements";
            // 
            // navBarGroupNotes
            // 
            this.navBarGroupNotes.Caption = "Notes";
            this.navBarGroupNotes.ControlContainer = this.navBarGroupControlContainerNotes;
            this.navBarGroupNotes.GroupClientHeight = 80;
            this.navBarGroupNotes.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupNotes.Name = "navBarGroupNotes";
            // 
            // panelInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarInput);
            this.Name = "panelInput";
            this.Size = new System.Drawing.Size(327, 593);
            ((System.ComponentModel.ISupportInitialize)(this.navBarInput)).EndInit();
            this.navBarInput.ResumeLayout(false);
            this.navBarGroupControlContainerNotes.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraNavBar.NavBarGroup navBarGroupGeneral;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainerGeneral;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainerStreetEnclosure;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainerStreetscapeElements;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainerNotes;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupStreetEnclosure;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupStreetscapeElements;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupNotes;
        private System.Windows.Forms.RichTextBox txtNotes;
        private DevExpress.XtraNavBar.NavBarControl navBarInput;
    }
}
