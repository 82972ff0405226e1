// Stand-in for DevExpress (not the maker's code): the image combo behind ImageComboBoxEdit.Properties
// and the TreeList's "Shading" cells, written from the NorroDor files that use it. See README.md.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemImageComboBox : RepositoryItem
	{
		object l_SmallImages;

		public RepositoryItemImageComboBox()
		{
			Items = new EditorItemCollection<ImageComboBoxItem>(this);
			Buttons = new EditorItemCollection<EditorButton>(this);
		}

		public EditorItemCollection<ImageComboBoxItem> Items { get; }
		public EditorItemCollection<EditorButton> Buttons { get; }
		public object LargeImages { get; set; }

		// An ImageList; item images are taken from it by ImageIndex.
		public object SmallImages
		{
			get { return l_SmallImages; }
			set
			{
				l_SmallImages = value;
				RaiseChanged();
			}
		}

		public void BeginUpdate() { BeginChange(); }
		public void EndUpdate() { EndChange(); }

		// The first item whose Description is aText, or -1.
		internal int IndexOfText(string aText)
		{
			for (var i = 0; i < Items.Count; i++)
			{
				if (Items[i].l_Description == aText) return i;
			}
			return -1;
		}

		// Makes aCombo list the items with their images.
		internal void SetUpList(ComboBox aCombo)
		{
			var images = l_SmallImages as ImageList;
			aCombo.DrawMode = DrawMode.OwnerDrawFixed;
			aCombo.ItemHeight = Math.Max(aCombo.Font.Height, images == null ? 0 : images.ImageSize.Height) + 2;
			aCombo.DrawItem -= DrawItem;
			aCombo.DrawItem += DrawItem;
			aCombo.BeginUpdate();
			aCombo.Items.Clear();
			foreach (ImageComboBoxItem item in Items.l_List) aCombo.Items.Add(item);
			aCombo.EndUpdate();
		}

		void DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				var item = (ImageComboBoxItem)((ComboBox)sender).Items[e.Index];
				var images = l_SmallImages as ImageList;
				var x = e.Bounds.Left + 2;
				if (images != null && item.l_ImageIndex >= 0 && item.l_ImageIndex < images.Images.Count)
				{
					images.Draw(e.Graphics, x, e.Bounds.Top + (e.Bounds.Height - images.ImageSize.Height) / 2, item.l_ImageIndex);
					x += images.ImageSize.Width + 4;
				}
				var textBounds = new Rectangle(x, e.Bounds.Top, Math.Max(0, e.Bounds.Right - x), e.Bounds.Height);
				TextRenderer.DrawText(e.Graphics, item.l_Description, e.Font, textBounds, e.ForeColor,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			}
			e.DrawFocusRectangle();
		}

		class InPlaceComboBox : ComboBox
		{
			internal object l_OldValue;
		}

		#region In-place editing

		internal override Control CreateEditor()
		{
			var editor = new InPlaceComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
			SetUpList(editor);
			return editor;
		}

		// Shows the item whose Description is the cell's string.
		internal override void SetEditorValue(Control aEditor, object aValue)
		{
			var editor = (InPlaceComboBox)aEditor;
			editor.l_OldValue = aValue;
			editor.SelectedIndex = IndexOfText(aValue == null ? "" : aValue.ToString());
		}

		// Commits the Description string of the picked item.
		internal override object GetEditorValue(Control aEditor)
		{
			var editor = (InPlaceComboBox)aEditor;
			var item = editor.SelectedItem as ImageComboBoxItem;
			return item != null ? item.l_Description : editor.l_OldValue;
		}

		#endregion
	}
}
