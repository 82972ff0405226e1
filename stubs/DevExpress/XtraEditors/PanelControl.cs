// Stand-in for DevExpress (not the maker's code): the plain and the captioned container, written from
// the NorroDor files that use them. See README.md.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public class PanelControl : Panel, ISupportInitialize
	{
		BorderStyles l_BorderStyle;

		public PanelControl()
		{
			base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		}

		// BackColor with Options.UseBackColor paints the panel.
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		public override Color BackColor
		{
			get { return Appearance.Options.UseBackColor ? Appearance.BackColor : base.BackColor; }
			set { base.BackColor = value; }
		}

		public new BorderStyles BorderStyle
		{
			get { return l_BorderStyle; }
			set
			{
				l_BorderStyle = value;
				base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	// A container with its Text as caption; children fill the area below it.
	public class GroupControl : GroupBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}
}
