/*
 * Tests the configuration singleton's file round trip. Each test points Config.Instance at a fresh
 * temp folder through UseFolder, then saves or loads there. Dispose puts back the two location
 * fields, reloads from that place and deletes the folder. Every test changes the one shared
 * instance, so the assembly-wide CollectionBehavior attribute, which turns off parallel runs,
 * keeps tests from seeing each other's settings. The tests cover culture-independent saving,
 * falling back to defaults, moving the file, change notification and the path shortener.
 */
using System;
using System.Drawing;
using System.IO;
using NorroDor.Configuration;
using NorroDor.DataStructures;
using Xunit;
using Config = NorroDor.Configuration.Configuration;

namespace NorroDor.Tests.Configuration
{
    // The configuration file as the main window uses it: loaded at start, saved when closing.
    // Each test works in its own temp folder; the file location is put back afterwards.
    public class ConfigurationTests : IDisposable
    {
        /// <summary>
        /// This is the same object the application uses, so every change below is global until
        /// Dispose restores it.
        /// </summary>
        private readonly Config c = Config.Instance;
        private readonly int location;
        private readonly string path;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "NorroDorConfigTest" + Guid.NewGuid().ToString("N"));

        public ConfigurationTests()
        {
            // These are captured before UseFolder overwrites them; together the two fields decide
            // where the file lives.
            location = c.iConfigurationFileLocation;
            path = c.sConfigurationFilePath;
            UseFolder(dir);
        }

        public void Dispose()
        {
            c.iConfigurationFileLocation = location;
            c.sConfigurationFilePath = path;
            // SetConfigurationFileLocation runs only after both fields are back, so the reload
            // reads from the restored place and replaces the values the test changed in memory.
            c.SetConfigurationFileLocation();
            c.LoadConfigurationFile();
            // The delete is recursive because the folder holds the config file and, in one test,
            // the "other" subfolder.
            Directory.Delete(dir, true);
        }

        private void UseFolder(string aDir)
        {
            Directory.CreateDirectory(aDir);
            // Custom-directory mode makes the path field the folder that is used; both fields are
            // set before the call that resolves the location.
            c.iConfigurationFileLocation = (int)Config.ConfigurationFileLocation.CustomDirectory;
            c.sConfigurationFilePath = aDir;
            c.SetConfigurationFileLocation();
        }

