/*
 * Lets the user edit default settings for each streetscape element type, keeping a working copy
 * per type in l_RouteSectionData. cboType picks which copy the shared controls show. Every control
 * change writes the whole screen back into that copy through FieldChanged.
 * ReadFromDataStructure(RouteData) and WriteToDataStructure(RouteData) move the seven defaults
 * between a route and these copies. The three buttons save the copies to the configuration's
 * defaults, load them from it, or reset them. The constructor leaves the change handlers unlinked,
 * so editing and switching type only take effect once ReadFromDataStructure(RouteData) has run.
 */
using System;
using System.Drawing;
using NorroDor.DataStructures;
using DevExpress.XtraEditors.Controls;
using static NorroDor.DataStructures.RouteSectionData;
using NorroDor.Controls;
using NorroDor.Units;
using System.Windows.Forms;

namespace NorroDor.UI.Panels.Options {
    public partial class panelOptionsDefaults : UserControl {

        /// <summary>
        /// One entry per RouteSectionType value, in enum order, so the position in this array
        /// equals the position of that type in cboType.
        /// </summary>
        private RouteSectionData[] l_RouteSectionData;
        /// <summary>
        /// Records whether the change handlers are currently subscribed, so Link and Unlink can
        /// each be called repeatedly without adding or removing a handler twice.
        /// </summary>
        private bool isEventsLinked = false;
        /// <summary>
        /// Holds the shading previews shown in cboShading; image j belongs to shading type j.
        /// </summary>
        private ImageList imgListShadings;


        /// <summary>
        /// Builds and fills the controls but does not subscribe the change handlers.
        /// </summary>
        public panelOptionsDefaults(NorroDor.DataStructures.MainData mainData) {
            InitializeComponent();
            InitializeControls(mainData);
        }

        private void InitializeControls(MainData mainData) {

            // Sized from the enum, so adding a RouteSectionType value adds an entry here and an
            // item in cboType automatically.
            l_RouteSectionData = new RouteSectionData[Enum.GetValues(typeof(RouteSectionData.RouteSectionType)).Length];

            // Add the list of available elements to the drop down list:
            cboType.Properties.Items.Clear();
            int n = 0;
            // The combo item and the array entry are created in the same pass, which keeps combo
            // index n pointing at l_RouteSectionData[n]; each entry is built with its type, which
            // later decides whether parking or tree fields apply.
            foreach (RouteSectionType rst in Enum.GetValues(typeof(RouteSectionType))) {
                cboType.Properties.Items.Add(RouteSectionTypeToString(rst));
                l_RouteSectionData[n] = new RouteSectionData(rst);
                n++;
            }
            // Set while handlers are still unlinked, so no read or write is triggered here.
            cboType.SelectedIndex = 0;

            cboConstructionCost.Properties.Items.Clear();
            // Index 0 means per length and index 1 means per area; both the read and write code
            // depend on this order.
            cboConstructionCost.Properties.Items.Add(UnitService.Instance.GetMeasurement("CurrencyPerLength").CurrentUnit.Symbol);
            cboConstructionCost.Properties.Items.Add(UnitService.Instance.GetMeasurement("CurrencyPerArea").CurrentUnit.Symbol);
            cboConstructionCost.SelectedIndex = 0;

            cboMaintenanceCost.Properties.Items.Clear();
            cboMaintenanceCost.Properties.Items.Add(UnitService.Instance.GetMeasurement("CurrencyPerLength").CurrentUnit.Symbol);
            cboMaintenanceCost.Properties.Items.Add(UnitService.Instance.GetMeasurement("CurrencyPerArea").CurrentUnit.Symbol);
            cboMaintenanceCost.SelectedIndex = 0;

            this.imgListShadings = new ImageList();
            this.imgListShadings.ColorDepth = ColorDepth.Depth24Bit;
            this.imgListShadings.ImageSize = new System.Drawing.Size(16, 16);
            this.imgListShadings.TransparentColor = System.Drawing.Color.White;

            // Images are added in ShadingTypes order and item j below uses image index j, so each
            // name shows its own preview; with no shading types neither loop adds anything.
            for (int j = 0; j <= mainData.ShadingTypes.Count - 1; j++) {
                imgListShadings.Images.Add(mainData.ShadingTypes[j].PreviewBitmap);
            }

            cboShading.Properties.SmallImages = imgListShadings;
            cboShading.Properties.LargeImages = imgListShadings;

            // Batches the item changes so the editor refreshes once rather than per item.
            cboShading.Properties.BeginUpdate();
            cboShading.Properties.Items.Clear();
            for (int j = 0; j <= mainData.ShadingTypes.Count - 1; j++) {
                cboShading.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(mainData.ShadingTypes[j].Name, j));
            }
            cboShading.Properties.EndUpdate();


