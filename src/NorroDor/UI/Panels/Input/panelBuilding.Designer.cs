namespace NorroDor.UI.Panels.Input
{
    partial class panelBuilding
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDepth = new NorroDor.Controls.UnitTextBox();
            this.unitLabel1 = new NorroDor.Controls.UnitLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHeight = new NorroDor.Controls.UnitTextBox();
            this.unitLabel2 = new NorroDor.Controls.UnitLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtOffset = new NorroDor.Controls.UnitTextBox();
            this.unitLabel3 = new NorroDor.Controls.UnitLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtColor = new DevExpress.XtraEditors.ColorEdit();
            this.cboShading = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEntrances = new NorroDor.Controls.UnitTextBox();
            this.cboEntrances = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmdMirror = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboShading.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEntrances.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(60, 1);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(104, 20);
            this.txtName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Depth";
            // 
            // txtDepth
            // 
            this.txtDepth.Location = new System.Drawing.Point(60, 21);
            this.txtDepth.MeasurementName = "Length";
            this.txtDepth.Name = "txtDepth";
            this.txtDepth.ValidationType = NorroDor.Controls.UnitTextBox.ValidationTypes.PositiveOrZero;
            this.txtDepth.Size = new System.Drawing.Size(48, 20);
            this.txtDepth.TabIndex = 3;
            // 
            // unitLabel1
            // 
            this.unitLabel1.AutoSize = true;
            this.unitLabel1.LabelType = NorroDor.Controls.UnitLabel.LabelTypes.UnitOnly;
            this.unitLabel1.Location = new System.Drawing.Point(110, 24);
            this.unitLabel1.MainText = null;
            this.unitLabel1.MeasurementName = "Length";
            this.unitLabel1.Name = "unitLabel1";
            this.unitLabel1.SeparatorType = NorroDor.Controls.UnitLabel.SeparatorTypes.Space;
            this.unitLabel1.Size = new System.Drawing.Size(15, 13);
            this.unitLabel1.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Height";
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(60, 41);
            this.txtHeight.MeasurementName = "Length";
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.ValidationType = NorroDor.Controls.UnitTextBox.ValidationTypes.PositiveOrZero;
            this.txtHeight.Size = new System.Drawing.Size(48, 20);
            this.txtHeight.TabIndex = 6;
            // 
            // unitLabel2
            // 
            this.unitLabel2.AutoSize = true;
            this.unitLabel2.LabelType = NorroDor.Controls.UnitLabel.LabelTypes.UnitOnly;
            this.unitLabel2.Location = new System.Drawing.Point(110, 44);
            this.unitLabel2.MainText = null;
            this.unitLabel2.MeasurementName = "Length";
            this.unitLabel2.Name = "unitLabel2";
            this.unitLabel2.SeparatorType = NorroDor.Controls.UnitLabel.SeparatorTypes.Space;
            this.unitLabel2.Size = new System.Drawing.Size(15, 13);
            this.unitLabel2.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Offset";
            // 
            // txtOffset
            // 
            this.txtOffset.Location = new System.Drawing.Point(60, 61);
            this.txtOffset.MeasurementName = "Length";
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.Size = new System.Drawing.Size(48, 20);
            this.txtOffset.TabIndex = 9;
            // 
            // unitLabel3
            // 
            this.unitLabel3.AutoSize = true;
            this.unitLabel3.LabelType = NorroDor.Controls.UnitLabel.LabelTypes.UnitOnly;
            this.unitLabel3.Location = new System.Drawing.Point(110, 64);
            this.unitLabel3.MainText = null;
            this.unitLabel3.MeasurementName = "Length";
            this.unitLabel3.Name = "unitLabel3";
            this.unitLabel3.SeparatorType = NorroDor.Controls.UnitLabel.SeparatorTypes.Space;
            this.unitLabel3.Size = new System.Drawing.Size(15, 13);
            this.unitLabel3.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(2, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Colour";
            // 
            // txtColor
            // 
            this.txtColor.EditValue = System.Drawing.Color.Empty;
            this.txtColor.Location = new System.Drawing.Point(60, 81);
            this.txtColor.Name = "txtColor";
            this.txtColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtColor.Size = new System.Drawing.Size(40, 20);
            this.txtColor.TabIndex = 12;
            // 
            // cboShading
            // 
            this.cboShading.Location = new System.Drawing.Point(102, 81);
            this.cboShading.Name = "cboShading";
            this.cboShading.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboShading.Size = new System.Drawing.Size(62, 20);
            this.cboShading.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(2, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Entrances";
            // 
            // txtEntrances
            // 
            this.txtEntrances.Location = new System.Drawing.Point(60, 101);
            this.txtEntrances.Name = "txtEntrances";
            this.txtEntrances.ValidationType = NorroDor.Controls.UnitTextBox.ValidationTypes.PositiveOrZero;
            this.txtEntrances.Size = new System.Drawing.Size(40, 20);
            this.txtEntrances.TabIndex = 16;
            // 
            // cboEntrances
            // 
            this.cboEntrances.Location = new System.Drawing.Point(102, 101);
            this.cboEntrances.Name = "cboEntrances";
            this.cboEntrances.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboEntrances.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboEntrances.Size = new System.Drawing.Size(62, 20);
            this.cboEntrances.TabIndex = 17;
            // 
            // cmdMirror
            // 
            this.cmdMirror.Location = new System.Drawing.Point(2, 123);
            this.cmdMirror.Name = "cmdMirror";
            this.cmdMirror.Size = new System.Drawing.Size(162, 23);
            this.cmdMirror.TabIndex = 18;
            this.cmdMirror.Text = "Copy to other side";
            this.cmdMirror.Click += new System.EventHandler(this.cmdMirror_Click);
            // 
            // panelBuilding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cmdMirror);
            this.Controls.Add(this.cboEntrances);
            this.Controls.Add(this.txtEntrances);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboShading);
            this.Controls.Add(this.txtColor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.unitLabel3);
            this.Controls.Add(this.txtOffset);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.unitLabel2);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.unitLabel1);
            this.Controls.Add(this.txtDepth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.Name = "panelBuilding";
            this.Size = new System.Drawing.Size(166, 148);
            ((System.ComponentModel.ISupportInitialize)(this.txtColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboShading.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEntrances.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private NorroDor.Controls.UnitTextBox txtDepth;
        private NorroDor.Controls.UnitLabel unitLabel1;
        private System.Windows.Forms.Label label3;
        private NorroDor.Controls.UnitTextBox txtHeight;
        private NorroDor.Controls.UnitLabel unitLabel2;
        private System.Windows.Forms.Label label4;
        private NorroDor.Controls.UnitTextBox txtOffset;
        private NorroDor.Controls.UnitLabel unitLabel3;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.ColorEdit txtColor;
        private DevExpress.XtraEditors.ImageComboBoxEdit cboShading;
        private System.Windows.Forms.Label label7;
        private NorroDor.Controls.UnitTextBox txtEntrances;
        private DevExpress.XtraEditors.ComboBoxEdit cboEntrances;
        private DevExpress.XtraEditors.SimpleButton cmdMirror;
    }
}
