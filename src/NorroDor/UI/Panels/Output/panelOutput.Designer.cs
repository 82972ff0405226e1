namespace NorroDor.UI.Panels.Output
{
	partial class panelOutput
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lstFigures = new System.Windows.Forms.ListView();
			this.colDimensions = new System.Windows.Forms.ColumnHeader();
			this.colDimensionsValue = new System.Windows.Forms.ColumnHeader();
			this.colCosts = new System.Windows.Forms.ColumnHeader();
			this.colCostsValue = new System.Windows.Forms.ColumnHeader();
			this.panelUnits = new System.Windows.Forms.Panel();
			this.txtUnitsPerEntrance = new NorroDor.Controls.UnitTextBox();
			this.lblUnitsPerEntrance = new DevExpress.XtraEditors.LabelControl();
			this.panelUnits.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstFigures
			// 
			this.lstFigures.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colDimensions,
			this.colDimensionsValue,
			this.colCosts,
			this.colCostsValue});
			this.lstFigures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstFigures.FullRowSelect = true;
			this.lstFigures.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstFigures.Location = new System.Drawing.Point(5, 29);
			this.lstFigures.MultiSelect = false;
			this.lstFigures.Name = "lstFigures";
			this.lstFigures.Size = new System.Drawing.Size(742, 166);
			this.lstFigures.TabIndex = 1;
			this.lstFigures.UseCompatibleStateImageBehavior = false;
			this.lstFigures.View = System.Windows.Forms.View.Details;
			// 
			// colDimensions
			// 
			this.colDimensions.Text = "Dimensions";
			this.colDimensions.Width = 120;
			// 
			// colDimensionsValue
			// 
			this.colDimensionsValue.Text = "";
			this.colDimensionsValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colDimensionsValue.Width = 120;
			// 
			// colCosts
			// 
			this.colCosts.Text = "Costs, facilities and buildings";
			this.colCosts.Width = 170;
			// 
			// colCostsValue
			// 
			this.colCostsValue.Text = "";
			this.colCostsValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colCostsValue.Width = 100;
			// 
			// panelUnits
			// 
			this.panelUnits.Controls.Add(this.txtUnitsPerEntrance);
			this.panelUnits.Controls.Add(this.lblUnitsPerEntrance);
			this.panelUnits.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelUnits.Location = new System.Drawing.Point(5, 5);
			this.panelUnits.Name = "panelUnits";
			this.panelUnits.Size = new System.Drawing.Size(742, 24);
			this.panelUnits.TabIndex = 0;
			// 
			// txtUnitsPerEntrance
			// 
			this.txtUnitsPerEntrance.Location = new System.Drawing.Point(160, 0);
			this.txtUnitsPerEntrance.Name = "txtUnitsPerEntrance";
			this.txtUnitsPerEntrance.Size = new System.Drawing.Size(56, 21);
			this.txtUnitsPerEntrance.TabIndex = 1;
			this.txtUnitsPerEntrance.ValidationType = NorroDor.Controls.UnitTextBox.ValidationTypes.PositiveOrZero;
			// 
			// lblUnitsPerEntrance
			// 
			this.lblUnitsPerEntrance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblUnitsPerEntrance.Location = new System.Drawing.Point(0, 3);
			this.lblUnitsPerEntrance.Name = "lblUnitsPerEntrance";
			this.lblUnitsPerEntrance.Size = new System.Drawing.Size(155, 15);
			this.lblUnitsPerEntrance.TabIndex = 0;
			this.lblUnitsPerEntrance.Text = "Dwelling units per entrance";
			// 
			// panelOutput
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lstFigures);
			this.Controls.Add(this.panelUnits);
			this.Name = "panelOutput";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(752, 200);
			this.panelUnits.ResumeLayout(false);
			this.panelUnits.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListView lstFigures;
		private System.Windows.Forms.ColumnHeader colDimensions;
		private System.Windows.Forms.ColumnHeader colDimensionsValue;
		private System.Windows.Forms.ColumnHeader colCosts;
		private System.Windows.Forms.ColumnHeader colCostsValue;
		private System.Windows.Forms.Panel panelUnits;
		private NorroDor.Controls.UnitTextBox txtUnitsPerEntrance;
		private DevExpress.XtraEditors.LabelControl lblUnitsPerEntrance;
	}
}
