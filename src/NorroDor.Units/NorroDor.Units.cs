/*
 * Keeps a registry of measurements, each with a list of units, and of named unit systems that map
 * measurement names to unit symbols. UnitService fills these from an XML catalog embedded in the
 * assembly when it is constructed. SetUnitSystem then walks one system's mappings and sets each
 * matching measurement's CurrentUnit. ConvertToSI and ConvertFromSI use that current unit's Scale
 * and Offset. Custom unit systems are read from and written to an XML file, and each loaded system
 * starts as a copy of a parent system.
 */
using System;
using System.Collections;

namespace NorroDor.Units
{
	/// <summary>
	/// A unit relates to the SI value by shown = SI * Scale + Offset; with Scale 1.8 and Offset 32,
	/// an SI value of 100 is shown as 212.
	/// </summary>
	public class Unit
	{
		private double l_Offset = 0.0;
		private string l_Symbol = "";
		private double l_Scale = 1;

		public Unit(string symbol, double scale, double offset)
		{
			Symbol = symbol;
			Scale = scale;
			Offset = offset;
		}
		public string Symbol { get { return l_Symbol; } set { l_Symbol = value; } }
		public double Scale  { get { return l_Scale; }  set { l_Scale = value; } }
		public double Offset { get { return l_Offset; } set { l_Offset = value; } }
	}
	/// <summary>
	/// Ordered list of the units a measurement can be shown in, plus the one currently selected;
	/// CurrentUnit stays null until SetCurrentUnit finds a unit.
	/// </summary>
	public class Measurement:CollectionBase
	{
		public Unit CurrentUnit = null;
		private String l_Name = "";
		public Measurement(String name) 
		{
			Name = name;
		}
		/// <summary>
		/// Picks the first unit whose Symbol equals the given text by ordinal, case-sensitive
		/// comparison; an unknown symbol falls back to the first unit, and an empty list gives
		/// null.
		/// </summary>
		public void SetCurrentUnit(String UnitSymbol)
		{
			foreach (Unit unit in this)
			{
				if (unit.Symbol == UnitSymbol)
				{
					CurrentUnit = unit;
					return;
				}
			}
			if (Count > 0)
			{
				CurrentUnit = this[0];
			}
			else
			{
				CurrentUnit = null;
			}
		}
		public String Name
		{
			get
			{
				return this.l_Name;
			}
			set
			{
				this.l_Name = value;
			}
		}
		public void Add(Unit unit) { this.List.Add(unit); }
		public Unit this[int index]
		{
			get { return (Unit)this.List[index]; }
			set { this.List[index] = value; }
		}
	}

