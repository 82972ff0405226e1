/*
 * Reads a fixed 100 m street into the "Street Analysis" panel and checks the figures it puts into
 * the route's PrintData table, in metric and imperial units. It also checks the one input the
 * panel edits, units per entrance, and that a printout draws those figures only below the street.
 * Tests switch the shared unit service, so the system in use at construction is restored in
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using NorroDor.Controls;
using NorroDor.DataStructures;
using NorroDor.UI.Panels.Output;
using NorroDor.Units;
using Xunit;
using Type = NorroDor.DataStructures.RouteSectionData.RouteSectionType;

namespace NorroDor.Tests.Panels
{
	// The "Street Analysis" panel joined as frmSSPMainNew does: read on every change, written back (and read again) on its own edits.
	public class OutputPanelTests : IDisposable
	{
		private readonly panelOutput panel = new panelOutput();
		private readonly string unitSystem = UnitService.Instance.GetCurrentUnitSystem().Name;

		public void Dispose()
		{
			panel.Dispose();
			UnitService.Instance.SetUnitSystem(unitSystem);
		}

		// 100 m long: pavement 3 m (trees every 7 m, £50/m² + £2/m pa), lane 6.5 m (£100/m + £1/m² pa),
		// parallel parking 2 m (£70/m², 4 cycle spaces); a 12 m building on the left with 10 entrances,
		// 0.05 entrances per m on the right, 4 dwellings per entrance.
		private static RouteData Street()
		{
			// The right side has 0.05 entrances per metre over 100 m, which gives 5. That yields
			// "10 / 5", and (10 + 5) * 4 = 60 dwelling units.
			var route = new RouteData { Length = 100, LeftBuildingHeight = 12, LeftEntrances = 10, RightEntrances = 0.05f, isRightEntranceTotal = false, UnitsPerEntrance = 4 };
			route.Add(new RouteSectionData(Type.Pavement) { Width = 3, TreesEnabled = true, TreesSpacing = 7, CostConstruction = 50, CostMaintenance = 2, CostMaintenancePerLength = true });
			route.Add(new RouteSectionData(Type.Carriageway) { Width = 6.5f, CostConstruction = 100, CostConstructionPerLength = true, CostMaintenance = 1, CostMaintenancePerLength = false });
			route.Add(new RouteSectionData(Type.Parking) { Width = 2, CycleParkingSpaces = 4, CostConstruction = 70, CostMaintenance = 0 });
			return route;
		}

		private static Dictionary<string, string> Figures(RouteData aRoute)
		{
			var figures = new Dictionary<string, string>();
			// Flattens the table into label to value, skipping cells with an empty label; Add
			// throws if a label appears twice.
			for (int r = 0; r < aRoute.PrintData.GetLength(0); r++)
				for (int c = 0; c < aRoute.PrintData.GetLength(1); c++)
					if (aRoute.PrintData[r, c, 0] != "")
						figures.Add(aRoute.PrintData[r, c, 0], aRoute.PrintData[r, c, 1]);
			return figures;
		}

		[Fact]
		public void FiguresOfTheStreetInTheCurrentUnits()
		{
			var route = Street();
			UnitService.Instance.SetUnitSystem("UK (Metric)");
			panel.ReadFromDataStructure(route);
			var metric = Figures(route);

			Assert.Equal("100 m", metric["Length"]);
			// Total width is 3 + 6.5 + 2 = 11.5 m, and * 100 m this gives 1,150 m².
			Assert.Equal("11.5 m", metric["Total width"]);
			Assert.Equal("1,150 m²", metric["Street area"]);
			Assert.Equal("3 m / 300 m²", metric["Pavement"]);
			Assert.Equal("6.5 m / 650 m²", metric["Vehicle Lane"]);
			Assert.Equal("2 m / 200 m²", metric["Parking"]);
			Assert.Equal("£39,000", metric["Construction cost"]);      // 50·300 + 100·100 + 70·200
			Assert.Equal("£850", metric["Maintenance cost / pa"]);     // 2·100 + 1·650
			Assert.Equal("20", metric["Car parking spaces"]);          // 0.2 per m · 100 m
			Assert.Equal("4", metric["Cycle parking spaces"]);
			Assert.Equal("14", metric["Trees"]);                       // 100 m / 7 m
			Assert.Equal("10 / 5", metric["Entrances (L / R)"]);
			Assert.Equal("60", metric["Dwelling units"]);
			Assert.Equal("1 : 0.96", metric["Enclosure (H : W)"]);     // 11.5 m between facades / 12 m
			// the panel shows the same table
			var list = (ListView)panel.Controls.Find("lstFigures", true)[0];
			Assert.Equal("11.5 m", list.Items[1].SubItems[1].Text);

			UnitService.Instance.SetUnitSystem("UK (Imperial)");
			panel.ReadFromDataStructure(route);
			var imperial = Figures(route);
			// 100 m * 3.28084 = 328.084, shown as 328.08 ft; 11.5 * 3.28084 ≈ 37.73 ft. Money and
			// counts stay as in metric.
			Assert.Equal("328.08 ft", imperial["Length"]);
			Assert.Equal("37.73 ft", imperial["Total width"]);
			Assert.Equal("12,378 ft²", imperial["Street area"]);
			Assert.Equal("9.84 ft / 3,229 ft²", imperial["Pavement"]);
			Assert.Equal("£39,000", imperial["Construction cost"]);
			Assert.Equal("20", imperial["Car parking spaces"]);
		}

		[Fact]
		public void UnitsPerEntranceIsTheOneInput()
		{
			var route = Street();
			panel.ReadFromDataStructure(route);
			var copy = new RouteData();
			// Writing into a blank route must carry UnitsPerEntrance over from the panel.
			panel.WriteToDataStructure(copy);
			Assert.Equal(4, copy.UnitsPerEntrance);

			int changes = 0;
			// The handler writes and re-reads, so one text edit raises exactly one event, and (10
			// + 5) entrances * 6 = 90 dwellings.
			panel.onValueChanged += sender => { changes++; panel.WriteToDataStructure(route); panel.ReadFromDataStructure(route); };
			((UnitTextBox)panel.Controls.Find("txtUnitsPerEntrance", true)[0]).Text = "6";

			Assert.Equal(1, changes);
			Assert.Equal(6, route.UnitsPerEntrance);
			Assert.Equal("90", Figures(route)["Dwelling units"]);
		}

		[Fact]
		public void PrintoutShowsTheFiguresUnderTheStreet()
		{
			var route = Street();
			panel.ReadFromDataStructure(route);
			// A4 in hundredths of an inch with one-inch margins.
			var page = new PageSettings { PaperSize = new PaperSize("A4", 827, 1169), Margins = new Margins(100, 100, 100, 100), Landscape = false };
			var shadings = new ShadingTypeCollection();
			shadings.PopulateWithHatchStyles();
			Func<Bitmap> print = () =>
			{
				var bitmap = new Bitmap(827, 1169);
				using (var g = Graphics.FromImage(bitmap))
				{
					g.Clear(Color.White);
					// Draws onto the caller's Graphics, which was cleared to white so unpainted
					// areas match in both prints.
					new NorroDor.StreetDiagram.StreetDiagram { Shadings = shadings }.DrawPrint(route, g, page);
				}
				return bitmap;
			};

			var withFigures = print();
			var figures = route.PrintData;
			// Keeping the same dimensions keeps the table's layout, so any pixel difference can
			// only come from the text.
			route.PrintData = new string[figures.GetLength(0), figures.GetLength(1), 2];   // same table, blank text
			for (int r = 0; r < figures.GetLength(0); r++)
				for (int c = 0; c < figures.GetLength(1); c++)
					route.PrintData[r, c, 0] = route.PrintData[r, c, 1] = "";
			var blank = print();

			// only the table differs, and it lies below the street: top margin + printable height, less the table's 15 px rows
			// (page.Bounds scales the page: the paper under .NET, the printable area under Mono)
			int streetBottom = (int)((100 + 969) * page.Bounds.Width / 827.0) - 15 * (figures.GetLength(0) + 4);
			int differing = 0;
			for (int x = 0; x < 827; x++)
				for (int y = 0; y < 1169; y++)
					if (withFigures.GetPixel(x, y) != blank.GetPixel(x, y))
					{
						differing++;
						Assert.True(y > streetBottom, "difference at " + x + "," + y);
					}
			// More than 500 differing pixels shows that the figures were actually printed.
			Assert.True(differing > 500);
		}
	}
}
