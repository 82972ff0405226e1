/*
 * Holds the settings of one road cross-section strip as public fields: its type, size, travel
 * direction, cost rates, tree layout and colours, parking layout, appearance, and the dialog's
 * expanded/collapsed flags. Copy and Equal work field by field. Save writes a single XML element
 * whose attributes Load reads back, with each missing or unreadable attribute replaced by a
 * fallback. Enum fields go to and from XML as text labels through the ToString/StringToType
 * converter pairs at the end of the class. The parking methods turn the parking configuration into
 * a space-density figure and a minimum width, and both give zero for sections that are not
 * Parking.
 */
using System;
using System.Drawing;

namespace NorroDor.DataStructures
{
    /// <summary>
    /// Stores the settings defined for a RouteSection for Cost, Trees, Parking 
    /// </summary>
    public class RouteSectionData
    {
        /// <summary>
        /// The numbers are fixed explicitly, but Save and Load store the text from
        /// RouteSectionTypeToString. Changing a label therefore changes the file format, while
        /// renumbering does not.
        /// </summary>
        public enum RouteSectionType
        {
            Pavement = 0,
            Carriageway = 1,
            Reservation = 2,
            Shared = 3,
            BusLane = 4,
            CycleLane = 5,
            Parking = 6
        }

        /// <summary>
        /// Carriageway is also what Load falls back to when the stored type label is missing or
        /// matches no label.
        /// </summary>
        public RouteSectionData.RouteSectionType Type = RouteSectionType.Carriageway;

        public float Width = 0;

        public float Height = 0;

        /// <summary>
        /// Stored in XML as "Auto", "Away" or "Towards". Any other text loads as Auto.
        /// </summary>
        public enum TravelDirectionType
        {
            Auto = 0,
            Away = 1,
            Towards = 2
        }

        /// <summary>
        /// None of the calculations in this class read this field; it is only copied, compared and
        /// saved.
        /// </summary>
        public TravelDirectionType TravelDirection = TravelDirectionType.Auto;

        public float CycleParkingSpaces = 0;

        // Cost
        public string CostType = "Default";

        /// <summary>
        /// If the attribute cannot be read, Load sets this to 0, not 70.
        /// </summary>
        public float CostConstruction = 70; // Cost per square meter

        public bool CostConstructionPerLength = false;

        /// <summary>
        /// If the attribute cannot be read, Load sets this to 0, not 200.
        /// </summary>
        public float CostMaintenance = 200; // Cost per square meter per year

        /// <summary>
        /// Load's fallback for this flag is true, the same as this initial value.
        /// </summary>
        public bool CostMaintenancePerLength = true;

        // Trees
        public bool TreesEnabled = false;

        public float TreesSpacing = 7; // meters

        public float TreesOffset = 0; // meters distance from previous tree with no trees

        /// <summary>
        /// Load's fallback is 7, so a section loaded without this attribute differs from a newly
        /// created one.
        /// </summary>
        public float TreesHeight = 10; // meters

        public float TreesCanopyWidth = 5; // meters
        
        /// <summary>
        /// Saved as the signed 32-bit ARGB integer from ToArgb. Load falls back to Color.Green when
        /// that integer cannot be parsed.
        /// </summary>
        public Color TreesCanopyColor = Color.FromArgb(128, 255, 128);

        public float TreesTrunkHeight = 3.5f; // meters

        public float TreesTrunkWidth = 0.8f; // meters

        public Color TreesTrunkColor = Color.BurlyWood;
        
        // Parking
        public enum ParkingConfigurationType
        {
            Parallel = 0,
            Degree30 = 1,
            Degree45 = 2,
            Degree60 = 3,
            Degree90 = 4
        }

        /// <summary>
        /// Selects the row used in both the density table and the minimum-width table.
        /// </summary>
        public ParkingConfigurationType ParkingConfiguration = ParkingConfigurationType.Parallel;

		/// <summary>
		/// Grouping changes the density only when this is true and ParkingGroupSize is above zero.
		/// </summary>
		public bool ParkingGroupEnabled = false;

