// Stand-in for DevExpress (not the maker's code): bar items, popup menus and toolbars (DevExpress.XtraBars),
// written from the NorroDor files that use them and drawn with plain System.Windows.Forms tool strips. See README.md.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraBars
{
	#region Enums, event types and shortcuts

	public enum BarDockStyle { None, Top }

	public enum BarButtonStyle { Default, DropDown }

	public enum BarItemVisibility { Always, Never }

	public enum BarLinkUserDefines { None }

	public class ItemClickEventArgs : EventArgs { }

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class BarShortcut
	{
		internal readonly Keys Keys;

		public BarShortcut(Keys aKeys)
		{
			Keys = aKeys;
		}
	}

	#endregion

	#region Items

	public class BarItemImageOptions
	{
		readonly BarItem l_Owner;
		int l_ImageIndex = -1;
		SvgImage l_SvgImage;

		internal BarItemImageOptions(BarItem aOwner)
		{
			l_Owner = aOwner;
		}

		public int ImageIndex
		{
			get { return l_ImageIndex; }
			set { l_ImageIndex = value; l_Owner.OnChanged(); }
		}

		public SvgImage SvgImage
		{
			get { return l_SvgImage; }
			set { l_SvgImage = value; l_Owner.OnChanged(); }
		}
	}

	// The common part of every bar item; each tool strip entry made for it follows its Caption, Enabled, Visibility, Hint and image.
	public class BarItem
	{
		string l_Caption = "";
		bool l_Enabled = true;
		BarItemVisibility l_Visibility = BarItemVisibility.Always;
		string l_Hint = "";

		public BarItem()
		{
			ImageOptions = new BarItemImageOptions(this);
		}

		public int Id { get; set; }
		public string Name { get; set; }
		public BarShortcut ItemShortcut { get; set; }
		public BarItemImageOptions ImageOptions { get; }

		public string Caption
		{
			get { return l_Caption; }
			set { l_Caption = value ?? ""; OnChanged(); }
		}

		public bool Enabled
		{
			get { return l_Enabled; }
			set { l_Enabled = value; OnChanged(); }
		}

		public BarItemVisibility Visibility
		{
			get { return l_Visibility; }
			set { l_Visibility = value; OnChanged(); }
		}

		public string Hint
		{
			get { return l_Hint; }
			set { l_Hint = value ?? ""; OnChanged(); }
		}

		public int ImageIndex
		{
			get { return ImageOptions.ImageIndex; }
			set { ImageOptions.ImageIndex = value; }
		}

		public event ItemClickEventHandler ItemClick;

		internal event EventHandler Changed;

		internal void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}

		// What a click on the item (in a toolbar, the ribbon, a menu, or by its shortcut) does.
		internal virtual void PerformClick()
		{
			if (!Enabled || Visibility == BarItemVisibility.Never) return;
			if (ItemClick != null) ItemClick(this, new ItemClickEventArgs());
		}
	}

	public class BarButtonItem : BarItem
	{
		public BarButtonStyle ButtonStyle { get; set; }
		public PopupMenu DropDownControl { get; set; }
		public bool ActAsDropDown { get; set; }
	}

	public class BarCheckItem : BarItem
	{
		bool l_Checked;

		public bool Checked
		{
			get { return l_Checked; }
			set
			{
				if (l_Checked == value) return;
				l_Checked = value;
				OnChanged();
				if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs());
			}
		}

		public event ItemClickEventHandler CheckedChanged;

		internal override void PerformClick()
		{
			if (!Enabled || Visibility == BarItemVisibility.Never) return;
			Checked = !Checked;
			base.PerformClick();
		}
	}

	public class BarSubItem : BarItem
	{
		public LinkCollection LinksPersistInfo { get; } = new LinkCollection();
	}

	// An item placed in a bar, menu or ribbon group; BeginGroup puts a separator before it.
	public class LinkPersistInfo
	{
		internal readonly BarItem Item;
		internal readonly bool BeginGroup;

		public LinkPersistInfo(BarItem aItem) : this(aItem, false) { }

		public LinkPersistInfo(BarItem aItem, bool aBeginGroup)
		{
			Item = aItem;
			BeginGroup = aBeginGroup;
		}

		public LinkPersistInfo(BarLinkUserDefines aUserDefines, bool aVisible, BarItem aItem, bool aBeginGroup) : this(aItem, aBeginGroup) { }
	}

	// The item links of a bar, sub menu, popup menu or ribbon group.
	public class LinkCollection : List<LinkPersistInfo>
	{
		public void Add(BarItem aItem)
		{
			Add(new LinkPersistInfo(aItem));
		}

		public void Add(BarItem aItem, bool aBeginGroup)
		{
			Add(new LinkPersistInfo(aItem, aBeginGroup));
		}
	}

	#endregion

	#region Menus, bars and their manager

	// The drop-down of a BarButtonItem; its entries are built by BarViews when the button is made.
	public class PopupMenu : Component, ISupportInitialize
	{
		public PopupMenu(IContainer aContainer)
		{
			if (aContainer != null) aContainer.Add(this);
		}

		public LinkCollection ItemLinks { get { return LinksPersistInfo; } }
		public LinkCollection LinksPersistInfo { get; } = new LinkCollection();
		public BarManager Manager { get; set; }
		public Ribbon.RibbonControl Ribbon { get; set; }
		public string Name { get; set; }

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class BarOptions
	{
		public bool AllowQuickCustomization { get; set; }
		public bool DisableClose { get; set; }
		public bool DisableCustomization { get; set; }
		public bool DrawDragBorder { get; set; }
		public bool MultiLine { get; set; }
		public bool UseWholeRow { get; set; }
	}

	public class Bar
	{
		public string BarName { get; set; }
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public BarDockStyle DockStyle { get; set; }
		public LinkCollection LinksPersistInfo { get; } = new LinkCollection();
		public BarOptions OptionsBar { get; } = new BarOptions();
		public string Text { get; set; }
	}

	// The strip along one edge of the host that holds the manager's bars.
	public class BarDockControl : Control
	{
		public BarManager Manager { get; set; }
	}

	public class BarAndDockingControllerBarProperties
	{
		public bool AllowLinkLighting { get; set; }
	}

	public class BarAndDockingController : Component, ISupportInitialize
	{
		public BarAndDockingController(IContainer aContainer)
		{
			if (aContainer != null) aContainer.Add(this);
		}

		public BarAndDockingControllerBarProperties PropertiesBar { get; } = new BarAndDockingControllerBarProperties();

		public void BeginInit() { }
		public void EndInit() { }
	}

	// Puts its top bars, as tool strips, into its top dock control once the designer code has set everything up.
	public class BarManager : Component, ISupportInitialize
	{
		public BarManager(IContainer aContainer)
		{
			if (aContainer != null) aContainer.Add(this);
		}

		public List<Bar> Bars { get; } = new List<Bar>();
		public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
		public List<BarItem> Items { get; } = new List<BarItem>();
		public Control Form { get; set; }
		public object Images { get; set; }
		public object LargeImages { get; set; }
		public int MaxItemId { get; set; }
		public BarAndDockingController Controller { get; set; }
		public DockManager DockManager { get; set; }
		public Bar MainMenu { get; set; }

		public void BeginInit() { }

		public void EndInit()
		{
			var top = DockControls.FirstOrDefault(d => d.Dock == DockStyle.Top);
			if (top == null) return;
			int height = 0;
			// A Top-docked strip added later sits above the earlier ones, so the lowest row goes in first.
			foreach (var bar in Bars.Where(b => b.DockStyle == BarDockStyle.Top).OrderByDescending(b => b.DockRow))
			{
				var strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Text = bar.Text };
				BarViews.Fill(strip.Items, bar.LinksPersistInfo, false, Images, false);
				top.Controls.Add(strip);
				height += strip.PreferredSize.Height;
			}
			top.Height = height;
		}
	}

	#endregion
}
