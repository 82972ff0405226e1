// Stand-in for DevExpress (not the maker's code): input masks of text editors, written from
// the NorroDor files that use them. See README.md.
using System;
using System.Globalization;

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, Numeric }

	// The .Mask of a text or combo repository item.
	public class MaskProperties
	{
		public MaskType MaskType { get; set; }

		// Numeric mask: the typed text as a number, or false when it is not one.
		internal bool TryParse(string aText, out float aValue)
		{
			return float.TryParse(aText, NumberStyles.Float, CultureInfo.CurrentCulture, out aValue);
		}

		// Numeric mask: lets only digits, the decimal separator and the sign through.
		internal bool Accepts(char aChar)
		{
			if (MaskType != MaskType.Numeric || char.IsControl(aChar) || char.IsDigit(aChar)) return true;
			var format = CultureInfo.CurrentCulture.NumberFormat;
			return format.NumberDecimalSeparator.IndexOf(aChar) >= 0 || format.NegativeSign.IndexOf(aChar) >= 0;
		}
	}
}
