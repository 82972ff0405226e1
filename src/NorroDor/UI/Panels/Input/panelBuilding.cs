using NorroDor.DataStructures;
using NorroDor.Units;
using System;
using System.Windows.Forms;

namespace NorroDor.UI.Panels.Input
{
    public partial class panelBuilding : UserControl
    {
        private Boolean isEventsLinked = false;
        private ImageList imgListShadings;

        public delegate void ValueChanged(object sender);
        public event ValueChanged onValueChanged;

        public delegate float RequestLength();
        public event RequestLength onRequestLength;

        public delegate void RequestMirror();
        public event RequestMirror onRequestMirror;

        public panelBuilding()
        {
            InitializeComponent();
        }

        private void LinkValueChangedEvents()
        {
            if (isEventsLinked)
            {
                return;
            }
            txtName.TextChanged += new EventHandler(NotifyValueChanged);
            txtDepth.onValueChanged += new NorroDor.Controls.UnitTextBox.ValueChanged(NotifyValueChanged);
            txtHeight.onValueChanged += new NorroDor.Controls.UnitTextBox.ValueChanged(NotifyValueChanged);
            txtOffset.onValueChanged += new NorroDor.Controls.UnitTextBox.ValueChanged(NotifyValueChanged);
            txtColor.ColorChanged += NotifyValueChanged;
            cboShading.SelectedIndexChanged += NotifyValueChanged;
            txtEntrances.onValueChanged += new NorroDor.Controls.UnitTextBox.ValueChanged(NotifyValueChanged);
            cboEntrances.SelectedIndexChanged += new EventHandler(cboEntrances_SelectedIndexChanged);
            isEventsLinked = true;
        }

        private void UnlinkValueChangedEvents()
        {
            if (!isEventsLinked)
            {
                return;
            }
            txtName.TextChanged -= new EventHandler(NotifyValueChanged);
            txtDepth.onValueChanged -= new NorroDor.Controls.UnitTextBox.ValueChanged(NotifyValueChanged);
            txtHeight.onValueChanged -= new NorroDor.Controls.UnitTextBox.ValueChanged(NotifyValueChanged);
            txtOffset.onValueChanged -= new NorroDor.Controls.UnitTextBox.ValueChanged(NotifyValueChanged);
            txtColor.ColorChanged -= NotifyValueChanged;
            cboShading.SelectedIndexChanged -= NotifyValueChanged;
            txtEntrances.onValueChanged -= new NorroDor.Controls.UnitTextBox.ValueChanged(NotifyValueChanged);
            cboEntrances.SelectedIndexChanged -= new EventHandler(cboEntrances_SelectedIndexChanged);
            isEventsLinked = false;
        }

        #region Event handlers

        private void NotifyValueChanged(object sender, EventArgs e)
        {
            NotifyValueChanged(sender);
        }

        private void NotifyValueChanged(object sender)
        {
            if (onValueChanged != null)
            {
                onValueChanged(this);
            }
        }

        private void cboEntrances_SelectedIndexChanged(object sender, EventArgs e)
        {
            // keep the number of entrances when switching between a total and a number per length
            float length = onRequestLength();
            if (length > 0)
            {
                if (cboEntrances.SelectedIndex == 0)
                {
                    txtEntrances.DoubleValue = txtEntrances.DoubleValue * GetLengthScale() * length;
                }
                else
                {
                    txtEntrances.DoubleValue = txtEntrances.DoubleValue / GetLengthScale() / length;
                }
            }
            NotifyValueChanged(sender);
        }

        private void cmdMirror_Click(object sender, EventArgs e)
        {
            if (onRequestMirror != null)
            {
                onRequestMirror();
            }
        }

        #endregion

        private double GetLengthScale()
        {
            return UnitService.Instance.GetMeasurement("Length").CurrentUnit.Scale;
        }