        [Fact]
        public void SettingsSurviveSaveAndLoadInAnyCulture()
        {
            // Pavement defaults are edited through a RouteData copy: copy out, change width and
            // colour, copy back.
            RouteData rd = new RouteData();
            c.DefaultsSettings.CopyToRouteData(rd);
            rd.DefaultPavement.Width = 2.75f;
            rd.DefaultPavement.AppearanceColor = Color.FromArgb(255, 10, 20, 30);
            c.DefaultsSettings.CopyFromRouteData(rd);
            c.RunTimeSettings.RecentFiles.StringArrayValue[0] = "/streets/High Street.ssp";
            c.AppearanceSettings.WindowWidth.Value = 800;
            c.AppearanceSettings.WindowHeight.Value = 600;
            c.SunShadowSettings.Latitude.Value = 48.5;
            c.SunShadowSettings.LocationDateTime.Value = new DateTime(2020, 3, 4, 5, 6, 0);

            // Saving under German culture, where 2.75 prints as 2,75, and loading under US culture
            // shows numbers are written culture-invariantly. The width set to 1 in between proves
            // the loaded value comes from the file.
            Ui.InCulture("de-DE", () => c.SaveConfigurationFile());
            c.AppearanceSettings.WindowWidth.Value = 1;
            Ui.InCulture("en-US", () => c.LoadConfigurationFile());

            Assert.True(File.Exists(Path.Combine(dir, "NorroDor.Config.xml")));
            Assert.Equal("/streets/High Street.ssp", c.RunTimeSettings.RecentFiles.StringArrayValue[0]);
            // An unset recent-file slot reads back as an empty string, not null.
            Assert.Equal("", c.RunTimeSettings.RecentFiles.StringArrayValue[4]);
            Assert.Equal(800, c.AppearanceSettings.WindowWidth.IntValue);
            Assert.Equal(600, c.AppearanceSettings.WindowHeight.IntValue);
            Assert.Equal(48.5, c.SunShadowSettings.Latitude.DoubleValue);
            Assert.Equal(new DateTime(2020, 3, 4, 5, 6, 0), c.SunShadowSettings.LocationDateTime.DateTimeValue);
            RouteData back = new RouteData();
            c.DefaultsSettings.CopyToRouteData(back);
            Assert.Equal(2.75f, back.DefaultPavement.Width);
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), back.DefaultPavement.AppearanceColor.ToArgb());
        }

        [Fact]
        public void MissingOrBrokenFileGivesDefaults()
        {
            c.AppearanceSettings.WindowWidth.Value = 800;
            c.LoadConfigurationFile();
            // With no file in the fresh folder, loading resets values to built-in defaults, so
            // 1149 replaces the 800 just set.
            Assert.Equal(1149, c.AppearanceSettings.WindowWidth.IntValue);
            Assert.Equal("Skin: DevExpress Style", c.AppearanceSettings.AppearanceStyle.StringValue);

            // The XML is cut off mid-attribute. The test expects the whole file to be ignored, so
            // even the well-formed RecentFiles0 before the break does not survive.
            File.WriteAllText(Path.Combine(dir, "NorroDor.Config.xml"), "<Configuration><RunTimeSettings RecentFiles0=\"a.ssp\" /><AppearanceSettings WindowWidth=\"8");
            c.LoadConfigurationFile();
            Assert.Equal("", c.RunTimeSettings.RecentFiles.StringArrayValue[0]);
            Assert.Equal(1149, c.AppearanceSettings.WindowWidth.IntValue);
        }

        [Fact]
        public void ChangingTheLocationMovesSaveAndLoadAndIsRememberedForTheNextStart()
        {
            // This is a subfolder of dir, so Dispose's recursive delete also covers it.
            string other = Path.Combine(dir, "other");
            c.AppearanceSettings.WindowWidth.Value = 800;
            c.SaveConfigurationFile();
            UseFolder(other);
            c.AppearanceSettings.WindowWidth.Value = 900;
            c.SaveConfigurationFile();

            Assert.True(File.Exists(Path.Combine(other, "NorroDor.Config.xml")));
            // A newly constructed Config, as at the next program start, must already know the
            // custom location the previous instance saved.
            Config next = new Config();
            Assert.Equal((int)Config.ConfigurationFileLocation.CustomDirectory, next.iConfigurationFileLocation);
            Assert.Equal(other, next.sConfigurationFilePath);
            next.LoadConfigurationFile();
            Assert.Equal(900, next.AppearanceSettings.WindowWidth.IntValue);
            Directory.Delete(other, true);
            Assert.ThrowsAny<IOException>(() => c.SaveConfigurationFile()); // the folder is gone: not saved, and said so

            // Pointing back at dir finds the first file with 800, so the two locations kept
            // separate files.
            UseFolder(dir);
            c.LoadConfigurationFile();
            Assert.Equal(800, c.AppearanceSettings.WindowWidth.IntValue);
        }

        [Fact]
        public void NotifyConfigurationChangeReachesSubscribers()
        {
            string name = null;
            object value = null;
            // The handler receives the name and value exactly as passed to
            // NotifyConfigurationChange. It is removed before asserting, so the singleton keeps no
            // reference to this test.
            Config.ConfigurationChange handler = (n, v) => { name = n; value = v; };
            c.OnConfigurationChange += handler;
            c.NotifyConfigurationChange("AppearanceStyle", "Skin: Office 2019");
            c.OnConfigurationChange -= handler;

            Assert.Equal("AppearanceStyle", name);
            Assert.Equal("Skin: Office 2019", value);
        }

        [Fact]
        public void AbbreviatedStringShortensLongPathsOnly()
        {
            // A 73-character path is cut to at most 50. The start is replaced by /... while the
            // last folder and the file name are kept.
            string s = ConfigurationSettingsRunTime.AbbreviatedString("/home/someone/Documents/Streets/Projects/2024/Town centre/High Street.ssp", 50);
            Assert.True(s.Length <= 50);
            Assert.StartsWith("/...", s);
            Assert.EndsWith("/Town centre/High Street.ssp", s);

            // A path already within the limit comes back unchanged.
            Assert.Equal("/streets/High Street.ssp", ConfigurationSettingsRunTime.AbbreviatedString("/streets/High Street.ssp", 50));
        }
    }
}
