/*
 * Hosts the route input editor: a DevExpress nav bar whose four groups hold a general panel, a
 * street enclosure panel, a streetscape grid and a notes box. ReadFromDataStructure keeps the
 * given RouteData, fills every sub-panel with events detached, then attaches them and sizes the
 * lower groups; WriteToDataStructure copies the controls back into a RouteData. Changes from any
 * sub-panel or the notes box are funneled into the single onValueChanged event, and the street
 * enclosure's length and mirror requests are answered from the stored route. Handlers are attached
 * only by LinkValueChangedEvents, so none of them fire before the first ReadFromDataStructure.
 */
using DevExpress.XtraNavBar;
using NorroDor.DataStructures;
using System;
using System.Windows.Forms;

namespace NorroDor.UI.Panels.Input
{
    public partial class panelInput : UserControl
    {
        private panelGeneral panelGeneral;
        public panelStreetEnclosure panelStreetEnclosure;
        public panelGridInput panelGridInput;
        /// <summary>
        /// Route last passed to ReadFromDataStructure; the length and mirror handlers read and
        /// modify it directly, and they are only attached after it has been set.
        /// </summary>
        private RouteData l_RouteData;
        /// <summary>
        /// AppearanceChanged tells listeners whether a change affects appearance; notes edits pass
        /// false, every other source passes true.
        /// </summary>
        public delegate void ValueChanged(object sender, Boolean AppearanceChanged);
        public event ValueChanged onValueChanged;

        public panelInput()
        {
            InitializeComponent();
            // Sub-panels are created after the designer controls because they are parented to the
            // group containers that InitializeComponent creates.
            InitializePanels();
        }

        private void InitializePanels()
        {
            panelGeneral = new panelGeneral();
            panelGeneral.Parent = navBarGroupControlContainerGeneral;
            panelGeneral.Dock = DockStyle.Fill;

            panelStreetEnclosure = new panelStreetEnclosure();
            panelStreetEnclosure.Parent = navBarGroupControlContainerStreetEnclosure;
            panelStreetEnclosure.Dock = DockStyle.Fill;

            panelGridInput = new panelGridInput();
            panelGridInput.Parent = navBarGroupControlContainerStreetscapeElements;
            panelGridInput.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Subscriptions have no guard against repeats, so each call must come after an Unlink (or
        /// be the first call), otherwise every handler would be attached and fire twice.
        /// </summary>
        private void LinkValueChangedEvents()
        {
            panelGeneral.onValueChanged += new panelGeneral.ValueChanged(NotifyValueChanged);
            panelStreetEnclosure.onValueChanged += new panelStreetEnclosure.ValueChanged(NotifyValueChanged);
            panelStreetEnclosure.onRequestLength += new panelStreetEnclosure.RequestLength(panelStreetEnclosure_onRequestLength);
            panelStreetEnclosure.onRequestMirror += new panelStreetEnclosure.RequestMirror(panelStreetEnclosure_onRequestMirror);
            panelGridInput.onValueChanged += new panelGridInput.ValueChanged(NotifyValueChanged);
            txtNotes.TextChanged += new EventHandler(txtNotes_TextChanged);
            Resize += new System.EventHandler(this.panelInput_Resize);

            navBarInput.GroupCollapsed += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarInput_GroupCollapsed);
            navBarInput.GroupExpanded += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarInput_GroupExpanded);
        }

