/*
 * Copies the sun position, the location and time used for the sun, and the shadow settings between
 * a RouteData and this panel's editors, with one field per control in both directions.
 */
using NorroDor.DataStructures;
using System.Windows.Forms;

namespace NorroDor.UI.Panels.Options
{
    public partial class panelOptionsSunShadow : UserControl
    {
        public panelOptionsSunShadow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills each editor from the matching RouteData field, in the same field order that
        /// WriteToDataStructure uses to write them back.
        /// </summary>
        public void ReadFromDataStructure(RouteData aRouteData)
        {
            txtSunAzimuth.DoubleValue = aRouteData.SunAzimuth;
            txtSunAltitude.DoubleValue = aRouteData.SunAltitude;
            txtLocationName.Text = aRouteData.SunLocationName;
            txtLatitude.DoubleValue = aRouteData.SunLatitude;
            txtLongitude.DoubleValue = aRouteData.SunLongitude;
            txtGMToffset.DoubleValue = aRouteData.SunGMToffset;
            dtpLocationDateTime.Value = aRouteData.SunLocationDateTime;
            txtShadowColor.Color = aRouteData.ShadowColor;
            chkShowShadow.Checked = aRouteData.isShowShadow;
        }

        public void WriteToDataStructure(RouteData aRouteData)
        {
            // The editors' values are narrowed to float here, so a value entered with more digits
            // than a float keeps comes back rounded on the next read.
            aRouteData.SunAzimuth = (float)txtSunAzimuth.DoubleValue;
            aRouteData.SunAltitude = (float)txtSunAltitude.DoubleValue;
            aRouteData.SunLocationName = txtLocationName.Text;
            aRouteData.SunLatitude = (float)txtLatitude.DoubleValue;
            aRouteData.SunLongitude = (float)txtLongitude.DoubleValue;
            aRouteData.SunGMToffset = (float)txtGMToffset.DoubleValue;
            aRouteData.SunLocationDateTime = dtpLocationDateTime.Value;
            aRouteData.ShadowColor = txtShadowColor.Color;
            aRouteData.isShowShadow = chkShowShadow.Checked;
        }
    }
}
