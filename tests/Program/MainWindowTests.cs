using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using NorroDor.DataStructures;
using NorroDor.Resources.Files;
using NorroDor.StreetDiagram;
using NorroDor.UI.Forms;
using Xunit;
using static NorroDor.Tests.Ui;
using Config = NorroDor.Configuration.Configuration;

namespace NorroDor.Tests.Program
{
    // The main window as Program.Main starts it, with its configuration in a folder of the test's own.
    public class MainWindowTests : IDisposable
    {
        private static readonly Color pavementColor = Color.FromArgb(255, 10, 200, 30);
        /// <summary>
        /// The Guid in "N" form is 32 hex digits with no hyphens, so each test instance gets a
        /// folder of its own.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "NorroDorMain" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so these keep the configuration as
        /// it was before the test changed it; Dispose puts it back.
        /// </summary>
        private readonly int savedLocation = Config.Instance.iConfigurationFileLocation;
        private readonly string savedPath = Config.Instance.sConfigurationFilePath;
        private frmSSPMainNew main;

        public MainWindowTests()
        {
            Directory.CreateDirectory(folder);
            Config.Instance.iConfigurationFileLocation = (int)Config.ConfigurationFileLocation.CustomDirectory;
            Config.Instance.sConfigurationFilePath = folder;
            // Called only after both values are set, so it acts on the test's folder.
            Config.Instance.SetConfigurationFileLocation();
        }

        public void Dispose()
        {
            // main is null if Start never ran; Close on the shown main window has already disposed
            // it.
            if (main != null && !main.IsDisposed) main.Dispose();
            Config.Instance.iConfigurationFileLocation = savedLocation;
            Config.Instance.sConfigurationFilePath = savedPath;
            Config.Instance.SetConfigurationFileLocation();
            // The folder is removed only after the configuration points away from it; the
            // recursive delete also takes the configuration file written on close.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Read through reflection on every use, so it follows mainData when New or Open replaces
        /// it.
        /// </summary>
        private MainData Data => Field<MainData>(main, "mainData");

        /// <summary>
        /// Pumps messages on the test thread, where the forms live; after 15 s the last check fails
        /// the test instead of letting it go on.
        /// </summary>
        private static void PumpUntil(Func<bool> aDone)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!aDone() && watch.ElapsedMilliseconds < 15000)
                Application.DoEvents();
            Assert.True(aDone());
        }

        // Starts the program's main window and waits for the splash to close, as a person would.
        private void Start(params string[] aArgs)
        {
            main = new frmSSPMainNew { CommandLineArgs = aArgs };
            main.Show();
            // Both must hold: the load flag alone can be set while the splash is still open.
            PumpUntil(() => Field<bool>(main, "LoadingComplete") && Application.OpenForms.OfType<frmSSPSplash>().Count() == 0);
        }

        private void Click(string aItem)
        {
            Ui.Click(Field<BarItem>(main, aItem));
            // Lets messages posted by the click run before the test checks the result.
            Application.DoEvents();
        }

        private string SaveStreet(string aName)
        {
            MainData street = new MainData();
            street[0].Name = aName;
            // The colour is looked for among the drawn pixels once the file is opened.
            street[0].Add(new RouteSectionData(RouteSectionData.RouteSectionType.Pavement) { Width = 20, AppearanceColor = pavementColor, AppearanceShading = "Solid" });
            string fileName = Path.Combine(folder, aName + ".ssp");
            street.Save(fileName);
            return fileName;
        }

