using System;
using NorroDor.Units;
using System.ComponentModel;


namespace NorroDor.Controls
{
	/// <summary>
	/// Unit text fields used throught the app
	/// Serves to translate the inputs (always metric units)
	/// </summary>
	[ToolboxItem(true)]
	public class UnitTextBox : System.Windows.Forms.TextBox
	{
		public enum InputTypes { Numeric, Alphanumeric };
		public enum ValidationTypes { PositiveOrZero, AnyValue };
		public delegate void ValueChanged(Object sender);
		public event ValueChanged onValueChanged;

		/// <summary>
		/// Class constructor
		/// </summary>
		public UnitTextBox()
		{
			try
			{
				prevText = this.Text;
				prevPosition = 0; 
				textChangedHandler = new System.EventHandler(TextHasChanged);
				TextChanged += textChangedHandler;
				UnitService.Instance.onUnitSystemChanged += Instance_onUnitSystemChanged;
			}
			catch { }
		}

		/// <summary>
		/// Runs on every edit. If CheckValue throws (unparseable text, or a negative value under
		/// PositiveOrZero), the previous text is restored. The caret moves back one place, to where
		/// the rejected character was typed.
		/// </summary>
		protected void TextHasChanged(System.Object sender, EventArgs e)
		{
			try
			{
				// The caret is recorded before validation so that a rollback can place it.
				prevPosition = this.SelectionStart;
				CheckValue();
				this.prevText = this.Text;
				// l_UpdateLocked is set while the control writes its own formatted text. That
				// keeps the rounded display from being parsed back over the exact l_DoubleValue,
				// and keeps onValueChanged from firing for programmatic changes.
				if ((!l_UpdateLocked) && (l_InputType != InputTypes.Alphanumeric))
				{
					// ParseFraction is used even when fractions are off. The text has already
					// passed CheckValue, and ParseFraction also accepts plain numbers.
					l_DoubleValue = Utils.ParseFraction(this.Text);
					if (onValueChanged != null)
						onValueChanged(this);
				}
			}
			catch
			{
				// The handler is detached during the restore so that assigning Text does not
				// re-enter this method.
				TextChanged -= textChangedHandler;
				this.Text = prevText;
				TextChanged += textChangedHandler;
				this.SelectionStart = Math.Max(0, prevPosition - 1);
			}
		}

		#region Class variables
		protected int prevPosition;
		protected String prevText = "";
		bool l_UpdateLocked;
		private double CurrentScale = 1.0;
		private double CurrentOffset = 0.0;
		private InputTypes l_InputType;
		private ValidationTypes l_ValidationType = ValidationTypes.AnyValue;
		private bool l_AllowFractions;
		private bool l_ShowZero;
		private int l_DecimalPlaces = 3;
		private double l_DoubleValue;
		private String l_MeasurementName = "";
		private System.EventHandler textChangedHandler;
		#endregion
		#region Class properties
		/// <summary>
		/// Type of input stored (Numeric or String).
		/// </summary>
		[Description("Type of input stored (Numeric or String).")]
		[DefaultValue(InputTypes.Numeric)]
		public InputTypes InputType
		{
			get { return l_InputType; }
			set
			{
				l_InputType = value;
			}
		}

		/// <summary>
		/// Type of validation performed automatically on the input. 
		/// </summary>
		[Description("Type of validation performed automatically on the input.")]
		[DefaultValue(ValidationTypes.AnyValue)]
		public ValidationTypes ValidationType
		{
			get { return l_ValidationType; }
			set { l_ValidationType = value; }
		}

		/// <summary>
		/// Set to true if you would like to allow fractions
		/// </summary>
		[Description("Set to true if you would like to allow fractions")]
		[DefaultValue(false)]
		public bool AllowFractions
		{
			get { return l_AllowFractions; }
			set { l_AllowFractions = value; }
		}

		/// <summary>
		/// True if the zero value is shown as '0'.
		/// </summary>
		[Description("True if the zero value is shown as '0'.")]
		[DefaultValue(false)]
		public bool ShowZero
		{
			get { return l_ShowZero; }
			set { l_ShowZero = value; }
		}

		/// <summary>
		/// Number of decimal places displayed.
		/// </summary>
		[Description("Number of decimal places displayed.")]
		[DefaultValue(3)]
		public int DecimalPlaces
		{
			get { return l_DecimalPlaces; }
			set { l_DecimalPlaces = value; }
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
				var measurement = UnitService.Instance.GetMeasurement(l_MeasurementName);
				// Scale and offset are reset to identity first, so an unknown measurement shows SI
				// values unchanged.
				CurrentScale = 1.0; 
				CurrentOffset = 0.0;
				if ((measurement != null) && (measurement.CurrentUnit != null))
				{
					CurrentScale = measurement.CurrentUnit.Scale;
					CurrentOffset = measurement.CurrentUnit.Offset;
				}
			}
		}

