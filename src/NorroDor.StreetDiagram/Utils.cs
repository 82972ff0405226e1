/*
 * Static drawing and text helpers shared by the diagram views. They convert a bearing to a compass
 * label, trace break and cross marks, and centre a label in a slot only when it fits.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NorroDor.StreetDiagram
{
    public class Utils
    {
        /// <summary>
        /// The decimal and int overloads convert to double and forward to the double version.
        /// </summary>
        public static string GetStringFromOrientation(decimal Orientation)
        {
            return Utils.GetStringFromOrientation((double)Orientation);
        }
        public static string GetStringFromOrientation(int Orientation)
        {
            return Utils.GetStringFromOrientation((double)Orientation);
        }

        public static string GetStringFromOrientation(double Orientation)
        {
            // Wraps the angle into the range 0 to 360 using floor, so negatives wrap upward. For
            // example, -10 becomes 350, which falls in the final 360 band and gives "N". Because
            // the checks run in order, a value exactly on a band edge, such as 22.5, takes the
            // earlier label.
            double Faux = Orientation - (Math.Floor(Orientation / 360) * 360);

            if (Math.Abs(Faux) <= 22.5) return "N";
            if (Math.Abs(Faux - 45) <= 22.5) return "NE";
            if (Math.Abs(Faux - 90) <= 22.5) return "E";
            if (Math.Abs(Faux - 135) <= 22.5) return "SE";
            if (Math.Abs(Faux - 180) <= 22.5) return "S";
            if (Math.Abs(Faux - 225) <= 22.5) return "SW";
            if (Math.Abs(Faux - 270) <= 22.5) return "W";
            if (Math.Abs(Faux - 315) <= 22.5) return "NW";
            if (Math.Abs(Faux - 360) <= 22.5) return "N"; // Not Required

            return "N"; // Never reached
        }

        /// <summary>
        /// Adds a three-segment zigzag to gPath: half the length slanting out, a jump across the
        /// full Width, then back to the line at the far end. Integer halves truncate, so for
        /// example Length 7 turns at 3.
        /// </summary>
        public static void AddSquiggle(GraphicsPath gPath, int X, int Y, int Length, int Width, int PenWidth, Boolean isHorizontal)
        {

            if (isHorizontal)
            {
                gPath.AddLine(X, Y, X + Length / 2, Y + Width / 2);
                gPath.AddLine(X + Length / 2, Y + Width / 2, X + Length / 2, Y - Width / 2);
                gPath.AddLine(X + Length / 2, Y - Width / 2, X + Length, Y);
            }
            else
            {
                // Vertical form: the same zigzag, turned to run downward from (X, Y).
                gPath.AddLine(X, Y, X - Width / 2, Y + Length / 2);
                gPath.AddLine(X - Width / 2, Y + Length / 2, X + Width / 2, Y + Length / 2);
                gPath.AddLine(X + Width / 2, Y + Length / 2, X, Y + Length);
            }
        }

        /// <summary>
        /// Builds the zigzag in a temporary path and strokes it with a black pen of PenWidth. Both
        /// the path and the pen are disposed afterwards.
        /// </summary>
        public static void AddSquiggle(Graphics g, int X, int Y, int Length, int Width, int PenWidth, Boolean isHorizontal)
        {

            GraphicsPath gPath = new GraphicsPath();

            AddSquiggle(gPath, X, Y, Length, Width, PenWidth, isHorizontal);
           
            using (Pen aPen = new Pen(Color.Black, PenWidth))
                g.DrawPath(aPen, gPath);
            gPath.Dispose();
            
            
        }


        /// <summary>
        /// Draws a vertical stroke of full Height through (X, Y) and a diagonal spanning the full
        /// Width and two thirds of the Height. For example, with Height 12 the stroke runs from Y-6
        /// to Y+6 and the diagonal from Y-4 to Y+4.
        /// </summary>
        public static void AddCross(Graphics g, int X, int Y, int Width, int Height, int PenWidth)
        {
            Pen aPen = new Pen(Color.Black, PenWidth);

            g.DrawLine(aPen, X, Y - Height / 2, X, Y + Height / 2);
            g.DrawLine(aPen, X + Width / 2, Y - Height / 3, X - Width / 2, Y + Height / 3);

            aPen.Dispose();

        }

        
        /// <summary>
        /// Centres val horizontally in the slot from X to X+DX, keeping Y as the top of the text.
        /// For example, with DX 50 and a measured width of 30, the text starts at X+10. A text that
        /// needs more than DX-2 pixels is skipped entirely rather than clipped.
        /// </summary>
        public static void DrawText(Graphics g, System.Drawing.Font aFont, string val, int X, int DX, int Y)
        {
            int FontWidth = (int)Math.Ceiling(g.MeasureString(val, aFont).Width);

            if (FontWidth + 2 > DX)
                return;  // We can't put text there without extending it onto the Frame or another section

            g.DrawString(val, aFont, Brushes.Black, X + ((DX - FontWidth) / 2), Y);
        }

    }


}
