/*
 * Hosts the input panel on a shown form over a MainData whose first route starts from the
 * configured defaults, as a new street would. A handler on onValueChanged writes the route and
 * reads it back for appearance changes only. Tests reach child controls through the Ui helpers
 * Field, Find, Click and Raise, edit them, then check the route; where an edit is not an
 * appearance change they call WriteToDataStructure themselves, as saving does. The constructor's
 * order matters: shadings are filled and passed to the grid before the first read.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using NorroDor.Controls;
using NorroDor.DataStructures;
using NorroDor.Resources.Files;
using NorroDor.UI.Panels.Input;
using NorroDor.Units;
using Xunit;
using static NorroDor.Tests.Ui;
using Config = NorroDor.Configuration.Configuration;

namespace NorroDor.Tests.Panels
{
    // The input panel joined as frmSSPMainNew does: every change is written to the street and read back.
    public class InputPanelTests : IDisposable
    {
        private readonly MainData mainData = new MainData();
        private readonly panelInput panel = new panelInput { Dock = DockStyle.Fill };
        private readonly Form form = new Form { Size = new Size(360, 700) };
        /// <summary>
        /// Always the first route of mainData, so after mainData.Load it refers to the loaded
        /// file's first route.
        /// </summary>
        private RouteData Route => mainData[0];

        public InputPanelTests()
        {
            UnitService.Instance.SetUnitSystem("UK (Metric)");
            // a new street, as the main window makes it
            mainData.ShadingTypes.PopulateWithHatchStyles();
            // Applies the default settings before the panel's first read, so the panel shows a
            // defaulted street.
            Config.Instance.DefaultsSettings.CopyToRouteData(Route);
            panel.panelGridInput.RefreshWithShadings(mainData);
            // Only appearance changes are written at once; writing then reading refreshes every
            // field that depends on the changed one.
            panel.onValueChanged += (sender, appearanceChanged) =>
            {
                if (appearanceChanged)
                {
                    panel.WriteToDataStructure(Route, sender);
                    panel.ReadFromDataStructure(Route, mainData);
                }
            };
            panel.ReadFromDataStructure(Route, mainData);
            form.Controls.Add(panel);
            form.Show();
        }

        public void Dispose() => form.Dispose();

        /// <summary>
        /// The grid's tree is private, so it is reached by field name.
        /// </summary>
        private TreeList Tree => Field<TreeList>(panel.panelGridInput, "treeList");

        private void Click(string aBarItem)
        {
            Ui.Click(Field<DevExpress.XtraBars.BarItem>(panel.panelGridInput, aBarItem));
        }

        private void Select(int aIndex)
        {
            // Remove, Down and the add commands act on the focused node.
            Tree.SetFocusedNode(Tree.Nodes[aIndex]);
        }

        /// <summary>
        /// Calls the tree's protected mouse handler by name with a single left click at the given
        /// point.
        /// </summary>
        private static void Mouse(Control aControl, string aEvent, int aX, int aY) =>
            Raise(aControl, aEvent, new MouseEventArgs(MouseButtons.Left, 1, aX, aY, 0));

        [Fact]
        public void GeneralEditsReachTheStreet()
        {
            Control general = Field<Control>(panel, "panelGeneral");
            Find<TextBox>(general, "txtName").Text = "High Street";
            Find<UnitTextBox>(general, "txtOrientation").Text = "90";
            Find<UnitTextBox>(general, "txtLength").Text = "120";
            Find<RichTextBox>(panel, "txtNotes").Text = "Two bus stops";
            // The text box edits above reach the route only through this call.
            panel.WriteToDataStructure(Route); // as saving does

            Assert.Equal("High Street", Route.Name);
            Assert.Equal(90f, Route.Orientation);
            Assert.Equal(120f, Route.Length);
            Assert.Equal("Two bus stops", Route.Notes);
            // the side captions follow the orientation
            Assert.Equal("Left Side (N)", Find<Control>(panel, "tabPageLeft").Text);
        }

        [Theory]
        [InlineData("")]
        [InlineData("wide")]
        public void WidthFieldRefusesEmptyOrNonNumericText(string aText)
        {
            // Clearing first makes the added carriageway node 0.
            Route.Clear();
            panel.ReadFromDataStructure(Route, mainData);
            Click("cmdBarAddCarriageway");
            float width = Route[0].Width;

            // a click on the element's width opens its editor; a click elsewhere commits it
            TreeList tree = Tree;
            // x is the middle of the second (width) column.
            int x = tree.Columns[0].Width + tree.Columns[1].Width / 2;
            // Scans down from the top for the first y whose hit test lands on node 0.
            int y = Enumerable.Range(0, tree.Height).First(i => tree.CalcHitInfo(new Point(x, i)).Node == tree.Nodes[0]);
            Mouse(tree, "OnMouseDown", x, y);
            Mouse(tree, "OnMouseUp", x, y);
            // The in-place editor is the visible TextBox child of the tree.
            tree.Controls.OfType<TextBox>().Single(t => t.Visible).Text = aText;
            // A click near the bottom of the tree, off the node, ends editing.
            Mouse(tree, "OnMouseDown", x, tree.Height - 2);

            // Both the route and the grid cell must keep the width from before the edit.
            Assert.Equal(width, Route[0].Width);
            Assert.Equal(width, (float)Tree.Nodes[0].GetValue(Tree.Columns[1]));
        }

        [Fact]
        public void BuildingSideIsEditedAndMirrored()
        {
            Control left = Field<Control>(panel.panelStreetEnclosure, "panelLeftBuilding");
            Find<TextBox>(left, "txtName").Text = "Terrace";
            Find<UnitTextBox>(left, "txtDepth").Text = "12";
            Find<UnitTextBox>(left, "txtHeight").Text = "9";
            // Mirroring copies the left building to the right: the right height of 9 and name come
            // from the left panel.
            Find<Button>(left, "cmdMirror").PerformClick();

            Assert.Equal("Terrace", Route.LeftBuildingName);
            Assert.Equal(12f, Route.LeftBuildingDepth);
            Assert.Equal(9f, Route.RightBuildingHeight);
            Assert.Equal("Terrace", Find<TextBox>(Field<Control>(panel.panelStreetEnclosure, "panelRightBuilding"), "txtName").Text);
        }

        [Fact]
        public void EntrancesSwitchBetweenTotalAndPerLength()
        {
            // Read into the panel so the per-length switch divides by 200 m.
            Route.Length = 200;
            panel.ReadFromDataStructure(Route, mainData);
            Control left = Field<Control>(panel.panelStreetEnclosure, "panelLeftBuilding");
            Find<UnitTextBox>(left, "txtEntrances").Text = "10";
            // Index 1 is per length: 10 entrances / 200 m = 0.05 per metre.
            Find<DevExpress.XtraEditors.ComboBoxEdit>(left, "cboEntrances").SelectedIndex = 1;

            Assert.False(Route.isLeftEntranceTotal);
            Assert.Equal(0.05f, Route.LeftEntrances, 4);
        }

        [Fact]
        public void ElementsAreAddedRemovedAndReordered()
        {
            Route.Clear();
            panel.ReadFromDataStructure(Route, mainData);
            // Seven add commands in order; the SharedSurface item yields the type named "Shared".
            foreach (string item in new[] { "cmdBarAddPavement", "cmdBarAddCarriageway", "cmdBarAddReservation", "cmdBarAddSharedSurface", "cmdBarAddBusLane", "cmdBarAddCycleLane", "cmdBarAddParking" })
                Click(item);
            Assert.Equal(new[] { "Pavement", "Carriageway", "Reservation", "Shared", "BusLane", "CycleLane", "Parking" },
                Route.Cast<RouteSectionData>().Select(s => s.Type.ToString()));

            // Removing node 1 (Carriageway) leaves Pavement, Reservation, Shared; moving node 0
            // down swaps the first two.
            Select(1);
            Click("cmdBarRemove");
            Select(0);
            Click("cmdBarDown");
            Assert.Equal(new[] { "Reservation", "Pavement", "Shared" }, Route.Cast<RouteSectionData>().Take(3).Select(s => s.Type.ToString()));

            // Node 1 is now Pavement, and the cell value reaches the route on writing.
            Tree.Nodes[1].SetValue(Tree.Columns[1], 3.5f);
            panel.WriteToDataStructure(Route);
            Assert.Equal(3.5f, Route[1].Width);
        }

        [Fact]
        public void OnEachSampleStreetEachAddItemAddsItsOwnElementAtItsDefaultWidth()
        {
            // A route with only the configured defaults gives the expected width for each type.
            RouteData configured = new RouteData();
            Config.Instance.DefaultsSettings.CopyToRouteData(configured);
            foreach (string sample in new[] { "Boulevard", "High Street", "Shared Lane" })
            {
                // the sample as the program ships it; opening a file takes its defaults too
                mainData.Load(typeof(SampleFileCreator).Assembly.GetManifestResourceStream("NorroDor.Resources.Files." + sample + ".ssp"));
                panel.ReadFromDataStructure(Route, mainData);
                foreach (string type in new[] { "Pavement", "Carriageway", "Reservation", "SharedSurface", "BusLane", "CycleLane", "Parking" })
                {
                    // Focusing the last node puts each new element at the end, where the test
                    // reads it.
                    Select(Tree.Nodes.Count - 1);
                    Click("cmdBarAdd" + type);
                    RouteSectionData added = Route[Route.Count - 1];
                    // "SharedSurface" drops "Surface" to match the type name "Shared".
                    Assert.Equal(type.Replace("Surface", ""), added.Type.ToString());
                    Assert.Equal(configured.GetDefaultRouteSectionData(added.Type).Width, added.Width);
                }
            }
        }

        [Fact]
        public void ANewPanelReadsAStreetBeforeAnyUnitSystemChange()
        {
            mainData.Load(typeof(SampleFileCreator).Assembly.GetManifestResourceStream("NorroDor.Resources.Files.High Street.ssp"));
            // A panel that has never seen a unit system change must still show one node per
            // section.
            using (panelInput fresh = new panelInput())
            {
                fresh.panelGridInput.RefreshWithShadings(mainData);
                fresh.ReadFromDataStructure(Route, mainData);
                Assert.Equal(Route.Count, Field<TreeList>(fresh.panelGridInput, "treeList").Nodes.Count);
            }
        }

        [Fact]
        public void NarrowParkingIsWidenedToItsMinimum()
        {
            Route.Clear();
            panel.ReadFromDataStructure(Route, mainData);
            Click("cmdBarAddParking");
            // 0.5 m is below the parking minimum; after writing, the route holds
            // GetMinParkingWidth instead.
            Tree.Nodes[0].SetValue(Tree.Columns[1], 0.5f);
            panel.WriteToDataStructure(Route);

            Assert.Equal((float)Route[0].GetMinParkingWidth(), Route[0].Width);
            Assert.True(Route[0].Width > 0.5f);
        }
    }
}
