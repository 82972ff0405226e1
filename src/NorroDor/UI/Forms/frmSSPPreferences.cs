/*
 * A modal four-tab preferences dialog in which each tab hosts an options panel that reads from and
 * writes to a RouteData. The caller constructs it with MainData and calls ReadFromDataStructure to
 * fill the pages and remember the route. After OK, the caller calls WriteToDataStructure to copy
 * every panel's values back. The Advanced panel's three events let the user store the current page
 * values as program defaults, load the stored defaults into the pages, or reset the stored
 * defaults and load them. ReadFromDataStructure must run before any of those events, because each
 * one copies from the remembered route.
 */
namespace NorroDor.UI.Forms
{
    #region using

    using DevExpress.XtraEditors;
    using DevExpress.XtraTab;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using NorroDor.DataStructures;
    using NorroDor.UI.Panels.Options;

    #endregion
    public class frmSSPPreferences : XtraForm
    {
        #region Private Fields

        /// <summary>
        /// Route given to ReadFromDataStructure; the default handlers copy it into a scratch
        /// RouteData, so this route stays unchanged.
        /// </summary>
        private RouteData l_RouteData;

        private panelOptionsDefaults l_panelOptionsDefaults;
        private panelOptionsUnits l_panelOptionsUnits;
        private panelOptionsSunShadow l_panelOptionsSunShadow;
        private panelOptionsAdvanced l_panelOptionsAdvanced;

        private IContainer components = null;
        private PanelControl panelBottom;
        private SimpleButton cmdOK;
        private SimpleButton cmdCancel;
        private XtraTabControl tabPreferences;
        private XtraTabPage tabPageDefaults;
        private XtraTabPage tabPageUnits;
        private XtraTabPage tabPageSunShadow;
        private XtraTabPage tabPageAdvanced;

        #endregion

        #region Public Properties

        /// <summary>
        /// Page shown: 0 Defaults, 1 Units, 2 Sun &amp; Shadows, 3 Advanced
        /// </summary>
        public int SelectedIndex
        {
            // Indexes a fresh array in tab order, so only 0 to 3 are valid and any other value
            // throws IndexOutOfRangeException. The property is set-only.
            set { tabPreferences.SelectedTabPage = new XtraTabPage[] { tabPageDefaults, tabPageUnits, tabPageSunShadow, tabPageAdvanced }[value]; }
        }

        #endregion
        #region Functions
        /// <summary>
        /// InitializeComponent must run first, because InitializePanels parents the panels onto the
        /// tab pages it creates.
        /// </summary>
        public frmSSPPreferences(MainData aMainData)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Replaces the designer's placeholder title.
            this.Text = "NorroDor - Preferences";

            InitializePanels(aMainData);
        }

        private void InitializePanels(MainData aMainData)
        {
            l_panelOptionsDefaults = new panelOptionsDefaults(aMainData);
            l_panelOptionsDefaults.Parent = tabPageDefaults;
            l_panelOptionsDefaults.Dock = DockStyle.Fill;

            l_panelOptionsUnits = new panelOptionsUnits();
            l_panelOptionsUnits.Parent = tabPageUnits;
            l_panelOptionsUnits.Dock = DockStyle.Fill;

            l_panelOptionsSunShadow = new panelOptionsSunShadow();
            l_panelOptionsSunShadow.Parent = tabPageSunShadow;
            l_panelOptionsSunShadow.Dock = DockStyle.Fill;

            l_panelOptionsAdvanced = new panelOptionsAdvanced();
            l_panelOptionsAdvanced.Parent = tabPageAdvanced;
            l_panelOptionsAdvanced.Dock = DockStyle.Fill;
            // Only the Advanced panel raises default requests; the form answers them because they
            // span all four pages.
            l_panelOptionsAdvanced.onSetDefaultsRequested += new panelOptionsAdvanced.SetDefaultsRequested(panelOptionsAdvanced_onSetDefaultsRequested);
            l_panelOptionsAdvanced.onGetDefaultsRequested += new panelOptionsAdvanced.GetDefaultsRequested(panelOptionsAdvanced_onGetDefaultsRequested);
            l_panelOptionsAdvanced.onResetDefaultsRequested += new panelOptionsAdvanced.ResetDefaultsRequested(panelOptionsAdvanced_onResetDefaultsRequested);
        }

        #region publics

        /// <summary>
        /// Stores the route for the default handlers, then fills every page from it.
        /// </summary>
        public void ReadFromDataStructure(RouteData aRouteData)
        {
            l_RouteData = aRouteData;
            ReadPages(aRouteData);
        }

        /// <summary>
        /// The OK handler does not call this; the caller must do so after ShowDialog returns OK, or
        /// the edits are lost.
        /// </summary>
        public void WriteToDataStructure(RouteData aRouteData)
        {
            l_panelOptionsDefaults.WriteToDataStructure(aRouteData);
            l_panelOptionsUnits.WriteToDataStructure(aRouteData);
            l_panelOptionsSunShadow.WriteToDataStructure(aRouteData);
            l_panelOptionsAdvanced.WriteToDataStructure(aRouteData);
        }
        #endregion

