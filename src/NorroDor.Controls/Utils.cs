using System;

namespace NorroDor.Controls
{
	/// <summary>
	/// This class constains a number of utilities to improve the usability of unit slots
	/// </summary>
	public class Utils
	{
		/// <summary>
		/// Parse fraction
		/// Allows values of the type:
		/// 1
		/// 1.3
		/// 1.325
		/// 2/3
		/// 1 3/4
		/// -1 1/3
		/// -1 -1/3
		/// </summary>
		/// <param name="instring"></param>
		/// <returns></returns>
		public static Double ParseFraction(String instring)
		{
			// Partial entries count as zero so that typing them is not rejected.
			if (instring == "" || instring == "." || instring == "-")
			{
				return 0.0;
			}

			int space, slash;
			Double wholePart = 0.0, numerator = 0.0, denominator = 0.0;

			if (instring == "") return 0.0;
			if (instring == "-") return 0.0;

			space = instring.IndexOf(" ");
			slash = instring.IndexOf("/");
			// No space: either a plain number or a fraction without a whole number part
			if (space == -1)
			{
				// "2/" with nothing after the slash keeps a denominator of 0, which becomes 1
				// below, giving 2.
				if (slash == -1)
				{
					wholePart = double.Parse(instring);
				}
				else
				{
					numerator = double.Parse(instring.Substring(0, slash));
					if (slash != instring.Length - 1)
						denominator = double.Parse(instring.Substring(slash + 1, instring.Length - slash - 1));
				}
			}
			// A space but no "/": whole number followed by a second number
			else if (slash == -1)
			{
				// A space with no slash adds the second number as a whole: "1 5" gives 6. An
				// unparseable second part counts as 0.
				wholePart = double.Parse(instring.Substring(0, space));
				//get the numerator
				if (space != instring.Length - 1)
				{
					try
					{
						numerator = double.Parse(instring.Substring(space + 1, instring.Length - space - 1));
					}
					catch
					{
						numerator = 0.0;
					}
				}
			}
			else
			{
				// With a leading space, such as " 3/4", the whole part is 0.
				if (space > 0)
				{
					wholePart = double.Parse(instring.Substring(0, space));
				}
				else
				{
					wholePart = 0;
				}
				//get the numerator
				if (space != instring.Length - 1)
				{
					numerator = double.Parse(instring.Substring(space + 1, slash - space - 1));
				}

				if (slash != instring.Length - 1)
					denominator = double.Parse(instring.Substring(slash + 1, instring.Length - slash - 1));
			}

			if (denominator == 0) // no denominator (yet): the numerator counts as whole
			{
				denominator = 1;
			}

			// For a negative whole part the fraction is subtracted by its magnitude, so "-1 1/3"
			// and "-1 -1/3" both give about -1.333.
			if (wholePart >= 0.0)
			{
				return wholePart + numerator / denominator;
			}
			else
			{
				return wholePart - Math.Abs(numerator / denominator);
			}
		}
	}
}
