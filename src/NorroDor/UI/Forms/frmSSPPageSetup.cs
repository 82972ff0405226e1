/*
 * Runs a page setup dialog for printing a street diagram, with a live preview control docked in
 * the preview group. The caller loads a RouteData through ReadFromDataStructure before showing the
 * form. After that, each change to orientation, scaling or scale value writes the current choices
 * into the shared Configuration printing settings and then refreshes the preview. The preview
 * takes its fit-to-page and scale values from that configuration rather than from the controls.
 * Change handlers are detached while values are set in code and reattached afterwards. The OK and
 * print buttons write configuration first, and WriteToDataStructure copies the choices back into a
 * route.
 */
namespace NorroDor.UI.Forms
{
    #region using

    using DevExpress.XtraEditors;
    using NorroDor.StreetDiagram;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using NorroDor.DataStructures;

    #endregion
    public class frmSSPPageSetup : XtraForm
    {
        #region Events

        /// <summary>
        /// Raised by the Print Preview button after the configuration is written, so a handler
        /// reads the current choices; the sender is this form.
        /// </summary>
        public delegate void PrintPreviewRequested(object sender);

        public event PrintPreviewRequested OnPrintPreviewRequested;

        /// <summary>
        /// Raised by the Print button, also after the configuration is written.
        /// </summary>
        public delegate void PrintRequested(object sender);

        public event PrintRequested OnPrintRequested;

        #endregion
        #region Public Fields

        /// <summary>
        /// Created in the constructor and docked into grpPreview; UpdateStreetDiagram feeds it page
        /// settings, fit mode and scale.
        /// </summary>
        public StreetDiagramPrintPreview StreetDiagramPrintPreview;

        #endregion
        #region Private Fields

        /// <summary>
        /// Route last passed to ReadFromDataStructure. RefreshStats and chkData_CheckedChanged
        /// dereference it, so ReadFromDataStructure must run before either of them.
        /// </summary>
        private DataStructures.RouteData l_RouteData;

        private IContainer components = null;
        private PanelControl panelBottom;
        private Panel panelFill;
        private PanelControl panelRightFill;
        private GroupControl groupControl2;
        private RadioGroup optScaling;
        private GroupControl grpPreview;
        private GroupControl groupControl4;
        private CheckEdit chkData;
        private GroupControl groupControl3;
        private RadioGroup optOrientation;
        private Panel panelScale;
        private NorroDor.Controls.UnitTextBox txtScale;
        private Label label1;
        private SimpleButton cmdMargins;
        private Label lblSummary;
        private SimpleButton cmdOK;
        private SimpleButton cmdCancel;
        private SimpleButton cmdPrintPreview;
        private ComboBoxEdit cboPrinters;
        private Label label2;
        private SimpleButton cmdPrint;

        #endregion

        #region Public Properties

        /// <summary>
        /// Handed by reference to the preview and to PageSetupDialog, and replaced with the
        /// dialog's result on OK. Its Landscape flag follows optOrientation index 1.
        /// </summary>
        public PageSettings PageSettings = new PageSettings();

        /// <summary>
        /// Its PrinterName follows the combo, and it is attached to PageSettings when the printer
        /// changes.
        /// </summary>
        public PrinterSettings PrinterSettings = new PrinterSettings();

        #endregion
        #region Privte Functions
        /// <summary>
        /// Handlers are linked last, so the designer setup and preview creation trigger no
        /// configuration writes. The combo accepts no typed text, so only listed printer names can
        /// be chosen.
        /// </summary>
        public frmSSPPageSetup()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.Text = "NorroDor - Page Setup";

            #region StreetDiagram Print Preview

            cboPrinters.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            StreetDiagramPrintPreview = new StreetDiagramPrintPreview();
            StreetDiagramPrintPreview.Parent = grpPreview;
            StreetDiagramPrintPreview.Dock = DockStyle.Fill;

            #endregion
            LinkValueChangedEvents();
        }

		#region publics

        /// <summary>
        /// Each call adds one more subscription, so it must alternate with
        /// UnlinkValueChangedEvents; otherwise every handler would run once per extra link.
        /// </summary>
        private void LinkValueChangedEvents()
        {
            this.optOrientation.SelectedIndexChanged += new System.EventHandler(this.optOrientation_SelectedIndexChanged);
            this.optScaling.SelectedIndexChanged += new System.EventHandler(this.optScaling_SelectedIndexChanged);
            this.txtScale.onValueChanged += new NorroDor.Controls.UnitTextBox.ValueChanged(this.txtScale_onValueChanged);
            this.cboPrinters.SelectedIndexChanged += new System.EventHandler(this.cboPrinters_SelectedIndexChanged);
            this.chkData.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
        }

