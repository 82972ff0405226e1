/*
 * Runs the main window's behaviour: startup, the file, edit, view and help commands, printing,
 * preferences, undo and redo around one working route held at index 0 of the main data structure.
 * Startup runs in order: the constructor loads configuration, unit systems and window size; Load
 * shows a splash screen, builds the data and undo history, creates the input, output and diagram
 * panels, and applies configuration. Edits flow from the panels or view menu into the route data,
 * then to a redraw of the diagram control and a new undo step. ReadFromDataStructure pushes data
 * back into the panels with change events detached, so that reloading values is not mistaken for a
 * user edit. The loaded file name and its modified flag live in the shared runtime settings and
 * drive the title bar, the recent-files list and the save prompts.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Security.Permissions;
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
	public partial class frmSSPMain : DevExpress.XtraEditors.XtraForm
	{
		#region Data Structures
		/// <summary>
		/// Working data; every command here acts on the route at index 0, and its shading types are
		/// passed along with it to each Draw call.
		/// </summary>
		private MainData mainData;
		/// <summary>
		/// History of whole-data snapshots; UndoActionIndex marks the snapshot matching the current
		/// state.
		/// </summary>
		private UndoData UndoData;

		#endregion
		//--------------------------------------------------------
		#region Private Variables
		//--------------------------------------------------------
		private bool isDragDropEnabled = true;
		/// <summary>
		/// Guards Link/UnlinkValueChangedEvents so handlers are never attached twice or removed
		/// when absent. It also starts false, so none of those handlers exist until the first
		/// ReadFromDataStructure call.
		/// </summary>
		private bool isEventsLinked = false;
		/// <summary>
		/// Set only once Load has finished; the splash-closing handler reads it to decide whether
		/// the form may be enabled yet.
		/// </summary>
		private bool LoadingComplete;

		// for printing
		private System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
		/// <summary>
		/// Shared by page setup, preview, printing and CheckPrintSize, so the page choices made in
		/// one carry over to the others for the session.
		/// </summary>
		private System.Drawing.Printing.PageSettings pgSettings = new System.Drawing.Printing.PageSettings();
		private System.Drawing.Printing.PrinterSettings prtSettings = new System.Drawing.Printing.PrinterSettings();

		// dialogs
		private frmSSPPreferences frmPreferences;
		/// <summary>
		/// These dialogs are created on first use and kept, so each reopening keeps its previous
		/// state.
		/// </summary>
		private frmSPPExportImage frmExportImage;
		private frmSSPImportCityCAD frmImportCityCAD;

		/// <summary>
		/// Must be assigned, at least as an empty array, before the form loads, because Load reads
		/// its Length without a null check.
		/// </summary>
		public string[] CommandLineArgs;

		#endregion
		//--------------------------------------------------------

		#region Panels
		// left dock panel - input
		private panelInput panelInput;
		// bottom dock panel - output
		private panelOutput panelOutput;

		// StreetDiagram viewing and handling controller
		private StreetDiagramControl aStreetDiagramControl;
		#endregion
		//--------------------------------------------------------

		#region Main Form
		//--------------------------------------------------------
		public frmSSPMain()
		{
			// Configuration is loaded before the window size is read from it, and layout is
			// suspended so the size and state changes are applied together.
			SuspendLayout();
			InitializeComponent();

			// place window depending on previous session..
			NorroDor.Configuration.Configuration.Instance.LoadConfigurationFile();

			// Custom unit systems are read from an XML file next to the executable before
			// ChangeUnitSystem later selects one of them.
			UnitService.Instance.Load(Application.StartupPath + @"\StreetscapePro.CustomUnitSystems.xml");

			this.Height = NorroDor.Configuration.Configuration.Instance.AppearanceSettings.WindowHeight.IntValue;
			this.Width = NorroDor.Configuration.Configuration.Instance.AppearanceSettings.WindowWidth.IntValue;
			if (NorroDor.Configuration.Configuration.Instance.AppearanceSettings.isMaximized.BoolValue)
			{
				this.WindowState = FormWindowState.Maximized;
			}
			else
			{
				this.WindowState = FormWindowState.Normal;
			}

			ResumeLayout();

			// create the sample files
			SampleFileCreator sampleFileCreator = new SampleFileCreator();
			// Sample files are copied out here so that the Open Sample File command finds them in
			// the sample directory.
			sampleFileCreator.CopySamples();

			// link main form events
			Load += new System.EventHandler(this.frmSSPMain_Load);
			// These handlers are attached in code rather than in the designer; Load is the entry
			// point for the rest of startup.
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSSPMain_FormClosing);
			HelpRequested += new HelpEventHandler(this.frmSSPMain_HelpRequested);
		}
		//--------------------------------------------------------

		#region Main Form Event Handlers

		private void frmSSPMain_Load(object sender, EventArgs e)
		{
			// disable main form loading is finished
			LoadingComplete = false;
			// The form stays disabled and hidden while the data and panels are built; the
			// splash-closing handler makes it visible again.
			this.Enabled = false;
			this.Visible = false;

			// display splash screen first
			frmSSPSplash aSplashForm = new frmSSPSplash(3000);
			// The splash reports its own closing through this event, which can come before or
			// after loading ends, hence the LoadingComplete check there.
			aSplashForm.onSplashClosing +=new frmSSPSplash.SplashClosing(frmSplash_onSplashClosing);
			aSplashForm.Show();
			aSplashForm.Refresh();

			// load data
			mainData = new MainData();
			// The first route starts from the configured defaults and sun and shadow settings,
			// then ClearAll empties it; ClearInput repeats the same sequence later.
			NorroDor.Configuration.Configuration.Instance.DefaultsSettings.CopyToRouteData(mainData[0]);
			NorroDor.Configuration.Configuration.Instance.SunShadowSettings.CopyToRouteData(mainData[0]);
			mainData[0].ClearAll();

			UndoData = new UndoData();
			UndoData.Reset();
			// A baseline snapshot is recorded so the first user edit has something to be compared
			// with and undone back to.
			AddUndoStep();

			// read configuration settings
			InitializePanels();
			// Panels must exist before this call, because RefreshWithConfiguration writes unit and
			// label settings into the diagram control. Passing true also restores the saved window
			// and panel sizes.
			RefreshWithConfiguration(true);

			// ClearInput also performs the first ReadFromDataStructure, which is what attaches the
			// value-changed, drag-drop, resize and configuration handlers.
			ClearInput();

			// load file supplied by command line if it exists
			if (CommandLineArgs.Length > 0)
			{
				// Only the first argument is used; LoadInput reports an unreadable file through
				// its own message box instead of stopping startup.
				LoadInput(CommandLineArgs[0]);
			}

			printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);

			LoadingComplete = true;
			// If the splash has already closed, this is what enables the form; otherwise the
			// splash handler does it.
			this.Enabled = true;
		}
		//--------------------------------------------------------

		//--------------------------------------------------------
		private void InitializePanels()
		{
			// initialize panels
			// street diagram viewing and handling controller
			Thread.CurrentThread.Name = "Main Thread";
			
			// Each panel is parented into its dock panel's container and filled, so docking and
			// resizing carry it along.
			panelInput = new panelInput();
			panelInput.Parent = dockPanelInput;
			panelInput.Dock = DockStyle.Fill;
			
			panelOutput = new panelOutput();
			panelOutput.Parent = dockPanelOutput;
			panelOutput.Dock = DockStyle.Fill;

			aStreetDiagramControl = new StreetDiagramControl();
			
			aStreetDiagramControl.Parent = panelDiagramContainer;
			aStreetDiagramControl.Dock = DockStyle.Fill;
			// The diagram is drawn once before the shading textures and hatch styles are added
			// below; later redraws see the full shading collection.
			aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);

			ImageManager.Instance.UpdateShadingCollectionWithTextures(mainData.ShadingTypes);
			mainData.ShadingTypes.PopulateWithHatchStyles();
			// The grid input panel is refreshed only after the shadings are populated, so its
			// shading choices include the textures and hatch styles just added.
			panelInput.panelGridInput.RefreshWithShadings(mainData);

			// set form caption to application name
			RefreshTitleBar();
		}
		#endregion
		#endregion
		//--------------------------------------------------------

		#region File Menu
		// File Menu
		//--------------------------------------------------------
		private void mnu_file_new_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// ClearInput may ask to save first and can be cancelled from that prompt.
			ClearInput();
		}
		//--------------------------------------------------------
		private void mnu_file_open_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			LoadInput();
		}
		//--------------------------------------------------------
		private void mnu_file_opensample_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// open a dialog in the sample files directory
			string InitialPath = openFileDialogXML.InitialDirectory;

			// The dialog's starting folder is swapped for the sample directory only for this one
			// open, then restored so ordinary Open is unaffected.
			openFileDialogXML.InitialDirectory = SampleFileCreator.GetSampleFileDirectory();

			LoadInput();

			openFileDialogXML.InitialDirectory = InitialPath;
		}
		//--------------------------------------------------------
		private void mnu_file_save_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Save reuses the loaded file name when it can; Save As always prompts.
			SaveInput(false);
		}
		//--------------------------------------------------------
		private void mnu_file_saveas_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SaveInput(true);
		}
		//--------------------------------------------------------
		private void mnu_file_pagesetup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			PageSetup();
		}
		//--------------------------------------------------------
		private void mnu_file_printpreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			PrintPreview();
		}
		//--------------------------------------------------------
		private void mnu_file_print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Printing always uses the working route; page and printer settings come from the
			// shared fields.
			PrintInput(mainData[0]);
		}
		//--------------------------------------------------------
		private void mnu_file_export_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (frmExportImage == null)
			{
				frmExportImage = new frmSPPExportImage();
			}
			// The dialog reads the diagram control's current state each time, since the cached
			// dialog may hold state from an earlier export.
			frmExportImage.ReadFromDataStructure(aStreetDiagramControl);
			frmExportImage.ShowDialog(this);
		}
		//--------------------------------------------------------
		//--------------------------------------------------------
		private void mnu_file_recent0_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Each recent-file item passes its fixed slot in the five-entry list kept in runtime
			// settings.
			LoadRecentFile(0);
		}
		//--------------------------------------------------------
		private void mnu_file_recent1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			LoadRecentFile(1);
		}
		//--------------------------------------------------------
		private void mnu_file_recent2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			LoadRecentFile(2);
		}
		//--------------------------------------------------------
		private void mnu_file_recent3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			LoadRecentFile(3);
		}
		//--------------------------------------------------------
		private void mnu_file_recent4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			LoadRecentFile(4);
		}
		//--------------------------------------------------------
		private void mnu_file_exit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Wired in the designer to both the Edit menu undo item and the second undo item, so every
		/// undo path runs the same Undo method.
		/// </summary>
		private void mnu_file_undo_ItemClick(object sender, ItemClickEventArgs e)
		{
			Undo();
		}

		private void mnu_file_redo_ItemClick(object sender, ItemClickEventArgs e)
		{
			Redo();
		}
		#endregion

		#region Edit Menu
		/// <summary>
		/// Passing true asks the clipboard to keep the image after the application exits.
		/// </summary>
		private void mnu_edit_copy_ItemClick(object sender, ItemClickEventArgs e)
		{
			Clipboard.SetDataObject(aStreetDiagramControl.GetImage(),true);
		}
		#endregion

		#region View Menu
		//--------------------------------------------------------
		// View menu
		//--------------------------------------------------------
		private void mnu_view_pedestrian_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Each view toggle copies its check state into the route flag, redraws and refreshes
			// the title; it adds no undo step of its own.
			mainData[0].ShowPedestrians = mnu_view_pedestrian.Checked;
			aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
			RefreshTitleBar();

		}

		/// <summary>
		/// Same pattern as the pedestrian toggle: one route flag, then a redraw and a title
		/// refresh.
		/// </summary>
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

		private void mnu_view_shaded_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			mainData[0].ShowTreesShaded = mnu_view_shaded.Checked;
			aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
			RefreshTitleBar();
		}

		private void mnu_view_title_CheckedChanged(object sender, ItemClickEventArgs e)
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

		private void mnu_view_ruler_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			mainData[0].ShowRuler = mnu_view_ruler.Checked;
			aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
			RefreshTitleBar();
		}

		/// <summary>
		/// The Plan menu item drives the route's top-down view flag.
		/// </summary>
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
		#endregion

		#region Preferences Menu and Buttons
		//--------------------------------------------------------
		private void mnu_edit_preferences_ItemClick(object sender, ItemClickEventArgs e)
		{
			DisplayPreferences(-1);
		}

		/// <summary>
		/// Passing -1 keeps whichever preferences page the cached dialog last showed.
		/// </summary>
		private void mnu_file_preferences_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DisplayPreferences(-1);
		}
		//--------------------------------------------------------
		private void mnu_toolbar_preferences_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DisplayPreferences(-1);
		}
		//--------------------------------------------------------
		private void bar_Preferences_Defaults_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The indices 0 to 3 select the preferences page in the order of the drop-down menu:
			// defaults, units, sun and shadows, advanced.
			DisplayPreferences(0);
		}
		//--------------------------------------------------------
		private void bar_Preferences_Units_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DisplayPreferences(1);
		}
		//--------------------------------------------------------
		private void bar_Preferences_Sky_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DisplayPreferences(2);
		}
		//--------------------------------------------------------
		private void bar_Preferences_Advanced_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DisplayPreferences(3);
		}
		//--------------------------------------------------------
		private void DisplayPreferences(int SelectedIndex)
		{
			// Dropped files are refused while the modal dialog is open; the flag is restored at
			// the end whatever the result.
			isDragDropEnabled = false;
			if (frmPreferences == null)
			{
				frmPreferences = new frmSSPPreferences(this.mainData);
			}
			// A negative index leaves the dialog's current page unchanged.
			if (SelectedIndex >= 0)
			{
				frmPreferences.SelectedIndex = SelectedIndex;
			}

			// The dialog is refilled from the current route every time, so cancelling leaves the
			// route data untouched.
			frmPreferences.ReadFromDataStructure(mainData[0]);
			if (frmPreferences.ShowDialog(this) == DialogResult.OK)
			{
				frmPreferences.WriteToDataStructure(mainData[0]);
				// false keeps the user's current window layout and only reapplies units, labels,
				// file filters, recent files and appearance.
				RefreshWithConfiguration(false);
				panelInput.ReadFromDataStructure(mainData[0], this.mainData);
				panelOutput.ReadFromDataStructure(mainData[0]);
				aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
				// After the panels and diagram are refreshed, a changed route produces one undo
				// step covering the whole preferences edit.
				AddUndoStep();
				// Empty names notify listeners of a general change; the appearance handler in this
				// form acts only on the AppearanceStyle name, so it ignores this call.
				NorroDor.Configuration.Configuration.Instance.NotifyConfigurationChange("", "");
			}
			isDragDropEnabled = true;
		}

		/// <summary>
		/// Contents, index and search all open the same help page through the shell's default
		/// handler.
		/// </summary>
		private void mnu_help_contents_ItemClick(object sender, ItemClickEventArgs e)
		{
			// display help contents
			Process.Start("https://www.citydesigntools.example/streetscape/help");
		}

		private void mnu_help_index_ItemClick(object sender, ItemClickEventArgs e)
		{
			// display help index
			Process.Start("https://www.citydesigntools.example/streetscape/help");
		}

		private void mnu_help_search_ItemClick(object sender, ItemClickEventArgs e)
		{
			// display help search
			Process.Start("https://www.citydesigntools.example/streetscape/help");
		}

		private void mnu_help_activation_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		/// <summary>
		/// Builds a mailto URI whose subject and body carry the running version, and hands it to
		/// the shell to open a new message.
		/// </summary>
		private void mnu_file_bug_ItemClick(object sender, ItemClickEventArgs e)
		{
			// open a bug report form
			string email = "support@citydesigntools.example";
			string subject = "Reported bug for NorroDor version " + NorroDor.Configuration.Configuration.Instance.RunTimeSettings.GetVersionString();
			string body = "Reporting a bug/issue for NorroDor version " + NorroDor.Configuration.Configuration.Instance.RunTimeSettings.GetVersionString() + ". Bug description: ";
			// The subject and body are inserted without URL encoding.
			string uriString = string.Format("mailto:{0}?subject={1}&body={2}", email, subject, body);
			try
			{
				Process.Start(uriString);
			}
			catch
			{
				// If no mail handler can be started, the address is shown in a message and a
				// further dialog is opened.
				MessageBox.Show(this, "Failed to start the default mail client.\r\nPlease report the bug or an issue by sending an email to\r\n" + email +"\r\nwith the description of the bug.", "NorroDor - Failed to start email cleint.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				frmDialogEmailFailed frmEmailFailed = new frmDialogEmailFailed();
				frmEmailFailed.ShowDialog(this);
			}

		}

		/// <summary>
		/// A new About dialog is created and disposed with each use rather than cached.
		/// </summary>
		private void mnu_help_about_ItemClick(object sender, ItemClickEventArgs e)
		{
			// dispay about form
			frmDialogAbout frmAbout = new frmDialogAbout();
			frmAbout.ShowDialog(this);
		}

		private void mnu_help_aboutcitycad_ItemClick(object sender, ItemClickEventArgs e)
		{
			// dispay CityCAD about app form
			frmSSPAboutCityCAD frmAboutCityCAD = new frmSSPAboutCityCAD();
			frmAboutCityCAD.ShowDialog(this);
		}

		#endregion

		#region Toolbar Buttons
		//--------------------------------------------------------
		// Toolbar
		//--------------------------------------------------------
		private void mnu_toolbar_new_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ClearInput();
		}
		//--------------------------------------------------------
		private void mnu_toolbar_open_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			LoadInput();
		}
		//--------------------------------------------------------
		private void mnu_toolbar_save_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SaveInput(false);
		}

		/// <summary>
		/// Same as the Edit menu copy, the current diagram image stays on the clipboard after exit.
		/// </summary>
		private void mnu_toolbar_copy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Clipboard.SetDataObject(aStreetDiagramControl.GetImage(), true);
		}

		//--------------------------------------------------------
		private void mnu_toolbar_print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			PrintInput(mainData[0]);
		}
		//--------------------------------------------------------
		private void mnu_toolbar_play_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The button's image index doubles as the animation state: 9 means stopped, showing
			// Play, and 10 means running, showing Stop. A click while at 9 moves to 10 and turns
			// animation on; a click at 10 moves back to 9 and turns it off.
			if (mnu_toolbar_play.ImageIndex == 9)
			{
				mnu_toolbar_play.ImageIndex = 10;
				mnu_toolbar_play.Hint = "Stop Animation";
			}
			else
			{
				mnu_toolbar_play.ImageIndex = 9;
				mnu_toolbar_play.Hint = "Animate Vehicles";
			}

			aStreetDiagramControl.AnimateCars = mnu_toolbar_play.ImageIndex == 10;
		}

		private void mnu_toolbar_undo_ItemClick(object sender, ItemClickEventArgs e)
		{
			Undo();
		}

		private void mnu_toolbar_redo_ItemClick(object sender, ItemClickEventArgs e)
		{
			Redo();
		}
		#endregion

		#region Events
		//--------------------------------------------------------
		// input panel value change
		//--------------------------------------------------------
		private void LinkValueChangedEvents()
		{
			// Called at the end of every ReadFromDataStructure; the guard makes repeated calls
			// harmless.
			if (isEventsLinked)
				return;

			// link configuration changed events
			NorroDor.Configuration.Configuration.Instance.OnConfigurationChange += new NorroDor.Configuration.Configuration.ConfigurationChange(Instance_OnConfigurationChange);

			// link panel changed events
			panelInput.onValueChanged += new panelInput.ValueChanged(panelInput_onValueChanged);
			panelOutput.onValueChanged += new panelOutput.ValueChanged(panelOutput_onValueChanged);

			// link form events
			ResizeEnd += new System.EventHandler(this.frmSSPMain_ResizeEnd);
			DragDrop += new System.Windows.Forms.DragEventHandler(this.frmSSPMain_DragDrop);
			DragEnter += new System.Windows.Forms.DragEventHandler(this.frmSSPMain_DragEnter);

			// streetDiagramControl
			aStreetDiagramControl.onVisibleElementsChanged += new StreetDiagramControl.VisibleElementsChanged(aStreetDiagramControl_onVisibleElementsChanged);

			isEventsLinked = true;
		}

		private void UnlinkValueChangedEvents()
		{
			// Detaching matters for every handler listed, since a handler left attached while
			// panels are being refilled would write the values back and add undo steps.
			if (!isEventsLinked)
				return;

			// unlink configuration changed events
			NorroDor.Configuration.Configuration.Instance.OnConfigurationChange -= new NorroDor.Configuration.Configuration.ConfigurationChange(Instance_OnConfigurationChange);

			// unlink panel changed events
			panelInput.onValueChanged -= new panelInput.ValueChanged(panelInput_onValueChanged);
			panelOutput.onValueChanged -= new panelOutput.ValueChanged(panelOutput_onValueChanged);
			
			// unlink form events
			ResizeEnd -= new System.EventHandler(this.frmSSPMain_ResizeEnd);
			DragDrop -= new System.Windows.Forms.DragEventHandler(this.frmSSPMain_DragDrop);
			DragEnter -= new System.Windows.Forms.DragEventHandler(this.frmSSPMain_DragEnter);

			// streetDiagramControl
			aStreetDiagramControl.onVisibleElementsChanged -= new StreetDiagramControl.VisibleElementsChanged(aStreetDiagramControl_onVisibleElementsChanged);

			isEventsLinked = false;
		}

		/// <summary>
		/// Only width and height are stored here; maximized state and panel sizes are stored when
		/// the form closes.
		/// </summary>
		private void frmSSPMain_ResizeEnd(object sender, EventArgs e)
		{
			// save window size as a configuration setting
			NorroDor.Configuration.Configuration.Instance.AppearanceSettings.WindowHeight.Value = this.Height;
			// Invalidating forces the whole diagram to repaint at the new size once the resize
			// ends.
			NorroDor.Configuration.Configuration.Instance.AppearanceSettings.WindowWidth.Value = this.Width;

			// repaint whole control
			if (aStreetDiagramControl != null)
			{
				aStreetDiagramControl.Invalidate();
			}
		}

		/// <summary>
		/// Applies the configured appearance to the global default look-and-feel, so every control
		/// of the library follows it.
		/// </summary>
		private void Instance_OnConfigurationChange(string NameOfOptionChanged, object NewValue)
		{
			if (NameOfOptionChanged == "AppearanceStyle")
			{
				// Values starting with the five characters "Skin:" name a skin; any other value is
				// one of the fixed styles handled by the switch below.
				if (NorroDor.Configuration.Configuration.Instance.AppearanceSettings.AppearanceStyle.ToString().Substring(0, 5) == "Skin:")
				{
					// The "Skin: " prefix, including its space, is stripped to leave the skin
					// name, so "Skin: Blue" gives "Blue".
					string SkinName = NorroDor.Configuration.Configuration.Instance.AppearanceSettings.AppearanceStyle.StringValue.Replace("Skin: ", "");
					// set skin style
					if ((DevExpress.LookAndFeel.UserLookAndFeel.Default.Style != DevExpress.LookAndFeel.LookAndFeelStyle.Skin) ||
						(DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName != SkinName) ||
						(DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme))
					{
  						// The skin is applied only when the current style, skin name or XP-theme
  						// flag differs, so an unchanged setting leaves the look-and-feel as it is.
  						DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(SkinName);
						DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
						DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
					}
				}
				else
				{
					// set controls style
					switch (NorroDor.Configuration.Configuration.Instance.AppearanceSettings.AppearanceStyle.StringValue)
					{
						// Each fixed style turns off the XP theme first and applies the style only
						// if the current one differs or the XP theme is active.
						case "Flat  ":
							if ((DevExpress.LookAndFeel.UserLookAndFeel.Default.Style != DevExpress.LookAndFeel.LookAndFeelStyle.Flat) ||
								(DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme))
							{
  								DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
								DevExpress.LookAndFeel.UserLookAndFeel.Default.SetFlatStyle();
							}
							break;
						case "Office2003":
							if ((DevExpress.LookAndFeel.UserLookAndFeel.Default.Style != DevExpress.LookAndFeel.LookAndFeelStyle.Office2003) ||
								(DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme))
							{
								DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
								DevExpress.LookAndFeel.UserLookAndFeel.Default.SetOffice2003Style();
							}
							break;
						case "Style3D":
							if ((DevExpress.LookAndFeel.UserLookAndFeel.Default.Style != DevExpress.LookAndFeel.LookAndFeelStyle.Style3D) ||
								(DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme))
							{
								DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
								DevExpress.LookAndFeel.UserLookAndFeel.Default.SetStyle3D();
							}
							break;
						case "UltraFlat":
							if ((DevExpress.LookAndFeel.UserLookAndFeel.Default.Style != DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat) ||
								(DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme))
							{
								DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
								DevExpress.LookAndFeel.UserLookAndFeel.Default.SetUltraFlatStyle();
							}
							break;
						// Any unrecognised value falls back to the Windows XP theme, applied only
						// if it is not already in use.
						default:
							// default is windowsXP style
							if (!DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme)
							{
  								DevExpress.LookAndFeel.UserLookAndFeel.Default.SetWindowsXPStyle();
							}
							break;
					}
				}
			}
		}

		// input panel event handlers
		private void panelInput_onValueChanged(object sender, bool AppearanceChanged)
		{
			// input changed - need to recalculate
			NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified = true;
			// Every input change marks the file modified, but only appearance changes are written
			// to the route, read back into both panels and redrawn.
			if (AppearanceChanged)
			{
				// write this change to current data structure and recalculate
				panelInput.WriteToDataStructure(mainData[0], sender);
				panelInput.ReadFromDataStructure(mainData[0], this.mainData);
				panelOutput.ReadFromDataStructure(mainData[0]);

				// send new data structure to street view
				aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
			} 
			RefreshTitleBar();
			// make an undo step
			AddUndoStep();
		}

		// output panel event handlers
		private void panelOutput_onValueChanged(object sender)
		{
			// input changed - need to recalculate
			panelOutput.WriteToDataStructure(mainData[0]);
			// The output panel's edit is written to the route and read straight back so the panel
			// shows what the route now holds. The modified flag is left to AddUndoStep, which sets
			// it when the data differs from the last snapshot.
			panelOutput.ReadFromDataStructure(mainData[0]);
			// make an undo step
			AddUndoStep();
		}

		/// <summary>
		/// The copy cursor is offered only for file drops and only while no modal dialog has
		/// disabled drag-drop.
		/// </summary>
		private void frmSSPMain_DragEnter(object sender, DragEventArgs e)
		{
			//check that what is being dragged is a file
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false) & isDragDropEnabled)
			{
				// The non-short-circuit & evaluates both operands, which has no side effects here.
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void frmSSPMain_DragDrop(object sender, DragEventArgs e)
		{
			// accept copying the file for loading if not in prefeneces

			if (isDragDropEnabled)
			{
				// Only the first dropped file is loaded; others are ignored. Activate brings the
				// window forward before any save prompt appears.
				Array fileNames = ((Array) e.Data.GetData(DataFormats.FileDrop));
				if (fileNames != null)
				{
					string filename = fileNames.GetValue(0).ToString();
					this.Activate();

					// load file if it exists and has correct extension
					LoadInput(filename);
				}
			}
		}

		/// <summary>
		/// Raised when the diagram control changes which elements it shows by itself; its flags are
		/// copied into the route so data and view agree.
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

			// Re-reading the route updates the view menu check marks with event handlers detached.
			ReadFromDataStructure(mainData[0]);

		}

		//--------------------------------------------------------
		// structure read/write
		//--------------------------------------------------------
		private void WriteToDataStructure()
		{
			// write all
			WriteToDataStructure(mainData[0]);
		}

		/// <summary>
		/// Pulls the current values of both panels into the route; SaveInput calls this so unsaved
		/// panel edits reach the file.
		/// </summary>
		private void WriteToDataStructure(RouteData aRouteData)
		{
			// write all
			panelInput.WriteToDataStructure(aRouteData);
			panelOutput.WriteToDataStructure(aRouteData);
		}

		private void ReadFromDataStructure()
		{
			// read all
			ReadFromDataStructure(mainData[0]);
		}

		/// <summary>
		/// Refills both panels and all nine view check marks from the route with the change
		/// handlers detached, then attaches them again.
		/// </summary>
		private void ReadFromDataStructure(RouteData aRouteData)
		{
			// Without this, refilling the panels would raise their value-changed events, marking
			// the file modified and recording spurious undo steps.
			UnlinkValueChangedEvents();

			// read all
			panelInput.ReadFromDataStructure(aRouteData, this.mainData);
			panelOutput.ReadFromDataStructure(aRouteData);
			
			// read menu data switches
			mnu_view_pedestrian.Checked = aRouteData.ShowPedestrians;
			mnu_view_vehicles.Checked = aRouteData.ShowVehicles;
			mnu_view_trees.Checked = aRouteData.ShowTrees;
			mnu_view_shaded.Checked = aRouteData.ShowTreesShaded;
			mnu_view_title.Checked = aRouteData.ShowTitle;
			mnu_view_section.Checked = aRouteData.ShowCrossSection;
			mnu_view_ruler.Checked = aRouteData.ShowRuler;
			mnu_view_plan.Checked = aRouteData.ShowTopDown;
			mnu_view_scalebar.Checked = aRouteData.ShowScale;
			
			// This is also the first place the handlers are attached, so the resize, drag-drop and
			// configuration handlers only exist after startup's first ReadFromDataStructure.
			LinkValueChangedEvents();
		}

		//--------------------------------------------------------
		// file loading/saving
		//--------------------------------------------------------
		private void ClearInput()
		{
			// Same three-way prompt as LoadInput and closing: Cancel aborts, Yes aborts too if the
			// save is cancelled or fails, and No discards.
			if (NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified)
			{
				DialogResult saveCurrentFileBeforeNewResult = MessageBox.Show(this, "Input modified since last save.\r\nSave changes?", "NorroDor - save changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (saveCurrentFileBeforeNewResult == DialogResult.Cancel)
				{
					// canceling input clear won't happen either
					return;
				}
				if (saveCurrentFileBeforeNewResult == DialogResult.Yes)
				{
					// The parameterless SaveInput always shows the Save As dialog.
					if (!SaveInput())
					{
						// canceling save canceles the new input as well
						return;
					}
				}
			}
			// The route is reset to configured defaults and sun and shadow settings, then emptied.
			NorroDor.Configuration.Configuration.Instance.DefaultsSettings.CopyToRouteData(mainData[0]);
			NorroDor.Configuration.Configuration.Instance.SunShadowSettings.CopyToRouteData(mainData[0]);
			mainData[0].ClearAll();
			// With the default-street option on, an embedded street resource is loaded, and the
			// configured defaults are then copied in again over whatever values that file carried.
			if (NorroDor.Configuration.Configuration.Instance.RunTimeSettings.StartWithDefaultStreet.BoolValue)
			{
				Stream aStreamToLoad = Assembly.GetExecutingAssembly().GetManifestResourceStream("NorroDor.Resources.Files.default.ssp");
				// load default street
				mainData.Load(aStreamToLoad);
				// redo default values in case file was not the default file.
				NorroDor.Configuration.Configuration.Instance.DefaultsSettings.CopyToRouteData(mainData[0]);
				NorroDor.Configuration.Configuration.Instance.SunShadowSettings.CopyToRouteData(mainData[0]);
			}
			// An empty file name means the next plain Save will prompt for a name, and the title
			// shows no file name.
			NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName = "";
			NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified = false;

			ReadFromDataStructure();
			// send new data structure to street view
			aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);

			RefreshTitleBar();
			// The history is restarted and a single baseline snapshot of the cleared state is
			// recorded, so undo cannot step back into the previous document.
			UndoData.Reset();
			AddUndoStep();
		}

		/// <summary>
		/// An empty name makes LoadInput ask for a file with the open dialog.
		/// </summary>
		private void LoadInput()
		{
			LoadInput("");
		}
		//--------------------------------------------------------
		private void LoadInput(string aFileName)
		{
			// Copied so the open dialog, when used, can replace it without touching the argument.
			string LoadedFileName = aFileName;

			if (NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified)
			{
				DialogResult saveCurrentFileBeforeNewResult = MessageBox.Show(this, "Input modified since last save.\r\nSave changes?", "NorroDor - save changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (saveCurrentFileBeforeNewResult == DialogResult.Cancel)
				{
					// canceling input clear won't happen either
					return;
				}
				if (saveCurrentFileBeforeNewResult == DialogResult.Yes)
				{
					if (!SaveInput())
					{
						// canceling save canceles the new input as well
						return;
					}
				}
			}
			// An empty name means no file was supplied by a caller such as a drop, the command
			// line or the recent list, so the user picks one; cancelling ends the load.
			if (LoadedFileName == "")
			{
				if (openFileDialogXML.ShowDialog() == DialogResult.OK)
				{
					LoadedFileName = openFileDialogXML.FileName;
				}
				else
				{
					return;
				}
				// The chosen name is cleared from the dialog so the next Open does not start with
				// it.
				openFileDialogXML.FileName = "";
			}
			try
			{
				// use the current data structure streetdata defaults
				RouteData OriginalRouteData = new RouteData();
				// A copy of the current route is passed to Load as the starting values for the
				// route being read.
				RouteData.Copy(mainData[0], OriginalRouteData);

				// check if file is a CityCAD file
				if (Path.GetExtension(LoadedFileName) == ".urb")
				{
					// it's a CityCAD road file
					// does it contain more than one road ??
					MainData.CityCADStreetInfo[] aStreetCollection = mainData.LoadCityCADRoutes(LoadedFileName);
					// The extension test is case-sensitive, so only lowercase ".urb" takes this
					// import path. A null result means the file holds no streets, which is
					// reported below.
					if (aStreetCollection != null)
					{
						// select which one to import
						if (frmImportCityCAD == null)
						{
							frmImportCityCAD = new frmSSPImportCityCAD();
						}
						frmImportCityCAD.ReadFromDataStructure(aStreetCollection);
						if (frmImportCityCAD.ShowDialog(this) == DialogResult.OK)
						{
							mainData.Load(LoadedFileName, frmImportCityCAD.SelectedID, OriginalRouteData, frmImportCityCAD.isImportShadings, frmImportCityCAD.isImportSunShadow, frmImportCityCAD.isImportDefaultSettings);
							// When the user chose not to import sun and shadow or default
							// settings, the configured ones are copied into the imported route
							// instead.
							if (!frmImportCityCAD.isImportSunShadow)
							{
								NorroDor.Configuration.Configuration.Instance.SunShadowSettings.CopyToRouteData(mainData[0]);
							}
							if (!frmImportCityCAD.isImportDefaultSettings)
							{
								NorroDor.Configuration.Configuration.Instance.DefaultsSettings.CopyToRouteData(mainData[0]);
							}
						}
						else
						{
							// no street imported
							return;
						}
					}
					else
					{
						// file does not contain any roads
						MessageBox.Show("CityCAD file \n\r" + LoadedFileName + "\r\ndoes not contain any street definitions.", "NorroDor - no street definitions found.", MessageBoxButtons.OK, MessageBoxIcon.Information);
						// Both the no-streets case and a cancelled import return before the panels
						// or file name change.
						return;
					}
				}
				else
				{
					// attempt to load regular streetscape xml file
					mainData.Load(LoadedFileName, -1, OriginalRouteData, true, true, true);
				}
			}
			catch
			{
				// error occured in loading file
				MessageBox.Show("Problem loading file: \n\r" + LoadedFileName, "NorroDor - error during file loading", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Any exception from reading or importing ends here with a warning, leaving the
				// file name, modified flag and undo history as they were.
				return;
			}
			// From here on the load counts as successful: panels are refilled, the file becomes
			// current and unmodified, and the recent list and title follow.
			ReadFromDataStructure();
			// file loaded succesfully
			NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName = LoadedFileName;
			NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified = false;

			AddRecentFileToList(LoadedFileName);
			RefreshTitleBar();

			// send new data structure to street view
			aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);

			// A freshly loaded file starts a new undo history whose only snapshot is the loaded
			// state.
			UndoData.Reset();
			AddUndoStep();
		}
		//--------------------------------------------------------
		private void LoadRecentFile(int RecentFileIndex)
		{
			// The index is a slot from 0 to 4 in the stored list; an empty slot does nothing.
			string RecentFileName = NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[RecentFileIndex];
			if (RecentFileName == "")
			{
				// no recent file name - return
				return;
			}

			// A missing file offers a Yes/No choice defaulting to No; Yes opens the dialog with
			// only the old file name filled in, so the user can browse for it elsewhere.
			if (File.Exists(RecentFileName))
			{
				LoadInput(RecentFileName);
			}
			else
			{
				// file not found
				DialogResult Result = MessageBox.Show(this, "File " + RecentFileName + " no longer exists.\n\rDo you wish to locate it?", "NorroDor - Recent File does not exist", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
				if (Result == DialogResult.Yes)
				{
					// display open file dialog with this filename
					openFileDialogXML.FileName = Path.GetFileName(RecentFileName);
					LoadInput();
				}
			}
		}
		//--------------------------------------------------------
		private bool SaveInput()
		{
			// Used by the save-before-continuing prompts; it always asks for a name and returns
			// false when the dialog is cancelled or saving fails.
			return SaveInput(true);
		}
		//--------------------------------------------------------
		private bool SaveInput(bool PromptFileName)
		{
			// With PromptFileName false, the loaded file is written in place only if it still
			// exists and has the ".ssp" extension. Otherwise, for example after importing a ".urb"
			// file or for a new street, the method falls back to prompting.
			bool StartSave = false;
			string SaveFileName = "";

			if (PromptFileName)
			{
				// input from user, show save dialog to get filename
				if (saveFileDialogXML.ShowDialog() == DialogResult.OK)
				{
					SaveFileName = saveFileDialogXML.FileName;
					StartSave = true;
				}
				else
				{
					StartSave = false;
				}
			}
			else if (File.Exists(NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName) && (Path.GetExtension(NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName) == ".ssp"))
			{
				// noinput, just save
				SaveFileName = NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName;
				StartSave = true;
			}
			else
			{
				// no existing streetscape file, ask for a filename
				return SaveInput(true);
			}

			// Returns false when no name was chosen, which callers treat as a cancel.
			if ((StartSave) && (SaveFileName != ""))
			{
				return SaveInput(SaveFileName);
			}
			
			return false;
		}
		//--------------------------------------------------------
		private bool SaveInput(string FileName)
		{
			try
			{
				// Panel values are flushed into the route before saving so unsaved field edits are
				// written too.
				WriteToDataStructure();

				mainData.Save(FileName);

				NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName = FileName;
				NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified = false;

				AddRecentFileToList(FileName);
				RefreshTitleBar();

				return true;
			}
			catch (Exception e)
			{
				// error occured in saving file
				MessageBox.Show(this, "Error during file save\r\n(" + e.Message + ")", "NorroDor - error during file saving", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// On failure the exception message is shown and the file name and modified flag
				// stay as they were, so the title still shows unsaved changes.
				return false;
			}
		}
		//--------------------------------------------------------
		// page setup & printing
		//--------------------------------------------------------
		frmSSPPageSetup frmPageSetup;
		//--------------------------------------------------------
		private void PageSetup()
		{
			// Every print entry point first checks that a printer is available, since reading page
			// settings throws without one.
			if (!CheckPrinterExists())
			{
				return;
			}

			// The dialog is built once and its preview and print requests are hooked only then,
			// which keeps those handlers from being attached more than once.
			if (frmPageSetup == null)
			{
				frmPageSetup = new frmSSPPageSetup();
				frmPageSetup.OnPrintPreviewRequested += new frmSSPPageSetup.PrintPreviewRequested(frmPageSetup_OnPrintPreviewRequested);
				frmPageSetup.OnPrintRequested += new frmSSPPageSetup.PrintRequested(frmPageSetup_OnPrintRequested);
			}
			// Drag-drop is blocked for as long as the modal dialog is open.
			isDragDropEnabled = false;
			frmPageSetup.PageSettings = pgSettings;
			frmPageSetup.PrinterSettings = prtSettings;
			frmPageSetup.ReadFromDataStructure(mainData[0], mainData.ShadingTypes);
			// Because the dialog changes PrintStats on the live route while it is open, the old
			// value is kept so a cancel can put it back.
			bool isPrintStats = mainData[0].PrintStats; // the dialog's "Add Data" box changes the street at once
			if (frmPageSetup.ShowDialog() == DialogResult.OK)
			{
				frmPageSetup.WriteToDataStructure(mainData[0]);
				RefreshTitleBar();
			}
			else
			{
				// On cancel the print-stats flag is restored and the route's print fields are
				// copied back into the printing configuration, keeping the two in agreement.
				mainData[0].PrintStats = isPrintStats;
				NorroDor.Configuration.Configuration.Instance.PrintingSettings.CopyFromRouteData(mainData[0]);
			}
			isDragDropEnabled = true;
		}
		//-------------------------------------------------------
		void frmPageSetup_OnPrintPreviewRequested(object sender)
		{
			PrintPreview();
		}
		//-------------------------------------------------------
		void frmPageSetup_OnPrintRequested(object sender)
		{
			// The dialog's current choices are written to the route first so printing from inside
			// page setup uses them without confirming the dialog.
			frmPageSetup.WriteToDataStructure(mainData[0]);
			PrintInput(mainData[0]);
		}
		//--------------------------------------------------------
		private void PrintInput(RouteData aRouteData)
		{
			if (!CheckPrinterExists())
			{
				return;
			}

			// The shared page and printer settings are assigned to the print document before the
			// print dialog opens, so the dialog starts from them.
			printDoc.DefaultPageSettings = pgSettings;
			printDoc.PrinterSettings = prtSettings;

			PrintDialog printDialog = new PrintDialog();
			printDialog.PrinterSettings = prtSettings;
			printDialog.Document = printDoc;
			// The size check runs before the print dialog; answering No to its warning skips the
			// dialog entirely.
			if (CheckPrintSize(aRouteData))
			{
				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					printDoc.Print();
				}
			}
			printDialog.Dispose();
		}
		//--------------------------------------------------------
		private void PrintPreview()
		{
			if (!CheckPrinterExists())
			{
				return;
			}

			// The preview uses the shared page settings; rendering goes through the same PrintPage
			// handler as real printing.
			printDoc.DefaultPageSettings = pgSettings;

			PrintPreviewDialog printPreview = new PrintPreviewDialog();
			printPreview.Document = printDoc;
			printPreview.ShowDialog();
			printPreview.Dispose();
		}
		//--------------------------------------------------------
		private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			PrintPage(mainData[0], e);
		}
		//--------------------------------------------------------
		private void PrintPage(RouteData aRouteData, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Printing draws the route directly onto the printer graphics with the shared page
			// settings, independently of the on-screen control's size.
			aStreetDiagramControl.aStreetDiagram.DrawPrint(aRouteData, e.Graphics, pgSettings);

		}
		//--------------------------------------------------------
		private bool CheckPrinterExists()
		{
			// check if printer exists
			try
			{
				// Reading the paper name throws when no valid printer is available; the exception
				// message is shown and printing is skipped.
				string aPaperName = pgSettings.PaperSize.PaperName;
			}
			catch (Exception x)
			{
				MessageBox.Show(this, "Unable to process printing request.\r\nCause: " + x.Message, "NorroDor - Printing Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}
		//-------------------------------------------------
		private bool CheckPrintSize(RouteData aRouteData)
		{
			// get orientation to check the width
			double PaperHeight = pgSettings.PaperSize.Height * 0.000254;
			// Paper sizes and margins are in hundredths of an inch, and multiplying by 0.000254
			// gives metres. For example, a width of 827 gives about 0.21 m.
			double PaperWidth = pgSettings.PaperSize.Width * 0.000254;
			// In landscape the paper's height becomes the usable width and its width the height;
			// 0.0254/100 equals the same 0.000254 factor.
			if (pgSettings.Landscape)
			{
				PaperWidth = PaperHeight;
				PaperHeight = pgSettings.PaperSize.Width * 0.0254 / 100;
			}
			// Top & Bottom
			double MarginTop = pgSettings.Margins.Top * 0.000254;
			// Margins use the same conversion, so a margin of 100 is 0.0254 m.
			double MarginBottom = pgSettings.Margins.Bottom * 0.000254;
			double MarginLeft = pgSettings.Margins.Left * 0.000254;
			double MarginRight = pgSettings.Margins.Right * 0.000254;


			// Only applies when fit-to-page is off. The street width divided by the print scale,
			// with scales below 1 treated as 1, must fit between the left and right margins. For
			// example, 0.21 m paper with 0.0254 m margins leaves 0.1592 m; a 20 m street at scale
			// 100 needs 0.2 m, so the warning appears.
			if ((!aRouteData.PrintFitToPage) && ((aRouteData.TotalWidth() / Math.Max(aRouteData.PrintScale, 1)) > (PaperWidth - MarginLeft - MarginRight)))
			{
				if (MessageBox.Show(this, "Warning: the selected scaling produces image\r\nlarger than the set printing margins.\r\nYou can adjust the scale or select 'Fit to Page'\r\nin the 'Page Setup' screen. Proceed printing anyway?", "NorroDor - Image too large", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					return false;
				}
			}
			return true;
		}
		#endregion
		//--------------------------------------------------------
		#region user interface handling & appearance
		//--------------------------------------------------------
		private void RefreshWithConfiguration(bool UpdateLayout)
		{
			// The unit system is set first so the diagram's conversion factor and unit symbol are
			// current before anything is redrawn.
			ChangeUnitSystem();

			// The open dialog accepts both native ".ssp" files and ".urb" import files; the save
			// dialog offers ".ssp" only.
			openFileDialogXML.Filter = "NorroDor and CityCAD files (*.ssp, *.urb|*.ssp;*.urb|NorroDor files (*.ssp)|*.ssp|CityCAD files (*.urb)|*.urb";
			aStreetDiagramControl.aStreetDiagram.DrawingLabelFormat = NorroDor.Configuration.Configuration.Instance.RunTimeSettings.DrawingLabelFormat.StringValue;

			saveFileDialogXML.Filter = "NorroDor files (*.ssp)|*.ssp";
			DisplayRecentFiles();

			// Startup passes true to restore the saved window and dock panel sizes; the
			// preferences path passes false so the user's current layout is kept.
			if (UpdateLayout)
			{
				this.Height = NorroDor.Configuration.Configuration.Instance.AppearanceSettings.WindowHeight.IntValue;
				this.Width = NorroDor.Configuration.Configuration.Instance.AppearanceSettings.WindowWidth.IntValue;
				this.dockPanelInput.Width = NorroDor.Configuration.Configuration.Instance.AppearanceSettings.LeftPanelWidth.IntValue;
				this.dockPanelOutput.Height = NorroDor.Configuration.Configuration.Instance.AppearanceSettings.BottomPanelHeight.IntValue;
				if (NorroDor.Configuration.Configuration.Instance.AppearanceSettings.isMaximized.BoolValue)
				{
					this.WindowState = FormWindowState.Maximized;
				}
				else
				{
					this.WindowState = FormWindowState.Normal;
				}
			}

			// The appearance handler is called directly because at startup the configuration event
			// is not yet attached.
			Instance_OnConfigurationChange("AppearanceStyle", NorroDor.Configuration.Configuration.Instance.AppearanceSettings.AppearanceStyle.ToString());
		}

		private void ChangeUnitSystem()
		{
			// configuration units - change unit system, fall back to UK (Metric)
			try
			{
				// An unknown or failing unit system name falls back to "UK (Metric)", and the
				// fallback is written to configuration so it persists.
				UnitService.Instance.SetUnitSystem(NorroDor.Configuration.Configuration.Instance.RunTimeSettings.UnitSystem.StringValue);
			}
			catch
			{
				UnitService.Instance.SetUnitSystem("UK (Metric)");
				NorroDor.Configuration.Configuration.Instance.RunTimeSettings.UnitSystem.Value = "UK (Metric)";
			}

			// The diagram converts lengths with the current Length unit's scale and labels them
			// with its symbol.
			aStreetDiagramControl.aStreetDiagram.ConversionFactor = UnitService.Instance.GetMeasurement("Length").CurrentUnit.Scale;
			aStreetDiagramControl.aStreetDiagram.UnitSymbol = UnitService.Instance.GetMeasurement("Length").CurrentUnit.Symbol;

		}

		//----------------------------------------------------------------
		private void RefreshTitleBar()
		{
			string aTitle = "";
			// Examples: a loaded "Main.ssp" with unsaved edits gives "... - Main*"; an unnamed,
			// modified street gives "... (*)".
			aTitle = "NorroDor v. " + NorroDor.Configuration.Configuration.Instance.RunTimeSettings.GetVersionString();
			if ((NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName != "") && (NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName != null))
			{
				aTitle += " - " + Path.GetFileNameWithoutExtension(NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileName);
				if (NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified)
				{
					aTitle += "*";
				}
			}
			else if (NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified)
			{
				aTitle += " (*)";
			}
			// The caption is assigned only when it actually changes, avoiding redundant repaints.
			if (this.Text != aTitle)
			{
				this.Text = aTitle;
			}
		}
		//--------------------------------------------------------
		private void AddRecentFileToList(string FilePath)
		{
			// The list always holds five slots. A path already present moves to the top and the
			// entries above it shift down one: adding C to [A,B,C,D,E] gives [C,A,B,D,E].
			for (int i = 0; i <= 4; i++)
			{
				if (NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[i] == FilePath)
				{
					// move previous items in list up
					for (int j = i; j >= 1; j--)
					{
						NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[j] = NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[j - 1];
					}
					NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[0] = FilePath;
					DisplayRecentFiles();
					return;
				}
			}
			// A new path goes to the top and the last entry drops off: adding F to [A,B,C,D,E]
			// gives [F,A,B,C,D].
			for (int j = 4; j >= 1; j--)
			{
				NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[j] = NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[j - 1];
			}
			NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[0] = FilePath;
			DisplayRecentFiles();
		}

		/// <summary>
		/// Each of the five menu items is shown only when its slot is non-empty, with a numbered
		/// caption whose path is shortened to 50 characters.
		/// </summary>
		private void DisplayRecentFiles()
		{
			// recent0
			if (NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[0] != "")
			{
				mnu_file_recent0.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				mnu_file_recent0.Caption = "&1 " + ConfigurationSettingsRunTime.AbbreviatedString(NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[0], 50);
			}
			else
			{
				mnu_file_recent0.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			}
			if (NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[1] != "")
			{
				mnu_file_recent1.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				mnu_file_recent1.Caption = "&2 " + ConfigurationSettingsRunTime.AbbreviatedString(NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[1], 50);
			}
			else
			{
				mnu_file_recent1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			}
			if (NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[2] != "")
			{
				mnu_file_recent2.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				mnu_file_recent2.Caption = "&3 " + ConfigurationSettingsRunTime.AbbreviatedString(NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[2], 50);
			}
			else
			{
				mnu_file_recent2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			}
			if (NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[3] != "")
			{
				mnu_file_recent3.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				mnu_file_recent3.Caption = "&4 " + ConfigurationSettingsRunTime.AbbreviatedString(NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[3], 50);
			}
			else
			{
				mnu_file_recent3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			}
			if (NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[4] != "")
			{
				mnu_file_recent4.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				mnu_file_recent4.Caption = "&5 " + ConfigurationSettingsRunTime.AbbreviatedString(NorroDor.Configuration.Configuration.Instance.RunTimeSettings.RecentFiles.StringArrayValue[4], 50);
			}
			else
			{
				mnu_file_recent4.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			}
		}

		/// <summary>
		/// F1 opens the same help page as the Help menu items.
		/// </summary>
		private void frmSSPMain_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// display help contents
			Process.Start("https://www.citydesigntools.example/streetscape/help");
		}

		#region Undo/Redo

		/// <summary>
		/// Records a snapshot only when the data differs from the snapshot at UndoActionIndex, so
		/// repeated change events with no real change add nothing. A real difference also marks the
		/// file modified and refreshes the title. If the index is not below Count, the history is
		/// reset instead.
		/// </summary>
		private void AddUndoStep()
		{
			// check if we are in middle of undo list so that we destroy everything to the right of that element
			if (UndoData.UndoActionIndex < UndoData.Count)
			{
				// only check if this change isn't deleted later
				if (UndoData.Count == 0)
				{
					// add first element
					UndoData.Add(new UndoStep(mainData));
				}
				else
				{
					// if current change is different than previous
					if (!MainData.Equal(this.mainData, UndoData[UndoData.UndoActionIndex].mainData))
					{
						// file is potentially different..
						NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified = true;
						RefreshTitleBar();
						// new change - create undo step
						UndoData.Add(new UndoStep(mainData));
					}
				}
			}
			else
			{
				// no matches - delete all
				UndoData.Reset();
			}

			// Menu and toolbar enabled states are refreshed on every path, including when nothing
			// was added.
			UpdateUndoControls();
		}

		/// <summary>
		/// Steps back one snapshot, copies it into the working data and refills the panels; at the
		/// first snapshot nothing changes, but the diagram is still redrawn.
		/// </summary>
		private void Undo()
		{
			// move undo action indexer one step down and restore
			if (UndoData.UndoActionIndex > 0 && UndoData.Count > 1)
			{
				UndoData.UndoActionIndex--;
				// The snapshot is copied into the existing data object, so references to it held
				// by panels and dialogs stay valid.
				MainData.Copy(UndoData[UndoData.UndoActionIndex].mainData, mainData);
				ReadFromDataStructure();
			}

			UpdateUndoControls();
			// send new data structure to street view
			aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
		}

		/// <summary>
		/// Steps forward one snapshot when one exists beyond the current index, then always redraws
		/// like Undo.
		/// </summary>
		private void Redo()
		{
			if (UndoData.UndoActionIndex < UndoData.Count - 1)
			{
				// there are steps to redo - do it
				UndoData.UndoActionIndex++;
				MainData.Copy(UndoData[UndoData.UndoActionIndex].mainData, mainData);
				ReadFromDataStructure();
			}

			UpdateUndoControls();
			// send new data structure to street view
			aStreetDiagramControl.Draw(mainData[0], mainData.ShadingTypes);
		}

		/// <summary>
		/// Empties the undo history.
		/// </summary>
		private void ClearUndoStructure()
		{
			UndoData.Reset();
		}

		/// <summary>
		/// Undo is enabled above index 0 and redo below the last snapshot; with three snapshots at
		/// index 2, undo is on and redo is off. The toolbar buttons mirror the menu items.
		/// </summary>
		private void UpdateUndoControls()
		{
			mnu_edit_undo.Enabled = UndoData.UndoActionIndex > 0;
			mnu_edit_redo.Enabled = UndoData.UndoActionIndex < UndoData.Count - 1;
			mnu_toolbar_undo.Enabled = mnu_edit_undo.Enabled;
			mnu_toolbar_redo.Enabled = mnu_edit_redo.Enabled;
		}
		#endregion

		//-------------------------------------------------------
		#endregion
		//-------------------------------------------------------

		private void frmSSPMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Same save prompt as loading and clearing; Cancel, or a cancelled or failed save,
			// keeps the window open through e.Cancel.
			if (NorroDor.Configuration.Configuration.Instance.RunTimeSettings.LoadedFileModified)
			{
                DialogResult saveCurrentFileBeforeNewResult = MessageBox.Show(this, "Input modified since last save.\r\nSave changes?", "NorroDor - save changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (saveCurrentFileBeforeNewResult == DialogResult.Cancel)
				{
					// canceling input clear won't happen either
					e.Cancel = true;
					return;
				}
				if (saveCurrentFileBeforeNewResult == DialogResult.Yes)
				{
					if (!SaveInput())
					{
						// canceling save canceles the new input as well
						e.Cancel = true;
						return;
					}
				}
			}

			// save configuration data
			NorroDor.Configuration.Configuration.Instance.AppearanceSettings.isMaximized.Value = (this.WindowState == FormWindowState.Maximized);
			// Maximized state and dock panel sizes are captured here, while window width and
			// height were stored on each ResizeEnd.
			NorroDor.Configuration.Configuration.Instance.AppearanceSettings.LeftPanelWidth.Value = this.dockPanelInput.Width;
			NorroDor.Configuration.Configuration.Instance.AppearanceSettings.BottomPanelHeight.Value = this.dockPanelOutput.Height;

			// The configuration file is written only when closing goes ahead, so the settings
			// above and any changed preferences persist.
			NorroDor.Configuration.Configuration.Instance.SaveConfigurationFile();
		}

		/// <summary>
		/// Makes the hidden main window visible once the splash closes.
		/// </summary>
		private void frmSplash_onSplashClosing(object sender)
		{
			// make window visible after splash screen closes
			this.Visible = true;

			// enable mainform if loading of data is done, it finishes faster than splash screen delay..
			if (LoadingComplete)
			{
				// The form is enabled here only when loading already finished; otherwise Load
				// enables it when it ends.
				this.Enabled = true;
			}

			RefreshTitleBar();
		}
	}
}
