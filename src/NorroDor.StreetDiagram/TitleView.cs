/*
 * Draws a route's heading block at the top of a given rectangle: an optional bold centred name,
 * then the left and right building names, then the compass directions each side faces. Rows stack
 * downward through a running y offset, and each row advances it by its text height plus one pixel.
 * A paired row is skipped, taking no space, when its two strings don't fit side by side.
 */
using System;
using System.Linq;

using System.Drawing;

using NorroDor.DataStructures;

namespace NorroDor.StreetDiagram
{
    class TitleView
    {
        private Pen aPen;
        private Pen aPen1;

        private Font FontMedium;
        private Font FontSmall;

        public bool Visible = true;
        public bool DrawTitle = true;
        public bool DrawBuildingTitles = true;
        public bool DrawBuildingOrientation = true;

        public TitleView()
        {
            aPen = new Pen(Color.Black, 2);
            aPen1 = new Pen(Color.Black, 1);
            // The fonts are created once and reused on every call.
            FontMedium = new Font("Microsoft Sans Serif", 8.25f);
            FontSmall = new Font("Microsoft Sans Serif", 7f);
        }

        public void Draw(RouteData route, Graphics g, Rectangle drawingRectangle)
        {
            string sLeftStr;
            string sRightStr;
            int yOff = drawingRectangle.Top;

            SizeF sizeLeft;
            SizeF sizeRight;

            // Rectangles narrower than 200 pixels switch to the 7 point font. For example, a width
            // of 150 uses FontSmall, while a width of 200 keeps FontMedium.
            Font descrFont = FontMedium;
            
            if (drawingRectangle.Width < 200)
                descrFont = FontSmall;

            // The bold variant is built on each call from the chosen font and disposed at the end
            // of Draw.
            Font ftBold = new Font(descrFont.FontFamily, descrFont.Size, FontStyle.Bold);
            
            if (DrawTitle)
            {
                sizeLeft = g.MeasureString(route.Name, ftBold);
                // Centres the name. For X 10, width 300 and a text width of 100, x = 10 + 150 - 50
                // = 110.
                g.DrawString(route.Name, ftBold, Brushes.Black, (int)(drawingRectangle.X + drawingRectangle.Width / 2d - sizeLeft.Width / 2d), yOff);
                yOff += (int)sizeLeft.Height + 1;
            }
            
            if (DrawBuildingTitles)
            {
                sizeLeft = g.MeasureString(route.LeftBuildingName, descrFont);
                sizeRight = g.MeasureString(route.RightBuildingName, descrFont);
                // The fit test is strict. With width 300, names of 140 and 160 pixels add up to
                // exactly 300, so the row is skipped.
                if ((sizeLeft.Width + sizeRight.Width) < drawingRectangle.Width)
                {
                    g.DrawString(route.LeftBuildingName, descrFont, Brushes.Black, drawingRectangle.Left, yOff);
                    g.DrawString(route.RightBuildingName, descrFont, Brushes.Black, drawingRectangle.Right - sizeRight.Width, yOff);
                    yOff += 1 + (int)Math.Max(sizeLeft.Height, sizeRight.Height);
                }
            }

            if (DrawBuildingOrientation)
            {
                // Each side faces 90 degrees from the route orientation. For orientation 0, the
                // left text comes from -90 and the right text from 90.
                sLeftStr = Utils.GetStringFromOrientation(route.Orientation - 90);
                sRightStr = Utils.GetStringFromOrientation(route.Orientation + 90);
                sizeLeft = g.MeasureString(sLeftStr, descrFont);
                sizeRight = g.MeasureString(sRightStr, descrFont);
                if ((sizeLeft.Width + sizeRight.Width) < drawingRectangle.Width)
                {
                    g.DrawString(sLeftStr, descrFont, Brushes.Black, drawingRectangle.Left, yOff);
                    // The right-hand direction sits 5 pixels further in from the edge than the
                    // building name above it.
                    g.DrawString(sRightStr, descrFont, Brushes.Black, drawingRectangle.Right - sizeRight.Width -5 , yOff);
                    yOff += 1 + (int)Math.Max(sizeLeft.Height, sizeRight.Height);
                }
            }
            
            ftBold.Dispose();

        }
    }
}
