// Stand-in for DevExpress (not the maker's code): the base of every editor's Properties and of the
// TreeList's in-place editors. See README.md.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
	public abstract class RepositoryItem : Component, ISupportInitialize
	{
		int l_UpdateCount;

		public AppearanceObject Appearance { get; } = new AppearanceObject();

		public event EventHandler Click;
		public event KeyEventHandler KeyDown;

		public void BeginInit() { }
		public void EndInit() { }

		internal void RaiseClick(object sender, EventArgs e) { Click?.Invoke(sender, e); }
		internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }

		// Tells the editor showing these properties that items, captions or styles changed (held back between BeginUpdate and EndUpdate).
		internal event EventHandler Changed;
		internal void RaiseChanged() { if (l_UpdateCount == 0) Changed?.Invoke(this, EventArgs.Empty); }
		internal void BeginChange() { l_UpdateCount++; }
		internal void EndChange() { if (--l_UpdateCount == 0) RaiseChanged(); }

		// In-place editing (used by TreeList): the editor control for a cell, its value, and a cell's text.
		internal virtual Control CreateEditor() { return new TextBox(); }
		internal virtual void SetEditorValue(Control aEditor, object aValue) { aEditor.Text = GetDisplayText(aValue); }
		internal virtual object GetEditorValue(Control aEditor) { return aEditor.Text; }
		internal virtual string GetDisplayText(object aValue) { return aValue == null ? "" : aValue.ToString(); }
		internal virtual bool IsEditable { get { return true; } }
	}
}