        /// <summary>
        /// Removal works with fresh delegates because delegate equality compares target and method.
        /// </summary>
        private void UnlinkValueChangedEvents()
        {
            this.optOrientation.SelectedIndexChanged -= new System.EventHandler(this.optOrientation_SelectedIndexChanged);
            this.optScaling.SelectedIndexChanged -= new System.EventHandler(this.optScaling_SelectedIndexChanged);
            this.txtScale.onValueChanged -= new NorroDor.Controls.UnitTextBox.ValueChanged(this.txtScale_onValueChanged);
            this.cboPrinters.SelectedIndexChanged -= new System.EventHandler(this.cboPrinters_SelectedIndexChanged);
            this.chkData.CheckedChanged -= new System.EventHandler(this.chkData_CheckedChanged);
        }

        /// <summary>
        /// Handlers are unlinked first, so setting the radio groups, scale and checkbox here does
        /// not write half-loaded values into the configuration.
        /// </summary>
        public void ReadFromDataStructure(DataStructures.RouteData aRouteData, ShadingTypeCollection Shadings)
		{
            this.UnlinkValueChangedEvents();
            l_RouteData = aRouteData;

            StreetDiagramPrintPreview.Draw(aRouteData, Shadings);

            // Orientation maps to optOrientation index 0 for portrait and 1 for landscape.
            PageSettings.Landscape = aRouteData.PrintLandscape;
            if (PageSettings.Landscape)
            {
                optOrientation.SelectedIndex = 1;
            }
            else
            {
                optOrientation.SelectedIndex = 0;
            }
            txtScale.DoubleValue = aRouteData.PrintScale;
            // The scale entry is usable only in "Set to scale" mode, which is optScaling index 1;
            // index 0 is fit to page.
            panelScale.Enabled = (aRouteData.PrintFitToPage == false);
            if (aRouteData.PrintFitToPage)
            {
                optScaling.SelectedIndex = 0;
            }
            else
            {
                optScaling.SelectedIndex = 1;
            }
            chkData.Checked = (aRouteData.PrintStats == true);

            cboPrinters.Properties.BeginUpdate();
            cboPrinters.Properties.Items.Clear();
            cboPrinters.Properties.Items.AddRange(PrinterSettings.InstalledPrinters);
            // Selects the current printer by its name text among the installed printers just
            // added.
            cboPrinters.Text = PrinterSettings.PrinterName;
            cboPrinters.Properties.EndUpdate();

            // Must come before UpdateStreetDiagram, which reads fit mode and scale from the
            // configuration.
            Configuration.Configuration.Instance.PrintingSettings.CopyFromRouteData(aRouteData);
            this.RefreshStats();
            UpdateStreetDiagram();
            LinkValueChangedEvents();
        }

        /// <summary>
        /// Uses the same index mapping as ReadFromDataStructure. It also keeps PageSettings
        /// orientation in step with the radio group.
        /// </summary>
        public void WriteToDataStructure(DataStructures.RouteData aRouteData)
		{
            aRouteData.PrintScale = txtScale.DoubleValue;
            aRouteData.PrintFitToPage = optScaling.SelectedIndex == 0;
            aRouteData.PrintLandscape = optOrientation.SelectedIndex == 1;
            aRouteData.PrintStats = chkData.Checked;

            PageSettings.Landscape = optOrientation.SelectedIndex == 1;
		}
		#endregion

        #region privates

        /// <summary>
        /// Called by every value handler and by the OK and print buttons, so the configuration
        /// always holds the last shown choices.
        /// </summary>
        private void WriteToConfiguration()
        {
            Configuration.Configuration.Instance.PrintingSettings.PrintScale.Value = txtScale.DoubleValue;
            Configuration.Configuration.Instance.PrintingSettings.PrintFitToPage.Value = (optScaling.SelectedIndex == 0);
            Configuration.Configuration.Instance.PrintingSettings.PrintLandscape.Value = optOrientation.SelectedIndex == 1;
            Configuration.Configuration.Instance.PrintingSettings.PrintStats.Value = chkData.Checked;

            PageSettings.Landscape = optOrientation.SelectedIndex == 1;
        }

