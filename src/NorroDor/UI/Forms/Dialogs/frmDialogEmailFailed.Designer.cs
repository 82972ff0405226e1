namespace NorroDor.UI.Forms.Dialogs
{
    partial class frmDialogEmailFailed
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
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.cmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(12, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(400, 16);
            this.lblText.Text = "Please copy this message into an email to NorroDor support:";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(12, 34);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.Size = new System.Drawing.Size(400, 110);
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(337, 154);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.Text = "OK";
            // 
            // frmDialogEmailFailed
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdOK;
            this.ClientSize = new System.Drawing.Size(424, 190);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDialogEmailFailed";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NorroDor - report a bug";
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblText;
        private System.Windows.Forms.TextBox txtMessage;
        private DevExpress.XtraEditors.SimpleButton cmdOK;
    }
}
