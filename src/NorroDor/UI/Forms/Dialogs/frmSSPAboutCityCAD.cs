namespace NorroDor.UI.Forms.Dialogs
{
    /// <summary>
    /// About CityCAD, the sister product whose .urb files NorroDor imports.
    /// </summary>
    public partial class frmSSPAboutCityCAD : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// All content is fixed in InitializeComponent.
        /// </summary>
        public frmSSPAboutCityCAD()
        {
            InitializeComponent();
        }
    }
}
