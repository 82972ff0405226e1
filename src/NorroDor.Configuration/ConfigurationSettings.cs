/*
 * Defines the five settings groups that Configuration loads and saves, plus a nested type that
 * bundles the defaults for each section type. Each group's constructor registers its settings
 * through Add with a default value. That default fixes both the attribute name in the file and the
 * type used to parse it back: 200 is read with int.Parse, while 135.0 is read with double.Parse.
 * CopyToRouteData and CopyFromRouteData move values between these settings and a RouteData through
 * ConfigurationSetting's typed accessors. Only ConfigurationSetting objects added to a group are
 * saved; plain fields, such as the loaded file name, are not.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NorroDor.DataStructures;


namespace NorroDor.Configuration
{
    // The ConfigurationSettings system is designed as a hierarchy, with each level being a child of the one that comes before:
    // ConfigurationSettings
    //      ConfigurationSettingsGroup
    //          ConfigurationSetting


    // ConfigurationSettingsGroup
    // creates a group of settings that are saved in a single group in the configuration settings file.
    // settings are stored in a collection inside the group class

    public class ConfigurationSettingsDefaults : ConfigurationSettingsGroup
    {
        // The settings in this group

        public DefaultElementSetting PavementDefault;
        public DefaultElementSetting CarriagewayDefault;
        public DefaultElementSetting ReservationDefault;
        public DefaultElementSetting SharedDefault;
        public DefaultElementSetting BusLaneDefault;
        public DefaultElementSetting CycleLaneDefault;
        public DefaultElementSetting ParkingDefault;

        /// <summary>
        /// Registered directly on this group, so it is saved as its own attribute on the
        /// DefaultsSettings element.
        /// </summary>
        public ConfigurationSetting isDrivingOnLeft;
        public ConfigurationSetting UseDefaults;

        /// <summary>
        /// Registers the 24 settings of one section type on this Defaults group, not on the
        /// DefaultElementSetting, and points the element's fields at them. Each name is prefixed
        /// with the enum member name, so the pavement width becomes the attribute PavementWidth.
        /// The caller must set the element's Type first, because it chooses that prefix.
        /// </summary>
        private void AddDefaultElementSettingToConfiguration(DefaultElementSetting aDefaultElementSetting, double DefaultWidth, double DefaultHeight, Color DefaultColor)
        {
            string defaultTypeName = Enum.GetName(typeof(RouteSectionData.RouteSectionType), aDefaultElementSetting.Type);

            aDefaultElementSetting.Width = this.Add(defaultTypeName + "Width", DefaultWidth);
            aDefaultElementSetting.Height = this.Add(defaultTypeName + "Height", DefaultHeight);
            // A literal 0 makes this an int setting, while 0.0 on the next line makes a double.
            // The literal's type is what Parse uses for that attribute on load.
            aDefaultElementSetting.CycleParkingSpaces = this.Add(defaultTypeName + "CycleParkingSpaces", 0);
            aDefaultElementSetting.CostConstruction = this.Add(defaultTypeName + "CostConstruction", 0.0);
            aDefaultElementSetting.CostConstructionPerLength = this.Add(defaultTypeName + "CostConstructionPerLength", true);
            aDefaultElementSetting.CostMaintenance = this.Add(defaultTypeName + "CostMaintenance", 0.0);
            aDefaultElementSetting.CostMaintenancePerLength = this.Add(defaultTypeName + "CostMaintenancePerLength", false);
            aDefaultElementSetting.AppearanceColor = this.Add(defaultTypeName + "AppearanceColor", DefaultColor);
            aDefaultElementSetting.AppearanceShading = this.Add(defaultTypeName + "AppearanceShading", "Solid");
            aDefaultElementSetting.TravelDirection = this.Add(defaultTypeName + "TravelDirection", 0);
            aDefaultElementSetting.ParkingConfiguration = this.Add(defaultTypeName + "ParkingConfiguration", 0);
            aDefaultElementSetting.ParkingGroupEnabled = this.Add(defaultTypeName + "ParkingGroupEnabled", false);
            // These int defaults mean saved values are read back with int.Parse.
            aDefaultElementSetting.ParkingGroupGap = this.Add(defaultTypeName + "ParkingGroupGap", 2);
            aDefaultElementSetting.ParkingGroupSize = this.Add(defaultTypeName + "ParkingGroupSize", 2);
            aDefaultElementSetting.ParkingDoubled = this.Add(defaultTypeName + "ParkingDoubled", false);
            aDefaultElementSetting.TreesEnabled = this.Add(defaultTypeName + "TreesEnabled", false);
            // Float literals make these settings parse with float.Parse.
            aDefaultElementSetting.TreesSpacing = this.Add(defaultTypeName + "TreesSpacing", 7f);
            aDefaultElementSetting.TreesOffset = this.Add(defaultTypeName + "TreesOffset", 0);
            aDefaultElementSetting.TreesHeight = this.Add(defaultTypeName + "TreesHeight", 10f);
            aDefaultElementSetting.TreesCanopyWidth = this.Add(defaultTypeName + "TreesCanopyWidth", 5f);
            aDefaultElementSetting.TreesCanopyColor = this.Add(defaultTypeName + "TreesCanopyColor", Color.FromArgb(128, 255, 128));
            aDefaultElementSetting.TreesTrunkHeight = this.Add(defaultTypeName + "TreesTrunkHeight", 3.5f);
            aDefaultElementSetting.TreesTrunkWidth = this.Add(defaultTypeName + "TreesTrunkWidth", 0.8f);
            aDefaultElementSetting.TreesTrunkColor = this.Add(defaultTypeName + "TreesTrunkColor", Color.BurlyWood);
        }

        /// <summary>
        /// Section types not listed fall back to the carriageway defaults.
        /// </summary>
        public DefaultElementSetting GetDefaultElementSettingFromType(RouteSectionData.RouteSectionType Type)
        {
            switch (Type)
            {
                case RouteSectionData.RouteSectionType.Pavement:
                    return this.PavementDefault;
                case RouteSectionData.RouteSectionType.Carriageway:
                    return this.CarriagewayDefault;
                case RouteSectionData.RouteSectionType.Reservation:
                    return this.ReservationDefault;
                case RouteSectionData.RouteSectionType.Shared:
                    return this.SharedDefault;
                case RouteSectionData.RouteSectionType.BusLane:
                    return this.BusLaneDefault;
                case RouteSectionData.RouteSectionType.CycleLane:
                    return this.CycleLaneDefault;
                case RouteSectionData.RouteSectionType.Parking:
                    return this.ParkingDefault;
            }

            return this.CarriagewayDefault;

        }

        /// <summary>
        /// Each CopyToSectionData call builds a new RouteSectionData, so the route's default
        /// sections are replaced with new objects rather than updated in place.
        /// </summary>
        public void CopyToRouteData(RouteData aRouteData)
        {
            aRouteData.DefaultPavement = PavementDefault.CopyToSectionData(aRouteData.DefaultPavement);
            aRouteData.DefaultCarriageway = CarriagewayDefault.CopyToSectionData(aRouteData.DefaultCarriageway);
            aRouteData.DefaultReservation = ReservationDefault.CopyToSectionData(aRouteData.DefaultReservation);
            aRouteData.DefaultShared = SharedDefault.CopyToSectionData(aRouteData.DefaultShared);
            aRouteData.DefaultBusLane = BusLaneDefault.CopyToSectionData(aRouteData.DefaultBusLane);
            aRouteData.DefaultCycleLane = CycleLaneDefault.CopyToSectionData(aRouteData.DefaultCycleLane);
            aRouteData.DefaultParking = ParkingDefault.CopyToSectionData(aRouteData.DefaultParking);
            aRouteData.isDrivingOnLeft = isDrivingOnLeft.BoolValue;
        }
        /// <summary>
        /// Overwrites every default, including each element's Type, with the route's values. Each
        /// setting then takes the runtime type of the route property it was copied from.
        /// </summary>
        public void CopyFromRouteData(RouteData aRouteData)
        {
            PavementDefault.CopyFromSectionData(aRouteData.DefaultPavement);
            CarriagewayDefault.CopyFromSectionData(aRouteData.DefaultCarriageway);
            ReservationDefault.CopyFromSectionData(aRouteData.DefaultReservation);
            SharedDefault.CopyFromSectionData(aRouteData.DefaultShared);
            BusLaneDefault.CopyFromSectionData(aRouteData.DefaultBusLane);
            CycleLaneDefault.CopyFromSectionData(aRouteData.DefaultCycleLane);
            ParkingDefault.CopyFromSectionData(aRouteData.DefaultParking);
            isDrivingOnLeft.Value = aRouteData.isDrivingOnLeft;
        }


        /// <summary>
        /// Only width, height and color differ between section types; every other value is a shared
        /// default inside AddDefaultElementSettingToConfiguration. The width literal sets the parse
        /// type, so the pavement width 2.5 is a double and the carriageway width 3 is an int.
        /// </summary>
        public ConfigurationSettingsDefaults(string aName) : base(aName)
        {
            PavementDefault = new DefaultElementSetting("PavementDefault");
            PavementDefault.Type = RouteSectionData.RouteSectionType.Pavement;
            AddDefaultElementSettingToConfiguration(PavementDefault, 2.5, 0.1, Color.White);

            CarriagewayDefault = new DefaultElementSetting("CarriagewayDefault");
            CarriagewayDefault.Type = RouteSectionData.RouteSectionType.Carriageway;
            AddDefaultElementSettingToConfiguration(CarriagewayDefault, 3, 0.0, Color.White);

            ReservationDefault = new DefaultElementSetting("ReservationDefault");
            ReservationDefault.Type = RouteSectionData.RouteSectionType.Reservation;
            AddDefaultElementSettingToConfiguration(ReservationDefault, 1, 0.1, Color.White);

            SharedDefault = new DefaultElementSetting("SharedDefault");
            SharedDefault.Type = RouteSectionData.RouteSectionType.Shared;
            AddDefaultElementSettingToConfiguration(SharedDefault, 4, 0.1, Color.White);

            BusLaneDefault = new DefaultElementSetting("BusLaneDefault");
            BusLaneDefault.Type = RouteSectionData.RouteSectionType.BusLane;
            AddDefaultElementSettingToConfiguration(BusLaneDefault, 3, 0.0, Color.White);

            CycleLaneDefault = new DefaultElementSetting("CycleLaneDefault");
            CycleLaneDefault.Type = RouteSectionData.RouteSectionType.CycleLane;
            AddDefaultElementSettingToConfiguration(CycleLaneDefault, 1, 0.0, Color.White);

            ParkingDefault = new DefaultElementSetting("ParkingDefault");
            ParkingDefault.Type = RouteSectionData.RouteSectionType.Parking;
            AddDefaultElementSettingToConfiguration(ParkingDefault, 2, 0.0, Color.White);


            isDrivingOnLeft = this.Add("isDrivingOnLeft", true);
            UseDefaults = this.Add("UseDefaults", true);

        }

        /// <summary>
        /// A view onto settings owned by ConfigurationSettingsDefaults.
        /// AddDefaultElementSettingToConfiguration fills its fields while its own list stays empty,
        /// so it is never saved or loaded as a group in its own right.
        /// </summary>
        public class DefaultElementSetting : ConfigurationSettingsGroup
        {
            public ConfigurationSetting Width;
            public ConfigurationSetting Height;
            public ConfigurationSetting CycleParkingSpaces;
            public ConfigurationSetting CostConstruction;
            public ConfigurationSetting CostConstructionPerLength;
            public ConfigurationSetting CostMaintenance;
            public ConfigurationSetting CostMaintenancePerLength;
            public ConfigurationSetting AppearanceColor;
            public ConfigurationSetting AppearanceShading;
            public ConfigurationSetting TravelDirection;
            public ConfigurationSetting ParkingConfiguration;
            public ConfigurationSetting ParkingGroupEnabled;
            public ConfigurationSetting ParkingGroupGap;
            public ConfigurationSetting ParkingGroupSize;
            public ConfigurationSetting ParkingDoubled;
            public ConfigurationSetting TreesEnabled;
            public ConfigurationSetting TreesSpacing;
            public ConfigurationSetting TreesOffset;
            public ConfigurationSetting TreesHeight;
            public ConfigurationSetting TreesCanopyWidth;
            public ConfigurationSetting TreesCanopyColor;
            public ConfigurationSetting TreesTrunkHeight;
            public ConfigurationSetting TreesTrunkWidth;
            public ConfigurationSetting TreesTrunkColor;


            /// <summary>
            /// Chooses the attribute prefix and the kind of section that CopyToSectionData builds.
            /// </summary>
            public RouteSectionData.RouteSectionType Type = RouteSectionData.RouteSectionType.Carriageway;


            public DefaultElementSetting(string aName) : base(aName)
            {
            }

            /// <summary>
            /// Builds and returns a new section of this element's Type instead of filling the one
            /// passed in, so callers must use the return value.
            /// </summary>
            public RouteSectionData CopyToSectionData(RouteSectionData aRouteSection)
            {
                aRouteSection = new RouteSectionData(Type);

                aRouteSection.Width = Width.FloatValue;
                aRouteSection.Height = Height.FloatValue;
                // CycleParkingSpaces defaults to an int 0, which still fills the double cache that
                // FloatValue reads.
                aRouteSection.CycleParkingSpaces = CycleParkingSpaces.FloatValue;
                aRouteSection.CostConstruction = CostConstruction.FloatValue;
                aRouteSection.CostConstructionPerLength = CostConstructionPerLength.BoolValue;
                aRouteSection.CostMaintenance = CostMaintenance.FloatValue;
                aRouteSection.CostMaintenancePerLength = CostMaintenancePerLength.BoolValue;
                aRouteSection.AppearanceColor = AppearanceColor.ColorValue;
                aRouteSection.AppearanceShading = AppearanceShading.StringValue;
                // Converts the stored int to the enum member with that number, the reverse of the
                // GetHashCode conversion in CopyFromSectionData.
                aRouteSection.TravelDirection = (RouteSectionData.TravelDirectionType)TravelDirection.IntValue;
                aRouteSection.ParkingConfiguration = (RouteSectionData.ParkingConfigurationType)ParkingConfiguration.IntValue;
                aRouteSection.ParkingGroupEnabled = ParkingGroupEnabled.BoolValue;
                aRouteSection.ParkingGroupGap = ParkingGroupGap.FloatValue;
                aRouteSection.ParkingGroupSize = ParkingGroupSize.IntValue;
                aRouteSection.ParkingDoubled = ParkingDoubled.BoolValue;
                aRouteSection.TreesEnabled = TreesEnabled.BoolValue;
                aRouteSection.TreesSpacing = TreesSpacing.FloatValue;
                aRouteSection.TreesOffset = TreesOffset.FloatValue;
                aRouteSection.TreesHeight = TreesHeight.FloatValue;
                aRouteSection.TreesCanopyWidth = TreesCanopyWidth.FloatValue;
                aRouteSection.TreesCanopyColor = TreesCanopyColor.ColorValue;
                aRouteSection.TreesTrunkHeight = TreesTrunkHeight.FloatValue;
                aRouteSection.TreesTrunkWidth = TreesTrunkWidth.FloatValue;
                aRouteSection.TreesTrunkColor = TreesTrunkColor.ColorValue;

                return aRouteSection;
            }

            public void CopyFromSectionData(RouteSectionData aRouteSection)
            {
                Type = aRouteSection.Type;
                Width.Value = aRouteSection.Width;
                Height.Value = aRouteSection.Height;
                CycleParkingSpaces.Value = aRouteSection.CycleParkingSpaces;
                CostConstruction.Value = aRouteSection.CostConstruction;
                CostConstructionPerLength.Value = aRouteSection.CostConstructionPerLength;
                CostMaintenance.Value = aRouteSection.CostMaintenance;
                CostMaintenancePerLength.Value = aRouteSection.CostMaintenancePerLength;
                AppearanceColor.Value = aRouteSection.AppearanceColor;
                AppearanceShading.Value = aRouteSection.AppearanceShading;
                // For an int-based enum, GetHashCode returns the underlying number, so the setting
                // stores an int.
                TravelDirection.Value = aRouteSection.TravelDirection.GetHashCode();
                ParkingConfiguration.Value = aRouteSection.ParkingConfiguration.GetHashCode();
                ParkingGroupEnabled.Value = aRouteSection.ParkingGroupEnabled;
                ParkingGroupGap.Value = aRouteSection.ParkingGroupGap;
                ParkingGroupSize.Value = aRouteSection.ParkingGroupSize;
                ParkingDoubled.Value = aRouteSection.ParkingDoubled;
                TreesEnabled.Value = aRouteSection.TreesEnabled;
                TreesSpacing.Value = aRouteSection.TreesSpacing;
                TreesOffset.Value = aRouteSection.TreesOffset;
                TreesHeight.Value = aRouteSection.TreesHeight;
                TreesCanopyWidth.Value = aRouteSection.TreesCanopyWidth;
                TreesCanopyColor.Value = aRouteSection.TreesCanopyColor;
                TreesTrunkHeight.Value = aRouteSection.TreesTrunkHeight;
                TreesTrunkWidth.Value = aRouteSection.TreesTrunkWidth;
                TreesTrunkColor.Value = aRouteSection.TreesTrunkColor;
            }


        }
    }


    /// <summary>
    /// Sun position, location and shadow settings for a route; most numbers are stored as doubles
    /// and narrowed to float when copied out.
    /// </summary>
    public class ConfigurationSettingsSunShadow : ConfigurationSettingsGroup
    {
        // The settings in this group

        public ConfigurationSetting SunAzimuth;
        public ConfigurationSetting SunAltitude;

        public ConfigurationSetting LocationName;
        public ConfigurationSetting Latitude;
        public ConfigurationSetting Longitude;

        public ConfigurationSetting GMToffset;
        public ConfigurationSetting LocationDateTime;
        public ConfigurationSetting ShadowColor;
        public ConfigurationSetting isShowShadow;

        public ConfigurationSettingsSunShadow(string aName) : base(aName)
        {
            // Angle and coordinate defaults are doubles, so the file is parsed with double.Parse.
            SunAzimuth = this.Add("SunAzimuth", 135.0);
            SunAltitude = this.Add("SunAltitude", 45.0);
            LocationName = this.Add("LocationName", "");
            Latitude = this.Add("Latitude", 51.51);
            Longitude = this.Add("Longitude", -0.1);
            GMToffset = this.Add("GMToffset", 0);
            // Written by DateTime.ToString and read by DateTime.Parse, both under the invariant
            // culture that load and save set.
            LocationDateTime = this.Add("LocationDateTime", new DateTime(2007, 06, 21, 12, 0, 0));
            ShadowColor = this.Add("ShadowColor", Color.LightGray);
            isShowShadow = this.Add("isShowShadow", true);
        }


        /// <summary>
        /// GMToffset is an int setting but goes out through FloatValue, which works because an int
        /// also fills the double cache.
        /// </summary>
        public void CopyToRouteData(RouteData aRouteData)
        {
            aRouteData.SunAltitude = SunAltitude.FloatValue;
            aRouteData.SunAzimuth = SunAzimuth.FloatValue;
            aRouteData.SunLocationName = LocationName.StringValue;
            aRouteData.SunLatitude = Latitude.FloatValue;
            aRouteData.SunLongitude = Longitude.FloatValue;
            aRouteData.SunGMToffset = GMToffset.FloatValue;
            aRouteData.SunLocationDateTime = LocationDateTime.DateTimeValue;
            aRouteData.ShadowColor = ShadowColor.ColorValue;
            aRouteData.isShowShadow= isShowShadow.BoolValue;
        }
        /// <summary>
        /// After this, each setting takes the runtime type of its RouteData property, and ToString
        /// uses that type on the next save.
        /// </summary>
        public void CopyFromRouteData(RouteData aRouteData)
        {
            SunAltitude.Value = aRouteData.SunAltitude;
            SunAzimuth.Value = aRouteData.SunAzimuth;
            LocationName.Value = aRouteData.SunLocationName;
            Latitude.Value = aRouteData.SunLatitude;
            Longitude.Value = aRouteData.SunLongitude;
            GMToffset.Value = aRouteData.SunGMToffset;
            LocationDateTime.Value = aRouteData.SunLocationDateTime;
            ShadowColor.Value = aRouteData.ShadowColor;
            isShowShadow.Value = aRouteData.isShowShadow;
        }
    }

    /// <summary>
    /// Print options. CopyFromRouteData copies four of them and leaves PrintIsTitlePrinted as it
    /// is; nothing here copies them back to a route.
    /// </summary>
    public class ConfigurationSettingsPrinting : ConfigurationSettingsGroup
    {
        public ConfigurationSetting PrintScale;
        public ConfigurationSetting PrintFitToPage;
        public ConfigurationSetting PrintLandscape;
        public ConfigurationSetting PrintStats;
        public ConfigurationSetting PrintIsTitlePrinted;

        public ConfigurationSettingsPrinting(string aName) : base(aName)
        {
            PrintScale = Add("PrintScale", 200);
            PrintFitToPage = Add("PrintFitToPage", true);
            PrintLandscape = Add("PrintLandscape", false);
            PrintStats = Add("PrintStats", true);
            PrintIsTitlePrinted = Add("PrintIsTitlePrinted", false);
        }

        public void CopyFromRouteData(RouteData aRoute)
        {
            PrintScale.Value = aRoute.PrintScale;
            PrintFitToPage.Value = aRoute.PrintFitToPage;
            PrintLandscape.Value = aRoute.PrintLandscape;
            PrintStats.Value = aRoute.PrintStats;
        }
    }

    /// <summary>
    /// Mixes saved settings with plain fields describing the current session. Only the
    /// ConfigurationSetting fields are in the group's list, so only they reach the file.
    /// </summary>
    public class ConfigurationSettingsRunTime : ConfigurationSettingsGroup
    {
        // The state of the current session (not saved)
        public string LoadedFileName = "";
        public bool LoadedFileModified = false;

        // The settings in this group
        public ConfigurationSetting StartWithDefaultStreet;
        public ConfigurationSetting RecentFiles;
        public ConfigurationSetting DrawingLabelFormat;
        public ConfigurationSetting UnitSystem;
        public ConfigurationSetting DatabaseURL;

        public ConfigurationSettingsRunTime(string aName) : base(aName)
        {
            StartWithDefaultStreet = Add("StartWithDefaultStreet", true);
            // A five-slot array saved as the attributes RecentFiles0 to RecentFiles4; the
            // default's length fixes how many slots are read back.
            RecentFiles = Add("RecentFiles", new string[] { "", "", "", "", "" });
            // A .NET custom number format with up to two decimals: 2.456 shows as "2.46" and 3 as
            // "3".
            DrawingLabelFormat = Add("DrawingLabelFormat", "0.##");
            UnitSystem = Add("UnitSystem", "UK (Metric)");
            DatabaseURL = Add("DatabaseURL", "https://www.streetdatabase.example/api/api/street/search/");
        }

        /// <summary>
        /// Returns the text before the first '+', or the whole product version when there is no
        /// '+'. SaveConfigurationFile puts it in the comment at the top of the file.
        /// </summary>
        public string GetVersionString()
        {
            // the version of the program; drop the source revision the build appends after '+'
            return Application.ProductVersion.Split('+')[0];
        }

        // shortens a path to aMaxLength characters: the root, "..." and as many of the last folders as fit
        public static string AbbreviatedString(string aPath, int aMaxLength)
        {
            // Paths that already fit come back unchanged.
            if (aPath.Length <= aMaxLength)
            {
                return aPath;
            }
            // For a relative path the root is empty, so the result starts with "...".
            string sStart = Path.GetPathRoot(aPath) + "...";
            // Keeps the last aMaxLength minus prefix-length characters, so the result never
            // exceeds aMaxLength; aMaxLength must be at least the prefix length or Substring
            // throws. For example, "C:\aaaa\bbbb\cccc\file.txt" (26 characters) with 20 gets the
            // prefix "C:\..." (6 characters) plus the last 14, "\cccc\file.txt".
            string sEnd = aPath.Substring(aPath.Length - (aMaxLength - sStart.Length));
            int iSeparator = sEnd.IndexOfAny(new char[] { '\\', '/' });
            // If the cut falls inside a folder name, the partial name is dropped: with 18 the tail
            // "ccc\file.txt" becomes "\file.txt", giving "C:\...\file.txt". A tail that already
            // starts with a separator (index 0) is kept whole.
            if (iSeparator > 0)
            {
                sEnd = sEnd.Substring(iSeparator);
            }
            return sStart + sEnd;
        }
    }

    /// <summary>
    /// Window and panel sizes and state; AppearanceStyle is a style name string.
    /// </summary>
    public class ConfigurationSettingsAppearance : ConfigurationSettingsGroup
    {
        public ConfigurationSetting WindowHeight;
        public ConfigurationSetting WindowWidth;
        public ConfigurationSetting isMaximized;
        public ConfigurationSetting LeftPanelWidth;
        public ConfigurationSetting BottomPanelHeight;
        public ConfigurationSetting AppearanceStyle;

        public ConfigurationSettingsAppearance(string aName) : base(aName)
        {
            WindowHeight = Add("WindowHeight", 757);
            WindowWidth = Add("WindowWidth", 1149);
            isMaximized = Add("isMaximized", false);
            LeftPanelWidth = Add("LeftPanelWidth", 200);
            BottomPanelHeight = Add("BottomPanelHeight", 200);
            AppearanceStyle = Add("AppearanceStyle", "Skin: DevExpress Style");
        }
    }

}
