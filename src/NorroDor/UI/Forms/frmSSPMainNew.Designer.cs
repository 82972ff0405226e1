namespace NorroDor.UI.Forms
{
    partial class frmSSPMainNew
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSSPMainNew));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.mnu_toolbar_new = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_file_open_top = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuOpen = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnu_file_open = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_file_opensample = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_file_recent0 = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_file_recent1 = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_file_recent2 = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_file_recent3 = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_file_recent4 = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_file_save = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuSave = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnu_file_saveas = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_toolbar_copy = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_edit_undo = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_edit_redo = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_toolbar_print = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuPrint = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnu_file_pagesetup = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_file_printpreview = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_file_export = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_view = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuView = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnu_view_pedestrian = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_view_vehicles = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_view_trees = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_view_shaded = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_view_title = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_view_section = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_view_ruler = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_view_plan = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_view_scalebar = new DevExpress.XtraBars.BarCheckItem();
            this.mnu_toolbar_play = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_toolbar_preferences = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bar_Preferences_Defaults = new DevExpress.XtraBars.BarButtonItem();
            this.bar_Preferences_Units = new DevExpress.XtraBars.BarButtonItem();
            this.bar_Preferences_Sky = new DevExpress.XtraBars.BarButtonItem();
            this.bar_Preferences_Advanced = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_help = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuHelp = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnu_help_contents = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_help_index = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_help_search = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_help_about = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_help_aboutcitycad = new DevExpress.XtraBars.BarButtonItem();
            this.mnu_file_bug = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupEdit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupView = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupHelpAndSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManagerMain = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanelInput = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelOutput = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelDatabase = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelDiagramContainer = new DevExpress.XtraEditors.PanelControl();
            this.openFileDialogXML = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogXML = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerMain)).BeginInit();
            this.dockPanelInput.SuspendLayout();
            this.dockPanelOutput.SuspendLayout();
            this.dockPanelDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelDiagramContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem,
            this.mnu_toolbar_new,
            this.mnu_file_open_top,
            this.mnu_file_open,
            this.mnu_file_recent0,
            this.mnu_file_recent1,
            this.mnu_file_recent2,
            this.mnu_file_recent3,
            this.mnu_file_recent4,
            this.mnu_file_opensample,
            this.mnu_file_save,
            this.mnu_file_saveas,
            this.mnu_toolbar_copy,
            this.mnu_edit_undo,
            this.mnu_edit_redo,
            this.mnu_toolbar_print,
            this.mnu_file_pagesetup,
            this.mnu_file_printpreview,
            this.mnu_file_export,
            this.mnu_view,
            this.mnu_view_pedestrian,
            this.mnu_view_vehicles,
            this.mnu_view_trees,
            this.mnu_view_shaded,
            this.mnu_view_title,
            this.mnu_view_section,
            this.mnu_view_ruler,
            this.mnu_view_plan,
            this.mnu_view_scalebar,
            this.mnu_toolbar_play,
            this.mnu_toolbar_preferences,
            this.bar_Preferences_Defaults,
            this.bar_Preferences_Units,
            this.bar_Preferences_Sky,
            this.bar_Preferences_Advanced,
            this.mnu_help,
            this.mnu_help_contents,
            this.mnu_help_index,
            this.mnu_help_search,
            this.mnu_help_about,
            this.mnu_help_aboutcitycad,
            this.mnu_file_bug});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 48;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(1149, 132);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // mnu_toolbar_new
            // 
            this.mnu_toolbar_new.Caption = "&New";
            this.mnu_toolbar_new.Id = 1;
            this.mnu_toolbar_new.ImageOptions.SvgImage = NorroDor.Properties.Resources.document_empty;
            this.mnu_toolbar_new.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.mnu_toolbar_new.Name = "mnu_toolbar_new";
            // 
            // mnu_file_open_top
            // 
            this.mnu_file_open_top.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.mnu_file_open_top.Caption = "&Open";
            this.mnu_file_open_top.DropDownControl = this.popupMenuOpen;
            this.mnu_file_open_top.Id = 2;
            this.mnu_file_open_top.ImageOptions.SvgImage = NorroDor.Properties.Resources.folder_open;
            this.mnu_file_open_top.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.mnu_file_open_top.Name = "mnu_file_open_top";
            // 
            // popupMenuOpen
            // 
            this.popupMenuOpen.ItemLinks.Add(this.mnu_file_open);
            this.popupMenuOpen.ItemLinks.Add(this.mnu_file_opensample);
            this.popupMenuOpen.ItemLinks.Add(this.mnu_file_recent0, true);
            this.popupMenuOpen.ItemLinks.Add(this.mnu_file_recent1);
            this.popupMenuOpen.ItemLinks.Add(this.mnu_file_recent2);
            this.popupMenuOpen.ItemLinks.Add(this.mnu_file_recent3);
            this.popupMenuOpen.ItemLinks.Add(this.mnu_file_recent4);
            this.popupMenuOpen.Name = "popupMenuOpen";
            this.popupMenuOpen.Ribbon = this.ribbon;
            // 
            // mnu_file_open
            // 
            this.mnu_file_open.Caption = "Browse...";
            this.mnu_file_open.Id = 3;
            this.mnu_file_open.Name = "mnu_file_open";
            // 
            // mnu_file_opensample
            // 
            this.mnu_file_opensample.Caption = "Open Sample...";
            this.mnu_file_opensample.Id = 9;
            this.mnu_file_opensample.Name = "mnu_file_opensample";
            // 
            // mnu_file_recent0
            // 
            this.mnu_file_recent0.Caption = "Recent File 0";
            this.mnu_file_recent0.Id = 4;
            this.mnu_file_recent0.Name = "mnu_file_recent0";
            // 
            // mnu_file_recent1
            // 
            this.mnu_file_recent1.Caption = "Recent File 1";
            this.mnu_file_recent1.Id = 5;
            this.mnu_file_recent1.Name = "mnu_file_recent1";
            // 
            // mnu_file_recent2
            // 
            this.mnu_file_recent2.Caption = "Recent File 2";
            this.mnu_file_recent2.Id = 6;
            this.mnu_file_recent2.Name = "mnu_file_recent2";
            // 
            // mnu_file_recent3
            // 
            this.mnu_file_recent3.Caption = "Recent File 3";
            this.mnu_file_recent3.Id = 7;
            this.mnu_file_recent3.Name = "mnu_file_recent3";
            // 
            // mnu_file_recent4
            // 
            this.mnu_file_recent4.Caption = "Recent File 4";
            this.mnu_file_recent4.Id = 8;
            this.mnu_file_recent4.Name = "mnu_file_recent4";
            // 
            // mnu_file_save
            // 
            this.mnu_file_save.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.mnu_file_save.Caption = "&Save";
            this.mnu_file_save.DropDownControl = this.popupMenuSave;
            this.mnu_file_save.Id = 10;
            this.mnu_file_save.ImageOptions.SvgImage = NorroDor.Properties.Resources.floppy_disk;
            this.mnu_file_save.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.mnu_file_save.Name = "mnu_file_save";
            // 
            // popupMenuSave
            // 
            this.popupMenuSave.ItemLinks.Add(this.mnu_file_saveas);
            this.popupMenuSave.Name = "popupMenuSave";
            this.popupMenuSave.Ribbon = this.ribbon;
            // 
            // mnu_file_saveas
            // 
            this.mnu_file_saveas.Caption = "Save &As...";
            this.mnu_file_saveas.Id = 11;
            this.mnu_file_saveas.ImageOptions.SvgImage = NorroDor.Properties.Resources.save_as;
            this.mnu_file_saveas.Name = "mnu_file_saveas";
            // 
            // mnu_toolbar_copy
            // 
            this.mnu_toolbar_copy.Caption = "Copy\r\nImage";
            this.mnu_toolbar_copy.Id = 12;
            this.mnu_toolbar_copy.ImageOptions.SvgImage = NorroDor.Properties.Resources.copy;
            this.mnu_toolbar_copy.Name = "mnu_toolbar_copy";
            // 
            // mnu_edit_undo
            // 
            this.mnu_edit_undo.Caption = "Undo";
            this.mnu_edit_undo.Id = 13;
            this.mnu_edit_undo.ImageOptions.SvgImage = NorroDor.Properties.Resources.undo;
            this.mnu_edit_undo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
            this.mnu_edit_undo.Name = "mnu_edit_undo";
            // 
            // mnu_edit_redo
            // 
            this.mnu_edit_redo.Caption = "Redo";
            this.mnu_edit_redo.Id = 14;
            this.mnu_edit_redo.ImageOptions.SvgImage = NorroDor.Properties.Resources.redo;
            this.mnu_edit_redo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y));
            this.mnu_edit_redo.Name = "mnu_edit_redo";
            // 
            // mnu_toolbar_print
            // 
            this.mnu_toolbar_print.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.mnu_toolbar_print.Caption = "Print";
            this.mnu_toolbar_print.DropDownControl = this.popupMenuPrint;
            this.mnu_toolbar_print.Id = 15;
            this.mnu_toolbar_print.ImageOptions.SvgImage = NorroDor.Properties.Resources.printer;
            this.mnu_toolbar_print.Name = "mnu_toolbar_print";
            // 
            // popupMenuPrint
            // 
            this.popupMenuPrint.ItemLinks.Add(this.mnu_file_pagesetup);
            this.popupMenuPrint.ItemLinks.Add(this.mnu_file_printpreview);
            this.popupMenuPrint.Name = "popupMenuPrint";
            this.popupMenuPrint.Ribbon = this.ribbon;
            // 
            // mnu_file_pagesetup
            // 
            this.mnu_file_pagesetup.Caption = "Page Setup..";
            this.mnu_file_pagesetup.Id = 16;
            this.mnu_file_pagesetup.Name = "mnu_file_pagesetup";
            // 
            // mnu_file_printpreview
            // 
            this.mnu_file_printpreview.Caption = "Print Preview...";
            this.mnu_file_printpreview.Id = 17;
            this.mnu_file_printpreview.Name = "mnu_file_printpreview";
            // 
            // mnu_file_export
            // 
            this.mnu_file_export.Caption = "&Export Image";
            this.mnu_file_export.Id = 18;
            this.mnu_file_export.ImageOptions.SvgImage = NorroDor.Properties.Resources.box_open;
            this.mnu_file_export.Name = "mnu_file_export";
            // 
            // mnu_view
            // 
            this.mnu_view.ActAsDropDown = true;
            this.mnu_view.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.mnu_view.Caption = "View";
            this.mnu_view.DropDownControl = this.popupMenuView;
            this.mnu_view.Id = 19;
            this.mnu_view.ImageOptions.SvgImage = NorroDor.Properties.Resources.pieces;
            this.mnu_view.Name = "mnu_view";
            // 
            // popupMenuView
            // 
            this.popupMenuView.ItemLinks.Add(this.mnu_view_pedestrian);
            this.popupMenuView.ItemLinks.Add(this.mnu_view_vehicles);
            this.popupMenuView.ItemLinks.Add(this.mnu_view_trees);
            this.popupMenuView.ItemLinks.Add(this.mnu_view_shaded);
            this.popupMenuView.ItemLinks.Add(this.mnu_view_title, true);
            this.popupMenuView.ItemLinks.Add(this.mnu_view_section);
            this.popupMenuView.ItemLinks.Add(this.mnu_view_ruler);
            this.popupMenuView.ItemLinks.Add(this.mnu_view_plan);
            this.popupMenuView.ItemLinks.Add(this.mnu_view_scalebar);
            this.popupMenuView.Name = "popupMenuView";
            this.popupMenuView.Ribbon = this.ribbon;
            // 
            // mnu_view_pedestrian
            // 
            this.mnu_view_pedestrian.Caption = "Pedestrians";
            this.mnu_view_pedestrian.Id = 25;
            this.mnu_view_pedestrian.Name = "mnu_view_pedestrian";
            // 
            // mnu_view_vehicles
            // 
            this.mnu_view_vehicles.Caption = "Vehicles";
            this.mnu_view_vehicles.Id = 26;
            this.mnu_view_vehicles.Name = "mnu_view_vehicles";
            // 
            // mnu_view_trees
            // 
            this.mnu_view_trees.Caption = "Trees";
            this.mnu_view_trees.Id = 27;
            this.mnu_view_trees.Name = "mnu_view_trees";
            // 
            // mnu_view_shaded
            // 
            this.mnu_view_shaded.Caption = "Trees Shaded";
            this.mnu_view_shaded.Id = 28;
            this.mnu_view_shaded.Name = "mnu_view_shaded";
            // 
            // mnu_view_title
            // 
            this.mnu_view_title.Caption = "Title";
            this.mnu_view_title.Id = 30;
            this.mnu_view_title.Name = "mnu_view_title";
            // 
            // mnu_view_section
            // 
            this.mnu_view_section.Caption = "Cross-Section";
            this.mnu_view_section.Id = 31;
            this.mnu_view_section.Name = "mnu_view_section";
            // 
            // mnu_view_ruler
            // 
            this.mnu_view_ruler.Caption = "Ruler";
            this.mnu_view_ruler.Id = 32;
            this.mnu_view_ruler.Name = "mnu_view_ruler";
            // 
            // mnu_view_plan
            // 
            this.mnu_view_plan.Caption = "Plan";
            this.mnu_view_plan.Id = 33;
            this.mnu_view_plan.Name = "mnu_view_plan";
            // 
            // mnu_view_scalebar
            // 
            this.mnu_view_scalebar.Caption = "Scale Bar";
            this.mnu_view_scalebar.Id = 34;
            this.mnu_view_scalebar.Name = "mnu_view_scalebar";
            // 
            // mnu_toolbar_play
            // 
            this.mnu_toolbar_play.Caption = "Play";
            this.mnu_toolbar_play.Id = 35;
            this.mnu_toolbar_play.ImageOptions.SvgImage = NorroDor.Properties.Resources.media_play;
            this.mnu_toolbar_play.Name = "mnu_toolbar_play";
            // 
            // mnu_toolbar_preferences
            // 
            this.mnu_toolbar_preferences.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.mnu_toolbar_preferences.Caption = "Settings";
            this.mnu_toolbar_preferences.DropDownControl = this.popupMenuSettings;
            this.mnu_toolbar_preferences.Id = 36;
            this.mnu_toolbar_preferences.ImageOptions.SvgImage = NorroDor.Properties.Resources.gearwheel;
            this.mnu_toolbar_preferences.Name = "mnu_toolbar_preferences";
            // 
            // popupMenuSettings
            // 
            this.popupMenuSettings.ItemLinks.Add(this.bar_Preferences_Defaults);
            this.popupMenuSettings.ItemLinks.Add(this.bar_Preferences_Units);
            this.popupMenuSettings.ItemLinks.Add(this.bar_Preferences_Sky);
            this.popupMenuSettings.ItemLinks.Add(this.bar_Preferences_Advanced);
            this.popupMenuSettings.Name = "popupMenuSettings";
            this.popupMenuSettings.Ribbon = this.ribbon;
            // 
            // bar_Preferences_Defaults
            // 
            this.bar_Preferences_Defaults.Caption = "Defaults";
            this.bar_Preferences_Defaults.Id = 37;
            this.bar_Preferences_Defaults.Name = "bar_Preferences_Defaults";
            // 
            // bar_Preferences_Units
            // 
            this.bar_Preferences_Units.Caption = "Units";
            this.bar_Preferences_Units.Id = 38;
            this.bar_Preferences_Units.Name = "bar_Preferences_Units";
            // 
            // bar_Preferences_Sky
            // 
            this.bar_Preferences_Sky.Caption = "Sun && Shadows";
            this.bar_Preferences_Sky.Id = 39;
            this.bar_Preferences_Sky.Name = "bar_Preferences_Sky";
            // 
            // bar_Preferences_Advanced
            // 
            this.bar_Preferences_Advanced.Caption = "Advanced";
            this.bar_Preferences_Advanced.Id = 40;
            this.bar_Preferences_Advanced.Name = "bar_Preferences_Advanced";
            // 
            // mnu_help
            // 
            this.mnu_help.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.mnu_help.Caption = "Help";
            this.mnu_help.DropDownControl = this.popupMenuHelp;
            this.mnu_help.Id = 41;
            this.mnu_help.ImageOptions.SvgImage = NorroDor.Properties.Resources.question;
            this.mnu_help.Name = "mnu_help";
            // 
            // popupMenuHelp
            // 
            this.popupMenuHelp.ItemLinks.Add(this.mnu_help_contents);
            this.popupMenuHelp.ItemLinks.Add(this.mnu_help_about, true);
            this.popupMenuHelp.ItemLinks.Add(this.mnu_help_aboutcitycad);
            this.popupMenuHelp.ItemLinks.Add(this.mnu_file_bug, true);
            this.popupMenuHelp.Name = "popupMenuHelp";
            this.popupMenuHelp.Ribbon = this.ribbon;
            // 
            // mnu_help_contents
            // 
            this.mnu_help_contents.Caption = "Online Help";
            this.mnu_help_contents.Id = 42;
            this.mnu_help_contents.ImageOptions.SvgImage = NorroDor.Properties.Resources.question;
            this.mnu_help_contents.Name = "mnu_help_contents";
            // 
            // mnu_help_index
            // 
            this.mnu_help_index.Caption = "Index";
            this.mnu_help_index.Id = 43;
            this.mnu_help_index.Name = "mnu_help_index";
            // 
            // mnu_help_search
            // 
            this.mnu_help_search.Caption = "Search";
            this.mnu_help_search.Id = 44;
            this.mnu_help_search.Name = "mnu_help_search";
            // 
            // mnu_help_about
            // 
            this.mnu_help_about.Caption = "About NorroDor";
            this.mnu_help_about.Id = 45;
            this.mnu_help_about.Name = "mnu_help_about";
            // 
            // mnu_help_aboutcitycad
            // 
            this.mnu_help_aboutcitycad.Caption = "About CityCAD";
            this.mnu_help_aboutcitycad.Id = 46;
            this.mnu_help_aboutcitycad.Name = "mnu_help_aboutcitycad";
            // 
            // mnu_file_bug
            // 
            this.mnu_file_bug.Caption = "Report a bug";
            this.mnu_file_bug.Id = 47;
            this.mnu_file_bug.Name = "mnu_file_bug";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupFile,
            this.ribbonPageGroupEdit,
            this.ribbonPageGroupExport,
            this.ribbonPageGroupView,
            this.ribbonPageGroupHelpAndSettings});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "ribbonPage1";
            // 
            // ribbonPageGroupFile
            // 
            this.ribbonPageGroupFile.ItemLinks.Add(this.mnu_toolbar_new);
            this.ribbonPageGroupFile.ItemLinks.Add(this.mnu_file_open_top);
            this.ribbonPageGroupFile.ItemLinks.Add(this.mnu_file_save);
            this.ribbonPageGroupFile.Name = "ribbonPageGroupFile";
            this.ribbonPageGroupFile.Text = "File";
            // 
            // ribbonPageGroupEdit
            // 
            this.ribbonPageGroupEdit.ItemLinks.Add(this.mnu_edit_undo);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.mnu_edit_redo);
            this.ribbonPageGroupEdit.Name = "ribbonPageGroupEdit";
            this.ribbonPageGroupEdit.Text = "Edit";
            // 
            // ribbonPageGroupExport
            // 
            this.ribbonPageGroupExport.ItemLinks.Add(this.mnu_toolbar_copy);
            this.ribbonPageGroupExport.ItemLinks.Add(this.mnu_file_export);
            this.ribbonPageGroupExport.ItemLinks.Add(this.mnu_toolbar_print);
            this.ribbonPageGroupExport.Name = "ribbonPageGroupExport";
            this.ribbonPageGroupExport.Text = "Export";
            // 
            // ribbonPageGroupView
            // 
            this.ribbonPageGroupView.ItemLinks.Add(this.mnu_view);
            this.ribbonPageGroupView.ItemLinks.Add(this.mnu_toolbar_play);
            this.ribbonPageGroupView.Name = "ribbonPageGroupView";
            this.ribbonPageGroupView.Text = "View";
            // 
            // ribbonPageGroupHelpAndSettings
            // 
            this.ribbonPageGroupHelpAndSettings.ItemLinks.Add(this.mnu_toolbar_preferences);
            this.ribbonPageGroupHelpAndSettings.ItemLinks.Add(this.mnu_help);
            this.ribbonPageGroupHelpAndSettings.Name = "ribbonPageGroupHelpAndSettings";
            this.ribbonPageGroupHelpAndSettings.Text = "Settings && Help";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 733);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1149, 24);
            // 
            // dockManagerMain
            // 
            this.dockManagerMain.Form = this;
            this.dockManagerMain.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelInput,
            this.dockPanelOutput,
            this.dockPanelDatabase});
            this.dockManagerMain.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl",
            "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl",
            "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl"});
            // 
            // dockPanelInput
            // 
            this.dockPanelInput.Controls.Add(this.dockPanel1_Container);
            this.dockPanelInput.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanelInput.ID = new System.Guid("ca15a6bb-11d7-4441-87f2-743b44552036");
            this.dockPanelInput.Location = new System.Drawing.Point(0, 132);
            this.dockPanelInput.Name = "dockPanelInput";
            this.dockPanelInput.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanelInput.Size = new System.Drawing.Size(200, 601);
            this.dockPanelInput.Text = "Input";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 26);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(193, 572);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // dockPanelOutput
            // 
            this.dockPanelOutput.Controls.Add(this.controlContainer1);
            this.dockPanelOutput.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockPanelOutput.ID = new System.Guid("5aae1240-21b3-457d-8e07-9675fa0abb5d");
            this.dockPanelOutput.Location = new System.Drawing.Point(200, 533);
            this.dockPanelOutput.Name = "dockPanelOutput";
            this.dockPanelOutput.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanelOutput.Size = new System.Drawing.Size(949, 200);
            this.dockPanelOutput.Text = "Street Analysis";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Location = new System.Drawing.Point(3, 27);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(943, 170);
            this.controlContainer1.TabIndex = 0;
            // 
            // dockPanelDatabase
            // 
            this.dockPanelDatabase.Controls.Add(this.controlContainer2);
            this.dockPanelDatabase.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelDatabase.ID = new System.Guid("0a5c8e98-972d-4f28-9b1a-6cd2d3548556");
            this.dockPanelDatabase.Location = new System.Drawing.Point(866, 132);
            this.dockPanelDatabase.Name = "dockPanelDatabase";
            this.dockPanelDatabase.OriginalSize = new System.Drawing.Size(283, 200);
            this.dockPanelDatabase.Size = new System.Drawing.Size(283, 401);
            this.dockPanelDatabase.Text = "Urban Design Database";
            // 
            // controlContainer2
            // 
            this.controlContainer2.Location = new System.Drawing.Point(4, 26);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(276, 372);
            this.controlContainer2.TabIndex = 0;
            // 
            // panelDiagramContainer
            // 
            this.panelDiagramContainer.Appearance.BackColor = System.Drawing.Color.White;
            this.panelDiagramContainer.Appearance.Options.UseBackColor = true;
            this.panelDiagramContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDiagramContainer.Location = new System.Drawing.Point(200, 132);
            this.panelDiagramContainer.Name = "panelDiagramContainer";
            this.panelDiagramContainer.Size = new System.Drawing.Size(666, 401);
            this.panelDiagramContainer.TabIndex = 6;
            // 
            // frmSSPMainNew
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.Appearance.Options.UseBackColor = true;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1149, 757);
            this.Controls.Add(this.panelDiagramContainer);
            this.Controls.Add(this.dockPanelDatabase);
            this.Controls.Add(this.dockPanelOutput);
            this.Controls.Add(this.dockPanelInput);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frmSSPMainNew.IconOptions.Icon")));
            this.Name = "frmSSPMainNew";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "frmSSPMainNew";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerMain)).EndInit();
            this.dockPanelInput.ResumeLayout(false);
            this.dockPanelOutput.ResumeLayout(false);
            this.dockPanelDatabase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelDiagramContainer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFile;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.Docking.DockManager dockManagerMain;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelInput;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelOutput;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private DevExpress.XtraEditors.PanelControl panelDiagramContainer;
        private System.Windows.Forms.OpenFileDialog openFileDialogXML;
        private System.Windows.Forms.SaveFileDialog saveFileDialogXML;
        private DevExpress.XtraBars.BarButtonItem mnu_toolbar_new;
        private DevExpress.XtraBars.BarButtonItem mnu_file_open_top;
        private DevExpress.XtraBars.PopupMenu popupMenuOpen;
        private DevExpress.XtraBars.BarButtonItem mnu_file_open;
        private DevExpress.XtraBars.BarButtonItem mnu_file_recent0;
        private DevExpress.XtraBars.BarButtonItem mnu_file_recent1;
        private DevExpress.XtraBars.BarButtonItem mnu_file_recent2;
        private DevExpress.XtraBars.BarButtonItem mnu_file_recent3;
        private DevExpress.XtraBars.BarButtonItem mnu_file_recent4;
        private DevExpress.XtraBars.BarButtonItem mnu_file_opensample;
        private DevExpress.XtraBars.BarButtonItem mnu_file_save;
        private DevExpress.XtraBars.BarButtonItem mnu_file_saveas;
        private DevExpress.XtraBars.PopupMenu popupMenuSave;
        private DevExpress.XtraBars.BarButtonItem mnu_toolbar_copy;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupEdit;
        private DevExpress.XtraBars.BarButtonItem mnu_edit_undo;
        private DevExpress.XtraBars.BarButtonItem mnu_edit_redo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupExport;
        private DevExpress.XtraBars.BarButtonItem mnu_toolbar_print;
        private DevExpress.XtraBars.PopupMenu popupMenuPrint;
        private DevExpress.XtraBars.BarButtonItem mnu_file_pagesetup;
        private DevExpress.XtraBars.BarButtonItem mnu_file_printpreview;
        private DevExpress.XtraBars.BarButtonItem mnu_file_export;
        private DevExpress.XtraBars.BarButtonItem mnu_view;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupView;
        private DevExpress.XtraBars.PopupMenu popupMenuView;
        private DevExpress.XtraBars.BarCheckItem mnu_view_pedestrian;
        private DevExpress.XtraBars.BarCheckItem mnu_view_vehicles;
        private DevExpress.XtraBars.BarCheckItem mnu_view_trees;
        private DevExpress.XtraBars.BarCheckItem mnu_view_shaded;
        private DevExpress.XtraBars.BarCheckItem mnu_view_title;
        private DevExpress.XtraBars.BarCheckItem mnu_view_section;
        private DevExpress.XtraBars.BarCheckItem mnu_view_ruler;
        private DevExpress.XtraBars.BarCheckItem mnu_view_plan;
        private DevExpress.XtraBars.BarCheckItem mnu_view_scalebar;
        private DevExpress.XtraBars.BarButtonItem mnu_toolbar_play;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupHelpAndSettings;
        private DevExpress.XtraBars.BarButtonItem mnu_toolbar_preferences;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem bar_Preferences_Defaults;
        private DevExpress.XtraBars.BarButtonItem bar_Preferences_Units;
        private DevExpress.XtraBars.BarButtonItem bar_Preferences_Sky;
        private DevExpress.XtraBars.BarButtonItem bar_Preferences_Advanced;
        private DevExpress.XtraBars.BarButtonItem mnu_help;
        private DevExpress.XtraBars.PopupMenu popupMenuHelp;
        private DevExpress.XtraBars.BarButtonItem mnu_help_contents;
        private DevExpress.XtraBars.BarButtonItem mnu_help_index;
        private DevExpress.XtraBars.BarButtonItem mnu_help_search;
        private DevExpress.XtraBars.BarButtonItem mnu_help_about;
        private DevExpress.XtraBars.BarButtonItem mnu_help_aboutcitycad;
        private DevExpress.XtraBars.BarButtonItem mnu_file_bug;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelDatabase;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
    }
}
