// Stand-in for DevExpress (not the maker's code): the radio button group, written from the NorroDor files
// that use it. See README.md.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	// Draws Properties.Items in Properties.Columns columns. A click or key raises Properties.Click / KeyDown
	// first and then changes SelectedIndex (callers read the old selection in those handlers).
	public class RadioGroup : Control
	{
		const int GlyphSize = 13;
		int l_SelectedIndex = -1;

		public RadioGroup()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
				| ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
			Properties = new RepositoryItemRadioGroup();
			Properties.Changed += (sender, e) => Invalidate();
		}

		public RepositoryItemRadioGroup Properties { get; }

		public event EventHandler SelectedIndexChanged;

		public int SelectedIndex
		{
			get { return l_SelectedIndex; }
			set
			{
				var index = value >= 0 && value < Properties.Items.Count ? value : -1;
				if (index == l_SelectedIndex) return;
				l_SelectedIndex = index;
				Invalidate();
				SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		Rectangle ItemBounds(int aIndex)
		{
			var count = Properties.Items.Count;
			var columns = Properties.Columns > 0 ? Math.Min(Properties.Columns, count) : count;
			var rows = (count + columns - 1) / columns;
			var width = ClientSize.Width / columns;
			var height = ClientSize.Height / rows;
			return new Rectangle(aIndex % columns * width, aIndex / columns * height, width, height);
		}

		int ItemAt(Point aPoint)
		{
			for (var i = 0; i < Properties.Items.Count; i++)
			{
				if (ItemBounds(i).Contains(aPoint)) return i;
			}
			return -1;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (var i = 0; i < Properties.Items.Count; i++)
			{
				var bounds = ItemBounds(i);
				var glyph = new Rectangle(bounds.Left + 2, bounds.Top + (bounds.Height - GlyphSize) / 2, GlyphSize, GlyphSize);
				var state = (i == l_SelectedIndex ? ButtonState.Checked : ButtonState.Normal) | (Enabled ? 0 : ButtonState.Inactive);
				// This stub draws the plain Windows radio glyph through ControlPaint, in the
				// current state. DevExpress paints the glyph with its own skin and look-and-feel.
				ControlPaint.DrawRadioButton(e.Graphics, glyph, state);
				var text = new Rectangle(glyph.Right + 4, bounds.Top, Math.Max(0, bounds.Right - glyph.Right - 4), bounds.Height);
				TextRenderer.DrawText(e.Graphics, Properties.Items[i].Description, Font, text, Enabled ? ForeColor : SystemColors.GrayText,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
				if (Focused && i == Math.Max(l_SelectedIndex, 0))
				{
					var size = TextRenderer.MeasureText(Properties.Items[i].Description, Font);
					ControlPaint.DrawFocusRectangle(e.Graphics, new Rectangle(text.Left, text.Top + (text.Height - size.Height) / 2, Math.Min(size.Width, text.Width), size.Height));
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			var index = ItemAt(e.Location);
			if (index < 0) return;
			Properties.RaiseClick(this, e);
			SelectedIndex = index;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down: return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			Properties.RaiseKeyDown(this, e);
			if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up) SelectedIndex = Math.Max(l_SelectedIndex - 1, 0);
			if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down) SelectedIndex = Math.Min(l_SelectedIndex + 1, Properties.Items.Count - 1);
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
		protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }
	}
}
