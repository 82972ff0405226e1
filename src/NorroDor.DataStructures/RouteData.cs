/*
 * Models a route's cross-section as an ordered list of RouteSectionData sections, plus route-wide
 * settings for the buildings on either side, entrances, sun and shadow, display and printing, and
 * one default section per section type. Save writes every setting as an attribute of a RouteData
 * element, then the default sections and the listed sections as child elements. Load reads back
 * only those attributes, and any value that is missing or fails to parse falls back to a fixed
 * default. Copy and CopyDefaults build a copy that shares no section objects with the source, and
 * EqualAll compares two routes field by field and section by section. The remaining methods work
 * from the order of the sections: horizontal positions from cumulative widths, traffic speeds from
 * type, width and position, and travel and parking directions inferred from neighbouring sections
 * when a section does not set them itself.
 */
using System;
using System.Collections;
using System.Xml;
using System.Drawing;

namespace NorroDor.DataStructures
{
    /// <summary>
    /// A typed collection over CollectionBase; index 0 is the section next to the left building,
    /// because the position methods start from the left building and add section widths in index
    /// order.
    /// </summary>
    public class RouteData : CollectionBase
    {
        public string Name = "";
        /// <summary>
        /// Initialised to 180 here, and ClearAll and a failed Load parse both restore the same
        /// value.
        /// </summary>
        public float Orientation = 180f;
        public float Length = 0.0f;
        /// <summary>
        /// Read by the direction methods: IsTravelDirectionAway inverts its inferred result when
        /// this is false, and IsParkingDirectionBackward returns it when no traffic-bearing section
        /// can be found.
        /// </summary>
        public bool isDrivingOnLeft = true;
        public string Notes = "";
        public long ID = 0;
        public bool ShowTitle = true;
        public bool ShowCrossSection = true;
        public bool ShowRuler = true;
        public bool ShowTopDown = true;
        public bool ShowScale = true;
        public bool ShowPedestrians = true;
        public bool ShowVehicles = true;
        public bool ShowTrees = true;
        public bool ShowTreesShaded = false;
        public string LeftBuildingName = "";
        public float LeftBuildingDepth = 0.0f;
        public float LeftBuildingHeight = 0.0f;
        public float LeftBuildingOffset = 0.0f;
        public Color LeftBuildingColor = Color.White;
        public string LeftBuildingShading = "Solid";
        public string RightBuildingName = "";
        public float RightBuildingOffset = 0.0f;
        public float RightBuildingHeight = 0.0f;
        public float RightBuildingDepth = 0.0f;
        public Color RightBuildingColor = Color.White;
        public string RightBuildingShading = "Solid";
        public float LeftEntrances = 0.0f;
        public bool isLeftEntranceTotal = true;
        public float RightEntrances = 0.0f;
        public bool isRightEntranceTotal = true;
        public float UnitsPerEntrance = 0.0f;

        public float SunAzimuth = 135f;
        public float SunAltitude = 45f;
        public string SunLocationName = "";
        public float SunLatitude = 0f;
        public float SunLongitude = 0f;
        public float SunGMToffset = 0f;
        /// <summary>
        /// These three have no initialiser, so until Load or Copy sets them they hold
        /// DateTime.MinValue, Color.Empty and false; Load's fallbacks for them differ from these
        /// values.
        /// </summary>
        public DateTime SunLocationDateTime;
        public Color ShadowColor;
        public bool isShowShadow;

        public double PrintScale = 200;
        public bool PrintFitToPage = true;
        public bool PrintLandscape = false;
        public bool PrintStats = true;
        /// <summary>
        /// Neither written by Save nor read by Load; Copy clones the array so the two routes do not
        /// share it.
        /// </summary>
        public string[,,] PrintData = null;

        /// <summary>
        /// One template section per section type, looked up by GetDefaultRouteSectionData; the
        /// constructor and CopyDefaults fill all seven, and Save calls Save on each, so none may be
        /// set to null.
        /// </summary>
        public RouteSectionData DefaultPavement = null;
        public RouteSectionData DefaultCarriageway = null;
        public RouteSectionData DefaultReservation = null;
        public RouteSectionData DefaultShared = null;
        public RouteSectionData DefaultBusLane = null;
        public RouteSectionData DefaultCycleLane = null;
        public RouteSectionData DefaultParking = null;

        //-------------------------------------------------------------------------------
        public RouteData()
        {
            // Every default exists from construction onward, so Save, CopyDefaults and
            // GetDefaultRouteSectionData never see a null default.
            DefaultPavement = new RouteSectionData();
            DefaultCarriageway = new RouteSectionData();
            DefaultReservation = new RouteSectionData();
            DefaultShared = new RouteSectionData();
            DefaultBusLane = new RouteSectionData();
            DefaultCycleLane = new RouteSectionData();
            DefaultParking = new RouteSectionData();
        }

