/*
 * A modal dialog that lets the user pick one CityCAD street and choose import options. The
 * constructor builds the tree list's columns. The caller then passes the street array to
 * ReadFromDataStructure, shows the form, and reads SelectedID and the three checkbox flags. Both
 * the load step and the OK step find columns by the FieldName strings set in InitializeGrid, so
 * those names must stay in step. OK and double-click share one path, which sets DialogResult.OK
 * only when exactly one row is selected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using NorroDor.Units;

namespace NorroDor.UI.Forms
{
	public class frmSSPImportCityCAD : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Set to the first street's ID on load and replaced only by a successful OK, so after
		/// Cancel it still holds the first street's ID.
		/// </summary>
		long l_SelectedID;

		#region Construction/Destruction

		#region Public construction/destruction

		public frmSSPImportCityCAD()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			//set up grid stuff
			InitializeGrid();

			// Replaces the caption that InitializeComponent set.
			Text = "NorroDor - Import CityCAD Street";

			// double click selects the street
			this.gridRoutes.DoubleClick += new EventHandler(gridRoutes_DoubleClick);
		}

		/// <summary>
		/// Goes through the OK logic, so a double-click with no single selected row does nothing.
		/// </summary>
		private void gridRoutes_DoubleClick(object sender, EventArgs e)
		{
			// use the OK button
			cmdOK_Click(this, new EventArgs());
		}
		#endregion

		#region Property Accessors

		/// <summary>
		/// Only meaningful after ReadFromDataStructure has run.
		/// </summary>
		public long SelectedID
		{
			get {return l_SelectedID;}
		}

		public bool isImportShadings
		{
			get { return chkImportShadings.Checked; }
		}

		public bool isImportSunShadow
		{
			get { return chkImportSunShadow.Checked; }
		}

		public bool isImportDefaultSettings
		{
			get { return chkDefaultSettings.Checked; }
		}


		#endregion

		#region Grid setup functions

		private void InitializeGrid()
		{
			//add
			DevExpress.XtraTreeList.Columns.TreeListColumn oColumnID = gridRoutes.Columns.Add();
			oColumnID.Caption = "ID";
			oColumnID.FieldName = "ID";
			// A VisibleIndex of -1 hides the ID column, but its cells still carry the ID text that
			// cmdOK_Click parses back.
			oColumnID.VisibleIndex = -1;
			oColumnID.OptionsColumn.AllowEdit = false;

			DevExpress.XtraTreeList.Columns.TreeListColumn oColumnName = gridRoutes.Columns.Add();
			oColumnName.Caption = "Name";
			oColumnName.FieldName = "Name";
			oColumnName.VisibleIndex = 1;
			oColumnName.OptionsColumn.AllowEdit = false;
			oColumnName.Width = 120;

			DevExpress.XtraTreeList.Columns.TreeListColumn oColumnType = gridRoutes.Columns.Add();
			oColumnType.Caption = "Type";
			oColumnType.FieldName = "Type";
			oColumnType.VisibleIndex = 2;
			oColumnType.OptionsColumn.AllowEdit = false;

			DevExpress.XtraTreeList.Columns.TreeListColumn oColumnWidth = gridRoutes.Columns.Add();
			oColumnWidth.Caption = "Width";
			oColumnWidth.FieldName = "Width";
			oColumnWidth.VisibleIndex = 3;
			oColumnWidth.OptionsColumn.AllowEdit = false;
			oColumnWidth.Width = 30;

			DevExpress.XtraTreeList.Columns.TreeListColumn oColumnLength = gridRoutes.Columns.Add();
			oColumnLength.Caption = "Length";
			oColumnLength.FieldName = "Length";
			oColumnLength.VisibleIndex = 4;
			oColumnLength.OptionsColumn.AllowEdit = false;
			oColumnLength.Width = 30;

			DevExpress.XtraTreeList.Columns.TreeListColumn oColumnGroup = gridRoutes.Columns.Add();
			oColumnGroup.Caption = "Group";
			oColumnGroup.FieldName = "Group";
			oColumnGroup.VisibleIndex = 5;
			oColumnGroup.OptionsColumn.AllowEdit = false;

			DevExpress.XtraTreeList.Columns.TreeListColumn oColumnPhase = gridRoutes.Columns.Add();
			oColumnPhase.Caption = "Phase";
			oColumnPhase.FieldName = "Phase";
			oColumnPhase.VisibleIndex = 6;
			oColumnPhase.OptionsColumn.AllowEdit = false;

		}
		#endregion

		#region Load/Save to data structure

		/// <summary>
		/// The array must hold at least one street, because element 0 is read after the loop.
		/// </summary>
		public void ReadFromDataStructure(DataStructures.MainData.CityCADStreetInfo[] CityCADStreets)
		{
			gridRoutes.BeginUnboundLoad();

			double dLength;
			// The unit symbol is looked up once and appended to every width and length cell.
			string sLengthSymbol = UnitService.Instance.GetCurrentSymbol("Length");

			gridRoutes.ClearNodes();

			for (int i = 0; i <= CityCADStreets.Length - 1; i++)
			{

				TreeListNode oNewNode;

				// Adds a root node with no initial values; each cell is then filled by column
				// name.
				oNewNode = gridRoutes.AppendNode(new object[] { }, -1);

				oNewNode.SetValue(gridRoutes.Columns["ID"], CityCADStreets[i].ID.ToString());
				oNewNode.SetValue(gridRoutes.Columns["Name"], CityCADStreets[i].Name);
				oNewNode.SetValue(gridRoutes.Columns["Type"], CityCADStreets[i].Type);
				// Values are converted from SI and formatted with "0", so a converted width of 7.6
				// shows as "8" followed by the unit symbol.
				dLength = UnitService.Instance.ConvertFromSI(CityCADStreets[i].Width, "Length");
				oNewNode.SetValue(gridRoutes.Columns["Width"], dLength.ToString("0") + " " + sLengthSymbol);
				dLength = UnitService.Instance.ConvertFromSI(CityCADStreets[i].Length, "Length");
				oNewNode.SetValue(gridRoutes.Columns["Length"], dLength.ToString("0") + " " + sLengthSymbol);
				oNewNode.SetValue(gridRoutes.Columns["Group"], CityCADStreets[i].Group);
				oNewNode.SetValue(gridRoutes.Columns["Phase"], CityCADStreets[i].Phase);

			}

			gridRoutes.MoveFirst();
			gridRoutes.EndUnboundLoad();

			// Presets the result to Cancel, so only a confirmed OK reports OK.
			DialogResult = DialogResult.Cancel;

			//default is first route
			l_SelectedID = CityCADStreets[0].ID;
		}

		#endregion

		#region Buttons

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// With zero or several rows selected, the click is ignored and the dialog stays open.
			if (gridRoutes.Selection.Count == 1)
			{
				// Parses the ID string written during load back into a long, which SelectedID then
				// exposes.
				l_SelectedID = long.Parse(gridRoutes.Selection[0].GetValue(gridRoutes.Columns["ID"]).ToString());
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// The designer also sets this button's DialogResult to Cancel, so the result is Cancel
		/// either way.
		/// </summary>
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Releases designer-created components before the base form disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#endregion

		#region Designer generated code

		#region  Controls

		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.PanelControl panelBottom;
		private DevExpress.XtraEditors.PanelControl panelFill;
		private DevExpress.XtraEditors.SimpleButton cmdOK;
		private DevExpress.XtraEditors.SimpleButton cmdCancel;
		private DevExpress.XtraEditors.PanelControl panelFillFill;
		private DevExpress.XtraEditors.PanelControl panelFillBottom;
		private DevExpress.XtraTreeList.TreeList gridRoutes;
		/// <summary>
		/// Of the three options, only chkImportShadings starts checked, because the designer sets
		/// its EditValue to true.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit chkImportShadings;
		private DevExpress.XtraEditors.CheckEdit chkImportSunShadow;
		private DevExpress.XtraEditors.CheckEdit chkDefaultSettings;

		#endregion

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSSPImportCityCAD));
			this.label1 = new System.Windows.Forms.Label();
			this.panelBottom = new DevExpress.XtraEditors.PanelControl();
			this.cmdOK = new DevExpress.XtraEditors.SimpleButton();
			this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.panelFill = new DevExpress.XtraEditors.PanelControl();
			this.panelFillFill = new DevExpress.XtraEditors.PanelControl();
			this.gridRoutes = new DevExpress.XtraTreeList.TreeList();
			this.panelFillBottom = new DevExpress.XtraEditors.PanelControl();
			this.chkDefaultSettings = new DevExpress.XtraEditors.CheckEdit();
			this.chkImportShadings = new DevExpress.XtraEditors.CheckEdit();
			this.chkImportSunShadow = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
			this.panelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelFill)).BeginInit();
			this.panelFill.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelFillFill)).BeginInit();
			this.panelFillFill.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridRoutes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelFillBottom)).BeginInit();
			this.panelFillBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkDefaultSettings.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkImportShadings.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkImportSunShadow.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Location = new System.Drawing.Point(2, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(127, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Select a street to import:";
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.cmdOK);
			this.panelBottom.Controls.Add(this.cmdCancel);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 344);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(583, 40);
			this.panelBottom.TabIndex = 2;
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cmdOK.Location = new System.Drawing.Point(503, 8);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(72, 24);
			this.cmdOK.TabIndex = 9;
			this.cmdOK.Text = "&OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(423, 8);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(72, 24);
			this.cmdCancel.TabIndex = 8;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// panelFill
			// 
			this.panelFill.Controls.Add(this.panelFillFill);
			this.panelFill.Controls.Add(this.panelFillBottom);
			this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFill.Location = new System.Drawing.Point(0, 0);
			this.panelFill.Name = "panelFill";
			this.panelFill.Size = new System.Drawing.Size(583, 344);
			this.panelFill.TabIndex = 3;
			// 
			// panelFillFill
			// 
			this.panelFillFill.Controls.Add(this.gridRoutes);
			this.panelFillFill.Controls.Add(this.label1);
			this.panelFillFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFillFill.Location = new System.Drawing.Point(2, 2);
			this.panelFillFill.Name = "panelFillFill";
			this.panelFillFill.Size = new System.Drawing.Size(579, 262);
			this.panelFillFill.TabIndex = 3;
			// 
			// gridRoutes
			// 
			this.gridRoutes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridRoutes.Location = new System.Drawing.Point(2, 15);
			this.gridRoutes.Name = "gridRoutes";
			this.gridRoutes.Size = new System.Drawing.Size(575, 245);
			this.gridRoutes.TabIndex = 2;
			// 
			// panelFillBottom
			// 
			this.panelFillBottom.Controls.Add(this.chkDefaultSettings);
			this.panelFillBottom.Controls.Add(this.chkImportShadings);
			this.panelFillBottom.Controls.Add(this.chkImportSunShadow);
			this.panelFillBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelFillBottom.Location = new System.Drawing.Point(2, 264);
			this.panelFillBottom.Name = "panelFillBottom";
			this.panelFillBottom.Size = new System.Drawing.Size(579, 78);
			this.panelFillBottom.TabIndex = 2;
			// 
			// chkDefaultSettings
			// 
			this.chkDefaultSettings.Location = new System.Drawing.Point(8, 56);
			this.chkDefaultSettings.Name = "chkDefaultSettings";
			this.chkDefaultSettings.Properties.Caption = "Import Streetscape Element Default Values";
			this.chkDefaultSettings.Size = new System.Drawing.Size(312, 20);
			this.chkDefaultSettings.TabIndex = 3;
			// 
			// chkImportShadings
			// 
			this.chkImportShadings.EditValue = true;
			this.chkImportShadings.Location = new System.Drawing.Point(8, 8);
			this.chkImportShadings.Name = "chkImportShadings";
			this.chkImportShadings.Properties.Caption = "Import Plan View Shading/Texture options";
			this.chkImportShadings.Size = new System.Drawing.Size(312, 20);
			this.chkImportShadings.TabIndex = 2;
			// 
			// chkImportSunShadow
			// 
			this.chkImportSunShadow.Location = new System.Drawing.Point(8, 32);
			this.chkImportSunShadow.Name = "chkImportSunShadow";
			this.chkImportSunShadow.Properties.Caption = "Import CityCAD Sun && Shadow settings";
			this.chkImportSunShadow.Size = new System.Drawing.Size(312, 20);
			this.chkImportSunShadow.TabIndex = 0;
			// 
			// frmSSPImportCityCAD
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(583, 384);
			this.Controls.Add(this.panelFill);
			this.Controls.Add(this.panelBottom);
			this.IconOptions.Icon = ((System.Drawing.Icon) (resources.GetObject("frmSSPImportCityCAD.IconOptions.Icon")));
			this.Name = "frmSSPImportCityCAD";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmSSPImportCityCAD";
			((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
			this.panelBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelFill)).EndInit();
			this.panelFill.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelFillFill)).EndInit();
			this.panelFillFill.ResumeLayout(false);
			this.panelFillFill.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridRoutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelFillBottom)).EndInit();
			this.panelFillBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkDefaultSettings.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkImportShadings.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkImportSunShadow.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion



	}
}
