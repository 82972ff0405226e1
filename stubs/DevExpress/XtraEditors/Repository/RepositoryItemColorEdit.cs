// Stand-in for DevExpress (not the maker's code): the colour editor behind ColorEdit.Properties and the
// TreeList's colour cells, written from the NorroDor files that use it. See README.md.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemColorEdit : RepositoryItem
	{
		public RepositoryItemColorEdit()
		{
			Buttons = new EditorItemCollection<EditorButton>(this);
		}

		public EditorItemCollection<EditorButton> Buttons { get; }

		#region In-place editing

		internal override Control CreateEditor() { return new ColorComboBox(); }

		internal override void SetEditorValue(Control aEditor, object aValue)
		{
			((ColorComboBox)aEditor).Color = aValue is Color ? (Color)aValue : Color.Empty;
		}

		// Commits a System.Drawing.Color.
		internal override object GetEditorValue(Control aEditor) { return ((ColorComboBox)aEditor).Color; }

		internal override string GetDisplayText(object aValue)
		{
			return aValue is Color ? ColorComboBox.ColorName((Color)aValue) : base.GetDisplayText(aValue);
		}

		#endregion
	}
}
