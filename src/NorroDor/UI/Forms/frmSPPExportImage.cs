/*
 * A dialog that sets an image size in inches, centimetres or pixels and then saves a rendering of
 * a street diagram control to a file or copies it to the clipboard. The size is kept in pixels in
 * PixelWidth and PixelHeight. SetDimensions shows it in the two boxes in the selected unit, and
 * GetDimensions reads the boxes back into pixels, both using the screen DPI. ReadFromDataStructure
 * must be called first: it supplies the control that GetImage renders, reads the DPI and is the
 * only place the unit, export, copy and close handlers are attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorroDor.Controls;
using NorroDor.StreetDiagram;

namespace NorroDor.UI.Forms
{
    public class frmSPPExportImage : XtraForm
    {
        /// <summary>
        /// Assigned only by ReadFromDataStructure; export and copy call GetImage on it.
        /// </summary>
        private StreetDiagramControl l_StreetDiagramControl;
        /// <summary>
        /// Screen resolution used for unit conversion; it stays 96 until ReadFromDataStructure
        /// reads the real value.
        /// </summary>
        private double DPIWidth = 96.0;
        private double DPIHeight = 96.0;
        /// <summary>
        /// Image size in pixels, kept across unit changes; the boxes show it converted into the
        /// selected unit.
        /// </summary>
        private double PixelWidth;
        private double PixelHeight;

        /// <summary>
        /// Lets LinkValueChangedEvents and UnlinkValueChangedEvents run repeatedly while each
        /// handler stays attached at most once.
        /// </summary>
        private bool isEventsLinked;

        private IContainer components;
        private PanelControl panelBottom;
        private SimpleButton cmdCancel;
        private SimpleButton cmdCopy;
        private SimpleButton cmdExport;
        private PanelControl panelFill;
        private UnitTextBox txtWidth;
        private Label label3;
        private Label label2;
        private UnitTextBox txtHeight;
        private GroupControl groupControl1;
        private RadioGroup optUnits;
        private Label lblDisplayResolution;
        private SaveFileDialog saveFileDialogImage;

        public frmSPPExportImage()
        {
            InitializeComponent();
            InitializeControls();
        }

        private void InitializeControls()
        {
            saveFileDialogImage.Filter = "PNG (*.png)|*.png|Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";
            // Index 2 is Pixels, so the defaults below need no conversion, and both the stored
            // size and the boxes start at 600 x 400.
            optUnits.SelectedIndex = 2;

            PixelWidth = txtWidth.DoubleValue = 600.0;
            PixelHeight = txtHeight.DoubleValue = 400.0;

            this.Text = "NorroDor - Export image";
        }

        public void ReadFromDataStructure(StreetDiagramControl aStreetDiagramControl)
        {
            // Detaching and then reattaching leaves one subscription of each handler, whether or
            // not this is the first call.
            UnlinkValueChangedEvents();

            l_StreetDiagramControl = aStreetDiagramControl;

            // At 144 dpi, for example, a stored width of 600 px then shows as 600 / 144 = 4.17 in.
            Graphics aGraphics = this.CreateGraphics();
            DPIWidth = aGraphics.DpiX;
            DPIHeight = aGraphics.DpiY;
            aGraphics.Dispose();
            lblDisplayResolution.Text = "Display Resolution: " + DPIWidth.ToString("#.##") + " dpi x " + DPIHeight.ToString("#.##") + " dpi.";
            // Redisplays the stored pixel size in the current unit using the newly read DPI.
            SetDimensions();

            LinkValueChangedEvents();
        }

        private void LinkValueChangedEvents()
        {
            if (isEventsLinked == true) return;

            optUnits.SelectedIndexChanged += new EventHandler(optUnits_SelectedIndexChanged);
            optUnits.Properties.Click += new EventHandler(Properties_Click);
            optUnits.Properties.KeyDown += new KeyEventHandler(Properties_KeyDown);
            cmdExport.Click += new EventHandler(cmdExport_Click);
            cmdCopy.Click += new EventHandler(cmdCopy_Click);
            cmdCancel.Click += new EventHandler(cmdCancel_Click);

            isEventsLinked = true;
        }

        private void UnlinkValueChangedEvents()
        {
            if (isEventsLinked == false) return;

            optUnits.SelectedIndexChanged -= new EventHandler(optUnits_SelectedIndexChanged);
            optUnits.Properties.Click -= new EventHandler(Properties_Click);
            optUnits.Properties.KeyDown -= new KeyEventHandler(Properties_KeyDown);
            cmdExport.Click -= new EventHandler(cmdExport_Click);
            cmdCopy.Click -= new EventHandler(cmdCopy_Click);
            cmdCancel.Click -= new EventHandler(cmdCancel_Click);

            isEventsLinked = false;
        }
        /// <summary>
        /// Stores the box values as pixels, converting with whichever unit is selected when the
        /// event fires.
        /// </summary>
        private void Properties_KeyDown(object sender, KeyEventArgs e)
        {
            GetDimensions();
        }
        private void Properties_Click(object sender, EventArgs e)
        {
            GetDimensions();
        }
        /// <summary>
        /// Shows the stored pixel size in the new unit; at 96 dpi, 600 px becomes 6.25 in or 600 x
        /// 2.54 / 96 = 15.875 cm.
        /// </summary>
        private void optUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDimensions();
        }
        /// <summary>
        /// Sizes outside 10 to 5000 pixels are rejected before the save dialog opens.
        /// </summary>
        private void cmdExport_Click(object sender, EventArgs e)
        {
            if (ValidateInput() == false)
            {
                return;
            }

            GetDimensions();

            // Open Save File As dialog
            saveFileDialogImage.FileName = "";
            if (saveFileDialogImage.ShowDialog(this) == DialogResult.OK)
            {
                // Save file
                try
                {
                    // The pixel size is truncated to int, and the format comes from the typed file
                    // extension, not from the filter the user picked.
                    using (Image anImage = l_StreetDiagramControl.GetImage((int)PixelWidth, (int)PixelHeight))
                        anImage.Save(saveFileDialogImage.FileName, GetFormatFromExtension(Path.GetExtension(saveFileDialogImage.FileName)));
                }
                catch (Exception ex)
                {
                    // Any exception from rendering or saving is reported here and the form stays
                    // open.
                    MessageBox.Show(this, "Error in file save:\r\n" + ex.Message + "\r\nSave aborted.", "NorroDor - error in file save", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            
        }

        private void cmdCopy_Click(object sender, EventArgs e)
        {
            GetDimensions();

            if (ValidateInput() == false)
            {
                return;
            }
            // The rendered image is placed on the clipboard at the same truncated pixel size used
            // for export.
            Clipboard.SetDataObject(l_StreetDiagramControl.GetImage((int)PixelWidth, (int)PixelHeight));
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Matching ignores case, and ".jpeg" also maps to JPEG. Any other extension, or none,
        /// falls back to BMP while the file keeps the name the user gave.
        /// </summary>
        private ImageFormat GetFormatFromExtension(string ImageFormatExtension)
        {
            switch (ImageFormatExtension.ToLower())
            {
                case ".bmp":
                    return ImageFormat.Bmp;
                case ".jpg":
                case ".jpeg":
                    return ImageFormat.Jpeg;
                case ".tif":
                    return ImageFormat.Tiff;
                case ".gif":
                    return ImageFormat.Gif;
                case ".png":
                    return ImageFormat.Png;
                default:
                    return ImageFormat.Bmp;
            }
        }

        /// <summary>
        /// Checks minimum width, maximum width, minimum height and maximum height in that order,
        /// and stops at the first failure, focusing its box. For example, 0.05 in at 96 dpi is 4.8
        /// px and fails the first check.
        /// </summary>
        private bool ValidateInput()
        {
            GetDimensions();

            if (PixelWidth < 10.0)
            {
                MessageBox.Show(this, "Image Width must be at least 10 pixels.");
                txtWidth.Focus();
                return false;
            }

            if (PixelWidth > 5000.0)
            {
                MessageBox.Show(this, "Image Width cannot be bigger than 5000 pixels.");
                txtWidth.Focus();
                return false;
            }

            if (PixelHeight< 10.0)
            {
                MessageBox.Show(this, "Image Height must be at least 10 pixels.");
                txtHeight.Focus();
                return false;
            }
            
            if (PixelHeight > 5000.0)
            {
                MessageBox.Show(this, "Image Height cannot be bigger than 5000 pixels.");
                txtHeight.Focus();
                return false;
            }


            return true;
        }

        /// <summary>
        /// The multiplier turns pixels into the selected unit: inches = px / dpi and cm = px x 2.54
        /// / dpi. Pixels, or any other index, keeps 1.
        /// </summary>
        private void SetDimensions()
        {
            double xUnitsMultiplier = 1.0;
            double yUnitsMultiplier = 1.0;

            if (optUnits.SelectedIndex == 0)
            {
                xUnitsMultiplier = (1.0 / DPIWidth);
                yUnitsMultiplier = (1.0 / DPIHeight);
            }
            if (optUnits.SelectedIndex == 1)
            {
                xUnitsMultiplier = (2.54 / DPIWidth);
                yUnitsMultiplier = (2.54 / DPIHeight);
            }

            txtWidth.DoubleValue = PixelWidth * xUnitsMultiplier;
            txtHeight.DoubleValue = PixelHeight * yUnitsMultiplier;
        }

        /// <summary>
        /// Inverse of SetDimensions, dividing by the same multiplier. For example, 3 cm at 96 dpi
        /// gives 3 / (2.54 / 96) = 113.39 px, which export truncates to 113.
        /// </summary>
        private void GetDimensions()
        {
            double xUnitsMultiplier = 1.0;
            double yUnitsMultiplier = 1.0;

            if (optUnits.SelectedIndex == 0)
            {
                xUnitsMultiplier = (1.0 / DPIWidth);
                yUnitsMultiplier = (1.0 / DPIHeight);
            }
            if (optUnits.SelectedIndex == 1)
            {
                xUnitsMultiplier = (2.54 / DPIWidth);
                yUnitsMultiplier = (2.54 / DPIHeight);
            }

            PixelWidth = txtWidth.DoubleValue / xUnitsMultiplier;
            PixelHeight = txtHeight.DoubleValue / yUnitsMultiplier;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The radio items are added in the order Inches, Cm, Pixels, which must match indexes 0, 1
        /// and 2 as tested in SetDimensions and GetDimensions. cmdCancel is the form's CancelButton
        /// with DialogResult.Cancel, so Esc closes the form when it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSPPExportImage));
            this.panelBottom = new PanelControl();
            this.cmdCancel = new SimpleButton();
            this.cmdCopy = new SimpleButton();
            this.cmdExport = new SimpleButton();
            this.panelFill = new PanelControl();
            this.lblDisplayResolution = new Label();
            this.groupControl1 = new GroupControl();
            this.optUnits = new RadioGroup();
            this.txtHeight = new UnitTextBox();
            this.txtWidth = new UnitTextBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.saveFileDialogImage = new SaveFileDialog();
            ((ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((ISupportInitialize)(this.panelFill)).BeginInit();
            this.panelFill.SuspendLayout();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.optUnits.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.cmdCancel);
            this.panelBottom.Controls.Add(this.cmdCopy);
            this.panelBottom.Controls.Add(this.cmdExport);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Location = new Point(0, 117);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(304, 39);
            this.panelBottom.TabIndex = 1;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(6, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(64, 24);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "&Close";
            // 
            // cmdCopy
            // 
            this.cmdCopy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdCopy.Location = new Point(78, 8);
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.Size = new Size(106, 24);
            this.cmdCopy.TabIndex = 1;
            this.cmdCopy.Text = "&Copy to Clipboard";
            // 
            // cmdExport
            // 
            this.cmdExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdExport.Location = new Point(192, 8);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new Size(104, 24);
            this.cmdExport.TabIndex = 0;
            this.cmdExport.Text = "&Export to File...";
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.lblDisplayResolution);
            this.panelFill.Controls.Add(this.groupControl1);
            this.panelFill.Controls.Add(this.txtHeight);
            this.panelFill.Controls.Add(this.txtWidth);
            this.panelFill.Controls.Add(this.label3);
            this.panelFill.Controls.Add(this.label2);
            this.panelFill.Dock = DockStyle.Fill;
            this.panelFill.Location = new Point(0, 0);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new Size(304, 117);
            this.panelFill.TabIndex = 2;
            // 
            // lblDisplayResolution
            // 
            this.lblDisplayResolution.AutoSize = true;
            this.lblDisplayResolution.BackColor = Color.Transparent;
            this.lblDisplayResolution.Location = new Point(8, 96);
            this.lblDisplayResolution.Name = "lblDisplayResolution";
            this.lblDisplayResolution.Size = new Size(101, 13);
            this.lblDisplayResolution.TabIndex = 7;
            this.lblDisplayResolution.Text = "Display Resolution: ";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.optUnits);
            this.groupControl1.Location = new Point(8, 32);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(288, 56);
            this.groupControl1.TabIndex = 6;
            this.groupControl1.Text = "Units";
            // 
            // optUnits
            // 
            this.optUnits.Dock = DockStyle.Fill;
            this.optUnits.Location = new Point(2, 23);
            this.optUnits.Name = "optUnits";
            this.optUnits.Properties.Appearance.BackColor = Color.Transparent;
            this.optUnits.Properties.Appearance.Options.UseBackColor = true;
            this.optUnits.Properties.BorderStyle = BorderStyles.NoBorder;
            this.optUnits.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(null, "Inches"),
                new RadioGroupItem(null, "Cm"),
                new RadioGroupItem(null, "Pixels")});
            this.optUnits.Size = new Size(284, 31);
            this.optUnits.TabIndex = 7;
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new Point(176, 8);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new Size(64, 21);
            this.txtHeight.TabIndex = 5;
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new Point(56, 8);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new Size(64, 21);
            this.txtWidth.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(128, 12);
            this.label3.Name = "label3";
            this.label3.Size = new Size(38, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Height";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(8, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(35, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Width";
            // 
            // saveFileDialogImage
            // 
            this.saveFileDialogImage.Title = "NorroDor - Save Image";
            // 
            // frmSPPExportImage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(304, 156);
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((Icon)(resources.GetObject("frmSPPExportImage.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSPPExportImage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmSPPExportImage";
            ((ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            ((ISupportInitialize)(this.panelFill)).EndInit();
            this.panelFill.ResumeLayout(false);
            this.panelFill.PerformLayout();
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.optUnits.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
