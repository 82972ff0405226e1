// Stand-in for DevExpress (not the maker's code): editor items, buttons and style enums of
// DevExpress.XtraEditors.Controls, written from the NorroDor files that use them. See README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Combo }

	public enum TextEditStyles { Standard, DisableTextEditor }

	public enum BorderStyles { Default, NoBorder }

	// A drop-down button of an editor; the stand-in's editors draw their own.
	public class EditorButton
	{
		public EditorButton(ButtonPredefines aKind) { }
	}

	public class RadioGroupItem
	{
		string l_Description;
		internal RepositoryItem l_Owner;

		public RadioGroupItem(object aValue, string aDescription)
		{
			l_Description = aDescription;
		}

		// The label shown next to the radio button; changing it repaints the group.
		public string Description
		{
			get { return l_Description; }
			set
			{
				l_Description = value;
				if (l_Owner != null) l_Owner.RaiseChanged();
			}
		}
	}

	public class ImageComboBoxItem
	{
		internal readonly string l_Description;
		internal readonly int l_ImageIndex;

		public ImageComboBoxItem(string aDescription, int aImageIndex)
		{
			l_Description = aDescription;
			l_ImageIndex = aImageIndex;
		}

		// Lists show the Description.
		public override string ToString() { return l_Description; }
	}

	// The item lists of the editors' Properties (Items, Buttons); every change updates the editor.
	public class EditorItemCollection<T>
	{
		internal readonly List<T> l_List = new List<T>();
		readonly RepositoryItem l_Owner;

		internal EditorItemCollection(RepositoryItem aOwner)
		{
			l_Owner = aOwner;
		}

		public int Count { get { return l_List.Count; } }

		public T this[int aIndex] { get { return l_List[aIndex]; } }

		public void Add(T aItem)
		{
			var radioItem = aItem as RadioGroupItem;
			if (radioItem != null) radioItem.l_Owner = l_Owner;
			l_List.Add(aItem);
			l_Owner.RaiseChanged();
		}

		public void AddRange(ICollection aItems)
		{
			l_Owner.BeginChange();
			foreach (object item in aItems) Add((T)item);
			l_Owner.EndChange();
		}

		public void RemoveAt(int aIndex)
		{
			l_List.RemoveAt(aIndex);
			l_Owner.RaiseChanged();
		}

		public void Clear()
		{
			l_List.Clear();
			l_Owner.RaiseChanged();
		}
	}
}