            cboParkingConfiguration.Properties.Items.Clear();
            // Items are the display strings of the enum values; the chosen text is turned back
            // into a value with ParkingConfigurationStringToType when saving.
            foreach (ParkingConfigurationType pct in Enum.GetValues(typeof(ParkingConfigurationType))) {
                cboParkingConfiguration.Properties.Items.Add(ParkingConfigurationTypeToString(pct));
            }

            cboParkingGrouping.Properties.Items.Clear();
            // Index 0 (Enabled) is read back as ParkingGroupEnabled = true.
            cboParkingGrouping.Properties.Items.Add("Enabled");
            cboParkingGrouping.Properties.Items.Add("Disabled");

            cboParkingSpaces.Properties.Items.Clear();
            // Group sizes 1 to 20 as text; the saved value comes from parsing the selected text.
            for (int j = 1; j <= 20; j++) cboParkingSpaces.Properties.Items.Add(j.ToString());

            cboParkingDoubled.Properties.Items.Clear();
            // Index 1 (Doubled) is read back as ParkingDoubled = true.
            cboParkingDoubled.Properties.Items.Add("Single Row");
            cboParkingDoubled.Properties.Items.Add("Doubled");


            cboTrees.Properties.Items.Clear();
            // Index 0 (Enabled) is read back as TreesEnabled = true.
            cboTrees.Properties.Items.Add("Enabled");
            cboTrees.Properties.Items.Add("Disabled");
        }

        /// <summary>
        /// The flag makes a second call a no-op; subscribing twice would run FieldChanged twice per
        /// edit and need two unlinks to remove.
        /// </summary>
        private void LinkValueChangedEvents() {
            if (isEventsLinked) return;
            cboType.SelectedIndexChanged += cboType_SelectedIndexChanged;
            txtWidth.onValueChanged += FieldChanged;
            txtHeight.onValueChanged += FieldChanged;
            txtConstructionCost.onValueChanged += FieldChanged;
            txtMaintenanceCost.onValueChanged += FieldChanged;
            cboConstructionCost.SelectedIndexChanged += FieldChanged;
            cboMaintenanceCost.SelectedIndexChanged += FieldChanged;
            txtColor.ColorChanged += FieldChanged;
            cboShading.SelectedIndexChanged += FieldChanged;
            txtCycleSpaces.onValueChanged += FieldChanged;
            cboParkingConfiguration.SelectedIndexChanged += FieldChanged;
            cboParkingGrouping.SelectedIndexChanged += FieldChanged;
            cboParkingSpaces.SelectedIndexChanged += FieldChanged;
            txtParkingGap.onValueChanged += FieldChanged;
            cboParkingDoubled.SelectedIndexChanged += FieldChanged;

            cboTrees.SelectedIndexChanged += FieldChanged;
            txtTreesSpacing.onValueChanged += FieldChanged;
            txtTreesOffset.onValueChanged += FieldChanged;
            txtTreesHeight.onValueChanged += FieldChanged;
            txtTreesCanopyWidth.onValueChanged += FieldChanged;
            txtTreesCanopyColor.ColorChanged += FieldChanged;
            txtTreesTrunkHeight.onValueChanged += FieldChanged;
            txtTreesTrunkWidth.onValueChanged += FieldChanged;
            txtTreesTrunkColor.ColorChanged += FieldChanged;
            isEventsLinked = true;
        }

