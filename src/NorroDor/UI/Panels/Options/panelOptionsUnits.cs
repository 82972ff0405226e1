/*
 * Fills a pick-only combo box with the names of every built-in and custom unit system, and moves
 * the chosen name between that box and the runtime configuration setting rather than the RouteData
 * passed in.
 */
using NorroDor.DataStructures;
using NorroDor.Units;
using System.Windows.Forms;

namespace NorroDor.UI.Panels.Options
{
    public partial class panelOptionsUnits : UserControl
    {
        public panelOptionsUnits()
        {
            InitializeComponent();
            InitializeControls();
        }

        /// <summary>
        /// Runs once from the constructor, after InitializeComponent has created cboUnitSystem.
        /// </summary>
        private void InitializeControls()
        {
            // Built-in unit systems first, then the user's own
            cboUnitSystem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cboUnitSystem.Properties.Items.Clear();
            foreach (UnitSystem us in UnitService.Instance.UnitSystems)
            {
                cboUnitSystem.Properties.Items.Add(us.Name);
            }
            foreach (UnitSystem us in UnitService.Instance.CustomUnitSystems)
            {
                cboUnitSystem.Properties.Items.Add(us.Name);
            }
        }

        public void ReadFromDataStructure(RouteData aRouteData)
        {
            // Shows the unit system name held in the global runtime settings, so the selection
            // does not depend on which route is passed.
            cboUnitSystem.Text = Configuration.Configuration.Instance.RunTimeSettings.UnitSystem.StringValue;
        }

        public void WriteToDataStructure(RouteData aRouteData)
        {
            // Applied by the main window (ChangeUnitSystem) once the dialog is accepted
            Configuration.Configuration.Instance.RunTimeSettings.UnitSystem.Value = cboUnitSystem.Text;
        }
    }
}