        #region privates

        private void ReadPages(RouteData aRouteData)
        {
            l_panelOptionsDefaults.ReadFromDataStructure(aRouteData);
            l_panelOptionsUnits.ReadFromDataStructure(aRouteData);
            l_panelOptionsSunShadow.ReadFromDataStructure(aRouteData);
            l_panelOptionsAdvanced.ReadFromDataStructure(aRouteData);
        }

        #endregion

        #region events

        private void panelOptionsAdvanced_onSetDefaultsRequested()
        {
            // Save the values of all pages as the program defaults
            RouteData rd = new RouteData();
            // The copy is made first so that fields the panels do not write keep the route's
            // values, giving a complete RouteData to store while the open route stays untouched.
            RouteData.Copy(l_RouteData, rd);
            WriteToDataStructure(rd);
            // Printing settings are stored here and cleared by reset, but the get handler does not
            // load them back into the pages.
            Configuration.Configuration.Instance.DefaultsSettings.CopyFromRouteData(rd);
            Configuration.Configuration.Instance.SunShadowSettings.CopyFromRouteData(rd);
            Configuration.Configuration.Instance.PrintingSettings.CopyFromRouteData(rd);
        }

        private void panelOptionsAdvanced_onGetDefaultsRequested()
        {
            // Bring the program defaults into the pages (applied to the file on OK)
            RouteData rd = new RouteData();
            RouteData.Copy(l_RouteData, rd);
            Configuration.Configuration.Instance.DefaultsSettings.CopyToRouteData(rd);
            Configuration.Configuration.Instance.SunShadowSettings.CopyToRouteData(rd);
            // Only the pages change; l_RouteData keeps its values until the caller writes the
            // pages back after OK.
            ReadPages(rd);
        }

        private void panelOptionsAdvanced_onResetDefaultsRequested()
        {
            Configuration.Configuration.Instance.DefaultsSettings.SetDefaults();
            Configuration.Configuration.Instance.SunShadowSettings.SetDefaults();
            Configuration.Configuration.Instance.PrintingSettings.SetDefaults();
            // Reuses the get handler, so the pages show the freshly reset values.
            panelOptionsAdvanced_onGetDefaultsRequested();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // cmdCancel also has DialogResult set in the designer, so either path closes with
            // Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // cmdOK has no DialogResult in the designer, so this handler is what ends the dialog
            // with OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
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
        /// Designer layout: a bottom panel holds Cancel and OK anchored right, and the tab control
        /// fills the rest with the four pages in SelectedIndex order.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBottom = new PanelControl();
            this.cmdOK = new SimpleButton();
            this.cmdCancel = new SimpleButton();
            this.tabPreferences = new XtraTabControl();
            this.tabPageDefaults = new XtraTabPage();
            this.tabPageUnits = new XtraTabPage();
            this.tabPageSunShadow = new XtraTabPage();
            this.tabPageAdvanced = new XtraTabPage();
            ((ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((ISupportInitialize)(this.tabPreferences)).BeginInit();
            this.tabPreferences.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.cmdOK);
            this.panelBottom.Controls.Add(this.cmdCancel);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Location = new Point(0, 528);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(656, 40);
            this.panelBottom.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdOK.Location = new Point(576, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(72, 24);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "&OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(496, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(72, 24);
            this.cmdCancel.TabIndex = 0;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // tabPreferences
            // 
            this.tabPreferences.Dock = DockStyle.Fill;
            this.tabPreferences.Location = new Point(0, 0);
            this.tabPreferences.Name = "tabPreferences";
            this.tabPreferences.SelectedTabPage = this.tabPageDefaults;
            this.tabPreferences.Size = new Size(656, 528);
            this.tabPreferences.TabIndex = 0;
            this.tabPreferences.TabPages.AddRange(new XtraTabPage[] {
                this.tabPageDefaults,
                this.tabPageUnits,
                this.tabPageSunShadow,
                this.tabPageAdvanced});
            // 
            // tabPageDefaults
            // 
            this.tabPageDefaults.Name = "tabPageDefaults";
            this.tabPageDefaults.Size = new Size(650, 500);
            this.tabPageDefaults.Text = "Defaults";
            // 
            // tabPageUnits
            // 
            this.tabPageUnits.Name = "tabPageUnits";
            this.tabPageUnits.Size = new Size(650, 500);
            this.tabPageUnits.Text = "Units";
            // 
            // tabPageSunShadow
            // 
            this.tabPageSunShadow.Name = "tabPageSunShadow";
            this.tabPageSunShadow.Size = new Size(650, 500);
            this.tabPageSunShadow.Text = "Sun && Shadows";
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.Size = new Size(650, 500);
            this.tabPageAdvanced.Text = "Advanced";
            // 
            // frmSSPPreferences
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(656, 568);
            this.Controls.Add(this.tabPreferences);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSSPPreferences";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmSSPPreferences";
            ((ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            ((ISupportInitialize)(this.tabPreferences)).EndInit();
            this.tabPreferences.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
