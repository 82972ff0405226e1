// Stand-in for DevExpress (not the maker's code): the combo box editors, written from the NorroDor files
// that use them. See README.md.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	// A combo box whose Text, SelectedIndex and SelectedIndexChanged stay in step; Text may hold a value
	// that is not in Properties.Items.
	public class ComboBoxEdit : Control
	{
		/// <summary>
		/// This stub wraps a System.Windows.Forms ComboBox and has no EditValue, unlike the
		/// DevExpress ComboBoxEdit, which draws its own editor and popup and, like every DevExpress
		/// editor, has an EditValue.
		/// </summary>
		internal readonly ComboBox l_Combo = new ComboBox();
		internal readonly RepositoryItem l_Properties;
		int l_SelectedIndex = -1;
		string l_Text = "";
		bool l_Showing;

		public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }

		internal ComboBoxEdit(RepositoryItem aProperties)
		{
			l_Properties = aProperties;
			l_Properties.Changed += Properties_Changed;
			l_Combo.Dock = DockStyle.Fill;
			l_Combo.SelectedIndexChanged += Combo_SelectedIndexChanged;
			l_Combo.TextChanged += Combo_TextChanged;
			Controls.Add(l_Combo);
			ShowItems();
		}

		public RepositoryItemComboBox Properties { get { return l_Properties as RepositoryItemComboBox; } }

		public event EventHandler SelectedIndexChanged;

		public int SelectedIndex
		{
			get { return l_SelectedIndex; }
			set
			{
				var index = value >= 0 && value < ItemCount ? value : -1;
				SetValue(index, index >= 0 ? ItemText(index) : "", true);
			}
		}

		// Setting it selects the matching item, if any.
		public override string Text
		{
			get { return l_Text; }
			set
			{
				var text = value ?? "";
				SetValue(IndexOfText(text), text, true);
			}
		}

		#region Items (overridden by ImageComboBoxEdit)

		internal virtual int ItemCount { get { return Properties.Items.Count; } }
		internal virtual string ItemText(int aIndex) { return Properties.Items[aIndex].ToString(); }
		internal virtual bool ListOnly { get { return Properties.ListOnly; } }

		internal virtual void FillList()
		{
			l_Combo.BeginUpdate();
			l_Combo.Items.Clear();
			foreach (object item in Properties.Items.l_List) l_Combo.Items.Add(item);
			l_Combo.EndUpdate();
		}

		#endregion

		int IndexOfText(string aText)
		{
			if (l_SelectedIndex >= 0 && l_SelectedIndex < ItemCount && ItemText(l_SelectedIndex) == aText) return l_SelectedIndex;
			for (var i = 0; i < ItemCount; i++)
			{
				if (ItemText(i) == aText) return i;
			}
			return -1;
		}

		void SetValue(int aIndex, string aText, bool aShow)
		{
			var oldIndex = l_SelectedIndex;
			l_SelectedIndex = aIndex;
			l_Text = aText;
			if (aShow) ShowValue();
			if (aIndex != oldIndex) SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
		}

		void ShowItems()
		{
			l_Showing = true;
			l_Combo.DropDownStyle = ListOnly ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			FillList();
			l_Showing = false;
			l_SelectedIndex = IndexOfText(l_Text);
			ShowValue();
		}

		void ShowValue()
		{
			l_Showing = true;
			l_Combo.SelectedIndex = l_SelectedIndex < l_Combo.Items.Count ? l_SelectedIndex : -1;
			if (l_SelectedIndex < 0 && !ListOnly) l_Combo.Text = l_Text;
			l_Showing = false;
		}

		void Properties_Changed(object sender, EventArgs e) { ShowItems(); }

		void Combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (l_Showing || l_Combo.SelectedIndex < 0) return;
			SetValue(l_Combo.SelectedIndex, ItemText(l_Combo.SelectedIndex), false);
		}

		void Combo_TextChanged(object sender, EventArgs e)
		{
			if (l_Showing || ListOnly) return;
			SetValue(IndexOfText(l_Combo.Text), l_Combo.Text, false);
		}
	}

	// A list-only combo showing each item's image; Text is the picked item's Description.
	public class ImageComboBoxEdit : ComboBoxEdit
	{
		public ImageComboBoxEdit() : base(new RepositoryItemImageComboBox()) { }

		public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)l_Properties; } }

		internal override int ItemCount { get { return Properties.Items.Count; } }
		internal override string ItemText(int aIndex) { return Properties.Items[aIndex].ToString(); }
		internal override bool ListOnly { get { return true; } }
		internal override void FillList() { Properties.SetUpList(l_Combo); }
	}
}
