// Stand-in for DevExpress (not the maker's code): dock panels (DevExpress.XtraBars.Docking), written from the
// NorroDor files that use them, on plain System.Windows.Forms docking with a splitter beside each panel. See README.md.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
	public enum DockingStyle { Left, Bottom, Right }

	// Gives each root panel, once the designer code has put them on the form, a splitter on its inner edge.
	public class DockManager : Component, ISupportInitialize
	{
		public DockManager(IContainer aContainer)
		{
			if (aContainer != null) aContainer.Add(this);
		}

		public Control Form { get; set; }
		public List<DockPanel> RootPanels { get; } = new List<DockPanel>();
		public List<string> TopZIndexControls { get; } = new List<string>();
		public BarAndDockingController Controller { get; set; }
		public BarManager MenuManager { get; set; }

		public void BeginInit() { }

		public void EndInit()
		{
			foreach (var panel in RootPanels)
			{
				var parent = panel.Parent;
				if (parent == null) continue;
				var splitter = new Splitter { Dock = ((Control)panel).Dock, MinSize = 50 };
				parent.Controls.Add(splitter);
				// Docking goes from the last control to the first, so the splitter just before the panel lies against it.
				parent.Controls.SetChildIndex(splitter, parent.Controls.GetChildIndex(panel));
			}
		}
	}

	// A captioned panel docked to one edge of the form; Width/Height size it.
	public class DockPanel : Panel
	{
		const int CaptionHeight = 20;
		DockingStyle l_Dock;

		public DockPanel()
		{
			Padding = new Padding(2, CaptionHeight + 2, 2, 2);
			SetStyle(ControlStyles.ResizeRedraw, true);
			base.Dock = DockStyle.Left;
		}

		public new DockingStyle Dock
		{
			get { return l_Dock; }
			set
			{
				l_Dock = value;
				base.Dock = value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right : DockStyle.Bottom;
			}
		}

		public Guid ID { get; set; }
		public Size OriginalSize { get; set; }
		public bool FloatVertical { get; set; }
		public DockPanelOptions Options { get; } = new DockPanelOptions();

		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; Invalidate(); }
		}

		// The code sets its own panel's Parent to the dock panel; it must lie over the designer's empty container.
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (!(e.Control is ControlContainer)) e.Control.BringToFront();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var caption = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
			e.Graphics.FillRectangle(SystemBrushes.ControlDark, caption);
			TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, caption.Width - 8, CaptionHeight), SystemColors.ControlLightLight,
				TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
		}
	}

	public class DockPanelOptions
	{
		public bool ShowCloseButton { get; set; }
	}

	// The content area of a dock panel.
	public class ControlContainer : Panel
	{
		public ControlContainer()
		{
			base.Dock = DockStyle.Fill;
		}
	}
}
