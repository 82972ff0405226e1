// Stand-in for DevExpress (not the maker's code): the form and user-control bases and the global editor
// settings, written from the NorroDor files that use them. See README.md.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	// The .IconOptions of a form.
	public class IconOptions
	{
		readonly Form l_Form;

		internal IconOptions(Form aForm)
		{
			l_Form = aForm;
		}

		// The form's icon; null (no icon in the resources) keeps the default one.
		public Icon Icon
		{
			get { return l_Form.Icon; }
			set { if (value != null) l_Form.Icon = value; }
		}
	}

	public class XtraForm : Form
	{
		public XtraForm()
		{
			IconOptions = new IconOptions(this);
		}

		public IconOptions IconOptions { get; }
	}

	public class XtraUserControl : UserControl
	{
	}

	public static class WindowsFormsSettings
	{
		// The stand-in paints through System.Drawing only.
		public static void ForceDirectXPaint() { }
	}
}