		/// <summary>
		/// Number of spaces per group. Load parses it with int.Parse, so text such as "2.5" falls
		/// back to 0.
		/// </summary>
		public int ParkingGroupSize = 0;

		/// <summary>
		/// Extra length added once per group, in the same unit as the reciprocal of the density
		/// (length per space).
		/// </summary>
		public float ParkingGroupGap = 0;

        /// <summary>
        /// Doubles the density and switches GetMinParkingWidth to its doubled-width table.
        /// </summary>
        public bool ParkingDoubled = false;

        public enum ParkingDirectionType
        {
            Auto = 0,
            ForwardDiagonal = 1,
            BackwardDiagonal = 2
        }

        /// <summary>
        /// Like TravelDirection, it is stored but read by no calculation here.
        /// </summary>
        public ParkingDirectionType ParkingDirection = ParkingDirectionType.Auto;

        public bool AppearanceDefault = true;

        public Color AppearanceColor = Color.White;

        /// <summary>
        /// Kept non-null: it starts empty, and Load turns a missing attribute into "".
        /// </summary>
        public string AppearanceShading = "";

        // Dialog Stuff
        public bool isExpanded = false;

        /// <summary>
        /// These dialog flags are copied by Copy, but Save does not write them and Equal does not
        /// compare them, so a round trip through XML resets them to false.
        /// </summary>
        public bool isExpandedCost = false;

        public bool isExpandedTrees = false;

        public bool isExpandedParking = false;

        public bool isExpandedAppearance = false;


        /// <summary>
        /// Leaves every field at its initial value, so the section is a Carriageway.
        /// </summary>
        public RouteSectionData()
        {}

        /// <summary>
        /// Only Type changes; every other field keeps its initial value.
        /// </summary>
        public RouteSectionData(RouteSectionType aType)
        {
            this.Type = aType;
        }

        /// <summary>
        /// Overwrites every field of toSection, including the dialog flags. Color is a struct and
        /// string is immutable, so the two objects share no mutable state afterwards. Both
        /// arguments must be non-null.
        /// </summary>
        public static void Copy(RouteSectionData fromSection, RouteSectionData toSection)
        {
            toSection.Type = fromSection.Type;

            toSection.Width = fromSection.Width;

            toSection.Height = fromSection.Height;

            toSection.TravelDirection = fromSection.TravelDirection;

            toSection.CycleParkingSpaces = fromSection.CycleParkingSpaces;

			// Cost
            toSection.CostType = fromSection.CostType;

            toSection.CostConstruction = fromSection.CostConstruction;

            toSection.CostConstructionPerLength = fromSection.CostConstructionPerLength;

            toSection.CostMaintenance = fromSection.CostMaintenance;

            toSection.CostMaintenancePerLength = fromSection.CostMaintenancePerLength;

			// Trees
            toSection.TreesEnabled = fromSection.TreesEnabled;

            toSection.TreesSpacing = fromSection.TreesSpacing;

            toSection.TreesOffset = fromSection.TreesOffset;

            toSection.TreesHeight = fromSection.TreesHeight;

            toSection.TreesCanopyWidth = fromSection.TreesCanopyWidth;

            toSection.TreesCanopyColor = fromSection.TreesCanopyColor;

            toSection.TreesTrunkHeight = fromSection.TreesTrunkHeight;

            toSection.TreesTrunkWidth = fromSection.TreesTrunkWidth;

            toSection.TreesTrunkColor = fromSection.TreesTrunkColor;

            // Parking
            toSection.ParkingConfiguration = fromSection.ParkingConfiguration;

            toSection.ParkingGroupEnabled = fromSection.ParkingGroupEnabled;

            toSection.ParkingGroupSize = fromSection.ParkingGroupSize;

            toSection.ParkingGroupGap = fromSection.ParkingGroupGap;

            toSection.ParkingDoubled = fromSection.ParkingDoubled;

            toSection.ParkingDirection = fromSection.ParkingDirection;

            // Appearance
            toSection.AppearanceDefault = fromSection.AppearanceDefault;

            toSection.AppearanceColor = fromSection.AppearanceColor;

            toSection.AppearanceShading = fromSection.AppearanceShading;

            toSection.isExpanded = fromSection.isExpanded;

            toSection.isExpandedCost = fromSection.isExpandedCost;

            toSection.isExpandedTrees = fromSection.isExpandedTrees;

            toSection.isExpandedParking = fromSection.isExpandedParking;

            toSection.isExpandedAppearance = fromSection.isExpandedAppearance;
        }

