using System;

namespace NorroDor.UI.Forms.Dialogs
{
    /// <summary>
    /// About box: product name, version and support address.
    /// </summary>
    public partial class frmDialogAbout : DevExpress.XtraEditors.XtraForm
    {
        public frmDialogAbout()
        {
            InitializeComponent();
            // Filled at run time because the designer leaves lblVersion empty.
            lblVersion.Text = "Version " + Configuration.Configuration.Instance.RunTimeSettings.GetVersionString();
        }
    }
}