        /// <summary>
        /// Mirror of LinkValueChangedEvents; also removes the cboType handler, so the selected type
        /// cannot change the shown entry while handlers are off.
        /// </summary>
        private void UnlinkValueChangedEvents() {
            if (!isEventsLinked) return;
            cboType.SelectedIndexChanged -= cboType_SelectedIndexChanged;
            txtWidth.onValueChanged -= FieldChanged;
            txtHeight.onValueChanged -= FieldChanged;
            txtConstructionCost.onValueChanged -= FieldChanged;
            txtMaintenanceCost.onValueChanged -= FieldChanged;
            cboConstructionCost.SelectedIndexChanged -= FieldChanged;
            cboMaintenanceCost.SelectedIndexChanged -= FieldChanged;
            txtColor.ColorChanged -= FieldChanged;
            cboShading.SelectedIndexChanged -= FieldChanged;
            txtCycleSpaces.onValueChanged -= FieldChanged;
            cboParkingConfiguration.SelectedIndexChanged -= FieldChanged;
            cboParkingGrouping.SelectedIndexChanged -= FieldChanged;
            cboParkingSpaces.SelectedIndexChanged -= FieldChanged;
            txtParkingGap.onValueChanged -= FieldChanged;
            cboParkingDoubled.SelectedIndexChanged -= FieldChanged;

            cboTrees.SelectedIndexChanged -= FieldChanged;
            txtTreesSpacing.onValueChanged -= FieldChanged;
            txtTreesOffset.onValueChanged -= FieldChanged;
            txtTreesHeight.onValueChanged -= FieldChanged;
            txtTreesCanopyWidth.onValueChanged -= FieldChanged;
            txtTreesCanopyColor.ColorChanged -= FieldChanged;
            txtTreesTrunkHeight.onValueChanged -= FieldChanged;
            txtTreesTrunkWidth.onValueChanged -= FieldChanged;
            txtTreesTrunkColor.ColorChanged -= FieldChanged;
            isEventsLinked = false;
        }

        #region "Event handlers"

