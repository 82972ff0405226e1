/*
 * Wraps one embedded SVG resource and draws it on a GDI+ Graphics, scaled and anchored at its
 * bottom-centre point.
 */
using System.Reflection;
using DevExpress.Utils.Design;
using DevExpress.Utils.Svg;
using DevExpress.Utils;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace NorroDor.StreetDiagram.Images
{
    public class SVGImageWrapper
    {
        /// <summary>
        /// Prefix of the manifest resource name, to which the file name is appended.
        /// </summary>
        const string imagePath = "NorroDor.StreetDiagram.Images.";
        SvgBitmap svgBitmap = null;
        /// <summary>
        /// Fixed per-image factor, multiplied by the caller's scale on every Draw.
        /// </summary>
        double svgScale = 1.0f;

        public SVGImageWrapper(string svgFileName, double svgScale)
        {
            svgBitmap = SvgBitmap.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(imagePath + svgFileName));
            this.svgScale = svgScale;
        }

        /// <summary>
        /// (xBase, yBase) is where the bottom-centre of the image lands. For example, a 100×200 SVG
        /// with svgScale 0.011 and scale 50 gives imageScale 0.55 and a size of 55×110. With xBase
        /// 300, x = (int)272.5 = 272 and y = yBase - 110.
        /// </summary>
        public void Draw(Graphics g, int xBase, int yBase, double scale)
        {
            if (svgBitmap == null) return;

            var imageScale = svgScale * scale;

            var width = svgBitmap.SvgImage.Width * imageScale;
            var height = svgBitmap.SvgImage.Height * imageScale;

            var x = (int)(xBase - width * 0.5);
            var y = (int)(yBase - height);

            // The original transform is kept so it can be restored after rendering. Without that,
            // the translation would shift everything drawn later on g.
            var m = g.Transform;
            var m2 = g.Transform;
            m2.Translate(x, y);
            g.Transform = m2;
            svgBitmap.RenderToGraphics(g, (ISvgPaletteProvider)null, imageScale, DefaultBoolean.Default);
            g.Transform = m;
            m.Dispose();
            m2.Dispose();
        }
    }
}
