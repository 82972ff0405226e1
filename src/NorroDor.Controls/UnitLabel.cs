using System;
using NorroDor.Units;
using System.ComponentModel;

namespace NorroDor.Controls
{
	/// <summary>
	/// Measurement label used for displaying main text with a unit 
	/// </summary>
	[ToolboxItem(true)]
	public class UnitLabel : System.Windows.Forms.Label
	{
		public enum LabelTypes { UnitOnly, TextOnly, TextAndUnit }
		public enum SeparatorTypes { Brackets, Comma, Space, Dash, Doublecolon }

		/// <summary>
		/// Constructor 
		/// </summary>
		public UnitLabel()
		{
			try
			{
				// Subscribing to the singleton keeps this label referenced by the service until
				// Dispose unsubscribes. Any exception here is swallowed, so the label can still be
				// constructed when the unit service fails.
				UnitService.Instance.onUnitSystemChanged += Instance_onUnitSystemChanged;
				UpdateText();
			}
			catch { }
		}

		#region Class variables
		private LabelTypes l_LabelType = LabelTypes.TextAndUnit;
		private SeparatorTypes l_SeparatorType = SeparatorTypes.Comma;
		private string l_MainText;
		private string l_MeasurementName = "";
		#endregion

		#region Class properties
		/// <summary>
		/// Type of label (Text and unit name,  text only or unit name only).
		/// </summary>
		[Description("Type of label (Text and unit name,  text only or unit name only).")]
		[DefaultValue(LabelTypes.TextAndUnit)]
		public LabelTypes LabelType
		{
			get { return l_LabelType; }
			set
			{
				l_LabelType = value;
				UpdateText();
			}
		}

		/// <summary>
		/// Type of separator between main text and unit (brackets, comma or space)
		/// </summary>
		[Description("Type of separator between main text and unit (brackets, comma or space)")]
		[DefaultValue(SeparatorTypes.Comma)]
		public SeparatorTypes SeparatorType
		{
			get { return l_SeparatorType; }
			set
			{
				l_SeparatorType = value;
				UpdateText();
			}
		}

		/// <summary>
		/// Main text (e.g. Length or Thermal Expansion Coefficient)
		/// </summary>
		[Description("Main text (e.g. Length or Thermal Expansion Coefficient)")]
		[DefaultValue("")]
		public string MainText
		{
			get { return l_MainText; }
			set
			{
				l_MainText = value;
				UpdateText();
			}
		}

		/// <summary>
		/// Measurement name for the text box.
		/// </summary>
		[Description("Measurement name for the text box.")]
		[DefaultValue("")]
		[Browsable(true)]
		public String MeasurementName
		{
			get { return l_MeasurementName; }
			set
			{
				l_MeasurementName = value;
				UpdateText();
			}
		}

		/// <summary>
		/// Text property: Hide text property in browser - set it from the other properties
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		new public string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}
		#endregion

		#region Class methods
		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Unsubscribe before base disposal so the service stops calling UpdateText on a
			// disposed control.
			UnitService.Instance.onUnitSystemChanged -= Instance_onUnitSystemChanged;
			base.Dispose(disposing);
		}

		/// <summary>
		/// OnUnitSystemChanged
		/// </summary>
		protected void Instance_onUnitSystemChanged()
		{
			UpdateText();
		}


		/// <summary>
		/// Update the text
		/// </summary>
		protected void UpdateText()
		{
			var symbol = "";
			// An empty or unknown measurement name, or one with no current unit, leaves the symbol
			// empty. TextAndUnit then shows the main text and a bare separator, e.g. "Length, ".
			var measurement = UnitService.Instance.GetMeasurement(l_MeasurementName);
			if (measurement != null && measurement.CurrentUnit != null)
			{
				symbol = measurement.CurrentUnit.Symbol;
			}

			try
			{
				// With MainText "Length" and symbol "m": Brackets gives "Length (m)", Comma
				// "Length, m", Space "Length m", Dash "Length - m" and Doublecolon "Length: m".
				// UnitOnly shows just "m", and TextOnly ignores the symbol.
				switch (l_LabelType)
				{
					case (LabelTypes.TextOnly):
						symbol = l_MainText;
						break;
					case (LabelTypes.TextAndUnit):
						if (l_SeparatorType == SeparatorTypes.Brackets)
						{
							symbol = " (" + symbol + ")";
						}
						if (l_SeparatorType == SeparatorTypes.Comma)
						{
							symbol = ", " + symbol;
						}
						if (l_SeparatorType == SeparatorTypes.Space)
						{
							symbol = " " + symbol;
						}
						if (l_SeparatorType == SeparatorTypes.Dash)
						{
							symbol = " - " + symbol;
						}
						if (l_SeparatorType == SeparatorTypes.Doublecolon)
						{
							symbol = ": " + symbol;
						}
						// A null MainText concatenates as empty, so only the separator and symbol
						// remain.
						symbol = l_MainText + symbol;
						break;
					case (LabelTypes.UnitOnly):
						break;
				}
			}
			catch
			{
				// On any failure the label falls back to the main text alone.
				symbol = l_MainText;
			}
			this.Text = symbol;
		}
		#endregion
	}
}