        /// <summary>
        /// Paper sizes and margins are in hundredths of an inch, and 0.000254 turns them into
        /// metres. Landscape uses the paper height as the width across the page. For example, Width
        /// 827 with margins of 100 each gives 0.210058 - 0.0508 = 0.159258. A TotalWidth of 800
        /// then gives 800 / 0.159258 ≈ 5023.3, truncated to 1:5023. When margins leave no width,
        /// the caption keeps its previous text and no division happens.
        /// </summary>
        private void RefreshStats()
        {
            lblSummary.Text = "\r\nPaper Size: " + PageSettings.PaperSize.Kind.ToString();
            lblSummary.Text += "\r\nPaper Source: " + PageSettings.PaperSource.SourceName;
            double DocumentWidth = 0.000254 * PageSettings.PaperSize.Width;
            if (PageSettings.Landscape)
            {
                DocumentWidth = 0.000254 * PageSettings.PaperSize.Height;
            }
            DocumentWidth -= 0.000254 * (PageSettings.Margins.Left + PageSettings.Margins.Right);
            if (DocumentWidth > 0)
            {
                int Scale = (int)(l_RouteData.TotalWidth() / DocumentWidth);
                optScaling.Properties.Items[0].Description = "Fit to Page (scale 1:" + Scale.ToString() + ")";
            }
        }

        /// <summary>
        /// Passes the PageSettings reference, then Invalidate makes the preview repaint with the
        /// new values.
        /// </summary>
        private void UpdateStreetDiagram()
        {
            StreetDiagramPrintPreview.PageSettings = PageSettings;
            StreetDiagramPrintPreview.FitToPage = Configuration.Configuration.Instance.PrintingSettings.PrintFitToPage.BoolValue;
            StreetDiagramPrintPreview.DrawScale = Configuration.Configuration.Instance.PrintingSettings.PrintScale.DoubleValue;
            StreetDiagramPrintPreview.Invalidate();
        }

        #endregion

        #region events


