// Stand-in for DevExpress (not the maker's code): the text label and the list box, written from the
// NorroDor files that use them. See README.md.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode { None }

	public class LabelControl : Label
	{
		public LabelAutoSizeMode AutoSizeMode { get; set; }
	}

	public class ListBoxControl : ListBox, ISupportInitialize
	{
		int l_LastIndex = -1;

		public ListBoxControl()
		{
			BackColor = System.Drawing.SystemColors.Window;
		}

		public void BeginInit() { }
		public void EndInit() { }

		// Raised only when the index really changes, so a handler may set SelectedIndex = -1 again.
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (SelectedIndex == l_LastIndex) return;
			l_LastIndex = SelectedIndex;
			base.OnSelectedIndexChanged(e);
		}
	}
}
