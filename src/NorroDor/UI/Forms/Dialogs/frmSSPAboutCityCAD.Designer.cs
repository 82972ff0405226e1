namespace NorroDor.UI.Forms.Dialogs
{
    partial class frmSSPAboutCityCAD
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblText = new DevExpress.XtraEditors.LabelControl();
            this.cmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblText.Location = new System.Drawing.Point(20, 20);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(340, 80);
            this.lblText.Text = "CityCAD designs whole urban areas: blocks, routes and open spaces.\r\n" +
                "NorroDor opens its .urb files (File > Open) and imports a chosen route as a street.";
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(285, 112);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.Text = "OK";
            // 
            // frmSSPAboutCityCAD
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdOK;
            this.ClientSize = new System.Drawing.Size(380, 150);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSSPAboutCityCAD";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About CityCAD";
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblText;
        private DevExpress.XtraEditors.SimpleButton cmdOK;
    }
}