        /// <summary>
        /// Looks up the base density for a layout. Parallel and Degree30 both give 0.2, and
        /// Degree90 gives 0.4.
        /// </summary>
        public static double GetParkingDensityForParkingType(ParkingConfigurationType aType)
        {
            switch (aType)
            {
                case ParkingConfigurationType.Parallel:
                    return 0.2;
                case ParkingConfigurationType.Degree90:
                    return 4.0 / 10.0;
                case ParkingConfigurationType.Degree60:
                    return 0.3464101615195509;
                case ParkingConfigurationType.Degree45:
                    return 0.282842712477238; // 5/2 is hole width, 2 is hole depth, 2 is cluster count per space, 5 is MeterPerQuarterTile
                case ParkingConfigurationType.Degree30:
                    return 0.2;
                default:
                    // Reached only for integer values cast to the enum that name no member.
                    return 0;
            }                        
        }

        /// <summary>
        /// Starts from the table density, adjusts it for grouping, then doubles it for double-sided
        /// parking. Non-parking sections always give 0.
        /// </summary>
        public double GetParkingDensity()
        {
            // Returns 0 even if parking fields are set on a non-parking section.
            if (Type != RouteSectionType.Parking)
                return 0.0;

            double dParkingDensity = GetParkingDensityForParkingType(ParkingConfiguration);

			// 1/density is the length per space, so a group takes Size/density + Gap and holds
			// Size spaces. Example: Parallel (0.2), size 5, gap 1 gives 5 / (25 + 1) ≈ 0.1923. The
			// Size > 0 check keeps a zero size from producing 0/(0 + gap).
			if (this.ParkingGroupEnabled && this.ParkingGroupSize > 0)
			{
				dParkingDensity = ((double)this.ParkingGroupSize) / 
					(((double)this.ParkingGroupSize)/dParkingDensity + ((double)this.ParkingGroupGap));
			}

			// Doubling comes after grouping, so the example above becomes ≈ 0.3846.
			if (this.ParkingDoubled)
                return 2.0 * dParkingDensity;
            else
                return dParkingDensity;
        }

        /// <summary>
        /// Width required to parking this type
        /// </summary>
        /// <returns></returns>
        public double GetMinParkingWidth()
        {
            // Non-parking sections need no parking width.
            if (Type != RouteSectionType.Parking)
                return 0;

            return GetMinParkingWidth(ParkingConfiguration, ParkingDoubled);
        }

        /// <summary>
        /// Width required to parking this type
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        public double GetMinParkingWidth(ParkingConfigurationType aType, bool isDouble)
        {
            // The doubled values come from their own table rather than from multiplying the single
            // figures. For Degree60 this gives 10.0, not twice 5.580127019.
            if (isDouble)
            {
                switch (aType)
                {
                    case ParkingConfigurationType.Parallel:
                        return 4.0;
                    case ParkingConfigurationType.Degree90:
                        return 10.0;
                    case ParkingConfigurationType.Degree60:
                        return 10.0;
                    case ParkingConfigurationType.Degree45:
                        return 8.838834764832;
                    case ParkingConfigurationType.Degree30:
                        return 7.21687836487; 
                }
            }
            else
            {
                switch (aType)
                {
                    case ParkingConfigurationType.Parallel:
                        return 2.0;
                    case ParkingConfigurationType.Degree90:
                        return 5.0;
                    case ParkingConfigurationType.Degree60:
                        return 5.580127019;
                    case ParkingConfigurationType.Degree45:
                        return 5.30330085;
                    case ParkingConfigurationType.Degree30:
                        return 4.6650635; // width is 4.8m for parking space, used diagonal measurement
                }
            }
            // Neither switch has a default, so this is reached only for values outside the enum.
            return 0;
        }

