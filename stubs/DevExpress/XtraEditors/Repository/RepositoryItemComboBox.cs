// Stand-in for DevExpress (not the maker's code): the combo box behind ComboBoxEdit.Properties and the
// TreeList's combo cells, written from the NorroDor files that use it. See README.md.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemComboBox : RepositoryItem
	{
		TextEditStyles l_TextEditStyle;

		public RepositoryItemComboBox()
		{
			Items = new EditorItemCollection<object>(this);
			Buttons = new EditorItemCollection<EditorButton>(this);
		}

		public EditorItemCollection<object> Items { get; }
		public EditorItemCollection<EditorButton> Buttons { get; }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public MaskProperties Mask { get; } = new MaskProperties();

		// DisableTextEditor: the user can only pick an item.
		public TextEditStyles TextEditStyle
		{
			get { return l_TextEditStyle; }
			set
			{
				l_TextEditStyle = value;
				RaiseChanged();
			}
		}

		public void BeginUpdate() { BeginChange(); }
		public void EndUpdate() { EndChange(); }

		internal bool ListOnly { get { return l_TextEditStyle == TextEditStyles.DisableTextEditor; } }

		// The first item shown as aText, or -1.
		internal int IndexOfText(string aText)
		{
			for (var i = 0; i < Items.Count; i++)
			{
				if (Items[i].ToString() == aText) return i;
			}
			return -1;
		}

		class InPlaceComboBox : ComboBox
		{
			internal object l_OldValue;
		}

		#region In-place editing

		internal override Control CreateEditor()
		{
			var editor = new InPlaceComboBox { Font = Appearance.Font };
			editor.DropDownStyle = ListOnly ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			foreach (object item in Items.l_List) editor.Items.Add(item);
			editor.KeyPress += (sender, e) => e.Handled = !ListOnly && !Mask.Accepts(e.KeyChar);
			return editor;
		}

		internal override void SetEditorValue(Control aEditor, object aValue)
		{
			var editor = (InPlaceComboBox)aEditor;
			var text = aValue == null ? "" : aValue.ToString();
			editor.l_OldValue = aValue;
			editor.SelectedIndex = IndexOfText(text);
			if (editor.SelectedIndex < 0 && !ListOnly) editor.Text = text;
		}

		// The picked item; typed text (a number under a numeric mask) when editable; else the old value.
		internal override object GetEditorValue(Control aEditor)
		{
			var editor = (InPlaceComboBox)aEditor;
			if (ListOnly) return editor.SelectedIndex >= 0 ? editor.SelectedItem : editor.l_OldValue;
			var index = IndexOfText(editor.Text);
			if (index >= 0) return Items[index];
			if (Mask.MaskType != MaskType.Numeric) return editor.Text;
			float value;
			return Mask.TryParse(editor.Text, out value) ? value : editor.l_OldValue;
		}

		internal override string GetDisplayText(object aValue) { return DisplayFormat.Format(aValue); }

		#endregion
	}
}
