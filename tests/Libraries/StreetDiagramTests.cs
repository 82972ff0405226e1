/*
 * Renders a small street into a 400 x 400 bitmap and checks pixel colours at coordinates worked
 * out from the layout in the class comment. Street() builds the route with a left pavement with
 * trees, a carriageway, parking and a right pavement between two buildings. NewDiagram() builds a
 * diagram with hatch-style shadings and shaded trees. Draw() paints a route onto a new bitmap, and
 * Is, Count and Dark read the result. Each test builds its own route and bitmap; the animation
 * test also keeps one diagram across a draw and an advance so it can compare vehicle positions.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using NorroDor.DataStructures;
using Xunit;
using Diagram = NorroDor.StreetDiagram.StreetDiagram;
using Type = NorroDor.DataStructures.RouteSectionData.RouteSectionType;

namespace NorroDor.Tests.Libraries
{
	// 400 x 400 px with the default margins: 19 m street at 20 px/m from x = 10;
	// title y 2-42, cross-section 42-129, ruler 129-189, plan 199-374, scale bar 389-395.
	public class StreetDiagramTests
	{
		/// <summary>
		/// Each route part gets a distinct colour so a pixel can be traced to one element; FromArgb
		/// with three channels gives alpha 255, which Is also compares.
		/// </summary>
		static readonly Color Building = Color.FromArgb(180, 120, 60);
		static readonly Color Lane = Color.FromArgb(120, 120, 200);
		static readonly Color Bay = Color.FromArgb(200, 200, 120);
		static readonly Color Canopy = Color.FromArgb(0, 160, 0);
		static readonly Color Shadow = Color.FromArgb(100, 100, 140);

		static RouteData Street()
		{
			// Sections add up to 3 + 7 + 2 + 3 = 15 m, and the 2 m buildings on each side bring it
			// to the 19 m in the class comment. At 20 px/m from x = 10, the carriageway starts at
			// 10 + (2 + 3) * 20 = 110 and ends at 110 + 140 = 250.
			var route = new RouteData { Name = "High Street", Orientation = 180, LeftBuildingDepth = 2, LeftBuildingHeight = 6, RightBuildingDepth = 2, RightBuildingHeight = 6 };
			route.LeftBuildingColor = route.RightBuildingColor = Building;
			route.ShadowColor = Shadow;
			route.Add(new RouteSectionData(Type.Pavement) { Width = 3, Height = 0.15f, TreesEnabled = true, TreesHeight = 4, TreesTrunkHeight = 1.5f, TreesCanopyWidth = 3, TreesCanopyColor = Canopy, AppearanceShading = "Solid", AppearanceColor = Color.Gainsboro });
			route.Add(new RouteSectionData(Type.Carriageway) { Width = 7, AppearanceShading = "Solid", AppearanceColor = Lane });
			route.Add(new RouteSectionData(Type.Parking) { Width = 2, AppearanceShading = "Solid", AppearanceColor = Bay });
			route.Add(new RouteSectionData(Type.Pavement) { Width = 3, Height = 0.15f, AppearanceShading = "Solid", AppearanceColor = Color.Gainsboro });
			return route;
		}

		static Diagram NewDiagram()
		{
			var shadings = new ShadingTypeCollection();
			shadings.PopulateWithHatchStyles();
			return new Diagram { Shadings = shadings, ShowTreesShaded = true };
		}

		/// <summary>
		/// The Graphics is disposed before the bitmap is returned, so drawing is finished before
		/// any pixel is read; a null diagram is replaced by a fresh one on each call.
		/// </summary>
		static Bitmap Draw(RouteData aRoute, Diagram aDiagram = null)
		{
			var bitmap = new Bitmap(400, 400);
			using (var g = Graphics.FromImage(bitmap))
				(aDiagram ?? NewDiagram()).Draw(aRoute, g, new Size(400, 400));
			return bitmap;
		}

		/// <summary>
		/// Compares ToArgb values, so a named colour such as Color.Black matches a pixel with the
		/// same channels, which Color equality would not.
		/// </summary>
		static bool Is(Bitmap b, int x, int y, Color c) { return b.GetPixel(x, y).ToArgb() == c.ToArgb(); }

		/// <summary>
		/// Scans Left..Right-1 and Top..Bottom-1, so a rectangle at x 50 with width 60 covers
		/// columns 50 to 109.
		/// </summary>
		static int Count(Bitmap b, Rectangle r, Func<Color, bool> match)
		{
			int n = 0;
			for (int x = r.Left; x < r.Right; x++)
				for (int y = r.Top; y < r.Bottom; y++)
					if (match(b.GetPixel(x, y))) n++;
			return n;
		}

		/// <summary>
		/// The lane, bay, building, shadow and Gainsboro colours all sum above 300, but the canopy
		/// green (160) counts as dark, as do black and text.
		/// </summary>
		static bool Dark(Color c) { return c.R + c.G + c.B < 300; }

		[Fact]
		public void DrawsPlanWithLanesParkingAndTrees()
		{
			var b = Draw(Street());

			Assert.True(Is(b, 180, 220, Lane));                 // carriageway x 110-250
			Assert.True(Is(b, 270, 250, Bay));                  // parking x 250-290
			// Bays 5 m long at 20 px/m end 100 px below the plan top at 199, so a black line lies
			// at y 299.
			Assert.True(Is(b, 270, 299, Color.Black));          // parallel bays 5 m long from the top
			// The left pavement runs from x 10 + 2 * 20 = 50 to 110; the right pavement (290-350)
			// has trees off, so it must have no canopy pixels.
			Assert.True(Count(b, new Rectangle(50, 199, 60, 175), c => c.ToArgb() == Canopy.ToArgb()) > 500);  // tree on the left pavement
			Assert.Equal(0, Count(b, new Rectangle(290, 199, 60, 175), c => c.ToArgb() == Canopy.ToArgb()));
		}

		[Fact]
		public void DrawsCrossSectionTitleRulerAndScale()
		{
			var b = Draw(Street());

			// The cross-section band is y 42-129, so the canopy found here is the tree's
			// elevation, not its plan.
			Assert.True(Count(b, new Rectangle(50, 42, 60, 87), c => c.ToArgb() == Canopy.ToArgb()) > 500);  // tree in section
			Assert.True(Is(b, 200, 128, Color.Black) || Is(b, 200, 129, Color.Black));  // road surface line
			Assert.True(Count(b, new Rectangle(170, 2, 60, 14), Dark) > 20);            // title, centred
			// x 110 is the pavement/carriageway boundary; x 100 lies inside the pavement, where
			// the ruler has no mark.
			Assert.True(Is(b, 110, 153, Color.Black) && !Is(b, 100, 153, Color.Black)); // ruler cross at the pavement edge
			Assert.True(Count(b, new Rectangle(160, 165, 40, 15), Dark) > 5);          // "7" under the carriageway
			// The bar starts at x 10 and alternates colours, so x 20 is in the first black segment
			// and x 40 is not; 10 m is 200 px, which ends at 210.
			Assert.True(Is(b, 20, 392, Color.Black) && !Is(b, 40, 392, Color.Black));  // first black segment of the scale bar
			Assert.True(Is(b, 210, 392, Color.Black));                                  // 10 m bar end
		}

		[Fact]
		public void ScaleBarFollowsTheUnitSystem()
		{
			var diagram = NewDiagram();
			diagram.UnitSymbol = "ft";
			diagram.ConversionFactor = 3.28084;
			var b = Draw(Street(), diagram);

			// 20 ft is 6.096 m, or about 122 px, so the bar ends near x 132; the metric 10 m end
			// at 210 is no longer drawn.
			Assert.True(Is(b, 131, 392, Color.Black));   // 20 ft = 6.1 m
			Assert.False(Is(b, 210, 392, Color.Black));
		}

		[Fact]
		public void ShadowFallsAwayFromTheSun()
		{
			// At y 100 (cross-section), x 30 lies inside the left building (10-50), x 70 on the
			// left pavement and x 330 on the right pavement.
			var route = Street();
			route.isShowShadow = true;
			route.SunAltitude = 45;
			route.SunAzimuth = 135;
			var b = Draw(route);
			Assert.True(Is(b, 30, 100, Building));
			Assert.True(Is(b, 70, 100, Shadow));
			Assert.False(Is(b, 330, 100, Shadow));

			// Azimuths 135 and 225 lie symmetric about the street's orientation of 180, so the
			// shadow must swap sides while the rest of the route stays the same.
			route.SunAzimuth = 225;
			b = Draw(route);
			Assert.True(Is(b, 330, 100, Shadow));
			Assert.False(Is(b, 70, 100, Shadow));
		}

		// the vehicles the animation keeps: "lane:type" (0 bus, 1 car, 2 bike) and progress along the plan
		static (string Lane, double Progress)[] Vehicles(Diagram aDiagram) =>
			Ui.Field<IEnumerable>(aDiagram, "cars").Cast<object>()
				.Select(c => (c.GetType().GetField("SectionIndex").GetValue(c) + ":" + c.GetType().GetField("Type").GetValue(c), (double)c.GetType().GetField("Progress").GetValue(c))).ToArray();

		[Fact]
		public void PlayPutsAVehicleOnEachBusVehicleAndCycleLaneAndMovesThem()
		{
			// With the two extra sections, the indices are 0 pavement, 1 carriageway, 2 parking, 3
			// pavement, 4 bus lane and 5 cycle lane.
			var diagram = NewDiagram();
			diagram.AnimateCars = true;                                  // Play
			var route = Street();
			route.Add(new RouteSectionData(Type.BusLane) { Width = 3 });
			route.Add(new RouteSectionData(Type.CycleLane) { Width = 1.5f });
			var b = Draw(route, diagram);
			var placed = Vehicles(diagram);

			// Leaves time between the placing draw and the advance, and each vehicle's progress
			// must then have changed.
			Thread.Sleep(200);
			using (var g = Graphics.FromImage(b))
				diagram.AdvanceAndDrawCars(route, g);                    // the control's animation loop
			var moved = Vehicles(diagram);

			// This expects a car on the carriageway, a bus on the bus lane and a bike on the cycle
			// lane; the parking and pavements get no vehicle.
			Assert.Equal(new[] { "1:1", "4:0", "5:2" }, placed.Select(v => v.Lane).OrderBy(l => l));
			foreach (var vehicle in placed)
				Assert.NotEqual(vehicle.Progress, moved.First(v => v.Lane == vehicle.Lane).Progress);
		}

		[Fact]
		public void EmptyStreetAsksForInput()
		{
			var b = Draw(new RouteData());
			// An empty route still draws dark text in the band just below the plan's top at 199.
			Assert.True(Count(b, new Rectangle(0, 195, 400, 20), Dark) > 50);
		}

		[Fact]
		public void PrintAddsTheStatisticsTableWhenItFits()
		{
			// A4 in hundredths of an inch, with one-inch margins on every side.
			var page = new PageSettings { PaperSize = new PaperSize("A4", 827, 1169), Margins = new Margins(100, 100, 100, 100), Landscape = false };
			var route = Street();
			// PrintData is indexed [row, column, 0 for the label, 1 for the value]; here there are
			// two rows of two columns.
			route.PrintData = new string[2, 2, 2] { { { "Total width", "19 m" }, { "Trees", "12" } }, { { "Parking", "30" }, { "Cost", "£ 1000" } } };
			Func<Bitmap> print = () => NewDiagram().DrawPrint(route, page, 827, 1169);

			var withStats = print();
			route.PrintStats = false;
			var without = print();
			route.PrintStats = true;
			// Four columns of empty strings are too wide for the page, so the table is left out
			// even though PrintStats is on.
			route.PrintData = new string[1, 4, 2];                 // four columns do not fit the page width
			var tooWide = print();

			var row = new Rectangle(400, 1033, 80, 10);             // second table row, second column ("Cost £ 1000"), under the scale line
			Assert.True(Count(withStats, row, Dark) > 20);
			Assert.Equal(0, Count(without, row, Dark));
			Assert.Equal(0, Count(tooWide, row, Dark));
		}
	}
}