        /// <summary>
        /// Uses "RouteSectionData" as the element name.
        /// </summary>
        public void Save(System.Xml.XmlTextWriter writer)
        {
            Save(writer, "RouteSectionData");
        }

        /// <summary>
        /// Writes one element with all persisted fields as attributes and no children, leaving the
        /// element closed. Numbers use ToString in the current culture. Bools are written as
        /// "True"/"False", which Boolean.Parse reads back. The dialog flags are not written.
        /// </summary>
        public void Save(System.Xml.XmlTextWriter writer, string NodeTitle)
        {
            writer.WriteStartElement(NodeTitle);

			// Basic
            writer.WriteAttributeString("Type", RouteSectionTypeToString(Type));
			writer.WriteAttributeString("Width", Width.ToString());
			writer.WriteAttributeString("Height", Height.ToString());

			// Trees
            writer.WriteAttributeString("TreesEnabled", TreesEnabled.ToString());
			writer.WriteAttributeString("TreesOffset", TreesOffset.ToString());
			writer.WriteAttributeString("TreesSpacing", TreesSpacing.ToString());
			writer.WriteAttributeString("TreesHeight", TreesHeight.ToString());
			writer.WriteAttributeString("TreesCanopyWidth", TreesCanopyWidth.ToString());
            // ToArgb may be negative because alpha fills the top byte. Int32.Parse in Load accepts
            // the sign.
            writer.WriteAttributeString("TreesCanopyColor", TreesCanopyColor.ToArgb().ToString());
			writer.WriteAttributeString("TreesTrunkHeight", TreesTrunkHeight.ToString());
			writer.WriteAttributeString("TreesTrunkWidth", TreesTrunkWidth.ToString());
            writer.WriteAttributeString("TreesTrunkColor", TreesTrunkColor.ToArgb().ToString());

			// Flow
            writer.WriteAttributeString("TravelDirection", TravelDirectionTypeToString(TravelDirection));

			// Bike
            writer.WriteAttributeString("CycleParkingSpaces", CycleParkingSpaces.ToString());

			// Cost
            writer.WriteAttributeString("CostType", CostType.ToString());
			writer.WriteAttributeString("CostConstruction", CostConstruction.ToString());
            writer.WriteAttributeString("CostConstructionPerLength", CostConstructionPerLength.ToString());
			writer.WriteAttributeString("CostMaintenance", CostMaintenance.ToString());
            writer.WriteAttributeString("CostMaintenancePerLength", CostMaintenancePerLength.ToString());

			// Parking
			writer.WriteAttributeString("ParkingConfiguration", ParkingConfigurationTypeToString(ParkingConfiguration));
			writer.WriteAttributeString("ParkingGroupEnabled", ParkingGroupEnabled.ToString());
			writer.WriteAttributeString("ParkingGroupSize", ParkingGroupSize.ToString());
			writer.WriteAttributeString("ParkingGroupGap", ParkingGroupGap.ToString());
            writer.WriteAttributeString("ParkingDoubled", ParkingDoubled.ToString());
            writer.WriteAttributeString("ParkingDirection", ParkingDirectionTypeToString(ParkingDirection));

			// Appearance
            writer.WriteAttributeString("AppearanceDefault", AppearanceDefault.ToString());
            writer.WriteAttributeString("AppearanceColor", AppearanceColor.ToArgb().ToString());
            writer.WriteAttributeString("AppearanceShading", AppearanceShading);
            

			writer.WriteEndElement();
        }

