// Stand-in for DevExpress (not the maker's code): SVG images, drawn by the served Svg package. See README.md.
using System;
using System.Drawing;
using System.IO;
using DevExpress.Utils.Design;

namespace DevExpress.Utils.Design
{
	public interface ISvgPaletteProvider { }
}

namespace DevExpress.Utils.Svg
{
	public class SvgImage
	{
		internal global::Svg.SvgDocument Document;

		public double Width { get; internal set; }
		public double Height { get; internal set; }

		public static SvgImage FromStream(Stream aStream)
		{
			var document = global::Svg.SvgDocument.Open<global::Svg.SvgDocument>(aStream);
			return new SvgImage { Document = document, Width = document.Width.Value, Height = document.Height.Value };
		}
	}

	public class SvgBitmap
	{
		public SvgImage SvgImage { get; private set; }

		public static SvgBitmap FromStream(Stream aStream)
		{
			return new SvgBitmap { SvgImage = SvgImage.FromStream(aStream) };
		}

		public Image RenderToGraphics(Graphics g, ISvgPaletteProvider palette, double scale, DefaultBoolean antiAlias)
		{
			var state = g.Save();
			g.ScaleTransform((float)scale, (float)scale);
			lock (SvgImage.Document) // the street is drawn by the diagram's thread and, for copies and prints, by the UI thread
				SvgImage.Document.Draw(g);
			g.Restore(state);
			return null;
		}
	}
}