        /// <summary>
        /// Attaching the settings to PageSettings lets the paper size and source in the summary
        /// reflect the chosen printer.
        /// </summary>
        private void cboPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrinterSettings.PrinterName = cboPrinters.Text;
            PageSettings.PrinterSettings = PrinterSettings;
            RefreshStats();
        }

        /// <summary>
        /// The dialog edits these two settings objects. On OK, handlers are unlinked while the
        /// combo and orientation are updated, and then the configuration is written once.
        /// </summary>
        private void cmdMargins_Click(object sender, EventArgs e)
        {
            PageSetupDialog dlg = new PageSetupDialog();
            dlg.PageSettings = this.PageSettings;
            dlg.PrinterSettings = this.PrinterSettings;

            dlg.AllowMargins = true;
            dlg.AllowOrientation = true;
            dlg.AllowPaper = true;
            dlg.AllowPrinter = true;
            dlg.EnableMetric = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.UnlinkValueChangedEvents();

                this.PageSettings = dlg.PageSettings;
                this.PrinterSettings = dlg.PrinterSettings;

                this.cboPrinters.Text = this.PrinterSettings.PrinterName;
                if (this.PageSettings.Landscape)
                {
                    this.optOrientation.SelectedIndex = 1;
                }
                else
                {
                    this.optOrientation.SelectedIndex = 0;
                }
                this.LinkValueChangedEvents();
                this.WriteToConfiguration();
                this.RefreshStats();
                this.StreetDiagramPrintPreview.Invalidate();
            }
            // Runs on both OK and cancel.
            dlg.Dispose();
        }

		/// <summary>
		/// Closes without a final WriteToConfiguration; values written by earlier change handlers
		/// stay as written.
		/// </summary>
		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
            this.Close();
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
            WriteToConfiguration();
			this.DialogResult = DialogResult.OK;
            this.Close();
		}

		private void optOrientation_SelectedIndexChanged(object sender, EventArgs e)
		{
            WriteToConfiguration();
            this.UpdateStreetDiagram();
        }

		/// <summary>
		/// Enables the scale entry only for index 1, "Set to scale".
		/// </summary>
		private void optScaling_SelectedIndexChanged(object sender, EventArgs e)
		{
            WriteToConfiguration();
            panelScale.Enabled = (optScaling.SelectedIndex == 1);
            this.UpdateStreetDiagram();
		}

		private void txtScale_onValueChanged(object sender)
		{
            WriteToConfiguration();
			this.UpdateStreetDiagram();
		}

		private void cmdPrintPreview_Click(object sender, EventArgs e)
		{
            WriteToConfiguration();
            OnPrintPreviewRequested?.Invoke(this);

        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            WriteToConfiguration();
            OnPrintRequested?.Invoke(this);
        }

        /// <summary>
        /// Unlike the other handlers, this one changes the loaded route itself and redraws the
        /// preview from it, besides setting the configuration.
        /// </summary>
        private void chkData_CheckedChanged(object sender, EventArgs e)
        {
            Configuration.Configuration.Instance.PrintingSettings.PrintStats.Value = chkData.Checked;
            l_RouteData.PrintStats = chkData.Checked;
            StreetDiagramPrintPreview.Draw(l_RouteData);
        }
        #endregion
        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; only the button clicks are wired here, and the value handlers come from
        /// LinkValueChangedEvents. The order of radio items fixes the indices used above: Portrait
        /// is 0 and Landscape is 1; "Fit to page" is 0, and its description is rewritten by
        /// RefreshStats.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSSPPageSetup));
            this.panelBottom = new PanelControl();
            this.cmdPrint = new SimpleButton();
            this.cmdOK = new SimpleButton();
            this.cmdCancel = new SimpleButton();
            this.cmdPrintPreview = new SimpleButton();
            this.panelFill = new Panel();
            this.panelRightFill = new PanelControl();
            this.cboPrinters = new ComboBoxEdit();
            this.label2 = new Label();
            this.cmdMargins = new SimpleButton();
            this.lblSummary = new Label();
            this.groupControl4 = new GroupControl();
            this.chkData = new CheckEdit();
            this.groupControl3 = new GroupControl();
            this.optOrientation = new RadioGroup();
            this.groupControl2 = new GroupControl();
            this.panelScale = new Panel();
            this.txtScale = new NorroDor.Controls.UnitTextBox();
            this.label1 = new Label();
            this.optScaling = new RadioGroup();
            this.grpPreview = new GroupControl();
            ((ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.panelFill.SuspendLayout();
            ((ISupportInitialize)(this.panelRightFill)).BeginInit();
            this.panelRightFill.SuspendLayout();
            ((ISupportInitialize)(this.cboPrinters.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((ISupportInitialize)(this.chkData.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((ISupportInitialize)(this.optOrientation.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.panelScale.SuspendLayout();
            ((ISupportInitialize)(this.optScaling.Properties)).BeginInit();
            ((ISupportInitialize)(this.grpPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.cmdPrint);
            this.panelBottom.Controls.Add(this.cmdOK);
            this.panelBottom.Controls.Add(this.cmdCancel);
            this.panelBottom.Controls.Add(this.cmdPrintPreview);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Location = new Point(0, 320);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(481, 40);
            this.panelBottom.TabIndex = 0;
            // 
            // cmdPrint
            // 
            this.cmdPrint.Location = new Point(120, 8);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Size = new Size(72, 24);
            this.cmdPrint.TabIndex = 8;
            this.cmdPrint.Text = "Print...";
            this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdOK.Location = new Point(400, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(72, 24);
            this.cmdOK.TabIndex = 7;
            this.cmdOK.Text = "&OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(320, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(72, 24);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdPrintPreview
            // 
            this.cmdPrintPreview.Location = new Point(8, 8);
            this.cmdPrintPreview.Name = "cmdPrintPreview";
            this.cmdPrintPreview.Size = new Size(104, 24);
            this.cmdPrintPreview.TabIndex = 5;
            this.cmdPrintPreview.Text = "Print Pre&view";
            this.cmdPrintPreview.Click += new System.EventHandler(this.cmdPrintPreview_Click);
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.panelRightFill);
            this.panelFill.Controls.Add(this.grpPreview);
            this.panelFill.Dock = DockStyle.Fill;
            this.panelFill.Location = new Point(0, 0);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new Size(481, 320);
            this.panelFill.TabIndex = 1;
            // 
            // panelRightFill
            // 
            this.panelRightFill.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelRightFill.Controls.Add(this.cboPrinters);
            this.panelRightFill.Controls.Add(this.label2);
            this.panelRightFill.Controls.Add(this.cmdMargins);
            this.panelRightFill.Controls.Add(this.lblSummary);
            this.panelRightFill.Controls.Add(this.groupControl4);
            this.panelRightFill.Controls.Add(this.groupControl3);
            this.panelRightFill.Controls.Add(this.groupControl2);
            this.panelRightFill.Dock = DockStyle.Fill;
            this.panelRightFill.Location = new Point(248, 0);
            this.panelRightFill.Name = "panelRightFill";
            this.panelRightFill.Size = new Size(233, 320);
            this.panelRightFill.TabIndex = 1;
            // 
            // cboPrinters
            // 
            this.cboPrinters.Location = new Point(56, 208);
            this.cboPrinters.Name = "cboPrinters";
            this.cboPrinters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPrinters.Size = new Size(160, 20);
            this.cboPrinters.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(8, 212);
            this.label2.Name = "label2";
            this.label2.Size = new Size(39, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Printer";
            // 
            // cmdMargins
            // 
            this.cmdMargins.Location = new Point(112, 288);
            this.cmdMargins.Name = "cmdMargins";
            this.cmdMargins.Size = new Size(112, 24);
            this.cmdMargins.TabIndex = 4;
            this.cmdMargins.Text = "&Paper && Margins...";
            this.cmdMargins.Click += new System.EventHandler(this.cmdMargins_Click);
            // 
            // lblSummary
            // 
            this.lblSummary.Location = new Point(8, 240);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new Size(216, 48);
            this.lblSummary.TabIndex = 3;
            this.lblSummary.Text = "Summary:";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.chkData);
            this.groupControl4.Dock = DockStyle.Top;
            this.groupControl4.Location = new Point(0, 148);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new Size(233, 52);
            this.groupControl4.TabIndex = 2;
            this.groupControl4.Text = "Text output";
            // 
            // chkData
            // 
            this.chkData.Location = new Point(8, 24);
            this.chkData.Name = "chkData";
            this.chkData.Properties.Caption = "Add Data";
            this.chkData.Size = new Size(104, 17);
            this.chkData.TabIndex = 0;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.optOrientation);
            this.groupControl3.Dock = DockStyle.Top;
            this.groupControl3.Location = new Point(0, 92);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(233, 56);
            this.groupControl3.TabIndex = 1;
            this.groupControl3.Text = "Orientation";
            // 
            // optOrientation
            // 
            this.optOrientation.Location = new Point(8, 24);
            this.optOrientation.Name = "optOrientation";
            this.optOrientation.Properties.Appearance.BackColor = Color.Transparent;
            this.optOrientation.Properties.Appearance.Options.UseBackColor = true;
            this.optOrientation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.optOrientation.Properties.Columns = 2;
            this.optOrientation.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Portrait"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Landscape")});
            this.optOrientation.Size = new Size(208, 24);
            this.optOrientation.TabIndex = 1;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.panelScale);
            this.groupControl2.Controls.Add(this.optScaling);
            this.groupControl2.Dock = DockStyle.Top;
            this.groupControl2.Location = new Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(233, 92);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "Scaling";
            // 
            // panelScale
            // 
            this.panelScale.Controls.Add(this.txtScale);
            this.panelScale.Controls.Add(this.label1);
            this.panelScale.Location = new Point(24, 64);
            this.panelScale.Name = "panelScale";
            this.panelScale.Size = new Size(176, 24);
            this.panelScale.TabIndex = 1;
            // 
            // txtScale
            // 
            this.txtScale.Location = new Point(40, 0);
            this.txtScale.Name = "txtScale";
            this.txtScale.Size = new Size(56, 21);
            this.txtScale.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(20, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "1 :";
            // 
            // optScaling
            // 
            this.optScaling.Location = new Point(8, 24);
            this.optScaling.Name = "optScaling";
            this.optScaling.Properties.Appearance.BackColor = Color.Transparent;
            this.optScaling.Properties.Appearance.Options.UseBackColor = true;
            this.optScaling.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.optScaling.Properties.Columns = 1;
            this.optScaling.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Fit to page"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Set to scale")});
            this.optScaling.Size = new Size(200, 40);
            this.optScaling.TabIndex = 0;
            // 
            // grpPreview
            // 
            this.grpPreview.Dock = DockStyle.Left;
            this.grpPreview.Location = new Point(0, 0);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new Size(248, 320);
            this.grpPreview.TabIndex = 0;
            this.grpPreview.Text = "Preview";
            // 
            // frmSSPPageSetup
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(481, 360);
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((Icon)(resources.GetObject("frmSSPPageSetup.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSSPPageSetup";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmSSPPageSetup";
            ((ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            ((ISupportInitialize)(this.panelRightFill)).EndInit();
            this.panelRightFill.ResumeLayout(false);
            this.panelRightFill.PerformLayout();
            ((ISupportInitialize)(this.cboPrinters.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((ISupportInitialize)(this.chkData.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((ISupportInitialize)(this.optOrientation.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.panelScale.ResumeLayout(false);
            this.panelScale.PerformLayout();
            ((ISupportInitialize)(this.optScaling.Properties)).EndInit();
            ((ISupportInitialize)(this.grpPreview)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
