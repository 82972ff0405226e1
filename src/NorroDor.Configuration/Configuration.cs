/*
 * Holds the application's settings in five groups and keeps them in one XML file, where each group
 * is an element and its settings are that element's attributes. A separate two-line text file in
 * the application data directory records where the XML file lives. The constructor reads that text
 * file first and then fixes the XML path, and SetConfigurationFileLocation changes the path and
 * records it again. LoadConfigurationFile resets every group to its defaults before reading. Both
 * load and save switch the thread to the invariant culture, so numbers and dates round-trip the
 * same way whatever the user's locale is.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;


namespace NorroDor.Configuration
{
    // Configuration
    // the top of the ConfigurationSettings hierarchy: one instance holding all settings groups,
    // saved as one element per group in the configuration file NorroDor.Config.xml

    public class Configuration
    {
        private const string CONFIGURATION_FILE = "NorroDor.Config.xml";
        // remembers the location of the configuration file, kept in the application data directory
        private const string LOCATION_FILE = "NorroDor.ConfigLocation.txt";

        /// <summary>
        /// The chosen member is stored as an int in iConfigurationFileLocation and written as that
        /// number in the location file, so the members' order must stay fixed: StreetscapeDirectory
        /// is 0, ApplicationData 1 and CustomDirectory 2.
        /// </summary>
        public enum ConfigurationFileLocation
        {
            StreetscapeDirectory,
            ApplicationData,
            CustomDirectory
        }

        /// <summary>
        /// Filled lazily by Instance on first access.
        /// </summary>
        private static Configuration instance;

        /// <summary>
        /// Listeners receive the option name and new value passed to NotifyConfigurationChange,
        /// which is the only place in this class that raises the event.
        /// </summary>
        public delegate void ConfigurationChange(string NameOfOptionChanged, object NewValue);
        public event ConfigurationChange OnConfigurationChange;

        // The groups
        public ConfigurationSettingsDefaults DefaultsSettings;
        public ConfigurationSettingsSunShadow SunShadowSettings;
        public ConfigurationSettingsPrinting PrintingSettings;
        public ConfigurationSettingsRunTime RunTimeSettings;
        public ConfigurationSettingsAppearance AppearanceSettings;

        /// <summary>
        /// Holds a ConfigurationFileLocation as an int; numbers outside the enum fall through to
        /// the application data directory in GetConfigurationDirectory.
        /// </summary>
        public int iConfigurationFileLocation = (int)ConfigurationFileLocation.ApplicationData;
        /// <summary>
        /// Read only when the location is CustomDirectory.
        /// </summary>
        public string sConfigurationFilePath = "";
        /// <summary>
        /// Full path of the XML file, set by the constructor and by SetConfigurationFileLocation
        /// and used by both load and save.
        /// </summary>
        private string l_ConfigurationFileName;

        public static Configuration Instance
        {
            get
            {
                if (instance == null)
                {
                    // Constructing here also reads the location file and fixes the XML path.
                    instance = new Configuration();
                }
                return instance;
            }
        }

        public Configuration()
        {
            DefaultsSettings = new ConfigurationSettingsDefaults("DefaultsSettings");
            SunShadowSettings = new ConfigurationSettingsSunShadow("SunShadowSettings");
            PrintingSettings = new ConfigurationSettingsPrinting("PrintingSettings");
            RunTimeSettings = new ConfigurationSettingsRunTime("RunTimeSettings");
            AppearanceSettings = new ConfigurationSettingsAppearance("AppearanceSettings");

            // the location chosen in an earlier session
            try
            {
                // The first line holds the location number and the second the custom path, in the
                // order SetConfigurationFileLocation writes them. A missing file, a non-number or
                // a missing second line all land in the catch. If the first line parses but the
                // second is missing, the parsed location is kept and the path stays empty.
                string[] sLocation = File.ReadAllLines(Path.Combine(GetApplicationDataDirectory(), LOCATION_FILE));
                iConfigurationFileLocation = int.Parse(sLocation[0]);
                sConfigurationFilePath = sLocation[1];
            }
            catch
            {
                // no location saved: the default
            }
            // Must follow the read above, because the directory depends on the location just
            // loaded.
            l_ConfigurationFileName = Path.Combine(GetConfigurationDirectory(), CONFIGURATION_FILE);
        }

        public void NotifyConfigurationChange(string NameOfOptionChanged, object NewValue)
        {
            // With no subscribers the null-conditional call does nothing.
            OnConfigurationChange?.Invoke(NameOfOptionChanged, NewValue);
        }

        #region Configuration file location

        // the parent of UserAppDataPath (which ends in the version number)
        private static string GetApplicationDataDirectory()
        {
            // Using the parent directory means the location file is shared by every version of the
            // program for this user.
            return Path.GetDirectoryName(Application.UserAppDataPath);
        }

        private string GetConfigurationDirectory()
        {
            // Any number not listed, ApplicationData included, reaches the final return.
            switch ((ConfigurationFileLocation)iConfigurationFileLocation)
            {
                case ConfigurationFileLocation.StreetscapeDirectory:
                    return Application.StartupPath;
                case ConfigurationFileLocation.CustomDirectory:
                    return sConfigurationFilePath;
            }
            return GetApplicationDataDirectory();
        }

        // applies iConfigurationFileLocation/sConfigurationFilePath and remembers them for the next start
        public void SetConfigurationFileLocation()
        {
            // Callers set iConfigurationFileLocation and sConfigurationFilePath before calling.
            // The new path applies to the next load or save, and the existing XML file is neither
            // moved nor copied.
            l_ConfigurationFileName = Path.Combine(GetConfigurationDirectory(), CONFIGURATION_FILE);
            try
            {
                // If this write fails, the new path still applies for this session, but the next
                // start reads the old location.
                File.WriteAllLines(Path.Combine(GetApplicationDataDirectory(), LOCATION_FILE), new string[] { iConfigurationFileLocation.ToString(), sConfigurationFilePath });
            }
            catch
            {
                // location not remembered
            }
        }

        #endregion

        #region Load and Save

        public void LoadConfigurationFile()
        {
            XmlTextReader reader = null;
            CultureInfo preservedCulture = Thread.CurrentThread.CurrentCulture;

            // Set before anything is parsed, so that double.Parse, float.Parse and DateTime.Parse
            // inside ConfigurationSetting.Parse read the same invariant text that
            // SaveConfigurationFile writes.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture; // "." is the decimal separator
            // Defaults come first so that groups absent from the file keep their defaults. It also
            // ensures every setting has a value, and so a type, before Parse relies on it.
            SetDefaults();
            try
            {
                if (File.Exists(l_ConfigurationFileName))
                {
                    reader = new XmlTextReader(l_ConfigurationFileName);
                    // Stops the reader from resolving external resources referenced by the file,
                    // such as a DTD.
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        // Only start tags matter, since each group's settings are attributes on
                        // its element. The root Configuration element matches no group name and is
                        // passed over.
                        if (reader.NodeType != XmlNodeType.Element)
                        {
                            continue;
                        }
                        foreach (ConfigurationSettingsGroup aGroup in GetGroups())
                        {
                            if (reader.Name == aGroup.Name)
                            {
                                // Matching by name makes the order of elements in the file
                                // irrelevant. A group element that appears twice is loaded twice,
                                // and the later one wins.
                                aGroup.Load(reader);
                            }
                        }
                    }
                }
            }
            catch
            {
                // a broken file: the defaults
                SetDefaults();
            }
            finally
            {
                if (reader != null) reader.Close();
                Thread.CurrentThread.CurrentCulture = preservedCulture; // back to the original culture
            }
        }

        public void SaveConfigurationFile()
        {
            XmlTextWriter writer = null;
            CultureInfo preservedCulture = Thread.CurrentThread.CurrentCulture;

            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture; // "." is the decimal separator
            // There is no catch, so failures such as an unwritable directory reach the caller
            // after the writer is closed and the culture restored.
            try
            {
                // A null encoding makes XmlTextWriter write UTF-8 and leave the encoding attribute
                // out of the declaration.
                writer = new XmlTextWriter(l_ConfigurationFileName, null);
                writer.Formatting = Formatting.Indented;
                // The false argument writes standalone="no" into the XML declaration.
                writer.WriteStartDocument(false);
                writer.WriteComment("NorroDor configuration file version " + RunTimeSettings.GetVersionString());

                writer.WriteStartElement("Configuration");
                // Elements follow the order of GetGroups, and a group with no settings writes
                // nothing.
                foreach (ConfigurationSettingsGroup aGroup in GetGroups())
                {
                    aGroup.Save(writer);
                }
                writer.WriteEndElement();
            }
            finally
            {
                if (writer != null) writer.Close();
                Thread.CurrentThread.CurrentCulture = preservedCulture; // back to the original culture
            }
        }

        private ConfigurationSettingsGroup[] GetGroups()
        {
            // A fresh array is built on each call; its order sets the element order on save and
            // the reset order in SetDefaults.
            return new ConfigurationSettingsGroup[] { DefaultsSettings, SunShadowSettings, PrintingSettings, RunTimeSettings, AppearanceSettings };
        }

        private void SetDefaults()
        {
            foreach (ConfigurationSettingsGroup aGroup in GetGroups())
            {
                aGroup.SetDefaults();
            }
        }

        #endregion
    }
}
