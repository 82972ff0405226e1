/*
 * An options panel for advanced settings: appearance style, driving side, starting with a default
 * street, the numeric label format and where the configuration file is kept. ReadFromDataStructure
 * fills the controls from the route data and the Configuration singleton with the change handlers
 * detached, then attaches them. WriteToDataStructure copies the control values back and then calls
 * SetConfigurationFileLocation. A style change is written to configuration at once and announced
 * through NotifyConfigurationChange. The three defaults buttons only raise events, so subscribers
 * do the actual work.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorroDor.Configuration;
using DevExpress.XtraEditors;
using NorroDor.DataStructures;
using static NorroDor.Configuration.Configuration;

namespace NorroDor.UI.Panels.Options
{
	using Configuration = NorroDor.Configuration.Configuration;

    public class panelOptionsAdvanced : UserControl
	{
		#region Public Events

        /// <summary>
        /// None of the three delegates has parameters, so a subscriber must read any settings it
        /// needs itself.
        /// </summary>
        public delegate void SetDefaultsRequested();
        /// <summary>
        /// Occurs when the user has requested to save the current settings as the default settings
        /// </summary>
		public event SetDefaultsRequested onSetDefaultsRequested;

        public delegate void GetDefaultsRequested();
        /// <summary>
        /// Occurs when the user has requested to refresh the current settings from the default settings
        /// </summary>
		public event GetDefaultsRequested onGetDefaultsRequested;

        public delegate void ResetDefaultsRequested();
		/// <summary>
		/// Occurs when the user has requested to reset the default settings to their original installation setup
		/// </summary>
		public event ResetDefaultsRequested onResetDefaultsRequested;
		#endregion

		#region Class Methods
		public panelOptionsAdvanced()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Set the items for the styles combo box
			this.cboStyles.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// Clearing first means the style list holds exactly the built-in styles followed by
			// one entry per registered skin.
			this.cboStyles.Properties.Items.Clear();
			this.cboStyles.Properties.Items.Add("Default");
			this.cboStyles.Properties.Items.Add("WindowsXP");
			this.cboStyles.Properties.Items.Add("Flat  ");
			this.cboStyles.Properties.Items.Add("Office2003");
			this.cboStyles.Properties.Items.Add("Style3D");
			this.cboStyles.Properties.Items.Add("UltraFlat");
			// A skin entry is the skin name prefixed with "Skin: ", and that whole text is what
			// the selection handler stores in AppearanceStyle.
			foreach (DevExpress.Skins.SkinContainer sk in DevExpress.Skins.SkinManager.Default.Skins)
			{
				this.cboStyles.Properties.Items.Add("Skin: " + sk.SkinName);
			}

			// Add the labels to the format combo box
			this.cboLabelFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// These are .NET custom numeric format strings. For example, "0.##" shows 3.14159 as
			// "3.14" and 2 as "2", while "0.00" shows 2 as "2.00".
			cboLabelFormat.Properties.Items.Add("0.##");
			cboLabelFormat.Properties.Items.Add("0.#");
			cboLabelFormat.Properties.Items.Add("0");
			cboLabelFormat.Properties.Items.Add("0.###");
			cboLabelFormat.Properties.Items.Add("0.####");
			cboLabelFormat.Properties.Items.Add("0.#####");
			cboLabelFormat.Properties.Items.Add("#");
			cboLabelFormat.Properties.Items.Add("#.#");
			cboLabelFormat.Properties.Items.Add("#.##");
			cboLabelFormat.Properties.Items.Add("#.###");
			cboLabelFormat.Properties.Items.Add("#.####");
			cboLabelFormat.Properties.Items.Add("#.#####");
			cboLabelFormat.Properties.Items.Add("0");
			cboLabelFormat.Properties.Items.Add("0.0");
			cboLabelFormat.Properties.Items.Add("0.00");
			cboLabelFormat.Properties.Items.Add("0.000");
			cboLabelFormat.Properties.Items.Add("0.0000");
			cboLabelFormat.Properties.Items.Add("0.00000");
		}
		#endregion

		#region Events

		/// <summary>
		/// This is called only at the end of ReadFromDataStructure, so style changes and the Browse
		/// button do nothing until that method has run once.
		/// </summary>
		private void LinkValueChangedEvents()
		{
			//**************************************************************
			// Appearance
			//**************************************************************
			this.cboStyles.SelectedIndexChanged += new System.EventHandler(this.cboStyles_SelectedIndexChanged);
			cmdBrowse.Click += cmdBrowse_Click;
		}

		/// <summary>
		/// Detaching before controls are filled stops ReadFromDataStructure from setting cboStyles
		/// and triggering a configuration write and broadcast. Pairing it with the link call also
		/// keeps handlers from stacking when Read is called again.
		/// </summary>
		private void UnlinkValueChangedEvents()
		{
			//**************************************************************
			// Appearance
			//**************************************************************
			this.cboStyles.SelectedIndexChanged -= new System.EventHandler(this.cboStyles_SelectedIndexChanged);
			cmdBrowse.Click -= cmdBrowse_Click;
		}

		private void cmdSetDefaults_Click(object sender, EventArgs e)
		{
			// If no one has subscribed, clicking the button does nothing.
			onSetDefaultsRequested?.Invoke();
		}

		private void cmdGetDefaults_Click(object sender, EventArgs e)
		{
			onGetDefaultsRequested?.Invoke();
		}

		private void cmdResetDefaults_Click(object sender, EventArgs e)
		{
			onResetDefaultsRequested?.Invoke();
		}

		/// <summary>
		/// This writes configuration directly rather than waiting for WriteToDataStructure, so a
		/// style choice takes effect even if the dialog's other changes are never written.
		/// </summary>
		private void cboStyles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Store the new value
			Configuration.Instance.AppearanceSettings.AppearanceStyle.Value = cboStyles.Text;

			// Notify listeners that the config setting was changed so the current session can update all settings
			Configuration.Instance.NotifyConfigurationChange("AppearanceStyle", this.cboStyles.Text);
		}

		private void cmdBrowse_Click(object sender, EventArgs e)
		{
			// On Cancel the text box keeps its previous path. The chosen folder only reaches
			// configuration when WriteToDataStructure stores txtCustomDir.Text.
			if (folderBrowserDialogConfig.ShowDialog() == DialogResult.OK)
			{
				txtCustomDir.Text = folderBrowserDialogConfig.SelectedPath;
			}
		}
		#endregion

		#region Public Methods

		public void ReadFromDataStructure(RouteData aRouteData)
		{
			UnlinkValueChangedEvents();

			// Appearance
			this.cboStyles.Text = Configuration.Instance.AppearanceSettings.AppearanceStyle.StringValue;

			// Index 0 is the "Left Side" item of optDrivingDirection and index 1 is "Right Side".
			// WriteToDataStructure relies on the same order.
			if (aRouteData.isDrivingOnLeft == true)
			{
				optDrivingDirection.SelectedIndex = 0; // option button 1
			}
			else
			{
				optDrivingDirection.SelectedIndex = 1; // option button 2
			}
			chkStartWithDefaultStreet.Checked = Configuration.Instance.RunTimeSettings.StartWithDefaultStreet.BoolValue;
			cboLabelFormat.Text                        = Configuration.Instance.RunTimeSettings.DrawingLabelFormat.StringValue;

			// Set the values in the configuration directory radio buttons
			if (Configuration.Instance.iConfigurationFileLocation == (int)ConfigurationFileLocation.CustomDirectory)
			{
				optCustom.Checked = true;
			}
			else if (Configuration.Instance.iConfigurationFileLocation == (int)ConfigurationFileLocation.ApplicationData)
			{
				optApplicationDataDirectory.Checked = true;
			}
			else
			{
				// Any stored location other than CustomDirectory or ApplicationData falls through
				// to the NorroDor directory button.
				optCityCADDirectory.Checked = true;
			}

			// Set the values in the directory text fields

			// NorroDor directory
			txtCityCADDir.Text = Application.StartupPath;

			// Strip the last folder from the end of UserAppDataPath
			string sAppDataDir = "";
			// UserAppDataPath ends in a version folder, so the last segment is dropped. For
			// example, C:\A\B\C becomes C:\A\B. A path of two or fewer parts leaves the box empty.
			string[] app_data_dir_parts = Application.UserAppDataPath.Split('\\');
			if (app_data_dir_parts.Length > 2)
			{
				// Removed the last item from the path and then join the parts back together
				sAppDataDir = String.Join(@"\", app_data_dir_parts, 0, app_data_dir_parts.Length - 1);
			}
			txtAppDataDir.Text = sAppDataDir;

			// Set the custom directory named to the most recent value. 
			txtCustomDir.Text = Configuration.Instance.sConfigurationFilePath;
		    
			LinkValueChangedEvents();
		}

		/// <summary>
		/// This only reads controls, so no handlers need detaching. It updates both the route data
		/// and the shared Configuration instance.
		/// </summary>
		public void WriteToDataStructure(RouteData aRouteData)
		{
			// Index 1, or -1 when nothing is selected, both give driving on the right.
			aRouteData.isDrivingOnLeft                        = optDrivingDirection.SelectedIndex == 0;
			Configuration.Instance.RunTimeSettings.StartWithDefaultStreet.Value    = chkStartWithDefaultStreet.Checked;
			Configuration.Instance.RunTimeSettings.DrawingLabelFormat.Value         = cboLabelFormat.Text;

			// Configuration file location
			if (optCityCADDirectory.Checked == true)
			{
				// The NorroDor directory button maps to StreetscapeDirectory. The ifs are
				// independent, and if no button is checked the stored location is left unchanged.
				Configuration.Instance.iConfigurationFileLocation = (int)ConfigurationFileLocation.StreetscapeDirectory;
			}
			if (optApplicationDataDirectory.Checked == true)
			{
				Configuration.Instance.iConfigurationFileLocation = (int)ConfigurationFileLocation.ApplicationData;
			}
			if (optCustom.Checked == true)
			{
				Configuration.Instance.iConfigurationFileLocation = (int)ConfigurationFileLocation.CustomDirectory;
			}
			// The custom path is stored whichever location is chosen, so it is kept for later use.
			Configuration.Instance.sConfigurationFilePath = txtCustomDir.Text;
			// This is called last so it sees both the location and the path set just above.
			Configuration.Instance.SetConfigurationFileLocation();
		}
		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private IContainer components;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private DevExpress.XtraEditors.SimpleButton cmdResetDefaults;
		private DevExpress.XtraEditors.SimpleButton cmdSetDefaults;
		private DevExpress.XtraEditors.SimpleButton cmdGetDefaults;
		/// <summary>
		/// The items are "Left Side" then "Right Side", laid out in two columns.
		/// </summary>
		private DevExpress.XtraEditors.RadioGroup optDrivingDirection;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.ComboBoxEdit cboStyles;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.CheckEdit chkStartWithDefaultStreet;
		private DevExpress.XtraEditors.ComboBoxEdit cboLabelFormat;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtCustomDir;
		private System.Windows.Forms.TextBox txtAppDataDir;
		private System.Windows.Forms.TextBox txtCityCADDir;
		private System.Windows.Forms.Button cmdBrowse;
		private System.Windows.Forms.RadioButton optCustom;
		private System.Windows.Forms.RadioButton optApplicationDataDirectory;
		private System.Windows.Forms.RadioButton optCityCADDirectory;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// This dialog is shown only by the Browse handler.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogConfig;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(panelOptionsAdvanced));
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.txtCustomDir = new System.Windows.Forms.TextBox();
			this.txtAppDataDir = new System.Windows.Forms.TextBox();
			this.txtCityCADDir = new System.Windows.Forms.TextBox();
			this.cmdBrowse = new System.Windows.Forms.Button();
			this.optCustom = new System.Windows.Forms.RadioButton();
			this.optApplicationDataDirectory = new System.Windows.Forms.RadioButton();
			this.optCityCADDirectory = new System.Windows.Forms.RadioButton();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cboLabelFormat = new DevExpress.XtraEditors.ComboBoxEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.chkStartWithDefaultStreet = new DevExpress.XtraEditors.CheckEdit();
			this.optDrivingDirection = new DevExpress.XtraEditors.RadioGroup();
			this.label2 = new System.Windows.Forms.Label();
			this.cboStyles = new DevExpress.XtraEditors.ComboBoxEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.cmdResetDefaults = new DevExpress.XtraEditors.SimpleButton();
			this.cmdSetDefaults = new DevExpress.XtraEditors.SimpleButton();
			this.cmdGetDefaults = new DevExpress.XtraEditors.SimpleButton();
			this.folderBrowserDialogConfig = new System.Windows.Forms.FolderBrowserDialog();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboLabelFormat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkStartWithDefaultStreet.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optDrivingDirection.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboStyles.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.txtCustomDir);
			this.groupControl1.Controls.Add(this.txtAppDataDir);
			this.groupControl1.Controls.Add(this.txtCityCADDir);
			this.groupControl1.Controls.Add(this.cmdBrowse);
			this.groupControl1.Controls.Add(this.optCustom);
			this.groupControl1.Controls.Add(this.optApplicationDataDirectory);
			this.groupControl1.Controls.Add(this.optCityCADDirectory);
			this.groupControl1.Controls.Add(this.label6);
			this.groupControl1.Controls.Add(this.label5);
			this.groupControl1.Controls.Add(this.label4);
			this.groupControl1.Controls.Add(this.cboLabelFormat);
			this.groupControl1.Controls.Add(this.label3);
			this.groupControl1.Controls.Add(this.chkStartWithDefaultStreet);
			this.groupControl1.Controls.Add(this.optDrivingDirection);
			this.groupControl1.Controls.Add(this.label2);
			this.groupControl1.Controls.Add(this.cboStyles);
			this.groupControl1.Controls.Add(this.label1);
			this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupControl1.Location = new System.Drawing.Point(0, 0);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(632, 328);
			this.groupControl1.TabIndex = 36;
			this.groupControl1.Text = "Advanced Settings";
			// 
			// txtCustomDir
			// 
			this.txtCustomDir.Location = new System.Drawing.Point(40, 296);
			this.txtCustomDir.Name = "txtCustomDir";
			this.txtCustomDir.ReadOnly = true;
			this.txtCustomDir.Size = new System.Drawing.Size(416, 21);
			this.txtCustomDir.TabIndex = 99;
			// 
			// txtAppDataDir
			// 
			this.txtAppDataDir.Location = new System.Drawing.Point(40, 256);
			this.txtAppDataDir.Name = "txtAppDataDir";
			this.txtAppDataDir.ReadOnly = true;
			this.txtAppDataDir.Size = new System.Drawing.Size(416, 21);
			this.txtAppDataDir.TabIndex = 98;
			// 
			// txtCityCADDir
			// 
			this.txtCityCADDir.Location = new System.Drawing.Point(40, 216);
			this.txtCityCADDir.Name = "txtCityCADDir";
			this.txtCityCADDir.ReadOnly = true;
			this.txtCityCADDir.Size = new System.Drawing.Size(416, 21);
			this.txtCityCADDir.TabIndex = 97;
			// 
			// cmdBrowse
			// 
			this.cmdBrowse.Location = new System.Drawing.Point(456, 295);
			this.cmdBrowse.Name = "cmdBrowse";
			this.cmdBrowse.Size = new System.Drawing.Size(96, 22);
			this.cmdBrowse.TabIndex = 96;
			this.cmdBrowse.Text = "Browse...";
			this.cmdBrowse.UseVisualStyleBackColor = true;
			// 
			// optCustom
			// 
			this.optCustom.AutoSize = true;
			this.optCustom.Location = new System.Drawing.Point(24, 280);
			this.optCustom.Name = "optCustom";
			this.optCustom.Size = new System.Drawing.Size(65, 17);
			this.optCustom.TabIndex = 95;
			this.optCustom.Text = "Custom:";
			this.optCustom.UseVisualStyleBackColor = true;
			// 
			// optApplicationDataDirectory
			// 
			this.optApplicationDataDirectory.AutoSize = true;
			this.optApplicationDataDirectory.Checked = true;
			this.optApplicationDataDirectory.Location = new System.Drawing.Point(24, 240);
			this.optApplicationDataDirectory.Name = "optApplicationDataDirectory";
			this.optApplicationDataDirectory.Size = new System.Drawing.Size(196, 17);
			this.optApplicationDataDirectory.TabIndex = 94;
			this.optApplicationDataDirectory.TabStop = true;
			this.optApplicationDataDirectory.Text = "Application Data Directory (Default)";
			this.optApplicationDataDirectory.UseVisualStyleBackColor = true;
			// 
			// optCityCADDirectory
			// 
			this.optCityCADDirectory.AutoSize = true;
			this.optCityCADDirectory.Location = new System.Drawing.Point(24, 200);
			this.optCityCADDirectory.Name = "optCityCADDirectory";
			this.optCityCADDirectory.Size = new System.Drawing.Size(146, 17);
			this.optCityCADDirectory.TabIndex = 93;
			this.optCityCADDirectory.Text = "NorroDor Directory";
			this.optCityCADDirectory.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.Image = ((System.Drawing.Image)(resources.GetObject("label6.Image")));
			this.label6.Location = new System.Drawing.Point(16, 170);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(24, 24);
			this.label6.TabIndex = 92;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(40, 176);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(519, 13);
			this.label5.TabIndex = 91;
			this.label5.Text = "Configuration file NorroDor.Config.xml should be located in a directory you have write permission to.";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(16, 152);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(132, 13);
			this.label4.TabIndex = 90;
			this.label4.Text = "Configuration File Location";
			// 
			// cboLabelFormat
			// 
			this.cboLabelFormat.Location = new System.Drawing.Point(144, 108);
			this.cboLabelFormat.Name = "cboLabelFormat";
			this.cboLabelFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboLabelFormat.Size = new System.Drawing.Size(152, 20);
			this.cboLabelFormat.TabIndex = 11;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(16, 112);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(118, 13);
			this.label3.TabIndex = 10;
			this.label3.Text = "Numerical Label Format";
			// 
			// chkStartWithDefaultStreet
			// 
			this.chkStartWithDefaultStreet.EditValue = true;
			this.chkStartWithDefaultStreet.Location = new System.Drawing.Point(16, 80);
			this.chkStartWithDefaultStreet.Name = "chkStartWithDefaultStreet";
			this.chkStartWithDefaultStreet.Properties.Caption = "Start With Default Street";
			this.chkStartWithDefaultStreet.Size = new System.Drawing.Size(256, 17);
			this.chkStartWithDefaultStreet.TabIndex = 9;
			// 
			// optDrivingDirection
			// 
			this.optDrivingDirection.Location = new System.Drawing.Point(136, 48);
			this.optDrivingDirection.Name = "optDrivingDirection";
			this.optDrivingDirection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.optDrivingDirection.Properties.Appearance.Options.UseBackColor = true;
			this.optDrivingDirection.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.optDrivingDirection.Properties.Columns = 2;
			this.optDrivingDirection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Left Side"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Right Side")});
			this.optDrivingDirection.Size = new System.Drawing.Size(160, 24);
			this.optDrivingDirection.TabIndex = 8;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(14, 54);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "Driving on:";
			// 
			// cboStyles
			// 
			this.cboStyles.Location = new System.Drawing.Point(144, 24);
			this.cboStyles.Name = "cboStyles";
			this.cboStyles.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboStyles.Size = new System.Drawing.Size(152, 20);
			this.cboStyles.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(14, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(97, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "Appearance Styles";
			// 
			// groupControl3
			// 
			this.groupControl3.Controls.Add(this.label26);
			this.groupControl3.Controls.Add(this.label25);
			this.groupControl3.Controls.Add(this.label24);
			this.groupControl3.Controls.Add(this.cmdResetDefaults);
			this.groupControl3.Controls.Add(this.cmdSetDefaults);
			this.groupControl3.Controls.Add(this.cmdGetDefaults);
			this.groupControl3.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupControl3.Location = new System.Drawing.Point(0, 328);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(632, 120);
			this.groupControl3.TabIndex = 37;
			this.groupControl3.Text = "Save/retrieve/reset all settings";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.BackColor = System.Drawing.Color.Transparent;
			this.label26.Location = new System.Drawing.Point(88, 94);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(264, 13);
			this.label26.TabIndex = 6;
			this.label26.Text = "Reset all settings to original installation default values";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.BackColor = System.Drawing.Color.Transparent;
			this.label25.Location = new System.Drawing.Point(88, 62);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(246, 13);
			this.label25.TabIndex = 5;
			this.label25.Text = "Retrieve all program defaults and apply to this file";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.BackColor = System.Drawing.Color.Transparent;
			this.label24.Location = new System.Drawing.Point(88, 30);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(461, 13);
			this.label24.TabIndex = 4;
			this.label24.Text = "Save all current settings as program defaults (all new files created will then use these settings)";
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
			// panelOptionsAdvanced
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupControl3);
			this.Controls.Add(this.groupControl1);
			this.Name = "panelOptionsAdvanced";
			this.Size = new System.Drawing.Size(632, 453);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboLabelFormat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkStartWithDefaultStreet.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optDrivingDirection.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboStyles.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			this.ResumeLayout(false);
		}

        #endregion
    }
}
