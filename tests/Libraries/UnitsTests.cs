/*
 * Exercises the unit service: its catalogue of systems, switching between them, converting to and
 * from SI, and custom systems saved to and loaded from XML. Every test changes the shared
 * UnitService.Instance, so Dispose clears custom systems and goes back to "UK (Metric)" so the
 * next test starts from the same state.
 */
using System;
using System.IO;
using NorroDor.Units;
using Xunit;

namespace NorroDor.Tests.Libraries
{
	public class UnitsTests : IDisposable
	{
		/// <summary>
		/// These are the measurement names the program asks for; every system must map each of them
		/// to a unit.
		/// </summary>
		static readonly string[] UsedMeasurements = { "Length", "Area", "Currency", "CurrencyPerLength", "CurrencyPerArea" };

		public void Dispose()
		{
			UnitService.Instance.CustomUnitSystems.Clear();
			UnitService.Instance.SetUnitSystem("UK (Metric)");
		}

		[Fact]
		public void CatalogStartsMetricAndMapsEveryMeasurementInEverySystem()
		{
			var service = UnitService.Instance;
			Assert.Equal("UK (Metric)", service.UnitSystems[0].Name);
			// A newly built service starts in metric, whatever the singleton is set to.
			Assert.Equal("m", new UnitService().GetCurrentSymbol("Length"));
			Assert.True(service.UnitSystems.Count > 1);
			foreach (UnitSystem system in service.UnitSystems)
			{
				service.SetUnitSystem(system.Name);
				foreach (var name in UsedMeasurements)
					Assert.NotNull(service.GetMeasurement(name).CurrentUnit);
				Assert.NotEqual(service.GetCurrentSymbol("CurrencyPerLength"), service.GetCurrentSymbol("CurrencyPerArea"));
			}
		}

		[Fact]
		public void ConversionFollowsTheActiveSystem()
		{
			var service = UnitService.Instance;
			int changes = 0;
			// The handler is removed before the failing "Martian" call, so the count of 1 covers
			// exactly the one successful switch.
			UnitService.UnitSystemChanged handler = () => changes++;
			service.onUnitSystemChanged += handler;
			service.SetUnitSystem("UK (Imperial)");
			service.onUnitSystemChanged -= handler;

			Assert.Equal(1, changes);
			Assert.Equal("ft", service.GetCurrentSymbol("Length"));
			// 10 m * 3.28084 = 32.8084 ft, compared to three decimals.
			Assert.Equal(32.8084, service.ConvertFromSI(10, "Length"), 3);
			Assert.Equal(10, service.ConvertToSI(32.8084, "Length"), 3);
			// A cost per metre is divided by the length factor: 100 / 3.28084 ≈ 30.48 per foot.
			Assert.Equal(30.48, service.ConvertFromSI(100, "CurrencyPerLength"), 2);
			// an unknown measurement is passed through unconverted
			Assert.Equal(7, service.ConvertFromSI(7, "Width"));
			Assert.Equal("", service.GetCurrentSymbol("Width"));
			// The unknown name throws and leaves the active system as imperial.
			var ex = Assert.Throws<Exception>(() => service.SetUnitSystem("Martian"));
			Assert.Contains("Martian", ex.Message);
			Assert.Equal("UK (Imperial)", service.GetCurrentUnitSystem().Name);

			// de-DE writes decimals with a comma, but the conversion factor must come out the
			// same.
			Ui.InCulture("de-DE", () =>
			{
				var local = new UnitService();
				local.SetUnitSystem("UK (Imperial)");
				Assert.Equal(32.8084, local.ConvertFromSI(10, "Length"), 3);
			});
		}

		[Fact]
		public void CustomSystemsSaveAndLoadOnTopOfTheFirstSystem()
		{
			var service = UnitService.Instance;
			// A unique temp file name keeps runs from sharing a file.
			var path = Path.Combine(Path.GetTempPath(), "norrodor-units-" + Guid.NewGuid() + ".xml");
			try
			{
				var site = new UnitSystem("Site");
				site.Add(new UnitMapping("Length", "mm"));
				service.CustomUnitSystems.Add(site);
				service.Save(path);
				// Memory is cleared so that the Load below must restore the system from the file.
				service.CustomUnitSystems.Clear();

				service.Load(path);
				service.SetUnitSystem("Site");
				Assert.Single(service.CustomUnitSystems);
				Assert.Equal("mm", service.GetCurrentSymbol("Length"));
				Assert.Equal("m²", service.GetCurrentSymbol("Area")); // seeded from "UK (Metric)"
				// 2.5 m is 2500 mm.
				Assert.Equal(2500, service.ConvertFromSI(2.5, "Length"), 6);

				// Loading a missing file gives an empty custom list rather than an exception.
				service.Load(path + ".missing");
				Assert.Empty(service.CustomUnitSystems);
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
