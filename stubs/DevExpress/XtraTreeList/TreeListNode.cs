// Stand-in for DevExpress (not the maker's code): the TreeList's unbound nodes, written from the NorroDor
// files that use them (panelGridInput, frmSSPImportCityCAD). See README.md.
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode
	{
		internal TreeList l_TreeList;	// null once the node is removed from its tree
		readonly TreeListNode l_ParentNode;
		readonly Dictionary<TreeListColumn, object> l_Values = new Dictionary<TreeListColumn, object>();
		bool l_Expanded;

		internal TreeListNode(TreeList aTreeList, int aId, TreeListNode aParentNode)
		{
			l_TreeList = aTreeList;
			Id = aId;
			l_ParentNode = aParentNode;
			Nodes = new TreeListNodes(aTreeList);
		}

		public int Id { get; }
		public TreeListNodes Nodes { get; }

		public TreeListNode ParentNode
		{
			get { return l_ParentNode; }
		}

		public int Level
		{
			get { return l_ParentNode == null ? 0 : l_ParentNode.Level + 1; }
		}

		public bool Expanded
		{
			get { return l_Expanded; }
			set
			{
				l_Expanded = value;
				if (l_TreeList != null) l_TreeList.NodesChanged();
			}
		}

		// The very object SetValue stored (null if none); setting it from code raises no event.
		public object GetValue(TreeListColumn aColumn)
		{
			object value;
			l_Values.TryGetValue(aColumn, out value);
			return value;
		}

		public void SetValue(TreeListColumn aColumn, object aValue)
		{
			l_Values[aColumn] = aValue;
			if (l_TreeList != null) l_TreeList.Invalidate();
		}
	}

	public class TreeListNodes : IEnumerable<TreeListNode>
	{
		readonly TreeList l_TreeList;
		internal readonly List<TreeListNode> l_List = new List<TreeListNode>();

		internal TreeListNodes(TreeList aTreeList)
		{
			l_TreeList = aTreeList;
		}

		public int Count
		{
			get { return l_List.Count; }
		}

		public TreeListNode this[int aIndex]
		{
			get { return l_List[aIndex]; }
		}

		public void Clear()
		{
			var removed = l_List.ToArray();
			l_List.Clear();
			l_TreeList.NodesRemoved(removed);
		}

		public IEnumerator<TreeListNode> GetEnumerator()
		{
			return l_List.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return l_List.GetEnumerator();
		}
	}
}