		/// <summary>
		/// Numerical value of the text box.
		/// </summary>
		[Description("Numerical value of the text box.")]
		[DefaultValue(0.0)]
		[Browsable(false)]
		public double DoubleValue
		{
			get { return l_DoubleValue; }
			set
			{
				// Assigning an equal value leaves the text exactly as typed.
				if (value != l_DoubleValue)
				{
                    l_DoubleValue = value;
					l_UpdateLocked = true;
					UpdateText(l_DoubleValue);
					l_UpdateLocked = false;
				}
			}
		}

		/// <summary>
		/// Numerical value of the field in SI system
		/// </summary>
		[Description("Numerical value of the field in SI system")]
		[DefaultValue(0.0)]
        [Browsable(false)]
        public double DoubleValueSI
		{
			// display = SI * scale + offset, and SI = (display - offset) / scale. With scale 1.8
			// and offset 32, an SI value of 20 displays as 68, and (68 - 32) / 1.8 gives 20 back.
			get { return (l_DoubleValue - CurrentOffset)/CurrentScale; }
			set { DoubleValue = value * CurrentScale + CurrentOffset; }
		}

		#endregion

		#region Class methods

		protected void CheckValue()
		{
			if (l_InputType == InputTypes.Alphanumeric)
			{
				return;
			}
			// Partial entries "-", "." and "" are accepted while typing so they are not rolled
			// back. Under PositiveOrZero a lone "-" is not short-circuited and goes on to parsing.
			if ((this.Text == "-") && (this.ValidationType != ValidationTypes.PositiveOrZero))
			{
				return;
			}

			if ((this.Text == ".") || (this.Text == ""))
			{
				return;
			}

			Double value;
			if (!l_AllowFractions)
			{
				// Double.Parse uses the current culture's decimal separator.
				value = Double.Parse(this.Text);
			}
			else
			{
				value = Utils.ParseFraction(this.Text);
			}

			switch (ValidationType)
			{
				case (ValidationTypes.AnyValue):
					break;
				case (ValidationTypes.PositiveOrZero):
					// Throwing is the rejection signal, which TextHasChanged catches to restore
					// the previous text.
					if (value < 0.0)
						throw new Exception("Non-negative values only");
					break;
			}
		}

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			UnitService.Instance.onUnitSystemChanged -= Instance_onUnitSystemChanged;
			base.Dispose(disposing);
		}

		/// <summary>
		/// OnUnitSystemChanged
		/// </summary>
		protected void Instance_onUnitSystemChanged()
		{
            l_UpdateLocked = true;
			// forces a change - you are likely to face rounding errors if you do not do this
			var temp = this.DoubleValueSI;
			// The SI value must be taken with the old scale and offset before they are replaced,
			// and is then re-expressed in the new unit.
			var measurement = UnitService.Instance.GetMeasurement(this.MeasurementName);
			CurrentScale = 1.0;
			CurrentOffset = 0.0;
			if ((measurement != null) && (measurement.CurrentUnit != null))
			{
				CurrentScale = measurement.CurrentUnit.Scale;
				CurrentOffset = measurement.CurrentUnit.Offset;
			}
			this.l_DoubleValue = temp * CurrentScale + CurrentOffset;
			// An empty box stays empty rather than showing the converted value.
			if (this.Text != "")
			{
				UpdateText(l_DoubleValue);
			}
			l_UpdateLocked = false;
		}

		/// <summary>
		/// update the text field with the new value
		/// </summary>
		/// <param name="val"></param>
		protected void UpdateText(double val)
		{
			String formatText = "";
			// "#" formats zero as an empty string, while "0" shows "0". Trailing zero decimals are
			// dropped either way, so 1.5 with three places shows "1.5".
			if (l_ShowZero)
			{
				formatText = "0";
			}
			else
			{
				formatText = "#";
			}

			var decimalsToDisplay = l_DecimalPlaces;
			// While focused, up to five decimals are shown so that editing does not lose
			// precision. A count of zero or less shows no decimal part.
			if (this.Focused)
			{
				decimalsToDisplay = 5;
			}

			if (decimalsToDisplay == 1)
			{
				formatText = formatText + ".#";
			}
			if (decimalsToDisplay == 2)
			{
				formatText = formatText + ".##";
			}
			if (decimalsToDisplay == 3)
			{
				formatText = formatText + ".###";
			}
			if (decimalsToDisplay == 4)
			{
				formatText = formatText + ".####";
			}
			if (decimalsToDisplay >= 5)
			{
				formatText = formatText + ".#####";
			}
			// Set new text and keep cursor position
			int currentPosition = this.SelectionStart;
			this.Text = val.ToString(formatText);
			this.SelectionStart = currentPosition;
			this.Invalidate();
		}
		#endregion
	}
}
