// Stand-in for DevExpress (not the maker's code): the check box editor, written from the NorroDor files
// that use it. See README.md.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class CheckEdit : CheckBox
	{
		public CheckEdit()
		{
			Properties = new RepositoryItemCheckEdit();
			Properties.Changed += (sender, e) => Text = Properties.Caption;
		}

		public RepositoryItemCheckEdit Properties { get; }

		// true checks the box.
		public object EditValue
		{
			get { return Checked; }
			set { Checked = value is bool && (bool)value; }
		}
	}
}
