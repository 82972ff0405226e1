/*
 * Covers the street model: .ssp save and load across cultures, CityCAD route listing and import,
 * the undo list, and the width, parking and direction rules of route sections. Street builds a
 * quick RouteData of 3 m sections of the given types. SampleStreet builds a MainData with one
 * fully filled route for round trips. Each test gets its own temp folder, created in the
 * constructor and removed with its contents in Dispose.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using NorroDor.DataStructures;
using Xunit;
using Type = NorroDor.DataStructures.RouteSectionData.RouteSectionType;

namespace NorroDor.Tests.Libraries
{
	public class DataStructuresTests : IDisposable
	{
		readonly string l_Folder = Path.Combine(Path.GetTempPath(), "norrodor-data-" + Guid.NewGuid());

		public DataStructuresTests() { Directory.CreateDirectory(l_Folder); }
		public void Dispose() { Directory.Delete(l_Folder, true); }

		static RouteData Street(params Type[] aTypes)
		{
			var route = new RouteData();
			foreach (var type in aTypes)
				route.Add(new RouteSectionData(type) { Width = 3 });
			return route;
		}

		/// <summary>
		/// Many non-default fields are set, so an equality check after a save or copy catches any
		/// field that was lost.
		/// </summary>
		static MainData SampleStreet()
		{
			var mainData = new MainData();
			var route = mainData[0];
			route.Name = "High Street";
			route.Length = 120.5f;
			route.Orientation = 90;
			route.isDrivingOnLeft = false;
			route.LeftBuildingHeight = 12.25f;
			route.UnitsPerEntrance = 4;
			route.SunLocationName = "Leeds";
			route.SunLatitude = 53.8f;
			route.SunLocationDateTime = new DateTime(2020, 3, 1, 9, 30, 0);
			route.ShowTrees = false;
			route.DefaultParking.Width = 2.4f;
			route.Add(new RouteSectionData(Type.Pavement) { Width = 3.5f, Height = 0.15f, TreesEnabled = true, TreesCanopyColor = Color.FromArgb(128, 128, 0) });
			route.Add(new RouteSectionData(Type.Carriageway) { Width = 6.75f, TravelDirection = RouteSectionData.TravelDirectionType.Towards });
			route.Add(new RouteSectionData(Type.Parking) { Width = 5.6f, ParkingConfiguration = RouteSectionData.ParkingConfigurationType.Degree60, ParkingDirection = RouteSectionData.ParkingDirectionType.BackwardDiagonal, ParkingGroupEnabled = true, ParkingGroupSize = 4, ParkingGroupGap = 1.5f });
			route.Add(new RouteSectionData(Type.Shared) { Width = 4, AppearanceShading = "Cross", AppearanceColor = Color.Tan });
			route.ID = 42;
			return mainData;
		}

		[Fact]
		public void SspSaveThenLoadGivesAnEqualStreet()
		{
			var saved = SampleStreet();
			var path = Path.Combine(l_Folder, "street.ssp");
			Ui.InCulture("de-DE", () => // decimal comma must not leak into the file
			{
				// Saving into a folder that does not exist must throw an IOException.
				Assert.ThrowsAny<IOException>(() => saved.Save(Path.Combine(l_Folder, "missing", "street.ssp")));
				saved.Save(path);
				var loaded = new MainData();
				loaded.Load(path);

				Assert.True(MainData.Equal(saved, loaded));
				Assert.Equal(42, loaded[0].ID);
				Assert.False(loaded[0].ShowTrees);
				Assert.Equal(2.4f, loaded[0].DefaultParking.Width);
				Assert.Equal("de-DE", Thread.CurrentThread.CurrentCulture.Name); // caller's culture restored
			});
			// This is checked outside the culture block: the raw file must hold a decimal point,
			// not 6,75.
			Assert.Contains("Width=\"6.75\"", File.ReadAllText(path));
		}

		const string Urb = @"<MainData>
  <GroupData ID=""1"" Name=""North"" />
  <PhaseData ID=""7"" Name=""Phase A"" />
  <RouteData Name=""High St"" Type=""Street"" ID=""10"" Length=""120"" GroupID=""1"" PhaseID=""7"">
    <RouteSectionData Type=""Pavement"" Width=""3"" />
    <RouteSectionData Type=""Vehicle Lane"" Width=""6.5"" />
  </RouteData>
  <RouteData Name=""Mews"" Type=""Lane"" ID=""11"" Length=""40"" GroupID=""1"" PhaseID=""7"">
    <RouteSectionData Type=""Shared Surface"" Width=""4"" AppearanceColor=""-65536"" AppearanceShading=""Cross"" />
  </RouteData>
  <SettingsData SunAzimuth=""200"" SunAltitude=""30"" LocationName=""Leeds"" Latitude=""53.8"" Longitude=""-1.5"" GMToffset=""0"" LocationDateTime=""2007-06-21T12:00:00"" />
  <DefaultsData ShadowColor=""-16777216"" isShowShadow=""False"" />
</MainData>";

		[Fact]
		public void CityCadRoutesAreListedAndOneIsImported()
		{
			var path = Path.Combine(l_Folder, "town.urb");
			File.WriteAllText(path, Urb);
			var mainData = new MainData();

			var routes = mainData.LoadCityCADRoutes(path);
			Assert.Equal(2, routes.Length);
			Assert.Equal("High St", routes[0].Name);
			// The listed width is the sum of the route's section widths: 3 + 6.5 = 9.5.
			Assert.Equal(9.5, routes[0].Width);
			Assert.Equal(120, routes[0].Length);
			// Group and phase IDs 1 and 7 are resolved to their names.
			Assert.Equal("North", routes[1].Group);
			Assert.Equal("Phase A", routes[1].Phase);

			var source = new RouteData();
			source.DefaultPavement.Width = 4.5f;
			// Route 11 is loaded with sun settings only, so the shading falls back to Solid, the
			// colour to White, and the default pavement width comes from source.
			mainData.Load(path, 11, source, false, true, false);
			var route = mainData[0];
			Assert.Single(mainData);
			Assert.Equal("Mews", route.Name);
			Assert.Equal(Type.Shared, route[0].Type);
			Assert.Equal(4, route[0].Width);
			Assert.Equal("Solid", route[0].AppearanceShading); // shadings not imported
			Assert.Equal(Color.White, route[0].AppearanceColor);
			Assert.Equal("Leeds", route.SunLocationName);
			Assert.Equal(200, route.SunAzimuth);
			Assert.False(route.isShowShadow);
			Assert.Equal(4.5f, route.DefaultPavement.Width); // defaults kept from the street it replaces
		}

		[Fact]
		public void CityCadStreetImportBuildsTheCentralReservation()
		{
			var path = Path.Combine(l_Folder, "street.xml");
			File.WriteAllText(path, @"<StreetscapeData><Street CentralReservationWidth=""2.5"" Length=""300"" Notes=""ring road"" /></StreetscapeData>");
			var mainData = new MainData();
			// The same Load(path) call used for .ssp files also reads this CityCAD street format.
			mainData.Load(path);

			Assert.Single(mainData);
			Assert.Equal(300, mainData[0].Length);
			Assert.Single(mainData[0]);
			// The one section built is a central reservation of the given width.
			Assert.Equal(Type.Reservation, mainData[0][0].Type);
			Assert.Equal(2.5f, mainData[0][0].Width);
		}

		[Fact]
		public void UndoStepsKeepEachStateAndDropRedoOnNewEdit()
		{
			var current = SampleStreet();
			var undo = new UndoData();
			// Each UndoStep keeps its own copy, so later edits to current leave earlier steps
			// unchanged.
			undo.Add(new UndoStep(current));
			Assert.True(MainData.Equal(current, undo[0].mainData)); // every field survives the copy
			current[0][0].Width = 5;
			undo.Add(new UndoStep(current));
			current[0][0].Width = 6;
			undo.Add(new UndoStep(current));

			// Moving the index back is the undo; the caller copies that step into the live street.
			undo.UndoActionIndex--;                                   // undo
			MainData.Copy(undo[undo.UndoActionIndex].mainData, current);
			Assert.Equal(5, current[0][0].Width);
			Assert.Equal("Leeds", current[0].SunLocationName);

			current[0][0].Width = 7;                                  // new edit drops the redo step
			// Adding after an undo drops the steps past the index: 3 states remain, with the new
			// one at index 2.
			undo.Add(new UndoStep(current));
			Assert.Equal(3, undo.Count);
			Assert.Equal(2, undo.UndoActionIndex);
			Assert.Equal(7, undo[2].mainData[0][0].Width);

			// After 123 adds the list is capped at 100, and the index stays on the newest step.
			for (int i = 0; i < 120; i++)
				undo.Add(new UndoStep(current));
			Assert.Equal(100, undo.Count);
			Assert.Equal(99, undo.UndoActionIndex);
			// Index 100 is past the end, and Remove throws exactly Exception.
			Assert.Throws<Exception>(() => undo.Remove(100));
		}

		[Fact]
		public void WidthsAddUpFromTheLeftBuilding()
		{
			var route = Street(Type.Pavement, Type.Carriageway);
			route[1].Width = 7;
			route.LeftBuildingDepth = 2;
			route.LeftBuildingOffset = 1;
			route.RightBuildingOffset = 0.5f;
			route.RightBuildingDepth = 4;

			// The left edge of section 1 is building depth 2 + offset 1 + pavement 3 = 6. The
			// right edge adds the 7 m carriageway to give 13.
			Assert.Equal(6, route.XBarLeft(1));
			Assert.Equal(13, route.XBarRight(1));
			// The total adds the right offset 0.5 and depth 4: 13 + 0.5 + 4 = 17.5.
			Assert.Equal(17.5f, route.TotalWidth());
		}

		[Fact]
		public void ParkingDensityAndMinimumWidth()
		{
			var parking = new RouteSectionData(Type.Parking) { ParkingConfiguration = RouteSectionData.ParkingConfigurationType.Degree45 };
			// At 45 degrees, doubling the bays doubles the density from 0.2828 to 0.5657 and
			// raises the minimum width from 5.3033 to 8.8388.
			Assert.Equal(0.2828, parking.GetParkingDensity(), 4);
			Assert.Equal(5.3033, parking.GetMinParkingWidth(), 4);

			parking.ParkingDoubled = true;
			Assert.Equal(0.5657, parking.GetParkingDensity(), 4);
			Assert.Equal(8.8388, parking.GetMinParkingWidth(), 4);

			parking.ParkingDoubled = false;
			parking.ParkingConfiguration = RouteSectionData.ParkingConfigurationType.Parallel;
			parking.ParkingGroupEnabled = true;
			parking.ParkingGroupSize = 4;
			parking.ParkingGroupGap = 2;                              // 4 spaces per 4*5 m + 2 m gap
			// Density is in spaces per metre: 4 / 22 ≈ 0.1818.
			Assert.Equal(4.0 / 22.0, parking.GetParkingDensity(), 9);

			var lane = new RouteSectionData(Type.Carriageway) { ParkingDoubled = true };
			// A non-parking section reports zero even when ParkingDoubled is set.
			Assert.Equal(0, lane.GetParkingDensity());
			Assert.Equal(0, lane.GetMinParkingWidth());
		}

		[Fact]
		public void TravelDirectionsAlternatePerLaneType()
		{
			var route = Street(Type.Pavement, Type.BusLane, Type.Carriageway, Type.Carriageway, Type.BusLane, Type.Pavement);
			// Lanes reads the four middle sections, indices 1 to 4.
			bool[] Lanes() { var d = new bool[4]; for (int i = 0; i < 4; i++) d[i] = route.IsTravelDirectionAway(i + 1); return d; }

			// With the route's initial driving side, lanes left of centre travel away and those
			// right of centre travel towards; switching sides reverses this.
			Assert.Equal(new[] { true, true, false, false }, Lanes());
			route.isDrivingOnLeft = false;
			Assert.Equal(new[] { false, false, true, true }, Lanes());
			// An explicit TravelDirection on a section overrides the side-based rule.
			route[3].TravelDirection = RouteSectionData.TravelDirectionType.Away;
			Assert.True(route.IsTravelDirectionAway(3));
		}

		[Fact]
		public void ParkingDirectionFollowsTheAdjacentLane()
		{
			var route = Street(Type.Pavement, Type.Parking, Type.Carriageway, Type.Carriageway, Type.Parking, Type.Pavement);
			// Each parking section takes its direction from the neighbouring lane's travel
			// direction.
			Assert.True(route.IsParkingDirectionBackward(1));
			Assert.True(route.IsParkingDirectionBackward(4));

			route.isDrivingOnLeft = false;
			Assert.False(route.IsParkingDirectionBackward(1));
			Assert.False(route.IsParkingDirectionBackward(4));

			route[3].TravelDirection = RouteSectionData.TravelDirectionType.Towards;  // parking follows its lane
			Assert.True(route.IsParkingDirectionBackward(4));
			// An explicit ParkingDirection overrides the neighbouring lane.
			route[4].ParkingDirection = RouteSectionData.ParkingDirectionType.ForwardDiagonal;
			Assert.False(route.IsParkingDirectionBackward(4));
		}
	}
}
