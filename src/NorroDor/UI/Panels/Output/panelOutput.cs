/*
 * Builds a table of street figures from a RouteData's sections and route-wide values, converted to
 * the current units, then shows it in a four-column list and stores it in RouteData.PrintData.
 * Both read and write rebuild the table, and a write stores units per entrance first. Changes in
 * the one input box are passed on as onValueChanged. The isEventsLinked flag keeps that
 * subscription single and switches it off during reads.
 */
using DevExpress.XtraEditors;
using NorroDor.DataStructures;
using NorroDor.Units;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NorroDor.UI.Panels.Output
{
	/// <summary>
	/// "Street Analysis": the figures of the current street (shown here and printed under the street
	/// through RouteData.PrintData) and the one input they need, the dwelling units per entrance.
	/// </summary>
	public partial class panelOutput : XtraUserControl
	{
		public delegate void ValueChanged(object sender);
		/// <summary>
		/// Raised with the panel, not the inner text box, as sender whenever the units-per-entrance
		/// value changes.
		/// </summary>
		public event ValueChanged onValueChanged;

		// Local variables ****************************************************
		private bool isEventsLinked = false;

		// Constructor ********************************************************
		public panelOutput()
		{
			InitializeComponent();
			LinkValueChangedEvents();
		}

		// Link and unlink events on controls **********************************
		private void LinkValueChangedEvents()
		{
			// The flag makes linking idempotent, so the handler is never attached twice and one
			// edit never raises onValueChanged twice.
			if (isEventsLinked) { return; }

			txtUnitsPerEntrance.onValueChanged += NotifyValueChanged;
			isEventsLinked = true;
		}

		private void UnlinkValueChangedEvents()
		{
			if (!isEventsLinked) { return; }

			txtUnitsPerEntrance.onValueChanged -= NotifyValueChanged;
			isEventsLinked = false;
		}

		private void NotifyValueChanged(object sender)
		{
			if (onValueChanged != null) { onValueChanged(this); }
		}

		#region Figures
		// The figures as printed by DataView: [row, column, 0 = label / 1 = value].
		private string[,,] GetFigures(RouteData aRouteData)
		{
			// Per-section totals scale with the route length. With length 100, a section of width
			// 3 adds 300 to the street area. A per-area construction cost of 50 then adds 15000,
			// while a per-length cost of 50 adds 5000.
			double length = aRouteData.Length;
			double streetArea = 0, costConstruction = 0, costMaintenance = 0, carSpaces = 0, cycleSpaces = 0, trees = 0;
			// Widths are summed per section type, indexed by the enum's integer value, so this
			// relies on the type values running from zero without gaps; typePresent keeps a type
			// whose total width is zero in the list.
			double[] typeWidths = new double[Enum.GetValues(typeof(RouteSectionData.RouteSectionType)).Length];
			bool[] typePresent = new bool[typeWidths.Length];

			foreach (RouteSectionData section in aRouteData)
			{
				typeWidths[(int)section.Type] += section.Width;
				typePresent[(int)section.Type] = true;
				streetArea += section.Width * length;
				costConstruction += section.CostConstruction * (section.CostConstructionPerLength ? length : section.Width * length);
				costMaintenance += section.CostMaintenance * (section.CostMaintenancePerLength ? length : section.Width * length);
				// Parking spaces and trees are floored per section, so fractions do not add up
				// across sections. A density of 0.15 over length 100 gives 15 spaces, and trees
				// spaced 8 apart over 100 give 12.
				carSpaces += Math.Floor(section.GetParkingDensity() * length);
				cycleSpaces += section.CycleParkingSpaces;
				if (section.TreesEnabled && section.TreesSpacing > 0 &&
					(section.Type == RouteSectionData.RouteSectionType.Pavement || section.Type == RouteSectionData.RouteSectionType.Reservation || section.Type == RouteSectionData.RouteSectionType.Shared))
				{
					trees += Math.Floor(length / section.TreesSpacing);
				}
			}

			// An entrance figure is either a total or a count per unit length: 0.2 per length over
			// a length of 100 gives 20 entrances.
			double leftEntrances = aRouteData.isLeftEntranceTotal ? aRouteData.LeftEntrances : aRouteData.LeftEntrances * length;
			double rightEntrances = aRouteData.isRightEntranceTotal ? aRouteData.RightEntrances : aRouteData.RightEntrances * length;

			List<string[]> dimensions = new List<string[]>();
			dimensions.Add(new string[] { "Length", FormatValue(length, "Length", "#,0.##") });
			dimensions.Add(new string[] { "Total width", FormatValue(aRouteData.TotalWidth(), "Length", "#,0.##") });
			dimensions.Add(new string[] { "Street area", FormatValue(streetArea, "Area", "#,0") });
			for (int i = 0; i < typeWidths.Length; i++)
			{
				if (typePresent[i])
				{
					dimensions.Add(new string[] { RouteSectionData.RouteSectionTypeToString((RouteSectionData.RouteSectionType)i),
						FormatValue(typeWidths[i], "Length", "#,0.##") + " / " + FormatValue(typeWidths[i] * length, "Area", "#,0") });
				}
			}

			List<string[]> facilities = new List<string[]>();
			facilities.Add(new string[] { "Construction cost", FormatCurrency(costConstruction) });
			facilities.Add(new string[] { "Maintenance cost / pa", FormatCurrency(costMaintenance) });
			facilities.Add(new string[] { "Car parking spaces", carSpaces.ToString("#,0") });
			facilities.Add(new string[] { "Cycle parking spaces", cycleSpaces.ToString("#,0") });
			facilities.Add(new string[] { "Trees", trees.ToString("#,0") });
			facilities.Add(new string[] { "Building heights (L / R)", UnitService.Instance.ConvertFromSI(aRouteData.LeftBuildingHeight, "Length").ToString("#,0.##") + " / " + FormatValue(aRouteData.RightBuildingHeight, "Length", "#,0.##") });
			facilities.Add(new string[] { "Enclosure (H : W)", GetEnclosure(aRouteData) });
			facilities.Add(new string[] { "Entrances (L / R)", leftEntrances.ToString("#,0") + " / " + rightEntrances.ToString("#,0") });
			facilities.Add(new string[] { "Dwelling units", ((leftEntrances + rightEntrances) * aRouteData.UnitsPerEntrance).ToString("#,0") });

			// two columns: three do not fit the width of a portrait page in DrawPrint under Mono
			List<string[]>[] columns = new List<string[]>[] { dimensions, facilities };
			// The shorter column is padded with empty strings, so every row has a label and a
			// value in each column.
			int rowCount = Math.Max(dimensions.Count, facilities.Count);
			string[,,] figures = new string[rowCount, columns.Length, 2];
			for (int c = 0; c < columns.Length; c++)
			{
				for (int r = 0; r < rowCount; r++)
				{
					figures[r, c, 0] = r < columns[c].Count ? columns[c][r][0] : "";
					figures[r, c, 1] = r < columns[c].Count ? columns[c][r][1] : "";
				}
			}
			return figures;
		}

		// Height of the buildings to the width between their facades, as 1 : x.
		private string GetEnclosure(RouteData aRouteData)
		{
			// Only sides with a building taller than zero count. With heights 10 and 0 the average
			// height is 10, and a total width of 20 with no building depths then gives "1 : 2".
			int buildingCount = (aRouteData.LeftBuildingHeight > 0 ? 1 : 0) + (aRouteData.RightBuildingHeight > 0 ? 1 : 0);
			if (buildingCount == 0) { return "-"; }

			double height = (aRouteData.LeftBuildingHeight + aRouteData.RightBuildingHeight) / buildingCount;
			double width = aRouteData.TotalWidth() - aRouteData.LeftBuildingDepth - aRouteData.RightBuildingDepth;
			return "1 : " + (width / height).ToString("0.##");
		}

		private string FormatValue(double aValueSI, string aMeasurementName, string aFormat)
		{
			// Trim drops the trailing space when the current unit has no symbol.
			return (UnitService.Instance.ConvertFromSI(aValueSI, aMeasurementName).ToString(aFormat) + " " + UnitService.Instance.GetCurrentSymbol(aMeasurementName)).Trim();
		}

		private string FormatCurrency(double aValueSI)
		{
			return UnitService.Instance.GetCurrentSymbol("Currency") + UnitService.Instance.ConvertFromSI(aValueSI, "Currency").ToString("#,0");
		}

		private void ShowFigures(string[,,] aFigures)
		{
			// Each row becomes one list item. The first column's label is the item text, and its
			// value plus each further column's label and value follow as subitems, filling the
			// four list columns.
			lstFigures.BeginUpdate();
			lstFigures.Items.Clear();
			for (int r = 0; r < aFigures.GetLength(0); r++)
			{
				ListViewItem item = new ListViewItem(aFigures[r, 0, 0]);
				item.SubItems.Add(aFigures[r, 0, 1]);
				for (int c = 1; c < aFigures.GetLength(1); c++)
				{
					item.SubItems.Add(aFigures[r, c, 0]);
					item.SubItems.Add(aFigures[r, c, 1]);
				}
				lstFigures.Items.Add(item);
			}
			lstFigures.EndUpdate();
		}
		#endregion

		// Write user inputs to datastructure.
		public void WriteToDataStructure(RouteData routeData)
		{
			// UnitsPerEntrance must be stored before GetFigures runs, since the dwelling-unit
			// figure multiplies the entrances by it.
			routeData.UnitsPerEntrance = (float)txtUnitsPerEntrance.DoubleValueSI;
			routeData.PrintData = GetFigures(routeData);
		}

		// Read settings from datastructure.
		public void ReadFromDataStructure(RouteData routeData)
		{
			// Events stay unlinked while the box is filled from the data, so any change it signals
			// then is not passed on as onValueChanged.
			UnlinkValueChangedEvents();

			txtUnitsPerEntrance.DoubleValueSI = routeData.UnitsPerEntrance;
			// the printout reads PrintData without a write first (after a load or a street edit), so keep it current here too
			routeData.PrintData = GetFigures(routeData);
			ShowFigures(routeData.PrintData);

			LinkValueChangedEvents();
		}
	}
}
