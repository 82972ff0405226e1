// Stand-in for DevExpress (not the maker's code): the shared core of stubs/DevExpress,
// written from the NorroDor files that use it. See README.md.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }

	public enum FormatType { None, Numeric }

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
	}

	// The appearance object behind every .Appearance of panels, forms, repository items and cells.
	public class AppearanceObject
	{
		Font l_Font;

		public Color BackColor { get; set; } = Color.Empty;
		public Color ForeColor { get; set; } = Color.Empty;
		public Font Font { get { return l_Font ?? System.Windows.Forms.Control.DefaultFont; } set { l_Font = value; } }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
	}

	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; } = "";

		// The text a cell shows for a value: numbers through FormatString when the type is Numeric.
		internal string Format(object aValue)
		{
			if (aValue == null) return "";
			if (FormatType == FormatType.Numeric && FormatString != "" && aValue is IFormattable)
				return ((IFormattable)aValue).ToString(FormatString, null);
			return aValue.ToString();
		}
	}
}
