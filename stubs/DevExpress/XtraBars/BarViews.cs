// Stand-in for DevExpress (not the maker's code): how bar items are shown, as System.Windows.Forms tool strip
// entries that follow the item's state and raise its events. See README.md.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraBars
{
	internal static class BarViews
	{
		// Adds an entry for each link to aItems: toolbar buttons (large ones, image above text, for the ribbon)
		// or menu entries; a link that begins a group gets a separator, shown while its item is.
		internal static void Fill(ToolStripItemCollection aItems, List<LinkPersistInfo> aLinks, bool aMenu, object aImages, bool aLarge)
		{
			foreach (var link in aLinks)
			{
				ToolStripSeparator separator = null;
				if (link.BeginGroup && aItems.Count > 0)
				{
					separator = new ToolStripSeparator();
					aItems.Add(separator);
				}
				aItems.Add(Create(link.Item, aMenu, aImages, aLarge, separator));
			}
		}

		static ToolStripItem Create(BarItem aItem, bool aMenu, object aImages, bool aLarge, ToolStripSeparator aSeparator)
		{
			ToolStripItem view;
			var button = aItem as BarButtonItem;
			var subItem = aItem as BarSubItem;
			if (subItem != null)
			{
				var dropDown = aMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton { ShowDropDownArrow = false };
				Fill(dropDown.DropDownItems, subItem.LinksPersistInfo, true, aImages, false);
				view = dropDown;
			}
			else if (button != null && button.ButtonStyle == BarButtonStyle.DropDown && button.DropDownControl != null && !aMenu)
			{
				ToolStripDropDownItem dropDown;
				if (button.ActAsDropDown)
				{
					dropDown = new ToolStripDropDownButton();
				}
				else
				{
					var split = new ToolStripSplitButton();
					split.ButtonClick += (s, e) => aItem.PerformClick();
					dropDown = split;
				}
				Fill(dropDown.DropDownItems, button.DropDownControl.LinksPersistInfo, true, aImages, false);
				view = dropDown;
			}
			else if (aMenu)
			{
				view = new ToolStripMenuItem();
				view.Click += (s, e) => aItem.PerformClick();
			}
			else
			{
				view = new ToolStripButton();
				view.Click += (s, e) => aItem.PerformClick();
			}

			view.AutoToolTip = false;
			if (aLarge)
			{
				view.TextImageRelation = TextImageRelation.ImageAboveText;
				view.ImageScaling = ToolStripItemImageScaling.None;
			}
			else if (!aMenu)
			{
				view.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			}

			SvgImage shownSvg = null;
			int shownIndex = -1;
			EventHandler update = (s, e) =>
			{
				view.Text = aItem.Caption;
				view.ToolTipText = aItem.Hint;
				view.Enabled = aItem.Enabled;
				view.Available = aItem.Visibility != BarItemVisibility.Never;
				if (aSeparator != null) aSeparator.Available = view.Available;
				if (aItem is BarCheckItem)
				{
					bool isChecked = ((BarCheckItem)aItem).Checked;
					if (view is ToolStripMenuItem) ((ToolStripMenuItem)view).Checked = isChecked;
					if (view is ToolStripButton) ((ToolStripButton)view).Checked = isChecked;
				}
				if (aItem.ImageOptions.SvgImage != shownSvg || aItem.ImageOptions.ImageIndex != shownIndex)
				{
					shownSvg = aItem.ImageOptions.SvgImage;
					shownIndex = aItem.ImageOptions.ImageIndex;
					view.Image = Image(shownSvg, shownIndex, aImages, aLarge ? 32 : 16);
				}
			};
			aItem.Changed += update;
			update(null, EventArgs.Empty);
			return view;
		}

		// The item's picture: its SVG image drawn at aSize, else its ImageIndex in the manager's ImageCollection.
		static Image Image(SvgImage aSvg, int aImageIndex, object aImages, int aSize)
		{
			if (aSvg != null && aSvg.Document != null && aSvg.Width > 0 && aSvg.Height > 0)
			{
				var bitmap = new Bitmap(aSize, aSize);
				using (var g = Graphics.FromImage(bitmap))
				{
					float scale = (float)(aSize / Math.Max(aSvg.Width, aSvg.Height));
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.ScaleTransform(scale, scale);
					aSvg.Document.Draw(g);
				}
				return bitmap;
			}
			var images = aImages as ImageCollection;
			if (images != null && aImageIndex >= 0 && aImageIndex < images.Images.Count) return images.Images[aImageIndex];
			return null;
		}
	}
}
