namespace NorroDor.UI.Panels.Options {
    partial class panelOptionsDefaults {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Methode pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette methode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(panelOptionsDefaults));
            this.grpElements = new DevExpress.XtraEditors.GroupControl();
            this.panelTrees = new System.Windows.Forms.Panel();
            this.txtTreesTrunkColor = new DevExpress.XtraEditors.ColorEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.unitLabel7 = new NorroDor.Controls.UnitLabel();
            this.txtTreesTrunkWidth = new NorroDor.Controls.UnitTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.unitLabel8 = new NorroDor.Controls.UnitLabel();
            this.txtTreesTrunkHeight = new NorroDor.Controls.UnitTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtTreesCanopyColor = new DevExpress.XtraEditors.ColorEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.unitLabel6 = new NorroDor.Controls.UnitLabel();
            this.txtTreesCanopyWidth = new NorroDor.Controls.UnitTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.unitLabel5 = new NorroDor.Controls.UnitLabel();
            this.txtTreesHeight = new NorroDor.Controls.UnitTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.unitLabel4 = new NorroDor.Controls.UnitLabel();
            this.txtTreesOffset = new NorroDor.Controls.UnitTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.unitLabel3 = new NorroDor.Controls.UnitLabel();
            this.txtTreesSpacing = new NorroDor.Controls.UnitTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cboTrees = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.panelParking = new System.Windows.Forms.Panel();
            this.cboParkingDoubled = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboParkingSpaces = new DevExpress.XtraEditors.ComboBoxEdit();
            this.unitLabel9 = new NorroDor.Controls.UnitLabel();
            this.txtParkingGap = new NorroDor.Controls.UnitTextBox();
            this.cboParkingGrouping = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboParkingConfiguration = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cboShading = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.txtCycleSpaces = new NorroDor.Controls.UnitTextBox();
            this.txtColor = new DevExpress.XtraEditors.ColorEdit();
            this.cboMaintenanceCost = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboConstructionCost = new DevExpress.XtraEditors.ComboBoxEdit();
            this.unitLabel2 = new NorroDor.Controls.UnitLabel();
            this.txtHeight = new NorroDor.Controls.UnitTextBox();
            this.txtMaintenanceCost = new NorroDor.Controls.UnitTextBox();
            this.txtConstructionCost = new NorroDor.Controls.UnitTextBox();
            this.unitLabel1 = new NorroDor.Controls.UnitLabel();
            this.txtWidth = new NorroDor.Controls.UnitTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdGetDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.cmdSetDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.cmdResetDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpElements)).BeginInit();
            this.grpElements.SuspendLayout();
            this.panelTrees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTreesTrunkColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTreesCanopyColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTrees.Properties)).BeginInit();
            this.panelParking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboParkingDoubled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboParkingSpaces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboParkingGrouping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboParkingConfiguration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboShading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMaintenanceCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConstructionCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpElements
            // 
            this.grpElements.Controls.Add(this.panelTrees);
            this.grpElements.Controls.Add(this.panelParking);
            this.grpElements.Controls.Add(this.cboShading);
            this.grpElements.Controls.Add(this.txtCycleSpaces);
            this.grpElements.Controls.Add(this.txtColor);
            this.grpElements.Controls.Add(this.cboMaintenanceCost);
            this.grpElements.Controls.Add(this.cboConstructionCost);
            this.grpElements.Controls.Add(this.unitLabel2);
            this.grpElements.Controls.Add(this.txtHeight);
            this.grpElements.Controls.Add(this.txtMaintenanceCost);
            this.grpElements.Controls.Add(this.txtConstructionCost);
            this.grpElements.Controls.Add(this.unitLabel1);
            this.grpElements.Controls.Add(this.txtWidth);
            this.grpElements.Controls.Add(this.label7);
            this.grpElements.Controls.Add(this.label8);
            this.grpElements.Controls.Add(this.label6);
            this.grpElements.Controls.Add(this.label5);
            this.grpElements.Controls.Add(this.label4);
            this.grpElements.Controls.Add(this.label3);
            this.grpElements.Controls.Add(this.label2);
            this.grpElements.Controls.Add(this.cboType);
            this.grpElements.Controls.Add(this.label1);
            this.grpElements.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpElements.Location = new System.Drawing.Point(0, 0);
            this.grpElements.Name = "grpElements";
            this.grpElements.Size = new System.Drawing.Size(646, 296);
            this.grpElements.TabIndex = 0;
            this.grpElements.Text = "Streetscape Element Defaults";
            // 
            // panelTrees
            // 
            this.panelTrees.Controls.Add(this.txtTreesTrunkColor);
            this.panelTrees.Controls.Add(this.label21);
            this.panelTrees.Controls.Add(this.unitLabel7);
            this.panelTrees.Controls.Add(this.txtTreesTrunkWidth);
            this.panelTrees.Controls.Add(this.label22);
            this.panelTrees.Controls.Add(this.unitLabel8);
            this.panelTrees.Controls.Add(this.txtTreesTrunkHeight);
            this.panelTrees.Controls.Add(this.label23);
            this.panelTrees.Controls.Add(this.txtTreesCanopyColor);
            this.panelTrees.Controls.Add(this.label20);
            this.panelTrees.Controls.Add(this.unitLabel6);
            this.panelTrees.Controls.Add(this.txtTreesCanopyWidth);
            this.panelTrees.Controls.Add(this.label19);
            this.panelTrees.Controls.Add(this.unitLabel5);
            this.panelTrees.Controls.Add(this.txtTreesHeight);
            this.panelTrees.Controls.Add(this.label18);
            this.panelTrees.Controls.Add(this.unitLabel4);
            this.panelTrees.Controls.Add(this.txtTreesOffset);
            this.panelTrees.Controls.Add(this.label17);
            this.panelTrees.Controls.Add(this.unitLabel3);
            this.panelTrees.Controls.Add(this.txtTreesSpacing);
            this.panelTrees.Controls.Add(this.label16);
            this.panelTrees.Controls.Add(this.cboTrees);
            this.panelTrees.Controls.Add(this.label15);
            this.panelTrees.Location = new System.Drawing.Point(456, 56);
            this.panelTrees.Name = "panelTrees";
            this.panelTrees.Size = new System.Drawing.Size(176, 232);
            this.panelTrees.TabIndex = 59;
            // 
            // txtTreesTrunkColor
            // 
            this.txtTreesTrunkColor.EditValue = System.Drawing.Color.Empty;
            this.txtTreesTrunkColor.Location = new System.Drawing.Point(80, 208);
            this.txtTreesTrunkColor.Name = "txtTreesTrunkColor";
            this.txtTreesTrunkColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtTreesTrunkColor.Size = new System.Drawing.Size(88, 20);
            this.txtTreesTrunkColor.TabIndex = 50;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(0, 212);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 13);
            this.label21.TabIndex = 49;
            this.label21.Text = "Trunk Colour";
            // 
            // unitLabel7
            // 
            this.unitLabel7.AutoSize = true;
            this.unitLabel7.LabelType = NorroDor.Controls.UnitLabel.LabelTypes.UnitOnly;
            this.unitLabel7.Location = new System.Drawing.Point(136, 188);
            this.unitLabel7.MainText = null;
            this.unitLabel7.MeasurementName = "Length";
            this.unitLabel7.Name = "unitLabel7";
            this.unitLabel7.SeparatorType = NorroDor.Controls.UnitLabel.SeparatorTypes.Space;
            this.unitLabel7.Size = new System.Drawing.Size(15, 13);
            this.unitLabel7.TabIndex = 48;
            // 
            // txtTreesTrunkWidth
            // 
            this.txtTreesTrunkWidth.Location = new System.Drawing.Point(80, 184);
            this.txtTreesTrunkWidth.MeasurementName = "Length";
            this.txtTreesTrunkWidth.Name = "txtTreesTrunkWidth";
            this.txtTreesTrunkWidth.Size = new System.Drawing.Size(56, 21);
            this.txtTreesTrunkWidth.TabIndex = 47;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(0, 188);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 13);
            this.label22.TabIndex = 46;
            this.label22.Text = "Trunk Width";
            // 
            // unitLabel8
            // 
            this.unitLabel8.AutoSize = true;
            this.unitLabel8.LabelType = NorroDor.Controls.UnitLabel.LabelTypes.UnitOnly;
            this.unitLabel8.Location = new System.Drawing.Point(136, 164);
            this.unitLabel8.MainText = null;
            this.unitLabel8.MeasurementName = "Length";
            this.unitLabel8.Name = "unitLabel8";
            this.unitLabel8.SeparatorType = NorroDor.Controls.UnitLabel.SeparatorTypes.Space;
            this.unitLabel8.Size = new System.Drawing.Size(15, 13);
            this.unitLabel8.TabIndex = 45;
            // 
            // txtTreesTrunkHeight
            // 
            this.txtTreesTrunkHeight.Location = new System.Drawing.Point(80, 160);
            this.txtTreesTrunkHeight.MeasurementName = "Length";
            this.txtTreesTrunkHeight.Name = "txtTreesTrunkHeight";
            this.txtTreesTrunkHeight.Size = new System.Drawing.Size(56, 21);
            this.txtTreesTrunkHeight.TabIndex = 44;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(0, 164);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(68, 13);
            this.label23.TabIndex = 43;
            this.label23.Text = "Trunk Height";
            // 
            // txtTreesCanopyColor
            // 
            this.txtTreesCanopyColor.EditValue = System.Drawing.Color.Empty;
            this.txtTreesCanopyColor.Location = new System.Drawing.Point(80, 128);
            this.txtTreesCanopyColor.Name = "txtTreesCanopyColor";
            this.txtTreesCanopyColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtTreesCanopyColor.Size = new System.Drawing.Size(88, 20);
            this.txtTreesCanopyColor.TabIndex = 42;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(0, 132);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(78, 13);
            this.label20.TabIndex = 41;
            this.label20.Text = "Canopy Colour";
            // 
            // unitLabel6
            // 
            this.unitLabel6.AutoSize = true;
            this.unitLabel6.LabelType = NorroDor.Controls.UnitLabel.LabelTypes.UnitOnly;
            this.unitLabel6.Location = new System.Drawing.Point(136, 108);
            this.unitLabel6.MainText = null;
            this.unitLabel6.MeasurementName = "Length";
            this.unitLabel6.Name = "unitLabel6";
            this.unitLabel6.SeparatorType = NorroDor.Controls.UnitLabel.SeparatorTypes.Space;
            this.unitLabel6.Size = new System.Drawing.Size(15, 13);
            this.unitLabel6.TabIndex = 40;
            // 
            // txtTreesCanopyWidth
            // 
            this.txtTreesCanopyWidth.Location = new System.Drawing.Point(80, 104);
            this.txtTreesCanopyWidth.MeasurementName = "Length";
            this.txtTreesCanopyWidth.Name = "txtTreesCanopyWidth";
            this.txtTreesCanopyWidth.Size = new System.Drawing.Size(56, 21);
            this.txtTreesCanopyWidth.TabIndex = 39;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(0, 108);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(75, 13);
            this.label19.TabIndex = 38;
            this.label19.Text = "Canopy Width";
            // 
            // unitLabel5
            // 
            this.unitLabel5.AutoSize = true;
            this.unitLabel5.LabelType = NorroDor.Controls.UnitLabel.LabelTypes.UnitOnly;
            this.unitLabel5.Location = new System.Drawing.Point(136, 84);
            this.unitLabel5.MainText = null;
            this.unitLabel5.MeasurementName = "Length";
            this.unitLabel5.Name = "unitLabel5";
            this.unitLabel5.SeparatorType = NorroDor.Controls.UnitLabel.SeparatorTypes.Space;
            this.unitLabel5.Size = new System.Drawing.Size(15, 13);
            this.unitLabel5.TabIndex = 37;
            // 
            // txtTreesHeight
            // 
            this.txtTreesHeight.Location = new System.Drawing.Point(80, 80);
            this.txtTreesHeight.MeasurementName = "Length";
            this.txtTreesHeight.Name = "txtTreesHeight";
            this.txtTreesHeight.Size = new System.Drawing.Size(56, 21);
            this.txtTreesHeight.TabIndex = 36;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(0, 84);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(38, 13);
            this.label18.TabIndex = 35;
            this.label18.Text = "Height";
            // 
            // unitLabel4
            // 
            this.unitLabel4.AutoSize = true;
            this.unitLabel4.LabelType = NorroDor.Controls.UnitLabel.LabelTypes.UnitOnly;
            this.unitLabel4.Location = new System.Drawing.Point(136, 60);
            this.unitLabel4.MainText = null;
            this.unitLabel4.MeasurementName = "Length";
            this.unitLabel4.Name = "unitLabel4";
            this.unitLabel4.SeparatorType = NorroDor.Controls.UnitLabel.SeparatorTypes.Space;
            this.unitLabel4.Size = new System.Drawing.Size(15, 13);
            this.unitLabel4.TabIndex = 34;
            // 
            // txtTreesOffset
            // 
            this.txtTreesOffset.Location = new System.Drawing.Point(80, 56);
            this.txtTreesOffset.MeasurementName = "Length";
            this.txtTreesOffset.Name = "txtTreesOffset";
            this.txtTreesOffset.Size = new System.Drawing.Size(56, 21);
            this.txtTreesOffset.TabIndex = 33;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(0, 60);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(38, 13);
            this.label17.TabIndex = 32;
            this.label17.Text = "Offset";
            // 
            // unitLabel3
            // 
            this.unitLabel3.AutoSize = true;
            this.unitLabel3.LabelType = NorroDor.Controls.UnitLabel.LabelTypes.UnitOnly;
            this.unitLabel3.Location = new System.Drawing.Point(136, 36);
            this.unitLabel3.MainText = null;
            this.unitLabel3.MeasurementName = "Length";
            this.unitLabel3.Name = "unitLabel3";
            this.unitLabel3.SeparatorType = NorroDor.Controls.UnitLabel.SeparatorTypes.Space;
            this.unitLabel3.Size = new System.Drawing.Size(15, 13);
            this.unitLabel3.TabIndex = 31;
            // 
            // txtTreesSpacing
            // 
            this.txtTreesSpacing.Location = new System.Drawing.Point(80, 32);
            this.txtTreesSpacing.MeasurementName = "Length";
            this.txtTreesSpacing.Name = "txtTreesSpacing";
            this.txtTreesSpacing.Size = new System.Drawing.Size(56, 21);
            this.txtTreesSpacing.TabIndex = 30;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(0, 36);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(44, 13);
            this.label16.TabIndex = 29;
            this.label16.Text = "Spacing";
            // 
            // cboTrees
            // 
            this.cboTrees.Location = new System.Drawing.Point(80, 8);
            this.cboTrees.Name = "cboTrees";
            this.cboTrees.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTrees.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboTrees.Size = new System.Drawing.Size(88, 20);
            this.cboTrees.TabIndex = 28;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(0, 12);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(34, 13);
            this.label15.TabIndex = 27;
            this.label15.Text = "Trees";
            // 
            // panelParking
            // 
            this.panelParking.Controls.Add(this.cboParkingDoubled);
            this.panelParking.Controls.Add(this.cboParkingSpaces);
            this.panelParking.Controls.Add(this.unitLabel9);
            this.panelParking.Controls.Add(this.txtParkingGap);
            this.panelParking.Controls.Add(this.cboParkingGrouping);
            this.panelParking.Controls.Add(this.cboParkingConfiguration);
            this.panelParking.Controls.Add(this.label14);
            this.panelParking.Controls.Add(this.label13);
            this.panelParking.Controls.Add(this.label12);
            this.panelParking.Controls.Add(this.label11);
            this.panelParking.Controls.Add(this.label10);
            this.panelParking.Location = new System.Drawing.Point(248, 96);
            this.panelParking.Name = "panelParking";
            this.panelParking.Size = new System.Drawing.Size(208, 144);
            this.panelParking.TabIndex = 58;
            // 
            // cboParkingDoubled
            // 
            this.cboParkingDoubled.Location = new System.Drawing.Point(120, 104);
            this.cboParkingDoubled.Name = "cboParkingDoubled";
            this.cboParkingDoubled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboParkingDoubled.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboParkingDoubled.Size = new System.Drawing.Size(80, 20);
            this.cboParkingDoubled.TabIndex = 56;
            // 
            // cboParkingSpaces
            // 
            this.cboParkingSpaces.Location = new System.Drawing.Point(120, 80);
            this.cboParkingSpaces.Name = "cboParkingSpaces";
            this.cboParkingSpaces.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboParkingSpaces.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboParkingSpaces.Size = new System.Drawing.Size(80, 20);
            this.cboParkingSpaces.TabIndex = 55;
            // 
            // unitLabel9
            // 
            this.unitLabel9.AutoSize = true;
            this.unitLabel9.LabelType = NorroDor.Controls.UnitLabel.LabelTypes.UnitOnly;
            this.unitLabel9.Location = new System.Drawing.Point(176, 60);
            this.unitLabel9.MainText = null;
            this.unitLabel9.MeasurementName = "Length";
            this.unitLabel9.Name = "unitLabel9";
            this.unitLabel9.SeparatorType = NorroDor.Controls.UnitLabel.SeparatorTypes.Space;
            this.unitLabel9.Size = new System.Drawing.Size(15, 13);
            this.unitLabel9.TabIndex = 54;
            // 
            // txtParkingGap
            // 
            this.txtParkingGap.Location = new System.Drawing.Point(120, 56);
            this.txtParkingGap.MeasurementName = "Length";
            this.txtParkingGap.Name = "txtParkingGap";
            this.txtParkingGap.Size = new System.Drawing.Size(56, 21);
            this.txtParkingGap.TabIndex = 53;
            // 
            // cboParkingGrouping
            // 
            this.cboParkingGrouping.Location = new System.Drawing.Point(120, 32);
            this.cboParkingGrouping.Name = "cboParkingGrouping";
            this.cboParkingGrouping.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboParkingGrouping.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboParkingGrouping.Size = new System.Drawing.Size(80, 20);
            this.cboParkingGrouping.TabIndex = 52;
            // 
            // cboParkingConfiguration
            // 
            this.cboParkingConfiguration.Location = new System.Drawing.Point(120, 8);
            this.cboParkingConfiguration.Name = "cboParkingConfiguration";
            this.cboParkingConfiguration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboParkingConfiguration.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboParkingConfiguration.Size = new System.Drawing.Size(80, 20);
            this.cboParkingConfiguration.TabIndex = 51;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 108);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(69, 13);
            this.label14.TabIndex = 14;
            this.label14.Text = "Parking Type";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 84);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(93, 13);
            this.label13.TabIndex = 13;
            this.label13.Text = "Spaces in a Group";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 60);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(108, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Gap Between Groups";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 36);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(88, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Parking Grouping";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Parking Configuration";
            // 
            // cboShading
            // 
            this.cboShading.Location = new System.Drawing.Point(120, 200);
            this.cboShading.Name = "cboShading";
            this.cboShading.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboShading.Size = new System.Drawing.Size(120, 20);
            this.cboShading.TabIndex = 57;
            // 
            // txtCycleSpaces
            // 
            this.txtCycleSpaces.Location = new System.Drawing.Point(368, 64);
            this.txtCycleSpaces.Name = "txtCycleSpaces";
            this.txtCycleSpaces.Size = new System.Drawing.Size(56, 21);
            this.txtCycleSpaces.TabIndex = 25;
            // 
            // txtColor
            // 
            this.txtColor.EditValue = System.Drawing.Color.Empty;
            this.txtColor.Location = new System.Drawing.Point(120, 176);
            this.txtColor.Name = "txtColor";
            this.txtColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtColor.Size = new System.Drawing.Size(120, 20);
            this.txtColor.TabIndex = 23;
            // 
            // cboMaintenanceCost
            // 
            this.cboMaintenanceCost.Location = new System.Drawing.Point(184, 144);
            this.cboMaintenanceCost.Name = "cboMaintenanceCost";
            this.cboMaintenanceCost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboMaintenanceCost.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboMaintenanceCost.Size = new System.Drawing.Size(56, 20);
            this.cboMaintenanceCost.TabIndex = 22;
            // 
            // cboConstructionCost
            // 
            this.cboConstructionCost.Location = new System.Drawing.Point(184, 120);
            this.cboConstructionCost.Name = "cboConstructionCost";
            this.cboConstructionCost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboConstructionCost.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboConstructionCost.Size = new System.Drawing.Size(56, 20);
            this.cboConstructionCost.TabIndex = 21;
            // 
            // unitLabel2
            // 
            this.unitLabel2.AutoSize = true;
            this.unitLabel2.LabelType = NorroDor.Controls.UnitLabel.LabelTypes.UnitOnly;
            this.unitLabel2.Location = new System.Drawing.Point(176, 92);
            this.unitLabel2.MainText = null;
            this.unitLabel2.MeasurementName = "Length";
            this.unitLabel2.Name = "unitLabel2";
            this.unitLabel2.SeparatorType = NorroDor.Controls.UnitLabel.SeparatorTypes.Space;
            this.unitLabel2.Size = new System.Drawing.Size(15, 13);
            this.unitLabel2.TabIndex = 20;
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(120, 88);
            this.txtHeight.MeasurementName = "Length";
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(56, 21);
            this.txtHeight.TabIndex = 19;
            // 
            // txtMaintenanceCost
            // 
            this.txtMaintenanceCost.Location = new System.Drawing.Point(120, 144);
            this.txtMaintenanceCost.Name = "txtMaintenanceCost";
            this.txtMaintenanceCost.Size = new System.Drawing.Size(56, 21);
            this.txtMaintenanceCost.TabIndex = 18;
            // 
            // txtConstructionCost
            // 
            this.txtConstructionCost.Location = new System.Drawing.Point(120, 120);
            this.txtConstructionCost.Name = "txtConstructionCost";
            this.txtConstructionCost.Size = new System.Drawing.Size(56, 21);
            this.txtConstructionCost.TabIndex = 17;
            // 
            // unitLabel1
            // 
            this.unitLabel1.AutoSize = true;
            this.unitLabel1.LabelType = NorroDor.Controls.UnitLabel.LabelTypes.UnitOnly;
            this.unitLabel1.Location = new System.Drawing.Point(176, 68);
            this.unitLabel1.MainText = null;
            this.unitLabel1.MeasurementName = "Length";
            this.unitLabel1.Name = "unitLabel1";
            this.unitLabel1.SeparatorType = NorroDor.Controls.UnitLabel.SeparatorTypes.Space;
            this.unitLabel1.Size = new System.Drawing.Size(15, 13);
            this.unitLabel1.TabIndex = 16;
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(120, 64);
            this.txtWidth.MeasurementName = "Length";
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(56, 21);
            this.txtWidth.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 204);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Shading";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 180);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Colour";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Maintenance Cost";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Construction Cost";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(256, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Cycle Parking Spaces";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Height";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Width";
            // 
            // cboType
            // 
            this.cboType.Location = new System.Drawing.Point(120, 24);
            this.cboType.Name = "cboType";
            this.cboType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboType.Size = new System.Drawing.Size(120, 20);
            this.cboType.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select Element Type:";
            // 
            // cmdGetDefaults
            // 
            this.cmdGetDefaults.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdGetDefaults.ImageOptions.Image")));
            this.cmdGetDefaults.ImageOptions.SvgImage = global::NorroDor.Properties.Resources.inbox_into;
            this.cmdGetDefaults.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.cmdGetDefaults.Location = new System.Drawing.Point(8, 56);
            this.cmdGetDefaults.Name = "cmdGetDefaults";
            this.cmdGetDefaults.Size = new System.Drawing.Size(72, 24);
            this.cmdGetDefaults.TabIndex = 1;
            this.cmdGetDefaults.Text = "Retrieve";
            this.cmdGetDefaults.Click += new System.EventHandler(this.cmdGetDefaults_Click);
            // 
            // cmdSetDefaults
            // 
            this.cmdSetDefaults.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdSetDefaults.ImageOptions.Image")));
            this.cmdSetDefaults.ImageOptions.SvgImage = global::NorroDor.Properties.Resources.inbox_out;
            this.cmdSetDefaults.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.cmdSetDefaults.Location = new System.Drawing.Point(8, 24);
            this.cmdSetDefaults.Name = "cmdSetDefaults";
            this.cmdSetDefaults.Size = new System.Drawing.Size(72, 24);
            this.cmdSetDefaults.TabIndex = 2;
            this.cmdSetDefaults.Text = "Save";
            this.cmdSetDefaults.Click += new System.EventHandler(this.cmdSetDefaults_Click);
            // 
            // cmdResetDefaults
            // 
            this.cmdResetDefaults.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdResetDefaults.ImageOptions.Image")));
            this.cmdResetDefaults.ImageOptions.SvgImage = global::NorroDor.Properties.Resources.refresh;
            this.cmdResetDefaults.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.cmdResetDefaults.Location = new System.Drawing.Point(8, 88);
            this.cmdResetDefaults.Name = "cmdResetDefaults";
            this.cmdResetDefaults.Size = new System.Drawing.Size(72, 24);
            this.cmdResetDefaults.TabIndex = 3;
            this.cmdResetDefaults.Text = "Reset";
            this.cmdResetDefaults.Click += new System.EventHandler(this.cmdResetDefaults_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Location = new System.Drawing.Point(88, 30);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(440, 13);
            this.label24.TabIndex = 4;
            this.label24.Text = "Save these settings as program defaults (all new files created will then use thes" +
    "e settings)";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Location = new System.Drawing.Point(88, 62);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(233, 13);
            this.label25.TabIndex = 5;
            this.label25.Text = "Retrieve program defaults and apply to this file";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(88, 94);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(181, 13);
            this.label26.TabIndex = 6;
            this.label26.Text = "Reset to original installation defaults";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label26);
            this.groupControl1.Controls.Add(this.label25);
            this.groupControl1.Controls.Add(this.label24);
            this.groupControl1.Controls.Add(this.cmdResetDefaults);
            this.groupControl1.Controls.Add(this.cmdSetDefaults);
            this.groupControl1.Controls.Add(this.cmdGetDefaults);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 296);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(646, 120);
            this.groupControl1.TabIndex = 7;
            // 
            // panelOptionsDefaults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.grpElements);
            this.Name = "panelOptionsDefaults";
            this.Size = new System.Drawing.Size(646, 498);
            ((System.ComponentModel.ISupportInitialize)(this.grpElements)).EndInit();
            this.grpElements.ResumeLayout(false);
            this.grpElements.PerformLayout();
            this.panelTrees.ResumeLayout(false);
            this.panelTrees.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTreesTrunkColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTreesCanopyColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTrees.Properties)).EndInit();
            this.panelParking.ResumeLayout(false);
            this.panelParking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboParkingDoubled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboParkingSpaces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboParkingGrouping.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboParkingConfiguration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboShading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMaintenanceCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConstructionCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grpElements;
        private DevExpress.XtraEditors.ComboBoxEdit cboType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private NorroDor.Controls.UnitTextBox txtWidth;
        private DevExpress.XtraEditors.ComboBoxEdit cboConstructionCost;
        private NorroDor.Controls.UnitLabel unitLabel2;
        private NorroDor.Controls.UnitTextBox txtHeight;
        private NorroDor.Controls.UnitTextBox txtMaintenanceCost;
        private NorroDor.Controls.UnitTextBox txtConstructionCost;
        private NorroDor.Controls.UnitLabel unitLabel1;
        private DevExpress.XtraEditors.ColorEdit txtColor;
        private DevExpress.XtraEditors.ComboBoxEdit cboMaintenanceCost;
        private NorroDor.Controls.UnitTextBox txtCycleSpaces;
        private DevExpress.XtraEditors.ComboBoxEdit cboTrees;
        private System.Windows.Forms.Label label15;
        private NorroDor.Controls.UnitLabel unitLabel3;
        private NorroDor.Controls.UnitTextBox txtTreesSpacing;
        private System.Windows.Forms.Label label16;
        private NorroDor.Controls.UnitLabel unitLabel6;
        private NorroDor.Controls.UnitTextBox txtTreesCanopyWidth;
        private System.Windows.Forms.Label label19;
        private NorroDor.Controls.UnitLabel unitLabel5;
        private NorroDor.Controls.UnitTextBox txtTreesHeight;
        private System.Windows.Forms.Label label18;
        private NorroDor.Controls.UnitLabel unitLabel4;
        private NorroDor.Controls.UnitTextBox txtTreesOffset;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraEditors.ColorEdit txtTreesCanopyColor;
        private DevExpress.XtraEditors.ComboBoxEdit cboParkingDoubled;
        private DevExpress.XtraEditors.ComboBoxEdit cboParkingSpaces;
        private NorroDor.Controls.UnitLabel unitLabel9;
        private NorroDor.Controls.UnitTextBox txtParkingGap;
        private DevExpress.XtraEditors.ComboBoxEdit cboParkingGrouping;
        private DevExpress.XtraEditors.ComboBoxEdit cboParkingConfiguration;
        private DevExpress.XtraEditors.ColorEdit txtTreesTrunkColor;
        private System.Windows.Forms.Label label21;
        private NorroDor.Controls.UnitLabel unitLabel7;
        private NorroDor.Controls.UnitTextBox txtTreesTrunkWidth;
        private System.Windows.Forms.Label label22;
        private NorroDor.Controls.UnitLabel unitLabel8;
        private NorroDor.Controls.UnitTextBox txtTreesTrunkHeight;
        private System.Windows.Forms.Label label23;
        private DevExpress.XtraEditors.ImageComboBoxEdit cboShading;
        private DevExpress.XtraEditors.SimpleButton cmdGetDefaults;
        private DevExpress.XtraEditors.SimpleButton cmdSetDefaults;
        private DevExpress.XtraEditors.SimpleButton cmdResetDefaults;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel panelTrees;
        private System.Windows.Forms.Panel panelParking;
        private DevExpress.XtraEditors.GroupControl groupControl1;
    }
}
