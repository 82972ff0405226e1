// Stand-in for DevExpress (not the maker's code): the Properties of CheckEdit and RadioGroup,
// written from the NorroDor files that use them. See README.md.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemCheckEdit : RepositoryItem
	{
		string l_Caption = "";

		// The text shown next to the check box.
		public string Caption
		{
			get { return l_Caption; }
			set
			{
				l_Caption = value;
				RaiseChanged();
			}
		}
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		int l_Columns;

		public RepositoryItemRadioGroup()
		{
			Items = new EditorItemCollection<RadioGroupItem>(this);
		}

		public EditorItemCollection<RadioGroupItem> Items { get; }
		public BorderStyles BorderStyle { get; set; }

		// Items per row; 0 puts them all in one row.
		public int Columns
		{
			get { return l_Columns; }
			set
			{
				l_Columns = value;
				RaiseChanged();
			}
		}
	}
}
