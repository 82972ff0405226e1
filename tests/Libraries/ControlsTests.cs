/*
 * Tests the fraction parser and the unit-aware text box and label. Dispose resets the global unit
 * system to UK (Metric) because one test switches it.
 */
using System;
using NorroDor.Controls;
using NorroDor.Units;
using Xunit;

namespace NorroDor.Tests.Libraries
{
	public class ControlsTests : IDisposable
	{
		public void Dispose()
		{
			UnitService.Instance.SetUnitSystem("UK (Metric)");
		}

		/// <summary>
		/// Unfinished input counts as valid, not as an error: "2 " reads as 2, "5/" as 5 and a lone
		/// "-" as 0.
		/// </summary>
		[Theory]
		[InlineData("2.5", 2.5)]
		[InlineData("3/4", 0.75)]
		[InlineData("1 3/4", 1.75)]
		[InlineData("-1 1/2", -1.5)]
		[InlineData("2 ", 2.0)]
		[InlineData("5/", 5.0)]
		[InlineData("-", 0.0)]
		public void ParseFractionReadsDecimalsFractionsAndPartialInput(string text, double expected)
		{
			Assert.Equal(expected, Utils.ParseFraction(text), 9);
		}

		[Fact]
		public void ParseFractionRejectsText()
		{
			// A non-numeric part inside a fraction must raise FormatException.
			Assert.ThrowsAny<FormatException>(() => Utils.ParseFraction("1 x/2"));
		}

		[Fact]
		public void UnitTextBoxAcceptsValidInputAndRevertsInvalidInput()
		{
			var box = new UnitTextBox { ValidationType = UnitTextBox.ValidationTypes.PositiveOrZero, AllowFractions = true };
			int changes = 0;
			box.onValueChanged += sender => changes++;

			box.Text = "1 1/2";
			Assert.Equal(1.5, box.DoubleValue);
			// The one accepted edit raises exactly one change event.
			Assert.Equal(1, changes);

			box.Text = "-2";        // negative not allowed
			Assert.Equal("1 1/2", box.Text);
			box.Text = "abc";       // not a number
			Assert.Equal("1 1/2", box.Text);
			Assert.Equal(1.5, box.DoubleValue);
			// Rejected input restores the previous text and raises no change event.
			Assert.Equal(1, changes);

			box.AllowFractions = false;
			box.Text = "3/4";       // fractions off
			Assert.Equal("1 1/2", box.Text);
		}

		[Fact]
		public void UnitControlsFollowTheUnitSystem()
		{
			UnitService.Instance.SetUnitSystem("UK (Imperial)");
			var box = new UnitTextBox { MeasurementName = "Length", DecimalPlaces = 2 };
			var label = new UnitLabel { LabelType = UnitLabel.LabelTypes.TextAndUnit, SeparatorType = UnitLabel.SeparatorTypes.Brackets, MainText = "Width", MeasurementName = "Length" };
			var plainLabel = new UnitLabel { MainText = "Width", MeasurementName = "Length" }; // as the designer leaves its defaults
			// These are disposed before the unit switch so the test can check they stop reacting
			// to it.
			var closedBox = new UnitTextBox { MeasurementName = "Length", DecimalPlaces = 2, DoubleValueSI = 10 };
			var closedLabel = new UnitLabel { MainText = "Width", MeasurementName = "Length" };
			closedBox.Dispose();
			closedLabel.Dispose();
			int changes = 0;
			box.onValueChanged += sender => changes++;

			// 10 m in feet is 10 × 3.28084 = 32.8084, which rounds to two places as 32.81.
			box.DoubleValueSI = 10;
			Assert.Equal("32.81", box.Text);
			Assert.Equal("Width (ft)", label.Text);
			// A label left at its defaults separates text and unit with a comma.
			Assert.Equal("Width, ft", plainLabel.Text);
			Assert.Equal(0, changes); // values set by code are not reported as edits

			UnitService.Instance.SetUnitSystem("UK (Metric)");
			Assert.Equal("10", box.Text);
			// The metric display shows 10, and the SI value stays 10 to three places.
			Assert.Equal(10, box.DoubleValueSI, 3);
			Assert.Equal("Width (m)", label.Text);
			Assert.Equal("Width, m", plainLabel.Text);
			Assert.Equal("32.81", closedBox.Text); // disposed controls no longer follow
			Assert.Equal("Width, ft", closedLabel.Text);
		}
	}
}