	public class MeasurementCollection:CollectionBase
	{
		public void Add(Measurement meas) { this.List.Add(meas); }
		public Measurement this[int index]
		{
			get { return (Measurement)this.List[index]; }
			set { this.List[index] = value; }
		}
		/// <summary>
		/// Linear search returning the first measurement with exactly this name, or null when none
		/// matches.
		/// </summary>
		public Measurement GetMeasurement(String name)
		{
            foreach (Measurement meas in this)
			{
				if (meas.Name == name)
				{
					return meas;
				}
			}
			return null;
		}
	}
	/// <summary>
	/// UnitName is compared with Unit.Symbol when a system is applied, so it must hold a symbol
	/// from the measurement's unit list.
	/// </summary>
	public class UnitMapping 
	{
		public String MeasurementName = "";
		public String UnitName = "";
		public UnitMapping(String measurementname ,String unitname)
		{
			MeasurementName = measurementname;
			UnitName = unitname;
		}
	}
	public class UnitSystem:CollectionBase
	{
		private String l_Name = "";
		public UnitSystem(String name)
		{
			Name = name;
		}
		public void Add(UnitMapping unitmapping) { this.List.Add(unitmapping); }
		/// <summary>
		/// Clears the target first, then adds new UnitMapping objects, so renaming units in the
		/// copy leaves the source's mappings untouched; passing the same object twice leaves it
		/// empty.
		/// </summary>
		public static void Copy(UnitSystem fromUnitSystem, UnitSystem toUnitSystem)
		{
			toUnitSystem.Clear();
			for (int i = 0; i <= fromUnitSystem.Count - 1; i++)
			{
				toUnitSystem.Add(new UnitMapping(fromUnitSystem[i].MeasurementName, fromUnitSystem[i].UnitName));
			}
		}
		public String Name
		{
			get
			{
				return this.l_Name;
			}
			set
			{
				this.l_Name = value;
			}
		}
		public UnitMapping this[int index]
		{
			get { return (UnitMapping)this.List[index]; }
			set { this.List[index] = value; }
		}
		/// <summary>
		/// Returns an empty string when no mapping matches, while GetUnitMapping returns null in
		/// the same case.
		/// </summary>
		public String GetSymbol(string MeasurementName)
		{
			for (int i = 0; i <= Count - 1; i++)
			{
				if (this[i].MeasurementName == MeasurementName)
				{
					return this[i].UnitName;
				}
			}
			return "";
		}
		public UnitMapping GetUnitMapping(string MeasurementName)
		{
			for (int i = 0; i <= Count - 1; i++)
			{
				if (this[i].MeasurementName == MeasurementName)
				{
					return this[i];
				}
			}
			return null;
		}
		/// <summary>
		/// Writes one UnitSystem element with one UnitMapping child per entry; the caller owns the
		/// writer and must already have opened the document and root element.
		/// </summary>
		public void Save(System.Xml.XmlTextWriter writer)
		{
			writer.WriteStartElement("UnitSystem");
			writer.WriteAttributeString("Name", Name);
			for (int i = 0; i <= Count - 1; i++)
			{
				writer.WriteStartElement("UnitMapping");
				writer.WriteAttributeString("MeasurementName", this[i].MeasurementName);
				writer.WriteAttributeString("UnitName", this[i].UnitName);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}
	}

