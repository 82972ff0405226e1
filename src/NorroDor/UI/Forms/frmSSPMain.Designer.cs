using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

using NorroDor.StreetDiagram;
using NorroDor.Units;
using NorroDor.Configuration;
using NorroDor.UI.Panels;
using NorroDor.UI.Panels.Input;
using NorroDor.UI.Panels.Output;
using NorroDor.UI.Forms.Dialogs;
using NorroDor.DataStructures;
using NorroDor.Resources.Images;
using NorroDor.Resources.Files;

namespace NorroDor.UI.Forms
{
	/// <summary>
	/// Summary description for frmSSPMain.
	/// </summary>
	public partial class frmSSPMain : DevExpress.XtraEditors.XtraForm
	{
		private DevExpress.XtraBars.BarManager barManagerMain;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.Bar barMenuMain;
		private DevExpress.XtraBars.Bar barToolbarMain;
		private DevExpress.XtraBars.BarAndDockingController barAndDockingControllerMain;
		private DevExpress.XtraBars.Docking.DockManager dockManagerMain;
		private DevExpress.XtraBars.Docking.DockPanel dockPanelOutput;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
		private DevExpress.XtraBars.Docking.DockPanel dockPanelInput;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
		private DevExpress.XtraBars.BarSubItem mnu_file;
		private DevExpress.XtraBars.BarSubItem mnu_view;
		private DevExpress.XtraBars.BarSubItem mnu_edit;
		private DevExpress.XtraBars.BarSubItem mnu_help;
		private DevExpress.XtraEditors.PanelControl panelDiagramContainer;
		private DevExpress.XtraBars.BarButtonItem mnu_file_new;
		private DevExpress.XtraBars.BarButtonItem mnu_file_open;
		private DevExpress.XtraBars.BarButtonItem mnu_file_opensample;
		private DevExpress.XtraBars.BarButtonItem mnu_file_save;
		private DevExpress.XtraBars.BarButtonItem mnu_file_saveas;
		private DevExpress.XtraBars.BarButtonItem mnu_file_pagesetup;
		private DevExpress.XtraBars.BarButtonItem mnu_file_printpreview;
		private DevExpress.XtraBars.BarButtonItem mnu_file_print;
		private DevExpress.XtraBars.BarButtonItem mnu_file_export;
		private DevExpress.XtraBars.BarButtonItem mnu_file_recent0;
		private DevExpress.XtraBars.BarButtonItem mnu_file_recent1;
		private DevExpress.XtraBars.BarButtonItem mnu_file_recent2;
		private DevExpress.XtraBars.BarButtonItem mnu_file_recent3;
		private DevExpress.XtraBars.BarButtonItem mnu_file_recent4;
		private DevExpress.XtraBars.BarButtonItem mnu_file_exit;
		private DevExpress.XtraBars.BarButtonItem mnu_file_preferences;
		private DevExpress.XtraBars.BarButtonItem mnu_toolbar_new;
		private DevExpress.XtraBars.BarButtonItem mnu_toolbar_open;
		private DevExpress.XtraBars.BarButtonItem mnu_toolbar_save;
		private DevExpress.XtraBars.BarButtonItem mnu_toolbar_copy;
		private DevExpress.XtraBars.BarButtonItem mnu_toolbar_print;
		private DevExpress.XtraBars.BarButtonItem mnu_toolbar_preferences;
		private DevExpress.XtraBars.BarButtonItem mnu_toolbar_play;
		private DevExpress.XtraBars.BarButtonItem mnu_toolbar_undo;
		private DevExpress.XtraBars.BarButtonItem mnu_toolbar_redo;
		private DevExpress.XtraBars.BarButtonItem mnu_file_undo;
		private DevExpress.XtraBars.BarButtonItem mnu_file_redo;
		private System.Windows.Forms.OpenFileDialog openFileDialogXML;
		private System.Windows.Forms.SaveFileDialog saveFileDialogXML;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeelMain;
		private DevExpress.XtraBars.BarButtonItem bar_Preferences_Defaults;
		private DevExpress.XtraBars.BarButtonItem bar_Preferences_Units;
		private DevExpress.XtraBars.BarButtonItem bar_Preferences_Sky;
		private DevExpress.XtraBars.BarButtonItem bar_Preferences_Advanced;
		private DevExpress.XtraBars.PopupMenu popupMenuPreferences;
		private DevExpress.XtraBars.BarButtonItem mnu_edit_undo;
		private DevExpress.XtraBars.BarButtonItem mnu_edit_redo;
		private DevExpress.XtraBars.BarButtonItem mnu_view_pedestrians;
		private DevExpress.XtraBars.BarCheckItem mnu_view_pedestrian;
		private DevExpress.XtraBars.BarCheckItem mnu_view_vehicles;
		private DevExpress.XtraBars.BarCheckItem mnu_view_trees;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		private DevExpress.XtraBars.BarCheckItem mnu_view_section;
		private DevExpress.XtraBars.BarCheckItem mnu_view_plan;
		private DevExpress.XtraBars.BarCheckItem mnu_view_scalebar;
		private DevExpress.XtraBars.BarButtonItem barButtonItem2;
		private DevExpress.XtraBars.BarCheckItem mnu_view_title;
		private DevExpress.XtraBars.BarCheckItem mnu_view_shaded;
		private DevExpress.XtraBars.BarCheckItem mnu_view_ruler;
		private DevExpress.XtraBars.BarSubItem barSubItem1;
		private DevExpress.XtraBars.BarButtonItem mnu_edit_copy;
		private DevExpress.XtraBars.BarButtonItem mnu_edit_preferences;
		private DevExpress.XtraBars.BarButtonItem mnu_help_activation;
		private DevExpress.XtraBars.BarButtonItem mnu_file_bug;
		private DevExpress.XtraBars.BarButtonItem mnu_help_about;
		private DevExpress.XtraBars.BarButtonItem mnu_help_contents;
		private DevExpress.XtraBars.BarButtonItem mnu_help_index;
		private DevExpress.XtraBars.BarButtonItem mnu_help_search;
		private DevExpress.Utils.ImageCollection imageCollectionIcons;
		private DevExpress.XtraBars.BarButtonItem mnu_help_aboutcitycad;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSSPMain));
			this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
			this.barMenuMain = new DevExpress.XtraBars.Bar();
			this.mnu_file = new DevExpress.XtraBars.BarSubItem();
			this.mnu_file_new = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_open = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_opensample = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_save = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_saveas = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_pagesetup = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_printpreview = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_print = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_export = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_recent0 = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_recent1 = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_recent2 = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_recent3 = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_recent4 = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_exit = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.mnu_edit_undo = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_edit_redo = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_edit_copy = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_edit_preferences = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_view = new DevExpress.XtraBars.BarSubItem();
			this.mnu_view_pedestrian = new DevExpress.XtraBars.BarCheckItem();
			this.mnu_view_vehicles = new DevExpress.XtraBars.BarCheckItem();
			this.mnu_view_trees = new DevExpress.XtraBars.BarCheckItem();
			this.mnu_view_shaded = new DevExpress.XtraBars.BarCheckItem();
			this.mnu_view_title = new DevExpress.XtraBars.BarCheckItem();
			this.mnu_view_section = new DevExpress.XtraBars.BarCheckItem();
			this.mnu_view_ruler = new DevExpress.XtraBars.BarCheckItem();
			this.mnu_view_plan = new DevExpress.XtraBars.BarCheckItem();
			this.mnu_view_scalebar = new DevExpress.XtraBars.BarCheckItem();
			this.mnu_help = new DevExpress.XtraBars.BarSubItem();
			this.mnu_help_contents = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_help_index = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_help_search = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_help_activation = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_bug = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_help_about = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_help_aboutcitycad = new DevExpress.XtraBars.BarButtonItem();
			this.barToolbarMain = new DevExpress.XtraBars.Bar();
			this.mnu_toolbar_new = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_toolbar_open = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_toolbar_save = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_toolbar_copy = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_toolbar_print = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_toolbar_preferences = new DevExpress.XtraBars.BarButtonItem();
			this.popupMenuPreferences = new DevExpress.XtraBars.PopupMenu(this.components);
			this.bar_Preferences_Defaults = new DevExpress.XtraBars.BarButtonItem();
			this.bar_Preferences_Units = new DevExpress.XtraBars.BarButtonItem();
			this.bar_Preferences_Sky = new DevExpress.XtraBars.BarButtonItem();
			this.bar_Preferences_Advanced = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_toolbar_play = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_toolbar_undo = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_toolbar_redo = new DevExpress.XtraBars.BarButtonItem();
			this.barAndDockingControllerMain = new DevExpress.XtraBars.BarAndDockingController(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.dockManagerMain = new DevExpress.XtraBars.Docking.DockManager(this.components);
			this.dockPanelInput = new DevExpress.XtraBars.Docking.DockPanel();
			this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
			this.dockPanelOutput = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.imageCollectionIcons = new DevExpress.Utils.ImageCollection(this.components);
			this.mnu_edit = new DevExpress.XtraBars.BarSubItem();
			this.mnu_file_undo = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_redo = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_file_preferences = new DevExpress.XtraBars.BarButtonItem();
			this.mnu_view_pedestrians = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
			this.panelDiagramContainer = new DevExpress.XtraEditors.PanelControl();
			this.openFileDialogXML = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialogXML = new System.Windows.Forms.SaveFileDialog();
			this.defaultLookAndFeelMain = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuPreferences)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingControllerMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManagerMain)).BeginInit();
			this.dockPanelInput.SuspendLayout();
			this.dockPanelOutput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageCollectionIcons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelDiagramContainer)).BeginInit();
			this.SuspendLayout();
			// 
			// barManagerMain
			// 
			this.barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.barMenuMain,
			this.barToolbarMain});
			this.barManagerMain.Controller = this.barAndDockingControllerMain;
			this.barManagerMain.DockControls.Add(this.barDockControlTop);
			this.barManagerMain.DockControls.Add(this.barDockControlBottom);
			this.barManagerMain.DockControls.Add(this.barDockControlLeft);
			this.barManagerMain.DockControls.Add(this.barDockControlRight);
			this.barManagerMain.DockManager = this.dockManagerMain;
			this.barManagerMain.Form = this;
			this.barManagerMain.Images = this.imageCollectionIcons;
			this.barManagerMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.mnu_file,
			this.mnu_view,
			this.mnu_edit,
			this.mnu_help,
			this.mnu_file_new,
			this.mnu_file_open,
			this.mnu_file_opensample,
			this.mnu_file_save,
			this.mnu_file_saveas,
			this.mnu_file_pagesetup,
			this.mnu_file_printpreview,
			this.mnu_file_print,
			this.mnu_file_export,
			this.mnu_file_recent0,
			this.mnu_file_recent1,
			this.mnu_file_recent2,
			this.mnu_file_recent3,
			this.mnu_file_recent4,
			this.mnu_file_exit,
			this.mnu_file_preferences,
			this.mnu_toolbar_new,
			this.mnu_toolbar_open,
			this.mnu_toolbar_save,
			this.mnu_toolbar_copy,
			this.mnu_toolbar_print,
			this.mnu_toolbar_preferences,
			this.mnu_toolbar_undo,
			this.mnu_toolbar_redo,
			this.mnu_toolbar_play,
			this.mnu_file_undo,
			this.mnu_file_redo,
			this.bar_Preferences_Defaults,
			this.bar_Preferences_Units,
			this.bar_Preferences_Sky,
			this.bar_Preferences_Advanced,
			this.mnu_edit_undo,
			this.mnu_edit_redo,
			this.mnu_view_pedestrians,
			this.mnu_view_pedestrian,
			this.mnu_view_vehicles,
			this.mnu_view_trees,
			this.barButtonItem1,
			this.barButtonItem2,
			this.mnu_view_section,
			this.mnu_view_plan,
			this.mnu_view_scalebar,
			this.mnu_view_title,
			this.mnu_view_shaded,
			this.mnu_view_ruler,
			this.barSubItem1,
			this.mnu_edit_copy,
			this.mnu_edit_preferences,
			this.mnu_help_activation,
			this.mnu_file_bug,
			this.mnu_help_about,
			this.mnu_help_contents,
			this.mnu_help_index,
			this.mnu_help_search,
			this.mnu_help_aboutcitycad});
			this.barManagerMain.LargeImages = this.imageCollectionIcons;
			this.barManagerMain.MainMenu = this.barMenuMain;
			this.barManagerMain.MaxItemId = 66;
			// 
			// barMenuMain
			// 
			this.barMenuMain.BarName = "Main Menu";
			this.barMenuMain.DockCol = 0;
			this.barMenuMain.DockRow = 0;
			this.barMenuMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.barMenuMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_view),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_help)});
			this.barMenuMain.OptionsBar.AllowQuickCustomization = false;
			this.barMenuMain.OptionsBar.DisableClose = true;
			this.barMenuMain.OptionsBar.DisableCustomization = true;
			this.barMenuMain.OptionsBar.MultiLine = true;
			this.barMenuMain.OptionsBar.UseWholeRow = true;
			this.barMenuMain.Text = "Main Menu";
			// 
			// mnu_file
			// 
			this.mnu_file.Caption = "&File";
			this.mnu_file.Id = 0;
			this.mnu_file.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_new),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_open),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_opensample),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_save, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_saveas),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_pagesetup, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_printpreview),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_print),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_export, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_recent0, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_recent1),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_recent2),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_recent3),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_recent4),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_exit, true)});
			this.mnu_file.Name = "mnu_file";
			// 
			// mnu_file_new
			// 
			this.mnu_file_new.Caption = "&New";
			this.mnu_file_new.Id = 4;
			this.mnu_file_new.ImageOptions.ImageIndex = 0;
			this.mnu_file_new.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
			this.mnu_file_new.Name = "mnu_file_new";
			this.mnu_file_new.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_new_ItemClick);
			// 
			// mnu_file_open
			// 
			this.mnu_file_open.Caption = "&Open...";
			this.mnu_file_open.Id = 5;
			this.mnu_file_open.ImageOptions.ImageIndex = 1;
			this.mnu_file_open.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
			this.mnu_file_open.Name = "mnu_file_open";
			this.mnu_file_open.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_open_ItemClick);
			// 
			// mnu_file_opensample
			// 
			this.mnu_file_opensample.Caption = "Open Sample File...";
			this.mnu_file_opensample.Id = 6;
			this.mnu_file_opensample.Name = "mnu_file_opensample";
			this.mnu_file_opensample.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_opensample_ItemClick);
			// 
			// mnu_file_save
			// 
			this.mnu_file_save.Caption = "&Save";
			this.mnu_file_save.Id = 7;
			this.mnu_file_save.ImageOptions.ImageIndex = 2;
			this.mnu_file_save.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
			this.mnu_file_save.Name = "mnu_file_save";
			this.mnu_file_save.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_save_ItemClick);
			// 
			// mnu_file_saveas
			// 
			this.mnu_file_saveas.Caption = "Save &As...";
			this.mnu_file_saveas.Id = 8;
			this.mnu_file_saveas.ImageOptions.ImageIndex = 3;
			this.mnu_file_saveas.Name = "mnu_file_saveas";
			this.mnu_file_saveas.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_saveas_ItemClick);
			// 
			// mnu_file_pagesetup
			// 
			this.mnu_file_pagesetup.Caption = "Page Set&up";
			this.mnu_file_pagesetup.Id = 9;
			this.mnu_file_pagesetup.Name = "mnu_file_pagesetup";
			this.mnu_file_pagesetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_pagesetup_ItemClick);
			// 
			// mnu_file_printpreview
			// 
			this.mnu_file_printpreview.Caption = "Print Pre&view";
			this.mnu_file_printpreview.Id = 10;
			this.mnu_file_printpreview.Name = "mnu_file_printpreview";
			this.mnu_file_printpreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_printpreview_ItemClick);
			// 
			// mnu_file_print
			// 
			this.mnu_file_print.Caption = "&Print...";
			this.mnu_file_print.Id = 11;
			this.mnu_file_print.ImageOptions.ImageIndex = 4;
			this.mnu_file_print.Name = "mnu_file_print";
			this.mnu_file_print.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_print_ItemClick);
			// 
			// mnu_file_export
			// 
			this.mnu_file_export.Caption = "&Export Image...";
			this.mnu_file_export.Id = 12;
			this.mnu_file_export.Name = "mnu_file_export";
			this.mnu_file_export.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_export_ItemClick);
			// 
			// mnu_file_recent0
			// 
			this.mnu_file_recent0.Caption = "&1 Recent File 1";
			this.mnu_file_recent0.Id = 13;
			this.mnu_file_recent0.Name = "mnu_file_recent0";
			this.mnu_file_recent0.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_recent0_ItemClick);
			// 
			// mnu_file_recent1
			// 
			this.mnu_file_recent1.Caption = "&2 Recent File 2";
			this.mnu_file_recent1.Id = 14;
			this.mnu_file_recent1.Name = "mnu_file_recent1";
			this.mnu_file_recent1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_recent1_ItemClick);
			// 
			// mnu_file_recent2
			// 
			this.mnu_file_recent2.Caption = "&3 Recent File 3";
			this.mnu_file_recent2.Id = 15;
			this.mnu_file_recent2.Name = "mnu_file_recent2";
			this.mnu_file_recent2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_recent2_ItemClick);
			// 
			// mnu_file_recent3
			// 
			this.mnu_file_recent3.Caption = "&4 Recent File 4";
			this.mnu_file_recent3.Id = 16;
			this.mnu_file_recent3.Name = "mnu_file_recent3";
			this.mnu_file_recent3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_recent3_ItemClick);
			// 
			// mnu_file_recent4
			// 
			this.mnu_file_recent4.Caption = "&5 Recent File 5";
			this.mnu_file_recent4.Id = 17;
			this.mnu_file_recent4.Name = "mnu_file_recent4";
			this.mnu_file_recent4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_recent4_ItemClick);
			// 
			// mnu_file_exit
			// 
			this.mnu_file_exit.Caption = "E&xit";
			this.mnu_file_exit.Id = 18;
			this.mnu_file_exit.Name = "mnu_file_exit";
			this.mnu_file_exit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_exit_ItemClick);
			// 
			// barSubItem1
			// 
			this.barSubItem1.Caption = "&Edit";
			this.barSubItem1.Id = 56;
			this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_edit_undo),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_edit_redo),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_edit_copy, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_edit_preferences, true)});
			this.barSubItem1.Name = "barSubItem1";
			// 
			// mnu_edit_undo
			// 
			this.mnu_edit_undo.Caption = "&Undo";
			this.mnu_edit_undo.Id = 35;
			this.mnu_edit_undo.ImageOptions.ImageIndex = 7;
			this.mnu_edit_undo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
			this.mnu_edit_undo.Name = "mnu_edit_undo";
			this.mnu_edit_undo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_undo_ItemClick);
			// 
			// mnu_edit_redo
			// 
			this.mnu_edit_redo.Caption = "&Redo";
			this.mnu_edit_redo.Id = 36;
			this.mnu_edit_redo.ImageOptions.ImageIndex = 8;
			this.mnu_edit_redo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y));
			this.mnu_edit_redo.Name = "mnu_edit_redo";
			this.mnu_edit_redo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_redo_ItemClick);
			// 
			// mnu_edit_copy
			// 
			this.mnu_edit_copy.Caption = "&Copy";
			this.mnu_edit_copy.Id = 57;
			this.mnu_edit_copy.ImageOptions.ImageIndex = 6;
			this.mnu_edit_copy.Name = "mnu_edit_copy";
			this.mnu_edit_copy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_edit_copy_ItemClick);
			// 
			// mnu_edit_preferences
			// 
			this.mnu_edit_preferences.Caption = "&Preferences";
			this.mnu_edit_preferences.Id = 58;
			this.mnu_edit_preferences.ImageOptions.ImageIndex = 5;
			this.mnu_edit_preferences.Name = "mnu_edit_preferences";
			this.mnu_edit_preferences.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_edit_preferences_ItemClick);
			// 
			// mnu_view
			// 
			this.mnu_view.Caption = "&View";
			this.mnu_view.Id = 1;
			this.mnu_view.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_view_pedestrian, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_view_vehicles),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_view_trees),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_view_shaded),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_view_title, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_view_section),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_view_ruler),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_view_plan),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_view_scalebar)});
			this.mnu_view.Name = "mnu_view";
			// 
			// mnu_view_pedestrian
			// 
			this.mnu_view_pedestrian.Caption = "Pe&destrians";
			this.mnu_view_pedestrian.Id = 44;
			this.mnu_view_pedestrian.Name = "mnu_view_pedestrian";
			this.mnu_view_pedestrian.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_pedestrian_CheckedChanged);
			// 
			// mnu_view_vehicles
			// 
			this.mnu_view_vehicles.Caption = "&Vehicles";
			this.mnu_view_vehicles.Id = 45;
			this.mnu_view_vehicles.Name = "mnu_view_vehicles";
			this.mnu_view_vehicles.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_vehicles_CheckedChanged);
			// 
			// mnu_view_trees
			// 
			this.mnu_view_trees.Caption = "T&rees";
			this.mnu_view_trees.Id = 46;
			this.mnu_view_trees.Name = "mnu_view_trees";
			this.mnu_view_trees.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_trees_CheckedChanged);
			// 
			// mnu_view_shaded
			// 
			this.mnu_view_shaded.Caption = "Trees S&haded";
			this.mnu_view_shaded.Id = 54;
			this.mnu_view_shaded.Name = "mnu_view_shaded";
			this.mnu_view_shaded.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_shaded_CheckedChanged);
			// 
			// mnu_view_title
			// 
			this.mnu_view_title.Caption = "&Title";
			this.mnu_view_title.Id = 52;
			this.mnu_view_title.Name = "mnu_view_title";
			this.mnu_view_title.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_title_CheckedChanged);
			// 
			// mnu_view_section
			// 
			this.mnu_view_section.Caption = "Cross-&Section";
			this.mnu_view_section.Id = 49;
			this.mnu_view_section.Name = "mnu_view_section";
			this.mnu_view_section.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_section_CheckedChanged);
			// 
			// mnu_view_ruler
			// 
			this.mnu_view_ruler.Caption = "&Ruler";
			this.mnu_view_ruler.Id = 55;
			this.mnu_view_ruler.Name = "mnu_view_ruler";
			this.mnu_view_ruler.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_ruler_CheckedChanged);
			// 
			// mnu_view_plan
			// 
			this.mnu_view_plan.Caption = "&Plan";
			this.mnu_view_plan.Id = 50;
			this.mnu_view_plan.Name = "mnu_view_plan";
			this.mnu_view_plan.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_plan_CheckedChanged);
			// 
			// mnu_view_scalebar
			// 
			this.mnu_view_scalebar.Caption = "Scale &Bar";
			this.mnu_view_scalebar.Id = 51;
			this.mnu_view_scalebar.Name = "mnu_view_scalebar";
			this.mnu_view_scalebar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_view_scalebar_CheckedChanged);
			// 
			// mnu_help
			// 
			this.mnu_help.Caption = "&Help";
			this.mnu_help.Id = 3;
			this.mnu_help.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_help_contents),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_help_index),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_help_search),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.mnu_help_activation, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_bug),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_help_about, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_help_aboutcitycad)});
			this.mnu_help.Name = "mnu_help";
			// 
			// mnu_help_contents
			// 
			this.mnu_help_contents.Caption = "&Contents";
			this.mnu_help_contents.Id = 62;
			this.mnu_help_contents.ImageOptions.ImageIndex = 12;
			this.mnu_help_contents.Name = "mnu_help_contents";
			this.mnu_help_contents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_contents_ItemClick);
			// 
			// mnu_help_index
			// 
			this.mnu_help_index.Caption = "&Index";
			this.mnu_help_index.Id = 63;
			this.mnu_help_index.ImageOptions.ImageIndex = 13;
			this.mnu_help_index.Name = "mnu_help_index";
			this.mnu_help_index.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_index_ItemClick);
			// 
			// mnu_help_search
			// 
			this.mnu_help_search.Caption = "&Search";
			this.mnu_help_search.Id = 64;
			this.mnu_help_search.ImageOptions.ImageIndex = 14;
			this.mnu_help_search.Name = "mnu_help_search";
			this.mnu_help_search.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_search_ItemClick);
			// 
			// mnu_help_activation
			// 
			this.mnu_help_activation.Caption = "&Product Activation...";
			this.mnu_help_activation.Id = 59;
			this.mnu_help_activation.ImageOptions.ImageIndex = 11;
			this.mnu_help_activation.Name = "mnu_help_activation";
			this.mnu_help_activation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_activation_ItemClick);
			// 
			// mnu_file_bug
			// 
			this.mnu_file_bug.Caption = "&Report a bug";
			this.mnu_file_bug.Id = 60;
			this.mnu_file_bug.Name = "mnu_file_bug";
			this.mnu_file_bug.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_bug_ItemClick);
			// 
			// mnu_help_about
			// 
			this.mnu_help_about.Caption = "&About NorroDor";
			this.mnu_help_about.Id = 61;
			this.mnu_help_about.Name = "mnu_help_about";
			this.mnu_help_about.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_about_ItemClick);
			// 
			// mnu_help_aboutcitycad
			// 
			this.mnu_help_aboutcitycad.Caption = "A&bout CityCAD";
			this.mnu_help_aboutcitycad.Id = 65;
			this.mnu_help_aboutcitycad.Name = "mnu_help_aboutcitycad";
			this.mnu_help_aboutcitycad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_help_aboutcitycad_ItemClick);
			// 
			// barToolbarMain
			// 
			this.barToolbarMain.BarName = "Main Toolbar";
			this.barToolbarMain.DockCol = 0;
			this.barToolbarMain.DockRow = 1;
			this.barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.barToolbarMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_toolbar_new),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_toolbar_open),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_toolbar_save),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_toolbar_copy, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_toolbar_print),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_toolbar_preferences),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_toolbar_play),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_toolbar_undo, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_toolbar_redo)});
			this.barToolbarMain.OptionsBar.AllowQuickCustomization = false;
			this.barToolbarMain.OptionsBar.DisableClose = true;
			this.barToolbarMain.OptionsBar.UseWholeRow = true;
			this.barToolbarMain.Text = "Main Toolbar";
			// 
			// mnu_toolbar_new
			// 
			this.mnu_toolbar_new.Caption = "&New";
			this.mnu_toolbar_new.Hint = "New Street";
			this.mnu_toolbar_new.Id = 20;
			this.mnu_toolbar_new.ImageOptions.ImageIndex = 0;
			this.mnu_toolbar_new.Name = "mnu_toolbar_new";
			this.mnu_toolbar_new.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_toolbar_new_ItemClick);
			// 
			// mnu_toolbar_open
			// 
			this.mnu_toolbar_open.Caption = "&Open";
			this.mnu_toolbar_open.Hint = "Open File";
			this.mnu_toolbar_open.Id = 21;
			this.mnu_toolbar_open.ImageOptions.ImageIndex = 1;
			this.mnu_toolbar_open.Name = "mnu_toolbar_open";
			this.mnu_toolbar_open.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_toolbar_open_ItemClick);
			// 
			// mnu_toolbar_save
			// 
			this.mnu_toolbar_save.Caption = "&Save";
			this.mnu_toolbar_save.Hint = "Save File";
			this.mnu_toolbar_save.Id = 22;
			this.mnu_toolbar_save.ImageOptions.ImageIndex = 2;
			this.mnu_toolbar_save.Name = "mnu_toolbar_save";
			this.mnu_toolbar_save.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_toolbar_save_ItemClick);
			// 
			// mnu_toolbar_copy
			// 
			this.mnu_toolbar_copy.Caption = "&Copy";
			this.mnu_toolbar_copy.Hint = "Copy Image to Clipboard";
			this.mnu_toolbar_copy.Id = 23;
			this.mnu_toolbar_copy.ImageOptions.ImageIndex = 6;
			this.mnu_toolbar_copy.Name = "mnu_toolbar_copy";
			this.mnu_toolbar_copy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_toolbar_copy_ItemClick);
			// 
			// mnu_toolbar_print
			// 
			this.mnu_toolbar_print.Caption = "&Print";
			this.mnu_toolbar_print.Hint = "Print Street";
			this.mnu_toolbar_print.Id = 24;
			this.mnu_toolbar_print.ImageOptions.ImageIndex = 4;
			this.mnu_toolbar_print.Name = "mnu_toolbar_print";
			this.mnu_toolbar_print.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_toolbar_print_ItemClick);
			// 
			// mnu_toolbar_preferences
			// 
			this.mnu_toolbar_preferences.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.mnu_toolbar_preferences.Caption = "P&references";
			this.mnu_toolbar_preferences.DropDownControl = this.popupMenuPreferences;
			this.mnu_toolbar_preferences.Hint = "Preferences";
			this.mnu_toolbar_preferences.Id = 25;
			this.mnu_toolbar_preferences.ImageOptions.ImageIndex = 5;
			this.mnu_toolbar_preferences.Name = "mnu_toolbar_preferences";
			this.mnu_toolbar_preferences.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_toolbar_preferences_ItemClick);
			// 
			// popupMenuPreferences
			// 
			this.popupMenuPreferences.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.bar_Preferences_Defaults),
			new DevExpress.XtraBars.LinkPersistInfo(this.bar_Preferences_Units),
			new DevExpress.XtraBars.LinkPersistInfo(this.bar_Preferences_Sky),
			new DevExpress.XtraBars.LinkPersistInfo(this.bar_Preferences_Advanced)});
			this.popupMenuPreferences.Manager = this.barManagerMain;
			this.popupMenuPreferences.Name = "popupMenuPreferences";
			// 
			// bar_Preferences_Defaults
			// 
			this.bar_Preferences_Defaults.Caption = "Defaults";
			this.bar_Preferences_Defaults.Id = 31;
			this.bar_Preferences_Defaults.Name = "bar_Preferences_Defaults";
			this.bar_Preferences_Defaults.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bar_Preferences_Defaults_ItemClick);
			// 
			// bar_Preferences_Units
			// 
			this.bar_Preferences_Units.Caption = "Units";
			this.bar_Preferences_Units.Id = 32;
			this.bar_Preferences_Units.Name = "bar_Preferences_Units";
			this.bar_Preferences_Units.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bar_Preferences_Units_ItemClick);
			// 
			// bar_Preferences_Sky
			// 
			this.bar_Preferences_Sky.Caption = "Sun && Shadows";
			this.bar_Preferences_Sky.Id = 33;
			this.bar_Preferences_Sky.Name = "bar_Preferences_Sky";
			this.bar_Preferences_Sky.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bar_Preferences_Sky_ItemClick);
			// 
			// bar_Preferences_Advanced
			// 
			this.bar_Preferences_Advanced.Caption = "Advanced";
			this.bar_Preferences_Advanced.Id = 34;
			this.bar_Preferences_Advanced.Name = "bar_Preferences_Advanced";
			this.bar_Preferences_Advanced.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bar_Preferences_Advanced_ItemClick);
			// 
			// mnu_toolbar_play
			// 
			this.mnu_toolbar_play.Caption = "P&lay";
			this.mnu_toolbar_play.Hint = "Animate Vehicles";
			this.mnu_toolbar_play.Id = 28;
			this.mnu_toolbar_play.ImageOptions.ImageIndex = 9;
			this.mnu_toolbar_play.Name = "mnu_toolbar_play";
			this.mnu_toolbar_play.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_toolbar_play_ItemClick);
			// 
			// mnu_toolbar_undo
			// 
			this.mnu_toolbar_undo.Caption = "&Undo";
			this.mnu_toolbar_undo.Hint = "Undo";
			this.mnu_toolbar_undo.Id = 26;
			this.mnu_toolbar_undo.ImageOptions.ImageIndex = 7;
			this.mnu_toolbar_undo.Name = "mnu_toolbar_undo";
			this.mnu_toolbar_undo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_toolbar_undo_ItemClick);
			// 
			// mnu_toolbar_redo
			// 
			this.mnu_toolbar_redo.Caption = "&Redo";
			this.mnu_toolbar_redo.Hint = "Redo";
			this.mnu_toolbar_redo.Id = 27;
			this.mnu_toolbar_redo.ImageOptions.ImageIndex = 8;
			this.mnu_toolbar_redo.Name = "mnu_toolbar_redo";
			this.mnu_toolbar_redo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_toolbar_redo_ItemClick);
			// 
			// barAndDockingControllerMain
			// 
			this.barAndDockingControllerMain.PropertiesBar.AllowLinkLighting = false;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerMain;
			this.barDockControlTop.Size = new System.Drawing.Size(1000, 47);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 672);
			this.barDockControlBottom.Manager = this.barManagerMain;
			this.barDockControlBottom.Size = new System.Drawing.Size(1000, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 47);
			this.barDockControlLeft.Manager = this.barManagerMain;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 625);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(1000, 47);
			this.barDockControlRight.Manager = this.barManagerMain;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 625);
			// 
			// dockManagerMain
			// 
			this.dockManagerMain.Controller = this.barAndDockingControllerMain;
			this.dockManagerMain.Form = this;
			this.dockManagerMain.MenuManager = this.barManagerMain;
			this.dockManagerMain.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
			this.dockPanelInput,
			this.dockPanelOutput});
			this.dockManagerMain.TopZIndexControls.AddRange(new string[] {
			"DevExpress.XtraBars.BarDockControl",
			"System.Windows.Forms.StatusBar"});
			// 
			// dockPanelInput
			// 
			this.dockPanelInput.Controls.Add(this.controlContainer1);
			this.dockPanelInput.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
			this.dockPanelInput.ID = new System.Guid("e2adec90-0f33-4469-95ae-39e0253e737a");
			this.dockPanelInput.Location = new System.Drawing.Point(0, 47);
			this.dockPanelInput.Name = "dockPanelInput";
			this.dockPanelInput.Options.ShowCloseButton = false;
			this.dockPanelInput.OriginalSize = new System.Drawing.Size(341, 464);
			this.dockPanelInput.Size = new System.Drawing.Size(341, 625);
			this.dockPanelInput.Text = "Input";
			// 
			// controlContainer1
			// 
			this.controlContainer1.Location = new System.Drawing.Point(3, 20);
			this.controlContainer1.Name = "controlContainer1";
			this.controlContainer1.Size = new System.Drawing.Size(335, 602);
			this.controlContainer1.TabIndex = 0;
			// 
			// dockPanelOutput
			// 
			this.dockPanelOutput.Controls.Add(this.dockPanel1_Container);
			this.dockPanelOutput.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
			this.dockPanelOutput.FloatVertical = true;
			this.dockPanelOutput.ID = new System.Guid("b3e2e441-007f-42b7-ba54-a9ab190787ca");
			this.dockPanelOutput.Location = new System.Drawing.Point(341, 511);
			this.dockPanelOutput.Name = "dockPanelOutput";
			this.dockPanelOutput.Options.ShowCloseButton = false;
			this.dockPanelOutput.OriginalSize = new System.Drawing.Size(1000, 161);
			this.dockPanelOutput.Size = new System.Drawing.Size(659, 161);
			this.dockPanelOutput.Text = "Street Analysis";
			// 
			// dockPanel1_Container
			// 
			this.dockPanel1_Container.Location = new System.Drawing.Point(3, 20);
			this.dockPanel1_Container.Name = "dockPanel1_Container";
			this.dockPanel1_Container.Size = new System.Drawing.Size(653, 138);
			this.dockPanel1_Container.TabIndex = 0;
			// 
			// imageCollectionIcons
			// 
			this.imageCollectionIcons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionIcons.ImageStream")));
			// 
			// mnu_edit
			// 
			this.mnu_edit.Caption = "&Edit";
			this.mnu_edit.Id = 2;
			this.mnu_edit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_undo),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_redo),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnu_file_preferences, true)});
			this.mnu_edit.Name = "mnu_edit";
			// 
			// mnu_file_undo
			// 
			this.mnu_file_undo.Caption = "&Undo";
			this.mnu_file_undo.Id = 29;
			this.mnu_file_undo.ImageOptions.ImageIndex = 7;
			this.mnu_file_undo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
			this.mnu_file_undo.Name = "mnu_file_undo";
			this.mnu_file_undo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_undo_ItemClick);
			// 
			// mnu_file_redo
			// 
			this.mnu_file_redo.Caption = "&Redo";
			this.mnu_file_redo.Id = 30;
			this.mnu_file_redo.ImageOptions.ImageIndex = 8;
			this.mnu_file_redo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y));
			this.mnu_file_redo.Name = "mnu_file_redo";
			this.mnu_file_redo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_redo_ItemClick);
			// 
			// mnu_file_preferences
			// 
			this.mnu_file_preferences.Caption = "&Preferences";
			this.mnu_file_preferences.Id = 19;
			this.mnu_file_preferences.ImageOptions.ImageIndex = 5;
			this.mnu_file_preferences.Name = "mnu_file_preferences";
			this.mnu_file_preferences.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnu_file_preferences_ItemClick);
			// 
			// mnu_view_pedestrians
			// 
			this.mnu_view_pedestrians.Id = 53;
			this.mnu_view_pedestrians.Name = "mnu_view_pedestrians";
			// 
			// barButtonItem1
			// 
			this.barButtonItem1.Caption = "&Title";
			this.barButtonItem1.Id = 47;
			this.barButtonItem1.Name = "barButtonItem1";
			// 
			// barButtonItem2
			// 
			this.barButtonItem2.Caption = "barButtonItem2";
			this.barButtonItem2.Id = 48;
			this.barButtonItem2.Name = "barButtonItem2";
			// 
			// panelDiagramContainer
			// 
			this.panelDiagramContainer.Appearance.BackColor = System.Drawing.Color.White;
			this.panelDiagramContainer.Appearance.Options.UseBackColor = true;
			this.panelDiagramContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDiagramContainer.Location = new System.Drawing.Point(341, 47);
			this.panelDiagramContainer.Name = "panelDiagramContainer";
			this.panelDiagramContainer.Size = new System.Drawing.Size(659, 464);
			this.panelDiagramContainer.TabIndex = 5;
			// 
			// defaultLookAndFeelMain
			// 
			this.defaultLookAndFeelMain.LookAndFeel.UseWindowsXPTheme = true;
			// 
			// frmSSPMain
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 672);
			this.Controls.Add(this.panelDiagramContainer);
			this.Controls.Add(this.dockPanelOutput);
			this.Controls.Add(this.dockPanelInput);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frmSSPMain.IconOptions.Icon")));
			this.Name = "frmSSPMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmSSPMain";
			((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuPreferences)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingControllerMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManagerMain)).EndInit();
			this.dockPanelInput.ResumeLayout(false);
			this.dockPanelOutput.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imageCollectionIcons)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelDiagramContainer)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