        /// <summary>
        /// Reads attributes from the element the reader is currently positioned on, and does not
        /// move the reader. The XmlReader indexer returns null for a missing attribute. The Parse
        /// call then throws, the catch assigns the fallback, and loading goes on, so an old or
        /// partial element still loads.
        /// </summary>
        public void Load(System.Xml.XmlTextReader reader)
        {
            string str;
			
			// Basic
            try
            {
                // The indexer itself normally gives null rather than throwing, so the null check
                // below is the path a missing attribute actually takes.
                str = reader["Type"];
            }
            catch
            {
                str = "";
            }
            if (str == null)
                str = "";
            // Text that matches no label, including "", becomes Carriageway.
            Type = RouteSectionStringToType(str);

			try
			{
                Width = float.Parse(reader["Width"]);
            }
			catch
			{
                Width = 0.0f;
            }
			try
			{
                Height = float.Parse(reader["Height"]);
            }
			catch
			{
                Height = 0.0f;
            }
			try
			{
                // TravelDirectionStringToType does not throw on null or unknown text; it returns
                // Auto.
                TravelDirection = TravelDirectionStringToType(reader["TravelDirection"]);
            }
			catch
			{
                TravelDirection = TravelDirectionType.Auto;
            }
			try
			{
                CycleParkingSpaces = float.Parse(reader["CycleParkingSpaces"]);
            }
			catch
			{
                CycleParkingSpaces = 0.0f;
            }

			// Trees
			try
			{
                TreesEnabled = Boolean.Parse(reader["TreesEnabled"]);
            }
			catch
			{
                TreesEnabled = false;
            }
			try
			{
                TreesSpacing = float.Parse(reader["TreesSpacing"]);
            }
			catch
			{
                TreesSpacing = 7.0f;
            }
			try
			{
                TreesOffset = float.Parse(reader["TreesOffset"]);
            }
			catch
			{
                TreesOffset = 0.0f;
            }
			try
			{
                TreesHeight = float.Parse(reader["TreesHeight"]);
            }
			catch
			{
                TreesHeight = 7.0f;
            }
			try
			{
                TreesCanopyWidth = float.Parse(reader["TreesCanopyWidth"]);
            }
			catch
			{
                TreesCanopyWidth = 3.0f;
            }
			try
			{
                // Reads back the signed ARGB integer written by Save.
                TreesCanopyColor = Color.FromArgb(System.Int32.Parse(reader["TreesCanopyColor"]));
            }
			catch
			{
                TreesCanopyColor = Color.Green;
            }
            			try
			{
                TreesTrunkHeight = float.Parse(reader["TreesTrunkHeight"]);
            }
			catch
			{
                TreesTrunkHeight = 2.0f;
            }
			try
			{
                TreesTrunkWidth = float.Parse(reader["TreesTrunkWidth"]);
            }
			catch
			{
                TreesTrunkWidth = 1.2f;
            }
            try
			{
                TreesTrunkColor = Color.FromArgb(System.Int32.Parse(reader["TreesTrunkColor"]));
            }
			catch
			{
                TreesTrunkColor = Color.BurlyWood;
            }
			
			// Cost
            try
            {
                // A missing attribute gives null, which the check below turns into "Default". The
                // "" value is used only if the indexer throws.
                CostType = reader["CostType"];
            }
            catch
            {
                CostType = "";
            }
            if (CostType == null)
                CostType = "Default";
			try
			{
                CostConstruction = float.Parse(reader["CostConstruction"]);
            }
			catch
			{
                CostConstruction = 0.0f;
            }
			try
			{
                CostConstructionPerLength = Boolean.Parse(reader["CostConstructionPerLength"]);
            }
			catch
			{
                CostConstructionPerLength = false;
            }
			try
			{
                CostMaintenance = float.Parse(reader["CostMaintenance"]);
            }
			catch
			{
                CostMaintenance = 0.0f;
            }
			try
			{
                CostMaintenancePerLength = Boolean.Parse(reader["CostMaintenancePerLength"]);
            }
			catch
			{
                CostMaintenancePerLength = true;
            }

			// Parking
            try
            {
                str = reader["ParkingConfiguration"];
            }
            catch
            {
                str = "";
            }
            if (str == null)
                str = "";
            // Unmatched text becomes Parallel.
            ParkingConfiguration = ParkingConfigurationStringToType(str);

			try
			{
                ParkingGroupEnabled = Boolean.Parse(reader["ParkingGroupEnabled"]);
            }
			catch
			{
                ParkingGroupEnabled = false;
            }
			try
			{
                ParkingGroupSize = int.Parse(reader["ParkingGroupSize"]);
            }
			catch
			{
                ParkingGroupSize = 0;
            }
			try
			{
                ParkingGroupGap = float.Parse(reader["ParkingGroupGap"]);
            }
			catch
			{
                ParkingGroupGap = 0;
            }
			try
			{
                ParkingDoubled = Boolean.Parse(reader["ParkingDoubled"]);
            }
			catch
			{
                ParkingDoubled = false;
            }
            try
            {
                str = reader["ParkingDirection"];
            }
            catch
            {
                str = "";
            }
            if (str == null)
                str = "";
            // Unmatched text, including "", becomes Auto.
            ParkingDirection = ParkingDirectionStringToType(str);

			// Appearance
            try
            {
                AppearanceDefault = Boolean.Parse(reader["AppearanceDefault"]);
            }
            catch
            {
                AppearanceDefault = true;
            }
            try
            {
                AppearanceColor = Color.FromArgb(System.Int32.Parse(reader["AppearanceColor"]));
            }
            catch
            {
                AppearanceColor = Color.White;
            }
            // No try block is needed because a missing attribute only yields null, which the next
            // line replaces.
            AppearanceShading = reader["AppearanceShading"];
            if (AppearanceShading == null)
                AppearanceShading = "";
        }
        
        
        /// <summary>
        /// Compares every field that Save persists, but not the dialog flags. Floats must match
        /// exactly. Both arguments must be non-null.
        /// </summary>
        static public bool Equal(RouteSectionData Section1, RouteSectionData Section2)
        {
			if (Section1.Type != Section2.Type)
				return false;
			if (Section1.Width != Section2.Width)
				return false;
			if (Section1.Height != Section2.Height)
				return false;
			if (Section1.TravelDirection != Section2.TravelDirection)
				return false;
			if (Section1.CycleParkingSpaces != Section2.CycleParkingSpaces)
				return false;

			// C# string != compares contents ordinally, so two separately loaded "Default" values
			// are equal.
			if (Section1.CostType != Section2.CostType)
				return false;
			if (Section1.CostConstruction != Section2.CostConstruction)
				return false;
			if (Section1.CostConstructionPerLength != Section2.CostConstructionPerLength)
				return false;
			if (Section1.CostMaintenance != Section2.CostMaintenance)
				return false;
			if (Section1.CostMaintenancePerLength != Section2.CostMaintenancePerLength)
				return false;
				
			if (Section1.TreesEnabled != Section2.TreesEnabled)
				return false;
			if (Section1.TreesSpacing != Section2.TreesSpacing)
				return false;
			if (Section1.TreesOffset != Section2.TreesOffset)
				return false;
			if (Section1.TreesHeight != Section2.TreesHeight)
				return false;
			if (Section1.TreesCanopyWidth != Section2.TreesCanopyWidth)
				return false;
			// Colours are compared through ToArgb because Color's own equality also compares
			// whether it is a named colour. Under == Color.White would differ from Color.FromArgb
			// with the same ARGB value, which is what Load produces.
			if (Section1.TreesCanopyColor.ToArgb() != Section2.TreesCanopyColor.ToArgb())
                return false;
			if (Section1.TreesTrunkHeight != Section2.TreesTrunkHeight)
				return false;
			if (Section1.TreesTrunkWidth != Section2.TreesTrunkWidth)
				return false;
            if (Section1.TreesTrunkColor.ToArgb() != Section2.TreesTrunkColor.ToArgb())
                return false;
				
			if (Section1.ParkingConfiguration != Section2.ParkingConfiguration)
				return false;
			if (Section1.ParkingGroupEnabled != Section2.ParkingGroupEnabled)
				return false;
			if (Section1.ParkingGroupSize != Section2.ParkingGroupSize)
				return false;
			if (Section1.ParkingGroupGap != Section2.ParkingGroupGap)
				return false;
			if (Section1.ParkingDoubled != Section2.ParkingDoubled)
				return false;
            if (Section1.ParkingDirection != Section2.ParkingDirection)
                return false;

			if (Section1.AppearanceDefault != Section2.AppearanceDefault)
                return false;
            if (Section1.AppearanceColor.ToArgb() != Section2.AppearanceColor.ToArgb())
                return false;
            if (Section1.AppearanceShading != Section2.AppearanceShading)
                return false;

            return true;
        }


