/*
 * Edits an ordered list of route cross-section pieces in a DevExpress tree list: each root node is
 * one section showing its type and width, and its child and grandchild rows hold level, cost,
 * appearance, trees, travel direction or parking settings, depending on the section type. The
 * public ReadFromDataStructure(RouteData) rebuilds the whole tree from the data and keeps that
 * RouteData as the source of per-type defaults. WriteToDataStructure(RouteData) clears the data
 * and rebuilds it from the rows, finding each setting by the text in the Name column. Values are
 * shown in the user's current units and stored in SI units. The hidden Index column holds each
 * root's position; add, remove, move and drag all rewrite it and then sort on it. Grid and toolbar
 * handlers are attached and detached as one group so that code-driven edits do not run the edit
 * logic, and onValueChanged reports user edits to the owner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using NorroDor.Configuration;
using NorroDor.DataStructures;
using NorroDor.Resources.Images;
using NorroDor.Resources.Sounds;
using NorroDor.Units;


namespace NorroDor.UI.Panels.Input
{
    public class panelGridInput : UserControl
    {
        /// <summary>
        /// Read-only, unfocusable editor. CustomNodeCellEdit starts every cell with it, so any cell
        /// no other rule claims (row names, most unit labels) cannot be edited.
        /// </summary>
        private RepositoryItemTextEdit txtLocked;
        /// <summary>
        /// Numeric-mask editor for editable measures. Its display format is replaced by the
        /// configuration's label format in Instance_OnConfigurationChange.
        /// </summary>
        private RepositoryItemTextEdit txtInputNumerical;
        /// <summary>
        /// Grey, read-only twin of txtInputNumerical, used for rows under a Trees or Grouping node
        /// whose value is not "Enabled".
        /// </summary>
        private RepositoryItemTextEdit txtInputNumericalDisabled;
        private RepositoryItemComboBox cboSectionType;
        private RepositoryItemComboBox cboLevel;
        private RepositoryItemComboBox cboDefaultCustom;
        private RepositoryItemComboBox cboEnabledDisabled;
        /// <summary>
        /// Holds exactly two unit symbols after the first unit refresh: item 0 is the
        /// currency-per-length symbol and item 1 the currency-per-area symbol. Throughout the file
        /// a cost row counts as per-length only when its Unit text equals item 0, so this order
        /// must be kept.
        /// </summary>
        private RepositoryItemComboBox cboPerLengthPerArea;
        private RepositoryItemComboBox cboParkingConfiguration;
        private RepositoryItemComboBox cboParkingDirection;
        private RepositoryItemComboBox cboParkingSpaces;
        private RepositoryItemComboBox cboParkingWidth;
        private RepositoryItemComboBox cboParkingDoubled;
        private RepositoryItemComboBox cboTravelDirection;
        private RepositoryItemColorEdit cboColor;
        private RepositoryItemImageComboBox cboShading;
        /// <summary>
        /// Preview images for the shading editor. Each RefreshWithShadings call disposes the old
        /// list and builds a new one.
        /// </summary>
        private ImageList imgListShadings;
        /// <summary>
        /// Bold font for root-row names. It is created on the first draw from that cell's font and
        /// reused after that.
        /// </summary>
        private Font fontBold;
        /// <summary>
        /// Cached current units, read in the constructor and again on every unit-system change.
        /// GetUnitFromNode picks one of them per row to convert between displayed and SI values.
        /// </summary>
        private Unit UnitLength;
        private Unit UnitArea;
        private Unit UnitCurrency;
        private Unit UnitCurrencyPerLength;
        private Unit UnitCurrencyPerArea;
        /// <summary>
        /// True while the grid and toolbar handlers are attached. It makes
        /// Link/UnlinkValueChangedEvents idempotent, because a second += would make every handler
        /// run twice.
        /// </summary>
        private bool ValueChangedEventsLinked;
        /// <summary>
        /// The RouteData last passed to the public ReadFromDataStructure. It supplies per-type
        /// defaults when adding sections and for Default/Custom resets, and Mirror and Flip edit it
        /// directly. It is null until that first read.
        /// </summary>
        private RouteData l_RouteData;
        private IContainer components;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem cmdBarRemove;
        private DevExpress.XtraBars.BarButtonItem cmdBarUp;
        private DevExpress.XtraBars.BarButtonItem cmdBarDown;
        private DevExpress.XtraBars.BarButtonItem cmdBarMirror;
        private DevExpress.XtraBars.BarButtonItem cmdBarAdd;
        private DevExpress.XtraBars.BarButtonItem cmdBarAddPavement;
        private DevExpress.XtraBars.BarButtonItem cmdBarAddCarriageway;
        private DevExpress.XtraBars.BarButtonItem cmdBarAddReservation;
        private DevExpress.XtraBars.BarButtonItem cmdBarAddSharedSurface;
        private DevExpress.XtraBars.BarButtonItem cmdBarAddBusLane;
        private DevExpress.XtraBars.BarButtonItem cmdBarAddCycleLane;
        private DevExpress.XtraBars.BarButtonItem cmdBarAddParking;
        private DevExpress.XtraBars.PopupMenu popupMenuAdd;
        private ImageList imageListGrid;
        private DevExpress.XtraBars.Bar barTop;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraBars.BarManager barManagerTree;
        private ImageCollection imageCollectionIcons;
        private DevExpress.XtraBars.BarButtonItem cmdBarFlip;

        /// <summary>
        /// Raised with this panel as sender after a user edit, add, remove, reorder, mirror or
        /// flip.
        /// </summary>
        public event ValueChanged onValueChanged;

        /// <summary>
        /// Section type the main Add button creates. It is updated whenever a type is picked from
        /// the Add drop-down, so pressing Add repeats the last choice.
        /// </summary>
        private RouteSectionData.RouteSectionType AddSectionType = RouteSectionData.RouteSectionType.Carriageway;
        /// <summary>
        /// The order of steps matters. InitializeComponent creates the tree and bars,
        /// InitializeGrid adds the columns that every Columns[n] index relies on, and
        /// InitializeRepositoryControls creates the editors that the two handler calls at the end
        /// write into. Grid handlers are not attached here; the first public ReadFromDataStructure
        /// attaches them.
        /// </summary>
        public panelGridInput()
        {
            InitializeComponent();


            UnitLength = UnitService.Instance.GetMeasurement("Length").CurrentUnit;
            UnitArea = UnitService.Instance.GetMeasurement("Area").CurrentUnit;
            UnitCurrency = UnitService.Instance.GetMeasurement("Currency").CurrentUnit;
            UnitCurrencyPerLength = UnitService.Instance.GetMeasurement("CurrencyPerLength").CurrentUnit;
            UnitCurrencyPerArea = UnitService.Instance.GetMeasurement("CurrencyPerArea").CurrentUnit;

            
            InitializeGrid();
            InitializeRepositoryControls();
            Resize += panelGridInput_Resize;
            UnitService.Instance.onUnitSystemChanged += Instance_onUnitSystemChanged;
            Configuration.Configuration.Instance.OnConfigurationChange += Instance_OnConfigurationChange;
            // Called directly with empty arguments so the current label format is applied once,
            // before any configuration change arrives.
            Instance_OnConfigurationChange("", "");
            // Called once so cboPerLengthPerArea receives its first two symbols and the unit
            // fields are filled.
            Instance_onUnitSystemChanged();
        }

        /// <summary>
        /// Ignores which option changed and reapplies the configured number format to both numeric
        /// editors, then redraws so existing cells pick it up.
        /// </summary>
        private void Instance_OnConfigurationChange(string NameOfOptionChanged, object NewValue)
        {
            txtInputNumericalDisabled.DisplayFormat.FormatString = Configuration.Configuration.Instance.RunTimeSettings.DrawingLabelFormat.StringValue;
            txtInputNumerical.DisplayFormat.FormatString = Configuration.Configuration.Instance.RunTimeSettings.DrawingLabelFormat.StringValue;
            treeList.Refresh();
        }

        /// <summary>
        /// Detaches the grid handlers and leaves them detached. The next RefreshUnitLabels or
        /// public ReadFromDataStructure attaches them again.
        /// </summary>
        private void Instance_onUnitSystemChanged()
        {
            UnlinkValueChangedEvents();
            cboPerLengthPerArea.Items.Add(UnitService.Instance.GetMeasurement("CurrencyPerLength").CurrentUnit.Symbol);
            cboPerLengthPerArea.Items.Add(UnitService.Instance.GetMeasurement("CurrencyPerArea").CurrentUnit.Symbol);

            // The two new symbols are appended first, and the older pair is dropped only when four
            // items exist, so exactly two remain. On the first call the list goes from 0 to 2
            // items with no removal. On a later call it goes 2 → 4, then RemoveAt(0) twice leaves
            // the new per-length and per-area symbols at items 0 and 1.
            if (cboPerLengthPerArea.Items.Count >= 4)
            {
                cboPerLengthPerArea.Items.RemoveAt(0);
                cboPerLengthPerArea.Items.RemoveAt(0);
            }

            UnitLength = UnitService.Instance.GetMeasurement("Length").CurrentUnit;
            UnitArea = UnitService.Instance.GetMeasurement("Area").CurrentUnit;
            UnitCurrency = UnitService.Instance.GetMeasurement("Currency").CurrentUnit;
            UnitCurrencyPerLength = UnitService.Instance.GetMeasurement("CurrencyPerLength").CurrentUnit;
            UnitCurrencyPerArea = UnitService.Instance.GetMeasurement("CurrencyPerArea").CurrentUnit;
        }

        /// <summary>
        /// Adds four unbound columns in the order Name, Value, Unit, Index. The rest of the class
        /// addresses them as Columns[0] to Columns[3], so this order must not change. Index is
        /// hidden (VisibleIndex -1) and holds each root's position for sorting.
        /// </summary>
        private void InitializeGrid()
        {
            var VarTreeCol1 = treeList.Columns.Add();
            VarTreeCol1.Caption = "Name";
            VarTreeCol1.FieldName = "Name";
            VarTreeCol1.VisibleIndex = 0;
            var VarTreeCol2 = treeList.Columns.Add();
            VarTreeCol2.Caption = "Value";
            VarTreeCol2.FieldName = "Value";
            VarTreeCol2.VisibleIndex = 1;
            var VarTreeCol3 = treeList.Columns.Add();
            VarTreeCol3.Caption = "Unit";
            VarTreeCol3.FieldName = "Unit";
            VarTreeCol3.VisibleIndex = 2;
            var VarTreeCol4 = treeList.Columns.Add();
            VarTreeCol4.Caption = "Index";
            VarTreeCol4.FieldName = "Index";
            VarTreeCol4.VisibleIndex = -1;

            treeList.OptionsView.ShowColumns = false;
            treeList.OptionsDragAndDrop.DragNodesMode = DragNodesMode.Single;
            // An expand delay of int.MaxValue means hovering over a collapsed node while dragging
            // never expands it. The image added here is the last one in NodeDragImages, which
            // CalcNodeDragImageIndex selects by using Count - 1.
            treeList.OptionsDragAndDrop.DragNodesExpandDelay = int.MaxValue;
            treeList.Painter.NodeDragImages.Images.Add(imageListGrid.Images[0]);
        }

        /// <summary>
        /// Builds the shared editors. CustomNodeCellEdit assigns them to cells one at a time, by
        /// row name and column.
        /// </summary>
        private void InitializeRepositoryControls()
        {
            //create objects
            txtLocked = new RepositoryItemTextEdit();
            txtLocked.ReadOnly = true;
            txtLocked.AllowFocused = false;
            txtLocked.HideSelection = true;

            txtInputNumerical = new RepositoryItemTextEdit();
            txtInputNumerical.DisplayFormat.FormatType = FormatType.Numeric;
            // "0.#" holds only until the constructor applies the configured label format.
            txtInputNumerical.DisplayFormat.FormatString = "0.#";
            txtInputNumerical.Mask.MaskType = MaskType.Numeric;



            txtInputNumericalDisabled = new RepositoryItemTextEdit();
            txtInputNumericalDisabled.Mask.MaskType = MaskType.Numeric;
            txtInputNumericalDisabled.DisplayFormat.FormatType = FormatType.Numeric;
            txtInputNumericalDisabled.DisplayFormat.FormatString = "0.#";
            txtInputNumericalDisabled.Appearance.ForeColor = Color.Gray;
            txtInputNumericalDisabled.ReadOnly = true;
            txtInputNumericalDisabled.AllowFocused = false;
            

            cboSectionType = new RepositoryItemComboBox();
            cboSectionType.TextEditStyle = TextEditStyles.DisableTextEditor; //does not allow user editing
            // Item texts come from RouteSectionTypeToString. A root's Name cell stores this text,
            // and the write and type-change paths turn it back with RouteSectionStringToType, so
            // the two conversions must round-trip.
            foreach (RouteSectionData.RouteSectionType VarType in Enum.GetValues(typeof(RouteSectionData.RouteSectionType)))
            {
                cboSectionType.Items.Add(RouteSectionData.RouteSectionTypeToString(VarType));
            }
            cboSectionType.Appearance.Font = new Font(cboSectionType.Appearance.Font, FontStyle.Bold);

            // The Level cell holds either a number or the "As Route" text. ReadFromDataStructure
            // writes "As Route" when Height is 0. On write, GetFloatValue cannot parse it and
            // returns 0, so the round trip keeps 0.
            cboLevel = new RepositoryItemComboBox();
            cboLevel.Items.Add("As Route");
            cboLevel.DisplayFormat.FormatType = FormatType.Numeric;
            cboLevel.DisplayFormat.FormatString = "0.#";
            cboLevel.Mask.MaskType = MaskType.Numeric;

            cboParkingWidth = new RepositoryItemComboBox();
            cboParkingWidth.Items.Add("Minimum");
            cboParkingWidth.DisplayFormat.FormatType = FormatType.Numeric;
            cboParkingWidth.DisplayFormat.FormatString = "0.#";
            cboParkingWidth.Mask.MaskType = MaskType.Numeric;

            // Item order carries meaning: Items[0] is read as Default and Items[1] as Custom, both
            // here and for Enabled/Disabled below.
            cboDefaultCustom = new RepositoryItemComboBox();
            cboDefaultCustom.Items.Add("Default");
            cboDefaultCustom.Items.Add("Custom");
            cboDefaultCustom.TextEditStyle = TextEditStyles.DisableTextEditor; //does not allow user editing



            cboEnabledDisabled = new RepositoryItemComboBox();
            cboEnabledDisabled.Items.Add("Enabled");
            cboEnabledDisabled.Items.Add("Disabled");
            cboEnabledDisabled.TextEditStyle = TextEditStyles.DisableTextEditor; //does not allow user editing


            cboPerLengthPerArea = new RepositoryItemComboBox();
            cboPerLengthPerArea.TextEditStyle = TextEditStyles.DisableTextEditor; //does not allow user editing


            cboParkingConfiguration = new RepositoryItemComboBox();
            cboParkingConfiguration.TextEditStyle = TextEditStyles.DisableTextEditor; //does not allow user editing
            foreach (RouteSectionData.ParkingConfigurationType VarType in Enum.GetValues(typeof(RouteSectionData.ParkingConfigurationType)))
            {
                cboParkingConfiguration.Items.Add(RouteSectionData.ParkingConfigurationTypeToString(VarType));
            }

            cboParkingDirection = new RepositoryItemComboBox();
            cboParkingDirection.TextEditStyle = TextEditStyles.DisableTextEditor; //does not allow user editing
            foreach (RouteSectionData.ParkingDirectionType VarType in Enum.GetValues(typeof(RouteSectionData.ParkingDirectionType)))
            {
                cboParkingDirection.Items.Add(RouteSectionData.ParkingDirectionTypeToString(VarType));
            }

            cboParkingDoubled = new RepositoryItemComboBox();
            cboParkingDoubled.TextEditStyle = TextEditStyles.DisableTextEditor; //does not allow user editing
            // Items[1], "Doubled", is what WriteToDataStructure maps to ParkingDoubled = true; any
            // other text means false.
            cboParkingDoubled.Items.Add("Single Row");
            cboParkingDoubled.Items.Add("Doubled");

            cboParkingSpaces = new RepositoryItemComboBox();
            cboParkingSpaces.DisplayFormat.FormatType = FormatType.Numeric;
            cboParkingSpaces.DisplayFormat.FormatString = "0.#";
            cboParkingSpaces.TextEditStyle = TextEditStyles.DisableTextEditor; //does not allow user editing
            // Fixed group sizes 1 to 20, stored as strings. WriteToDataStructure reads the chosen
            // text back with int.Parse.
            for (var I = 1; I <= 20; I++)
            {
                cboParkingSpaces.Items.Add(I.ToString());
            }

            cboTravelDirection = new RepositoryItemComboBox();
            cboTravelDirection.TextEditStyle = TextEditStyles.DisableTextEditor; //does not allow user editing
            foreach (RouteSectionData.TravelDirectionType VarType in Enum.GetValues(typeof(RouteSectionData.TravelDirectionType)))
            {
                cboTravelDirection.Items.Add(RouteSectionData.TravelDirectionTypeToString(VarType));
            }

            cboColor = new RepositoryItemColorEdit();

            // Has no items or images until RefreshWithShadings is called.
            cboShading = new RepositoryItemImageComboBox();
        }

        /// <summary>
        /// Builds a 16×16 image list from each shading's preview bitmap, then one combo item per
        /// shading that pairs its name with the image at the same position. For example, three
        /// shadings give images 0 to 2 and items (name0, 0), (name1, 1), (name2, 2). Call it again
        /// whenever the shading list changes.
        /// </summary>
        public void RefreshWithShadings(MainData mainData)
        {
            imgListShadings?.Dispose();
            imgListShadings = new ImageList();
            imgListShadings.ColorDepth = ColorDepth.Depth24Bit;
            imgListShadings.ImageSize = new Size(16, 16);
            imgListShadings.TransparentColor = Color.White;
            
            for (var I = 0; I <= mainData.ShadingTypes.Count - 1; I++)
            {
                imgListShadings.Images.Add(mainData.ShadingTypes[I].PreviewBitmap);
            }
            
            cboShading.SmallImages = imgListShadings;
            cboShading.LargeImages = imgListShadings;

            // BeginUpdate/EndUpdate wrap the clear-and-refill so the editor updates once instead
            // of per item.
            cboShading.BeginUpdate();
            cboShading.Items.Clear();
            for (var I = 0; I <= mainData.ShadingTypes.Count - 1; I++)
            {
                cboShading.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(mainData.ShadingTypes[I].Name, I)); 
            }
            cboShading.EndUpdate();
        }

        /// <summary>
        /// Attaches the drag, drawing, editing, value-change and toolbar handlers unless they are
        /// already attached. Mirror and Flip are wired once in InitializeComponent and are not part
        /// of this group.
        /// </summary>
        private void LinkValueChangedEvents()
        {
            if (ValueChangedEventsLinked == true)
            {
                return;
            }

            treeList.DragDrop += treeList_DragDrop;
            treeList.DragEnter += treeList_DragEnter;
            treeList.DragOver += treeList_DragOver;
            treeList.CalcNodeDragImageIndex += treeList_CalcNodeDragImageIndex;

            treeList.CustomNodeCellEdit += treeList_CustomNodeCellEdit;
            treeList.CustomDrawNodeCell += treeList_CustomDrawNodeCell;
            treeList.GiveFeedback += treeList_GiveFeedback;
            
            treeList.CellValueChanged += treeList_CellValueChanged;
            treeList.CellValueChanging += treeList_CellValueChanging;

            cmdBarAddParking.ItemClick += cmdBarAddParking_ItemClick;
            cmdBarAddCycleLane.ItemClick += cmdBarAddCycleLane_ItemClick;
            cmdBarAddBusLane.ItemClick += cmdBarAddBusLane_ItemClick;
            cmdBarAddSharedSurface.ItemClick += cmdBarAddSharedSurface_ItemClick;
            cmdBarAddReservation.ItemClick += cmdBarAddReservation_ItemClick;
            cmdBarAddCarriageway.ItemClick += cmdBarAddCarriageway_ItemClick;
            cmdBarAddPavement.ItemClick += cmdBarAddPavement_ItemClick;

            cmdBarAdd.ItemClick += cmdBarAdd_ItemClick;
            cmdBarRemove.ItemClick += cmdBarRemove_ItemClick;
            cmdBarUp.ItemClick += cmdBarUp_ItemClick;
            cmdBarDown.ItemClick += cmdBarDown_ItemClick;

            ValueChangedEventsLinked = true;
        }

        /// <summary>
        /// Detaches the same handlers as LinkValueChangedEvents. Callers use it around code-driven
        /// node changes so SetValue calls and rebuilds do not reach the edit logic or the toolbar
        /// commands halfway through.
        /// </summary>
        private void UnlinkValueChangedEvents()
        {
            if (ValueChangedEventsLinked == false)
            {
                return;
            }

            treeList.DragDrop -= treeList_DragDrop;
            treeList.DragEnter -= treeList_DragEnter;
            treeList.DragOver -= treeList_DragOver;

            treeList.CustomNodeCellEdit -= treeList_CustomNodeCellEdit;
            treeList.CustomDrawNodeCell -= treeList_CustomDrawNodeCell;
            treeList.GiveFeedback -= treeList_GiveFeedback;
            treeList.CalcNodeDragImageIndex -= treeList_CalcNodeDragImageIndex;

            treeList.CellValueChanged -= treeList_CellValueChanged;
            treeList.CellValueChanging -= treeList_CellValueChanging;

            cmdBarAddParking.ItemClick -= cmdBarAddParking_ItemClick;
            cmdBarAddCycleLane.ItemClick -= cmdBarAddCycleLane_ItemClick;
            cmdBarAddBusLane.ItemClick -= cmdBarAddBusLane_ItemClick;
            cmdBarAddSharedSurface.ItemClick -= cmdBarAddSharedSurface_ItemClick;
            cmdBarAddReservation.ItemClick -= cmdBarAddReservation_ItemClick;
            cmdBarAddCarriageway.ItemClick -= cmdBarAddCarriageway_ItemClick;
            cmdBarAddPavement.ItemClick -= cmdBarAddPavement_ItemClick;

            cmdBarAdd.ItemClick -= cmdBarAdd_ItemClick;
            cmdBarRemove.ItemClick -= cmdBarRemove_ItemClick;
            cmdBarUp.ItemClick -= cmdBarUp_ItemClick;
            cmdBarDown.ItemClick -= cmdBarDown_ItemClick;

            ValueChangedEventsLinked = false;
        }

        /// <summary>
        /// Clears the target, then appends one RouteSectionData per root, in the tree's current
        /// (Index-sorted) order. Next it raises any width below the section's minimum parking
        /// width. For example, with a minimum of 2.5 and a width of 2.4, 2.499 &gt; 2.4, so the
        /// width becomes 2.5. A width of 2.4995 is kept. The warning sound plays once per call,
        /// however many sections changed.
        /// </summary>
        public void WriteToDataStructure(RouteData aRouteData)
        {
            aRouteData.Clear();
            RouteSectionData VarRouteSection;
            var RouteHaveParkingWidthsAltered = false;

            for (var I = 0; I <= treeList.Nodes.Count - 1; I++)
            {
                if (treeList.Nodes[I].Level == 0)
                {
                    VarRouteSection = new RouteSectionData();
                    WriteToDataStructure(treeList.Nodes[I], VarRouteSection);
                    aRouteData.Add(VarRouteSection);
                }
            }

            for (var I = 0; I <= aRouteData.Count - 1; I++)
            {
                if (aRouteData[I].GetMinParkingWidth() - 0.001 > aRouteData[I].Width)
                {
                    RouteHaveParkingWidthsAltered = true;
                    aRouteData[I].Width = (float)aRouteData[I].GetMinParkingWidth();
                }
            }

           if (RouteHaveParkingWidthsAltered)
           {
               SoundManager.Instance.PlayWarningSound();
            }
        }

        /// <summary>
        /// Reads one root row and its children into routeSection. If a guard returns early,
        /// routeSection is left untouched. Child rows are found by their Name text, so these labels
        /// must match the ones ReadFromDataStructure writes exactly. Fields with no matching row
        /// keep whatever routeSection already held.
        /// </summary>
        private void WriteToDataStructure(TreeListNode rootNode, RouteSectionData routeSection)
        {
            if (rootNode == null)
                return;

            if (routeSection == null)
                return;

            if (rootNode.Level != 0)
                return;

            if (rootNode.GetValue(treeList.Columns[0]) == null)
                return;

            routeSection.Type = RouteSectionData.RouteSectionStringToType(rootNode.GetValue(treeList.Columns[0]).ToString());
            // A root's Value is its width shown in the length unit, converted back to SI.
            routeSection.Width = GetFloatValueSI(rootNode);
            routeSection.isExpanded = rootNode.Expanded;

            for (var I = 0; I < rootNode.Nodes.Count; I++)
            {
                var TreeNode = rootNode.Nodes[I];

                // A Level cell showing "As Route" parses as 0 inside GetFloatValue.
                if (TreeNode.GetValue(treeList.Columns[0]).ToString() == "Level")
                {
                    routeSection.Height = GetFloatValueSI(TreeNode);
                }

                if (TreeNode.GetValue(treeList.Columns[0]).ToString() == "Cycle Parking Spaces")
                {
                    routeSection.CycleParkingSpaces = GetFloatValueSI(TreeNode);
                }

                if (TreeNode.GetValue(treeList.Columns[0]).ToString() == "Cost")
                {
                    routeSection.isExpandedCost = TreeNode.Expanded;
                    // Stores the Default/Custom text as it is.
                    routeSection.CostType = TreeNode.GetValue(treeList.Columns[1]).ToString();

                    for (var i = 0; i <= TreeNode.Nodes.Count - 1; i++)
                    {
                        var Node = TreeNode.Nodes[i];

                        if (Node.GetValue(treeList.Columns[0]).ToString() == "Construction")
                        {
                            routeSection.CostConstruction = GetFloatValueSI(Node);
                            // Per-length only when the Unit text equals the current per-length
                            // symbol. Any other text counts as per-area.
                            routeSection.CostConstructionPerLength = Node.GetValue(treeList.Columns[2]).ToString() == cboPerLengthPerArea.Items[0].ToString();
                        }
                        if (Node.GetValue(treeList.Columns[0]).ToString() == "Maintenance / pa")
                        {
                            routeSection.CostMaintenance = GetFloatValueSI(Node);
                            routeSection.CostMaintenancePerLength = Node.GetValue(treeList.Columns[2]).ToString() == cboPerLengthPerArea.Items[0].ToString();
                        }
                    }
                }

                if (TreeNode.GetValue(treeList.Columns[0]).ToString() == "Appearance")
                {
                    routeSection.isExpandedAppearance = TreeNode.Expanded;
                    routeSection.AppearanceDefault = TreeNode.GetValue(treeList.Columns[1]).ToString() == "Default";

                    for (var i = 0; i <= TreeNode.Nodes.Count - 1; i++)
                    {
                        var Node = TreeNode.Nodes[i];

                        if (Node.GetValue(treeList.Columns[0]).ToString() == "Colour")
                        {
                            // The cast expects a Color in the Value cell, which both
                            // ReadFromDataStructure and the colour editor put there.
                            routeSection.AppearanceColor = (Color)Node.GetValue(treeList.Columns[1]);
                        }
                        if (Node.GetValue(treeList.Columns[0]).ToString() == "Shading")
                        {
                            routeSection.AppearanceShading = Node.GetValue(treeList.Columns[1]).ToString();
                        }
                    }
                }

                if (TreeNode.GetValue(treeList.Columns[0]).ToString() == "Direction")
                {
                    routeSection.TravelDirection = RouteSectionData.TravelDirectionStringToType(TreeNode.GetValue(treeList.Columns[1]).ToString());
                }

                if (TreeNode.GetValue(treeList.Columns[0]).ToString() == "Trees")
                {
                    routeSection.isExpandedTrees = TreeNode.Expanded;
                    // Enabled only when the text equals the "Enabled" item; anything else reads as
                    // disabled.
                    routeSection.TreesEnabled = TreeNode.GetValue(treeList.Columns[1]).ToString() == cboEnabledDisabled.Items[0].ToString();

                    for (var i = 0; i <= TreeNode.Nodes.Count - 1; i++)
                    {
                        var Node = TreeNode.Nodes[i];

                        if (Node.GetValue(treeList.Columns[0]).ToString() == "Spacing")
                        {
                            routeSection.TreesSpacing = GetFloatValueSI(Node);
                        }
                        if (Node.GetValue(treeList.Columns[0]).ToString() == "Offset")
                        {
                            routeSection.TreesOffset = GetFloatValueSI(Node);
                        }
                        if (Node.GetValue(treeList.Columns[0]).ToString() == "Height")
                        {
                            routeSection.TreesHeight = GetFloatValueSI(Node);
                        }
                        if (Node.GetValue(treeList.Columns[0]).ToString() == "Canopy width")
                        {
                            routeSection.TreesCanopyWidth = GetFloatValueSI(Node);
                        }
                        if (Node.GetValue(treeList.Columns[0]).ToString() == "Canopy colour")
                        {
                            routeSection.TreesCanopyColor = (Color)Node.GetValue(treeList.Columns[1]);
                        }
                        if (Node.GetValue(treeList.Columns[0]).ToString() == "Trunk height")
                        {
                            routeSection.TreesTrunkHeight = GetFloatValueSI(Node);
                        }
                        if (Node.GetValue(treeList.Columns[0]).ToString() == "Trunk base width")
                        {
                            routeSection.TreesTrunkWidth = GetFloatValueSI(Node);
                        }
                        if (Node.GetValue(treeList.Columns[0]).ToString() == "Trunk colour")
                        {
                            routeSection.TreesTrunkColor = (Color)Node.GetValue(treeList.Columns[1]);
                        }
                    }
                }

                if (TreeNode.GetValue(treeList.Columns[0]).ToString() == "Configuration")
                {
                    routeSection.ParkingConfiguration = RouteSectionData.ParkingConfigurationStringToType(TreeNode.GetValue(treeList.Columns[1]).ToString());
                }

                if (TreeNode.GetValue(treeList.Columns[0]).ToString() == "Grouping")
                {
                    routeSection.ParkingGroupEnabled = TreeNode.GetValue(treeList.Columns[1]).ToString() == cboEnabledDisabled.Items[0].ToString();
                    routeSection.isExpandedParking = TreeNode.Expanded;

                    for (var i = 0; i < TreeNode.Nodes.Count; i++)
                    {
                        var Node = TreeNode.Nodes[i];

                        if (Node.GetValue(treeList.Columns[0]).ToString() == "Spaces in groups of")
                        {
                            // Parses the group-size text written by ReadFromDataStructure or
                            // chosen from the 1–20 list.
                            routeSection.ParkingGroupSize = int.Parse(Node.GetValue(treeList.Columns[1]).ToString());
                        }

                        if (Node.GetValue(treeList.Columns[0]).ToString() == "Gap between groups")
                        {
                            routeSection.ParkingGroupGap = GetFloatValueSI(Node);
                        }
                    }
                }

                if (TreeNode.GetValue(treeList.Columns[0]).ToString() == "Type")
                {
                    // The parking "Type" row holds Single Row or Doubled.
                    routeSection.ParkingDoubled = TreeNode.GetValue(treeList.Columns[1]).ToString() == cboParkingDoubled.Items[1].ToString();
                }

                if (TreeNode.GetValue(treeList.Columns[0]).ToString() == "Parking Direction")
                {
                    routeSection.ParkingDirection = RouteSectionData.ParkingDirectionStringToType(TreeNode.GetValue(treeList.Columns[1]).ToString());
                }
            }
        }

        /// <summary>
        /// Rebuilds the children of one root row from routeSection and chooses which groups to add
        /// from its type. The handler state is saved, handlers are detached, and they are
        /// reattached only if they were attached before. That way calls from CellValueChanging or
        /// AddNewRoadSection leave their caller's state as it was. Needs l_RouteData to be set for
        /// the defaults lookup.
        /// </summary>
        private void ReadFromDataStructure(TreeListNode rootNode, RouteSectionData routeSection)
        {
            if (rootNode == null)
                return;

            if (routeSection == null)
                return;

            if (rootNode.Level != 0)
                return;

            // The type's defaults decide whether the Cost and Appearance rows show Default or
            // Custom.
            var vardefaultSection = l_RouteData.GetDefaultRouteSectionData(routeSection.Type);
            
            var OldValChangedEventsLinked = ValueChangedEventsLinked;
            UnlinkValueChangedEvents();
            treeList.BeginUnboundLoad();

            // Existing children are removed so a type change rebuilds only the groups that fit the
            // new type.
            rootNode.Nodes.Clear();
            var rootNodeId = rootNode.Id;
            
            rootNode.SetValue(treeList.Columns[0], RouteSectionData.RouteSectionTypeToString(routeSection.Type));
            SetFloatValueSI(routeSection.Width, rootNode, 1);

            // Index gets the root's current position. The public overload then overwrites it with
            // its loop counter.
            rootNode.SetValue(treeList.Columns[3], RootNodeIndex(rootNode));

            TreeListNode NewNode;
            TreeListNode tmpNode;
            

            // Passing the root's id as parent makes this a child row. Grandchildren below use
            // their group row's id the same way.
            NewNode = treeList.AppendNode(new object[] { }, rootNodeId);
            NewNode.SetValue(treeList.Columns[0], "Level");
            // A Height of 0 is shown as "As Route"; any other value is shown in the length unit.
            if (routeSection.Height != 0)
            {
                SetFloatValueSI(routeSection.Height, NewNode, 1);
            }
            else
            {
                NewNode.SetValue(treeList.Columns[1], cboLevel.Items[0].ToString());
            }

            NewNode = treeList.AppendNode(new object[] { }, rootNodeId);
            NewNode.SetValue(treeList.Columns[0], "Cycle Parking Spaces");
            // GetUnitFromNode has no unit for this row name, so the value is shown without
            // scaling.
            SetFloatValueSI(routeSection.CycleParkingSpaces, NewNode, 1);

            NewNode = treeList.AppendNode(new object[] { }, rootNodeId);
            NewNode.SetValue(treeList.Columns[0], "Cost");

            // Shows Custom if any of the four cost fields differs from the type default. For
            // example, a default construction cost of 100 against a section's 120 shows Custom.
            if (vardefaultSection.CostConstruction != routeSection.CostConstruction || vardefaultSection.CostConstructionPerLength != routeSection.CostConstructionPerLength || vardefaultSection.CostMaintenance != routeSection.CostMaintenance || vardefaultSection.CostMaintenancePerLength != routeSection.CostMaintenancePerLength)
            {
                NewNode.SetValue(treeList.Columns[1], cboDefaultCustom.Items[1].ToString());
            }
            else
            {
                NewNode.SetValue(treeList.Columns[1], cboDefaultCustom.Items[0].ToString());
            }

            tmpNode = NewNode;
            NewNode = treeList.AppendNode(new object[] { }, tmpNode.Id);
            NewNode.SetValue(treeList.Columns[0], "Construction");
            // The Unit cell must be filled before SetFloatValueSI, because GetUnitFromNode reads
            // it to choose between the per-length and per-area scale.
            if (routeSection.CostConstructionPerLength)
            {
                NewNode.SetValue(treeList.Columns[2], cboPerLengthPerArea.Items[0].ToString());
            }
            else
            {
                NewNode.SetValue(treeList.Columns[2], cboPerLengthPerArea.Items[1].ToString());
            }
            SetFloatValueSI(routeSection.CostConstruction, NewNode, 1);

            NewNode = treeList.AppendNode(new object[] { }, tmpNode.Id);
            NewNode.SetValue(treeList.Columns[0], "Maintenance / pa");
            if (routeSection.CostMaintenancePerLength)
            {
                NewNode.SetValue(treeList.Columns[2], cboPerLengthPerArea.Items[0].ToString());
            }
            else
            {
                NewNode.SetValue(treeList.Columns[2], cboPerLengthPerArea.Items[1].ToString());
            }
            SetFloatValueSI(routeSection.CostMaintenance, NewNode, 1);

            NewNode = treeList.AppendNode(new object[] {}, rootNodeId);
            NewNode.SetValue(treeList.Columns[0], "Appearance");

            if (vardefaultSection.AppearanceColor != routeSection.AppearanceColor || vardefaultSection.AppearanceShading != routeSection.AppearanceShading)
            {
                NewNode.SetValue(treeList.Columns[1], cboDefaultCustom.Items[1].ToString());
            }
            else
            {
                NewNode.SetValue(treeList.Columns[1], cboDefaultCustom.Items[0].ToString());
            }

            tmpNode = NewNode;
            NewNode = treeList.AppendNode(new object[] { }, tmpNode.Id);
            NewNode.SetValue(treeList.Columns[0], "Colour");
            NewNode.SetValue(treeList.Columns[1], routeSection.AppearanceColor);

            NewNode = treeList.AppendNode(new object[] { }, tmpNode.Id);
            NewNode.SetValue(treeList.Columns[0], "Shading");
            NewNode.SetValue(treeList.Columns[1], routeSection.AppearanceShading);

            
            // Travel direction applies to Carriageway, CycleLane, Shared and BusLane sections.
            if (routeSection.Type == RouteSectionData.RouteSectionType.Carriageway | routeSection.Type == RouteSectionData.RouteSectionType.CycleLane | routeSection.Type == RouteSectionData.RouteSectionType.Shared | routeSection.Type == RouteSectionData.RouteSectionType.BusLane)
            {
                NewNode = treeList.AppendNode(new object[] { }, rootNodeId);
                NewNode.SetValue(treeList.Columns[0], "Direction");
                NewNode.SetValue(treeList.Columns[1], RouteSectionData.TravelDirectionTypeToString(routeSection.TravelDirection));
            }

            // Trees apply to Pavement, Reservation and Shared, so a Shared section gets both
            // Direction and Trees.
            if (routeSection.Type == RouteSectionData.RouteSectionType.Pavement | routeSection.Type == RouteSectionData.RouteSectionType.Reservation | routeSection.Type == RouteSectionData.RouteSectionType.Shared)
            {
                NewNode = treeList.AppendNode(new object[] {}, rootNodeId);
                NewNode.SetValue(treeList.Columns[0], "Trees");
                if (routeSection.TreesEnabled)
                {
                    NewNode.SetValue(treeList.Columns[1], cboEnabledDisabled.Items[0].ToString());
                }
                else
                {
                    NewNode.SetValue(treeList.Columns[1], cboEnabledDisabled.Items[1].ToString());
                }

                tmpNode = NewNode;
                NewNode = treeList.AppendNode(new object[] { }, tmpNode.Id);
                NewNode.SetValue(treeList.Columns[0], "Spacing");
                SetFloatValueSI(routeSection.TreesSpacing, NewNode, 1);
                
                NewNode = treeList.AppendNode(new object[] { }, tmpNode.Id);
                NewNode.SetValue(treeList.Columns[0], "Offset");
                SetFloatValueSI(routeSection.TreesOffset, NewNode, 1);

                NewNode = treeList.AppendNode(new object[] { }, tmpNode.Id);
                NewNode.SetValue(treeList.Columns[0], "Height");
                SetFloatValueSI(routeSection.TreesHeight, NewNode, 1);

                NewNode = treeList.AppendNode(new object[] { }, tmpNode.Id);
                NewNode.SetValue(treeList.Columns[0], "Canopy width");
                SetFloatValueSI(routeSection.TreesCanopyWidth, NewNode, 1);

                NewNode = treeList.AppendNode(new object[] { }, tmpNode.Id);
                NewNode.SetValue(treeList.Columns[0], "Canopy colour");
                NewNode.SetValue(treeList.Columns[1], routeSection.TreesCanopyColor);

                NewNode = treeList.AppendNode(new object[] { }, tmpNode.Id);
                NewNode.SetValue(treeList.Columns[0], "Trunk height");
                SetFloatValueSI(routeSection.TreesTrunkHeight, NewNode, 1);

                NewNode = treeList.AppendNode(new object[] { }, tmpNode.Id);
                NewNode.SetValue(treeList.Columns[0], "Trunk base width");
                SetFloatValueSI(routeSection.TreesTrunkWidth, NewNode, 1);

                NewNode = treeList.AppendNode(new object[] { }, tmpNode.Id);
                NewNode.SetValue(treeList.Columns[0], "Trunk colour");
                NewNode.SetValue(treeList.Columns[1], routeSection.TreesTrunkColor);
            }
            
            if (routeSection.Type == RouteSectionData.RouteSectionType.Parking)
            {
                NewNode = treeList.AppendNode(new object[] {}, rootNodeId);
                NewNode.SetValue(treeList.Columns[0], "Configuration");
                NewNode.SetValue(treeList.Columns[1], RouteSectionData.ParkingConfigurationTypeToString(routeSection.ParkingConfiguration));

                NewNode = treeList.AppendNode(new object[] { }, rootNodeId);
                NewNode.SetValue(treeList.Columns[0], "Grouping");
                if (routeSection.ParkingGroupEnabled)
                {
                    NewNode.SetValue(treeList.Columns[1], cboEnabledDisabled.Items[0].ToString());
                }
                else
                {
                    NewNode.SetValue(treeList.Columns[1], cboEnabledDisabled.Items[1].ToString());
                }

                tmpNode = NewNode;
                NewNode = treeList.AppendNode(new object[] { }, tmpNode.Id);
                NewNode.SetValue(treeList.Columns[0], "Spaces in groups of");
                // Stored as a string so it matches the items of cboParkingSpaces.
                NewNode.SetValue(treeList.Columns[1], routeSection.ParkingGroupSize.ToString());

                NewNode = treeList.AppendNode(new object[] { }, tmpNode.Id);
                NewNode.SetValue(treeList.Columns[0], "Gap between groups");
                SetFloatValueSI(routeSection.ParkingGroupGap, NewNode, 1);

                NewNode = treeList.AppendNode(new object[] { }, rootNodeId);
                NewNode.SetValue(treeList.Columns[0], "Type");
                if (routeSection.ParkingDoubled == false)
                {
                    NewNode.SetValue(treeList.Columns[1], cboParkingDoubled.Items[0].ToString());
                }
                else
                {
                    NewNode.SetValue(treeList.Columns[1], cboParkingDoubled.Items[1].ToString());
                }
              
                NewNode = treeList.AppendNode(new object[] { }, rootNodeId);
                NewNode.SetValue(treeList.Columns[0], "Parking Direction");
                NewNode.SetValue(treeList.Columns[1], RouteSectionData.ParkingDirectionTypeToString(routeSection.ParkingDirection));
            }

            // Expansion is applied after the unbound load ends. It only sets Expanded to true,
            // following the flags saved on the section.
            treeList.EndUnboundLoad();

            if (routeSection.isExpanded)
            {
                rootNode.Expanded = true;
            }

            for (var I = 0; I <= rootNode.Nodes.Count - 1; I++)
            {
                var NodeName = rootNode.Nodes[I].GetValue(treeList.Columns[0]).ToString();

                if (NodeName == "Cost" && routeSection.isExpandedCost)
                {
                    rootNode.Nodes[I].Expanded = true;
                }
                else if (NodeName == "Trees" && routeSection.isExpandedTrees)
                {
                    rootNode.Nodes[I].Expanded = true;
                }
                else if (NodeName == "Grouping" && routeSection.isExpandedParking)
                {
                    rootNode.Nodes[I].Expanded = true;
                }
                else if (NodeName == "Appearance" && routeSection.isExpandedAppearance)
                {
                    rootNode.Nodes[I].Expanded = true;
                }
            }

            if (OldValChangedEventsLinked)
            {
                LinkValueChangedEvents();
            }
        }

        /// <summary>
        /// Remembers aRouteData, saves the scroll position and the focused row, rebuilds every
        /// root, then restores both. Focus is restored by visible index, so if the row count
        /// changed it can land on a different row. An index that no longer exists is ignored by the
        /// empty catch blocks.
        /// </summary>
        public void ReadFromDataStructure(RouteData aRouteData)
        {
            UnlinkValueChangedEvents();
            l_RouteData = aRouteData;
            var TempTopVisibleNodeIndex = treeList.TopVisibleNodeIndex;
            var TempFocusedNodeIndex = 0;
            // The focused row is remembered only when exactly one row is selected; otherwise row 0
            // is focused afterward.
            if (treeList.Selection.Count == 1)
            {
                TempFocusedNodeIndex = treeList.GetVisibleIndexByNode(treeList.Selection[0]);
            }
            
            treeList.BeginUpdate();
            treeList.SuspendLayout();
            // The scroll bar is hidden during the rebuild and set to Always once the rows are
            // back.
            treeList.VertScrollVisibility = ScrollVisibility.Never;
            treeList.ClearNodes();
            TreeListNode NewRoot;
            for (var I = 0; I <= aRouteData.Count - 1; I++)
            {
                NewRoot = treeList.AppendNode(new object[] {}, -1);
                ReadFromDataStructure(NewRoot, aRouteData[I]);
                NewRoot.SetValue(treeList.Columns[3], I);
            }

            try
            {
                treeList.TopVisibleNodeIndex = TempTopVisibleNodeIndex;
            }
            catch
            {
            }

            try
            {
                treeList.SetFocusedNode(treeList.GetNodeByVisibleIndex(TempFocusedNodeIndex));
            }
            catch
            {
            }
            // Fills every Unit cell and attaches the handlers again, so the final
            // LinkValueChangedEvents call finds the flag already set.
            RefreshUnitLabels();
            
            treeList.VertScrollVisibility = ScrollVisibility.Always;
            treeList.EndUpdate();

            treeList.ResumeLayout();

            LinkValueChangedEvents();
        }

        #region Grid Events

        /// <summary>
        /// Replaces the default drag cursors. The OK cursor shows when the effect includes Move;
        /// anything else, including Copy, shows the forbidden cursor.
        /// </summary>
        private void treeList_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
            if ((e.Effect & DragDropEffects.Move) == DragDropEffects.Move)
            {
                Cursor.Current = ImageManager.Instance.DragDropOK;
            }
            else
            {
                Cursor.Current = ImageManager.Instance.DragDropForbidden;
            }
        }

        /// <summary>
        /// Refuses anything that is not a root row. For a root row the effect is left as the tree
        /// list set it.
        /// </summary>
        private void treeList_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                if (((TreeListNode)e.Data.GetData(typeof(TreeListNode))).Level != 0)
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Clears the effect, then reorders only through SwapRootNodes, which exchanges the Index
        /// values of the row under the cursor and the dragged row. Dropping onto a distant root
        /// swaps the two; rows in between stay where they are. A null or non-root target leaves the
        /// order unchanged.
        /// </summary>
        private void treeList_DragDrop(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            // Drag coordinates are in screen space, so they are converted to client coordinates
            // before the hit test.
            TreeListNode targetNode = treeList.CalcHitInfo(treeList.PointToClient(new Point(e.X, e.Y))).Node;
            TreeListNode dropNode = null;

            if (e.Data.GetDataPresent(typeof(TreeListNode)))
            {
                dropNode = (TreeListNode)e.Data.GetData(typeof(TreeListNode));
            }

            SwapRootNodes(targetNode, dropNode);
        }

        /// <summary>
        /// Allows a drop only over a root row and only when the dragged data is a root row.
        /// Otherwise the effect is None.
        /// </summary>
        private void treeList_DragOver(object sender, DragEventArgs e)
        {
            var targetNode = treeList.CalcHitInfo(treeList.PointToClient(new Point(e.X, e.Y))).Node;

            if (targetNode != null)
            {
                if (targetNode.Level != 0)
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    // Bit 4 of KeyState is the Shift key, which selects Copy instead of Move.
                    if ((e.KeyState & 4) != 0)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

            // Runs after the target check and can turn Move or Copy back to None when the dragged
            // row is not a root.
            if (e.Data.GetDataPresent(typeof(TreeListNode)) == true)
            {
                if (((TreeListNode)e.Data.GetData(typeof(TreeListNode))).Level != 0)
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void treeList_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
            // Always the last image in the list, which is the arrow that InitializeGrid added.
            e.ImageIndex = treeList.Painter.NodeDragImages.Images.Count - 1;
        }

        /// <summary>
        /// Splits the control's width 50/30/20 between Name, Value and Unit. For a width of 350
        /// that gives 175, 105 and 70 pixels. The hidden Index column gets no width.
        /// </summary>
        private void panelGridInput_Resize(object sender, EventArgs e)
        {
            treeList.Columns[0].Width = (int)(this.Width * 0.5);
            treeList.Columns[1].Width = (int)(this.Width * 0.3);
            treeList.Columns[2].Width = (int)(this.Width * 0.2);
        }

        /// <summary>
        /// Chooses the editor for each cell from the row level, the column and the row's Name text.
        /// Roots get the section-type combo in Name and numeric width input in Value. For child
        /// rows the checks are independent ifs, and because the row names differ at most one
        /// matches. Unmatched cells keep txtLocked.
        /// </summary>
        private void treeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            var NodeName = "";
            
                if (e.Node.GetValue(treeList.Columns[0]) != null)
                {
                    NodeName = e.Node.GetValue(treeList.Columns[0]).ToString();
                }
            

            e.RepositoryItem = txtLocked;

            if (e.Node.Level == 0) //root node
            {
                if (e.Column.FieldName == treeList.Columns[0].FieldName)
                {
                    e.RepositoryItem = cboSectionType;
                }
                else if (e.Column.FieldName == treeList.Columns[1].FieldName)
                {
                    e.RepositoryItem = txtInputNumerical;
                }
                else
                {
                    e.RepositoryItem = txtLocked;
                }
            }
            else //child node
            {
                if (e.Column.FieldName == treeList.Columns[0].FieldName)
                {
                    e.RepositoryItem = txtLocked;
                }

                else if (e.Column.FieldName == treeList.Columns[1].FieldName)
                {
                    if (NodeName == "Level")
                    {
                        e.RepositoryItem = cboLevel;
                    }
                    if (NodeName == "Cost" | NodeName == "Appearance")
                    {
                        e.RepositoryItem = cboDefaultCustom;
                    }
                    if (NodeName == "Trees" | NodeName == "Grouping")
                    {
                        e.RepositoryItem = cboEnabledDisabled;
                    }
                    if (NodeName == "Type")
                    {
                        e.RepositoryItem = cboParkingDoubled;
                    }
                    if (NodeName == "Canopy colour" | NodeName == "Trunk colour" | NodeName == "Colour")
                    {
                        e.RepositoryItem = cboColor;
                    }
                    if (NodeName == "Configuration")
                    {
                        e.RepositoryItem = cboParkingConfiguration;
                    }
                    if (NodeName == "Parking Direction")
                    {
                        e.RepositoryItem = cboParkingDirection;
                    }
                   
                    // These measure rows sit under Trees or Grouping and are editable only while
                    // the parent's Value is "Enabled". Here "Height" is the tree height, not
                    // Level.
                    if (NodeName == "Spacing" | NodeName == "Height" | NodeName == "Offset" | NodeName == "Canopy width" | NodeName == "Gap between groups" | NodeName == "Trunk height" | NodeName == "Trunk base width")
                    {
                        if (e.Node.ParentNode.GetValue(treeList.Columns[1]).ToString() == cboEnabledDisabled.Items[0].ToString())
                        {
                            e.RepositoryItem = txtInputNumerical;
                        }
                        else
                        {
                            e.RepositoryItem = txtInputNumericalDisabled;
                        }
                    }

                    if (NodeName == "Construction" | NodeName == "Maintenance / pa" | NodeName == "Cycle Parking Spaces")
                    {
                        e.RepositoryItem = txtInputNumerical;
                    }

                    if (NodeName == "Spaces in groups of")
                    {
                        e.RepositoryItem = cboParkingSpaces;
                    }

                    if (NodeName == "Direction")
                    {
                        e.RepositoryItem = cboTravelDirection;
                    }

                    if (NodeName == "Shading")
                    {
                        e.RepositoryItem = cboShading;
                    }
                }
                else if (e.Column.FieldName == treeList.Columns[2].FieldName)
                {
                    // Only the two cost rows get an editable Unit cell, which switches between
                    // per-length and per-area. Every other Unit cell stays locked.
                    if (NodeName == "Construction" || NodeName == "Maintenance / pa")
                    {
                        e.RepositoryItem = cboPerLengthPerArea;
                    }
                }
            }
        }

        /// <summary>
        /// Draws root names in bold and greys the rows under a Trees or Grouping node that is not
        /// "Enabled". This greyed list also covers the colour and group-size rows, whose editors
        /// stay active.
        /// </summary>
        private void treeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            var NodeName = "";
            if (e.Node.GetValue(treeList.Columns[0]) != null)
            {
                NodeName = e.Node.GetValue(treeList.Columns[0]).ToString();
            }

            if (e.Node.Level == 0 && e.Column == treeList.Columns[0])
            {
                // The ??= pattern creates the bold font once, from the first root cell drawn, and
                // reuses it after that.
                e.Appearance.Font = fontBold ?? (fontBold = new Font(e.Appearance.Font, FontStyle.Bold));
            }
            if (NodeName == "Spacing" || NodeName == "Height" || NodeName == "Offset" || NodeName == "Canopy width" || NodeName == "Canopy colour" || NodeName == "Gap between groups" || NodeName == "Spaces in groups of" || NodeName == "Trunk height" || NodeName == "Trunk base width" || NodeName == "Trunk colour")
            {
                if (e.Node.ParentNode.GetValue(treeList.Columns[1]).ToString() == cboEnabledDisabled.Items[0].ToString())
                {
                    e.Appearance.ForeColor = Color.Black;
                }
                else
                {
                    e.Appearance.ForeColor = Color.Gray;
                }
            }
        }

        #endregion

        #region Value Changed Events

        /// <summary>
        /// Runs while an edit is still pending, with e.Value holding the new text. On a root type
        /// change, the row is copied into a fresh section, the copy's type is replaced, and the
        /// children are rebuilt, so shared settings such as width and cost carry over while
        /// type-specific groups appear or disappear.
        /// </summary>
        private void treeList_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            var varNode = e.Node;

            if (varNode.Level == 0 && e.Column == treeList.Columns[0])
            {
                var varRouteSection = new RouteSectionData();
                WriteToDataStructure(varNode, varRouteSection);
                varRouteSection.Type = RouteSectionData.RouteSectionStringToType(e.Value.ToString());
                ReadFromDataStructure(varNode, varRouteSection);
                NotifyValueChanged(treeList);
                treeList.Refresh();
            }
            else
            {
                string VarNodeName;
                VarNodeName = varNode.GetValue(treeList.Columns[0]).ToString();

                if (e.Column == treeList.Columns[1])
                {
                    if (VarNodeName == "Trees" || VarNodeName == "Grouping")
                    {
                        // The pending Enabled/Disabled value is written at once so the child rows
                        // switch between greyed and editable without waiting for the edit to
                        // commit.
                        e.Node.SetValue(treeList.Columns[1], e.Value);
                        NotifyValueChanged(treeList);
                        treeList.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Runs after an edit commits. Changing a cost or appearance child marks its parent Custom.
        /// Any committed change to the Value of a Cost or Appearance row, whichever option was
        /// picked, reloads that row's children from the section type's defaults. The owner is
        /// notified in every case.
        /// </summary>
        private void treeList_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var NodeName = e.Node.GetValue(treeList.Columns[0]).ToString();
            
            if (e.Column == treeList.Columns[1] | e.Column == treeList.Columns[2])
            {
                if (NodeName == "Maintenance / pa" | NodeName == "Construction" | NodeName == "Colour" | NodeName == "Shading")
                {
                    // The parent is the Cost row for the cost children and the Appearance row for
                    // Colour and Shading.
                    e.Node.ParentNode.SetValue(treeList.Columns[1], cboDefaultCustom.Items[1].ToString());
                }
            }

            if (e.Column == treeList.Columns[1])
            {
                if (NodeName == "Cost" | NodeName == "Appearance")
                {
                    // The parent of a Cost or Appearance row is the root, whose Name text gives
                    // the type used for the defaults lookup.
                    var VarRouteSectionType = RouteSectionData.RouteSectionStringToType(e.Node.ParentNode.GetValue(treeList.Columns[0]).ToString());
                    var VarDefaultsData = l_RouteData.GetDefaultRouteSectionData(VarRouteSectionType);

                    for (var I = 0; I <= e.Node.Nodes.Count - 1; I++)
                    {
                        var ChildNodeName = e.Node.Nodes[I].GetValue(treeList.Columns[0]).ToString();
                        if (ChildNodeName == "Construction" && NodeName == "Cost")
                        {
                            if (VarDefaultsData.CostConstructionPerLength)
                            {
                                e.Node.Nodes[I].SetValue(treeList.Columns[2], cboPerLengthPerArea.Items[0].ToString());
                            }
                            else
                            {
                                e.Node.Nodes[I].SetValue(treeList.Columns[2], cboPerLengthPerArea.Items[1].ToString());
                            }
                            // As in ReadFromDataStructure, the Unit cell is set before the value
                            // so the matching scale is used.
                            SetFloatValueSI(VarDefaultsData.CostConstruction, e.Node.Nodes[I], 1);
                        }
                        if (ChildNodeName == "Maintenance / pa" && NodeName == "Cost")
                        {
                            if (VarDefaultsData.CostMaintenancePerLength)
                            {
                                e.Node.Nodes[I].SetValue(treeList.Columns[2], cboPerLengthPerArea.Items[0].ToString());
                            }
                            else
                            {
                                e.Node.Nodes[I].SetValue(treeList.Columns[2], cboPerLengthPerArea.Items[1].ToString());
                            }
                            SetFloatValueSI(VarDefaultsData.CostMaintenance, e.Node.Nodes[I], 1);
                        }
                        if (ChildNodeName == "Colour" && NodeName == "Appearance")
                        {
                            e.Node.Nodes[I].SetValue(treeList.Columns[1], VarDefaultsData.AppearanceColor);
                        }
                        if (ChildNodeName == "Shading" && NodeName == "Appearance")
                        {
                            e.Node.Nodes[I].SetValue(treeList.Columns[1], VarDefaultsData.AppearanceShading);
                        }
                    }
                }
            }

            if (onValueChanged != null)
            {
                onValueChanged(this);
            }
        }

        #endregion

        /// <summary>
        /// The sender argument is ignored; the event is raised with this panel as sender.
        /// </summary>
        private void NotifyValueChanged(object sender)
        {
            if (onValueChanged != null)
            {
                onValueChanged(this);
            }
        }

        #region DynamicButtons

        /// <summary>
        /// Appends a root filled from l_RouteData's default for the type. It places the new root
        /// directly after the selected root if one is selected, otherwise at the end. For example,
        /// with roots at 0, 1 and 2 and root 1 selected, root 2 becomes 3, the new row takes 2, and
        /// sorting places it after root 1. It also records the type for the main Add button and its
        /// hint.
        /// </summary>
        private void AddNewRoadSection(RouteSectionData.RouteSectionType aRouteSectionType)
        {
            var FocusedNodeRootNodeIndex = -1;
            if (treeList.Selection != null && treeList.Selection[0] != null)
            {
                if (treeList.Selection[0].Level == 0)
                {
                    // Reads the hidden Index as an int. Each root receives an int there from
                    // ReadFromDataStructure or from this method.
                    FocusedNodeRootNodeIndex = (int) treeList.Selection[0].GetValue(treeList.Columns[3]);
                }
            }

            AddSectionType = aRouteSectionType;
            cmdBarAdd.Hint = "Add " + RouteSectionData.RouteSectionTypeToString(AddSectionType);

            // The handler state on entry is restored at the end, so a call made while handlers
            // were detached leaves them detached.
            var ValueChangedEventsLinkedTemp = ValueChangedEventsLinked;

            
            UnlinkValueChangedEvents();

            var NewNode = treeList.AppendNode(new object[] { }, -1);
            RouteSectionData NewRouteSectionData = null;
            if (aRouteSectionType == RouteSectionData.RouteSectionType.Pavement)
            {
                NewRouteSectionData = l_RouteData.DefaultPavement;
            }
            if (aRouteSectionType == RouteSectionData.RouteSectionType.Carriageway)
            {
                NewRouteSectionData = l_RouteData.DefaultCarriageway;
            }
            if (aRouteSectionType == RouteSectionData.RouteSectionType.Reservation)
            {
                NewRouteSectionData = l_RouteData.DefaultReservation;
            }
            if (aRouteSectionType == RouteSectionData.RouteSectionType.Shared)
            {
                NewRouteSectionData = l_RouteData.DefaultShared;
            }
            if (aRouteSectionType == RouteSectionData.RouteSectionType.CycleLane)
            {
                NewRouteSectionData = l_RouteData.DefaultCycleLane;
            }
            if (aRouteSectionType == RouteSectionData.RouteSectionType.BusLane)
            {
                NewRouteSectionData = l_RouteData.DefaultBusLane;
            }
            if (aRouteSectionType == RouteSectionData.RouteSectionType.Parking)
            {
                NewRouteSectionData = l_RouteData.DefaultParking;
            }

            // The default section is only read into the row values and is not stored in the tree.
            ReadFromDataStructure(NewNode, NewRouteSectionData);

            UnlinkValueChangedEvents();
            treeList.BeginUpdate();
            // A provisional position at the end of the list, used when no root is selected.
            NewNode.SetValue(treeList.Columns[3], CountRootNodes() - 1);

            if (FocusedNodeRootNodeIndex >= 0)
            {
                for (var i = 0; i <= treeList.Nodes.Count - 1; i++)
                {
                    if (treeList.Nodes[i].Level == 0)
                    {
                        if ((int)treeList.Nodes[i].GetValue(treeList.Columns[3]) > FocusedNodeRootNodeIndex)
                        {
                            treeList.Nodes[i].SetValue(treeList.Columns[3], (int)treeList.Nodes[i].GetValue(treeList.Columns[3]) + 1);
                        }
                    }
                }
                NewNode.SetValue(treeList.Columns[3], FocusedNodeRootNodeIndex + 1);
            }

            // Sorting ascending on Index applies the new positions to the node order.
            treeList.BeginSort();
            treeList.Columns[3].SortOrder = SortOrder.Ascending;
            treeList.EndSort();

            treeList.SetFocusedNode(NewNode);

            treeList.EndUpdate();
            // Fills the Unit cells of the new rows and attaches the handlers.
            RefreshUnitLabels();

            if (ValueChangedEventsLinkedTemp)
            {
                LinkValueChangedEvents();
            }

            NotifyValueChanged(this);
            treeList.Refresh();
        }

        private void cmdBarAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddNewRoadSection(AddSectionType);
        }

        private void cmdBarAddPavement_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddNewRoadSection(RouteSectionData.RouteSectionType.Pavement);
        }
        private void cmdBarAddCarriageway_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddNewRoadSection(RouteSectionData.RouteSectionType.Carriageway);
        }
        private void cmdBarAddReservation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddNewRoadSection(RouteSectionData.RouteSectionType.Reservation);
        }
        private void cmdBarAddSharedSurface_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddNewRoadSection(RouteSectionData.RouteSectionType.Shared);
        }
        private void cmdBarAddBusLane_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddNewRoadSection(RouteSectionData.RouteSectionType.BusLane);
        }
        private void cmdBarAddCycleLane_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddNewRoadSection(RouteSectionData.RouteSectionType.CycleLane);
        }
        private void cmdBarAddParking_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddNewRoadSection(RouteSectionData.RouteSectionType.Parking);
        }
        
        /// <summary>
        /// Acts only when exactly one root row is selected; a selected child row does nothing.
        /// After the delete, ReindexRootNodes closes the gap, turning 0, 1, 3 into 0, 1, 2.
        /// </summary>
        private void cmdBarRemove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var aSelection = treeList.Selection;
            if (aSelection.Count != 1)
                return;

            if (aSelection[0] == null)
                return;

            if (aSelection[0].Level == 0)
            {
                treeList.BeginUpdate();
                treeList.DeleteNode(aSelection[0]);

                ReindexRootNodes();
                treeList.EndUpdate();

                NotifyValueChanged(cmdBarRemove);
            }
        }

        private void cmdBarUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var aSelection = treeList.Selection;
            if (aSelection.Count != 1)
                return;

            if (aSelection[0] == null)
                return;

            var SourceNode = aSelection[0];
            // For the first root, RootNodeIndex gives 0, and GetRootNode(-1) returns null, so
            // SwapRootNodes does nothing. The event is raised here as well as inside
            // SwapRootNodes.
            var TargetNode = GetRootNode(RootNodeIndex(SourceNode) - 1);

            SwapRootNodes(SourceNode, TargetNode);
            NotifyValueChanged(cmdBarUp);
        }

        private void cmdBarDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var aSelection = treeList.Selection;
            if (aSelection.Count != 1)
                return;

            var SourceNode = aSelection[0];
            // For the last root, GetRootNode(count) returns null. For a selected child row, -1 + 1
            // = 0 gives the first root, and SwapRootNodes then rejects the pair because the source
            // is not a root.
            var TargetNode = GetRootNode(RootNodeIndex(SourceNode) + 1);

            SwapRootNodes(SourceNode, TargetNode);
            NotifyValueChanged(cmdBarDown);
        }

        /// <summary>
        /// Appends copies of the existing sections to l_RouteData in reverse order, then rebuilds
        /// the tree from it. The loop start is taken from Count once, so only the originals are
        /// copied: A, B, C becomes A, B, C, C, B, A.
        /// </summary>
        private void cmdBarMirror_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            for (var I = l_RouteData.Count - 1; I >= 0; I--)
            {
                var ms = new RouteSectionData();
                RouteSectionData.Copy(l_RouteData[I], ms);
                l_RouteData.Add(ms);
            }

            ReadFromDataStructure(l_RouteData);
            NotifyValueChanged(this);
        }

        #endregion
        /// <summary>
        /// Reverses the order of the sections. First reversed copies are appended, then the
        /// original count is removed from the front: A, B, C → A, B, C, C, B, A → C, B, A. The
        /// count is saved before the appends so only the originals are removed.
        /// </summary>
        private void cmdBarFlip_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var RouteSectionsNumber = l_RouteData.Count;
            for (var I = RouteSectionsNumber-1; I >= 0; I--)
            {
                var ms = new RouteSectionData();
                RouteSectionData.Copy(l_RouteData[I], ms);
                l_RouteData.Add(ms);
            }

            for (var I = 0; I < RouteSectionsNumber; I++)
            {
                l_RouteData.RemoveAt(0);
            }

            ReadFromDataStructure(l_RouteData);
            NotifyValueChanged(this);
        }

        #region Helpers
        /// <summary>
        /// Returns the unit a row's Value is shown in. Roots and the listed measure rows use
        /// length. The two cost rows use per-length or per-area according to their Unit text. All
        /// other rows return null, which means no scaling and an empty unit label.
        /// </summary>
        private Unit GetUnitFromNode(TreeListNode aNode)
        {
            if (aNode.Level == 0)
            {
                return UnitLength;
            }

            var NodeName = aNode.GetValue(treeList.Columns[0]).ToString();
            if (NodeName == "Level" || NodeName == "Spacing" || NodeName == "Height" || NodeName == "Offset" || NodeName == "Canopy width" || NodeName == "Gap between groups" || NodeName == "Trunk height" || NodeName == "Trunk base width")
            {
                return UnitLength;
            }

            if (NodeName == "Construction" || NodeName == "Maintenance / pa")
            {
                if (aNode.GetValue(treeList.Columns[2]).ToString() == cboPerLengthPerArea.Items[0].ToString())
                {
                    return UnitCurrencyPerLength;
                }
                else
                {
                    return UnitCurrencyPerArea;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the unit's symbol, or an empty string for rows without a unit.
        /// </summary>
        private string GetUnitStringFromNode(TreeListNode aNode)
        {
            var aUnit = GetUnitFromNode(aNode);
            if (aUnit != null)
            {
                return aUnit.Symbol;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Writes the unit symbol into the Unit cell of every root, child and grandchild, the three
        /// levels this control builds. For the cost rows the unit is chosen from the Unit text
        /// already in the cell. It attaches the handlers at the end even if they were detached
        /// before the call.
        /// </summary>
        private void RefreshUnitLabels()
        {
            UnlinkValueChangedEvents();
            treeList.BeginUnboundLoad();

            for (var I = 0; I <= treeList.Nodes.Count - 1; I++)
            {
                treeList.Nodes[I].SetValue(treeList.Columns[2], GetUnitStringFromNode(treeList.Nodes[I]));

                foreach (TreeListNode varNode in treeList.Nodes[I].Nodes)
                {
                    varNode.SetValue(treeList.Columns[2], GetUnitStringFromNode(varNode));

                    foreach (TreeListNode varNode1 in varNode.Nodes)
                    {
                        varNode1.SetValue(treeList.Columns[2], GetUnitStringFromNode(varNode1));
                    }
                }
            }

            treeList.EndUnboundLoad();
            LinkValueChangedEvents();
        }

        /// <summary>
        /// Returns the root at the given position, counting only level-0 rows. Any position out of
        /// range, including a negative one, gives null.
        /// </summary>
        private TreeListNode GetRootNode(int Index)
        {
            var varRootNodeCount = 0;
            for (var I = 0; I <= treeList.Nodes.Count - 1; I++)
            {
                if (treeList.Nodes[I].Level == 0)
                {
                    if (Index == varRootNodeCount)
                    {
                        return treeList.Nodes[I];
                    }
                    else
                    {
                        varRootNodeCount += 1;
                    }
                }
            }
            return null;
        }

        private int CountRootNodes()
        {
            var varRootNodeCount = 0;
            for (var I = 0; I <= treeList.Nodes.Count - 1; I++)
            {
                if (treeList.Nodes[I].Level == 0)
                {
                    varRootNodeCount += 1;
                }
            }
            return varRootNodeCount;
        }

        /// <summary>
        /// Returns the position of a root among the level-0 rows, or -1 when the node is null, not
        /// a root, or not found.
        /// </summary>
        private int RootNodeIndex(TreeListNode aNode)
        {
            var varRootNodeCount = 0;

            if (aNode == null)
                return -1;

            if (aNode.Level != 0)
                return -1;

            for (var I = 0; I <= treeList.Nodes.Count - 1; I++)
            {
                if (treeList.Nodes[I].Level == 0)
                {
                    if (treeList.Nodes[I] == aNode)
                    {
                        return varRootNodeCount;
                    }
                    else
                    {
                        varRootNodeCount += 1;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Exchanges the Index values of two roots and sorts, so the two rows trade places. For
        /// example, swapping the roots at 1 and 3 leaves row 2 where it is. Positions come from the
        /// current order rather than the stored Index, and the two agree after every sort.
        /// </summary>
        private void SwapRootNodes(TreeListNode aNode1, TreeListNode aNode2)
        {
            if (aNode1 == null || aNode2 == null)
                return;

            if (aNode1.Level != 0 || aNode2.Level != 0)
                return;

            var OldValChangedEventsLinked = ValueChangedEventsLinked;
            UnlinkValueChangedEvents();

            var Index1 = RootNodeIndex(aNode1);
            var Index2 = RootNodeIndex(aNode2);
            aNode1.SetValue(treeList.Columns[3], Index2);
            aNode2.SetValue(treeList.Columns[3], Index1);

            treeList.BeginSort();
            treeList.Columns[3].SortOrder = SortOrder.Ascending;
            treeList.EndSort();

            if (OldValChangedEventsLinked)
            {
                LinkValueChangedEvents();
            }
            NotifyValueChanged(this);
        }

        /// <summary>
        /// Sets Index to 0, 1, 2 … in the current order and sorts again, so the stored positions
        /// have no gaps or duplicates.
        /// </summary>
        private void ReindexRootNodes()
        {
            var K = 0;
            for (var I = 0; I <= treeList.Nodes.Count - 1; I++)
            {
                if (treeList.Nodes[I].Level == 0)
                {
                    treeList.Nodes[I].SetValue(treeList.Columns[3], K);
                    K += 1;
                }
            }

            treeList.BeginSort();
            treeList.Columns[3].SortOrder = SortOrder.Ascending;
            treeList.EndSort();
        }

        private float GetFloatValue(TreeListNode aNode)
        {
            return GetFloatValue(aNode, 1);
        }

        /// <summary>
        /// Parses the cell text with float.Parse, which uses the current culture. Any failure, such
        /// as a null cell, empty text or "As Route", returns 0.
        /// </summary>
        private float GetFloatValue(TreeListNode aNode, int ColumnIndex)
        {
            try
            {
                return float.Parse(aNode.GetValue(treeList.Columns[ColumnIndex]).ToString());
            }
            catch
            {
                return 0;
            }
        }

        private float GetFloatValueSI(TreeListNode aNode)
        {
            return GetFloatValueSI(aNode, 1);
        }

        /// <summary>
        /// Converts a displayed value to SI by dividing by the row unit's Scale. With a Scale of
        /// 1000, a displayed 2500 becomes 2.5. Rows without a unit are returned unscaled.
        /// </summary>
        private float GetFloatValueSI(TreeListNode aNode, int ColumnIndex)
        {
            var aUnit = GetUnitFromNode(aNode);
            if (aUnit != null)
            {
                return GetFloatValue(aNode, ColumnIndex) / (float)aUnit.Scale;
            }
            else
            {
                return GetFloatValue(aNode, ColumnIndex);
            }
        }

        private string GetStringValue(TreeListNode aNode, int ColumnIndex)
        {
            return aNode.GetValue(treeList.Columns[ColumnIndex]).ToString();
        }

        private void SetFloatValue(float Value, TreeListNode aNode, int ColumnIndex)
        {
            aNode.SetValue(treeList.Columns[ColumnIndex], Value);
        }

        /// <summary>
        /// Inverse of GetFloatValueSI: it multiplies by Scale. The unit is chosen from the row, so
        /// the Name text, and for cost rows the Unit text, must be set before calling it.
        /// </summary>
        private void SetFloatValueSI(float Value, TreeListNode aNode, int ColumnIndex)
        {
            var aUnit = GetUnitFromNode(aNode);
            if (aUnit != null)
            {
                SetFloatValue(Value * (float)aUnit.Scale, aNode, ColumnIndex);
            }
            else
            {
                SetFloatValue(Value, aNode, ColumnIndex);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Unsubscribes from the two singleton services, whose events would otherwise keep a
        /// reference to this control and call it after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                UnitService.Instance.onUnitSystemChanged -= Instance_onUnitSystemChanged;
                Configuration.Configuration.Instance.OnConfigurationChange -= Instance_OnConfigurationChange;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, the Add drop-down menu, the tree list and the image resources.
        /// Mirror and Flip get their click handlers here for the control's whole lifetime, outside
        /// the linked handler group.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(panelGridInput));
            barManagerTree = new DevExpress.XtraBars.BarManager(components);
            barTop = new DevExpress.XtraBars.Bar();
            cmdBarAdd = new DevExpress.XtraBars.BarButtonItem();
            popupMenuAdd = new DevExpress.XtraBars.PopupMenu(components);
            cmdBarAddPavement = new DevExpress.XtraBars.BarButtonItem();
            cmdBarAddCarriageway = new DevExpress.XtraBars.BarButtonItem();
            cmdBarAddReservation = new DevExpress.XtraBars.BarButtonItem();
            cmdBarAddSharedSurface = new DevExpress.XtraBars.BarButtonItem();
            cmdBarAddBusLane = new DevExpress.XtraBars.BarButtonItem();
            cmdBarAddCycleLane = new DevExpress.XtraBars.BarButtonItem();
            cmdBarAddParking = new DevExpress.XtraBars.BarButtonItem();
            cmdBarRemove = new DevExpress.XtraBars.BarButtonItem();
            cmdBarUp = new DevExpress.XtraBars.BarButtonItem();
            cmdBarDown = new DevExpress.XtraBars.BarButtonItem();
            cmdBarMirror = new DevExpress.XtraBars.BarButtonItem();
            cmdBarFlip = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            imageCollectionIcons = new ImageCollection(components);
            treeList = new DevExpress.XtraTreeList.TreeList();
            imageListGrid = new ImageList(components);
            ((ISupportInitialize)barManagerTree).BeginInit();
            ((ISupportInitialize)popupMenuAdd).BeginInit();
            ((ISupportInitialize)imageCollectionIcons).BeginInit();
            ((ISupportInitialize)treeList).BeginInit();
            SuspendLayout();
            // 
            // barManagerTree
            // 
            barManagerTree.Bars.AddRange(new DevExpress.XtraBars.Bar[] { barTop });
            barManagerTree.DockControls.Add(barDockControlTop);
            barManagerTree.DockControls.Add(barDockControlBottom);
            barManagerTree.DockControls.Add(barDockControlLeft);
            barManagerTree.DockControls.Add(barDockControlRight);
            barManagerTree.Form = this;
            barManagerTree.Images = imageCollectionIcons;
            barManagerTree.Items.AddRange(new DevExpress.XtraBars.BarItem[] { cmdBarRemove, cmdBarUp, cmdBarDown, cmdBarMirror, cmdBarAdd, cmdBarAddPavement, cmdBarAddCarriageway, cmdBarAddReservation, cmdBarAddSharedSurface, cmdBarAddBusLane, cmdBarAddCycleLane, cmdBarAddParking, cmdBarFlip });
            barManagerTree.LargeImages = imageCollectionIcons;
            barManagerTree.MaxItemId = 14;
            // 
            // barTop
            // 
            barTop.BarName = "Grid Input Controls";
            barTop.DockCol = 0;
            barTop.DockRow = 0;
            barTop.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            barTop.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(cmdBarAdd), new DevExpress.XtraBars.LinkPersistInfo(cmdBarRemove), new DevExpress.XtraBars.LinkPersistInfo(cmdBarUp, true), new DevExpress.XtraBars.LinkPersistInfo(cmdBarDown), new DevExpress.XtraBars.LinkPersistInfo(cmdBarMirror, true), new DevExpress.XtraBars.LinkPersistInfo(cmdBarFlip) });
            barTop.OptionsBar.AllowQuickCustomization = false;
            barTop.OptionsBar.DisableClose = true;
            barTop.OptionsBar.DisableCustomization = true;
            barTop.OptionsBar.DrawDragBorder = false;
            barTop.OptionsBar.UseWholeRow = true;
            barTop.Text = "Grid Input Controls";
            // 
            // cmdBarAdd
            // 
            cmdBarAdd.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            cmdBarAdd.Caption = "&Add";
            cmdBarAdd.DropDownControl = popupMenuAdd;
            cmdBarAdd.Id = 5;
            cmdBarAdd.ImageOptions.ImageIndex = 0;
            cmdBarAdd.ImageOptions.SvgImage = Properties.Resources.plus;
            cmdBarAdd.Name = "cmdBarAdd";
            // 
            // popupMenuAdd
            // 
            popupMenuAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(cmdBarAddPavement), new DevExpress.XtraBars.LinkPersistInfo(cmdBarAddCarriageway), new DevExpress.XtraBars.LinkPersistInfo(cmdBarAddReservation), new DevExpress.XtraBars.LinkPersistInfo(cmdBarAddSharedSurface), new DevExpress.XtraBars.LinkPersistInfo(cmdBarAddBusLane), new DevExpress.XtraBars.LinkPersistInfo(cmdBarAddCycleLane), new DevExpress.XtraBars.LinkPersistInfo(cmdBarAddParking) });
            popupMenuAdd.Manager = barManagerTree;
            popupMenuAdd.Name = "popupMenuAdd";
            // 
            // cmdBarAddPavement
            // 
            cmdBarAddPavement.Caption = "Add Pavement";
            cmdBarAddPavement.Id = 6;
            cmdBarAddPavement.Name = "cmdBarAddPavement";
            // 
            // cmdBarAddCarriageway
            // 
            cmdBarAddCarriageway.Caption = "Add Vehicle Lane";
            cmdBarAddCarriageway.Id = 7;
            cmdBarAddCarriageway.Name = "cmdBarAddCarriageway";
            // 
            // cmdBarAddReservation
            // 
            cmdBarAddReservation.Caption = "Add Reservation";
            cmdBarAddReservation.Id = 8;
            cmdBarAddReservation.Name = "cmdBarAddReservation";
            // 
            // cmdBarAddSharedSurface
            // 
            cmdBarAddSharedSurface.Caption = "Add Shared Surface";
            cmdBarAddSharedSurface.Id = 9;
            cmdBarAddSharedSurface.Name = "cmdBarAddSharedSurface";
            // 
            // cmdBarAddBusLane
            // 
            cmdBarAddBusLane.Caption = "Add Bus Lane";
            cmdBarAddBusLane.Id = 10;
            cmdBarAddBusLane.Name = "cmdBarAddBusLane";
            // 
            // cmdBarAddCycleLane
            // 
            cmdBarAddCycleLane.Caption = "Add Cycle Lane";
            cmdBarAddCycleLane.Id = 11;
            cmdBarAddCycleLane.Name = "cmdBarAddCycleLane";
            // 
            // cmdBarAddParking
            // 
            cmdBarAddParking.Caption = "Add Parking";
            cmdBarAddParking.Id = 12;
            cmdBarAddParking.Name = "cmdBarAddParking";
            // 
            // cmdBarRemove
            // 
            cmdBarRemove.Caption = "&Remove";
            cmdBarRemove.Id = 1;
            cmdBarRemove.ImageOptions.ImageIndex = 1;
            cmdBarRemove.ImageOptions.SvgImage = Properties.Resources.delete3;
            cmdBarRemove.Name = "cmdBarRemove";
            // 
            // cmdBarUp
            // 
            cmdBarUp.Caption = "&Up";
            cmdBarUp.Id = 2;
            cmdBarUp.ImageOptions.ImageIndex = 2;
            cmdBarUp.ImageOptions.SvgImage = Properties.Resources.navigate_up;
            cmdBarUp.Name = "cmdBarUp";
            // 
            // cmdBarDown
            // 
            cmdBarDown.Caption = "&Down";
            cmdBarDown.Id = 3;
            cmdBarDown.ImageOptions.ImageIndex = 3;
            cmdBarDown.ImageOptions.SvgImage = Properties.Resources.navigate_down;
            cmdBarDown.Name = "cmdBarDown";
            // 
            // cmdBarMirror
            // 
            cmdBarMirror.Caption = "&Mirror";
            cmdBarMirror.Hint = "Add mirror image";
            cmdBarMirror.Id = 4;
            cmdBarMirror.ImageOptions.ImageIndex = 4;
            cmdBarMirror.Name = "cmdBarMirror";
            cmdBarMirror.ItemClick += cmdBarMirror_ItemClick;
            // 
            // cmdBarFlip
            // 
            cmdBarFlip.Caption = "Flip";
            cmdBarFlip.Id = 13;
            cmdBarFlip.ImageOptions.ImageIndex = 6;
            cmdBarFlip.Name = "cmdBarFlip";
            cmdBarFlip.ItemClick += cmdBarFlip_ItemClick;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManagerTree;
            barDockControlTop.Size = new Size(350, 24);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 150);
            barDockControlBottom.Manager = barManagerTree;
            barDockControlBottom.Size = new Size(350, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 24);
            barDockControlLeft.Manager = barManagerTree;
            barDockControlLeft.Size = new Size(0, 126);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(350, 24);
            barDockControlRight.Manager = barManagerTree;
            barDockControlRight.Size = new Size(0, 126);
            // 
            // imageCollectionIcons
            // 
            imageCollectionIcons.ImageStream = (ImageCollectionStreamer)resources.GetObject("imageCollectionIcons.ImageStream");
            // 
            // treeList
            // 
            treeList.Dock = DockStyle.Fill;
            treeList.Location = new Point(0, 24);
            treeList.Name = "treeList";
            treeList.Size = new Size(350, 126);
            treeList.TabIndex = 4;
            // 
            // imageListGrid
            // 
            imageListGrid.ImageStream = (ImageListStreamer)resources.GetObject("imageListGrid.ImageStream");
            imageListGrid.TransparentColor = Color.Transparent;
            imageListGrid.Images.SetKeyName(0, "arrow_right_green.png");
            // 
            // panelGridInput
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(treeList);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "panelGridInput";
            Size = new Size(350, 150);
            ((ISupportInitialize)barManagerTree).EndInit();
            ((ISupportInitialize)popupMenuAdd).EndInit();
            ((ISupportInitialize)imageCollectionIcons).EndInit();
            ((ISupportInitialize)treeList).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Signature of onValueChanged. In this class the sender is always the panel itself.
        /// </summary>
        public delegate void ValueChanged(object sender);

        #endregion
    }
}
