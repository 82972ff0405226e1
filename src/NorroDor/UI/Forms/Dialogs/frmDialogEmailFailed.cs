namespace NorroDor.UI.Forms.Dialogs
{
    /// <summary>
    /// Shown when the mail client could not be started: the support address and the report text, to copy by hand.
    /// </summary>
    public partial class frmDialogEmailFailed : DevExpress.XtraEditors.XtraForm
    {
        public frmDialogEmailFailed()
        {
            InitializeComponent();
            // The multiline TextBox needs \r\n to break lines. The text ends at "Bug description:
            // " so the user continues typing there.
            txtMessage.Text = "To: support@vendor.example\r\n" +
                "Subject: Reported bug for NorroDor version " + Configuration.Configuration.Instance.RunTimeSettings.GetVersionString() + "\r\n\r\n" +
                "Reporting a bug/issue for NorroDor version " + Configuration.Configuration.Instance.RunTimeSettings.GetVersionString() + ". Bug description: ";
        }
    }
}
