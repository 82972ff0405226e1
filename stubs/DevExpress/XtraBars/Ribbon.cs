// Stand-in for DevExpress (not the maker's code): the ribbon (DevExpress.XtraBars.Ribbon), written from the NorroDor
// files that use it: a strip of captioned groups of large System.Windows.Forms tool strip buttons at the top of the form. See README.md.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
	public enum ShowPageHeadersMode { Default, Hide }

	// The main form's base: a form whose ribbon items answer their shortcuts.
	public class RibbonForm : DevExpress.XtraEditors.XtraForm
	{
		public RibbonControl Ribbon { get; set; }
		public RibbonStatusBar StatusBar { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (Ribbon != null && Ribbon.ProcessShortcut(keyData)) return true;
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}

	public class RibbonPage
	{
		public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
		public string Name { get; set; }
		public string Text { get; set; }
	}

	public class RibbonPageGroup
	{
		public LinkCollection ItemLinks { get; } = new LinkCollection();
		public string Name { get; set; }
		public string Text { get; set; }
	}

	public class RibbonToolbar
	{
		public bool ShowCustomizeItem { get; set; }
	}

	// Docks to the top of its form by itself and, once the designer code has set it up, shows the groups of its
	// page (the page headers are hidden, so there is one page) as large buttons with the group caption beneath.
	public class RibbonControl : Control, ISupportInitialize
	{
		public RibbonControl()
		{
			Dock = DockStyle.Top;
		}

		public BarItem ExpandCollapseItem { get; } = new BarButtonItem();
		public BarItem SearchEditItem { get; } = new BarButtonItem();
		public List<BarItem> Items { get; } = new List<BarItem>();
		public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
		public int MaxItemId { get; set; }
		public DefaultBoolean ShowApplicationButton { get; set; }
		public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
		public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
		public bool ShowToolbarCustomizeItem { get; set; }
		public RibbonToolbar Toolbar { get; } = new RibbonToolbar();
		public RibbonStatusBar StatusBar { get; set; }

		public void BeginInit() { }

		public void EndInit()
		{
			if (Pages.Count == 0) return;
			var strips = new List<ToolStrip>();
			var captions = new List<Label>();
			int x = 2;
			foreach (var group in Pages[0].Groups)
			{
				var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false, Dock = DockStyle.None, Location = new Point(x, 2) };
				BarViews.Fill(strip.Items, group.ItemLinks, false, null, true);
				// Sized from its buttons, which the tool strip's own preferred size does not follow under Mono.
				strip.AutoSize = false;
				var sizes = strip.Items.Cast<ToolStripItem>().Select(i => i.GetPreferredSize(Size.Empty) + i.Margin.Size).ToList();
				strip.Size = new Size(sizes.Sum(z => z.Width) + strip.Padding.Horizontal + 4, sizes.Select(z => z.Height).DefaultIfEmpty(0).Max() + strip.Padding.Vertical + 4);
				var caption = new Label { Text = group.Text, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };
				caption.Bounds = new Rectangle(x, 0, strip.Width, 16);
				Controls.Add(strip);
				Controls.Add(caption);
				strips.Add(strip);
				captions.Add(caption);
				x += strip.Width + 4;
			}
			int stripHeight = strips.Select(s => s.Height).DefaultIfEmpty(0).Max();
			foreach (var strip in strips) strip.Height = stripHeight;
			foreach (var caption in captions) caption.Top = stripHeight + 2;
			Height = stripHeight + 20;
		}

		// Raises the ItemClick of the item whose ItemShortcut is aKeys.
		internal bool ProcessShortcut(Keys aKeys)
		{
			var item = Items.FirstOrDefault(i => i.ItemShortcut != null && i.ItemShortcut.Keys == aKeys);
			if (item == null || !item.Enabled || item.Visibility == BarItemVisibility.Never) return false;
			item.PerformClick();
			return true;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// A line after each group and along the bottom edge.
			foreach (var strip in Controls.OfType<ToolStrip>())
				e.Graphics.DrawLine(SystemPens.ControlDark, strip.Right + 1, 4, strip.Right + 1, Height - 4);
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
		}
	}

	// The empty status strip at the bottom of the main form.
	public class RibbonStatusBar : Control
	{
		public RibbonStatusBar()
		{
			Dock = DockStyle.Bottom;
		}

		public RibbonControl Ribbon { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
		}
	}
}
