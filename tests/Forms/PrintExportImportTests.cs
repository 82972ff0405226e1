/*
 * Runs the image export and CityCAD import dialogs modally. It scripts the user through
 * BeginInvoke once each form is shown, then checks the files written and the street loaded. Export
 * goes through the save dialog, which a WinForms timer finds by caption before filling the file
 * name and clicking Save. Import lists routes from a small .urb file written here, then loads the
 * chosen route over a copy of the street. Dispose resets the unit system from configuration and
 * deletes the temp folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using NorroDor.Controls;
using NorroDor.DataStructures;
using NorroDor.StreetDiagram;
using NorroDor.UI.Forms;
using NorroDor.Units;
using Xunit;
using static NorroDor.Tests.Ui;
using Config = NorroDor.Configuration.Configuration;

namespace NorroDor.Tests.Forms
{
    // The export and CityCAD import dialogs driven as frmSSPMainNew joins them (Mnu_file_export_ItemClick, LoadInput);
    // printing is checked through the main window itself (MainWindowTests).
    public class PrintExportImportTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "NorroDorExport" + Guid.NewGuid().ToString("N"));

        public PrintExportImportTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The import test switches UnitService to imperial; reapplying the configured system
            // undoes that.
            UnitService.Instance.SetUnitSystem(Config.Instance.RunTimeSettings.UnitSystem.StringValue);
            Directory.Delete(folder, true);
        }

        // Shows the dialog modally and lets the user work in it once it is up.
        private static DialogResult Show(Form aDialog, Action aUser)
        {
            Exception failure = null;
            // BeginInvoke runs the script once ShowDialog's loop is running. On failure the dialog
            // is closed so ShowDialog returns and the exception can be rethrown.
            EventHandler shown = (s, e) => aDialog.BeginInvoke((Action)(() =>
            {
                try { aUser(); } catch (Exception ex) { failure = ex; aDialog.Close(); }
            }));
            aDialog.Shown += shown;
            DialogResult result = aDialog.ShowDialog();
            aDialog.Shown -= shown;
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            return result;
        }

        // Presses the button while a timer answers the save dialog it opens with the file name.
        private static void SaveAs(Button aButton, string aFileName)
        {
            // The save dialog opened by the click runs its own message loop, in which this timer
            // keeps ticking. It polls every 200 ms until a visible form with that caption appears.
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Text == "NorroDor - Save Image");
                if (dialog == null) return;
                answer.Stop();
                // The file name box is taken as the last control whose type is exactly ComboBox,
                // which skips derived combo types.
                AllControls(dialog).OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = aFileName;
                AllControls(dialog).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            };
            answer.Start();
            aButton.PerformClick();
            // The timer is disposed once the click returns, after the save dialog has closed.
            answer.Dispose();
        }

        [Fact]
        public void ExportWritesTheDiagramAtTheAskedSizeInPixelsOrCentimetresAsTheExtensionsType()
        {
            MainData street = new MainData();
            street.ShadingTypes.PopulateWithHatchStyles();
            street[0].Add(new RouteSectionData(RouteSectionData.RouteSectionType.Carriageway) { Width = 7, AppearanceColor = Color.Gray, AppearanceShading = "Solid" });
            string jpeg = Path.Combine(folder, "street.jpg"), png = Path.Combine(folder, "street.png");
            // Screen DPI is read from the dialog; it turns centimetres into pixels for the PNG
            // check.
            double dpi = 0;
            using (StreetDiagramControl diagram = new StreetDiagramControl())
            using (frmSPPExportImage dialog = new frmSPPExportImage())
            {
                diagram.Draw(street[0], street.ShadingTypes);
                dialog.ReadFromDataStructure(diagram);
                Show(dialog, () =>
                {
                    Find<UnitTextBox>(dialog, "txtWidth").Text = "300";
                    Find<UnitTextBox>(dialog, "txtHeight").Text = "200";
                    SaveAs(Find<SimpleButton>(dialog, "cmdExport"), jpeg);

                    Find<RadioGroup>(dialog, "optUnits").SelectedIndex = 1;   // cm: the width stays 300 pixels
                    // 5.08 cm is 2 inches, so the expected height is 2 × DPI pixels, for example
                    // 192 at 96 DPI.
                    Find<UnitTextBox>(dialog, "txtHeight").Text = "5.08";
                    SaveAs(Find<SimpleButton>(dialog, "cmdExport"), png);
                    using (Graphics g = dialog.CreateGraphics())
                        dpi = g.DpiY;
                    // Cancel closes the dialog; the export button has already written both files.
                    Find<SimpleButton>(dialog, "cmdCancel").PerformClick();
                });
            }

            using (Image image = Image.FromFile(jpeg))
            {
                Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                Assert.Equal(new Size(300, 200), image.Size);
            }
            using (Bitmap image = new Bitmap(png))
            {
                Assert.Equal(ImageFormat.Png, image.RawFormat);
                Assert.Equal(new Size(300, (int)Math.Round(2 * dpi)), image.Size);
                // A non-white pixel on the middle row shows the carriageway was drawn and the
                // image is not blank.
                Assert.Contains(Enumerable.Range(0, 300), x => image.GetPixel(x, image.Height / 2).ToArgb() != Color.White.ToArgb());
            }
        }

        [Fact]
        public void ImportListsTheRoutesInTheCurrentUnitAndTheChosenRouteReplacesTheStreet()
        {
            string urb = Path.Combine(folder, "town.urb");
            File.WriteAllText(urb,
                "<MainData><GroupData ID=\"1\" Name=\"North\" /><PhaseData ID=\"2\" Name=\"Phase 1\" />" +
                "<RouteData Name=\"Station Road\" Type=\"Avenue\" ID=\"10\" Length=\"240\" GroupID=\"1\" PhaseID=\"2\">" +
                "<RouteSectionData Type=\"Pavement\" Width=\"3\" /><RouteSectionData Type=\"Vehicle Lane\" Width=\"7\" /></RouteData>" +
                "<RouteData Name=\"Mews\" Type=\"Lane\" ID=\"11\" Length=\"80\" GroupID=\"1\" PhaseID=\"2\">" +
                "<RouteSectionData Type=\"Shared Surface\" Width=\"5\" AppearanceColor=\"-16776961\" AppearanceShading=\"Bricks\" />" +
                "<RouteSectionData Type=\"Pavement\" Width=\"1.5\" /></RouteData></MainData>");
            // Imperial units make the listing show feet: 240 m is 787 ft, and the 3 + 7 = 10 m of
            // sections is 33 ft.
            UnitService.Instance.SetUnitSystem(UnitService.Instance.UnitSystems.Cast<UnitSystem>().First(u => u.GetSymbol("Length") == "ft").Name);
            MainData mainData = new MainData();
            mainData[0].Name = "Old Street";

            // as LoadInput: list the routes, let the user choose, load the chosen one over a copy of the street
            MainData.CityCADStreetInfo[] streets = mainData.LoadCityCADRoutes(urb);
            using (frmSSPImportCityCAD dialog = new frmSSPImportCityCAD())
            {
                dialog.ReadFromDataStructure(streets);
                TreeList routes = Find<TreeList>(dialog, "gridRoutes");
                string[] listed = null;
                Assert.Equal(DialogResult.OK, Show(dialog, () =>
                {
                    // Values of the first route node, read by column name.
                    listed = new[] { "Name", "Type", "Length", "Width", "Group", "Phase" }.Select(c => routes.Nodes[0].GetValue(routes.Columns[c]).ToString()).ToArray();
                    // Focusing the second node chooses Mews, whose ID the dialog then gives as
                    // SelectedID.
                    routes.SetFocusedNode(routes.Nodes[1]);
                    Find<CheckEdit>(dialog, "chkImportShadings").Checked = false;
                    Find<SimpleButton>(dialog, "cmdOK").PerformClick();
                }));
                Assert.Equal(new[] { "Station Road", "Avenue", "787 ft", "33 ft", "North", "Phase 1" }, listed);

                RouteData aRouteData = new RouteData();
                // Load receives a copy of the current street as the source for the settings that
                // are not imported.
                RouteData.Copy(mainData[0], aRouteData);
                mainData.Load(urb, dialog.SelectedID, aRouteData, dialog.isImportShadings, dialog.isImportSunShadow, dialog.isImportDefaultSettings);
            }

            RouteSectionData[] sections = Enumerable.Range(0, mainData[0].Count).Select(i => mainData[0][i]).ToArray();
            // Only the imported route remains, with the Mews name and length.
            Assert.Single(mainData);
            Assert.Equal("Mews", mainData[0].Name);
            Assert.Equal(80, mainData[0].Length);
            // The urb type names "Shared Surface" and "Pavement" map to the Shared and Pavement
            // enum values.
            Assert.Equal(new[] { RouteSectionData.RouteSectionType.Shared, RouteSectionData.RouteSectionType.Pavement }, sections.Select(s => s.Type).ToArray());
            Assert.Equal(new[] { 5f, 1.5f }, sections.Select(s => s.Width).ToArray());
            Assert.Equal("Solid", sections[0].AppearanceShading);   // shadings not imported
        }
    }
}
