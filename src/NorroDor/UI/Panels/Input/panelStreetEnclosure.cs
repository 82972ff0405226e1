/*
 * Splits the street enclosure into two tabs, each holding a panelBuilding for one side of the
 * route, with the bool argument choosing left or right values. Building changes are re-raised as
 * onValueChanged with this panel as sender, length requests are passed up through onRequestLength,
 * and mirror requests become onRequestMirror(true) from the left tab or onRequestMirror(false)
 * from the right. ReadFromDataStructure relabels the tabs from the route orientation and loads
 * both buildings with events detached.
 */
using NorroDor.DataStructures;
using System;
using System.Windows.Forms;
using NorroDor.StreetDiagram;

namespace NorroDor.UI.Panels.Input
{
    public partial class panelStreetEnclosure : UserControl
    {
        /// <summary>
        /// Makes Link and Unlink idempotent, so repeated reads never attach a handler twice.
        /// </summary>
        private Boolean isEventsLinked = false;
        private panelBuilding panelLeftBuilding;
        private panelBuilding panelRightBuilding;

        public delegate void ValueChanged(object sender);
        public event ValueChanged onValueChanged;

        public delegate void RequestMirror(Boolean isLeft);
        public event RequestMirror onRequestMirror;

        public delegate float RequestLength();
        public event RequestLength onRequestLength;

        public panelStreetEnclosure()
        {
            InitializeComponent();
            InitializePanels();
        }

        private void InitializePanels()
        {
            panelLeftBuilding = new panelBuilding();
            panelLeftBuilding.Parent = tabPageLeft;
            panelLeftBuilding.Dock = DockStyle.Fill;

            panelRightBuilding = new panelBuilding();
            panelRightBuilding.Parent = tabPageRight;
            panelRightBuilding.Dock = DockStyle.Fill;
        }

        private void LinkValueChangedEvents()
        {
            if (isEventsLinked)
            {
                return;
            }
            panelLeftBuilding.onValueChanged += new panelBuilding.ValueChanged(NotifyValueChanged);
            panelRightBuilding.onValueChanged += new panelBuilding.ValueChanged(NotifyValueChanged);
            panelRightBuilding.onRequestLength +=new panelBuilding.RequestLength(panelBuilding_onRequestLength);
            panelLeftBuilding.onRequestLength += new panelBuilding.RequestLength(panelBuilding_onRequestLength);
            panelLeftBuilding.onRequestMirror += new panelBuilding.RequestMirror(panelLeftBuilding_onRequestMirror);
            panelRightBuilding.onRequestMirror += new panelBuilding.RequestMirror(panelRightBuilding_onRequestMirror);
            isEventsLinked = true;
        }

        private void UnlinkValueChangedEvents()
        {
            if (!isEventsLinked)
            {
                return;
            }
            panelLeftBuilding.onValueChanged -= new panelBuilding.ValueChanged(NotifyValueChanged);
            panelRightBuilding.onValueChanged -= new panelBuilding.ValueChanged(NotifyValueChanged);
            panelRightBuilding.onRequestLength -= new panelBuilding.RequestLength(panelBuilding_onRequestLength);
            panelLeftBuilding.onRequestLength -= new panelBuilding.RequestLength(panelBuilding_onRequestLength);
            panelLeftBuilding.onRequestMirror -= new panelBuilding.RequestMirror(panelLeftBuilding_onRequestMirror);
            panelRightBuilding.onRequestMirror -= new panelBuilding.RequestMirror(panelRightBuilding_onRequestMirror);
            isEventsLinked = false;
        }

        private void NotifyValueChanged(object sender, EventArgs e)
        {
            NotifyValueChanged(sender);
        }

        /// <summary>
        /// The original sender is dropped; listeners always receive this panel.
        /// </summary>
        private void NotifyValueChanged (object sender)
        {
            if (onValueChanged != null)
            {
                onValueChanged(this);
            }
        }


        /// <summary>
        /// Both building panels share this handler, and onRequestLength is invoked without a null
        /// check, so an owner must subscribe before a building asks for the length; panelInput
        /// returns the route's Length.
        /// </summary>
        private float panelBuilding_onRequestLength()
        {
            return onRequestLength();
        }
        
        /// <summary>
        /// A request from the right tab passes false, meaning right-side values are copied onto the
        /// left.
        /// </summary>
        private void panelRightBuilding_onRequestMirror()
        {
           if (onRequestMirror!=null)
            {
                onRequestMirror(false);
            }
        }

        private void panelLeftBuilding_onRequestMirror()
        {
            if (onRequestMirror != null)
            {
                onRequestMirror(true);
            }
        }

        public void WriteToDataStructure(RouteData aRouteData)
        {
            panelLeftBuilding.WriteToDataStructure(aRouteData, true);
            panelRightBuilding.WriteToDataStructure(aRouteData, false);
        }

        public void ReadFromDataStructure(RouteData aRouteData, MainData mainData)
        {
            UnlinkValueChangedEvents();

            // Left is labelled from the route orientation minus 90 and right from plus 90; for
            // orientation 180 the labels are built from 90 and 270.
            tabPageLeft.Text = "Left Side (" + Utils.GetStringFromOrientation(aRouteData.Orientation - 90) + ")";
            tabPageRight.Text = "Right Side (" + Utils.GetStringFromOrientation(aRouteData.Orientation + 90) + ")";

            // The last argument selects the side, true for left and false for right, matching the
            // flags used when writing.
            panelLeftBuilding.ReadFromDataStructure(aRouteData, mainData, true);
            panelRightBuilding.ReadFromDataStructure(aRouteData, mainData, false);

            LinkValueChangedEvents();
        }
    }
}
