// Stand-in for DevExpress (not the maker's code): the look-and-feel settings, written from the NorroDor
// files that use them. The stand-in keeps the chosen style; the controls keep the system look. See README.md.
using System;
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Skin, Flat, Office2003, Style3D, UltraFlat }

	public class UserLookAndFeel
	{
		public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

		public string SkinName { get; set; } = "";
		public LookAndFeelStyle Style { get; set; }
		public bool UseWindowsXPTheme { get; set; }

		public void SetSkinStyle(string aSkinName)
		{
			SkinName = aSkinName;
			Style = LookAndFeelStyle.Skin;
		}

		public void SetFlatStyle() { Style = LookAndFeelStyle.Flat; }
		public void SetOffice2003Style() { Style = LookAndFeelStyle.Office2003; }
		public void SetStyle3D() { Style = LookAndFeelStyle.Style3D; }
		public void SetUltraFlatStyle() { Style = LookAndFeelStyle.UltraFlat; }
		public void SetWindowsXPStyle() { UseWindowsXPTheme = true; }
	}

	public class DefaultLookAndFeel : Component
	{
		public DefaultLookAndFeel(IContainer aContainer)
		{
			aContainer.Add(this);
		}

		public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
	}
}