        /// <summary>
        /// Removing a handler that is not attached does nothing, so this can run before the first
        /// Link.
        /// </summary>
        private void UnlinkValueChangedEvents()
        {
            panelGeneral.onValueChanged -= new panelGeneral.ValueChanged(NotifyValueChanged);
            panelStreetEnclosure.onValueChanged -= new panelStreetEnclosure.ValueChanged(NotifyValueChanged);
            panelStreetEnclosure.onRequestLength -= new panelStreetEnclosure.RequestLength(panelStreetEnclosure_onRequestLength);
            panelStreetEnclosure.onRequestMirror -= new panelStreetEnclosure.RequestMirror(panelStreetEnclosure_onRequestMirror);
            panelGridInput.onValueChanged -= new panelGridInput.ValueChanged(NotifyValueChanged);
            txtNotes.TextChanged -= new EventHandler(txtNotes_TextChanged);
            Resize -= new System.EventHandler(panelInput_Resize);

            navBarInput.GroupCollapsed -= new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarInput_GroupCollapsed);
            navBarInput.GroupExpanded -= new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarInput_GroupExpanded);
        }

        private void txtNotes_TextChanged(object sender, EventArgs e)
        {
            // Notes text changes are reported with AppearanceChanged false.
            NotifyValueChanged(txtNotes, false);
        }

        /// <summary>
        /// Matches the one-argument ValueChanged delegates of the sub-panels and reports their
        /// changes with AppearanceChanged true.
        /// </summary>
        private void NotifyValueChanged(object sender)
        {
             NotifyValueChanged(sender, true);            
        }

        private void NotifyValueChanged(object sender, Boolean AppearanceChanged)
        {
            if (onValueChanged != null)
            {
                onValueChanged(sender, AppearanceChanged);
            }
        }

        private float panelStreetEnclosure_onRequestLength()
        {
            // Answers the street enclosure's length request from the stored route.
            return l_RouteData.Length;
        }

        private void panelStreetEnclosure_onRequestMirror(bool isLeft)
        {
            // isLeft true copies the left building's eight settings, from depth and height to
            // colour and shading, onto the right side; false copies right onto left.
            if (isLeft)
            {
                l_RouteData.RightBuildingDepth = l_RouteData.LeftBuildingDepth;
                l_RouteData.RightBuildingHeight = l_RouteData.LeftBuildingHeight;
                l_RouteData.RightBuildingName = l_RouteData.LeftBuildingName;
                l_RouteData.RightBuildingOffset = l_RouteData.LeftBuildingOffset;
                l_RouteData.RightEntrances = l_RouteData.LeftEntrances;
                l_RouteData.isRightEntranceTotal = l_RouteData.isLeftEntranceTotal;
                l_RouteData.RightBuildingColor = l_RouteData.LeftBuildingColor;
                l_RouteData.RightBuildingShading = l_RouteData.LeftBuildingShading;
            }
            else
            {
                l_RouteData.LeftBuildingDepth = l_RouteData.RightBuildingDepth;
                l_RouteData.LeftBuildingHeight = l_RouteData.RightBuildingHeight;
                l_RouteData.LeftBuildingName = l_RouteData.RightBuildingName;
                l_RouteData.LeftBuildingOffset = l_RouteData.RightBuildingOffset;
                l_RouteData.LeftEntrances = l_RouteData.RightEntrances;
                l_RouteData.isLeftEntranceTotal = l_RouteData.isRightEntranceTotal;
                l_RouteData.LeftBuildingColor = l_RouteData.RightBuildingColor;
                l_RouteData.LeftBuildingShading = l_RouteData.RightBuildingShading;
            }
            // The edited route is reloaded into the enclosure panel so both tabs show the mirrored
            // values, with null passed as MainData; listeners are then told with AppearanceChanged
            // true.
            panelStreetEnclosure.ReadFromDataStructure(l_RouteData, null);

            NotifyValueChanged(this);
        }

        private void navBarInput_GroupExpanded(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
        {
            UpdateSize();
        }

        private void navBarInput_GroupCollapsed(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
        {
            UpdateSize();
        }

        private void panelInput_Resize(object sender, EventArgs e)
        {
            UpdateSize();
        }

        /// <summary>
        /// Gives the streetscape and notes groups the height left over after the general and
        /// enclosure groups take theirs.
        /// </summary>
        private void UpdateSize()
        {
            // Handlers are detached while group heights are set, so any Resize or group event
            // raised by those changes does not re-enter this method.
            UnlinkValueChangedEvents();

            // 70 = padding between all four elements.
            int openHeight = Height - 70;
            if (navBarGroupGeneral.Expanded)
            {
                openHeight -= navBarGroupControlContainerGeneral.Height;
            }
            if (navBarGroupStreetEnclosure.Expanded)
            {
                openHeight -= navBarGroupControlContainerStreetEnclosure.Height;
            }

            // Worked example with both lower groups expanded: Height 900 with general (68) and
            // enclosure (183) open gives openHeight 579; 529 * .33 = 174 for notes and 529 * .66 =
            // 349 for streetscape. At the designer height 593 openHeight is 272, so the 100 and
            // 200 minimums win.
            int streetscapeHeight = 200;
            int notesHeight = 100;        
            if (navBarGroupStreetscapeElements.Expanded)
            {
                if (navBarGroupNotes.Expanded)
                {
                    notesHeight = Math.Max(notesHeight, (int)((openHeight - 50) * .33));
                    streetscapeHeight = Math.Max(streetscapeHeight, (int)((openHeight - 50) * .66));
                }
                else
                {
                    streetscapeHeight = Math.Max(streetscapeHeight, openHeight - 50);
                }
            }
            else
            {
                // With streetscape collapsed, notes takes all remaining space; its own Expanded
                // state is not checked here.
                notesHeight = Math.Max(notesHeight, openHeight - 50);
            }

            // Heights are assigned only when they differ, so an unchanged height is not set again.
            if (navBarGroupStreetscapeElements.GroupClientHeight != streetscapeHeight)
            {
                navBarGroupStreetscapeElements.GroupClientHeight = streetscapeHeight;
            }
            if (navBarGroupNotes.GroupClientHeight != notesHeight)
            {
                navBarGroupNotes.GroupClientHeight = notesHeight;
            }

            LinkValueChangedEvents();
        }

        /// <summary>
        /// Each sub-panel writes its own fields into the route; notes are copied last.
        /// </summary>
        public void WriteToDataStructure(RouteData aRouteData)
        {
            panelGeneral.WriteToDataStructure(aRouteData);
            panelStreetEnclosure.WriteToDataStructure(aRouteData);
            panelGridInput.WriteToDataStructure(aRouteData);

            aRouteData.Notes = txtNotes.Text;
        }

        /// <summary>
        /// sender is ignored; this overload only forwards the route.
        /// </summary>
        public void WriteToDataStructure(RouteData aRouteData, object sender)
        {
            WriteToDataStructure(aRouteData);
        }

        public void ReadFromDataStructure(RouteData aRouteData, MainData mainData)
        {
            // Events are detached so that filling the controls does not raise onValueChanged for
            // values that were only loaded.
            UnlinkValueChangedEvents();
            l_RouteData = aRouteData;
            
            panelGeneral.ReadFromDataStructure(aRouteData);
            panelStreetEnclosure.ReadFromDataStructure(aRouteData, mainData);
            panelGridInput.ReadFromDataStructure(aRouteData);

            txtNotes.Text = aRouteData.Notes;
            
            LinkValueChangedEvents();

            // UpdateSize detaches and relinks the handlers itself, leaving them attached once.
            UpdateSize();
        }
    }
}
