/*
 * Holds a list of RouteData objects and moves them to and from XML. Every file and stream entry
 * point sets the thread culture to invariant, so numbers use "." as the decimal separator, and
 * restores the caller's culture afterwards. The Load overloads open an XmlTextReader with no
 * resolver and pass it to the private Load, which walks elements in document order.
 * RouteSectionData and settings elements attach to whichever route was most recently created, or
 * to the first route. Save writes a MainData root and lets each route write itself.
 * LoadCityCADRoutes makes two passes over a seekable stream to build per-route summaries.
 */
using System;
using System.Xml;
using System.Globalization;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml.Schema;

namespace NorroDor.DataStructures
{
    /// <summary>
    /// A class for reading and writing NorroDor files.
    /// </summary>
    public class MainData : CollectionBase
    {
        /// <summary>
        /// End elements are ignored, so nesting is inferred from order: tmpRouteData carries across
        /// iterations and each section element joins the route read before it. RouteID of -1
        /// accepts every route; any other value keeps only matching routes.
        /// </summary>
        private void Load(XmlTextReader reader, long RouteID, RouteData SourceRoute, bool isImportShadings, bool isImportSunShadow, bool isImportDefaultSettings)
        {
            //All objects are written XML-wise inside their parent tages
            //from the Main level itself containing RouteData objects (currently only 1)
            //to each RouteData containing one or more RouteSectionData objects
            //that in turn contain the geometry of the 3D model

            RouteData tmpRouteData = null;
            // Reused for every kind of section element below; only its latest value matters.
            RouteSectionData tmpRouteSectionData = null;
            // Set once a StreetscapeData element appears; Street elements are used only after
            // that.
            bool isCityCAD = false;

            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
			        switch (reader.Name) 
			        {
                        case "GeometryLeft":  // for compatibility with pre-beta files
                            break;

 			            case "MainData":  // encompassing tag for everything
                            // Clear also drops the empty route the constructor adds, so loaded
                            // routes replace the collection instead of being appended to it.
                            Clear();
                            break;

		                case "StreetscapeData":
                            isCityCAD = true;
                            // This format has no RouteData element, so a route is created here.
                            // Street elements then fill its length, notes and sections.
                            Clear();
                            tmpRouteData = new RouteData();
                            if (SourceRoute != null) RouteData.Copy(SourceRoute, tmpRouteData);
                            tmpRouteData.ClearAll();
                            Add(tmpRouteData);
                            break;

 		                case "RouteData":  // main route data
                            tmpRouteData = new RouteData();
                            if (SourceRoute != null) RouteData.Copy(SourceRoute, tmpRouteData);
                            tmpRouteData.ClearAll();
                            tmpRouteData.Load(reader);
                            // Example with RouteID 7 and routes with IDs 3 then 7: route 3 is
                            // dropped and tmpRouteData becomes null, so its sections are skipped
                            // by the null check below; route 7 is added.
                            if (RouteID == -1 || RouteID == tmpRouteData.ID)
                                Add(tmpRouteData);
                            else tmpRouteData = null;
                            break;

			            case "RouteSectionData":  // each route section data
                            if (tmpRouteData == null)
                                break;
                            tmpRouteSectionData = new RouteSectionData();
				            tmpRouteSectionData.Load(reader);
                            // When shadings are not imported, each section is reset to white,
                            // solid appearance instead of what the file holds.
                            if (!isImportShadings)
                            {
                                tmpRouteSectionData.AppearanceColor = Color.White;
                                tmpRouteSectionData.AppearanceShading = "Solid";
                            }
                            tmpRouteData.Add(tmpRouteSectionData);
                            break;

                        // legacy relics from pre-beta files, for compatibility
                        case "DefaultDrawingRoute":
                            // This route is never added to the collection, so any RouteSectionData
                            // read after it until the next route element is attached to it and
                            // discarded with it.
                            tmpRouteData = new RouteData();
                            break;

                        case "DefaultPavement":
                            tmpRouteSectionData = new RouteSectionData();
				            tmpRouteSectionData.Load(reader);
                            // The section is always read, but it is stored on the first route only
                            // when defaults are imported and a route exists; otherwise it is
                            // dropped.
                            if (isImportDefaultSettings && Count > 0)
                                this[0].DefaultPavement = tmpRouteSectionData;
                            break;

                        case "DefaultCarriageway":
                            tmpRouteSectionData = new RouteSectionData();
				            tmpRouteSectionData.Load(reader);
                            if (isImportDefaultSettings && Count > 0)
                                this[0].DefaultCarriageway = tmpRouteSectionData;
                            break;

                        case "DefaultReservation":
                            tmpRouteSectionData = new RouteSectionData();
				            tmpRouteSectionData.Load(reader);
                            if (isImportDefaultSettings && Count > 0)
                                this[0].DefaultReservation = tmpRouteSectionData;
                            break;

                        case "DefaultShared":
                            tmpRouteSectionData = new RouteSectionData();
				            tmpRouteSectionData.Load(reader);
                            if (isImportDefaultSettings && Count > 0)
                                this[0].DefaultShared = tmpRouteSectionData;
                            break;

                        case "DefaultBusLane":
                            tmpRouteSectionData = new RouteSectionData();
				            tmpRouteSectionData.Load(reader);
                            if (isImportDefaultSettings && Count > 0)
                                this[0].DefaultBusLane = tmpRouteSectionData;
                            break;

                        case "DefaultCycleLane":
                            tmpRouteSectionData = new RouteSectionData();
				            tmpRouteSectionData.Load(reader);
                            if (isImportDefaultSettings && Count > 0)
                                this[0].DefaultCycleLane = tmpRouteSectionData;
                            break;

                        case "DefaultParking":
                            tmpRouteSectionData = new RouteSectionData();
				            tmpRouteSectionData.Load(reader);
                            if (isImportDefaultSettings && Count > 0)
                                this[0].DefaultParking = tmpRouteSectionData;
                            break;

                        // end of legacy relics

                        // For Shadows and Sun settings
                        case "DefaultsData":
                            // Applies to the current route. Each attribute is parsed on its own,
                            // so a missing or malformed value falls back to its default without
                            // affecting the other one.
                            if (!isImportSunShadow || tmpRouteData == null)
                                break;
                            try { tmpRouteData.ShadowColor = Color.FromArgb(Int32.Parse(reader["ShadowColor"])); }
                            catch { tmpRouteData.ShadowColor = Color.LightGray; } // default
                            try { tmpRouteData.isShowShadow = Boolean.Parse(reader["isShowShadow"]); }
                            catch { tmpRouteData.isShowShadow = true; } // default
                            break;

                        case "SettingsData":
                            // Sun settings always go to the first route, whichever route is
                            // current. Each value falls back to its own default when absent or
                            // unparsable.
                            if (!isImportSunShadow || Count <= 0)
                                break;
                            try { this[0].SunAzimuth = float.Parse(reader["SunAzimuth"]); }
                            catch { this[0].SunAzimuth = 135; } // default
                            try { this[0].SunAltitude = float.Parse(reader["SunAltitude"]); }
                            catch { this[0].SunAltitude = 45; } // default
                            // A missing LocationName attribute yields null, which is normalised to
                            // an empty string.
                            this[0].SunLocationName = reader["LocationName"]; if (this[0].SunLocationName == null) this[0].SunLocationName = "";
                            try { this[0].SunLatitude = float.Parse(reader["Latitude"]); }
                            catch { this[0].SunLatitude = 51.51f; } // default
                            try { this[0].SunLongitude = float.Parse(reader["Longitude"]); }
                            catch { this[0].SunLongitude = -0.1f; } // default
                            try { this[0].SunGMToffset = float.Parse(reader["GMToffset"]); }
                            catch { this[0].SunGMToffset = 0; } // default
                            try { this[0].SunLocationDateTime = DateTime.Parse(reader["LocationDateTime"]); }
                            catch { this[0].SunLocationDateTime = new DateTime(2007, 6, 21, 12, 0, 0); } // default
                            break;

                        case "Street":  // StreetscapeData XML tag
                            if (isCityCAD && tmpRouteData != null)
                            {
                                tmpRouteSectionData = new RouteSectionData(RouteSectionData.RouteSectionType.Reservation);
                                // Unlike the settings cases, these parses are not wrapped, so a
                                // missing or non-numeric attribute throws out of Load. Each Street
                                // adds one Reservation section whose width is the central
                                // reservation width.
                                tmpRouteSectionData.Width = float.Parse(reader["CentralReservationWidth"]);
                                tmpRouteData.Length = float.Parse(reader["Length"]);
                                tmpRouteData.Notes = reader["Notes"];
                                tmpRouteData.Add(tmpRouteSectionData);
                            }
                            break;
			        }
                }
            }
        }
        /// <summary>
        /// If anything throws, the catch closes the writer, restores the culture and rethrows. On
        /// success the writer is closed inside the try and the culture is restored at the end.
        /// </summary>
        public void Save(string FileName)
        {
            XmlTextWriter writer = null;
            CultureInfo preservedCulture = Thread.CurrentThread.CurrentCulture;
            CultureInfo invariantCulture = CultureInfo.InvariantCulture;

            Thread.CurrentThread.CurrentCulture = invariantCulture; // set the right saving culture, so that "." is the decimal separator
            try
            {
                //Open an access stream to file
                 writer = new XmlTextWriter(FileName, null); 

                //Use automatic indentation for readability
                writer.Formatting = Formatting.Indented;

                //Start the document
                writer.WriteStartDocument(false);

                //insert a comment as the first item
                writer.WriteComment("NorroDor input file version " + Application.ProductVersion);
                // The culture is invariant at this point, so the date is written in the invariant
                // long date format.
                writer.WriteComment("Created " + DateTime.Now.ToLongDateString());

                //document root
                writer.WriteStartElement("MainData");

                //Get SaveXML to output the node and child nodes
                foreach (RouteData aRouteData in this)
                    aRouteData.Save(writer);

                // Closes the MainData root opened above, after all routes have written their own
                // elements.
                writer.WriteEndElement();

                //done writing, close up the document
                if (writer != null) writer.Close();
            }
            catch 
            {
                //some error
               if (writer != null) writer.Close();
                Thread.CurrentThread.CurrentCulture = preservedCulture; // back to the original culture
                throw;
                }

            writer = null;

            Thread.CurrentThread.CurrentCulture = preservedCulture; // back to the original culture
        }
        /// <summary>
        /// Uses the defaults: no route filter, no source route, and shadings, sun/shadow and
        /// default settings all imported.
        /// </summary>
        public void Load(string FileName)
        {
            Load(FileName, -1, null, true, true, true);
        }
        /// <summary>
        /// The finally block closes the reader, restores the culture and closes the stream, whether
        /// or not parsing throws. A partly read file leaves the collection with whatever was added
        /// before the failure.
        /// </summary>
        public void Load(string FileName, long RouteID, RouteData SourceRoute, bool isImportShadings, bool isImportSunShadow, bool isImportDefaultSettings)
        {
            //Open the XML file
            XmlTextReader reader = null;
            FileStream fs = null;
            CultureInfo preservedCulture = Thread.CurrentThread.CurrentCulture;
            CultureInfo invariantCulture = CultureInfo.InvariantCulture;

            Thread.CurrentThread.CurrentCulture = invariantCulture; // set the right saving culture, so that "." is the decimal separator        
            try
            {
                //Load the data file into this filestream
                Thread.CurrentThread.CurrentCulture = invariantCulture;
                fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                reader = new XmlTextReader(fs);
                // With no resolver, external entities and DTD references are not fetched while
                // parsing.
                reader.XmlResolver = null;

                // now read it
                Load(reader, RouteID, SourceRoute, isImportShadings, isImportSunShadow, isImportDefaultSettings);
            }
            finally
            {
                if (reader != null) reader.Close();
                reader = null;
                Thread.CurrentThread.CurrentCulture = preservedCulture; // back to the original culture
                if (fs != null) fs.Close();
            }
        }
        /// <summary>
        /// Reads with the same defaults as Load(string). The stream passed in is closed when this
        /// returns or throws, so the caller cannot reuse it.
        /// </summary>
        public void Load(Stream fs)
        {
            XmlTextReader reader = null;
            CultureInfo preservedCulture = Thread.CurrentThread.CurrentCulture;
            CultureInfo invariantCulture = CultureInfo.InvariantCulture;

            Thread.CurrentThread.CurrentCulture = invariantCulture;  
            try
            {
                // load directly from data stream
                reader = new XmlTextReader(fs);
                reader.XmlResolver = null;
                // now read it
                Load(reader, -1, null, true, true, true);
            }
            finally
            {
                if (reader != null) reader.Close();
                reader = null;
                Thread.CurrentThread.CurrentCulture = preservedCulture; // back to the original culture
                if (fs != null) fs.Close();
            }
        }
                
        /// <summary>
        /// Summary of one route. Width is the sum of its section widths, and Group and Phase are
        /// names looked up from GroupID and PhaseID.
        /// </summary>
        public struct CityCADStreetInfo
        {
            public string Name;
            public long ID;
            public double Length;
            public double Width;
            public string Phase;
            public string Group;
            public string Type;
            public long PhaseID;
            public long GroupID;
        }

        /// <summary>
        /// Opens the file read-only and closes it in finally. The culture is restored even if
        /// parsing throws.
        /// </summary>
        public CityCADStreetInfo[] LoadCityCADRoutes(string FileName)
        {
            //Open the XML file
            XmlTextReader reader = null;
            FileStream fs = null;
            CityCADStreetInfo[] routes = null;
            CultureInfo preservedCulture = Thread.CurrentThread.CurrentCulture;
            CultureInfo invariantCulture = CultureInfo.InvariantCulture;

            Thread.CurrentThread.CurrentCulture = invariantCulture; // set the right saving culture, so that "." is the decimal separator
            try
            {
                //Load the data file into this filestream
                Thread.CurrentThread.CurrentCulture = invariantCulture;
                fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);

                routes = LoadCityCADRoutes(fs);
            }
            finally
            {
                if (reader != null) reader.Close();
                reader = null;
                Thread.CurrentThread.CurrentCulture = preservedCulture; // back to the original culture
                if (fs != null) fs.Close();
            }

            return routes;
        }
        /// <summary>
        /// First pass counts RouteData, GroupData and PhaseData elements to size the arrays. Second
        /// pass fills them, then group and phase names are matched by ID. Returns null when the
        /// stream holds no RouteData.
        /// </summary>
        public CityCADStreetInfo[] LoadCityCADRoutes(FileStream fs)
        {
    
            int iRoutes = 0, iGroups = 0, iPhases = 0;

            XmlTextReader reader = new XmlTextReader(fs);
            reader.XmlResolver = null;

            long[] GroupsID = null, PhasesID = null;
            string[] GroupsNames = null, PhasesNames = null;

            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "RouteData":  // main route data
                            iRoutes++;
                            break;

                        case "GroupData":
                            iGroups++;
                            break;

                        case "PhaseData":
                            iPhases++;
                            break;
                    }
                }
            }

            if (iRoutes == 0)
                return null;

            CityCADStreetInfo[] routes = new CityCADStreetInfo[iRoutes];

            if (iGroups > 0)
            {
                GroupsID = new long[iGroups];
                GroupsNames = new string[iGroups];
            }

            if (iPhases > 0)
            {
                PhasesID = new long[iPhases];
                PhasesNames = new string[iPhases];
            }

            int j, k, l, iTmp;
            j = k = l = iTmp = 0;

            // The first pass read to the end, so the stream is rewound for the second reader; this
            // needs a seekable stream. The first reader is not closed, because closing it would
            // also close the stream.
            fs.Position = 0;

            reader = new XmlTextReader(fs);
            reader.XmlResolver = null;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "RouteData":  // main route data
                            routes[j].Name = reader["Name"];
                            routes[j].Type = reader["Type"];
                            // These parses are not guarded, so a route without ID, Length, GroupID
                            // or PhaseID throws and no array is returned.
                            routes[j].ID = Int64.Parse(reader["ID"]);
                            routes[j].Length = Double.Parse(reader["Length"]);
                            routes[j].GroupID = Int64.Parse(reader["GroupID"]);
                            routes[j].PhaseID = Int64.Parse(reader["PhaseID"]);
                            routes[j].Width = 0;
                            j++;
                            break;

                        case "RouteSectionData":
                            try
                            {
                                // Widths add up into the most recent route. For example, sections
                                // of 3.5 and 2.0 give Width 5.5. Sections before any route, or
                                // with an unparsable width, are skipped.
                                if (j > 0)
                                    routes[j - 1].Width += Double.Parse(reader["Width"]);
                            }
                            catch
                            {
                            }
                            break;
                        case "GroupData":
                            GroupsID[l] = Int64.Parse(reader["ID"]);
                            GroupsNames[l] = reader["Name"];
                            l++;
                            break;

                        case "PhaseData":
                            PhasesID[iTmp] = Int64.Parse(reader["ID"]);
                            PhasesNames[iTmp] = reader["Name"];
                            iTmp++;
                            break;
                    }
                }
            }

            // Every route is compared with every group and phase. If IDs repeat, the last match
            // wins; a route with no match keeps a null Group or Phase. Example: GroupID 2 with
            // groups (1,"A") and (2,"B") gives Group "B".
            for (int i = 0; i <= iRoutes - 1; i++)
            {
                for (int n = 0; n <= iGroups - 1; n++)
                {
                    if (routes[i].GroupID == GroupsID[n])
                        routes[i].Group = GroupsNames[n];
                }
                for (int n = 0; n <= iPhases - 1; n++)
                {
                    if (routes[i].PhaseID == PhasesID[n])
                        routes[i].Phase = PhasesNames[n];
                }
            }

            return routes;
        }
        /// <summary>
        /// Starting with one empty route keeps index 0 valid, which code reading this[0] relies on.
        /// </summary>
        public MainData() // empty new object
        {
            Add(new RouteData());
            ShadingTypes = new ShadingTypeCollection();
        }

        // Index operator for direct getting and setting
        public RouteData this[int i] { get { return (RouteData)List[i]; } set { List[i] = value; } }

        public void Add(RouteData aRouteData)
        {
            List.Add(aRouteData);
        }
        /// <summary>
        /// The target is cleared, then each route is copied into a new RouteData in the same order.
        /// Only routes are copied; the target's ShadingTypes is left as it is.
        /// </summary>
        public static void Copy(MainData fromMainData, MainData toMainData)
        {
            toMainData.Clear();
            for (int iMain = 0; iMain <= fromMainData.Count - 1; iMain++)
            {
                RouteData newRouteData = new RouteData();
                RouteData.Copy(fromMainData[iMain], newRouteData);
                toMainData.Add(newRouteData);
            }
        }
        /// <summary>
        /// Routes are compared pairwise by position, so the same routes in a different order count
        /// as unequal. ShadingTypes is not compared.
        /// </summary>
        public static bool Equal(MainData mainData1, MainData mainData2)
        {
            if (mainData1.Count != mainData2.Count) return false;
            for (int iMain = 0; iMain <= mainData1.Count - 1; iMain++)
                if (!RouteData.EqualAll(mainData1[iMain], mainData2[iMain])) return false;
            return true;
        }
        /// <summary>
        /// Created by the constructor; the load, save, copy and compare methods here never read or
        /// write it.
        /// </summary>
        public ShadingTypeCollection ShadingTypes = null;
    }
}
