// Stand-in for DevExpress (not the maker's code): the explorer-style navigation bar (DevExpress.XtraNavBar),
// written from the NorroDor files that use it, on plain System.Windows.Forms. See README.md.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
	public enum NavBarGroupStyle { Default, ControlContainer }

	public class NavBarGroupEventArgs : EventArgs { }

	public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

	// The client area of a group; the code puts its panels in it.
	public class NavBarGroupControlContainer : Panel { }

	public class NavBarGroup
	{
		bool l_Expanded;
		int l_GroupClientHeight = 100;

		internal NavBarControl Owner;
		// The header's place in the unscrolled content of the bar.
		internal Rectangle HeaderBounds;

		public string Caption { get; set; }
		public NavBarGroupControlContainer ControlContainer { get; set; }
		public NavBarGroupStyle GroupStyle { get; set; }
		public string Name { get; set; }

		public bool Expanded
		{
			get { return l_Expanded; }
			set
			{
				if (l_Expanded == value) return;
				l_Expanded = value;
				if (Owner != null) Owner.OnGroupExpandedChanged(this);
			}
		}

		public int GroupClientHeight
		{
			get { return l_GroupClientHeight; }
			set
			{
				l_GroupClientHeight = value;
				if (Owner != null) Owner.LayoutGroups();
			}
		}
	}

	// Stacked group headers, each followed while expanded by its control container, GroupClientHeight high;
	// a click on a header expands or collapses the group. Scrolls when the groups do not fit.
	public class NavBarControl : ScrollableControl, ISupportInitialize
	{
		const int HeaderHeight = 22;
		const int ClientPadding = 2;
		bool l_Initializing;

		public NavBarControl()
		{
			AutoScroll = true;
			DoubleBuffered = true;
			SetStyle(ControlStyles.ResizeRedraw, true);
			Groups = new NavBarGroupCollection(this);
		}

		public NavBarGroupCollection Groups { get; }
		public NavBarGroup ActiveGroup { get; set; }
		public int ExplorerBarGroupOuterIndent { get; set; } = 2;

		public event NavBarGroupEventHandler GroupCollapsed;
		public event NavBarGroupEventHandler GroupExpanded;

		public void BeginInit()
		{
			l_Initializing = true;
		}

		public void EndInit()
		{
			l_Initializing = false;
			LayoutGroups();
		}

		internal void OnGroupExpandedChanged(NavBarGroup aGroup)
		{
			LayoutGroups();
			var handler = aGroup.Expanded ? GroupExpanded : GroupCollapsed;
			if (handler != null) handler(this, new NavBarGroupEventArgs());
		}

		internal void LayoutGroups()
		{
			if (l_Initializing) return;
			int indent = ExplorerBarGroupOuterIndent;
			int height = indent;
			foreach (var group in Groups) height += HeaderHeight + (group.Expanded ? group.GroupClientHeight : 0) + indent;
			// Leave room for the vertical scroll bar when the groups will not fit.
			int width = Math.Max(0, Width - (height > Height ? SystemInformation.VerticalScrollBarWidth : 0) - 2 * indent);
			Point scroll = AutoScrollPosition;
			int y = indent;
			foreach (var group in Groups)
			{
				group.HeaderBounds = new Rectangle(indent, y, width, HeaderHeight);
				y += HeaderHeight;
				if (group.ControlContainer != null)
				{
					group.ControlContainer.Visible = group.Expanded;
					if (group.Expanded)
						group.ControlContainer.Bounds = new Rectangle(indent + ClientPadding, y + ClientPadding + scroll.Y,
							Math.Max(0, width - 2 * ClientPadding), Math.Max(0, group.GroupClientHeight - 2 * ClientPadding));
				}
				if (group.Expanded) y += group.GroupClientHeight;
				y += indent;
			}
			AutoScrollMinSize = new Size(0, height);
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutGroups();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			var point = new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
			foreach (var group in Groups)
			{
				if (group.HeaderBounds.Contains(point))
				{
					group.Expanded = !group.Expanded;
					return;
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var g = e.Graphics;
			using (var bold = new Font(Font, FontStyle.Bold))
			foreach (var group in Groups)
			{
				var header = group.HeaderBounds;
				header.Offset(AutoScrollPosition);
				g.FillRectangle(SystemBrushes.ControlDark, header);
				TextRenderer.DrawText(g, group.Caption, bold, new Rectangle(header.X + 6, header.Y, header.Width - 28, header.Height),
					SystemColors.ControlLightLight, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
				// A chevron at the right: up while expanded, down while collapsed.
				int cx = header.Right - 12, cy = header.Y + header.Height / 2;
				var chevron = group.Expanded
					? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) }
					: new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
				g.FillPolygon(SystemBrushes.ControlLightLight, chevron);
			}
		}
	}

	public class NavBarGroupCollection : List<NavBarGroup>
	{
		readonly NavBarControl l_Owner;

		internal NavBarGroupCollection(NavBarControl aOwner)
		{
			l_Owner = aOwner;
		}

		public new void AddRange(IEnumerable<NavBarGroup> aGroups)
		{
			foreach (var group in aGroups)
			{
				group.Owner = l_Owner;
				Add(group);
			}
			l_Owner.LayoutGroups();
		}
	}
}
