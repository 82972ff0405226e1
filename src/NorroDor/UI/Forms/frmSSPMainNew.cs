/*
 * Main window of a street-design editor. It builds input, output and database panels and a diagram
 * control around one MainData model, and keeps them in step through ReadFromDataStructure and
 * WriteToDataStructure. Ribbon handlers lead into a few operations (clear, load, save, print,
 * preferences, undo). Each of these ends by re-reading the panels, redrawing the diagram,
 * refreshing the title bar and recording an undo snapshot. Event handlers are subscribed only by
 * ReadFromDataStructure, which unlinks them while it sets controls so that changes made in code do
 * not look like user edits. File name, modified flag, recent files and window layout live in the
 * shared configuration singleton, which is saved when the form closes.
 */
#region using directives

using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;

using NorroDor.Configuration;
using NorroDor.DataStructures;
using NorroDor.Resources.Files;
using NorroDor.Resources.Images;
using NorroDor.StreetDiagram;
using NorroDor.UI.Forms.Dialogs;
using NorroDor.UI.Panels.Input;
using NorroDor.UI.Panels.Output;
using NorroDor.Units;


#endregion

namespace NorroDor.UI.Forms
{
    public partial class frmSSPMainNew : RibbonForm
    {
        /// <summary>
        /// The whole document model; the panels, the diagram and the undo snapshots all work on its
        /// first route, mainData[0].
        /// </summary>
        private MainData mainData;
        /// <summary>
        /// Snapshots of mainData taken by AddUndoStep; UndoActionIndex marks the snapshot that
        /// matches the current state.
        /// </summary>
        private UndoData UndoData;

        /// <summary>
        /// Cleared while the modal preferences or page-setup dialog is open, so a file dropped on
        /// the form cannot replace the data under it.
        /// </summary>
        bool isDragDropEnabled = true;

        /// <summary>
        /// Guards LinkValueChangedEvents and UnlinkValueChangedEvents so handlers are never
        /// subscribed twice, which would make each click run its handler twice.
        /// </summary>
        private bool isEventsLinked;
        /// <summary>
        /// False until frmSSPMain_Load has finished; the splash-closing handler only enables the
        /// form once this is true.
        /// </summary>
        private bool LoadingComplete;

        /// <summary>
        /// Read in frmSSPMain_Load. It must be assigned before the form loads, at least as an empty
        /// array, because its Length is read without a null check. Only the first entry is used, as
        /// a file to open.
        /// </summary>
        public string[] CommandLineArgs;

        /// <summary>
        /// Created in InitializePanels, so any member that touches the panels or the diagram
        /// control must run after it.
        /// </summary>
        private panelInput panelInput;
        private panelOutput panelOutput;
        private panelDatabase panelDatabase;

        private StreetDiagramControl aStreetDiagramControl;

        /// <summary>
        /// Dialogs created on first use and kept, so their state, such as the selected preferences
        /// page, survives between openings.
        /// </summary>
        frmSSPPreferences frmPreferences;
        frmSPPExportImage frmExportImage;
        frmSSPPageSetup frmPageSetup;
        frmSSPImportCityCAD frmImportCityCAD;

        /// <summary>
        /// Print objects shared by PageSetup, PrintInput and PrintPreview, so page and printer
        /// choices made in one apply to the others.
        /// </summary>
        PrintDocument printDoc = new PrintDocument();
        PageSettings pgSettings = new PageSettings();
        PrinterSettings prtSettings = new PrinterSettings();

        /// <summary>
        /// Skins are enabled and registered before InitializeComponent so the ribbon and controls
        /// are created with skin support. The configuration is loaded here because the window size
        /// and maximized state are read right after it. The data model and panels are not built
        /// until the Load event.
        /// </summary>
        public frmSSPMainNew()
        {
            SkinManager.EnableFormSkins();

            BonusSkins.Register();

            InitializeComponent();

            Configuration.Configuration.Instance.LoadConfigurationFile();
            // Custom unit systems come from an XML file in the startup directory.
            UnitService.Instance.Load(Application.StartupPath + @"\StreetscapePro.CustomUnitSystems.xml");

            Height = Configuration.Configuration.Instance.AppearanceSettings.WindowHeight.IntValue;
            Width = Configuration.Configuration.Instance.AppearanceSettings.WindowWidth.IntValue;

            if (Configuration.Configuration.Instance.AppearanceSettings.isMaximized.BoolValue)
                WindowState = FormWindowState.Maximized;
            else
                WindowState = FormWindowState.Normal;

            // create samples
            SampleFileCreator theSampleCreator = new SampleFileCreator();
            theSampleCreator.CopySamples();

            // Model and panel setup is deferred to Load. Closing prompts to save and stores the
            // configuration.
            Load += frmSSPMain_Load;
            FormClosing += frmSSPMain_FormClosing;
            HelpRequested += new HelpEventHandler(frmSSPMain_HelpRequested);
        }

        /// <summary>
        /// Startup sequence, where order matters. mainData must exist before InitializePanels,
        /// which fills its shading collection. The panels must exist before
        /// RefreshWithConfiguration, which sets the diagram's units, and before ClearInput.
        /// ClearInput's call to ReadFromDataStructure also links every event handler for the first
        /// time.
        /// </summary>
        private void frmSSPMain_Load(object sender, EventArgs e)
        {
            // Read by frmSplash_onSplashClosing: if the splash closes before this method ends, the
            // form is shown but not enabled.
            LoadingComplete = false;

            // The splash stays up while the model and panels are built; its closing event, not
            // this method, makes the form visible and draws the diagram.
            frmSSPSplash frmSplash = new frmSSPSplash(3000);
            frmSplash.onSplashClosing += new frmSSPSplash.SplashClosing(frmSplash_onSplashClosing);
            frmSplash.Show();
            frmSplash.Refresh();

            mainData = new MainData();

            // Route 0 starts from the configured defaults and sun/shadow settings before ClearAll
            // empties it; ClearInput repeats these steps below.
            Configuration.Configuration.Instance.DefaultsSettings.CopyToRouteData(mainData[0]);
            Configuration.Configuration.Instance.SunShadowSettings.CopyToRouteData(mainData[0]);
            mainData[0].ClearAll();

            // The undo history starts empty, and AddUndoStep records the initial state.
            UndoData = new UndoData();
            UndoData.Reset();

            AddUndoStep();
            InitializePanels();

            RefreshWithConfiguration(true);
            // false: the diagram is not drawn here; frmSplash_onSplashClosing draws it when the
            // splash goes away.
            ClearInput(false);

            // A file given on the command line replaces the cleared input; LoadInput also restarts
            // the undo history.
            if (CommandLineArgs.Length > 0)
                LoadInput(CommandLineArgs[0]);

            // PrintPage renders every page through printDoc, for both printing and preview.
            printDoc.PrintPage += printDoc_PrintPage;

            LoadingComplete = true;
        }

        /// <summary>
        /// Creates the three docked panels and the diagram control, each filling its host, then
        /// prepares the shading list shown in the input grid.
        /// </summary>
        private void InitializePanels()
        {
            Thread.CurrentThread.Name = "Main NorroDor Thread";

            panelInput = new panelInput();
            panelInput.Parent = dockPanelInput;
            panelInput.Dock = DockStyle.Fill;

            panelOutput = new panelOutput();
            panelOutput.Parent = dockPanelOutput;
            panelOutput.Dock = DockStyle.Fill;

            panelDatabase = new panelDatabase();
            panelDatabase.Parent = dockPanelDatabase;
            panelDatabase.Dock = DockStyle.Fill;

            aStreetDiagramControl = new StreetDiagramControl();
            aStreetDiagramControl.Parent = panelDiagramContainer;
            aStreetDiagramControl.Dock = DockStyle.Fill;

            //refresh texture collections
            ImageManager.Instance.UpdateShadingCollectionWithTextures(mainData.ShadingTypes);
            // The shading collection is filled first with image textures and then with hatch
            // styles. Only after both is it passed to the input grid, so the grid offers both
            // kinds.
            mainData.ShadingTypes.PopulateWithHatchStyles();
            panelInput.panelGridInput.RefreshWithShadings(mainData);

            RefreshTitleBar();
        }