        public void WriteToDataStructure(RouteData aRouteData, bool isLeft)
        {
            float entrances = (float)txtEntrances.DoubleValue;
            if (cboEntrances.SelectedIndex == 1)
            {
                entrances = (float)(txtEntrances.DoubleValue * GetLengthScale());
            }

            if (isLeft)
            {
                aRouteData.LeftBuildingName = txtName.Text;
                aRouteData.LeftBuildingDepth = (float)txtDepth.DoubleValueSI;
                aRouteData.LeftBuildingHeight = (float)txtHeight.DoubleValueSI;
                aRouteData.LeftBuildingOffset = (float)txtOffset.DoubleValueSI;
                aRouteData.LeftBuildingColor = txtColor.Color;
                aRouteData.LeftBuildingShading = cboShading.Text;
                aRouteData.LeftEntrances = entrances;
                aRouteData.isLeftEntranceTotal = cboEntrances.SelectedIndex == 0;
            }
            else
            {
                aRouteData.RightBuildingName = txtName.Text;
                aRouteData.RightBuildingDepth = (float)txtDepth.DoubleValueSI;
                aRouteData.RightBuildingHeight = (float)txtHeight.DoubleValueSI;
                aRouteData.RightBuildingOffset = (float)txtOffset.DoubleValueSI;
                aRouteData.RightBuildingColor = txtColor.Color;
                aRouteData.RightBuildingShading = cboShading.Text;
                aRouteData.RightEntrances = entrances;
                aRouteData.isRightEntranceTotal = cboEntrances.SelectedIndex == 0;
            }
        }

        public void ReadFromDataStructure(RouteData aRouteData, MainData mainData, bool isLeft)
        {
            UnlinkValueChangedEvents();

            if (mainData != null)
            {
                imgListShadings?.Dispose();
                imgListShadings = new ImageList();
                imgListShadings.ColorDepth = ColorDepth.Depth24Bit;
                imgListShadings.ImageSize = new System.Drawing.Size(16, 16);
                imgListShadings.TransparentColor = System.Drawing.Color.White;

                for (int j = 0; j <= mainData.ShadingTypes.Count - 1; j++)
                {
                    imgListShadings.Images.Add(mainData.ShadingTypes[j].PreviewBitmap);
                }

                cboShading.Properties.SmallImages = imgListShadings;
                cboShading.Properties.LargeImages = imgListShadings;

                cboShading.Properties.BeginUpdate();
                cboShading.Properties.Items.Clear();
                for (int j = 0; j <= mainData.ShadingTypes.Count - 1; j++)
                {
                    cboShading.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(mainData.ShadingTypes[j].Name, j));
                }
                cboShading.Properties.EndUpdate();
            }

            cboEntrances.Properties.Items.Clear();
            cboEntrances.Properties.Items.Add("Total");
            cboEntrances.Properties.Items.Add("Per " + UnitService.Instance.GetMeasurement("Length").CurrentUnit.Symbol);

            float entrances;
            bool isEntranceTotal;
            if (isLeft)
            {
                txtName.Text = aRouteData.LeftBuildingName;
                txtDepth.DoubleValueSI = aRouteData.LeftBuildingDepth;
                txtHeight.DoubleValueSI = aRouteData.LeftBuildingHeight;
                txtOffset.DoubleValueSI = aRouteData.LeftBuildingOffset;
                txtColor.Color = aRouteData.LeftBuildingColor;
                cboShading.Text = aRouteData.LeftBuildingShading;
                entrances = aRouteData.LeftEntrances;
                isEntranceTotal = aRouteData.isLeftEntranceTotal;
            }
            else
            {
                txtName.Text = aRouteData.RightBuildingName;
                txtDepth.DoubleValueSI = aRouteData.RightBuildingDepth;
                txtHeight.DoubleValueSI = aRouteData.RightBuildingHeight;
                txtOffset.DoubleValueSI = aRouteData.RightBuildingOffset;
                txtColor.Color = aRouteData.RightBuildingColor;
                cboShading.Text = aRouteData.RightBuildingShading;
                entrances = aRouteData.RightEntrances;
                isEntranceTotal = aRouteData.isRightEntranceTotal;
            }

            if (isEntranceTotal)
            {
                cboEntrances.SelectedIndex = 0;
                txtEntrances.DoubleValue = entrances;
            }
            else
            {
                cboEntrances.SelectedIndex = 1;
                txtEntrances.DoubleValue = entrances / GetLengthScale();
            }

            LinkValueChangedEvents();
        }
    }
}
