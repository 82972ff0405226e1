/*
 * Draws outline figures (cars, buses, pedestrians and trees) onto a caller-supplied GDI+ Graphics,
 * each from hard-coded coordinate tables multiplied by a scale factor in pixels per unit. The
 * side-view and person methods take a base point. They subtract fixed offsets to get a frame
 * origin, then add (int)(factor * Scale) to that origin for every vertex, so the figure's bottom
 * sits near the base point's y with its middle near the base point's x. The two top-view vehicle
 * methods centre the figure on a middle point and mirror it vertically when isAway is false. The
 * two tree methods turn their point tables into GraphicsPath polygons sized from RouteSectionData,
 * fill them with its colours when shading is requested, and then outline them. No method keeps
 * state between calls, so calls can be made in any order.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;


namespace NorroDor.StreetDiagram
{
    /// <summary>
    /// Has only static methods and no fields, so nothing is shared between calls. Each method draws
    /// with the Graphics and Pen it is handed and never disposes them; the tree methods create
    /// their own brushes and paths and dispose those before returning.
    /// </summary>
    class Objects
    {
        /// <summary>
        /// Rear-view car: local x runs from 0.14 to 1.95 and local y from 0 to 1.51, in units of
        /// Scale, with y growing downward as GDI+ does. A Scale of zero puts every endpoint on
        /// (Xbase, Ybase), so nothing visible is drawn; a negative Scale mirrors the figure through
        /// the base point.
        /// </summary>
        public static void DrawCarBack(System.Drawing.Graphics g, System.Drawing.Pen aPen, int Xbase, int Ybase, double Scale)
        {
            int Xcenter;
            int YlowestPoint;

            // Despite its name, Xcenter is the left edge of the local frame, and YlowestPoint is
            // its top (smallest screen y). Subtracting 1.05 units places local x 1.05, about the
            // middle of 0.14..1.95, on Xbase, and subtracting 1.51 units places the lowest drawn
            // local y on Ybase. Example: Scale 10, Xbase 100, Ybase 100 gives Xcenter 100 - 10 =
            // 90 (10.5 truncated) and YlowestPoint 100 - 15 = 85 (15.1 truncated).
            Xcenter = Xbase - (int)(1.05 * Scale);
            YlowestPoint = Ybase - (int)(1.51 * Scale);

            // Each endpoint is computed as (int)(factor * Scale) plus the frame origin, and the
            // cast truncates toward zero, so a point can land up to one pixel short of the exact
            // product. Consecutive segments repeat the same factors at the shared point, so they
            // meet on the same pixel. With the example frame this first segment runs at x 91 (1.7
            // truncated to 1) from y 93 (8.9 truncated) up to y 91. Together with the next four
            // calls it forms an open upper outline, rising from local y 0.89 to a flat top at y 0
            // and dropping back down on the right.
            g.DrawLine(aPen, (int)(0.17 * Scale) + Xcenter, (int)(0.89 * Scale) + YlowestPoint, (int)(0.17 * Scale) + Xcenter, (int)(0.6 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.17 * Scale) + Xcenter, (int)(0.6 * Scale) + YlowestPoint, (int)(0.37 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.37 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint, (int)(1.72 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.72 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint, (int)(1.92 * Scale) + Xcenter, (int)(0.6 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.92 * Scale) + Xcenter, (int)(0.6 * Scale) + YlowestPoint, (int)(1.92 * Scale) + Xcenter, (int)(0.89 * Scale) + YlowestPoint);
            // Four segments close a quadrilateral between local y 0.89 and 1.22. Its top edge, at
            // 0.14..1.95, is slightly wider than the upper outline's base at 0.17..1.92.
            g.DrawLine(aPen, (int)(0.14 * Scale) + Xcenter, (int)(0.89 * Scale) + YlowestPoint, (int)(1.95 * Scale) + Xcenter, (int)(0.89 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.95 * Scale) + Xcenter, (int)(0.89 * Scale) + YlowestPoint, (int)(1.91 * Scale) + Xcenter, (int)(1.22 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.91 * Scale) + Xcenter, (int)(1.22 * Scale) + YlowestPoint, (int)(0.18 * Scale) + Xcenter, (int)(1.22 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.18 * Scale) + Xcenter, (int)(1.22 * Scale) + YlowestPoint, (int)(0.14 * Scale) + Xcenter, (int)(0.89 * Scale) + YlowestPoint);
            // This and the next five calls draw two three-sided shapes hanging from y 1.22 to y
            // 1.51, one on the left and one on the right. They are the only strokes that reach
            // 1.51, so they are what touches Ybase.
            g.DrawLine(aPen, (int)(0.21 * Scale) + Xcenter, (int)(1.22 * Scale) + YlowestPoint, (int)(0.24 * Scale) + Xcenter, (int)(1.51 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.24 * Scale) + Xcenter, (int)(1.51 * Scale) + YlowestPoint, (int)(0.45 * Scale) + Xcenter, (int)(1.51 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.45 * Scale) + Xcenter, (int)(1.51 * Scale) + YlowestPoint, (int)(0.45 * Scale) + Xcenter, (int)(1.22 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.64 * Scale) + Xcenter, (int)(1.22 * Scale) + YlowestPoint, (int)(1.64 * Scale) + Xcenter, (int)(1.51 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.64 * Scale) + Xcenter, (int)(1.51 * Scale) + YlowestPoint, (int)(1.85 * Scale) + Xcenter, (int)(1.51 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.85 * Scale) + Xcenter, (int)(1.51 * Scale) + YlowestPoint, (int)(1.88 * Scale) + Xcenter, (int)(1.22 * Scale) + YlowestPoint);
            // Closed quadrilateral inset about 0.03 to 0.09 units inside the upper outline,
            // spanning local y 0.03 to 0.53.
            g.DrawLine(aPen, (int)(0.26 * Scale) + Xcenter, (int)(0.53 * Scale) + YlowestPoint, (int)(0.42 * Scale) + Xcenter, (int)(0.03 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.42 * Scale) + Xcenter, (int)(0.03 * Scale) + YlowestPoint, (int)(1.67 * Scale) + Xcenter, (int)(0.03 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.67 * Scale) + Xcenter, (int)(0.03 * Scale) + YlowestPoint, (int)(1.83 * Scale) + Xcenter, (int)(0.53 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.83 * Scale) + Xcenter, (int)(0.53 * Scale) + YlowestPoint, (int)(0.26 * Scale) + Xcenter, (int)(0.53 * Scale) + YlowestPoint);
            // DrawRectangle takes a corner plus width and height, so only the corner terms get the
            // frame origin added. The size terms are plain (int)(factor * Scale).
            g.DrawRectangle(aPen, (int)(0.68 * Scale) + Xcenter, (int)(0.67 * Scale) + YlowestPoint, (int)(0.73 * Scale), (int)(0.16 * Scale));
            // This and the next seven calls draw two closed quadrilaterals near the left and right
            // edges, between local y 0.62 and 0.85. The right one mirrors the left about x of
            // roughly 1.05.
            g.DrawLine(aPen, (int)(0.21 * Scale) + Xcenter, (int)(0.85 * Scale) + YlowestPoint, (int)(0.24 * Scale) + Xcenter, (int)(0.62 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.24 * Scale) + Xcenter, (int)(0.62 * Scale) + YlowestPoint, (int)(0.46 * Scale) + Xcenter, (int)(0.66 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.46 * Scale) + Xcenter, (int)(0.66 * Scale) + YlowestPoint, (int)(0.53 * Scale) + Xcenter, (int)(0.85 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.53 * Scale) + Xcenter, (int)(0.85 * Scale) + YlowestPoint, (int)(0.21 * Scale) + Xcenter, (int)(0.85 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.56 * Scale) + Xcenter, (int)(0.85 * Scale) + YlowestPoint, (int)(1.63 * Scale) + Xcenter, (int)(0.66 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.63 * Scale) + Xcenter, (int)(0.66 * Scale) + YlowestPoint, (int)(1.85 * Scale) + Xcenter, (int)(0.62 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.85 * Scale) + Xcenter, (int)(0.62 * Scale) + YlowestPoint, (int)(1.88 * Scale) + Xcenter, (int)(0.85 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.88 * Scale) + Xcenter, (int)(0.85 * Scale) + YlowestPoint, (int)(1.56 * Scale) + Xcenter, (int)(0.85 * Scale) + YlowestPoint);
        }

        //////////////////////////////////////////////////////////////////////////
        public static void DrawCarFront(System.Drawing.Graphics g, System.Drawing.Pen aPen, int Xbase, int Ybase, double Scale)
        {
            // Front-view car: the frame origin is computed the same way as for the rear view, but
            // with its own offsets.
            int Xcenter;
            int YlowestPoint;

            // The widest strokes are the two side flaps at local x 0 and 2.15, whose midpoint
            // 1.075 rounds to the 1.08 offset, so Xbase sits at the figure's horizontal middle.
            // The lowest strokes reach local y 1.52, which equals the vertical offset, so they
            // land on Ybase. Example: Scale 10, Xbase 100 gives Xcenter 100 - 10 = 90 (10.8
            // truncated).
            Xcenter = Xbase - (int)(1.08 * Scale);
            YlowestPoint = Ybase - (int)(1.52 * Scale);

            // Six segments close the upper loop: (0.21,0.56) up to (0.37,0), across the top to
            // (1.78,0), down to (1.94,0.56), then down to about y 1 and back along the bottom edge
            // to the start.
            g.DrawLine(aPen, (int)(0.21 * Scale) + Xcenter, (int)(0.56 * Scale) + YlowestPoint, (int)(0.37 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.37 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint, (int)(1.78 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.78 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint, (int)(1.94 * Scale) + Xcenter, (int)(0.56 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.94 * Scale) + Xcenter, (int)(0.56 * Scale) + YlowestPoint, (int)(1.93 * Scale) + Xcenter, (int)(0.99 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.93 * Scale) + Xcenter, (int)(0.99 * Scale) + YlowestPoint, (int)(0.22 * Scale) + Xcenter, (int)(1 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.22 * Scale) + Xcenter, (int)(1 * Scale) + YlowestPoint, (int)(0.21 * Scale) + Xcenter, (int)(0.56 * Scale) + YlowestPoint);
            // Second closed loop inset a few hundredths of a unit inside the first. Its lower edge
            // is a shallow V that rises to y 0.48 in the middle and reaches y 0.57 at the sides.
            g.DrawLine(aPen, (int)(0.25 * Scale) + Xcenter, (int)(0.57 * Scale) + YlowestPoint, (int)(0.42 * Scale) + Xcenter, (int)(0.03 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.42 * Scale) + Xcenter, (int)(0.03 * Scale) + YlowestPoint, (int)(1.73 * Scale) + Xcenter, (int)(0.03 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.73 * Scale) + Xcenter, (int)(0.03 * Scale) + YlowestPoint, (int)(1.91 * Scale) + Xcenter, (int)(0.57 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.91 * Scale) + Xcenter, (int)(0.57 * Scale) + YlowestPoint, (int)(1.49 * Scale) + Xcenter, (int)(0.48 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.49 * Scale) + Xcenter, (int)(0.48 * Scale) + YlowestPoint, (int)(0.67 * Scale) + Xcenter, (int)(0.48 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.67 * Scale) + Xcenter, (int)(0.48 * Scale) + YlowestPoint, (int)(0.25 * Scale) + Xcenter, (int)(0.57 * Scale) + YlowestPoint);
            // Open three-sided shape: rises from y 1 to a horizontal bar at y 0.75 and drops back
            // to y 1. The following four calls add two short L-shaped strokes at y 0.85, one at
            // each side.
            g.DrawLine(aPen, (int)(0.31 * Scale) + Xcenter, (int)(1 * Scale) + YlowestPoint, (int)(0.27 * Scale) + Xcenter, (int)(0.75 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.27 * Scale) + Xcenter, (int)(0.75 * Scale) + YlowestPoint, (int)(1.88 * Scale) + Xcenter, (int)(0.75 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.88 * Scale) + Xcenter, (int)(0.75 * Scale) + YlowestPoint, (int)(1.84 * Scale) + Xcenter, (int)(1 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.28 * Scale) + Xcenter, (int)(0.85 * Scale) + YlowestPoint, (int)(0.61 * Scale) + Xcenter, (int)(0.85 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.61 * Scale) + Xcenter, (int)(0.85 * Scale) + YlowestPoint, (int)(0.65 * Scale) + Xcenter, (int)(1 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.5 * Scale) + Xcenter, (int)(1 * Scale) + YlowestPoint, (int)(1.54 * Scale) + Xcenter, (int)(0.85 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.55 * Scale) + Xcenter, (int)(0.85 * Scale) + YlowestPoint, (int)(1.87 * Scale) + Xcenter, (int)(0.85 * Scale) + YlowestPoint);
            // Closed quadrilateral between local y 1 and 1.31, crossed by the horizontal line at y
            // 1.2 in the next call and with a rectangle inside from the call after that.
            g.DrawLine(aPen, (int)(0.22 * Scale) + Xcenter, (int)(1 * Scale) + YlowestPoint, (int)(1.93 * Scale) + Xcenter, (int)(1 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.93 * Scale) + Xcenter, (int)(1 * Scale) + YlowestPoint, (int)(1.88 * Scale) + Xcenter, (int)(1.31 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.88 * Scale) + Xcenter, (int)(1.31 * Scale) + YlowestPoint, (int)(0.27 * Scale) + Xcenter, (int)(1.31 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.27 * Scale) + Xcenter, (int)(1.31 * Scale) + YlowestPoint, (int)(0.22 * Scale) + Xcenter, (int)(1 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.24 * Scale) + Xcenter, (int)(1.2 * Scale) + YlowestPoint, (int)(1.89 * Scale) + Xcenter, (int)(1.2 * Scale) + YlowestPoint);
            g.DrawRectangle(aPen, (int)(0.73 * Scale) + Xcenter, (int)(1.03 * Scale) + YlowestPoint, (int)(0.69 * Scale), (int)(0.14 * Scale));
            // Two three-sided shapes, one near each side, hang from y 1.31 down to y 1.52, which
            // is the bottom of the figure.
            g.DrawLine(aPen, (int)(0.29 * Scale) + Xcenter, (int)(1.31 * Scale) + YlowestPoint, (int)(0.29 * Scale) + Xcenter, (int)(1.52 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.29 * Scale) + Xcenter, (int)(1.52 * Scale) + YlowestPoint, (int)(0.51 * Scale) + Xcenter, (int)(1.52 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.51 * Scale) + Xcenter, (int)(1.52 * Scale) + YlowestPoint, (int)(0.51 * Scale) + Xcenter, (int)(1.31 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.64 * Scale) + Xcenter, (int)(1.31 * Scale) + YlowestPoint, (int)(1.64 * Scale) + Xcenter, (int)(1.52 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.64 * Scale) + Xcenter, (int)(1.52 * Scale) + YlowestPoint, (int)(1.86 * Scale) + Xcenter, (int)(1.52 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.86 * Scale) + Xcenter, (int)(1.52 * Scale) + YlowestPoint, (int)(1.86 * Scale) + Xcenter, (int)(1.31 * Scale) + YlowestPoint);
            // This and the next five calls draw two small side flaps reaching out to local x 0 and
            // 2.15, between y 0.43 and 0.57. These are the only points at those extreme x values,
            // so they set the figure's full width.
            g.DrawLine(aPen, (int)(0.2 * Scale) + Xcenter, (int)(0.56 * Scale) + YlowestPoint, (int)(0 * Scale) + Xcenter, (int)(0.56 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0 * Scale) + Xcenter, (int)(0.56 * Scale) + YlowestPoint, (int)(0 * Scale) + Xcenter, (int)(0.44 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0 * Scale) + Xcenter, (int)(0.44 * Scale) + YlowestPoint, (int)(0.23 * Scale) + Xcenter, (int)(0.43 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.95 * Scale) + Xcenter, (int)(0.56 * Scale) + YlowestPoint, (int)(2.15 * Scale) + Xcenter, (int)(0.57 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.15 * Scale) + Xcenter, (int)(0.57 * Scale) + YlowestPoint, (int)(2.15 * Scale) + Xcenter, (int)(0.44 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.15 * Scale) + Xcenter, (int)(0.44 * Scale) + YlowestPoint, (int)(1.91 * Scale) + Xcenter, (int)(0.43 * Scale) + YlowestPoint);
        }

        //////////////////////////////////////////////////////////////////////////

        public static void DrawCarTop(System.Drawing.Graphics g, System.Drawing.Pen aPen, int XMiddle, int YMiddle, double Scale, bool isAway)
        {
            // hScale and vScale convert the table's integer coordinates into units of Scale. X0
            // and Y0 are the table origin, offset from (XMiddle, YMiddle) by half of 1.65 and half
            // of 3.7 units.
            double hScale;
            double vScale;
            int X0, Y0;

            // vScale equals 3.7/212, and 212 is the largest y in the table, so the drawing is 3.7
            // units long, matching the 3.7 used for Y0. hScale equals 1.65/115, matching the 1.65
            // used for X0.
            hScale = 0.014347826086956521;
            vScale = 0.017452830188679245;
            X0 = XMiddle - (int)(Scale * 1.65 * 0.5);
            Y0 = YMiddle - (int)(Scale * 3.7 * 0.5);

            // When isAway is false, vScale is negated and Y0 moves to the other end. Table y 0
            // then lands at the bottom and grows upward, mirroring the drawing top-to-bottom about
            // YMiddle. Example: Scale 20, YMiddle 300 puts table y 0 at 263 when isAway is true
            // and at 337 when it is false. Because (int) truncates toward zero for negative
            // products too, both orientations round toward Y0 and stay symmetric.
            if (!isAway)
            {
                vScale = -vScale;
                Y0 = YMiddle + (int)(Scale * 3.7 * 0.5);
            }

            // Every endpoint is (int)(tableValue * Scale * hScale or vScale) plus X0 or Y0. These
            // first three segments form a small three-sided stroke on the left edge between table
            // y 70 and 74.
            g.DrawLine(aPen, (int)(9 * Scale * hScale) + X0, (int)(73 * Scale * vScale) + Y0, (int)(0 * Scale * hScale) + X0, (int)(74 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(0 * Scale * hScale) + X0, (int)(74 * Scale * vScale) + Y0, (int)(2 * Scale * hScale) + X0, (int)(70 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(2 * Scale * hScale) + X0, (int)(70 * Scale * vScale) + Y0, (int)(9 * Scale * hScale) + X0, (int)(70 * Scale * vScale) + Y0);
            // This segment and the following thirteen form the closed outer outline. It starts at
            // (7,168), climbs through (9,64) to the table's y 0 edge, runs across to x 100..107
            // and down the right side to y 204..212, and returns along the far edge to (7,168).
            g.DrawLine(aPen, (int)(7 * Scale * hScale) + X0, (int)(168 * Scale * vScale) + Y0, (int)(9 * Scale * hScale) + X0, (int)(64 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(9 * Scale * hScale) + X0, (int)(64 * Scale * vScale) + Y0, (int)(14 * Scale * hScale) + X0, (int)(6 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(14 * Scale * hScale) + X0, (int)(6 * Scale * vScale) + Y0, (int)(25 * Scale * hScale) + X0, (int)(2 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(25 * Scale * hScale) + X0, (int)(2 * Scale * vScale) + Y0, (int)(40 * Scale * hScale) + X0, (int)(0 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(40 * Scale * hScale) + X0, (int)(0 * Scale * vScale) + Y0, (int)(74 * Scale * hScale) + X0, (int)(0 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(74 * Scale * hScale) + X0, (int)(0 * Scale * vScale) + Y0, (int)(90 * Scale * hScale) + X0, (int)(2 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(90 * Scale * hScale) + X0, (int)(2 * Scale * vScale) + Y0, (int)(100 * Scale * hScale) + X0, (int)(5 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(100 * Scale * hScale) + X0, (int)(5 * Scale * vScale) + Y0, (int)(105 * Scale * hScale) + X0, (int)(70 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(105 * Scale * hScale) + X0, (int)(70 * Scale * vScale) + Y0, (int)(107 * Scale * hScale) + X0, (int)(167 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(107 * Scale * hScale) + X0, (int)(167 * Scale * vScale) + Y0, (int)(101 * Scale * hScale) + X0, (int)(204 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(101 * Scale * hScale) + X0, (int)(204 * Scale * vScale) + Y0, (int)(88 * Scale * hScale) + X0, (int)(212 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(88 * Scale * hScale) + X0, (int)(212 * Scale * vScale) + Y0, (int)(26 * Scale * hScale) + X0, (int)(212 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(26 * Scale * hScale) + X0, (int)(212 * Scale * vScale) + Y0, (int)(13 * Scale * hScale) + X0, (int)(205 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(13 * Scale * hScale) + X0, (int)(205 * Scale * vScale) + Y0, (int)(7 * Scale * hScale) + X0, (int)(168 * Scale * vScale) + Y0);
            // Open polyline inside the left side, from (7,168) through (20,139) and (19,103) to
            // (9,79). The next call adds a short horizontal stroke at table y 119 between x 9 and
            // 19.
            g.DrawLine(aPen, (int)(7 * Scale * hScale) + X0, (int)(168 * Scale * vScale) + Y0, (int)(20 * Scale * hScale) + X0, (int)(139 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(20 * Scale * hScale) + X0, (int)(139 * Scale * vScale) + Y0, (int)(19 * Scale * hScale) + X0, (int)(103 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(19 * Scale * hScale) + X0, (int)(103 * Scale * vScale) + Y0, (int)(9 * Scale * hScale) + X0, (int)(79 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(19 * Scale * hScale) + X0, (int)(119 * Scale * vScale) + Y0, (int)(9 * Scale * hScale) + X0, (int)(119 * Scale * vScale) + Y0);
            // Open three-sided stroke from the left edge down to a bar at table y 97 and back up
            // to the right edge. The following three calls trace a similar stroke between y 63 and
            // 71.
            g.DrawLine(aPen, (int)(10 * Scale * hScale) + X0, (int)(65 * Scale * vScale) + Y0, (int)(22 * Scale * hScale) + X0, (int)(97 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(22 * Scale * hScale) + X0, (int)(97 * Scale * vScale) + Y0, (int)(92 * Scale * hScale) + X0, (int)(97 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(92 * Scale * hScale) + X0, (int)(97 * Scale * vScale) + Y0, (int)(104 * Scale * hScale) + X0, (int)(65 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(102 * Scale * hScale) + X0, (int)(71 * Scale * vScale) + Y0, (int)(88 * Scale * hScale) + X0, (int)(63 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(88 * Scale * hScale) + X0, (int)(63 * Scale * vScale) + Y0, (int)(27 * Scale * hScale) + X0, (int)(63 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(27 * Scale * hScale) + X0, (int)(63 * Scale * vScale) + Y0, (int)(13 * Scale * hScale) + X0, (int)(70 * Scale * vScale) + Y0);
            // Nine segments close an octagon-like loop between table y 151 and 193, inset from the
            // outer outline on both sides.
            g.DrawLine(aPen, (int)(22 * Scale * hScale) + X0, (int)(152 * Scale * vScale) + Y0, (int)(59 * Scale * hScale) + X0, (int)(151 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(59 * Scale * hScale) + X0, (int)(151 * Scale * vScale) + Y0, (int)(93 * Scale * hScale) + X0, (int)(152 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(93 * Scale * hScale) + X0, (int)(152 * Scale * vScale) + Y0, (int)(99 * Scale * hScale) + X0, (int)(176 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(99 * Scale * hScale) + X0, (int)(176 * Scale * vScale) + Y0, (int)(99 * Scale * hScale) + X0, (int)(185 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(99 * Scale * hScale) + X0, (int)(185 * Scale * vScale) + Y0, (int)(90 * Scale * hScale) + X0, (int)(193 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(90 * Scale * hScale) + X0, (int)(193 * Scale * vScale) + Y0, (int)(24 * Scale * hScale) + X0, (int)(193 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(24 * Scale * hScale) + X0, (int)(193 * Scale * vScale) + Y0, (int)(15 * Scale * hScale) + X0, (int)(185 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(15 * Scale * hScale) + X0, (int)(185 * Scale * vScale) + Y0, (int)(15 * Scale * hScale) + X0, (int)(177 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(15 * Scale * hScale) + X0, (int)(177 * Scale * vScale) + Y0, (int)(22 * Scale * hScale) + X0, (int)(152 * Scale * vScale) + Y0);
            // Right-hand counterpart of the left inner polyline, from (107,167) to (105,78). It is
            // followed by its own horizontal stroke at table y 119.
            g.DrawLine(aPen, (int)(107 * Scale * hScale) + X0, (int)(167 * Scale * vScale) + Y0, (int)(94 * Scale * hScale) + X0, (int)(138 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(94 * Scale * hScale) + X0, (int)(138 * Scale * vScale) + Y0, (int)(95 * Scale * hScale) + X0, (int)(102 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(95 * Scale * hScale) + X0, (int)(102 * Scale * vScale) + Y0, (int)(105 * Scale * hScale) + X0, (int)(78 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(95 * Scale * hScale) + X0, (int)(119 * Scale * vScale) + Y0, (int)(106 * Scale * hScale) + X0, (int)(119 * Scale * vScale) + Y0);
            // Two short corner strokes near table y 2 to 13, one at each side of the y 0 edge.
            g.DrawLine(aPen, (int)(14 * Scale * hScale) + X0, (int)(13 * Scale * vScale) + Y0, (int)(24 * Scale * hScale) + X0, (int)(7 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(24 * Scale * hScale) + X0, (int)(7 * Scale * vScale) + Y0, (int)(26 * Scale * hScale) + X0, (int)(2 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(89 * Scale * hScale) + X0, (int)(2 * Scale * vScale) + Y0, (int)(89 * Scale * hScale) + X0, (int)(6 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(89 * Scale * hScale) + X0, (int)(6 * Scale * vScale) + Y0, (int)(100 * Scale * hScale) + X0, (int)(13 * Scale * vScale) + Y0);
        }

        /// <summary>
        /// Front-view bus: the frame spans local x 0..2.39 and y 0..3 in units of Scale.
        /// </summary>
        public static void DrawBusFront(System.Drawing.Graphics g, System.Drawing.Pen aPen, int Xbase, int Ybase, double Scale)
        {
            int Xcenter;
            int YlowestPoint;

            // Subtracting 1.2 units puts about the middle of the 2.39-wide outline on Xbase.
            // Subtracting 3 units puts the bottom of the strokes that reach local y 3 exactly on
            // Ybase. Example: Scale 10, Xbase 100, Ybase 200 gives Xcenter 88 and YlowestPoint
            // 170, so those bottom strokes are drawn at y 200.
            Xcenter = Xbase - (int)(1.2 * Scale);
            YlowestPoint = Ybase - (int)(3 * Scale);

            // Ten segments close the body outline, from local y 0 at the top to 2.72 at the
            // bottom. The top edge has angled corners, and the lower corners are chamfered from
            // 2.49 to 2.72.
            g.DrawLine(aPen, (int)(0.06 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint, (int)(0 * Scale) + Xcenter, (int)(2.49 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0 * Scale) + Xcenter, (int)(2.49 * Scale) + YlowestPoint, (int)(0 * Scale) + Xcenter, (int)(0.2 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0 * Scale) + Xcenter, (int)(0.2 * Scale) + YlowestPoint, (int)(0.23 * Scale) + Xcenter, (int)(0.09 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.23 * Scale) + Xcenter, (int)(0.09 * Scale) + YlowestPoint, (int)(0.83 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.83 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint, (int)(1.56 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.56 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint, (int)(2.16 * Scale) + Xcenter, (int)(0.09 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.16 * Scale) + Xcenter, (int)(0.09 * Scale) + YlowestPoint, (int)(2.39 * Scale) + Xcenter, (int)(0.2 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.39 * Scale) + Xcenter, (int)(0.2 * Scale) + YlowestPoint, (int)(2.39 * Scale) + Xcenter, (int)(2.49 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.39 * Scale) + Xcenter, (int)(2.49 * Scale) + YlowestPoint, (int)(2.33 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.33 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint, (int)(0.06 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint);

            // Two rectangles given as corner plus size. The second spans local x 0.08 to 2.31 and
            // y 0.45 to 2.15, leaving a 0.08 margin at each side.
            g.DrawRectangle(aPen, (int)(0.49 * Scale) + Xcenter, (int)(0.12 * Scale) + YlowestPoint, (int)(1.4 * Scale), (int)(0.28 * Scale));
            g.DrawRectangle(aPen, (int)(0.08 * Scale) + Xcenter, (int)(0.45 * Scale) + YlowestPoint, (int)(2.23 * Scale), (int)(1.7 * Scale));
            // Two closed quadrilaterals between local y 2.28 and 2.61, one near each side,
            // mirrored about the figure's middle.
            g.DrawLine(aPen, (int)(0.13 * Scale) + Xcenter, (int)(2.61 * Scale) + YlowestPoint, (int)(0.13 * Scale) + Xcenter, (int)(2.28 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.13 * Scale) + Xcenter, (int)(2.28 * Scale) + YlowestPoint, (int)(0.5 * Scale) + Xcenter, (int)(2.44 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.5 * Scale) + Xcenter, (int)(2.44 * Scale) + YlowestPoint, (int)(0.5 * Scale) + Xcenter, (int)(2.61 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.5 * Scale) + Xcenter, (int)(2.61 * Scale) + YlowestPoint, (int)(0.13 * Scale) + Xcenter, (int)(2.61 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.89 * Scale) + Xcenter, (int)(2.61 * Scale) + YlowestPoint, (int)(1.89 * Scale) + Xcenter, (int)(2.44 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.89 * Scale) + Xcenter, (int)(2.44 * Scale) + YlowestPoint, (int)(2.26 * Scale) + Xcenter, (int)(2.28 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.26 * Scale) + Xcenter, (int)(2.28 * Scale) + YlowestPoint, (int)(2.26 * Scale) + Xcenter, (int)(2.61 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.26 * Scale) + Xcenter, (int)(2.61 * Scale) + YlowestPoint, (int)(1.89 * Scale) + Xcenter, (int)(2.61 * Scale) + YlowestPoint);

            // Closed trapezoid centred at the bottom of the body, wider at y 2.39 than at y 2.57.
            g.DrawLine(aPen, (int)(0.9 * Scale) + Xcenter, (int)(2.57 * Scale) + YlowestPoint, (int)(0.78 * Scale) + Xcenter, (int)(2.39 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.78 * Scale) + Xcenter, (int)(2.39 * Scale) + YlowestPoint, (int)(1.61 * Scale) + Xcenter, (int)(2.39 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.61 * Scale) + Xcenter, (int)(2.39 * Scale) + YlowestPoint, (int)(1.5 * Scale) + Xcenter, (int)(2.57 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(1.5 * Scale) + Xcenter, (int)(2.57 * Scale) + YlowestPoint, (int)(0.9 * Scale) + Xcenter, (int)(2.57 * Scale) + YlowestPoint);
            // Two three-sided shapes from y 2.72 down to 3, one at each side. They are the only
            // strokes reaching local y 3 and therefore Ybase. The rear view draws the same six
            // segments.
            g.DrawLine(aPen, (int)(0.07 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint, (int)(0.11 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.11 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint, (int)(0.33 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.33 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint, (int)(0.33 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.06 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint, (int)(2.06 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.06 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint, (int)(2.28 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.28 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint, (int)(2.33 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint);
        }
        //////////////////////////////////////////////////////////////////////////

        public static void DrawBusBack(System.Drawing.Graphics g, System.Drawing.Pen aPen, int Xbase, int Ybase, double Scale)
        {
            // Rear-view bus: uses the same frame and offsets as the front view, so both views
            // drawn at one base point occupy the same box.
            int Xcenter;
            int YlowestPoint;

            Xcenter = Xbase - (int)(1.2 * Scale);
            YlowestPoint = Ybase - (int)(3 * Scale);

            // Eight segments close the outline, with short chamfers at the top corners (0.14
            // units) and at the bottom corners (y 2.48 to 2.72). The next call draws a full-width
            // horizontal line at local y 2.4.
            g.DrawLine(aPen, (int)(0 * Scale) + Xcenter, (int)(2.48 * Scale) + YlowestPoint, (int)(0 * Scale) + Xcenter, (int)(0.14 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0 * Scale) + Xcenter, (int)(0.14 * Scale) + YlowestPoint, (int)(0.14 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint);

            g.DrawLine(aPen, (int)(0.14 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint, (int)(2.25 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.25 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint, (int)(2.39 * Scale) + Xcenter, (int)(0.14 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.39 * Scale) + Xcenter, (int)(0.14 * Scale) + YlowestPoint, (int)(2.39 * Scale) + Xcenter, (int)(2.48 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.39 * Scale) + Xcenter, (int)(2.48 * Scale) + YlowestPoint, (int)(2.33 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.33 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint, (int)(0.06 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.06 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint, (int)(0 * Scale) + Xcenter, (int)(2.48 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0 * Scale) + Xcenter, (int)(2.4 * Scale) + YlowestPoint, (int)(2.39 * Scale) + Xcenter, (int)(2.4 * Scale) + YlowestPoint);

            // Four rectangles: two small ones at the top corners, a wide one from y 0.3 to 1.37,
            // and a narrow one centred near the bottom at y 2.49.
            g.DrawRectangle(aPen, (int)(0.18 * Scale) + Xcenter, (int)(0.04 * Scale) + YlowestPoint, (int)(0.32 * Scale), (int)(0.1 * Scale));
            g.DrawRectangle(aPen, (int)(1.89 * Scale) + Xcenter, (int)(0.04 * Scale) + YlowestPoint, (int)(0.32 * Scale), (int)(0.1 * Scale));
            g.DrawRectangle(aPen, (int)(0.11 * Scale) + Xcenter, (int)(0.3 * Scale) + YlowestPoint, (int)(2.21 * Scale), (int)(1.07 * Scale));
            g.DrawRectangle(aPen, (int)(0.83 * Scale) + Xcenter, (int)(2.49 * Scale) + YlowestPoint, (int)(0.72 * Scale), (int)(0.14 * Scale));

            // Two tall narrow rectangles from y 1.6 to 2.33, hugging the left and right edges.
            g.DrawRectangle(aPen, (int)(0 * Scale) + Xcenter, (int)(1.6 * Scale) + YlowestPoint, (int)(0.17 * Scale), (int)(0.73 * Scale));
            g.DrawRectangle(aPen, (int)(2.23 * Scale) + Xcenter, (int)(1.6 * Scale) + YlowestPoint, (int)(0.17 * Scale), (int)(0.73 * Scale));
            // Same bottom shapes as in the front view, reaching local y 3 and so touching Ybase.
            g.DrawLine(aPen, (int)(0.07 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint, (int)(0.11 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.11 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint, (int)(0.33 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.33 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint, (int)(0.33 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.06 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint, (int)(2.06 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.06 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint, (int)(2.28 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(2.28 * Scale) + Xcenter, (int)(3 * Scale) + YlowestPoint, (int)(2.33 * Scale) + Xcenter, (int)(2.72 * Scale) + YlowestPoint);
        }
        //////////////////////////////////////////////////////////////////////////

        public static void DrawBusTop(System.Drawing.Graphics g, System.Drawing.Pen aPen, int XMiddle, int YMiddle, double Scale, bool isAway)
        {
            // Top-view bus: like the car top view, table coordinates are scaled by hScale and
            // vScale and placed relative to X0 and Y0. Here the figure is centred on (XMiddle,
            // YMiddle).
            double hScale;
            double vScale;
            int X0, Y0;

            // hScale equals 2.5/123 and vScale equals 10/490. The table's largest x is 123 and
            // largest y is 490, so the drawing is 2.5 units wide and 10 units long. X0 backs off
            // 1.25 units and Y0 5 units, which are exactly half of each. Example: Scale 4, XMiddle
            // 100 gives X0 95, and table x 123 lands at 95 + 10 = 105.
            hScale = 0.02032520325203252;
            vScale = 0.02040816326530612;
            X0 = XMiddle - (int)(Scale * 1.25);
            Y0 = YMiddle - (int)(Scale * 10 * 0.5);

            // Negating vScale and moving Y0 to the other half-length mirrors the figure
            // top-to-bottom. The chamfered end, which lies toward smaller screen y when isAway is
            // true, ends up toward larger screen y.
            if (!isAway)
            {
                vScale = -vScale;
                Y0 = YMiddle + (int)(Scale * 10 * 0.5);
            }

            // Six segments close the outline: a 123-wide, 490-long box whose two corners at table
            // y 0 are cut in by 6 across and 10 down. The other end is square.
            g.DrawLine(aPen, (int)(6 * Scale * hScale) + X0, (int)(0 * Scale * vScale) + Y0, (int)(0 * Scale * hScale) + X0, (int)(10 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(0 * Scale * hScale) + X0, (int)(10 * Scale * vScale) + Y0, (int)(0 * Scale * hScale) + X0, (int)(490 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(0 * Scale * hScale) + X0, (int)(490 * Scale * vScale) + Y0, (int)(123 * Scale * hScale) + X0, (int)(490 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(123 * Scale * hScale) + X0, (int)(490 * Scale * vScale) + Y0, (int)(123 * Scale * hScale) + X0, (int)(10 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(123 * Scale * hScale) + X0, (int)(10 * Scale * vScale) + Y0, (int)(117 * Scale * hScale) + X0, (int)(0 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(117 * Scale * hScale) + X0, (int)(0 * Scale * vScale) + Y0, (int)(6 * Scale * hScale) + X0, (int)(0 * Scale * vScale) + Y0);

            // Closed rectangle drawn as four lines, from table x 42 to 70 and y 93 to 126. The
            // next four lines draw a second one from x 46 to 70 and y 326 to 360.
            g.DrawLine(aPen, (int)(70 * Scale * hScale) + X0, (int)(93 * Scale * vScale) + Y0, (int)(42 * Scale * hScale) + X0, (int)(93 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(42 * Scale * hScale) + X0, (int)(93 * Scale * vScale) + Y0, (int)(42 * Scale * hScale) + X0, (int)(126 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(42 * Scale * hScale) + X0, (int)(126 * Scale * vScale) + Y0, (int)(70 * Scale * hScale) + X0, (int)(126 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(70 * Scale * hScale) + X0, (int)(126 * Scale * vScale) + Y0, (int)(70 * Scale * hScale) + X0, (int)(93 * Scale * vScale) + Y0);

            g.DrawLine(aPen, (int)(46 * Scale * hScale) + X0, (int)(326 * Scale * vScale) + Y0, (int)(70 * Scale * hScale) + X0, (int)(326 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(70 * Scale * hScale) + X0, (int)(326 * Scale * vScale) + Y0, (int)(70 * Scale * hScale) + X0, (int)(360 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(70 * Scale * hScale) + X0, (int)(360 * Scale * vScale) + Y0, (int)(46 * Scale * hScale) + X0, (int)(360 * Scale * vScale) + Y0);
            g.DrawLine(aPen, (int)(46 * Scale * hScale) + X0, (int)(360 * Scale * vScale) + Y0, (int)(46 * Scale * hScale) + X0, (int)(326 * Scale * vScale) + Y0);
        }
        //////////////////////////////////////////////////////////////////////////

        public static void DrawMan(System.Drawing.Graphics g, System.Drawing.Pen aPen, int Xbase, int Ybase, double Scale)
        {
            // Pedestrian figure: local x spans 0..0.51 and y 0..1.79 in units of Scale.
            int Xcenter;
            int YlowestPoint;

            // The 0.25 offset is about half the 0.51 width, centring the figure on Xbase. The 1.8
            // offset is 0.01 unit more than the lowest local y of 1.79, so the lowest stroke sits
            // about one hundredth of a unit above Ybase. At Scale 100 that is one pixel.
            Xcenter = Xbase - (int)(0.25 * Scale);
            YlowestPoint = Ybase - (int)(1.8 * Scale);

            // Six segments close a small loop at the top, local y 0 to 0.24, joined to the body
            // below at local x 0.25.
            g.DrawLine(aPen, (int)(0.25 * Scale) + Xcenter, (int)(0.24 * Scale) + YlowestPoint, (int)(0.17 * Scale) + Xcenter, (int)(0.19 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.17 * Scale) + Xcenter, (int)(0.19 * Scale) + YlowestPoint, (int)(0.17 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.17 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint, (int)(0.3 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.3 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint, (int)(0.33 * Scale) + Xcenter, (int)(0.04 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.33 * Scale) + Xcenter, (int)(0.04 * Scale) + YlowestPoint, (int)(0.33 * Scale) + Xcenter, (int)(0.19 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.33 * Scale) + Xcenter, (int)(0.19 * Scale) + YlowestPoint, (int)(0.25 * Scale) + Xcenter, (int)(0.24 * Scale) + YlowestPoint);

            // Open polyline from (0.11,1) down to y 1.16, up the left side to the top at y
            // 0.25..0.29, and down the right side to (0.51,1.03). The next call adds a single
            // stroke inside it.
            g.DrawLine(aPen, (int)(0.11 * Scale) + Xcenter, (int)(1 * Scale) + YlowestPoint, (int)(0.11 * Scale) + Xcenter, (int)(1.16 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.11 * Scale) + Xcenter, (int)(1.16 * Scale) + YlowestPoint, (int)(0.07 * Scale) + Xcenter, (int)(1.16 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.07 * Scale) + Xcenter, (int)(1.16 * Scale) + YlowestPoint, (int)(0.01 * Scale) + Xcenter, (int)(0.74 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.01 * Scale) + Xcenter, (int)(0.74 * Scale) + YlowestPoint, (int)(0.03 * Scale) + Xcenter, (int)(0.32 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.03 * Scale) + Xcenter, (int)(0.32 * Scale) + YlowestPoint, (int)(0.22 * Scale) + Xcenter, (int)(0.25 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.22 * Scale) + Xcenter, (int)(0.25 * Scale) + YlowestPoint, (int)(0.48 * Scale) + Xcenter, (int)(0.29 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.48 * Scale) + Xcenter, (int)(0.29 * Scale) + YlowestPoint, (int)(0.51 * Scale) + Xcenter, (int)(1.03 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.11 * Scale) + Xcenter, (int)(0.43 * Scale) + YlowestPoint, (int)(0.13 * Scale) + Xcenter, (int)(0.96 * Scale) + YlowestPoint);
            // Closed quadrilateral on the left between local y 1.18 and 1.59.
            g.DrawLine(aPen, (int)(0.12 * Scale) + Xcenter, (int)(1.18 * Scale) + YlowestPoint, (int)(0.14 * Scale) + Xcenter, (int)(1.59 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.14 * Scale) + Xcenter, (int)(1.59 * Scale) + YlowestPoint, (int)(0 * Scale) + Xcenter, (int)(1.59 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0 * Scale) + Xcenter, (int)(1.59 * Scale) + YlowestPoint, (int)(0 * Scale) + Xcenter, (int)(1.32 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0 * Scale) + Xcenter, (int)(1.32 * Scale) + YlowestPoint, (int)(0.12 * Scale) + Xcenter, (int)(1.18 * Scale) + YlowestPoint);
            // Zigzag polyline of six segments reaching down to local y 1.79 and 1.71, followed by
            // two short strokes near its lower ends.
            g.DrawLine(aPen, (int)(0.17 * Scale) + Xcenter, (int)(1 * Scale) + YlowestPoint, (int)(0.22 * Scale) + Xcenter, (int)(1.79 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.22 * Scale) + Xcenter, (int)(1.79 * Scale) + YlowestPoint, (int)(0.33 * Scale) + Xcenter, (int)(1.78 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.33 * Scale) + Xcenter, (int)(1.78 * Scale) + YlowestPoint, (int)(0.3 * Scale) + Xcenter, (int)(0.99 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.3 * Scale) + Xcenter, (int)(0.99 * Scale) + YlowestPoint, (int)(0.36 * Scale) + Xcenter, (int)(1.73 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.36 * Scale) + Xcenter, (int)(1.73 * Scale) + YlowestPoint, (int)(0.5 * Scale) + Xcenter, (int)(1.71 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.5 * Scale) + Xcenter, (int)(1.71 * Scale) + YlowestPoint, (int)(0.44 * Scale) + Xcenter, (int)(0.93 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.21 * Scale) + Xcenter, (int)(1.61 * Scale) + YlowestPoint, (int)(0.32 * Scale) + Xcenter, (int)(1.6 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.35 * Scale) + Xcenter, (int)(1.54 * Scale) + YlowestPoint, (int)(0.48 * Scale) + Xcenter, (int)(1.52 * Scale) + YlowestPoint);
        }
        //////////////////////////////////////////////////////////////////////////

        public static void DrawWoman(System.Drawing.Graphics g, System.Drawing.Pen aPen, int Xbase, int Ybase, double Scale)
        {
            int Xcenter;
            int YlowestPoint;

            // Pedestrian figure: local x spans 0..0.61 and y 0..1.77. The 0.31 offset is about
            // half the width. The 1.77 offset equals the lowest local y, so the lowest stroke
            // lands on Ybase.
            Xcenter = Xbase - (int)(0.31 * Scale);
            YlowestPoint = Ybase - (int)(1.77 * Scale);

            // Open stroke up the left side from y 1.02 to the top of the body at y 0.21.
            g.DrawLine(aPen, (int)(0.05 * Scale) + Xcenter, (int)(1.02 * Scale) + YlowestPoint, (int)(0.09 * Scale) + Xcenter, (int)(0.29 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.09 * Scale) + Xcenter, (int)(0.29 * Scale) + YlowestPoint, (int)(0.25 * Scale) + Xcenter, (int)(0.21 * Scale) + YlowestPoint);
            // Five segments close a small loop at the top, local y 0 to 0.25. The next three calls
            // draw an open stroke down the right side to y 1.
            g.DrawLine(aPen, (int)(0.25 * Scale) + Xcenter, (int)(0.24 * Scale) + YlowestPoint, (int)(0.25 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.25 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint, (int)(0.39 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.39 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint, (int)(0.42 * Scale) + Xcenter, (int)(0.1 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.42 * Scale) + Xcenter, (int)(0.1 * Scale) + YlowestPoint, (int)(0.39 * Scale) + Xcenter, (int)(0.25 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.39 * Scale) + Xcenter, (int)(0.25 * Scale) + YlowestPoint, (int)(0.25 * Scale) + Xcenter, (int)(0.24 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.39 * Scale) + Xcenter, (int)(0.22 * Scale) + YlowestPoint, (int)(0.52 * Scale) + Xcenter, (int)(0.27 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.52 * Scale) + Xcenter, (int)(0.27 * Scale) + YlowestPoint, (int)(0.61 * Scale) + Xcenter, (int)(1 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.61 * Scale) + Xcenter, (int)(1 * Scale) + YlowestPoint, (int)(0.55 * Scale) + Xcenter, (int)(1 * Scale) + YlowestPoint);
            // Closed loop on the left from y 0.59 down to 1.51.
            g.DrawLine(aPen, (int)(0.13 * Scale) + Xcenter, (int)(0.59 * Scale) + YlowestPoint, (int)(0.12 * Scale) + Xcenter, (int)(1.27 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.12 * Scale) + Xcenter, (int)(1.27 * Scale) + YlowestPoint, (int)(0 * Scale) + Xcenter, (int)(1.31 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0 * Scale) + Xcenter, (int)(1.31 * Scale) + YlowestPoint, (int)(0 * Scale) + Xcenter, (int)(1.49 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0 * Scale) + Xcenter, (int)(1.49 * Scale) + YlowestPoint, (int)(0.13 * Scale) + Xcenter, (int)(1.51 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.13 * Scale) + Xcenter, (int)(1.51 * Scale) + YlowestPoint, (int)(0.15 * Scale) + Xcenter, (int)(0.59 * Scale) + YlowestPoint);
            // Two strokes and an open polyline outlining the lower body from y 0.39 down to a
            // bottom edge at about y 1.4.
            g.DrawLine(aPen, (int)(0.17 * Scale) + Xcenter, (int)(0.39 * Scale) + YlowestPoint, (int)(0.19 * Scale) + Xcenter, (int)(0.67 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.2 * Scale) + Xcenter, (int)(0.83 * Scale) + YlowestPoint, (int)(0.18 * Scale) + Xcenter, (int)(1.4 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.18 * Scale) + Xcenter, (int)(1.4 * Scale) + YlowestPoint, (int)(0.57 * Scale) + Xcenter, (int)(1.37 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.57 * Scale) + Xcenter, (int)(1.37 * Scale) + YlowestPoint, (int)(0.47 * Scale) + Xcenter, (int)(0.43 * Scale) + YlowestPoint);
            // Two three-sided shapes hanging from about y 1.4 to 1.77. They are the lowest strokes
            // and so meet Ybase.
            g.DrawLine(aPen, (int)(0.23 * Scale) + Xcenter, (int)(1.4 * Scale) + YlowestPoint, (int)(0.26 * Scale) + Xcenter, (int)(1.77 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.26 * Scale) + Xcenter, (int)(1.77 * Scale) + YlowestPoint, (int)(0.33 * Scale) + Xcenter, (int)(1.75 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.33 * Scale) + Xcenter, (int)(1.75 * Scale) + YlowestPoint, (int)(0.33 * Scale) + Xcenter, (int)(1.39 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.36 * Scale) + Xcenter, (int)(1.38 * Scale) + YlowestPoint, (int)(0.4 * Scale) + Xcenter, (int)(1.76 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.4 * Scale) + Xcenter, (int)(1.76 * Scale) + YlowestPoint, (int)(0.48 * Scale) + Xcenter, (int)(1.76 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.48 * Scale) + Xcenter, (int)(1.76 * Scale) + YlowestPoint, (int)(0.47 * Scale) + Xcenter, (int)(1.37 * Scale) + YlowestPoint);
        }
        //////////////////////////////////////////////////////////////////////////

        public static void DrawChild(System.Drawing.Graphics g, System.Drawing.Pen aPen, int Xbase, int Ybase, double Scale)
        {
            int Xcenter;
            int YlowestPoint;

            // Local x spans 0..0.95, and 0.48 is about half of that. The lowest local y is 1.72,
            // 0.01 unit above the 1.73 offset, so the lowest stroke sits just above Ybase.
            Xcenter = Xbase - (int)(0.48 * Scale);
            YlowestPoint = Ybase - (int)(1.73 * Scale);

            // Six segments close a small loop at local y 0 to 0.21, joined to the body at x 0.24.
            g.DrawLine(aPen, (int)(0.24 * Scale) + Xcenter, (int)(0.21 * Scale) + YlowestPoint, (int)(0.17 * Scale) + Xcenter, (int)(0.19 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.17 * Scale) + Xcenter, (int)(0.19 * Scale) + YlowestPoint, (int)(0.16 * Scale) + Xcenter, (int)(0.06 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.16 * Scale) + Xcenter, (int)(0.06 * Scale) + YlowestPoint, (int)(0.17 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.17 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint, (int)(0.28 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.28 * Scale) + Xcenter, (int)(0 * Scale) + YlowestPoint, (int)(0.29 * Scale) + Xcenter, (int)(0.17 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.29 * Scale) + Xcenter, (int)(0.17 * Scale) + YlowestPoint, (int)(0.24 * Scale) + Xcenter, (int)(0.21 * Scale) + YlowestPoint);

            // Open polyline of about twenty segments tracing the larger left-hand outline down to
            // y 1.7. It runs from (0.11,1.53) up the left side, across the top at y 0.26..0.27,
            // and down to (0.4,0.59).
            g.DrawLine(aPen, (int)(0.11 * Scale) + Xcenter, (int)(1.53 * Scale) + YlowestPoint, (int)(0.13 * Scale) + Xcenter, (int)(0.94 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.13 * Scale) + Xcenter, (int)(0.94 * Scale) + YlowestPoint, (int)(0.12 * Scale) + Xcenter, (int)(0.42 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.12 * Scale) + Xcenter, (int)(0.42 * Scale) + YlowestPoint, (int)(0.06 * Scale) + Xcenter, (int)(0.99 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.06 * Scale) + Xcenter, (int)(0.99 * Scale) + YlowestPoint, (int)(0 * Scale) + Xcenter, (int)(0.99 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0 * Scale) + Xcenter, (int)(0.99 * Scale) + YlowestPoint, (int)(0.02 * Scale) + Xcenter, (int)(0.47 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.02 * Scale) + Xcenter, (int)(0.47 * Scale) + YlowestPoint, (int)(0.07 * Scale) + Xcenter, (int)(0.27 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.07 * Scale) + Xcenter, (int)(0.27 * Scale) + YlowestPoint, (int)(0.22 * Scale) + Xcenter, (int)(0.26 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.22 * Scale) + Xcenter, (int)(0.26 * Scale) + YlowestPoint, (int)(0.41 * Scale) + Xcenter, (int)(0.27 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.41 * Scale) + Xcenter, (int)(0.27 * Scale) + YlowestPoint, (int)(0.59 * Scale) + Xcenter, (int)(0.96 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.15 * Scale) + Xcenter, (int)(1.45 * Scale) + YlowestPoint, (int)(0.15 * Scale) + Xcenter, (int)(1.7 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.15 * Scale) + Xcenter, (int)(1.7 * Scale) + YlowestPoint, (int)(0.25 * Scale) + Xcenter, (int)(1.67 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.25 * Scale) + Xcenter, (int)(1.67 * Scale) + YlowestPoint, (int)(0.23 * Scale) + Xcenter, (int)(1.45 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.23 * Scale) + Xcenter, (int)(1.45 * Scale) + YlowestPoint, (int)(0.15 * Scale) + Xcenter, (int)(1.45 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.23 * Scale) + Xcenter, (int)(1.45 * Scale) + YlowestPoint, (int)(0.25 * Scale) + Xcenter, (int)(0.98 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.25 * Scale) + Xcenter, (int)(0.98 * Scale) + YlowestPoint, (int)(0.27 * Scale) + Xcenter, (int)(1.37 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.27 * Scale) + Xcenter, (int)(1.37 * Scale) + YlowestPoint, (int)(0.32 * Scale) + Xcenter, (int)(1.48 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.32 * Scale) + Xcenter, (int)(1.48 * Scale) + YlowestPoint, (int)(0.3 * Scale) + Xcenter, (int)(1.66 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.3 * Scale) + Xcenter, (int)(1.66 * Scale) + YlowestPoint, (int)(0.38 * Scale) + Xcenter, (int)(1.65 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.38 * Scale) + Xcenter, (int)(1.65 * Scale) + YlowestPoint, (int)(0.42 * Scale) + Xcenter, (int)(1.46 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.42 * Scale) + Xcenter, (int)(1.46 * Scale) + YlowestPoint, (int)(0.39 * Scale) + Xcenter, (int)(1.38 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.39 * Scale) + Xcenter, (int)(1.38 * Scale) + YlowestPoint, (int)(0.4 * Scale) + Xcenter, (int)(0.59 * Scale) + YlowestPoint);

            // The strokes from here to the end lie between local x 0.42 and 0.95 and no higher
            // than local y 0.62, forming a second, shorter group to the right of the first.
            g.DrawLine(aPen, (int)(0.42 * Scale) + Xcenter, (int)(0.62 * Scale) + YlowestPoint, (int)(0.54 * Scale) + Xcenter, (int)(0.95 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.58 * Scale) + Xcenter, (int)(1.04 * Scale) + YlowestPoint, (int)(0.7 * Scale) + Xcenter, (int)(1.26 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.7 * Scale) + Xcenter, (int)(1.26 * Scale) + YlowestPoint, (int)(0.77 * Scale) + Xcenter, (int)(1.2 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.77 * Scale) + Xcenter, (int)(1.2 * Scale) + YlowestPoint, (int)(0.78 * Scale) + Xcenter, (int)(1.72 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.78 * Scale) + Xcenter, (int)(1.72 * Scale) + YlowestPoint, (int)(0.73 * Scale) + Xcenter, (int)(1.64 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.73 * Scale) + Xcenter, (int)(1.64 * Scale) + YlowestPoint, (int)(0.78 * Scale) + Xcenter, (int)(1.63 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.74 * Scale) + Xcenter, (int)(0.95 * Scale) + YlowestPoint, (int)(0.74 * Scale) + Xcenter, (int)(0.82 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.74 * Scale) + Xcenter, (int)(0.82 * Scale) + YlowestPoint, (int)(0.87 * Scale) + Xcenter, (int)(0.82 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.87 * Scale) + Xcenter, (int)(0.82 * Scale) + YlowestPoint, (int)(0.87 * Scale) + Xcenter, (int)(1.01 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.89 * Scale) + Xcenter, (int)(1.05 * Scale) + YlowestPoint, (int)(0.92 * Scale) + Xcenter, (int)(1.03 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.92 * Scale) + Xcenter, (int)(1.03 * Scale) + YlowestPoint, (int)(0.95 * Scale) + Xcenter, (int)(1.34 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.89 * Scale) + Xcenter, (int)(1.37 * Scale) + YlowestPoint, (int)(0.9 * Scale) + Xcenter, (int)(1.68 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.9 * Scale) + Xcenter, (int)(1.68 * Scale) + YlowestPoint, (int)(0.87 * Scale) + Xcenter, (int)(1.69 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.87 * Scale) + Xcenter, (int)(1.69 * Scale) + YlowestPoint, (int)(0.84 * Scale) + Xcenter, (int)(1.53 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.84 * Scale) + Xcenter, (int)(1.53 * Scale) + YlowestPoint, (int)(0.89 * Scale) + Xcenter, (int)(1.52 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.63 * Scale) + Xcenter, (int)(0.99 * Scale) + YlowestPoint, (int)(0.73 * Scale) + Xcenter, (int)(1.11 * Scale) + YlowestPoint);
            g.DrawLine(aPen, (int)(0.73 * Scale) + Xcenter, (int)(1.11 * Scale) + YlowestPoint, (int)(0.76 * Scale) + Xcenter, (int)(1.04 * Scale) + YlowestPoint);
        }
        //////////////////////////////////////////////////////////////////////////
        public static void DrawTree(System.Drawing.Graphics g, System.Drawing.Pen pen, int xBase, int yBase, DataStructures.RouteSectionData routeSectionData, bool isTreeShaded, double scale)
        {
            // original size of the trees in cm
            double[] Xdata1 = { 0, 3, 7, 13, 21, 19, 13, 7, 6, 9, 11, 14, 17, 23, 19, 18, 20, 25, 28, 33, 35, 35, 37, 45, 55, 61, 80, 93, 104, 118, 125, 130, 127, 136, 141, 149, 150, 148, 139, 148, 152, 159, 161, 159, 151, 158, 162, 167, 170, 167, 164, 155, 162, 166, 168, 166, 163, 160, 155, 161, 162, 158, 154, 146, 151, 150, 149, 145, 149, 150, 147, 145, 144, 142, 140, 136, 126, 120, 111, 105, 96, 92, 78, 70, 60, 48, 42, 38, 20, 16, 15, 14, 15, 21, 14, 11, 10, 11, 13, 16, 19, 24, 16, 10, 7, 5, 2, 0, 2, 16, 5, 2, 0, 0, 1, 0, 0 };
            // Must hold as many entries as Xdata1, because the point loop indexes both arrays with
            // the same i. Its largest value is 227.
            double[] Ydata1 = { 88, 78, 76, 75, 77, 75, 74, 70, 67, 60, 54, 48, 46, 46, 44, 40, 36, 32, 28, 25, 22, 19, 15, 9, 3, 0, 0, 4, 6, 5, 7, 12, 15, 16, 22, 34, 39, 41, 45, 44, 45, 57, 65, 70, 75, 75, 76, 83, 100, 112, 115, 117, 117, 119, 125, 143, 150, 152, 153, 155, 159, 172, 175, 178, 178, 181, 184, 185, 186, 190, 198, 200, 203, 207, 214, 220, 226, 227, 225, 225, 227, 224, 224, 227, 226, 220, 214, 211, 205, 202, 194, 190, 185, 181, 179, 177, 167, 164, 163, 164, 162, 160, 158, 157, 156, 151, 140, 131, 130, 127, 125, 124, 123, 113, 105, 97, 88 };
            // Trunk outline: eight x,y pairs read index by index together with the next array.
            double[] Xdata2 = { 90, 91, 95, 97, 74, 76, 80, 81 };
            double[] Ydata2 = { 223, 320, 333, 338, 338, 333, 320, 223 };
            // This Scale is a local divisor for normalising table values and is distinct from the
            // scale parameter, since C# is case-sensitive. The loop counter i is a double and is
            // cast back to int for every index.
            double Scale, Ymax, i;
            System.Drawing.Point[] Points;
            byte[] PointTypes;

            // Clamping the trunk to 99% of the tree height keeps canopyHeight at least 1% of
            // TreesHeight when TreesHeight is positive. Example: TreesHeight 10 with
            // TreesTrunkHeight 12 gives trunk 9.9 and canopy 0.1; with TreesTrunkHeight 4 it gives
            // trunk 4 and canopy 6.
            double trunkHeight = Math.Min(routeSectionData.TreesTrunkHeight,routeSectionData.TreesHeight*0.99);
            // trunkHeight + canopyHeight always equals TreesHeight, so the canopy mapping below
            // puts the top of the tree at yBase - TreesHeight * scale.
            double canopyHeight = routeSectionData.TreesHeight - trunkHeight;

            // trunk of tree
            // find the larger value of the dimensions
            Scale = 0;
            // Subtracting 72 shifts the trunk's x values to 2..25, so Scale ends as 25. The arrays
            // are rebuilt from their initialisers on every call, so this in-place shift does not
            // accumulate across calls.
            for (i = 0; i < Xdata2.Length; i++)
            {
                Xdata2[(int)i] = Xdata2[(int)i] - 72;
                Scale = Math.Max(Scale, Xdata2[(int)i]);
            }

            Ymax = 0;
            // Subtracting 223 shifts the trunk's y values to 0..115 and leaves Ymax at 115. Table
            // y 0 is therefore the trunk's top and 115 its foot.
            for (i = 0; i < Ydata2.Length; i++)
            {
                Ydata2[(int)i] = Ydata2[(int)i] - 223;
                Ymax = Math.Max(Ymax, Ydata2[(int)i]);
            }

            Points = new Point[Xdata2.Length];
            PointTypes = new byte[Xdata2.Length];
            for (i = 0; i < Xdata2.Length; i++)
            {
                // x = xBase - 0.75*W*scale + 1.5*W*scale*x/25, where W is TreesTrunkWidth. y runs
                // from yBase - trunkHeight*scale at table 0 to yBase at table 115. Example: W 0.5,
                // scale 40, xBase 200 gives 185 + 30*x/25, so table x 25 lands at 215 and table x
                // 2 at 187 (187.4 truncated). Trunk height 4 with yBase 300 puts the top at 140.
                Points[(int)i] = new Point((int)(xBase - 1.5 * routeSectionData.TreesTrunkWidth * scale * 0.5 + 1.5 * routeSectionData.TreesTrunkWidth * scale * Xdata2[(int)i] / Scale), (int)(yBase - trunkHeight * scale + trunkHeight * scale * Ydata2[(int)i] / Ymax));
                // Every point is typed as a straight line, so the path is a single polygon through
                // the points in table order.
                PointTypes[(int)i] = (byte)PathPointType.Line;
            }

            // The trunk is built and painted before the canopy, so the canopy drawn afterwards
            // covers the place where the two overlap.
            GraphicsPath gp = new GraphicsPath(Points, PointTypes);
            // fill with color
            if (isTreeShaded)
                using (SolidBrush aBrush = new SolidBrush(routeSectionData.TreesTrunkColor))
                    g.FillPath(aBrush, gp);
            // draw outline
            g.DrawPath(pen, gp);
            // The path is disposed only after both the fill and the outline have used it.
            gp.Dispose();

            // canopy
            // find the larger value of the dimensions
            Scale = 0;
            // The largest canopy x in Xdata1 is 170. Dividing by it maps the table's 0..170 onto
            // xBase - W/2 .. xBase + W/2, with W being TreesCanopyWidth times scale.
            for (i = 0; i < Xdata1.Length; i++)
                Scale = Math.Max(Scale, Xdata1[(int)i]);

            // make canopy square
            Ymax = 224;

            // Ymax was fixed at 224 above rather than taken from Ydata1, whose values go up to
            // 227. Those few points land up to canopyHeight*scale*3/224 below the canopy base,
            // overlapping the top of the trunk.
            Points = new Point[Xdata1.Length];
            PointTypes = new byte[Xdata1.Length];
            for (i = 0; i < Xdata1.Length; i++)
            {
                // y = yBase - TreesHeight*scale + canopyHeight*scale*y/224, so table y 0 is the
                // very top of the tree. Example: TreesHeight 10, trunk 4, scale 10, yBase 300 puts
                // table y 0 at 200 and table y 224 at 260, which is where the trunk's top was
                // drawn.
                Points[(int)i] = new Point((int)(xBase - routeSectionData.TreesCanopyWidth * scale * 0.5 + routeSectionData.TreesCanopyWidth * scale * Xdata1[(int)i] / Scale), (int)(yBase - (canopyHeight + trunkHeight) * scale + canopyHeight * scale * Ydata1[(int)i] / Ymax));
                PointTypes[(int)i] = (byte)PathPointType.Line;
            }

            // The canopy is filled before it is outlined, so the outline stays visible over the
            // fill. With isTreeShaded false only the outline is drawn.
            gp = new GraphicsPath(Points, PointTypes);
            // fill with color
            if (isTreeShaded)
                using (SolidBrush aBrush = new SolidBrush(routeSectionData.TreesCanopyColor))
                    g.FillPath(aBrush, gp);
            // draw outline
            g.DrawPath(pen, gp);
            // Disposes the canopy path after both uses.
            gp.Dispose();

        }
  
        //////////////////////////////////////////////////////////////////////////

        public static void DrawTreeTop(System.Drawing.Graphics g, System.Drawing.Pen pen, int xBase, int yBase, DataStructures.RouteSectionData routeSectionData, bool isTreeShaded, double scale)
        {
            // original size of the trees in cm
            double[] xData1 = { 0, 3, 7, 10, 15, 25, 17, 10, 8, 12, 16, 21, 29, 39, 47, 40, 34, 28, 20, 19, 23, 28, 32, 35, 40, 44, 49, 45, 42, 42, 48, 53, 59, 57, 56, 65, 80, 87, 89, 88, 90, 92, 93, 107, 120, 121, 114, 111, 115, 124, 127, 140, 144, 145, 143, 132, 140, 146, 150, 153, 157, 150, 140, 159, 162, 160, 153, 141, 147, 159, 156, 150, 145, 136, 142, 140, 134, 130, 125, 121, 115, 119, 119, 105, 100, 96, 93, 93, 90, 80, 71, 67, 68, 65, 63, 56, 49, 38, 37, 39, 33, 30, 26, 31, 23, 16, 12, 17, 22, 16, 12, 9, 8, 6, 5, 10, 18, 26, 33, 26, 15, 9, 4, 1, 2, 0, 6, 20, 6, 0 };
            // Pairs index by index with xData1, so the two must stay the same length. The first
            // and last pairs are both (0,90), so the outline ends where it begins.
            double[] yData1 = { 90, 100, 110, 111, 110, 106, 110, 114, 117, 120, 130, 130, 125, 118, 116, 120, 124, 130, 133, 137, 140, 145, 147, 150, 148, 139, 131, 138, 148, 153, 154, 157, 143, 154, 157, 160, 163, 163, 160, 153, 139, 150, 162, 157, 155, 152, 141, 132, 140, 150, 152, 143, 134, 130, 125, 121, 122, 125, 125, 120, 103, 96, 95, 93, 75, 64, 64, 66, 64, 60, 48, 35, 32, 39, 30, 25, 22, 16, 13, 13, 20, 12, 10, 3, 1, 2, 13, 3, 0, 0, 3, 5, 16, 8, 6, 6, 10, 14, 18, 22, 18, 21, 25, 33, 28, 33, 42, 47, 47, 45, 44, 45, 52, 58, 62, 62, 65, 64, 67, 66, 68, 65, 65, 68, 79, 88, 85, 87, 87, 90 };
            // Trunk table of nine pairs; the first and last pairs are both (77,76), so it also
            // closes on itself.
            double[] xData2 = { 77, 78, 83, 88, 89, 88, 84, 79, 77 };
            double[] yData2 = { 76, 73, 71, 73, 78, 82, 83, 82, 76 };
            // As in the side view, Scale here is a local normalising divisor, not the scale
            // parameter. Both the canopy and the trunk are sized in this view from widths only.
            double Scale;
            int xPosition;
            int yPosition;
            int i;
            double yMax;

            Point[] Points;
            byte[] PointTypes;

            GraphicsPath gp;

            // canopy
            Scale = 0;
            // The largest canopy x is 162.
            for (i = 0; i < xData1.Length; i++)
            {
                Scale = Math.Max(Scale, xData1[i]);
            }

            // The largest canopy y is 163.
            yMax = 0;
            for (i = 0; i < yData1.Length; i++)
            {
                yMax = Math.Max(yMax, yData1[i]);
            }

            // Dividing both axes by the larger of the two maxima keeps the table's proportions.
            // Here Scale is 163, so the canopy spans 162/163 of its width across and all of it top
            // to bottom.
            Scale = Math.Max(Scale, yMax);

            Points = new Point[xData1.Length];
            PointTypes = new byte[xData1.Length];
            for (i = 0; i < xData1.Length; i++)
            {
                // Both axes are scaled by TreesCanopyWidth and offset by half of it, so the canopy
                // is a roughly W by W shape centred on (xBase, yBase). Heights play no part in
                // this view. Example: W 4, scale 10, xBase 100 maps table x 0 to 80 and table x
                // 162 to 119 (119.75 truncated).
                xPosition = (int)(xBase - routeSectionData.TreesCanopyWidth * scale * 0.5 + routeSectionData.TreesCanopyWidth * scale * xData1[i] / Scale);
                yPosition = (int)(yBase - routeSectionData.TreesCanopyWidth * scale * 0.5 + routeSectionData.TreesCanopyWidth * scale * yData1[i] / Scale);
                Points[i] = new Point(xPosition, yPosition);
                PointTypes[i] = (byte)PathPointType.Line;
            }

            // The canopy is painted before the trunk here, the reverse of the side view, so the
            // trunk drawn afterwards sits on top of the canopy fill.
            gp = new GraphicsPath(Points, PointTypes);
            // fill with color
            if (isTreeShaded)
                using (SolidBrush aBrush = new SolidBrush(routeSectionData.TreesCanopyColor))
                    g.FillPath(aBrush, gp);
            // draw outline
            g.DrawPath(pen, gp);
            gp.Dispose();

            // trunk
            Scale = 0;
            for (i = 0; i < xData2.Length; i++)
            {
                // Subtracting 77 from x and 71 from y moves the trunk table to 0..12 on each axis.
                xData2[i] = xData2[i] - 77;
                Scale = Math.Max(Scale, xData2[i]);
            }

            yMax = 0;
            for (i = 0; i < yData2.Length; i++)
            {
                yData2[i] = yData2[i] - 71;
                yMax = Math.Max(yMax, yData2[i]);
            }

            // Both maxima are 12, so Scale is 12 and the trunk keeps its proportions.
            Scale = Math.Max(Scale, yMax);

            Points = new Point[xData2.Length];
            PointTypes = new byte[xData2.Length];
            for (i = 0; i < xData2.Length; i++)
            {
                // Centred on (xBase, yBase) and sized by TreesTrunkWidth on both axes. Example: W
                // 0.5, scale 40 gives a 20-pixel box, so table x 12 lands at xBase + 10 and table
                // x 0 at xBase - 10.
                xPosition = (int)(xBase - routeSectionData.TreesTrunkWidth * scale * 0.5 + routeSectionData.TreesTrunkWidth * scale * xData2[i] / Scale);
                yPosition = (int)(yBase - routeSectionData.TreesTrunkWidth * scale * 0.5 + routeSectionData.TreesTrunkWidth * scale * yData2[i] / Scale);
                Points[i] = new Point(xPosition, yPosition);
                PointTypes[i] = (byte)PathPointType.Line;
            }

            // The trunk's fill and outline are drawn after the canopy and so appear over it.
            gp = new GraphicsPath(Points, PointTypes);
            // fill with color
            if (isTreeShaded)
                using (SolidBrush aBrush = new SolidBrush(routeSectionData.TreesTrunkColor))
                    g.FillPath(aBrush, gp);
            // draw outline
            g.DrawPath(pen, gp);
            // Disposes the trunk path after the fill and outline that use it.
            gp.Dispose();
        }
    }
}
