using NorroDor.DataStructures;
using System;
using System.Windows.Forms;

namespace NorroDor.UI.Panels.Input
{
    public partial class panelGeneral : UserControl
    {
        private Boolean isEventsLinked = false;

        public delegate void ValueChanged(object sender);
        public event ValueChanged onValueChanged;

        public panelGeneral()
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
            txtOrientation.onValueChanged += new NorroDor.Controls.UnitTextBox.ValueChanged(NotifyValueChanged);
            txtLength.onValueChanged += new NorroDor.Controls.UnitTextBox.ValueChanged(NotifyValueChanged);
            isEventsLinked = true;
        }

        private void UnlinkValueChangedEvents()
        {
            if (!isEventsLinked)
            {
                return;
            }
            txtName.TextChanged -= new EventHandler(NotifyValueChanged);
            txtOrientation.onValueChanged -= new NorroDor.Controls.UnitTextBox.ValueChanged(NotifyValueChanged);
            txtLength.onValueChanged -= new NorroDor.Controls.UnitTextBox.ValueChanged(NotifyValueChanged);
            isEventsLinked = false;
        }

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

        public void WriteToDataStructure(RouteData aRouteData)
        {
            aRouteData.Name = txtName.Text;
            aRouteData.Orientation = (float)txtOrientation.DoubleValue;
            aRouteData.Length = (float)txtLength.DoubleValueSI;
        }

        public void ReadFromDataStructure(RouteData aRouteData)
        {
            UnlinkValueChangedEvents();

            txtName.Text = aRouteData.Name;
            txtOrientation.DoubleValue = aRouteData.Orientation;
            txtLength.DoubleValueSI = aRouteData.Length;

            LinkValueChangedEvents();
        }
    }
}
