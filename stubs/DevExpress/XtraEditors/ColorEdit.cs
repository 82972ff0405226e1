// Stand-in for DevExpress (not the maker's code): the colour editor, written from the NorroDor files that
// use it. See README.md.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// This stub wraps a System.Windows.Forms drop-down list of fixed swatches, and "More
	/// colours..." opens the system ColorDialog, unlike the DevExpress ColorEdit, which opens its
	/// own popup palette.
	/// </summary>
	public class ColorEdit : Control
	{
		readonly ColorComboBox l_Combo = new ColorComboBox();

		public ColorEdit()
		{
			Properties = new RepositoryItemColorEdit();
			l_Combo.Dock = DockStyle.Fill;
			l_Combo.ColorPicked += (sender, e) => OnColorChanged();
			Controls.Add(l_Combo);
		}

		public RepositoryItemColorEdit Properties { get; }

		public event EventHandler ColorChanged;

		public Color Color
		{
			get { return l_Combo.Color; }
			set
			{
				if (value == l_Combo.Color) return;
				l_Combo.Color = value;
				OnColorChanged();
			}
		}

		// A Color sets the colour.
		public object EditValue
		{
			get { return Color; }
			set { Color = value is Color ? (Color)value : Color.Empty; }
		}

		void OnColorChanged() { ColorChanged?.Invoke(this, EventArgs.Empty); }
	}

	// A list of colour swatches plus the current colour and "More colours..." (a ColorDialog).
	internal class ColorComboBox : ComboBox
	{
		static readonly Color[] s_Palette =
		{
			Color.Black, Color.DimGray, Color.Gray, Color.Silver, Color.White, Color.Maroon, Color.Red, Color.Orange,
			Color.Gold, Color.Yellow, Color.Olive, Color.Green, Color.LimeGreen, Color.Teal, Color.Cyan, Color.Navy,
			Color.Blue, Color.Purple, Color.Magenta, Color.SaddleBrown, Color.Tan
		};
		const string MoreColours = "More colours...";

		bool l_HasCustom;
		bool l_Setting;
		int l_LastIndex = -1;

		// Raised when the user picks a colour.
		internal event EventHandler ColorPicked;

		internal ColorComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			DrawMode = DrawMode.OwnerDrawFixed;
			foreach (Color colour in s_Palette) Items.Add(colour);
			Items.Add(MoreColours);
		}

		internal static string ColorName(Color aColor)
		{
			if (aColor.IsEmpty) return "";
			return aColor.IsNamedColor ? aColor.Name : aColor.R + ", " + aColor.G + ", " + aColor.B;
		}

		internal Color Color
		{
			get
			{
				var index = SelectedItem is string ? l_LastIndex : SelectedIndex;
				return index >= 0 ? (Color)Items[index] : Color.Empty;
			}
			set
			{
				l_Setting = true;
				var index = Items.IndexOf(value);
				if (index < 0 && !value.IsEmpty)
				{
					if (l_HasCustom) Items[0] = value; else Items.Insert(0, value);
					l_HasCustom = true;
					index = 0;
				}
				SelectedIndex = index;
				l_LastIndex = index;
				l_Setting = false;
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (!l_Setting && SelectedIndex == l_LastIndex) return;
			if (!l_Setting && SelectedItem is string)
			{
				using (var dialog = new ColorDialog { Color = l_LastIndex >= 0 ? (Color)Items[l_LastIndex] : Color.Black, FullOpen = true })
				{
					if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
					{
						Color = dialog.Color;
						ColorPicked?.Invoke(this, EventArgs.Empty);
					}
					else
					{
						Color = l_LastIndex >= 0 ? (Color)Items[l_LastIndex] : Color.Empty;
					}
				}
				return;
			}
			l_LastIndex = SelectedIndex;
			base.OnSelectedIndexChanged(e);
			if (!l_Setting) ColorPicked?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				var item = Items[e.Index];
				var x = e.Bounds.Left + 2;
				if (item is Color)
				{
					var swatch = new Rectangle(x, e.Bounds.Top + 2, 24, e.Bounds.Height - 5);
					using (var brush = new SolidBrush((Color)item)) e.Graphics.FillRectangle(brush, swatch);
					e.Graphics.DrawRectangle(Pens.Black, swatch);
					x = swatch.Right + 4;
				}
				var text = item is Color ? ColorName((Color)item) : item.ToString();
				var textBounds = new Rectangle(x, e.Bounds.Top, Math.Max(0, e.Bounds.Right - x), e.Bounds.Height);
				TextRenderer.DrawText(e.Graphics, text, e.Font, textBounds, e.ForeColor,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
			}
			e.DrawFocusRectangle();
		}
	}
}