        // Answers the dialogs as they come up, one step each; a step presses a button (null: closes) after the tick returns.
        private void Answer(params Func<Form, bool>[] aSteps)
        {
            int step = 0;
            // A forms timer ticks on the UI thread, including inside a modal dialog's message
            // loop, so it can answer a dialog that a click has opened.
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != main && f.Visible);
                // A step that returns false is tried again on the next tick; the timer is disposed
                // only after the last step succeeds.
                if (top != null && aSteps[step](top) && ++step == aSteps.Length)
                    answer.Dispose();
            };
            answer.Start();
        }

        private static bool Press(Form aForm, string aButton)
        {
            Button button = AllControls(aForm).OfType<Button>().FirstOrDefault(b => b.Name == aButton || b.Text == aButton);
            // BeginInvoke runs the press after the tick returns, so a dialog opened by the press
            // does not block the timer's handler.
            aForm.BeginInvoke((Action)(() => { if (button == null) aForm.Close(); else button.PerformClick(); }));
            // Always true, so "condition && Press" counts as done only when the condition holds.
            return true;
        }

        private static readonly string pdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        private static string[] Pdfs() => Directory.Exists(pdfFolder) ? Directory.GetFiles(pdfFolder, "*.pdf") : new string[0];

        private static string Run(string aTool, string aArguments)
        {
            Process tool = Process.Start(new ProcessStartInfo(aTool, aArguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Output is read to the end before WaitForExit, so the tool is not left waiting on a
            // full pipe.
            string output = tool.StandardOutput.ReadToEnd();
            tool.WaitForExit();
            return output;
        }

        // Waits (bounded) for the PDF printer's next file: one page; gives its text.
        private static string Printed(string[] aBefore)
        {
            string file = null, info = "";
            Stopwatch watch = Stopwatch.StartNew();
            // The file can appear before it is complete, so polling goes on until pdfinfo reports
            // its pages, for up to 30 s.
            while (!info.Contains("Pages:") && watch.ElapsedMilliseconds < 30000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(200);
                file = Pdfs().Except(aBefore).FirstOrDefault();
                if (file != null) info = Run("pdfinfo", "\"" + file + "\"");
            }
            // The \s after 1 keeps 10 or 12 pages from matching.
            Assert.Matches(@"Pages:\s+1\s", info);
            // "-" sends pdftotext's text to standard output.
            return Run("pdftotext", "\"" + file + "\" -");
        }

        // The preview's pages, copied once Mono's PrintPreviewControl has made them (null before); closing the preview disposes them.
        private static Bitmap[] Previewed(Form aPreview) =>
            Field<PreviewPageInfo[]>(AllControls(aPreview).OfType<PrintPreviewControl>().First(), "page_infos")?.Select(p => new Bitmap(p.Image)).ToArray();

        // One page, the street drawn out to its right margin.
        private static Bitmap Page(Bitmap[] aPages)
        {
            Bitmap page = aPages.Single();
            // Looks at a strip 100 pixels wide over every row: with a width of 850, columns 650 to
            // 749; one non-white pixel is enough.
            Assert.Contains(Enumerable.Range(0, 100 * page.Height), i => page.GetPixel(page.Width - 200 + i % 100, i / 100).ToArgb() != Color.White.ToArgb());
            return page;
        }

        // The program can start one main window in a process (it names the UI thread), so its jobs are checked in one run of it.
        [Fact]
        public void OpensAFileUndoesSavesToTheRecentFilesTakesADroppedFileStartsNewOpensASamplePrintsAndSavesTheConfigurationOnClose()
        {
            string fileName = SaveStreet("Mill Lane");
            Start(fileName);

            Assert.EndsWith(" - Mill Lane", main.Text);
            Bitmap drawn = (Bitmap)Field<StreetDiagramControl>(main, "aStreetDiagramControl").GetImage();
            // Goes over every pixel: i % width is the column and i / width the row.
            Assert.Contains(Enumerable.Range(0, drawn.Width * drawn.Height), i => drawn.GetPixel(i % drawn.Width, i / drawn.Width).ToArgb() == pavementColor.ToArgb());

            Control name = main.Controls.Find("txtName", true)[0];
            name.Text = "Mill Road";
            Assert.Equal("Mill Road", Data[0].Name);
            // The asterisk marks an unsaved change, and the title keeps the file's name.
            Assert.EndsWith(" - Mill Lane*", main.Text);
            Click("mnu_edit_undo");
            Assert.Equal("Mill Lane", Data[0].Name);
            Assert.Equal("Mill Lane", name.Text);

            Click("mnu_edit_redo");
            Click("mnu_file_save");
            MainData saved = new MainData();
            saved.Load(fileName);
            Assert.Equal("Mill Road", saved[0].Name);
            Assert.Equal(fileName, Config.Instance.RunTimeSettings.RecentFiles.StringArrayValue[0]);
            Assert.StartsWith("&1 ", Field<BarItem>(main, "mnu_file_recent0").Caption);
            Assert.EndsWith("Mill Lane.ssp", Field<BarItem>(main, "mnu_file_recent0").Caption);
            Assert.EndsWith(" - Mill Lane", main.Text);

            // a file dropped on the window, raised as Mono's X11 drop target does, which drops only on a window that allows it
            string dropped = SaveStreet("Elm Row");
            // Copy is the only allowed effect and None the starting one; OnDragEnter has to set
            // Copy for the drop to be taken.
            var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dropped }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            Assert.True(main.AllowDrop);
            foreach (string step in new[] { "OnDragEnter", "OnDragDrop" })
                Raise(main, step, drop);
            Assert.Equal(DragDropEffects.Copy, drop.Effect);
            Assert.EndsWith(" - Elm Row", main.Text);
            Assert.Equal(dropped, Config.Instance.RunTimeSettings.RecentFiles.StringArrayValue[0]);

            // a dropped CityCAD file whose import is cancelled leaves the street and its file as they were
            string urb = Path.Combine(folder, "town.urb");
            File.WriteAllText(urb, "<MainData><GroupData ID=\"1\" Name=\"North\" /><PhaseData ID=\"2\" Name=\"Phase 1\" />" +
                "<RouteData Name=\"Mews\" ID=\"11\" Length=\"80\" GroupID=\"1\" PhaseID=\"2\"><RouteSectionData Type=\"Pavement\" Width=\"5\" /></RouteData></MainData>");
            // Closing the import dialog with no button cancels the import.
            Answer(f => f is frmSSPImportCityCAD && Press(f, null));
            Raise(main, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { urb }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None));
            Assert.EndsWith(" - Elm Row", main.Text);
            Assert.Equal(dropped, Config.Instance.RunTimeSettings.LoadedFileName);

            Click("mnu_toolbar_new");
            Assert.Equal(4, Data[0].Count);
            Assert.Equal("", Config.Instance.RunTimeSettings.LoadedFileName);

            // answer the file dialog with a bare file name, found in the folder the dialog opens in
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                // Copied to a list because OpenForms changes when the dialog closes during the
                // click.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList())
                {
                    Control[] all = AllControls(dialog).ToArray();
                    // The exact-type test leaves out controls derived from ComboBox.
                    ComboBox fileNameBox = all.OfType<ComboBox>().LastOrDefault(c => c.GetType() == typeof(ComboBox));
                    // The ampersand of the mnemonic is removed before comparing.
                    Button open = all.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                    if (fileNameBox == null || open == null) continue;
                    // Stopped before the click, so the dialog is answered only once.
                    answer.Stop();
                    fileNameBox.Text = "Boulevard.ssp";
                    open.PerformClick();
                }
            };
            answer.Start();
            Click("mnu_file_opensample");
            answer.Dispose();
            Assert.Equal(Path.Combine(SampleFileCreator.GetSampleFileDirectory(), "Boulevard.ssp"), Config.Instance.RunTimeSettings.LoadedFileName);
            Assert.Equal("Boulevard", Data[0].Name);
            Assert.Equal(7, Data[0].Count);

            // Print, then Print Preview: the printer gets one page with the street and its statistics ("Add Data" is on);
            // the preview draws the street on its own page and prints nothing
            string[] before = Pdfs();
            Answer(f => f.Text == "Print" && Press(f, "OK"));
            Click("mnu_toolbar_print");
            string printed = Printed(before);
            Assert.Contains("Boulevard", printed);
            Assert.Contains("Total width", printed);
            Bitmap[] preview = null;
            Answer(f => f is PrintPreviewDialog && (preview = Previewed(f)) != null && Press(f, null));
            Click("mnu_file_printpreview");
            Bitmap page = Page(preview);
            Assert.True(page.Height > page.Width);

            // Page Setup: landscape, "Add Data" off, Print… and Print Preview from there: no statistics, a landscape page;
            // the choice stays with the street and the configuration
            before = Pdfs();
            preview = null;
            // In order: Print from Page Setup, OK in the print dialog, back in Page Setup Print
            // Preview, close the preview, then OK.
            Answer(f =>
            {
                if (!(f is frmSSPPageSetup)) return false;
                ((DevExpress.XtraEditors.CheckEdit)f.Controls.Find("chkData", true)[0]).Checked = false;
                ((DevExpress.XtraEditors.RadioGroup)f.Controls.Find("optOrientation", true)[0]).SelectedIndex = 1;
                return Press(f, "cmdPrint");
            }, f => f.Text == "Print" && Press(f, "OK"), f => f is frmSSPPageSetup && Press(f, "cmdPrintPreview"),
               f => f is PrintPreviewDialog && (preview = Previewed(f)) != null && Press(f, null), f => f is frmSSPPageSetup && Press(f, "cmdOK"));
            Click("mnu_file_pagesetup");
            printed = Printed(before);
            Assert.Contains("Boulevard", printed);
            Assert.DoesNotContain("Total width", printed);
            Assert.False(Data[0].PrintStats);
            Assert.False(Config.Instance.PrintingSettings.PrintStats.BoolValue);
            page = Page(preview);
            Assert.True(page.Width > page.Height);
            // Only one new PDF over the whole Page Setup run: the preview printed nothing.
            Assert.Equal(before.Length + 1, Pdfs().Length);

            main.Close();
            // Closing the window writes the configuration, whose recent files still hold the first
            // street.
            Assert.Contains("Mill Lane.ssp", File.ReadAllText(Path.Combine(folder, "NorroDor.Config.xml")));
        }
    }
}