        /// <summary>
        /// Empties the section list and resets the name, geometry, building and entrance fields to
        /// their initial values; driving side, ID, display, sun, shadow and print settings and the
        /// default sections keep their current values.
        /// </summary>
        public void ClearAll()
        {
            Clear();
            Name = "";
            Orientation = 180f;
            Length = 0.0f;
            Notes = "";
            LeftBuildingName = "";
            LeftBuildingDepth = 0.0f;
            LeftBuildingHeight = 0.0f;
            LeftBuildingOffset = 0.0f;
            LeftBuildingColor = Color.White;
            LeftBuildingShading = "Solid";
            RightBuildingName = "";
            RightBuildingOffset = 0.0f;
            RightBuildingHeight = 0.0f;
            RightBuildingDepth = 0.0f;
            RightBuildingColor = Color.White;
            RightBuildingShading = "Solid";
            LeftEntrances = 0.0f;
            isLeftEntranceTotal = true;
            RightEntrances = 0.0f;
            isRightEntranceTotal = true;
            UnitsPerEntrance = 0.0f;
        }

        //-------------------------------------------------------------------------------
        public void Save(XmlTextWriter writer)
        {
            // All attributes must be written before any child element, because an XmlWriter cannot
            // add attributes to an element once child content has started, so the seven defaults
            // and the sections follow the last attribute.
            writer.WriteStartElement("RouteData");
            writer.WriteAttributeString("Name", Name);
            writer.WriteAttributeString("Type", Name);
            // Numbers, booleans and the date use ToString with the current culture, and Load
            // parses with the current culture too, so a value saved under one culture that does
            // not parse under another falls back to its Load default.
            writer.WriteAttributeString("Orientation", Orientation.ToString());
            writer.WriteAttributeString("Length", Length.ToString());
            writer.WriteAttributeString("isDrivingOnLeft", isDrivingOnLeft.ToString());
            writer.WriteAttributeString("Notes", Notes);
            writer.WriteAttributeString("ID", ID.ToString());
            writer.WriteAttributeString("ShowTitle", ShowTitle.ToString());
            writer.WriteAttributeString("ShowCrossSection", ShowCrossSection.ToString());
            writer.WriteAttributeString("ShowRuler", ShowRuler.ToString());
            writer.WriteAttributeString("ShowTopDown", ShowTopDown.ToString());
            writer.WriteAttributeString("ShowScale", ShowScale.ToString());
            writer.WriteAttributeString("ShowPedestrians", ShowPedestrians.ToString());
            writer.WriteAttributeString("ShowVehicles", ShowVehicles.ToString());
            writer.WriteAttributeString("ShowTrees", ShowTrees.ToString());
            writer.WriteAttributeString("ShowTreesShaded", ShowTreesShaded.ToString());
            writer.WriteAttributeString("LeftBuildingName", LeftBuildingName.ToString());
            writer.WriteAttributeString("LeftBuildingDepth", LeftBuildingDepth.ToString());
            writer.WriteAttributeString("LeftBuildingHeight", LeftBuildingHeight.ToString());
            writer.WriteAttributeString("LeftBuildingOffset", LeftBuildingOffset.ToString());
            // Colours are stored as their signed 32-bit ARGB value, which Load turns back into a
            // colour with Color.FromArgb.
            writer.WriteAttributeString("LeftBuildingColor", LeftBuildingColor.ToArgb().ToString());
            writer.WriteAttributeString("LeftBuildingShading", LeftBuildingShading);
            writer.WriteAttributeString("RightBuildingName", RightBuildingName.ToString());
            writer.WriteAttributeString("RightBuildingOffset", RightBuildingOffset.ToString());
            writer.WriteAttributeString("RightBuildingHeight", RightBuildingHeight.ToString());
            writer.WriteAttributeString("RightBuildingDepth", RightBuildingDepth.ToString());
            writer.WriteAttributeString("RightBuildingColor", RightBuildingColor.ToArgb().ToString());
            writer.WriteAttributeString("RightBuildingShading", RightBuildingShading);
            writer.WriteAttributeString("LeftEntrances", LeftEntrances.ToString());
            writer.WriteAttributeString("isLeftEntranceTotal", isLeftEntranceTotal.ToString());
            writer.WriteAttributeString("RightEntrances", RightEntrances.ToString());
            writer.WriteAttributeString("isRightEntranceTotal", isRightEntranceTotal.ToString());
            writer.WriteAttributeString("UnitsPerEntrance", UnitsPerEntrance.ToString());
            writer.WriteAttributeString("SunAzimuth", SunAzimuth.ToString());
            writer.WriteAttributeString("SunAltitude", SunAltitude.ToString());
            writer.WriteAttributeString("SunLocationName", SunLocationName);
            writer.WriteAttributeString("SunLatitude", SunLatitude.ToString());
            writer.WriteAttributeString("SunLongitude", SunLongitude.ToString());
            writer.WriteAttributeString("SunGMToffset", SunGMToffset.ToString());
            writer.WriteAttributeString("SunLocationDateTime", SunLocationDateTime.ToString());
            writer.WriteAttributeString("ShadowColor", ShadowColor.ToArgb().ToString());
            writer.WriteAttributeString("isShowShadow", isShowShadow.ToString());
            writer.WriteAttributeString("PrintScale", PrintScale.ToString());
            writer.WriteAttributeString("PrintFitToPage", PrintFitToPage.ToString());
            writer.WriteAttributeString("PrintLandscape", PrintLandscape.ToString());
            writer.WriteAttributeString("PrintStats", PrintStats.ToString());

            // Each default is written under its own element name, so a reader can tell the seven
            // apart even though they are the same type.
            DefaultPavement.Save(writer, "DefaultPavement");
            DefaultCarriageway.Save(writer, "DefaultCarriageway");
            DefaultReservation.Save(writer, "DefaultReservation");
            DefaultShared.Save(writer, "DefaultShared");
            DefaultBusLane.Save(writer, "DefaultBusLane");
            DefaultCycleLane.Save(writer, "DefaultCycleLane");
            DefaultParking.Save(writer, "DefaultParking");

            // Sections follow the defaults in index order, which keeps their left-to-right order
            // in the file.
            for (int i = 0; i <= Count - 1; i++)
            {
                this[i].Save(writer);
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Expects the reader to be positioned on the RouteData element, because the indexer reads
        /// attributes of the current node; the section list and the default sections are left as
        /// they are.
        /// </summary>
        public void Load(XmlTextReader reader)
        {
            try
            {
                // The reader's indexer returns null for an absent attribute rather than throwing,
                // so the null check below is what turns a missing name into an empty string.
                Name = reader["Name"];
            }
            catch
            {
                Name = "";
            }
            if (Name == null) Name = "";

            try
            {
                // A missing attribute makes Parse throw on null and malformed text makes it throw
                // on format, and either way the catch sets the default, so an older file with
                // fewer attributes still loads.
                Orientation = float.Parse(reader["Orientation"]);
            }
            catch
            {
                Orientation = 180f;
            }

            try
            {
                Length = float.Parse(reader["Length"]);
            }
            catch
            {
                Length = 0.0f;
            }

            try
            {
                isDrivingOnLeft = bool.Parse(reader["isDrivingOnLeft"]);
            }
            catch
            {
                isDrivingOnLeft = true;
            }

            try
            {
                Notes = reader["Notes"];
            }
            catch
            {
                Notes = "";
            }
            try
            {
                ID = long.Parse(reader["ID"]);
            }
            catch
            {
                ID = 0;
            }

            try
            {
                ShowTitle = bool.Parse(reader["ShowTitle"]);
            }
            catch
            {
                ShowTitle = true;
            }

            try
            {
                ShowCrossSection = bool.Parse(reader["ShowCrossSection"]);
            }
            catch
            {
                ShowCrossSection = true;
            }

            try
            {
                ShowRuler = bool.Parse(reader["ShowRuler"]);
            }
            catch
            {
                ShowRuler = true;
            }

            try
            {
                ShowTopDown = bool.Parse(reader["ShowTopDown"]);
            }
            catch
            {
                ShowTopDown = true;
            }

            try
            {
                ShowScale = bool.Parse(reader["ShowScale"]);
            }
            catch
            {
                ShowScale = true;
            }

            try
            {
                ShowPedestrians = bool.Parse(reader["ShowPedestrians"]);
            }
            catch
            {
                ShowPedestrians = true;
            }

            try
            {
                ShowVehicles = bool.Parse(reader["ShowVehicles"]);
            }
            catch
            {
                ShowVehicles = true;
            }
            try
            {
                ShowTrees = bool.Parse(reader["ShowTrees"]);
            }
            catch
            {
                ShowTrees = true;
            }
            try
            {
                ShowTreesShaded = bool.Parse(reader["ShowTreesShaded"]);
            }
            catch
            {
                ShowTreesShaded = false;
            }

            try
            {
                LeftBuildingName = reader["LeftBuildingName"];
            }
            catch
            {
                LeftBuildingName = "";
            }
            if (LeftBuildingName == null) LeftBuildingName = "";

            try
            {
                LeftBuildingDepth = float.Parse(reader["LeftBuildingDepth"]);
            }
            catch
            {
                LeftBuildingDepth = 0f;
            }

            try
            {
                LeftBuildingHeight = float.Parse(reader["LeftBuildingHeight"]);
            }
            catch
            {
                LeftBuildingHeight = 0f;
            }

            try
            {
                LeftBuildingOffset = float.Parse(reader["LeftBuildingOffset"]);
            }
            catch
            {
                LeftBuildingOffset = 0f;
            }

            try
            {
                // int.Parse accepts the negative values that ToArgb produces for colours with high
                // alpha, so opaque colours written by Save read back unchanged.
                LeftBuildingColor = Color.FromArgb(int.Parse(reader["LeftBuildingColor"]));
            }
            catch
            {
                LeftBuildingColor = Color.White;
            }
            // No try is needed here because no parsing happens; both a missing and an empty
            // attribute become "Solid".
            LeftBuildingShading = reader["LeftBuildingShading"];
            if (LeftBuildingShading == "" || LeftBuildingShading == null) LeftBuildingShading = "Solid";

            try
            {
                RightBuildingName = reader["RightBuildingName"];
            }
            catch
            {
                RightBuildingName = "";
            }
            if (RightBuildingName == null) RightBuildingName = "";

            try
            {
                RightBuildingOffset = float.Parse(reader["RightBuildingOffset"]);
            }
            catch
            {
                RightBuildingOffset = 0f;
            }

            try
            {
                RightBuildingHeight = float.Parse(reader["RightBuildingHeight"]);
            }
            catch
            {
                RightBuildingHeight = 0f;
            }
            try
            {
                RightBuildingDepth = float.Parse(reader["RightBuildingDepth"]);
            }
            catch
            {
                RightBuildingDepth = 0f;
            }

            try
            {
                RightBuildingColor = Color.FromArgb(int.Parse(reader["RightBuildingColor"]));
            }
            catch
            {
                RightBuildingColor = Color.White;
            }
            RightBuildingShading = reader["RightBuildingShading"];
            if (RightBuildingShading == "" || RightBuildingShading == null) RightBuildingShading = "Solid";

            try
            {
                LeftEntrances = float.Parse(reader["LeftEntrances"]);
            }
            catch
            {
                LeftEntrances = 0f;
            }

            try
            {
                isLeftEntranceTotal = bool.Parse(reader["isLeftEntranceTotal"]);
            }
            catch
            {
                isLeftEntranceTotal = true;
            }

            try
            {
                RightEntrances = float.Parse(reader["RightEntrances"]);
            }
            catch
            {
                RightEntrances = 0f;
            }

            try
            {
                isRightEntranceTotal = bool.Parse(reader["isRightEntranceTotal"]);
            }
            catch
            {
                isRightEntranceTotal = true;
            }

            try
            {
                UnitsPerEntrance = float.Parse(reader["UnitsPerEntrance"]);
            }
            catch
            {
                UnitsPerEntrance = 0f;
            }

            try
            {
                SunAzimuth = float.Parse(reader["SunAzimuth"]);
            }
            catch
            {
                SunAzimuth = 135f;
            }

            try
            {
                SunAltitude = float.Parse(reader["SunAltitude"]);
            }
            catch
            {
                SunAltitude = 45f;
            }

            // Unlike the earlier string fields, this one is read without a try block and relies
            // only on the null check.
            SunLocationName = reader["SunLocationName"];
            if (SunLocationName == null) SunLocationName = "";
            try
            {
                // These fallbacks for latitude and longitude differ from the field initialisers of
                // 0, so a file lacking them loads with different values from a freshly constructed
                // route.
                SunLatitude = float.Parse(reader["SunLatitude"]);
            }
            catch
            {
                SunLatitude = 51.51f;
            }

            try
            {
                SunLongitude = float.Parse(reader["SunLongitude"]);
            }
            catch
            {
                SunLongitude = -0.1f;
            }
            try
            {
                SunGMToffset = float.Parse(reader["SunGMToffset"]);
            }
            catch
            {
                SunGMToffset = 0f;
            }

            try
            {
                // Save wrote this with DateTime.ToString in the current culture, so the round trip
                // depends on both ends using a culture whose format DateTime.Parse can read back.
                SunLocationDateTime = DateTime.Parse(reader["SunLocationDateTime"]);
            }
            catch
            {
                SunLocationDateTime = new DateTime(2007, 06, 21, 12, 0, 0);
            }

            try
            {
                ShadowColor = Color.FromArgb(int.Parse(reader["ShadowColor"]));
            }
            catch
            {
                ShadowColor = Color.LightGray;
            }

            try
            {
                isShowShadow = bool.Parse(reader["isShowShadow"]);
            }
            catch
            {
                isShowShadow = true;
            }

            try
            {
                PrintScale = double.Parse(reader["PrintScale"]);
            }
            catch
            {
                PrintScale = 200.0;
            }

            try
            {
                PrintFitToPage = bool.Parse(reader["PrintFitToPage"]);
            }
            catch
            {
                PrintFitToPage = true;
            }

            try
            {
                PrintLandscape = bool.Parse(reader["PrintLandscape"]);
            }
            catch
            {
                PrintLandscape = false;
            }

            try
            {
                PrintStats = bool.Parse(reader["PrintStats"]);
            }
            catch
            {
                PrintStats = true;
            }

        }
        /// <summary>
        /// Returns the route's own default instance, not a copy, so changes made through the result
        /// alter this route's default.
        /// </summary>
        public RouteSectionData GetDefaultRouteSectionData(RouteSectionData.RouteSectionType aType)
        {
            switch (aType)
            {
                case RouteSectionData.RouteSectionType.BusLane:
                    return DefaultBusLane;
                case RouteSectionData.RouteSectionType.Carriageway:
                    return DefaultCarriageway;
                case RouteSectionData.RouteSectionType.CycleLane:
                    return DefaultCycleLane;
                case RouteSectionData.RouteSectionType.Parking:
                    return DefaultParking;
                case RouteSectionData.RouteSectionType.Pavement:
                    return DefaultPavement;
                case RouteSectionData.RouteSectionType.Reservation:
                    return DefaultReservation;
                case RouteSectionData.RouteSectionType.Shared:
                    return DefaultShared;
                // Any type not listed falls back to the carriageway default.
                default:
                    return DefaultCarriageway;
            }
        }

        /// <summary>
        /// Returns 0 for an out-of-range index and for any section type that carries no motor or
        /// cycle traffic, a fixed 7 for cycle lanes, and otherwise a position-scaled speed in
        /// metres per second.
        /// </summary>
        public double GetTrafficSpeed(int iSectionIndex)
        {
            if (iSectionIndex < 0 || iSectionIndex >= Count)
                return 0;
            // The cycle value is returned as it stands, without the position factor or the unit
            // conversion applied to the other lanes.
            if (this[iSectionIndex].Type == RouteSectionData.RouteSectionType.CycleLane)
                return 7F;

            if (this[iSectionIndex].Type != RouteSectionData.RouteSectionType.Carriageway &&
                this[iSectionIndex].Type != RouteSectionData.RouteSectionType.BusLane)
                return 0;

            // 26 is the base for bus lanes; carriageways replace it below according to width.
            double speedLimit = 26.0;
            if (this[iSectionIndex].Type == RouteSectionData.RouteSectionType.Carriageway)
            {
                // Width picks the base speed: below 2.0 gives 10, below 2.5 gives 20, below 3.1
                // gives 30, and anything wider gives 42.
                if (this[iSectionIndex].Width < 2.0)
                    speedLimit = 10.0; //mph
                else
                    if (this[iSectionIndex].Width < 2.5)
                        speedLimit = 20.0;
                    else
                        if (this[iSectionIndex].Width < 3.1)
                            speedLimit = 30.0;
                        else
                            speedLimit = 42.0; //mph
            }
            // Scales by 1.2 minus the distance from the middle index over Count, so index 0 gets
            // 0.7 and the middle gets 1.2; with Count 4, index 1 and width 3.0, 30 times 0.95
            // gives 28.5.
            speedLimit = speedLimit * (1.2 - Math.Abs(iSectionIndex - Count * 0.5) / Count);
            // Continuing the example, 28.5 times 1609.344 divided by 3600 gives about 12.74.
            return speedLimit * 1609.344 / 3600.0; // mph to metres per second
        }

        /// <summary>
        /// Casts each stored item to RouteSectionData, so any other kind of object put into the
        /// underlying list would throw here.
        /// </summary>
        public RouteSectionData this[int i]
        {
            get
            {
                return (RouteSectionData)List[i];
            }
            set
            {
                List[i] = value;
            }
        }

        /// <summary>
        /// Appends to the end, which makes the new section the rightmost one in position and
        /// direction terms.
        /// </summary>
        public void Add(RouteSectionData aRouteSection)
        {
            List.Add(aRouteSection);
        }

        /// <summary>
        /// Starts at away and flips once for every earlier section of the given type, so the first
        /// section of a type counts as away, the second as towards, the third as away again; it
        /// ignores explicit direction settings and the driving side, and its only caller is the
        /// public overload.
        /// </summary>
        private bool IsTravelDirectionAway(int iSection, RouteSectionData.RouteSectionType aType)
        {
            bool isAway = true;
            // The Math.Min bound keeps the loop within the list when iSection is past its end.
            for (int i = 0; i <= Math.Min(iSection - 1, this.Count - 1); i++)
                if (this[i].Type == aType)
                    isAway = !isAway;
            return isAway;

        }
        /// <summary>
        /// An explicit Away or Towards setting on the section wins, and an out-of-range index gives
        /// true; otherwise the direction is inferred from how many sections of the same type come
        /// before it.
        /// </summary>
        public bool IsTravelDirectionAway(int iSection)
        {
            if (iSection >= this.Count || iSection < 0)
                return true;
            if (this[iSection].TravelDirection == RouteSectionData.TravelDirectionType.Away)
                return true;
            if (this[iSection].TravelDirection == RouteSectionData.TravelDirectionType.Towards)
                return false;

            // isPrevAway starts as true, so a section with no earlier carriageway or bus lane
            // falls back to away.
            bool isAway = true; bool isPrevAway = true;
            // Finds the nearest earlier carriageway or bus lane and takes its alternating
            // direction, which is used only when this section is the first of its type.
            for (int i = iSection - 1; i >= 0; i--)
            {
                if (this[i].Type == RouteSectionData.RouteSectionType.BusLane ||
                    this[i].Type == RouteSectionData.RouteSectionType.Carriageway)
                {
                    isPrevAway = IsTravelDirectionAway(i, this[i].Type);
                    break;
                }
            }

            // Same alternation as the private overload: with two carriageways in a row, index 0
            // counts as away and index 1 as towards before the driving-side flip.
            bool isSameTypeBefore = false;
            for (int i = 0; i <= Math.Min(iSection - 1, this.Count - 1); i++)
                if (this[i].Type == this[iSection].Type)
                {
                    isAway = !isAway;
                    isSameTypeBefore = true;
                }

            // The first section of its type follows the nearest earlier traffic lane; for example
            // a first bus lane right after the first carriageway is also away.
            if (!isSameTypeBefore)
                isAway = isPrevAway;
            // Applied once at the end, so with driving on the right the two carriageways of the
            // earlier example become towards and away.
            if (!isDrivingOnLeft)
                isAway = !isAway;

            return isAway;
        }

        /// <summary>
        /// An explicit diagonal setting decides directly, and an out-of-range index gives true;
        /// otherwise parking follows the nearest traffic-bearing section (shared, carriageway or
        /// bus lane) on either side.
        /// </summary>
        public bool IsParkingDirectionBackward(int iSection)
        {
            if (iSection >= this.Count || iSection < 0)
                return true;
            if (this[iSection].ParkingDirection == RouteSectionData.ParkingDirectionType.ForwardDiagonal)
                return false;
            if (this[iSection].ParkingDirection == RouteSectionData.ParkingDirectionType.BackwardDiagonal)
                return true;

            // firstSectionTowards holds the nearest such section at a lower index and
            // firstSectionAway the nearest at a higher index, with -1 meaning none was found on
            // that side.
            int firstSectionTowards = -1;
            int firstSectionAway = -1;
            for (int i = iSection - 1; i >= 0; i--)
                if (this[i].Type == RouteSectionData.RouteSectionType.Shared ||
                    this[i].Type == RouteSectionData.RouteSectionType.Carriageway ||
                    this[i].Type == RouteSectionData.RouteSectionType.BusLane)
                {
                    firstSectionTowards = i;
                    break;
                }

            for (int i = iSection + 1; i <= this.Count - 1; i++)
                if (this[i].Type == RouteSectionData.RouteSectionType.Shared ||
                    this[i].Type == RouteSectionData.RouteSectionType.Carriageway ||
                    this[i].Type == RouteSectionData.RouteSectionType.BusLane)
                {
                    firstSectionAway = i;
                    break;
                }

            // With no traffic-bearing section on either side, the driving side alone decides.
            if (firstSectionTowards == -1 && firstSectionAway == -1)
                return isDrivingOnLeft; //water in the middle of the road. Cannot happen
            // With traffic only at higher indices, parking takes that lane's travel direction as
            // it is, while a lane at lower indices only has its direction inverted.
            if (firstSectionTowards == -1)
                return IsTravelDirectionAway(firstSectionAway);
            if (firstSectionAway == -1)
                return !IsTravelDirectionAway(firstSectionTowards);

            if (firstSectionTowards == firstSectionAway)
            {
                bool directionTowards = IsTravelDirectionAway(firstSectionTowards);
                bool directionAway = IsTravelDirectionAway(firstSectionAway);
                if (directionTowards != directionAway) // the parking belongs to a traffic lane with the direction settings
                    return !directionTowards;
                else
                    return isDrivingOnLeft;
            }

            // Ties go to the lower index: for iSection 3 with lanes at 2 and 5, the distances are
            // 1 and 2, so the result is the inverse of lane 2's direction.
            if (iSection - firstSectionTowards <= firstSectionAway - iSection) // the nearer lane
                return !IsTravelDirectionAway(firstSectionTowards);
            else
                return IsTravelDirectionAway(firstSectionAway);
        }

        //-------------------------------------------------------------------------------
        public static void Copy(RouteData fromRouteData, RouteData toRouteData)
        {
            // Clears only the target's section list before overwriting its fields, so the target
            // keeps its identity and can be an existing object held elsewhere.
            RouteSectionData NewRouteSection;
            toRouteData.Clear();

            toRouteData.Name = fromRouteData.Name;
            toRouteData.Orientation = fromRouteData.Orientation;
            toRouteData.Length = fromRouteData.Length;
            toRouteData.isDrivingOnLeft = fromRouteData.isDrivingOnLeft;
            toRouteData.Notes = fromRouteData.Notes;
            toRouteData.ID = fromRouteData.ID;
            toRouteData.ShowTitle = fromRouteData.ShowTitle;
            toRouteData.ShowCrossSection = fromRouteData.ShowCrossSection;
            toRouteData.ShowRuler = fromRouteData.ShowRuler;
            toRouteData.ShowTopDown = fromRouteData.ShowTopDown;
            toRouteData.ShowScale = fromRouteData.ShowScale;
            toRouteData.ShowPedestrians = fromRouteData.ShowPedestrians;
            toRouteData.ShowVehicles = fromRouteData.ShowVehicles;
            toRouteData.ShowTrees = fromRouteData.ShowTrees;
            toRouteData.ShowTreesShaded = fromRouteData.ShowTreesShaded;

            toRouteData.LeftBuildingName = fromRouteData.LeftBuildingName;
            toRouteData.LeftBuildingDepth = fromRouteData.LeftBuildingDepth;
            toRouteData.LeftBuildingHeight = fromRouteData.LeftBuildingHeight;
            toRouteData.LeftBuildingOffset = fromRouteData.LeftBuildingOffset;
            toRouteData.LeftBuildingColor = fromRouteData.LeftBuildingColor;
            toRouteData.LeftBuildingShading = fromRouteData.LeftBuildingShading;
            toRouteData.RightBuildingName = fromRouteData.RightBuildingName;
            toRouteData.RightBuildingOffset = fromRouteData.RightBuildingOffset;
            toRouteData.RightBuildingHeight = fromRouteData.RightBuildingHeight;
            toRouteData.RightBuildingDepth = fromRouteData.RightBuildingDepth;
            toRouteData.RightBuildingColor = fromRouteData.RightBuildingColor;
            toRouteData.RightBuildingShading = fromRouteData.RightBuildingShading;
            toRouteData.LeftEntrances = fromRouteData.LeftEntrances;
            toRouteData.isLeftEntranceTotal = fromRouteData.isLeftEntranceTotal;
            toRouteData.RightEntrances = fromRouteData.RightEntrances;
            toRouteData.isRightEntranceTotal = fromRouteData.isRightEntranceTotal;
            toRouteData.UnitsPerEntrance = fromRouteData.UnitsPerEntrance;
            toRouteData.SunAzimuth = fromRouteData.SunAzimuth;
            toRouteData.SunAltitude = fromRouteData.SunAltitude;
            toRouteData.SunLocationName = fromRouteData.SunLocationName;
            toRouteData.SunLatitude = fromRouteData.SunLatitude;
            toRouteData.SunLongitude = fromRouteData.SunLongitude;
            toRouteData.SunGMToffset = fromRouteData.SunGMToffset;
            toRouteData.SunLocationDateTime = fromRouteData.SunLocationDateTime;

            toRouteData.ShadowColor = fromRouteData.ShadowColor;
            toRouteData.isShowShadow = fromRouteData.isShowShadow;

            toRouteData.PrintFitToPage = fromRouteData.PrintFitToPage;
            toRouteData.PrintLandscape = fromRouteData.PrintLandscape;
            toRouteData.PrintScale = fromRouteData.PrintScale;
            toRouteData.PrintStats = fromRouteData.PrintStats;
            // Array.Clone makes a new array with the same string references, which is enough
            // because strings cannot be changed in place.
            if (fromRouteData.PrintData == null)
                toRouteData.PrintData = null;
            else
                toRouteData.PrintData = (String[,,])fromRouteData.PrintData.Clone();

            // Each section goes into a new RouteSectionData, so the two routes never hold the same
            // section object.
            for (int i = 0; i <= fromRouteData.Count - 1; i++)
            {
                NewRouteSection = new RouteSectionData();
                RouteSectionData.Copy(fromRouteData[i], NewRouteSection);
                toRouteData.Add(NewRouteSection);
            }
            // Defaults are replaced with new instances after the sections are copied, so editing a
            // default in one route does not touch the other.
            CopyDefaults(fromRouteData, toRouteData);
        }

        /// <summary>
        /// Assigns fresh default objects to the target instead of copying into its existing ones,
        /// so anyone still holding the target's old defaults keeps the old values.
        /// </summary>
        public static void CopyDefaults(RouteData fromRouteData, RouteData toRouteData)
        {
            toRouteData.DefaultBusLane = new RouteSectionData();
            RouteSectionData.Copy(fromRouteData.DefaultBusLane, toRouteData.DefaultBusLane);
            toRouteData.DefaultCarriageway = new RouteSectionData();
            RouteSectionData.Copy(fromRouteData.DefaultCarriageway, toRouteData.DefaultCarriageway);
            toRouteData.DefaultCycleLane = new RouteSectionData();
            RouteSectionData.Copy(fromRouteData.DefaultCycleLane, toRouteData.DefaultCycleLane);
            toRouteData.DefaultParking = new RouteSectionData();
            RouteSectionData.Copy(fromRouteData.DefaultParking, toRouteData.DefaultParking);
            toRouteData.DefaultPavement = new RouteSectionData();
            RouteSectionData.Copy(fromRouteData.DefaultPavement, toRouteData.DefaultPavement);
            toRouteData.DefaultReservation = new RouteSectionData();
            RouteSectionData.Copy(fromRouteData.DefaultReservation, toRouteData.DefaultReservation);
            toRouteData.DefaultShared = new RouteSectionData();
            RouteSectionData.Copy(fromRouteData.DefaultShared, toRouteData.DefaultShared);
        }

        /// <summary>
        /// Only the fields checked here count; ID, the Show and Print settings, PrintData and the
        /// default sections do not take part in the comparison.
        /// </summary>
        public static Boolean EqualAll(RouteData Route1, RouteData Route2)
        {
            // Comparing counts first also keeps the section loop below within both lists.
            if (Route1.Count != Route2.Count)
                return false;
            if (Route1.Name != Route2.Name)
                return false;
            if (Route1.Orientation != Route2.Orientation)
                return false;
            if (Route1.Length != Route2.Length)
                return false;
            if (Route1.isDrivingOnLeft != Route2.isDrivingOnLeft)
                return false;
            if (Route1.Notes != Route2.Notes)
                return false;
            if (Route1.LeftBuildingName != Route2.LeftBuildingName)
                return false;
            if (Route1.LeftBuildingDepth != Route2.LeftBuildingDepth)
                return false;
            if (Route1.LeftBuildingHeight != Route2.LeftBuildingHeight)
                return false;
            if (Route1.LeftBuildingOffset != Route2.LeftBuildingOffset)
                return false;
            // Colours are compared by ARGB because Color equality also compares names, so a named
            // White and the same value rebuilt by FromArgb after Load would otherwise differ.
            if (Route1.LeftBuildingColor.ToArgb() != Route2.LeftBuildingColor.ToArgb())
                return false;
            if (Route1.LeftBuildingShading != Route2.LeftBuildingShading)
                return false;
            if (Route1.RightBuildingName != Route2.RightBuildingName)
                return false;
            if (Route1.RightBuildingOffset != Route2.RightBuildingOffset)
                return false;
            if (Route1.RightBuildingHeight != Route2.RightBuildingHeight)
                return false;
            if (Route1.RightBuildingDepth != Route2.RightBuildingDepth)
                return false;
            if (Route1.RightBuildingColor.ToArgb() != Route2.RightBuildingColor.ToArgb())
                return false;
            if (Route1.RightBuildingShading != Route2.RightBuildingShading)
                return false;
            if (Route1.LeftEntrances != Route2.LeftEntrances)
                return false;
            if (Route1.isLeftEntranceTotal != Route2.isLeftEntranceTotal)
                return false;
            if (Route1.RightEntrances != Route2.RightEntrances)
                return false;
            if (Route1.isRightEntranceTotal != Route2.isRightEntranceTotal)
                return false;
            if (Route1.UnitsPerEntrance != Route2.UnitsPerEntrance)
                return false;
            if (Route1.SunAzimuth != Route2.SunAzimuth)
                return false;
            if (Route1.SunAltitude != Route2.SunAltitude)
                return false;
            if (Route1.RightEntrances != Route2.RightEntrances)
                return false;
            if (Route1.SunLocationName != Route2.SunLocationName)
                return false;
            if (Route1.SunLatitude != Route2.SunLatitude)
                return false;
            if (Route1.SunLongitude != Route2.SunLongitude)
                return false;
            if (Route1.SunGMToffset != Route2.SunGMToffset)
                return false;
            if (Route1.SunLocationDateTime != Route2.SunLocationDateTime)
                return false;
            if (Route1.ShadowColor.ToArgb() != Route2.ShadowColor.ToArgb())
                return false;
            if (Route1.isShowShadow != Route2.isShowShadow)
                return false;

            // Sections are compared pairwise by index, so the same sections in a different order
            // do not match.
            for (int i = 0; i <= Route1.Count - 1; i++)
                if (!RouteSectionData.Equal(Route1[i], Route2[i]))
                    return false;
            return true;
        }

        /// <summary>
        /// Left edge of a section: the left building's depth plus offset plus the widths of all
        /// earlier sections; with depth 5, offset 1 and widths 2 and 3.5, XBarLeft(1) is 8.
        /// </summary>
        public float XBarLeft(int SectionIndex)
        {
            float xbar = LeftBuildingDepth + LeftBuildingOffset;
            for (int i = 0; i <= SectionIndex - 1; i++)
            {
                xbar += this[i].Width;
            }
            return xbar;
        }

        /// <summary>
        /// Right edge of a section, equal to XBarLeft plus that section's own width; in the same
        /// example XBarRight(1) is 11.5.
        /// </summary>
        public float XBarRight(int SectionIndex)
        {
            float xbar = LeftBuildingDepth + LeftBuildingOffset;
            for (int i = 0; i <= SectionIndex; i++)
            {
                xbar += this[i].Width;
            }
            return xbar;
        }

        /// <summary>
        /// With no sections, XBarRight(-1) runs no loop and returns the left building's depth plus
        /// offset, so the total is just both buildings' depths and offsets.
        /// </summary>
        public float TotalWidth()
        {
            return XBarRight(Count - 1) + RightBuildingDepth + RightBuildingOffset;
        }
    }
}
