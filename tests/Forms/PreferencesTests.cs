/*
 * Drives the preferences dialog modally against a new MainData street. The Show helper reads the
 * street into the dialog, runs scripted edits once it is visible, clicks OK or Cancel, and writes
 * back only on OK. The dialog and its buttons change the shared Config.Instance and UnitService.
 * For that reason the constructor records every setting, the file location and the unit system as
 * restore actions, which Dispose replays. The tests check which page opens, unit switching, the
 * defaults buttons, and that sun settings change the drawn shadow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using NorroDor.Configuration;
using NorroDor.Controls;
using NorroDor.DataStructures;
using NorroDor.UI.Forms;
using NorroDor.Units;
using Xunit;
using static NorroDor.Tests.Ui;
using StreetDrawing = NorroDor.StreetDiagram.StreetDiagram;
using Config = NorroDor.Configuration.Configuration;

namespace NorroDor.Tests.Forms
{
    // The preferences dialog driven as frmSSPMainNew.DisplayPreferences does: read the street, let the user edit,
    // write back only when the dialog returns OK. The configuration is put back after each test.
    public class PreferencesTests : IDisposable
    {
        private readonly MainData mainData = new MainData();
        /// <summary>
        /// Dispose replays these in order; each one captures a single earlier value.
        /// </summary>
        private readonly List<Action> restore = new List<Action>();

        public PreferencesTests()
        {
            var c = Config.Instance;
            foreach (ConfigurationSettingsGroup g in new ConfigurationSettingsGroup[] { c.DefaultsSettings, c.SunShadowSettings, c.PrintingSettings, c.RunTimeSettings, c.AppearanceSettings })
                foreach (ConfigurationSetting s in g)
                {
                    // The value is read now and the lambda closes over this copy, not over the
                    // setting's later state.
                    object v = s.Value;
                    restore.Add(() => s.Value = v);
                }
            int location = c.iConfigurationFileLocation;
            string path = c.sConfigurationFilePath;
            restore.Add(() => { c.iConfigurationFileLocation = location; c.sConfigurationFilePath = path; });
            // This is added after the settings restores, so it reapplies whatever unit system the
            // restored setting names; the order in the list matters.
            restore.Add(() => UnitService.Instance.SetUnitSystem(c.RunTimeSettings.UnitSystem.StringValue));

            // a new street, as the main window makes it
            mainData.ShadingTypes.PopulateWithHatchStyles();
            // The unchanged values the tests expect later (pavement 2.5, azimuth 135) are whatever
            // these settings hold at this point.
            c.DefaultsSettings.CopyToRouteData(mainData[0]);
            c.SunShadowSettings.CopyToRouteData(mainData[0]);
        }

        public void Dispose() => restore.ForEach(a => a());

        /// <summary>
        /// aEdit runs inside the dialog's message loop. An exception from it is stored, the dialog
        /// is still closed through the button, and the exception is rethrown here with its stack
        /// trace, so assertions inside aEdit fail the test.
        /// </summary>
        private static DialogResult Show(frmSSPPreferences aDialog, RouteData aRouteData, Action aEdit, bool aAccept)
        {
            aDialog.ReadFromDataStructure(aRouteData);
            Exception failure = null;
            // not Shown: it comes only the first time, and the program shows the same dialog again
            EventHandler shown = (s, e) =>
            {
                // The Visible check ignores the event raised when the dialog hides. BeginInvoke
                // defers the edit until ShowDialog's loop handles messages, so the controls are
                // live.
                if (aDialog.Visible) aDialog.BeginInvoke((Action)(() =>
                {
                    try { aEdit(); } catch (Exception ex) { failure = ex; }
                    (aAccept ? aDialog.AcceptButton : aDialog.CancelButton).PerformClick();
                }));
            };
            // The handler is removed after each showing, because otherwise a reused dialog would
            // run an earlier edit again.
            aDialog.VisibleChanged += shown;
            DialogResult result = aDialog.ShowDialog();
            aDialog.VisibleChanged -= shown;
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            // Cancel leaves aRouteData untouched, which is what the theory's false case checks.
            if (result == DialogResult.OK)
                aDialog.WriteToDataStructure(aRouteData);
            return result;
        }

        /// <summary>
        /// Finds the unit system whose length symbol is ft by scanning UnitService; First throws if
        /// there is none.
        /// </summary>
        private static string ImperialSystem() =>
            UnitService.Instance.UnitSystems.Cast<UnitSystem>().First(u => u.GetSymbol("Length") == "ft").Name;

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void EachSettingsItemShowsItsPageWhoseEditReachesTheStreetOnOkAndIsDroppedOnCancel(bool aAccept)
        {
            RouteData rd = mainData[0];
            string unitSystem = Config.Instance.RunTimeSettings.UnitSystem.StringValue;
            bool drivingOnLeft = rd.isDrivingOnLeft;
            using (var dlg = new frmSSPPreferences(mainData))
            {
                // the one dialog the Settings items open, each on its page: Units, Sun & Shadows, Advanced, Defaults
                var pages = new (string Page, Action Edit)[]
                {
                    ("tabPageDefaults", () => Find<UnitTextBox>(dlg, "txtWidth").Text = "4.5"),                         // pavement
                    ("tabPageUnits", () => Find<DevExpress.XtraEditors.ComboBoxEdit>(dlg, "cboUnitSystem").Text = ImperialSystem()),
                    ("tabPageSunShadow", () => { Find<UnitTextBox>(dlg, "txtSunAzimuth").Text = "200"; Find<TextBox>(dlg, "txtLocationName").Text = "Leeds"; }),
                    ("tabPageAdvanced", () => Find<DevExpress.XtraEditors.RadioGroup>(dlg, "optDrivingDirection").SelectedIndex = drivingOnLeft ? 1 : 0),
                };
                // One dialog instance visits the pages out of list order (1, 2, 3, then 0), so
                // each showing must follow the newly set SelectedIndex.
                foreach (int index in new[] { 1, 2, 3, 0 })
                {
                    dlg.SelectedIndex = index;
                    DialogResult result = Show(dlg, rd, () =>
                    {
                        // Exactly one tab page may be visible, and it must be the expected one.
                        Assert.Equal(new[] { pages[index].Page }, AllControls(dlg).OfType<DevExpress.XtraTab.XtraTabPage>().Where(p => p.Visible).Select(p => p.Name));
                        pages[index].Edit();
                    }, aAccept);
                    Assert.Equal(aAccept ? DialogResult.OK : DialogResult.Cancel, result);
                }

                // On OK the edits build up across the four showings. On Cancel every value stays
                // at its start: width 2.5, azimuth 135, empty location name.
                Assert.Equal(aAccept ? 4.5f : 2.5f, rd.DefaultPavement.Width);
                Assert.Equal(aAccept ? ImperialSystem() : unitSystem, Config.Instance.RunTimeSettings.UnitSystem.StringValue);
                Assert.Equal(aAccept ? 200f : 135f, rd.SunAzimuth);
                Assert.Equal(aAccept ? "Leeds" : "", rd.SunLocationName);
                // The chosen radio index is the opposite of the starting side, so OK must flip it.
                Assert.Equal(aAccept ? !drivingOnLeft : drivingOnLeft, rd.isDrivingOnLeft);
            }
        }

        [Fact]
        public void ImperialSystemChangesWhatUnitTextBoxShowsForTheSameSIValue()
        {
            using (var dlg = new frmSSPPreferences(mainData))
            {
                UnitTextBox width = Find<UnitTextBox>(dlg, "txtWidth");
                // The OK writes the imperial name into configuration, but the text box keeps
                // showing metric until the unit service itself is switched.
                Show(dlg, mainData[0], () => Find<DevExpress.XtraEditors.ComboBoxEdit>(dlg, "cboUnitSystem").Text = ImperialSystem(), true);
                string metric = width.Text;

                // what the main window's ChangeUnitSystem does after OK
                UnitService.Instance.SetUnitSystem(Config.Instance.RunTimeSettings.UnitSystem.StringValue);

                Assert.Equal(2.5.ToString(), metric);
                // 2.5 m × 3.28084 ft/m is 8.2021, which "#.###" formats as 8.202; the SI value
                // stays 2.5 to four places.
                Assert.Equal((2.5 * 3.28084).ToString("#.###"), width.Text);
                Assert.Equal(2.5, width.DoubleValueSI, 4);
            }
        }

        [Fact]
        public void SaveRetrieveAndResetTheDefaults()
        {
            RouteData rd = mainData[0];
            using (var dlg = new frmSSPPreferences(mainData))
            {
                // Index 3 is the Advanced page, which holds the save, retrieve and reset defaults
                // buttons.
                dlg.SelectedIndex = 3;
                Show(dlg, rd, () =>
                {
                    Control advanced = Find<Control>(dlg, "panelOptionsAdvanced");
                    UnitTextBox azimuth = Find<UnitTextBox>(dlg, "txtSunAzimuth");
                    Find<UnitTextBox>(dlg, "txtWidth").Text = "4.5";
                    azimuth.Text = "200";
                    // Save copies the dialog's current values into configuration immediately,
                    // before any OK.
                    Find<DevExpress.XtraEditors.SimpleButton>(advanced, "cmdSetDefaults").PerformClick();    // save
                    Assert.Equal(200f, Config.Instance.SunShadowSettings.SunAzimuth.FloatValue);
                    Assert.Equal(4.5f, Config.Instance.DefaultsSettings.PavementDefault.Width.FloatValue);

                    azimuth.Text = "10";
                    // Retrieve writes the stored defaults back into the controls, overwriting the
                    // 10 just typed.
                    Find<DevExpress.XtraEditors.SimpleButton>(advanced, "cmdGetDefaults").PerformClick();    // retrieve
                    Assert.Equal("200", azimuth.Text);

                    // Reset puts the stored defaults back to 135 and 2.5.
                    Find<DevExpress.XtraEditors.SimpleButton>(advanced, "cmdResetDefaults").PerformClick();  // reset
                    Assert.Equal(135f, Config.Instance.SunShadowSettings.SunAzimuth.FloatValue);
                    Assert.Equal(2.5f, Config.Instance.DefaultsSettings.PavementDefault.Width.FloatValue);
                }, true);
            }
            // The dialog was accepted after the reset, so the street gets 135 and 2.5 rather than
            // the 200 and 4.5 typed earlier. The test therefore expects reset to refresh the
            // controls as well.
            Assert.Equal(135f, rd.SunAzimuth);
            Assert.Equal(2.5f, rd.DefaultPavement.Width);
        }

        [Fact]
        public void SunSettingsMoveAndHideTheShadowInTheCrossSection()
        {
            RouteData rd = mainData[0];
            // A single 10 m carriageway between 6 m buildings on both sides gives a shadow that
            // can fall across the road.
            rd.Add(new RouteSectionData(RouteSectionData.RouteSectionType.Carriageway) { Width = 10f });
            rd.LeftBuildingHeight = rd.RightBuildingHeight = 6f;
            // Every optional layer is off, so only the cross-section is drawn.
            var drawing = new StreetDrawing { Shadings = mainData.ShadingTypes, ShowTitle = false, ShowRuler = false, ShowScale = false, ShowTopDown = false, ShowPedestrians = false, ShowVehicles = false, ShowTrees = false };

            // shadow pixels (colour set on the page) in the left and right halves of the cross-section
            Func<float, bool, int[]> shadow = (aAzimuth, aShow) =>
            {
                using (var dlg = new frmSSPPreferences(mainData))
                    Show(dlg, rd, () =>
                    {
                        Find<UnitTextBox>(dlg, "txtSunAzimuth").Text = aAzimuth.ToString();
                        // Only exact ARGB matches of this colour are counted below.
                        Find<DevExpress.XtraEditors.ColorEdit>(dlg, "txtShadowColor").Color = Color.FromArgb(255, 0, 255);
                        Find<DevExpress.XtraEditors.CheckEdit>(dlg, "chkShowShadow").Checked = aShow;
                    }, true);
                using (var bmp = new Bitmap(400, 200))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                        drawing.Draw(rd, g, bmp.Size);
                    int[] halves = new int[2];
                    for (int x = 0; x < bmp.Width; x++)
                        for (int y = 0; y < bmp.Height; y++)
                            if (bmp.GetPixel(x, y).ToArgb() == Color.FromArgb(255, 0, 255).ToArgb())
                                halves[x * 2 / bmp.Width]++;
                    return halves;
                }
            };

            // Azimuths 270 and 90 put the sun on opposite sides; the third call hides the shadow.
            int[] toLeft = shadow(270f, true), toRight = shadow(90f, true), hidden = shadow(90f, false);
            Assert.True(toLeft[1] > toLeft[0]);      // the right building's shadow falls across the street to the left
            // With the sun on the other side, most shadow pixels fall in the left half.
            Assert.True(toRight[0] > toRight[1]);
            // A hidden shadow leaves no pixel of the colour anywhere.
            Assert.Equal(new[] { 0, 0 }, hidden);
        }
    }
}
