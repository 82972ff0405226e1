// Stand-in for DevExpress (not the maker's code): the TreeList's options, selection, hit info, enums and
// event arguments, written from the NorroDor files that use them. See README.md.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public enum DragNodesMode { None, Single }

	public enum ScrollVisibility { Auto, Never, Always }

	public class TreeListOptionsView
	{
		public bool ShowColumns { get; set; } = true;
	}

	public class TreeListOptionsDragAndDrop
	{
		readonly TreeList l_TreeList;
		DragNodesMode l_DragNodesMode;

		internal TreeListOptionsDragAndDrop(TreeList aTreeList)
		{
			l_TreeList = aTreeList;
		}

		// Single lets the user drag a node (the drag data is the TreeListNode); the tree then accepts drops.
		public DragNodesMode DragNodesMode
		{
			get { return l_DragNodesMode; }
			set
			{
				l_DragNodesMode = value;
				l_TreeList.AllowDrop = value != DragNodesMode.None;
			}
		}

		public int DragNodesExpandDelay { get; set; }
	}

	public class TreeListPainter
	{
		// The image drawn on the row under a node being dragged (CalcNodeDragImageIndex picks it).
		public ImageList NodeDragImages { get; } = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
	}

	// Single selection: the focused node.
	public class TreeListSelection
	{
		readonly TreeList l_TreeList;

		internal TreeListSelection(TreeList aTreeList)
		{
			l_TreeList = aTreeList;
		}

		public int Count
		{
			get { return l_TreeList.l_FocusedNode == null ? 0 : 1; }
		}

		public TreeListNode this[int aIndex]
		{
			get { return aIndex == 0 ? l_TreeList.l_FocusedNode : null; }
		}
	}

	public class TreeListHitInfo
	{
		internal TreeListHitInfo(TreeListNode aNode)
		{
			Node = aNode;
		}

		public TreeListNode Node { get; }
	}

	public class CellValueChangedEventArgs : EventArgs
	{
		internal CellValueChangedEventArgs(TreeListNode aNode, TreeListColumn aColumn, object aValue)
		{
			Node = aNode;
			Column = aColumn;
			Value = aValue;
		}

		public TreeListNode Node { get; }
		public TreeListColumn Column { get; }
		public object Value { get; }
	}

	public class GetCustomNodeCellEditEventArgs : EventArgs
	{
		internal GetCustomNodeCellEditEventArgs(TreeListNode aNode, TreeListColumn aColumn)
		{
			Node = aNode;
			Column = aColumn;
		}

		public TreeListNode Node { get; }
		public TreeListColumn Column { get; }
		public RepositoryItem RepositoryItem { get; set; }
	}

	public class CustomDrawNodeCellEventArgs : EventArgs
	{
		internal CustomDrawNodeCellEventArgs(TreeListNode aNode, TreeListColumn aColumn, AppearanceObject aAppearance)
		{
			Node = aNode;
			Column = aColumn;
			Appearance = aAppearance;
		}

		public TreeListNode Node { get; }
		public TreeListColumn Column { get; }
		public AppearanceObject Appearance { get; }
	}

	public class CalcNodeDragImageIndexEventArgs : EventArgs
	{
		public int ImageIndex { get; set; } = -1;
	}
}
