// Stand-in for DevExpress (not the maker's code): the TreeList's columns, written from the NorroDor files
// that use them (panelGridInput, frmSSPImportCityCAD). See README.md.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn
	{
		readonly TreeList l_TreeList;
		int l_VisibleIndex = -1;
		int l_Width = 75;
		SortOrder l_SortOrder = SortOrder.None;

		internal TreeListColumn(TreeList aTreeList)
		{
			l_TreeList = aTreeList;
		}

		public string Caption { get; set; } = "";
		public string FieldName { get; set; } = "";
		public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

		// -1 hides the column (it still holds values); the others are shown in VisibleIndex order.
		public int VisibleIndex
		{
			get { return l_VisibleIndex; }
			set { l_VisibleIndex = value; l_TreeList.Invalidate(); }
		}

		// The shown columns share the tree's width in proportion to their Width.
		public int Width
		{
			get { return l_Width; }
			set { l_Width = value; l_TreeList.Invalidate(); }
		}

		// Sorts the nodes at every level by this column's values (at once, or at EndSort).
		public SortOrder SortOrder
		{
			get { return l_SortOrder; }
			set { l_SortOrder = value; l_TreeList.SortOrderChanged(); }
		}
	}

	public class TreeListOptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
	}

	public class TreeListColumnCollection
	{
		readonly TreeList l_TreeList;
		internal readonly List<TreeListColumn> l_List = new List<TreeListColumn>();

		internal TreeListColumnCollection(TreeList aTreeList)
		{
			l_TreeList = aTreeList;
		}

		public TreeListColumn this[int aIndex]
		{
			get { return l_List[aIndex]; }
		}

		public TreeListColumn this[string aFieldName]
		{
			get { return l_List.Find(c => c.FieldName == aFieldName); }
		}

		public TreeListColumn Add()
		{
			var column = new TreeListColumn(l_TreeList);
			l_List.Add(column);
			l_TreeList.Invalidate();
			return column;
		}
	}
}
