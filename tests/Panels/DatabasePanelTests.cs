/*
 * Starts a local street-search server process once per test class through an xUnit class fixture,
 * points the configured database URL at it, and drives the database panel's Find button through
 * the WinForms message loop. Each test's constructor sets metric units, reads a two-section route
 * into the panel and shows it. Dispose puts back the URL saved at construction. Find clears the
 * list, clicks the button and pumps events until results or a message box appear, while a timer
 * closes any message box and captures its text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorroDor.DataStructures;
using NorroDor.UI.Panels.Output;
using NorroDor.Units;
using Xunit;
using Config = NorroDor.Configuration.Configuration;

namespace NorroDor.Tests.Panels
{
    // The street-database stand-in, started once for the tests on a free loopback port.
    public class StreetDatabaseServer : IDisposable
    {
        /// <summary>
        /// The port is picked before the process starts so the server and the tests both know it.
        /// </summary>
        public readonly int Port = DatabasePanelTests.FreePort();
        private readonly Process server;

        public StreetDatabaseServer()
        {
            // The server gets the port and a data file. Redirecting standard output needs
            // UseShellExecute off.
            server = Process.Start(new ProcessStartInfo("mono", "StreetDatabase.exe " + Port + " streets.json")
                { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server prints its first line, so no test sends a request before it
            // listens.
            server.StandardOutput.ReadLine(); // "listening on …"
        }

        public void Dispose()
        {
            // Waiting after Kill makes sure the process has ended before the fixture is gone.
            server.Kill();
            server.WaitForExit();
        }
    }

    // The "Urban Design Database" panel against the street-database stand-in.
    public class DatabasePanelTests : IDisposable, IClassFixture<StreetDatabaseServer>
    {
        private readonly int port;
        private readonly panelDatabase panel = new panelDatabase { Dock = DockStyle.Fill };
        private readonly Form form = new Form();
        /// <summary>
        /// Captured before UseServer changes it, so Dispose can restore the setting even after a
        /// test points it at another port.
        /// </summary>
        private readonly string savedURL = Config.Instance.RunTimeSettings.DatabaseURL.StringValue;

        public DatabasePanelTests(StreetDatabaseServer aServer)
        {
            // The expected list texts are in metres.
            UnitService.Instance.SetUnitSystem("UK (Metric)");
            port = aServer.Port;
            UseServer(port);
            RouteData route = new RouteData();
            // The two widths add up to 21.5 m, the total the search is made with.
            foreach (float width in new[] { 10f, 11.5f })
                route.Add(new RouteSectionData { Width = width });
            panel.ReadFromDataStructure(route);
            form.Controls.Add(panel);
            form.Show();
        }

        public void Dispose()
        {
            Config.Instance.RunTimeSettings.DatabaseURL.Value = savedURL;
            form.Dispose();
        }

        internal static int FreePort()
        {
            // Port 0 lets the operating system choose a free loopback port, which is read back
            // from LocalEndpoint before the listener is released.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void UseServer(int aPort)
        {
            Config.Instance.RunTimeSettings.DatabaseURL.Value = "http://127.0.0.1:" + aPort + "/api/api/street/search/";
        }

        private ListBoxControl Streets => (ListBoxControl)panel.Controls.Find("lstStreets", true)[0];

        // Presses Find and pumps the UI until the answer is shown; returns the text of any message box on the way.
        private string Find()
        {
            string message = null;
            Streets.Items.Clear();
            // A WinForms Timer ticks on the UI thread, which keeps running because the loop below
            // calls DoEvents. Every 100 ms it closes each form whose type name is MessageBoxForm
            // and records its title and private text. The null-conditional leaves only the title
            // if that field is absent.
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    message = open.Text + ": " + open.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(open);
                    open.Close();
                }
            };
            closer.Start();
            ((SimpleButton)panel.Controls.Find("cmdFindStreets", true)[0]).PerformClick();
            Stopwatch watch = Stopwatch.StartNew();
            // Stops at the first of three things: list items, a captured message, or 15 seconds.
            while (Streets.Items.Count == 0 && message == null && watch.ElapsedMilliseconds < 15000)
                Application.DoEvents();
            // Disposing the timer stops it from closing message boxes after Find returns.
            closer.Dispose();
            return message;
        }

        [Fact]
        public void FindListsTheNearestStreetsInTheCurrentUnit()
        {
            Assert.Null(Find());
            string[] shown = Streets.Items.Cast<object>().Select(o => o.ToString()).ToArray();
            // Entries read as width, unit, name and place, and the search returns ten of them.
            Assert.Equal("20m Princes Street (Edinburgh, United Kingdom)", shown[0]);
            Assert.StartsWith("24m Regent Street", shown[1]);
            Assert.StartsWith("18m Kärntner Straße", shown[2]);
            Assert.Equal(10, shown.Length);

            Ui.InCulture("de-DE", () => // the request keeps its decimal point (21.5)
            {
                Assert.Null(Find());
                Assert.Equal(shown, Streets.Items.Cast<object>().Select(o => o.ToString()).ToArray());
            });
        }

        [Fact]
        public void ServerDownIsReportedAndThePanelKeepsWorking()
        {
            // A new free port with no listener, so the request fails.
            UseServer(FreePort()); // nothing listens there
            string message = Find();
            Assert.StartsWith("NorroDor - database error: Problem accessing the database", message);
            Assert.Empty(Streets.Items);

            // Pointing back at the fixture's server shows the panel still finds streets after the
            // error.
            UseServer(port);
            Assert.Null(Find());
            Assert.NotEmpty(Streets.Items);
        }
    }
}