        /// <summary>
        /// These labels are the persisted form, so Carriageway is saved as "Vehicle Lane".
        /// Undefined values give "".
        /// </summary>
        static public string RouteSectionTypeToString(RouteSectionType aSectionType)
        {
            switch (aSectionType)
            {
                case RouteSectionType.Pavement:
                    return "Pavement";
                case RouteSectionType.Carriageway:
                    return "Vehicle Lane";
                case RouteSectionType.Reservation:
                    return "Reservation";
                case RouteSectionType.Shared:
                    return "Shared Surface";
                case RouteSectionType.BusLane:
                    return "Bus Lane";
                case RouteSectionType.CycleLane:
                    return "Cycle Lane";
                case RouteSectionType.Parking:
                    return "Parking";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Walks every enum value and returns the first whose label equals str exactly, case
        /// included. Example: "Bus Lane" gives BusLane, while "bus lane", "" and null all give
        /// Carriageway.
        /// </summary>
        static public RouteSectionData.RouteSectionType RouteSectionStringToType(string str)
        {
            foreach(RouteSectionType aType in (RouteSectionType[])Enum.GetValues(typeof(RouteSectionType)))
            {
                if (RouteSectionTypeToString(aType) == str)
                    return aType;
            }
            return RouteSectionType.Carriageway;
        }

        /// <summary>
        /// Persisted labels for parking layouts, such as "90-Degree".
        /// </summary>
        static public string ParkingConfigurationTypeToString(ParkingConfigurationType aType)
        {
            switch (aType)
            {
                case ParkingConfigurationType.Parallel:
                    return "Parallel";
                case ParkingConfigurationType.Degree90:
                    return "90-Degree";
                case ParkingConfigurationType.Degree60:
                    return "60-Degree";
                case ParkingConfigurationType.Degree45:
                    return "45-Degree";
                case ParkingConfigurationType.Degree30:
                    return "30-Degree";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Reverse lookup by exact label; anything unmatched becomes Parallel.
        /// </summary>
        static public ParkingConfigurationType ParkingConfigurationStringToType(string str)
        {
            foreach(ParkingConfigurationType aType in (ParkingConfigurationType[])Enum.GetValues(typeof(ParkingConfigurationType)))
            {
                if (ParkingConfigurationTypeToString(aType) == str)
                    return aType;
            }
            return ParkingConfigurationType.Parallel;
        }

        static public string TravelDirectionTypeToString(TravelDirectionType aType)
        {
            switch (aType)
            {
                case TravelDirectionType.Auto:
                    return "Auto";
                case TravelDirectionType.Away:
                    return "Away";
                case TravelDirectionType.Towards:
                    return "Towards";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Reverse lookup by exact label; anything unmatched becomes Auto.
        /// </summary>
        static public TravelDirectionType TravelDirectionStringToType(string str)
        {
            foreach(TravelDirectionType aType in (TravelDirectionType[])Enum.GetValues(typeof(TravelDirectionType)))
            {
                if (TravelDirectionTypeToString(aType) == str)
                    return aType;
            }
            return TravelDirectionType.Auto;
        }

        /// <summary>
        /// These labels contain spaces ("Backward Diagonal"), and the reverse lookup must match
        /// them exactly.
        /// </summary>
        static public string ParkingDirectionTypeToString(ParkingDirectionType aType)
        {
            switch (aType)
            {
                case ParkingDirectionType.Auto:
                    return "Auto";
                case ParkingDirectionType.BackwardDiagonal:
                    return "Backward Diagonal";
                case ParkingDirectionType.ForwardDiagonal:
                    return "Forward Diagonal";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Reverse lookup by exact label; anything unmatched becomes Auto.
        /// </summary>
        static public ParkingDirectionType ParkingDirectionStringToType(string str)
        {
            foreach(ParkingDirectionType aType in (ParkingDirectionType[])Enum.GetValues(typeof(ParkingDirectionType)))
            {
                if (ParkingDirectionTypeToString(aType) == str)
                    return aType;
            }
            return ParkingDirectionType.Auto;
        }

    }
}