        #region control events

        #region main window events

        //Toolbar, Drop-Down Menu
        private void mnu_file_new_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // ClearInput(true) also redraws the diagram; the user can still cancel at the save
            // prompt.
            ClearInput(true);
        }

        private void Mnu_file_open_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadInput();
        }

        /// <summary>
        /// Points the open dialog at the sample folder for this one call and restores the previous
        /// folder afterwards, so the normal Open command keeps its own start location.
        /// </summary>
        private void Mnu_file_opensample_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string StoreInitialDirectory = openFileDialogXML.InitialDirectory;
            openFileDialogXML.InitialDirectory = SampleFileCreator.GetSampleFileDirectory();
            LoadInput();
            openFileDialogXML.InitialDirectory = StoreInitialDirectory;
        }

        /// <summary>
        /// false saves straight to the loaded file when it is an existing .ssp file, and otherwise
        /// falls back to Save As.
        /// </summary>
        private void Mnu_file_save_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveInput(false);
        }

        private void Mnu_file_saveas_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveInput(true);
        }

        private void Mnu_file_pagesetup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PageSetup();
        }

        private void Mnu_file_printpreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrintPreview();
        }

        private void Mnu_file_print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrintInput(mainData[0]);
        }

        /// <summary>
        /// The export dialog is reused and re-reads the diagram control each time it opens.
        /// </summary>
        private void Mnu_file_export_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (frmExportImage == null)
                frmExportImage = new frmSPPExportImage();

            frmExportImage.ReadFromDataStructure(aStreetDiagramControl);
            frmExportImage.ShowDialog(this);
        }

        /// <summary>
        /// Each recent-file item maps to its slot, 0 to 4, in the configured recent list.
        /// </summary>
        private void Mnu_file_recent0_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadRecentFile(0);
        }

        private void Mnu_file_recent1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadRecentFile(1);
        }

        private void Mnu_file_recent2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadRecentFile(2);
        }

        private void Mnu_file_recent3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadRecentFile(3);
        }

        private void Mnu_file_recent4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadRecentFile(4);
        }

        private void Mnu_edit_undo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Undo();
        }

        private void Mnu_edit_redo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Redo();
        }

        private void mnu_edit_copy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Passing true keeps the image on the clipboard after the application exits.
            Clipboard.SetDataObject(aStreetDiagramControl.GetImage(), true);
        }

        /// <summary>
        /// The View toggles change only the display flags of route 0, redraw the diagram and
        /// refresh the title; they record no undo step. They are unlinked while
        /// ReadFromDataStructure sets the check marks, so they run only on user changes.
        /// </summary>
        private void mnu_view_pedestrian_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            mainData[0].ShowPedestrians = mnu_view_pedestrian.Checked;
            aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
            RefreshTitleBar();
        }

        private void mnu_view_vehicles_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            mainData[0].ShowVehicles = mnu_view_vehicles.Checked;
            aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
            RefreshTitleBar();
        }

        private void mnu_view_trees_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            mainData[0].ShowTrees = mnu_view_trees.Checked;
            aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
            RefreshTitleBar();
        }

        private void mnu_view_shaded_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            mainData[0].ShowTreesShaded = mnu_view_shaded.Checked;
            aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
            RefreshTitleBar();
        }

        private void mnu_view_title_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            mainData[0].ShowTitle = mnu_view_title.Checked;
            aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
            RefreshTitleBar();
        }

        private void mnu_view_section_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            mainData[0].ShowCrossSection = mnu_view_section.Checked;
            aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
            RefreshTitleBar();
        }

        private void mnu_view_ruler_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            mainData[0].ShowRuler = mnu_view_ruler.Checked;
            aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
            RefreshTitleBar();
        }

        private void mnu_view_plan_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            mainData[0].ShowTopDown = mnu_view_plan.Checked;
            aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
            RefreshTitleBar();
        }

        private void mnu_view_scalebar_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            mainData[0].ShowScale = mnu_view_scalebar.Checked;
            aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
            RefreshTitleBar();
        }

        /// <summary>
        /// -1 opens preferences on whatever page was last selected; the submenu items pick pages 0
        /// to 3.
        /// </summary>
        private void mnu_toolbar_preferences_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DisplayPreferences(-1);
        }

        private void bar_Preferences_Defaults_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DisplayPreferences(0);
        }

        private void bar_Preferences_Units_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DisplayPreferences(1);
        }

        private void bar_Preferences_Sky_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DisplayPreferences(2);
        }

        private void bar_Preferences_Advanced_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DisplayPreferences(3);
        }

        /// <summary>
        /// Shows the preferences dialog modally, with drag-and-drop turned off. On OK, route 0 is
        /// updated from the dialog and configuration is re-applied without changing the window
        /// layout. Every panel then re-reads route 0, the diagram is redrawn, an undo step is
        /// recorded and configuration listeners are notified. On cancel nothing in the model
        /// changes.
        /// </summary>
        private void DisplayPreferences(int SelectedIndex)
        {
            isDragDropEnabled = false;
            // Created once with this mainData instance and reused afterwards.
            if (frmPreferences == null)
                frmPreferences = new frmSSPPreferences(mainData);

            if (SelectedIndex >= 0)
                frmPreferences.SelectedIndex = SelectedIndex;

            frmPreferences.ReadFromDataStructure(mainData[0]);
            // Route 0 is loaded into the dialog before it is shown, so cancelling leaves the route
            // untouched.
            if (frmPreferences.ShowDialog(this) == DialogResult.OK)
            {
                frmPreferences.WriteToDataStructure(mainData[0]);
                RefreshWithConfiguration(false);
                panelInput.ReadFromDataStructure(mainData[0], mainData);
                panelOutput.ReadFromDataStructure(mainData[0]);
                panelDatabase.ReadFromDataStructure(mainData[0]);
                aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
                AddUndoStep();
                // With an empty option name, this form's own Instance_OnConfigurationChange does
                // nothing, since it only reacts to "AppearanceStyle".
                Configuration.Configuration.Instance.NotifyConfigurationChange("", "");
            }
            // Turned back on whatever the dialog result was.
            isDragDropEnabled = true;
        }

        private void mnu_help_contents_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the online help page in the default browser; the index and search items open
            // the same page.
            System.Diagnostics.Process.Start("https://www.vendor.example/streetscape/help");
        }

        private void mnu_help_index_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/streetscape/help");
        }

        private void mnu_help_search_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/streetscape/help");
        }

        private void mnu_help_activation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Builds a mailto link with the version in the subject and body and asks the shell to open
        /// it. If no mail client starts, a warning giving the address is shown, followed by a
        /// further dialog.
        /// </summary>
        private void mnu_file_bug_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string emailAddress = "support@vendor.example";
            string emailSubject = "Reported bug for NorroDor version " + Configuration.Configuration.Instance.RunTimeSettings.GetVersionString();
            string emailBody = "Reporting a bug/issue for NorroDor version " + Configuration.Configuration.Instance.RunTimeSettings.GetVersionString() + ". Bug description: ";

            string mailTo = string.Format("mailto:{0}?subject={1}&body={2}", emailAddress, emailSubject, emailBody);
            try
            {
                System.Diagnostics.Process.Start(mailTo);
            }
            catch
            {
                MessageBox.Show(this, "Failed to start the default mail client.\r\n" +
                    "Please report the bug or an issue by sending an email to\r\n" +
                    emailAddress + "\r\nwith the description of the bug.",
                    "NorroDor - Failed to start email cleint.",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                frmDialogEmailFailed dialog = new frmDialogEmailFailed();
                dialog.ShowDialog(this);
            }
        }

        private void mnu_help_about_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmDialogAbout frmAbout = new frmDialogAbout();
            frmAbout.ShowDialog(this);
        }

        private void mnu_help_aboutcitycad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmSSPAboutCityCAD frmAbout = new frmSSPAboutCityCAD();
            frmAbout.ShowDialog(this);
        }

        #endregion

        #region toolbar

        private void Mnu_toolbar_new_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ClearInput(true);
        }

        private void Mnu_toolbar_copy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Clipboard.SetDataObject(aStreetDiagramControl.GetImage(), true);
        }

        private void Mnu_toolbar_print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrintInput(mainData[0]);
        }

        /// <summary>
        /// The caption doubles as the animation state: "Play" means stopped. Each click swaps
        /// caption, icon and hint. AnimateCars is then set true exactly when the caption has become
        /// "Stop".
        /// </summary>
        private void mnu_toolbar_play_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mnu_toolbar_play.Caption == "Play")
            {
                mnu_toolbar_play.ImageOptions.SvgImage = NorroDor.Properties.Resources.media_stop;
                mnu_toolbar_play.Hint = "Stop Animation";
                mnu_toolbar_play.Caption = "Stop";
            }
            else
            {
                mnu_toolbar_play.ImageOptions.SvgImage = NorroDor.Properties.Resources.media_play;
                mnu_toolbar_play.Hint = "Animate Vehicles";
                mnu_toolbar_play.Caption = "Play";
            }
            aStreetDiagramControl.AnimateCars = mnu_toolbar_play.Caption == "Stop";
        }

        #endregion

        #endregion

        /// <summary>
        /// Subscribes every ribbon, panel, diagram, drag-drop and configuration handler. Only
        /// ReadFromDataStructure calls it, at its end, so the first call happens during ClearInput
        /// in the Load handler. Before that, no ribbon click reaches a handler.
        /// </summary>
        private void LinkValueChangedEvents()
        {
            if (isEventsLinked) return;

            mnu_toolbar_new.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Mnu_toolbar_new_ItemClick);

            // The top Open button and the Browse item share Mnu_file_open_ItemClick.
            mnu_file_open_top.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_open_ItemClick);
            mnu_file_open.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_open_ItemClick);
            mnu_file_opensample.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_opensample_ItemClick);
            mnu_file_recent0.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_recent0_ItemClick);
            mnu_file_recent1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_recent1_ItemClick);
            mnu_file_recent2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_recent2_ItemClick);
            mnu_file_recent3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_recent3_ItemClick);
            mnu_file_recent4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_recent4_ItemClick);

            mnu_file_save.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_save_ItemClick);
            mnu_file_saveas.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_saveas_ItemClick);
            mnu_toolbar_copy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Mnu_toolbar_copy_ItemClick);

            mnu_edit_undo.ItemClick += Mnu_edit_undo_ItemClick;
            mnu_edit_redo.ItemClick += Mnu_edit_redo_ItemClick;

            mnu_toolbar_print.ItemClick += Mnu_toolbar_print_ItemClick;
            mnu_file_pagesetup.ItemClick += Mnu_file_pagesetup_ItemClick;
            mnu_file_printpreview.ItemClick += Mnu_file_printpreview_ItemClick;
            mnu_file_export.ItemClick += Mnu_file_export_ItemClick;

            mnu_view_pedestrian.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_pedestrian_CheckedChanged);
            mnu_view_vehicles.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_vehicles_CheckedChanged);
            mnu_view_trees.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_trees_CheckedChanged);
            mnu_view_shaded.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_shaded_CheckedChanged);
            mnu_view_title.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_title_CheckedChanged);
            mnu_view_section.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_section_CheckedChanged);
            mnu_view_ruler.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_ruler_CheckedChanged);
            mnu_view_plan.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_plan_CheckedChanged);
            mnu_view_scalebar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_scalebar_CheckedChanged);

            mnu_toolbar_play.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_toolbar_play_ItemClick);
            mnu_toolbar_preferences.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_toolbar_preferences_ItemClick);

            bar_Preferences_Defaults.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bar_Preferences_Defaults_ItemClick);
            bar_Preferences_Units.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bar_Preferences_Units_ItemClick);
            bar_Preferences_Sky.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bar_Preferences_Sky_ItemClick);
            bar_Preferences_Advanced.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bar_Preferences_Advanced_ItemClick);

            // The Help button itself and the Online Help item share one handler.
            mnu_help.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_contents_ItemClick);
            mnu_help_contents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_contents_ItemClick);
            mnu_help_search.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_search_ItemClick);
            mnu_help_index.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_index_ItemClick);
            mnu_help_about.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_about_ItemClick);
            mnu_help_aboutcitycad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_aboutcitycad_ItemClick);
            mnu_file_bug.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_bug_ItemClick);

            Configuration.Configuration.Instance.OnConfigurationChange += new Configuration.Configuration.ConfigurationChange(Instance_OnConfigurationChange);

            panelInput.onValueChanged += new panelInput.ValueChanged(panelInput_onValueChanged);
            panelOutput.onValueChanged += new panelOutput.ValueChanged(panelOutput_onValueChanged);
            ResizeEnd += frmSSPMain_ResizeEnd;
            DragDrop += new DragEventHandler(frmSSPMain_DragDrop);
            DragEnter += new DragEventHandler(frmSSPMain_DragEnter);
            aStreetDiagramControl.onVisibleElementsChanged += new StreetDiagramControl.VisibleElementsChanged(aStreetDiagramControl_onVisibleElementsChanged);
            isEventsLinked = true;
        }

        /// <summary>
        /// Mirror of LinkValueChangedEvents. Removing with a new delegate works because C#
        /// delegates compare equal when their target and method match. A handler added in one
        /// method must be removed in the other, or the programmatic updates in
        /// ReadFromDataStructure would trigger it.
        /// </summary>
        private void UnlinkValueChangedEvents()
        {
            if (!isEventsLinked) return;

            mnu_toolbar_new.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(Mnu_toolbar_new_ItemClick);

            mnu_file_open_top.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_open_ItemClick);
            mnu_file_open.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_open_ItemClick);
            mnu_file_opensample.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_opensample_ItemClick);
            mnu_file_recent0.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_recent0_ItemClick);
            mnu_file_recent1.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_recent1_ItemClick);
            mnu_file_recent2.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_recent2_ItemClick);
            mnu_file_recent3.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_recent3_ItemClick);
            mnu_file_recent4.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_recent4_ItemClick);

            mnu_file_save.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_save_ItemClick);
            mnu_file_saveas.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(Mnu_file_saveas_ItemClick);
            mnu_toolbar_copy.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(Mnu_toolbar_copy_ItemClick);

            mnu_edit_undo.ItemClick -= Mnu_edit_undo_ItemClick;
            mnu_edit_redo.ItemClick -= Mnu_edit_redo_ItemClick;

            mnu_toolbar_print.ItemClick -= Mnu_toolbar_print_ItemClick;
            mnu_file_pagesetup.ItemClick -= Mnu_file_pagesetup_ItemClick;
            mnu_file_printpreview.ItemClick -= Mnu_file_printpreview_ItemClick;
            mnu_file_export.ItemClick -= Mnu_file_export_ItemClick;

            mnu_view_pedestrian.CheckedChanged -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_pedestrian_CheckedChanged);
            mnu_view_vehicles.CheckedChanged -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_vehicles_CheckedChanged);
            mnu_view_trees.CheckedChanged -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_trees_CheckedChanged);
            mnu_view_shaded.CheckedChanged -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_shaded_CheckedChanged);
            mnu_view_title.CheckedChanged -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_title_CheckedChanged);
            mnu_view_section.CheckedChanged -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_section_CheckedChanged);
            mnu_view_ruler.CheckedChanged -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_ruler_CheckedChanged);
            mnu_view_plan.CheckedChanged -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_plan_CheckedChanged);
            mnu_view_scalebar.CheckedChanged -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_scalebar_CheckedChanged);

            mnu_toolbar_play.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_toolbar_play_ItemClick);
            mnu_toolbar_preferences.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_toolbar_preferences_ItemClick);

            bar_Preferences_Defaults.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.bar_Preferences_Defaults_ItemClick);
            bar_Preferences_Units.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.bar_Preferences_Units_ItemClick);
            bar_Preferences_Sky.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.bar_Preferences_Sky_ItemClick);
            bar_Preferences_Advanced.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.bar_Preferences_Advanced_ItemClick);

            mnu_help.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_contents_ItemClick);
            mnu_help_contents.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_contents_ItemClick);
            mnu_help_search.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_search_ItemClick);
            mnu_help_index.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_index_ItemClick);
            mnu_help_about.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_about_ItemClick);
            mnu_help_aboutcitycad.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_aboutcitycad_ItemClick);
            mnu_file_bug.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_bug_ItemClick);

            Configuration.Configuration.Instance.OnConfigurationChange -= new Configuration.Configuration.ConfigurationChange(Instance_OnConfigurationChange);

            panelInput.onValueChanged -= new panelInput.ValueChanged(panelInput_onValueChanged);
            panelOutput.onValueChanged -= new panelOutput.ValueChanged(panelOutput_onValueChanged);
            ResizeEnd -= frmSSPMain_ResizeEnd;
            DragDrop -= new DragEventHandler(frmSSPMain_DragDrop);
            DragEnter -= new DragEventHandler(frmSSPMain_DragEnter);
            aStreetDiagramControl.onVisibleElementsChanged -= new StreetDiagramControl.VisibleElementsChanged(aStreetDiagramControl_onVisibleElementsChanged);
            isEventsLinked = false;
        }

        /// <summary>
        /// Stores the new size in the configuration, which is written on closing, and repaints the
        /// diagram at the new size.
        /// </summary>
        private void frmSSPMain_ResizeEnd(object sender, EventArgs e)
        {
            Configuration.Configuration.Instance.AppearanceSettings.WindowHeight.Value = Height;
            Configuration.Configuration.Instance.AppearanceSettings.WindowWidth.Value = Width;
            aStreetDiagramControl?.Invalidate();
        }

        /// <summary>
        /// Applies the configured look-and-feel; every other option name is ignored. It is called
        /// by configuration notifications and directly by RefreshWithConfiguration. Each branch
        /// first checks whether the style is already active, so repeated calls do not re-apply it.
        /// </summary>
        void Instance_OnConfigurationChange(string NameOfOptionChanged, object NewValue)
        {
            if (NameOfOptionChanged == "AppearanceStyle")
            {
                // Values beginning with "Skin:" name a skin. The prefix "Skin: ", including its
                // space, is removed to get the skin name: "Skin: X" gives "X".
                if (Configuration.Configuration.Instance.AppearanceSettings.AppearanceStyle.ToString().Substring(0, 5) == "Skin:")
                {
                    // Streetscape skin
                    string SkinStyle = Configuration.Configuration.Instance.AppearanceSettings.AppearanceStyle.StringValue.Replace("Skin: ", "");
                    if (!(UserLookAndFeel.Default.Style == LookAndFeelStyle.Skin && UserLookAndFeel.Default.SkinName == SkinStyle && UserLookAndFeel.Default.UseWindowsXPTheme == false))
                    {
                        UserLookAndFeel.Default.SetSkinStyle(SkinStyle);
                        UserLookAndFeel.Default.Style = LookAndFeelStyle.Skin;
                        UserLookAndFeel.Default.UseWindowsXPTheme = false;
                    }
                }
                else
                    switch (Configuration.Configuration.Instance.AppearanceSettings.AppearanceStyle.StringValue)
                    {
                        case "Flat  ":
                            {
                                if (!(UserLookAndFeel.Default.Style == LookAndFeelStyle.Flat && UserLookAndFeel.Default.UseWindowsXPTheme == false))
                                {
                                    UserLookAndFeel.Default.UseWindowsXPTheme = false;
                                    UserLookAndFeel.Default.SetFlatStyle();
                                }
                                break;
                            }
                        case "Office2003":
                            {
                                if (!(UserLookAndFeel.Default.Style == LookAndFeelStyle.Office2003 && UserLookAndFeel.Default.UseWindowsXPTheme == false))
                                {
                                    UserLookAndFeel.Default.UseWindowsXPTheme = false;
                                    UserLookAndFeel.Default.SetOffice2003Style();
                                }
                                break;
                            }
                        case "Style3D":
                            {
                                if (!(UserLookAndFeel.Default.Style == LookAndFeelStyle.Style3D && UserLookAndFeel.Default.UseWindowsXPTheme == false))
                                {
                                    UserLookAndFeel.Default.UseWindowsXPTheme = false;
                                    UserLookAndFeel.Default.SetStyle3D();
                                }
                                break;
                            }
                        case "UltraFlat":
                            {
                                if (!(UserLookAndFeel.Default.Style == LookAndFeelStyle.UltraFlat && UserLookAndFeel.Default.UseWindowsXPTheme == false))
                                {
                                    UserLookAndFeel.Default.UseWindowsXPTheme = false;
                                    UserLookAndFeel.Default.SetUltraFlatStyle();
                                }
                                break;
                            }
                        // Any unrecognised style name falls back to the Windows XP style.
                        default:
                            {
                                if (!UserLookAndFeel.Default.UseWindowsXPTheme)
                                    UserLookAndFeel.Default.SetWindowsXPStyle();
                                break;
                            }
                    }
            }
        }

        #region panels events

        /// <summary>
        /// Called when the input panel reports a change, and the file is marked modified first.
        /// When the change affects appearance, the panel's values are written into route 0, passing
        /// the control that changed. All panels then re-read the route and the diagram is redrawn.
        /// In every case the title and undo history are refreshed, and AddUndoStep adds a snapshot
        /// only if mainData differs from the current one.
        /// </summary>
        void panelInput_onValueChanged(object sender, bool AppearanceChanged)
        {
            Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified = true;
            if (AppearanceChanged)
            {
                panelInput.WriteToDataStructure(mainData[0], sender);
                panelInput.ReadFromDataStructure(mainData[0], mainData);
                panelOutput.ReadFromDataStructure(mainData[0]);
                panelDatabase.ReadFromDataStructure(mainData[0]);
                aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
            }
            RefreshTitleBar();
            AddUndoStep();
        }

        /// <summary>
        /// Output-panel edits are written into route 0 and re-read by the output and database
        /// panels. The diagram is not redrawn, and the modified flag is left to AddUndoStep.
        /// </summary>
        void panelOutput_onValueChanged(object sender)
        {
            panelOutput.WriteToDataStructure(mainData[0]);
            panelOutput.ReadFromDataStructure(mainData[0]);
            panelDatabase.ReadFromDataStructure(mainData[0]);
            AddUndoStep();
        }

        #endregion

        /// <summary>
        /// Accepts only file drops, and only while no modal dialog has turned dropping off.
        /// </summary>
        void frmSSPMain_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false) && isDragDropEnabled)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Only the first dropped file is loaded; any others are ignored. Activate brings the
        /// window forward before LoadInput may show its save prompt.
        /// </summary>
        void frmSSPMain_DragDrop(object sender, DragEventArgs e)
        {
            if (!isDragDropEnabled)
                return;

            Array fileNames = (Array)e.Data.GetData(DataFormats.FileDrop);
            if (fileNames != null)
            {
                string currentFile = fileNames.GetValue(0).ToString();
                Activate();
                LoadInput(currentFile);
            }
        }

        /// <summary>
        /// Raised when the diagram itself changes which elements are shown. Its flags are copied
        /// into route 0. ReadFromDataStructure then updates the View check items with the handlers
        /// unlinked, so the menu follows the diagram without triggering another redraw.
        /// </summary>
        private void aStreetDiagramControl_onVisibleElementsChanged()
        {
            mainData[0].ShowPedestrians = aStreetDiagramControl.aStreetDiagram.ShowPedestrians;
            mainData[0].ShowVehicles = aStreetDiagramControl.aStreetDiagram.ShowVehicles;
            mainData[0].ShowTrees = aStreetDiagramControl.aStreetDiagram.ShowTrees;
            mainData[0].ShowTreesShaded = aStreetDiagramControl.aStreetDiagram.ShowTreesShaded;
            mainData[0].ShowTitle = aStreetDiagramControl.aStreetDiagram.ShowTitle;
            mainData[0].ShowCrossSection = aStreetDiagramControl.aStreetDiagram.ShowCrossSection;
            mainData[0].ShowRuler = aStreetDiagramControl.aStreetDiagram.ShowRuler;
            mainData[0].ShowTopDown = aStreetDiagramControl.aStreetDiagram.ShowTopDown;
            mainData[0].ShowScale = aStreetDiagramControl.aStreetDiagram.ShowScale;

            ReadFromDataStructure(mainData[0]);
        }

        #region data structure related handling

        private void WriteToDataStructure()
        {
            WriteToDataStructure(mainData[0]);
        }

        /// <summary>
        /// Pulls the input and output panels into the given route; the database panel is not
        /// written here.
        /// </summary>
        private void WriteToDataStructure(RouteData aRouteData)
        {
            panelInput.WriteToDataStructure(aRouteData);
            panelOutput.WriteToDataStructure(aRouteData);
        }

        private void ReadFromDataStructure()
        {
            ReadFromDataStructure(mainData[0]);
        }

        /// <summary>
        /// Pushes a route into every panel and into the View check items. Handlers are unlinked
        /// first so these assignments raise no value-changed or CheckedChanged events. They are
        /// linked again at the end, which is also how they get linked the first time. The database
        /// panel always reads mainData[0], whatever route is passed.
        /// </summary>
        private void ReadFromDataStructure(RouteData aRouteData)
        {
            UnlinkValueChangedEvents();
            panelInput.ReadFromDataStructure(aRouteData, mainData);
            panelOutput.ReadFromDataStructure(aRouteData);
            panelDatabase.ReadFromDataStructure(mainData[0]);

            mnu_view_pedestrian.Checked = aRouteData.ShowPedestrians;
            mnu_view_vehicles.Checked = aRouteData.ShowVehicles;
            mnu_view_trees.Checked = aRouteData.ShowTrees;
            mnu_view_shaded.Checked = aRouteData.ShowTreesShaded;

            mnu_view_title.Checked = aRouteData.ShowTitle;
            mnu_view_section.Checked = aRouteData.ShowCrossSection;
            mnu_view_ruler.Checked = aRouteData.ShowRuler;
            mnu_view_plan.Checked = aRouteData.ShowTopDown;
            mnu_view_scalebar.Checked = aRouteData.ShowScale;

            LinkValueChangedEvents();
        }

        #endregion

        /// <summary>
        /// Clear input
        /// </summary>
        /// <param name="isRefreshDiagram">Draw also the diagram?</param>
        private void ClearInput(bool isRefreshDiagram)
        {
            // A modified file prompts first. Cancel stops; Yes saves through Save As and stops if
            // that fails or is cancelled; No discards the changes.
            if (Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified)
            {
                DialogResult Res = MessageBox.Show(this,
                                                   "Input modified since last save.\r\nSave changes?",
                                                   "NorroDor - save changes?",
                                                    MessageBoxButtons.YesNoCancel,
                                                    MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button1);

                if (Res == DialogResult.Cancel) return;
                if (Res == DialogResult.Yes)
                    if (!SaveInput())
                        return;
            }

            // Route 0 is reset from the configured defaults and sun/shadow settings, then emptied.
            Configuration.Configuration.Instance.DefaultsSettings.CopyToRouteData(mainData[0]);
            Configuration.Configuration.Instance.SunShadowSettings.CopyToRouteData(mainData[0]);
            mainData[0].ClearAll();
            // When a default street is wanted, it is loaded from the embedded default.ssp
            // resource. The configured settings are copied again afterwards so the file's own
            // defaults and sun/shadow values do not override them.
            if (Configuration.Configuration.Instance.RunTimeSettings.StartWithDefaultStreet.BoolValue)
            {
                Stream aStream = Assembly.GetExecutingAssembly().
                                            GetManifestResourceStream("NorroDor.Resources.Files.default.ssp");
                mainData.Load(aStream);
                Configuration.Configuration.Instance.DefaultsSettings.CopyToRouteData(mainData[0]);
                Configuration.Configuration.Instance.SunShadowSettings.CopyToRouteData(mainData[0]);
            }
            // The result counts as an unnamed, unmodified document, so a later Save goes to Save
            // As.
            Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName = "";
            Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified = false;
            ReadFromDataStructure();
            if (isRefreshDiagram)
                aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
            RefreshTitleBar();

            // The undo history restarts with the cleared state as its only snapshot.
            UndoData.Reset();
            AddUndoStep();
        }

        /// <summary>
        /// Open file dialog and loads XML file
        /// </summary>
        private void LoadInput()
        {
            LoadInput("");
        }

        /// <summary>
        /// Loads an .ssp or .urb file into mainData; an empty name opens the file dialog. After the
        /// save prompt, a copy of the current route is passed to mainData.Load. On success the
        /// panels, title, recent list and diagram are refreshed and the undo history restarts. On
        /// any exception a warning is shown and the method returns before those steps.
        /// </summary>
        private void LoadInput(string aFileName)
        {
            string FileName = aFileName;

            if (Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified)
            {
                DialogResult Res = MessageBox.Show(this, "Input modified since last save.\r\nSave changes?", "NorroDor - save changes?",
                                                  MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (Res == DialogResult.Cancel) return;
                if (Res == DialogResult.Yes)
                    if (!SaveInput())
                        return;
            }

            if (FileName == "")
            {
                if (openFileDialogXML.ShowDialog() == DialogResult.OK)
                    FileName = openFileDialogXML.FileName;
                else
                    return;
                // Cleared so the next Open dialog starts with an empty name field.
                openFileDialogXML.FileName = "";
            }

            try
            {
                // Clear the existing list and load recently load default params to preserve default settings when loading streets
                // This is useful more for users that use CityCAD only

                RouteData aRouteData = new RouteData();
                RouteData.Copy(mainData[0], aRouteData);

                // The extension test is case-sensitive: "street.URB" goes to the else branch. That
                // branch loads any non-.urb file with id -1 and all three import flags set.
                if (Path.GetExtension(FileName) == ".urb")
                {
                    // Returns null when the file holds no streets, which leads to the message
                    // below.
                    MainData.CityCADStreetInfo[] Streets = mainData.LoadCityCADRoutes(FileName);
                    if (Streets != null)
                    {
                        if (frmImportCityCAD == null)
                            frmImportCityCAD = new frmSSPImportCityCAD();

                        frmImportCityCAD.ReadFromDataStructure(Streets);

                        if (frmImportCityCAD.ShowDialog(this) == DialogResult.OK)
                        {
                            // The chosen street id, the copy of the previous route and the
                            // dialog's three import choices are passed to Load.
                            mainData.Load(FileName, frmImportCityCAD.SelectedID, aRouteData,
                                frmImportCityCAD.isImportShadings,
                                frmImportCityCAD.isImportSunShadow,
                                frmImportCityCAD.isImportDefaultSettings);
                            // Load sun shadow settings from NorroDor since the CityCAD ones - are fake
                            if (!frmImportCityCAD.isImportSunShadow)
                                Configuration.Configuration.Instance.SunShadowSettings.CopyToRouteData(mainData[0]);
                            // Load defaults settings from NorroDor since the CityCAD ones - are fake
                            if (!frmImportCityCAD.isImportDefaultSettings)
                                Configuration.Configuration.Instance.DefaultsSettings.CopyToRouteData(mainData[0]);
                        }
                        else
                            return; // no street imported
                    }
                    else
                    {
                        MessageBox.Show("CityCAD file \n\r" + FileName + "\r\ndoes not contain any street definitions.",
                                        "NorroDor - no street definitions found.",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                    mainData.Load(FileName, -1, aRouteData, true, true, true);
            }
            catch
            {
                MessageBox.Show("Problem loading file: \n\r" + FileName, "NorroDor - error during file loading",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ReadFromDataStructure();

            // The loaded name is stored even for .urb files. SaveInput(false) writes back only to
            // .ssp files, so saving an imported .urb file goes to Save As.
            Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName = FileName;
            Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified = false;
            AddRecentFileToList(FileName);
            RefreshTitleBar();

            aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
            UndoData.Reset();
            AddUndoStep();
        }

        /// <summary>
        /// Loads recently loaded file
        /// </summary>
        /// <param name="RecentFileIndex">recent file index from configuration</param>
        private void LoadRecentFile(int RecentFileIndex)
        {
            // An empty slot does nothing. For a missing file the user is asked, with No as the
            // default. Yes opens the file dialog pre-filled with the file's bare name, since its
            // folder may be gone.
            string FilePath = Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[RecentFileIndex];
            if (FilePath == "") return;
            if (File.Exists(FilePath))
                LoadInput(FilePath);
            else
                if (MessageBox.Show(this, "File " + FilePath + " no longer exists.\n\rDo you wish to locate it?",
                    "NorroDor - Recent File does not exist",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                openFileDialogXML.FileName = Path.GetFileName(FilePath);
                // LoadInput() with no name shows the dialog, pre-filled by the line above.
                LoadInput();
            }
        }

        private bool SaveInput()
        {
            return SaveInput(true);
        }

        /// <summary>
        /// PromptFileName true always shows the save dialog. False saves to the loaded file only
        /// when it exists and ends exactly in ".ssp". Otherwise, including new documents and
        /// imported .urb files, it falls back to the dialog. Returns false when the dialog is
        /// cancelled or the write fails.
        /// </summary>
        private bool SaveInput(bool PromptFileName)
        {
            bool isSuccess = false;
            string FileName = "";
            if (PromptFileName)
            {
                if (saveFileDialogXML.ShowDialog() == DialogResult.OK)
                {
                    FileName = saveFileDialogXML.FileName;
                    isSuccess = true;
                }
                else isSuccess = false;
            }
            else
                if (File.Exists(Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName) &&
                    Path.GetExtension(Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName) == ".ssp")
            {
                FileName = Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName;
                isSuccess = true;
            }
            else
                return SaveInput(true);

            if ((isSuccess) && (FileName != ""))
            {
                return SaveInput(FileName);
            }

            return false;
        }

        /// <summary>
        /// Writes the panels into mainData before saving, so edits still held in the panels are
        /// included. On success the file becomes the loaded, unmodified document and moves to the
        /// top of the recent list. On failure a warning with the exception message is shown and
        /// false is returned.
        /// </summary>
        private bool SaveInput(string FileName)
        {
            try
            {
                WriteToDataStructure();
                mainData.Save(FileName);
                Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName = FileName;
                Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified = false;
                AddRecentFileToList(FileName);
                RefreshTitleBar();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(this, "Error during file save\r\n(" + e.Message + ")",
                    "NorroDor - error during file saving",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        #region printing related
        /// <summary>
        /// Shows the page-setup dialog over the shared page and printer settings, with
        /// drag-and-drop off while it is open. Its preview and print events are attached only when
        /// the dialog is first created, so they are never doubled.
        /// </summary>
        private void PageSetup()
        {
            if (!CheckPrinterExists())
                return;

            if (frmPageSetup == null)
            {
                frmPageSetup = new frmSSPPageSetup();
                frmPageSetup.OnPrintPreviewRequested += new frmSSPPageSetup.PrintPreviewRequested(frmPageSetup_OnPrintPreviewRequested);
                frmPageSetup.OnPrintRequested += new frmSSPPageSetup.PrintRequested(frmPageSetup_OnPrintRequested);
            }

            isDragDropEnabled = false;
            frmPageSetup.PageSettings = pgSettings;
            frmPageSetup.PrinterSettings = prtSettings;
            frmPageSetup.ReadFromDataStructure(mainData[0], mainData.ShadingTypes);
            bool isPrintStats = mainData[0].PrintStats; // the dialog's "Add Data" box changes the street at once
            if (frmPageSetup.ShowDialog() == DialogResult.OK)
            {
                frmPageSetup.WriteToDataStructure(mainData[0]);
                RefreshTitleBar();
            }
            else
            {
                // On cancel the print-stats flag is put back, and the printing settings in the
                // configuration are refreshed from route 0.
                mainData[0].PrintStats = isPrintStats;
                Configuration.Configuration.Instance.PrintingSettings.CopyFromRouteData(mainData[0]);
            }
            isDragDropEnabled = true;
        }

        void frmPageSetup_OnPrintPreviewRequested(object sender)
        {
            PrintPreview();
        }

        /// <summary>
        /// The dialog's values are written into route 0 first, so the printout uses what the user
        /// just set.
        /// </summary>
        void frmPageSetup_OnPrintRequested(object sender)
        {
            frmPageSetup.WriteToDataStructure(mainData[0]);
            PrintInput(mainData[0]);
        }

        /// <summary>
        /// Print path: the shared settings are applied to printDoc, and CheckPrintSize may warn and
        /// stop. The print dialog then runs, and Print raises PrintPage for each page.
        /// </summary>
        private void PrintInput(RouteData aRouteData)
        {
            if (!CheckPrinterExists())
                return;

            // The same settings objects are assigned each time, so changes made in page setup
            // carry over.
            printDoc.DefaultPageSettings = pgSettings;
            printDoc.PrinterSettings = prtSettings;
            PrintDialog printDialog = new PrintDialog();
            printDialog.PrinterSettings = prtSettings;
            printDialog.Document = printDoc;
            if (CheckPrintSize(aRouteData))
                if (printDialog.ShowDialog() == DialogResult.OK)
                    printDoc.Print();
            printDialog.Dispose();
        }

        /// <summary>
        /// Preview works on a clone of the page settings, so the Mono paper-size swap below never
        /// changes the shared pgSettings.
        /// </summary>
        private void PrintPreview()
        {
            if (!CheckPrinterExists())
                return;

            printDoc.DefaultPageSettings = (PageSettings)pgSettings.Clone();
            if (pgSettings.Landscape && Type.GetType("Mono.Runtime") != null) // Mono's preview page has the paper's portrait size
                printDoc.DefaultPageSettings.PaperSize = new PaperSize(pgSettings.PaperSize.PaperName, pgSettings.PaperSize.Height, pgSettings.PaperSize.Width);
            PrintPreviewDialog printPreview = new PrintPreviewDialog();

            printPreview.Document = printDoc;
            PrintController aPrintController = printDoc.PrintController;
            printDoc.PrintController = new StandardPrintController(); // else Mono's preview prints through the print dialog's controller
            printPreview.ShowDialog();
            printDoc.PrintController = aPrintController; // Mono's preview leaves its own controller on the document
            printPreview.Dispose();
        }

        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintPage(mainData[0], e);
        }

        private void PrintPage(RouteData aRouteData, PrintPageEventArgs e)
        {
            // Mono's printer graphics place text in points but shapes in hundredths of an inch: draw all in points
            if (Type.GetType("Mono.Runtime") != null && !printDoc.PrintController.IsPreview)
            {
                e.Graphics.PageUnit = GraphicsUnit.Point;
                // 0.72 converts hundredths of an inch to points: 100 units, one inch, become 72
                // points.
                e.Graphics.ScaleTransform(0.72f, 0.72f);
            }
            // DrawPrint always receives pgSettings, not the clone used for preview.
            aStreetDiagramControl.aStreetDiagram.DrawPrint(aRouteData, e.Graphics, pgSettings);
        }

        /// <summary>
        /// Reading the paper name works as a probe: if it throws, the cause is shown and false is
        /// returned, and the calling print command stops.
        /// </summary>
        private bool CheckPrinterExists()
        {
            try
            {
                string aName = pgSettings.PaperSize.PaperName;
            }
            catch (Exception e)
            {
                MessageBox.Show(this, "Unable to process printing request.\r\nCause: " + e.Message,
                    "NorroDor - Printing Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Paper size and margins are in hundredths of an inch; multiplying by 0.0254/100 gives
        /// meters. A4 portrait, 827 wide, becomes 0.21 m; with one-inch margins (100) on each side
        /// the usable width is about 0.159 m. Without Fit to Page, TotalWidth divided by PrintScale
        /// is compared with that width. For example, 20 at scale 100 gives 0.2, which triggers the
        /// warning, whose default answer is No.
        /// </summary>
        private bool CheckPrintSize(RouteData aRouteData)
        {
            double PaperHeightMeter = 0.0254 * pgSettings.PaperSize.Height / 100;
            double PaperWidthMeter = 0.0254 * pgSettings.PaperSize.Width / 100;

            if (pgSettings.Landscape)
            {
                // Width and height swap for landscape. The height is recomputed from the paper's
                // width because PaperWidthMeter has just been overwritten.
                PaperWidthMeter = PaperHeightMeter;
                PaperHeightMeter = 0.0254 * pgSettings.PaperSize.Width / 100;
            }

            double PaperTopMarginMeter = 0.0254 * pgSettings.Margins.Top / 100;
            double PaperBottomMarginMeter = 0.0254 * pgSettings.Margins.Bottom / 100;
            double PaperLeftMarginMeter = 0.0254 * pgSettings.Margins.Left / 100;
            double PaperRightMarginMeter = 0.0254 * pgSettings.Margins.Right / 100;

            if (!aRouteData.PrintFitToPage)
            {
                // Max with 1 keeps a zero, negative or fractional scale from dividing by zero or
                // enlarging the image.
                double ImageWidthMeter = aRouteData.TotalWidth() / Math.Max(aRouteData.PrintScale, 1);

                if (ImageWidthMeter > PaperWidthMeter - PaperLeftMarginMeter - PaperRightMarginMeter)
                    if (MessageBox.Show(this, "Warning: the selected scaling produces image\r\nlarger than the set printing margins.\r\nYou can adjust the scale or select 'Fit to Page'\r\nin the 'Page Setup' screen. Proceed printing anyway?",
                        "NorroDor - Image too large",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Re-applies configuration: unit system, dialog filters, label format, recent list and
        /// appearance style. With UpdateLayout true, as at startup, it also restores the window
        /// size, the maximized state and the input and output panel sizes.
        /// </summary>
        private void RefreshWithConfiguration(bool UpdateLayout)
        {
            ChangeUnitSystem();

            // Change current file type to recognize .ssp
            openFileDialogXML.Filter = "NorroDor and CityCAD files (*.ssp, *.urb|*.ssp;*.urb|" +
                                        "NorroDor files (*.ssp)|*.ssp|" +
                                        "CityCAD files (*.urb)|*.urb";

            aStreetDiagramControl.aStreetDiagram.DrawingLabelFormat = Configuration.Configuration.Instance.RunTimeSettings.DrawingLabelFormat.StringValue;

            // Change current file type to recognize .ssp
            saveFileDialogXML.Filter = "NorroDor files (*.ssp)|*.ssp";

            // Refresh recent list (e.g. if format changed)
            DisplayRecentFiles();

            if (UpdateLayout)
            {
                Height = Configuration.Configuration.Instance.AppearanceSettings.WindowHeight.IntValue;
                Width = Configuration.Configuration.Instance.AppearanceSettings.WindowWidth.IntValue;
                dockPanelInput.Width = Configuration.Configuration.Instance.AppearanceSettings.LeftPanelWidth.IntValue;
                dockPanelOutput.Height = Configuration.Configuration.Instance.AppearanceSettings.BottomPanelHeight.IntValue;

                if (Configuration.Configuration.Instance.AppearanceSettings.isMaximized.BoolValue)
                    WindowState = FormWindowState.Maximized;
                else
                    WindowState = FormWindowState.Normal;
            }

            // Calls the configuration handler directly, so the saved style applies without waiting
            // for a change notification.
            Instance_OnConfigurationChange("AppearanceStyle", Configuration.Configuration.Instance.AppearanceSettings.AppearanceStyle.ToString());
        }

        //Default distance, width, velocity
        private void ChangeUnitSystem()
        {
            // If the configured unit system throws, "UK (Metric)" is used and written back to
            // configuration, replacing the bad value. The diagram then takes its length scale and
            // symbol from the current Length unit.
            try
            {
                UnitService.Instance.SetUnitSystem(Configuration.Configuration.Instance.RunTimeSettings.UnitSystem.StringValue);
            }
            catch
            {
                UnitService.Instance.SetUnitSystem("UK (Metric)");
                Configuration.Configuration.Instance.RunTimeSettings.UnitSystem.Value = "UK (Metric)";
            }

            aStreetDiagramControl.aStreetDiagram.ConversionFactor =
                UnitService.Instance.GetMeasurement("Length").CurrentUnit.Scale;
            aStreetDiagramControl.aStreetDiagram.UnitSymbol =
                UnitService.Instance.GetMeasurement("Length").CurrentUnit.Symbol;
        }

        /// <summary>
        /// The title is the version prefix. A named file adds " - ", its name without extension and
        /// "*" when modified, so a modified main.ssp ends in " - main*". An unnamed modified
        /// document gets " (*)". Text is only assigned when it changes.
        /// </summary>
        private void RefreshTitleBar()
        {
            // Update titlebar to indicate .ssp if new filetype, else no extension
            string NewTextBarValue = "";
            NewTextBarValue = "NorroDor v. " + Configuration.Configuration.Instance.RunTimeSettings.GetVersionString();

            if (Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName != "" &&
                Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName != null)
            {
                NewTextBarValue = NewTextBarValue + " - " + Path.GetFileNameWithoutExtension(Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName);
                if (Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified)
                    NewTextBarValue += "*";
            }
            else
            {
                if (Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified)
                    NewTextBarValue += " (*)";
            }

            if (this.Text != NewTextBarValue)
                this.Text = NewTextBarValue;
        }

        #region recent data processing
        /// <summary>
        /// Keeps the five recent-file slots, most recent first. If the path is already in slot i,
        /// slots 0 to i-1 move down one and the path goes to slot 0: [A,B,C,D,E] plus C gives
        /// [C,A,B,D,E]. Otherwise every entry moves down and slot 4 drops off: adding F gives
        /// [F,A,B,C,D]. Matching is an exact, case-sensitive string comparison.
        /// </summary>
        private void AddRecentFileToList(string FilePath)
        {
            for (int i = 0; i <= 4; i++)
            {
                if (Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[i] == FilePath)
                {
                    for (int j = i; j >= 1; j--)
                        Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[j] =
                            Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[j - 1];
                    Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[0] = FilePath;

                    DisplayRecentFiles();
                    return;
                }
            }
            for (int i = 4; i >= 1; i--)      //for 1-4
                Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[i] =
                    Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[i - 1];
            Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[0] = FilePath;

            DisplayRecentFiles();
            return;
        }

        /// <summary>
        /// Shows each non-empty slot with an accelerator from &amp;1 to &amp;5 and its path passed
        /// through AbbreviatedString with a limit of 50. Empty slots are hidden.
        /// </summary>
        private void DisplayRecentFiles()
        {
            if (Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[0] != "")
            {
                mnu_file_recent0.Visibility = BarItemVisibility.Always;

                mnu_file_recent0.Caption = "&1 " + ConfigurationSettingsRunTime.AbbreviatedString(Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[0], 50);
            }
            else
                mnu_file_recent0.Visibility = BarItemVisibility.Never;

            if (Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[1] != "")
            {
                mnu_file_recent1.Visibility = BarItemVisibility.Always;
                mnu_file_recent1.Caption = "&2 " + ConfigurationSettingsRunTime.AbbreviatedString(Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[1], 50);
            }
            else
                mnu_file_recent1.Visibility = BarItemVisibility.Never;

            if (Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[2] != "")
            {
                mnu_file_recent2.Visibility = BarItemVisibility.Always;
                mnu_file_recent2.Caption = "&3 " + ConfigurationSettingsRunTime.AbbreviatedString(Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[2], 50);
            }
            else
                mnu_file_recent2.Visibility = BarItemVisibility.Never;

            if (Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[3] != "")
            {
                mnu_file_recent3.Visibility = BarItemVisibility.Always;
                mnu_file_recent3.Caption = "&4 " + ConfigurationSettingsRunTime.AbbreviatedString(Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[3], 50);
            }
            else
                mnu_file_recent3.Visibility = BarItemVisibility.Never;

            if (Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[4] != "")
            {
                mnu_file_recent4.Visibility = BarItemVisibility.Always;
                mnu_file_recent4.Caption = "&5 " + ConfigurationSettingsRunTime.AbbreviatedString(Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[4], 50);
            }
            else
                mnu_file_recent4.Visibility = BarItemVisibility.Never;
        }
        #endregion
        
        private void frmSSPMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/streetscape/help");
        }

        #region undo-redo
        /// <summary>
        /// Records a snapshot of mainData when it differs from the snapshot at UndoActionIndex;
        /// this marks the file modified and refreshes the title. The Count == 0 case is reached
        /// only when UndoActionIndex is below zero, since the outer test needs it below Count, and
        /// that first snapshot does not set the modified flag. When UndoActionIndex is not below
        /// Count, the history is reset instead. The undo and redo buttons are updated in every
        /// case.
        /// </summary>
        private void AddUndoStep()
        {
            if (UndoData.UndoActionIndex < UndoData.Count)
            {
                if (UndoData.Count == 0)
                    UndoData.Add(new UndoStep(mainData));
                else if (!MainData.Equal(mainData, UndoData[UndoData.UndoActionIndex].mainData))
                {
                    Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified = true;
                    RefreshTitleBar();
                    UndoData.Add(new UndoStep(mainData));
                }
            }
            else
                UndoData.Reset();

            UpdateUndoControls();
        }

        /// <summary>
        /// Steps back one snapshot and copies it into mainData; nothing moves at index 0 or with a
        /// single snapshot. ReadFromDataStructure refreshes the panels without their handlers
        /// adding a new step. The diagram is redrawn either way, and the modified flag is not
        /// changed.
        /// </summary>
        private void Undo()
        {
            if ((UndoData.UndoActionIndex > 0) && (UndoData.Count > 1))
            {
                UndoData.UndoActionIndex--;
                // The snapshot is copied into the existing mainData rather than replacing it, so
                // objects holding mainData, such as the preferences dialog, keep seeing the live
                // model.
                MainData.Copy(UndoData[UndoData.UndoActionIndex].mainData, mainData);
                ReadFromDataStructure();
            }
            UpdateUndoControls();
            aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
        }

        /// <summary>
        /// Steps forward when a later snapshot exists, with the same copy-and-refresh as Undo.
        /// </summary>
        private void Redo()
        {
            if (UndoData.UndoActionIndex < UndoData.Count - 1)
            {
                UndoData.UndoActionIndex++;
                MainData.Copy(UndoData[UndoData.UndoActionIndex].mainData, mainData);
                ReadFromDataStructure();
            }
            UpdateUndoControls();
            aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
        }

        private void ClearUndoStructure()
        {
            UndoData.Reset();
        }

        /// <summary>
        /// Undo is enabled above index 0, and redo below the last snapshot.
        /// </summary>
        private void UpdateUndoControls()
        {
            mnu_edit_undo.Enabled = UndoData.UndoActionIndex > 0;
            mnu_edit_redo.Enabled = UndoData.UndoActionIndex < UndoData.Count - 1;
        }

        #endregion

        /// <summary>
        /// If the input is modified, Cancel, or a Save As that fails or is cancelled, keeps the
        /// form open. Otherwise the maximized state and panel sizes are stored; the window size is
        /// stored on each ResizeEnd. The configuration is then saved, and a save error is shown but
        /// does not stop closing.
        /// </summary>
        private void frmSSPMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified)
            {
                DialogResult Res = MessageBox.Show(this,
                                                   "Input modified since last save.\r\nSave changes?",
                                                   "NorroDor - save changes?",
                                                    MessageBoxButtons.YesNoCancel,
                                                    MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button1);

                if (Res == DialogResult.Cancel)
                {
#pragma warning disable CA1062 // Validate arguments of public methods
                    // Setting Cancel keeps the form open.
                    e.Cancel = true;
#pragma warning restore CA1062 // Validate arguments of public methods
                    return;
                }
                if (Res == DialogResult.Yes)
                    if (!SaveInput())
                    {
                        e.Cancel = true;
                        return;
                    }
            }

            // Save the configuration
            Configuration.Configuration.Instance.AppearanceSettings.isMaximized.Value = (WindowState == FormWindowState.Maximized);
            Configuration.Configuration.Instance.AppearanceSettings.LeftPanelWidth.Value = dockPanelInput.Width;
            Configuration.Configuration.Instance.AppearanceSettings.BottomPanelHeight.Value = dockPanelOutput.Height;
            try
            {
                Configuration.Configuration.Instance.SaveConfigurationFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Settings not saved\r\n(" + ex.Message + ")",
                    "NorroDor - error during settings saving",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Raised when the splash closes. The form is shown, and enabled only if Load has
        /// completed. The diagram is then drawn for the first time, since Load cleared the input
        /// without drawing.
        /// </summary>
        private void frmSplash_onSplashClosing(object sender)
        {
            this.Visible = true;
            if (LoadingComplete)
                Enabled = true;
            RefreshTitleBar();
            aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
        }
    }
}
