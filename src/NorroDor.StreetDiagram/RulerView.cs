/*
 * Draws a dimension line across the full route width, with a cross at each boundary and each span
 * labelled with its size in display units. Spans run left to right: left building depth, left
 * building offset, every section width, right building offset and right building depth. xs holds
 * the pixel start of the current span and xsum its pixel length. Both are passed to the label
 * before xs moves on to the next boundary.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using NorroDor.DataStructures;

namespace NorroDor.StreetDiagram
{
    class RulerView
    {
        Font FontMedium, FontSmall;

        Pen aPen1;

        public bool ShowText = true;
        /// <summary>
        /// Numeric format for every span label; StreetDiagram.DrawingLabelFormat writes straight
        /// into it.
        /// </summary>
        public string DrawingLabelFormat = "0.##";

        public RulerView()
        {
            FontMedium = new Font("Microsoft Sans Serif", 8.25F);
            FontSmall = new Font("Microsoft Sans Serif", 7F);

            aPen1 = new Pen(Color.Black, 1F);
        }

        public void Draw(Graphics g, Rectangle DrawingRectangle, RouteData aRoute, double Scale, double ConversionFactor)
        {
            // h, a quarter of the band height, and h2, half of that, set the cross size. Labels
            // sit at 60% of the height, just below the centre line yc.
            int h = DrawingRectangle.Height / 4;
            int h2 = h / 2;
            int yc = DrawingRectangle.Y + DrawingRectangle.Height / 2;
            int yl = DrawingRectangle.Y + 6 * DrawingRectangle.Height / 10;

            int xs = DrawingRectangle.X;
            int xsum = 0;
            double s = 0;

            Font DisplayFont = FontSmall;

            g.DrawLine(aPen1, DrawingRectangle.Left, yc, DrawingRectangle.Right, yc);

            // Left building depth and level of setback
            xsum = (int)(aRoute.LeftBuildingDepth * Scale);
            s = ConversionFactor * aRoute.LeftBuildingDepth;
            if (ShowText)
            {
                Utils.DrawText(g, DisplayFont, s.ToString(DrawingLabelFormat), xs, xsum, yl);
            }
            // Boundary positions come from the cumulative route distance rather than from adding
            // rounded pixel lengths, so rounding errors do not build up across many spans.
            xs = (int)(aRoute.LeftBuildingDepth * Scale) + DrawingRectangle.Left;
            Utils.AddCross(g, xs, yc, h2, h, 1);
            xsum = (int)(aRoute.LeftBuildingOffset * Scale);
            s = ConversionFactor * aRoute.LeftBuildingOffset;
            if (ShowText)
            {
                Utils.DrawText(g, DisplayFont, s.ToString(DrawingLabelFormat), xs, xsum, yl);
            }
            xs = (int)((aRoute.LeftBuildingOffset + aRoute.LeftBuildingDepth) * Scale) + DrawingRectangle.Left;
            Utils.AddCross(g, xs, yc, h2, h, 1);

            // Route sections widths measures
            for (int i = 0; i <= aRoute.Count - 1; i++)
            {
                xsum = (int)(aRoute[i].Width * Scale);
                s = ConversionFactor * aRoute[i].Width;
                if (ShowText)
                {
                    Utils.DrawText(g, DisplayFont, s.ToString(DrawingLabelFormat), xs, xsum, yl);
                }

                // XBarRight gives the section's right edge in route units. With Scale 10 and an
                // edge at 7.5, the cross lands 75 pixels right of the rectangle's left side.
                xs = (int)(aRoute.XBarRight(i) * Scale) + DrawingRectangle.Left;
                Utils.AddCross(g, xs, yc, h2, h, 1);
            }
            xsum = (int)(aRoute.RightBuildingOffset * Scale);
            s = ConversionFactor * aRoute.RightBuildingOffset;
            if (ShowText)
            {
                Utils.DrawText(g, DisplayFont, s.ToString(DrawingLabelFormat), xs, xsum, yl);
            }
            
            // Right-hand building offset and depth,
            xs = (int)((aRoute.XBarRight(aRoute.Count - 1) + aRoute.RightBuildingOffset) * Scale) + DrawingRectangle.Left;
            Utils.AddCross(g, xs, yc, h2, h, 1);
            xsum = (int)(aRoute.RightBuildingDepth * Scale);
            s = ConversionFactor * aRoute.RightBuildingDepth;
            if (ShowText)
            {
                Utils.DrawText(g, DisplayFont, s.ToString(DrawingLabelFormat), xs, xsum, yl);
            }
        }
    }
}