    public class UnitSystemCollection : CollectionBase
    {
        public void Add(UnitSystem unitsystem) { this.List.Add(unitsystem); }
        public void Delete(String UnitSystemName) { Delete(GetUnitSystem(UnitSystemName)); }
        /// <summary>
        /// Matches by reference, so an equal but separate UnitSystem is not removed; when the name
        /// overload finds nothing it passes null and nothing changes.
        /// </summary>
        public void Delete(UnitSystem u)
        {
            for (int i = 0; i <= Count - 1; i++)
            {
                if (this[i] == u)
                {
                    this.List.Remove(u);
                    return;
                }
            }
        }
        public UnitSystem this[int index]
        {
            get { return (UnitSystem)this.List[index]; }
            set { this.List[index] = value; }
        }
        public UnitSystem GetUnitSystem(String name)
        {
            foreach (UnitSystem unitsys in this)
            {
                if (unitsys.Name == name)
                {
                    return unitsys;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns -1 when the object is not in the collection, using reference comparison as
        /// Delete does.
        /// </summary>
        public int GetUnitSystemIndex(UnitSystem u)
        {
            for (int i = 0; i <= Count - 1; i++)
            {
                if (this[i] == u)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Writes every system in this collection under one UnitSystemCollection root, in the shape
        /// Load reads back.
        /// </summary>
        public void Save(System.String FileName)
        {
            System.Xml.XmlTextWriter writer = null;
            //Remember the caller's culture, in case this is called during other file I/O transactions
            System.Globalization.CultureInfo callersCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.CultureInfo invariantCulture = System.Globalization.CultureInfo.InvariantCulture;
            // Set culture to invariant during file I/O transaction
            System.Threading.Thread.CurrentThread.CurrentCulture = invariantCulture;

            try {
                writer = new System.Xml.XmlTextWriter(FileName, null);
                writer.Formatting = System.Xml.Formatting.Indented;
                // Passing false writes standalone="no" in the XML declaration.
                writer.WriteStartDocument(false);
                writer.WriteComment("NorroDor custom unit systems version " + System.Windows.Forms.Application.ProductVersion);
                writer.WriteComment("Created " + DateTime.Now.ToLongDateString());
                writer.WriteStartElement("UnitSystemCollection");
                foreach (UnitSystem u in this)
                {
                    u.Save(writer);
                }
                writer.WriteEndElement();
                // Closing here flushes the root element to the file; on failure the catch closes
                // the writer, restores the culture and rethrows.
                if (writer != null) writer.Close();
            }
            catch
            {
                if (writer != null) writer.Close();
                System.Threading.Thread.CurrentThread.CurrentCulture = callersCulture;
                throw;
            }
            writer = null;
            // Restore the caller's culture
            System.Threading.Thread.CurrentThread.CurrentCulture = callersCulture;
        }
        /// <summary>
        /// Clears the collection first and swallows every exception, so a missing or malformed file
        /// leaves it empty or partly filled without any error reaching the caller.
        /// </summary>
        public void Load(System.String FileName, UnitSystem ParentUnitSystem)
        {
            System.Xml.XmlTextReader reader = null;
            UnitSystem u = null;
            System.String name;
            System.IO.FileStream fileStream = null;
            Clear();
            //Remember the caller's culture, in case this is called during other file I/O transactions
            System.Globalization.CultureInfo callersCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.CultureInfo invariantCulture = System.Globalization.CultureInfo.InvariantCulture;
            //Set culture to invariant during file I/O transaction
            System.Threading.Thread.CurrentThread.CurrentCulture = invariantCulture;

            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = invariantCulture;
                fileStream = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                reader = new System.Xml.XmlTextReader(fileStream);
                // With no resolver, the reader does not fetch DTDs or external entities named in
                // the file.
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    if (reader.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        switch (reader.Name)
                        {
                            case "UnitSystem":
                                try { name = reader["Name"]; } catch { name = ""; }
                                // Each loaded system starts as a full copy of ParentUnitSystem, so
                                // the file needs to list only the mappings that differ.
                                u = new UnitSystem(name);
                                UnitSystem.Copy(ParentUnitSystem, u);
                                Add(u);
                                break;
                            case "UnitMapping":
                                // UnitMapping elements that come before any UnitSystem element are
                                // ignored.
                                if (u != null)
                                {
                                    // Only measurements already mapped in the parent copy can be
                                    // overridden; a mapping for any other measurement name is
                                    // dropped.
                                    if (u.GetUnitMapping(reader["MeasurementName"]) != null)
                                    {
                                        u.GetUnitMapping(reader["MeasurementName"]).UnitName = reader["UnitName"];
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch { }
            finally
            {
                // Runs whether or not parsing failed, so the reader and file are closed and the
                // caller's culture is restored in every case.
                if (reader != null) reader.Close();
                reader = null;
                //Restore caller's culture
                System.Threading.Thread.CurrentThread.CurrentCulture = callersCulture;
                if (fileStream != null) fileStream.Close();
            }
            return;
        }
    }

	/// <summary>
	/// Instance creates one shared service on first access; the constructor is public too, so a
	/// separately constructed service loads its own copy of the catalog.
	/// </summary>
	public class UnitService: CollectionBase
	{
		/// <summary>UNIT_CATALOG Unit catalog filename, stored as an embedded resource</summary>
		private const System.String UNIT_CATALOG = "NorroDor.Units.UnitCatalog.xml";
		/// <summary>
		/// Measurements and UnitSystems come from the embedded catalog, while CustomUnitSystems is
		/// filled only by Load.
		/// </summary>
		public MeasurementCollection Measurements;
		public UnitSystemCollection UnitSystems;
		public UnitSystemCollection CustomUnitSystems;
		/// <summary>
		/// Name of the last applied system; GetCurrentUnitSystem resolves the system object from
		/// it.
		/// </summary>
		private System.String l_CurrentUnitSystemName = "";
		private static UnitService instance;
		
		public delegate void UnitSystemChanged();
		/// <summary>
		/// Raised after the measurements' units have changed but before the current system name is
		/// stored, so handlers calling GetCurrentUnitSystem still see the previous system.
		/// </summary>
		public event UnitSystemChanged onUnitSystemChanged;

		public static UnitService Instance
		{
			get
			{
				if(instance == null)
				{
					instance = new UnitService();
				}
				return instance;
			}
		}

		/// <summary>
		/// Applies the catalog's first system so conversions have current units; with no systems in
		/// the catalog, every CurrentUnit stays null and conversions return their input unchanged.
		/// </summary>
		public UnitService()
		{
			Measurements = new MeasurementCollection();
			UnitSystems = new UnitSystemCollection();
			CustomUnitSystems = new UnitSystemCollection(); 
			LoadEmbeddedData();
			if (UnitSystems.Count > 0)
			{
				SetUnitSystem(UnitSystems[0].Name);
			}
		}
		
		/// <summary>
		/// Built-in systems are searched before custom ones, so a custom system named like a
		/// built-in one is never applied. Mappings for unknown measurements are skipped, and an
		/// unknown unit falls back to the measurement's first unit. A name found in neither
		/// collection throws.
		/// </summary>
		public void SetUnitSystem(String name)
		{
            Measurement m;

			foreach (UnitSystem unitsystem in UnitSystems)
			{
				if (unitsystem.Name == name)
				{
					foreach (UnitMapping unitmapping in unitsystem)
					{
						m = Measurements.GetMeasurement(unitmapping.MeasurementName);
						if (m != null)
						{
							m.SetCurrentUnit(unitmapping.UnitName);
						}
					}
					if (onUnitSystemChanged != null)
					{
						onUnitSystemChanged();
					}
					l_CurrentUnitSystemName = name;
					return;
				}
			}
            foreach (UnitSystem unitsystem in CustomUnitSystems)
			{
				if (unitsystem.Name == name)
				{
					foreach (UnitMapping unitmapping in unitsystem)
					{
						m = Measurements.GetMeasurement(unitmapping.MeasurementName);
						if (m != null)
						{
							m.SetCurrentUnit(unitmapping.UnitName);
						}
					}
					if (onUnitSystemChanged != null)
					{
						onUnitSystemChanged();
					}
					l_CurrentUnitSystemName = name;
					return;
				}
			}
			throw new System.Exception("Unit system "+ name + " not found.");
		}
		/// <summary>
		/// Renames the current system object in place and stores the new name, so it stays the
		/// current system after the rename.
		/// </summary>
		public void SetCurrentSystemName(String UnitSystemName)
		{
			UnitSystem u = GetCurrentUnitSystem();
			if (u != null)
			{
				u.Name = UnitSystemName;
			}
			l_CurrentUnitSystemName = UnitSystemName;
		}
		public UnitSystem GetUnitSystem(String UnitSystemName)
		{
			foreach (UnitSystem unitsys in UnitSystems)
			{
				if (unitsys.Name == UnitSystemName)
				{
					return unitsys;
				}
			}
			foreach (UnitSystem unitsys in CustomUnitSystems)
			{
				if (unitsys.Name == UnitSystemName)
				{
					return unitsys;
				}
			}
			return null;
		}
		public UnitSystem GetCurrentUnitSystem()
		{
			return this.GetUnitSystem(this.l_CurrentUnitSystemName);
		}
		public Measurement GetMeasurement(String MeasurementName)
		{
            foreach (Measurement meas in Measurements)
			{
				if (meas.Name == MeasurementName)
				{
					return meas;
				}
			}
			return null;
		}
		/// <summary>
		/// Returns an empty string when the measurement is unknown or has no current unit.
		/// </summary>
		public String GetCurrentSymbol(String MeasurementName)
		{
			Measurement m = GetMeasurement(MeasurementName);
			if (m != null && m.CurrentUnit != null)
			{
				return m.CurrentUnit.Symbol;
			}
				return "";
		}
		public double ConvertToSI(double Val, String MeasurementName)
		{
			return ConvertToSI(Val, GetMeasurement(MeasurementName));
		}
		/// <summary>
		/// Inverts ConvertFromSI: with Scale 1.8 and Offset 32, 212 gives (212 - 32) / 1.8 = 100. A
		/// Scale of 0 yields infinity or NaN, since this is double arithmetic.
		/// </summary>
		public double ConvertToSI(double Val, Measurement aMeasurement)
		{
			if (aMeasurement != null)
			{
				if (aMeasurement.CurrentUnit != null)
				{
					return (Val - aMeasurement.CurrentUnit.Offset) / aMeasurement.CurrentUnit.Scale;
				}
			}
			return Val;
		}
		public double ConvertFromSI(double ValSI, string MeasurementName)
		{
			return ConvertFromSI(ValSI, GetMeasurement(MeasurementName));
		}
		/// <summary>
		/// With Scale 1.8 and Offset 32, 100 gives 100 * 1.8 + 32 = 212; a null measurement or unit
		/// returns ValSI unchanged.
		/// </summary>
		public double ConvertFromSI(double ValSI, Measurement aMeasurement)
		{
			if (aMeasurement != null)
			{
				if (aMeasurement.CurrentUnit != null)
				{
					return (ValSI * aMeasurement.CurrentUnit.Scale + aMeasurement.CurrentUnit.Offset);
				}
			}
			return ValSI;
		}

		/// <summary>
		/// Reads the catalog in document order: each Unit attaches to the most recent Measurement
		/// and each UnitMapping to the most recent UnitSystem. Units or mappings that come before
		/// any parent element are ignored.
		/// </summary>
		private void LoadEmbeddedData()
		{
			System.Reflection.Assembly currAssy = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream embeddedFileStream = currAssy.GetManifestResourceStream(UNIT_CATALOG);
            System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(embeddedFileStream);
			Measurement m = null;
			UnitSystem u = null;
			double scale, offset;

			UnitSystems.Clear();
			Measurements.Clear();

			while (reader.Read())
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					if (reader.Name == "Measurement")
					{
						m = new Measurement(reader["name"]);
						Measurements.Add(m);
					}
					if (reader.Name == "Unit" && m != null)
					{
						// A missing attribute makes Double.Parse throw, so scale falls back to 1
						// and offset to 0; invariant culture means the catalog must use '.' as the
						// decimal separator.
						try {scale = Double.Parse(reader["scale"], System.Globalization.CultureInfo.InvariantCulture); } catch {scale = 1;};
						try {offset = Double.Parse(reader["offset"], System.Globalization.CultureInfo.InvariantCulture); } catch {offset = 0;};
						m.Add(new Unit(reader["name"], scale, offset));
					}
					if (reader.Name == "UnitSystem")
					{
						u = new UnitSystem(reader["name"]);
						UnitSystems.Add(u);
					}
					if (reader.Name == "UnitMapping" && u != null)
					{
						u.Add(new UnitMapping(reader["MeasurementName"], reader["UnitName"]));
					}
				}
			}
			reader.Close();
		}

		/// <summary>
		/// The first built-in system is the parent that every custom system copies; with no
		/// built-in systems, UnitSystems[0] throws.
		/// </summary>
		public void Load(System.String CustomUnitSystemsPath)
		{
			CustomUnitSystems.Load(CustomUnitSystemsPath, UnitSystems[0]);
		}

		/// <summary>
		/// Writes only the custom systems; the built-in catalog systems are never saved to this
		/// file.
		/// </summary>
		public void Save(System.String CustomUnitSystemsPath)
		{
			CustomUnitSystems.Save(CustomUnitSystemsPath);
		}
	}
}