        /// <summary>
        /// The entry being left needs no saving here because FieldChanged already stored each edit
        /// as it happened.
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e) {
            ReadFromDataStructure(l_RouteSectionData[cboType.SelectedIndex]);
        }

        /// <summary>
        /// Adapts the EventHandler signature used by all linked controls to the single-argument
        /// overload.
        /// </summary>
        private void FieldChanged(object sender, EventArgs e) {
            FieldChanged(sender);
        }

        /// <summary>
        /// Any single change rewrites every field of the selected entry from the controls, e.g.
        /// changing the width of Parking also re-stores its height, costs and parking settings as
        /// currently displayed.
        /// </summary>
        private void FieldChanged(Object sender) {
            WriteToDataStructure(l_RouteSectionData[cboType.SelectedIndex]);
        }

        /// <summary>
        /// Stores the screen into the selected entry first, then starts from the configuration's
        /// current defaults so any route settings this panel does not edit keep their saved values.
        /// </summary>
        private void cmdSetDefaults_Click(object sender, EventArgs e) {
            // Save current settings
            WriteToDataStructure(l_RouteSectionData[cboType.SelectedIndex]);
            RouteData rd = new RouteData();
            Configuration.Configuration.Instance.DefaultsSettings.CopyToRouteData(rd);
            // RouteData overload: replaces the seven element defaults in rd with the panel's
            // entries before rd is written back to the configuration.
            WriteToDataStructure(rd);
            // output to config
            Configuration.Configuration.Instance.DefaultsSettings.CopyFromRouteData(rd);
        }

        /// <summary>
        /// Loads the configuration defaults into the panel's entries and controls; a route only
        /// receives them when WriteToDataStructure(RouteData) is called on it.
        /// </summary>
        private void cmdGetDefaults_Click(object sender, EventArgs e) {
            RouteData rd = new RouteData();
            // retrieve them form config
            Configuration.Configuration.Instance.DefaultsSettings.CopyToRouteData(rd);
            // Display them
            ReadFromDataStructure(rd);
        }

        private void cmdResetDefaults_Click(object sender, EventArgs e) {
            // The configuration is reset before reading so the screen shows the reset values
            // rather than the previous ones.
            Configuration.Configuration.Instance.DefaultsSettings.SetDefaults();
            // retrieve them form config
            RouteData rd = new RouteData();
            Configuration.Configuration.Instance.DefaultsSettings.CopyToRouteData(rd);
            // Display them
            ReadFromDataStructure(rd);
        }

        #endregion

        /// <summary>
        /// Handlers are off while the entries and controls are replaced, so none of the loading
        /// steps writes back into the entries.
        /// </summary>
        public void ReadFromDataStructure(RouteData aRouteData) {
            UnlinkValueChangedEvents();
            grpElements.Text = "Streetscape Element Defaults for ";

            // A loaded name such as "plans\main.ssp" gives the title "...for file: main.ssp"; an
            // empty name gives "...for this file only".
            if (Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName != "") {
                grpElements.Text += "file: " + System.IO.Path.GetFileNameWithoutExtension(Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName) + ".ssp";
            } else {
                grpElements.Text += "this file only";
            }

            // Copies from the route into the panel's entries; entry i must be the i-th
            // RouteSectionType value, because the constructor filled the array in enum order and
            // cboType indexes it directly.
            RouteSectionData.Copy(aRouteData.DefaultPavement, l_RouteSectionData[0]);
            RouteSectionData.Copy(aRouteData.DefaultCarriageway, l_RouteSectionData[1]);
            RouteSectionData.Copy(aRouteData.DefaultReservation, l_RouteSectionData[2]);
            RouteSectionData.Copy(aRouteData.DefaultShared, l_RouteSectionData[3]);
            RouteSectionData.Copy(aRouteData.DefaultBusLane, l_RouteSectionData[4]);
            RouteSectionData.Copy(aRouteData.DefaultCycleLane, l_RouteSectionData[5]);
            RouteSectionData.Copy(aRouteData.DefaultParking, l_RouteSectionData[6]);

            // Shows whichever type is currently selected; this inner call relinks the handlers at
            // its end.
            ReadFromDataStructure(l_RouteSectionData[cboType.SelectedIndex]);
            // Normally a no-op, since the inner call has already linked the handlers and the flag
            // stops a second subscription.
            LinkValueChangedEvents();
        }

        private void ReadFromDataStructure(RouteSectionData aRouteSectionData) {
            // Without this, each control assignment below would fire FieldChanged, which writes
            // every control, including ones not yet loaded, into the current entry and mixes old
            // and new values.
            UnlinkValueChangedEvents();
            txtWidth.DoubleValueSI = aRouteSectionData.Width;
            txtHeight.DoubleValueSI = aRouteSectionData.Height;
            // Rebuilding the items picks up the unit symbols currently set in UnitService; the
            // selection is then chosen from the entry below.
            cboConstructionCost.Properties.Items.Clear();
            cboConstructionCost.Properties.Items.Add(UnitService.Instance.GetMeasurement("CurrencyPerLength").CurrentUnit.Symbol);
            cboConstructionCost.Properties.Items.Add(UnitService.Instance.GetMeasurement("CurrencyPerArea").CurrentUnit.Symbol);
            cboConstructionCost.SelectedIndex = 0;
            cboMaintenanceCost.Properties.Items.Clear();
            cboMaintenanceCost.Properties.Items.Add(UnitService.Instance.GetMeasurement("CurrencyPerLength").CurrentUnit.Symbol);
            cboMaintenanceCost.Properties.Items.Add(UnitService.Instance.GetMeasurement("CurrencyPerArea").CurrentUnit.Symbol);
            cboMaintenanceCost.SelectedIndex = 0;

            if (aRouteSectionData.CostConstructionPerLength) { 
                cboConstructionCost.SelectedIndex = 0;
                // The measurement is switched before the value is assigned, so the SI value is
                // shown in the unit of the matching measurement.
                txtConstructionCost.MeasurementName = "CurrencyPerLength";
            }  else { 
                cboConstructionCost.SelectedIndex = 1;
                txtConstructionCost.MeasurementName = "CurrencyPerArea";
            }
            txtConstructionCost.DoubleValueSI = aRouteSectionData.CostConstruction;
           
            
            if (aRouteSectionData.CostMaintenancePerLength) {
                cboMaintenanceCost.SelectedIndex = 0;
                txtMaintenanceCost.MeasurementName = "CurrencyPerLength";
            } else { 
                cboMaintenanceCost.SelectedIndex = 1;
                txtMaintenanceCost.MeasurementName = "CurrencyPerArea";
            }
            txtMaintenanceCost.DoubleValueSI = aRouteSectionData.CostMaintenance;
            txtColor.Color = aRouteSectionData.AppearanceColor;
            // Selects the shading by matching its name text against the item descriptions.
            cboShading.Text = aRouteSectionData.AppearanceShading;
            txtCycleSpaces.DoubleValueSI = aRouteSectionData.CycleParkingSpaces;

            // Parking controls are loaded only for Parking entries; for other types they keep
            // earlier values but are hidden below.
            if (aRouteSectionData.Type == RouteSectionType.Parking) { 
                cboParkingConfiguration.Text = ParkingConfigurationTypeToString(aRouteSectionData.ParkingConfiguration);
                if (aRouteSectionData.ParkingGroupEnabled) { 
                    cboParkingGrouping.SelectedIndex = 0;
                } else { 
                    cboParkingGrouping.SelectedIndex = 1;
                }
                // Selects the group size by its text, e.g. size 6 selects the item "6".
                cboParkingSpaces.Text = aRouteSectionData.ParkingGroupSize.ToString();
                txtParkingGap.DoubleValueSI = aRouteSectionData.ParkingGroupGap;
                if (aRouteSectionData.ParkingDoubled)
                { 
                    cboParkingDoubled.SelectedIndex = 1;
                }
                else { 
                    cboParkingDoubled.SelectedIndex = 0;
                } 
            }

            // Tree settings exist for Pavement, Reservation and Shared only, the same three types
            // that show panelTrees below.
            if ((aRouteSectionData.Type == RouteSectionType.Pavement) ||
                (aRouteSectionData.Type == RouteSectionType.Reservation) ||
                (aRouteSectionData.Type == RouteSectionType.Shared)) { 

                if (aRouteSectionData.TreesEnabled) { 
                    cboTrees.SelectedIndex = 0;
                } else { 
                    cboTrees.SelectedIndex = 1;
                }
                txtTreesSpacing.DoubleValueSI = aRouteSectionData.TreesSpacing;
                txtTreesOffset.DoubleValueSI = aRouteSectionData.TreesOffset;
                txtTreesHeight.DoubleValueSI = aRouteSectionData.TreesHeight;
                txtTreesCanopyWidth.DoubleValueSI = aRouteSectionData.TreesCanopyWidth;
                txtTreesCanopyColor.Color = aRouteSectionData.TreesCanopyColor;
                txtTreesTrunkHeight.DoubleValueSI = aRouteSectionData.TreesTrunkHeight;
                txtTreesTrunkWidth.DoubleValueSI = aRouteSectionData.TreesTrunkWidth;
                txtTreesTrunkColor.Color = aRouteSectionData.TreesTrunkColor;
            }

            // Visibility follows the same type tests as the loading blocks, so only controls that
            // were just loaded are shown.
            panelParking.Visible = (aRouteSectionData.Type == RouteSectionType.Parking);
            panelTrees.Visible = ((aRouteSectionData.Type == RouteSectionType.Pavement) ||
                (aRouteSectionData.Type == RouteSectionType.Reservation) ||
                (aRouteSectionData.Type == RouteSectionType.Shared)); 
            LinkValueChangedEvents();
        }
        /// <summary>
        /// Every length and cost is stored as a float in SI form; parking and tree fields are
        /// written only for their own types, so other entries never receive values from the hidden
        /// panels.
        /// </summary>
        private void WriteToDataStructure(RouteSectionData aRouteSectionData) {
            aRouteSectionData.Width = (float)txtWidth.DoubleValueSI;
            aRouteSectionData.Height = (float)txtHeight.DoubleValueSI;
            aRouteSectionData.CostConstructionPerLength = cboConstructionCost.SelectedIndex == 0;
            aRouteSectionData.CostConstruction = (float)txtConstructionCost.DoubleValueSI;
            aRouteSectionData.CostMaintenancePerLength = cboMaintenanceCost.SelectedIndex == 0;
            aRouteSectionData.CostMaintenance = (float)txtMaintenanceCost.DoubleValueSI;
            aRouteSectionData.AppearanceColor = txtColor.Color;
            aRouteSectionData.AppearanceShading = cboShading.Text;
            aRouteSectionData.CycleParkingSpaces = (float)txtCycleSpaces.DoubleValueSI;

            if (aRouteSectionData.Type == RouteSectionType.Parking) { 
                aRouteSectionData.ParkingConfiguration = ParkingConfigurationStringToType(cboParkingConfiguration.Text);
                aRouteSectionData.ParkingGroupEnabled = cboParkingGrouping.SelectedIndex == 0;
                // Int32.Parse throws if the text is empty or not an integer.
                aRouteSectionData.ParkingGroupSize = Int32.Parse(cboParkingSpaces.Text);
                aRouteSectionData.ParkingGroupGap = (float)txtParkingGap.DoubleValueSI;
                aRouteSectionData.ParkingDoubled = (cboParkingDoubled.SelectedIndex == 1);
            }

            if ((aRouteSectionData.Type == RouteSectionType.Pavement) ||
                (aRouteSectionData.Type == RouteSectionType.Reservation) ||
                (aRouteSectionData.Type == RouteSectionType.Shared)) { 
                aRouteSectionData.TreesEnabled = (cboTrees.SelectedIndex == 0);
                aRouteSectionData.TreesSpacing = (float)txtTreesSpacing.DoubleValueSI;
                aRouteSectionData.TreesOffset = (float)txtTreesOffset.DoubleValueSI;
                aRouteSectionData.TreesHeight = (float)txtTreesHeight.DoubleValueSI;
                aRouteSectionData.TreesCanopyWidth = (float)txtTreesCanopyWidth.DoubleValueSI;
                aRouteSectionData.TreesCanopyColor = txtTreesCanopyColor.Color;
                aRouteSectionData.TreesTrunkHeight = (float)txtTreesTrunkHeight.DoubleValueSI;
                aRouteSectionData.TreesTrunkWidth = (float)txtTreesTrunkWidth.DoubleValueSI;
                aRouteSectionData.TreesTrunkColor = txtTreesTrunkColor.Color;
            }
        }

        /// <summary>
        /// Reverse of the copy in ReadFromDataStructure(RouteData): the panel's entries go into the
        /// route's seven defaults, using the same index-to-type mapping.
        /// </summary>
        public void WriteToDataStructure(RouteData aRouteData) {
            RouteSectionData.Copy(l_RouteSectionData[0], aRouteData.DefaultPavement);
            RouteSectionData.Copy(l_RouteSectionData[1], aRouteData.DefaultCarriageway);
            RouteSectionData.Copy(l_RouteSectionData[2], aRouteData.DefaultReservation);
            RouteSectionData.Copy(l_RouteSectionData[3], aRouteData.DefaultShared);
            RouteSectionData.Copy(l_RouteSectionData[4], aRouteData.DefaultBusLane);
            RouteSectionData.Copy(l_RouteSectionData[5], aRouteData.DefaultCycleLane);
            RouteSectionData.Copy(l_RouteSectionData[6], aRouteData.DefaultParking);
        }
    }
}
