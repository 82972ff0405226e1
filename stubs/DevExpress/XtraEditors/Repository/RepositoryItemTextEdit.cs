// Stand-in for DevExpress (not the maker's code): the text cell editor of the TreeList, written from
// the NorroDor files that use it. See README.md.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemTextEdit : RepositoryItem
	{
		public bool ReadOnly { get; set; }
		public bool AllowFocused { get; set; } = true;
		public bool HideSelection { get; set; } = true;
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public MaskProperties Mask { get; } = new MaskProperties();

		class InPlaceTextBox : TextBox
		{
			internal object l_OldValue;
		}

		#region In-place editing

		internal override Control CreateEditor()
		{
			var editor = new InPlaceTextBox { ReadOnly = ReadOnly, HideSelection = HideSelection };
			editor.KeyPress += (sender, e) => e.Handled = !Mask.Accepts(e.KeyChar);
			return editor;
		}

		internal override void SetEditorValue(Control aEditor, object aValue)
		{
			((InPlaceTextBox)aEditor).l_OldValue = aValue;
			aEditor.Text = aValue == null ? "" : aValue.ToString();
		}

		// A numeric mask commits a number; text that is not one keeps the old value.
		internal override object GetEditorValue(Control aEditor)
		{
			var editor = (InPlaceTextBox)aEditor;
			if (ReadOnly) return editor.l_OldValue;
			if (Mask.MaskType != MaskType.Numeric) return editor.Text;
			float value;
			return Mask.TryParse(editor.Text, out value) ? value : editor.l_OldValue;
		}

		internal override string GetDisplayText(object aValue) { return DisplayFormat.Format(aValue); }

		internal override bool IsEditable { get { return !ReadOnly && AllowFocused; } }

		#endregion
	}
}
