/*
 * Draws a scaled street cross-section into a rectangle on a Graphics surface, building it up in
 * layers so that later passes paint over earlier ones. Draw first measures the lowest height so
 * that every height can be drawn relative to it, then drops sun shadows, fills the buildings and
 * route sections over them, adds pedestrians, trees and vehicles, and finally traces outlines. The
 * pens and the eraser brush are created once and reused on every call. The public Shadings field
 * has to be set before Draw runs, because the building fills are looked up through it.
 */
using NorroDor.DataStructures;
using NorroDor.StreetDiagram.Images;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NorroDor.StreetDiagram
{
    /// <summary>
    /// Holds drawing pens, an eraser brush and the lowest height of the current drawing
    /// (HeightMin), which Draw sets and the people and vehicle helpers read afterwards.
    /// </summary>
    internal class CrossSectionView
    {

        public CrossSectionView()
        {
            // The 2-pixel pen is the normal outline pen, and the 1-pixel pen replaces it on narrow
            // drawings; the dashed 1-pixel pen marks tops cut off by the rectangle.
            aPen = new Pen(Color.Black, 2);
            aPen1 = new Pen(Color.Black, 1);
            aPen2 = new Pen(Color.Black, 1);
            BrushEraser = new SolidBrush(Color.White);
            aPen2.DashStyle = DashStyle.Dash;
        }

        Pen aPen;
        Pen aPen1;
        Pen aPen2;
        System.Drawing.Brush BrushEraser;
        Brush aBrush;
        /// <summary>
        /// Lowest height of the current drawing, never above 0, recomputed at the start of each
        /// Draw; every vertical position is measured up from it.
        /// </summary>
        float HeightMin;
        public bool Visible = true;
        public ShadingTypeCollection Shadings;

        /// <summary>
        /// Paints the whole section in a fixed order: shadows, then white or shaded fills over
        /// them, then figures, then outlines on top. Horizontal positions come from the route's
        /// XBarLeft/XBarRight in drawing units, times Scale, offset by the rectangle's left edge.
        /// </summary>
        public void Draw(RouteData aRoute, Graphics g, Rectangle DrawingRectangle, double Scale, bool ShowPedestrians, bool ShowCars, bool ShowTrees, bool ShowTreesShaded)
        {
            Pen thickPen = aPen;
            // Drawings narrower than 200 pixels use the 1-pixel pen for outlines so that they stay
            // legible.
            if (DrawingRectangle.Width < 200)
            {
                thickPen = aPen1;
            }
            float HeightLast = 0;
            float HeightNext = 0;
            // Fixed height given to the gaps between the outer buildings and the route (the
            // building offsets), both for their fill and for their outline.
            float kBuildingOffsetMin = 0.1F;

            HeightMin = 0;
            // HeightMin starts at 0, so it only ever moves down. For example, building heights 8
            // and 10 with a lowest section of -0.5 give HeightMin = -0.5, and that section then
            // sits on the bottom edge of the rectangle.
            HeightMin = Math.Min(Math.Min(HeightMin, aRoute.LeftBuildingHeight), aRoute.RightBuildingHeight);

            for (int i = 0; i <= aRoute.Count - 1; i++)
            {
                HeightMin = Math.Min(HeightMin, aRoute[i].Height);
            }
            
            // At altitude 90 the sun is overhead, there is no horizontal shadow, and the tangent
            // would blow up, so shadows are drawn only below that.
            if (aRoute.isShowShadow && aRoute.SunAltitude < 90)
            {

                // Horizontal shadow length per unit of height across the street: the sun's
                // component across the route divided by the tangent of its altitude. For example,
                // altitude 45 with an azimuth 90 away from the orientation gives |1/1| = 1, so a 6
                // m face casts a 6 m shadow.
                double Side = Math.Abs(Math.Sin(Math.PI * (aRoute.SunAzimuth - aRoute.Orientation) / 180) / Math.Tan(Math.PI * aRoute.SunAltitude / 180));
                bool isShadowToLeft = true;
                // The sign of the azimuth difference picks the side. Differences in (0, 180) or
                // below -180 throw the shadow left, and differences of 180 or more or in [-180, 0]
                // throw it right; for example 90 goes left, and both 200 and -90 go right.
                if (aRoute.SunAzimuth - aRoute.Orientation >= 180)
                {
                    isShadowToLeft = false;
                }
                if (aRoute.SunAzimuth - aRoute.Orientation <= 0 & aRoute.SunAzimuth - aRoute.Orientation >= -180)
                {
                    isShadowToLeft = false;
                }

                SolidBrush ShadowBrush = new SolidBrush(aRoute.ShadowColor);
                if (isShadowToLeft)
                {
                    // With the shadow going left, only faces that rise from their left neighbour
                    // cast one, so the first section and each section taller than the one before
                    // it cast from their left edge.
                    for (int i = 0; i <= aRoute.Count - 1; i++)
                    {
                        if (i == 0)
                        {
                            DropShadow(g, DrawingRectangle, (int)(Side * (aRoute[i].Height - HeightMin) * Scale), isShadowToLeft, (int)((aRoute.XBarLeft(i)) * Scale) + DrawingRectangle.Left, (int)(Scale * (aRoute[i].Height - HeightMin)), ShadowBrush);
                        }
                        else if (aRoute[i].Height > aRoute[i - 1].Height)
                        {
                            DropShadow(g, DrawingRectangle, (int)(Side * (aRoute[i].Height - HeightMin) * Scale), isShadowToLeft, (int)((aRoute.XBarLeft(i))  * Scale) + DrawingRectangle.Left, (int)(Scale * (aRoute[i].Height - HeightMin)), ShadowBrush);
                        }
                    }
                    // The right building casts from its left face, and the low offset strip beside
                    // it casts from the end of the route.
                    DropShadow(g, DrawingRectangle, (int)(Side * (aRoute.RightBuildingHeight - HeightMin) * Scale), isShadowToLeft, (int)((aRoute.XBarRight(aRoute.Count - 1) + aRoute.RightBuildingOffset) * Scale) + DrawingRectangle.Left, (int)(Scale * (aRoute.RightBuildingHeight - HeightMin)), ShadowBrush);
                    //Far Right Edge
                    DropShadow(g, DrawingRectangle, (int)(Side * (kBuildingOffsetMin - HeightMin) * Scale), isShadowToLeft, (int)(aRoute.XBarRight(aRoute.Count - 1) * Scale) + DrawingRectangle.Left, (int)(Scale * (kBuildingOffsetMin - HeightMin)), ShadowBrush);
                }
                else
                {
                    // Mirror of the left-hand pass: the last section and each section taller than
                    // the next cast from their right edge.
                    for (int i = 0; i <= aRoute.Count - 1; i++)
                    {
                        if (i == aRoute.Count - 1)
                        {
                            DropShadow(g, DrawingRectangle, (int)(Side * (aRoute[i].Height - HeightMin) * Scale), isShadowToLeft, (int)((aRoute.XBarRight(i)) * Scale) + DrawingRectangle.Left, (int)(Scale * (aRoute[i].Height - HeightMin)), ShadowBrush);
                        }
                        else if (aRoute[i].Height > aRoute[i + 1].Height)
                        {
                            DropShadow(g, DrawingRectangle, (int)(Side * (aRoute[i].Height - HeightMin) * Scale), isShadowToLeft, (int)((aRoute.XBarRight(i)) * Scale) + DrawingRectangle.Left, (int)(Scale * (aRoute[i].Height - HeightMin)), ShadowBrush);
                        }
                    }
                    //Far Left Edge
                    DropShadow(g, DrawingRectangle, (int)(Side * (aRoute.LeftBuildingHeight - HeightMin) * Scale), isShadowToLeft, (int)((aRoute.XBarLeft(0) - aRoute.LeftBuildingOffset) * Scale) + DrawingRectangle.Left, (int)(Scale * (aRoute.LeftBuildingHeight - HeightMin)), ShadowBrush);
                    DropShadow(g, DrawingRectangle, (int)(Side * (kBuildingOffsetMin - HeightMin) * Scale), isShadowToLeft, (int)(aRoute.XBarLeft(0) * Scale) + DrawingRectangle.Left, (int)(Scale * (kBuildingOffsetMin - HeightMin)), ShadowBrush);
                }
                // The shadow brush is created per call and freed here once all shadows are filled.
                ShadowBrush.Dispose();
            }
            // The left building is filled with its named shading from x = 0 across its depth,
            // covering any shadow that falls inside it.
            aBrush = Shadings.GetBrushFromName(aRoute.LeftBuildingShading, aRoute.LeftBuildingColor, Scale);

            EraseSection(g, DrawingRectangle, 0, aRoute.LeftBuildingDepth, aRoute.LeftBuildingHeight - HeightMin, Scale, aBrush);

            // The white fills from the ground up to each surface erase the parts of the shadows
            // below the surfaces, so only the shadow above lower neighbouring surfaces stays
            // visible.
            EraseSection(g, DrawingRectangle, aRoute.XBarLeft(0) - aRoute.LeftBuildingOffset, aRoute.LeftBuildingOffset, kBuildingOffsetMin - HeightMin, Scale, BrushEraser);

            for (int i = 0; i <= aRoute.Count - 1; i++)
            {
                EraseSection(g, DrawingRectangle, aRoute.XBarLeft(i), aRoute[i].Width, aRoute[i].Height - HeightMin, Scale, BrushEraser);
            }

            EraseSection(g, DrawingRectangle, aRoute.XBarRight(aRoute.Count - 1), aRoute.RightBuildingOffset, kBuildingOffsetMin - HeightMin, Scale, BrushEraser);

            //color in the building
            if (aRoute.RightBuildingDepth > 0)
            {
                // A right building with no depth is painted with the eraser instead of a shading,
                // so only white is drawn there.
                aBrush = Shadings.GetBrushFromName(aRoute.RightBuildingShading, aRoute.RightBuildingColor, Scale);
            }
            else
            {
                aBrush = BrushEraser;
            }

            EraseSection(g, DrawingRectangle, aRoute.XBarRight(aRoute.Count - 1) + aRoute.RightBuildingOffset, aRoute.RightBuildingDepth, aRoute.RightBuildingHeight - HeightMin, Scale, aBrush);
            // Figures are drawn after the fills so that they sit on top of them, and before the
            // outlines so that the outlines stay on top.
            if (ShowPedestrians | ShowTrees)
            {
                DrawPeopleAndTrees(aRoute, g, DrawingRectangle, Scale, aPen1,ShowTrees, ShowPedestrians, ShowTreesShaded);
            }
            if (ShowCars)
            {
                DrawVehicles(aRoute, g, DrawingRectangle, Scale);
            }
            // Right-hand neighbour height for the left building's outline: the offset strip's
            // height, or the first section's height when there is no offset.
            HeightNext = kBuildingOffsetMin;

            if (aRoute.Count > 0 && aRoute.LeftBuildingOffset <= 0)
            {
                HeightNext = aRoute[0].Height;
            }
            //draw the height cut for the building outlines
            DrawSection(aRoute.LeftBuildingHeight - HeightMin, aRoute.LeftBuildingHeight - HeightMin, HeightNext - HeightMin, 0, aRoute.LeftBuildingDepth, g, DrawingRectangle, Scale, thickPen, aPen2);
            if (aRoute.LeftBuildingOffset > 0)
            {
                HeightNext = 0;
                if (aRoute.Count > 0)
                {
                    HeightNext = aRoute[0].Height;
                }
                // The offset strip is outlined at its fixed height between the left building and
                // the first section, which counts as 0 when the route is empty.
                DrawSection(aRoute.LeftBuildingHeight - HeightMin, kBuildingOffsetMin - HeightMin, HeightNext - HeightMin, aRoute.LeftBuildingDepth, aRoute.LeftBuildingOffset, g, DrawingRectangle, Scale, thickPen, aPen2);
            }

            //draw the route
            HeightLast = 0;
            // The first section's left neighbour is the left building only when they touch;
            // otherwise 0 is used.
            if (aRoute.LeftBuildingOffset <= 0)
            {
                HeightLast = aRoute.LeftBuildingHeight;
            }

            // Each section is outlined with vertical steps up or down to its neighbours' heights,
            // and the last section looks to the offset strip or to the right building.
            for (int i = 0; i <= aRoute.Count - 1; i++)
            {
                if (i > 0)
                {
                    HeightLast = aRoute[i - 1].Height;
                }
                if (i < aRoute.Count - 1)
                {
                    HeightNext = aRoute[i + 1].Height;
                }
                else
                {
                    HeightNext = kBuildingOffsetMin;
                    if (aRoute.RightBuildingOffset <= 0)
                    {
                        HeightNext = aRoute.RightBuildingHeight;
                    }
                }
                DrawSection(HeightLast - HeightMin, aRoute[i].Height - HeightMin, HeightNext - HeightMin, aRoute.XBarLeft(i), aRoute[i].Width, g, DrawingRectangle, Scale, thickPen, aPen2);

            }

            //draw the far right edge
            if (aRoute.RightBuildingOffset > 0)
            {
                HeightLast = 0;
                if (aRoute.Count > 0)
                {
                    HeightLast = aRoute[aRoute.Count - 1].Height;
                }

                // The right offset strip runs from the end of the route, using the last section's
                // height (or 0) on its left and the right building's height on its right.
                DrawSection(HeightLast - HeightMin, kBuildingOffsetMin - HeightMin, aRoute.RightBuildingHeight - HeightMin, aRoute.XBarRight(aRoute.Count - 1), aRoute.RightBuildingOffset, g, DrawingRectangle, Scale, thickPen, aPen2);
            }
            HeightLast = kBuildingOffsetMin;
            if (aRoute.RightBuildingOffset <= 0 & aRoute.Count > 0)
            {
                HeightLast = aRoute[aRoute.Count - 1].Height;
            }

            // Right and middle heights are equal, so the building's right vertical has no length.
            DrawSection(HeightLast - HeightMin, aRoute.RightBuildingHeight - HeightMin, aRoute.RightBuildingHeight - HeightMin, aRoute.XBarRight(aRoute.Count - 1) + aRoute.RightBuildingOffset, aRoute.RightBuildingDepth, g, DrawingRectangle, Scale, thickPen, aPen2);

        }

        /// <summary>
        /// Draws one surface as a left vertical from the neighbour's height up to the surface, a
        /// top line, and a right vertical down to the other neighbour. Heights below 0 are treated
        /// as 0, and no y goes above the rectangle's top.
        /// </summary>
        private void DrawSection(float HeightLeft, float Height, float HeightRight, float Left, float Width, Graphics g, Rectangle DrawingRectangle, double Scale, Pen SolidPen, Pen DashPen)
        {
            bool isSection = false;
            int LeftY = Math.Max(DrawingRectangle.Bottom - (int)(Math.Max(HeightLeft, 0F) * Scale), DrawingRectangle.Top);
            int RightY = Math.Max(DrawingRectangle.Bottom - (int)(Math.Max(HeightRight, 0F) * Scale), DrawingRectangle.Top);
            int TopY = DrawingRectangle.Bottom - (int)((Math.Max(Height, 0F)) * Scale);
            // A surface taller than the rectangle is shown as cut off: its top is pinned to the
            // rectangle edge and drawn dashed instead of solid.
            if (TopY < DrawingRectangle.Top)
            {
                TopY = DrawingRectangle.Top;
                isSection = true;
            }

            int LeftX = DrawingRectangle.Left + (int)((Left) * Scale);
            int RightX = DrawingRectangle.Left + (int)((Left + Width) * Scale);

            g.DrawLine(SolidPen, LeftX, LeftY, LeftX, TopY);
            if (isSection)
            {
                // The dashed cut line runs half a unit past each side of the section and is
                // clamped to the rectangle's left and right edges.
                int LeftXDash = Math.Max(Math.Min(DrawingRectangle.Left + (int)((Left - 0.5) * Scale), DrawingRectangle.Right), DrawingRectangle.Left);
                int RightXDash = Math.Max(Math.Min(DrawingRectangle.Left + (int)((Left + Width + 0.5) * Scale), DrawingRectangle.Right), DrawingRectangle.Left);
                g.DrawLine(DashPen, LeftXDash, TopY, RightXDash, TopY);

            }
            else
            {
                g.DrawLine(SolidPen, LeftX, TopY, RightX, TopY);
            }
            g.DrawLine(SolidPen, RightX, RightY, RightX, TopY);


            return;

        }

        /// <summary>
        /// Fills the shadow of a vertical face at X that is YHeight pixels tall, as a right-angled
        /// wedge stretching ShadowLength pixels sideways. The corners are clipped where the wedge
        /// leaves the rectangle. All arithmetic is integer, so divisions truncate.
        /// </summary>
        private void DropShadow(Graphics g, Rectangle DrawingRectangle, int ShadowLength, bool isShadowToLeft, int X, int YHeight, Brush ShadowBrush)
        {
            // A zero length or zero height casts nothing, and this also keeps the divisions below
            // from seeing zero.
            if (ShadowLength == 0 | YHeight == 0) { return; }

            int X2 = X;
            if (isShadowToLeft)
            {
                X2 = X2 - ShadowLength;
            }
            else
            {
                X2 = X2 + ShadowLength;
            }
            X2 = Math.Min(DrawingRectangle.Right, Math.Max(DrawingRectangle.Left, X2));

            int Y2 = 0;
            // When clamping shortened the wedge, Y2 is the slope's height at the clamp point. For
            // example, YHeight 100 and length 50 clamped at a distance of 20 gives 100 - 100*20/50
            // = 60; an unclamped wedge ends at 0.
            if (Math.Abs(X2 - X) < ShadowLength)
            {
                Y2 = YHeight - YHeight * Math.Abs(X2 - X) / ShadowLength;
            }
            else
            {
                Y2 = 0;
            }
            Y2 = DrawingRectangle.Bottom - Y2;
            Y2 = Math.Max(DrawingRectangle.Top, Math.Min(DrawingRectangle.Bottom, Y2));

            int X0 = X;
            // For a face taller than the rectangle, X0 is where the slope crosses the top edge.
            // For example, YHeight 300 in a 200-pixel rectangle with length 150 gives an offset of
            // (300-200)*150/300 = 50; otherwise X0 equals X.
            int Ysh = Math.Min(YHeight, DrawingRectangle.Height);
            if (isShadowToLeft)
            {
                X0 = X - (-Ysh + YHeight) * ShadowLength / YHeight;
            }
            else
            {
                X0 = X + (-Ysh + YHeight) * ShadowLength / YHeight;
            }

            Ysh = DrawingRectangle.Bottom - Ysh;


            // The polygon runs from the foot of the face, up to the clipped top, across to where
            // the slope meets the top, down the slope, and back along the ground.
            Point[] Arr = new Point[5];
            Arr[0] = new Point(X, DrawingRectangle.Bottom);
            Arr[1] = new Point(X, Ysh);
            Arr[2] = new Point(X0, Ysh);
            Arr[3] = new Point(X2, Y2);
            Arr[4] = new Point(X2, DrawingRectangle.Bottom);
            g.FillPolygon(ShadowBrush, Arr);

        }

        /// <summary>
        /// Fills a column from the rectangle's bottom up to Height, with its top kept inside the
        /// rectangle. Ceiling is used for the height and width so that a fractional pixel still
        /// gets covered.
        /// </summary>
        private void EraseSection(Graphics g, Rectangle DrawingRectangle, float XBarLeft, float Width, float Height, double Scale, Brush aBrush)
        {
            int X = DrawingRectangle.Left + (int)((XBarLeft) * Scale);
            int Y = Math.Max(DrawingRectangle.Top, DrawingRectangle.Bottom - ((int)Math.Ceiling((Height * Scale))));
            g.FillRectangle(aBrush, new Rectangle(X, Y, (int)Math.Ceiling(Width * Scale), DrawingRectangle.Bottom - Y));
            
        }


        /// <summary>
        /// Pedestrians go on pavements and trees on reservations, shared sections and pavements
        /// that have trees enabled. Both stand on the section's surface, measured from HeightMin as
        /// left by Draw.
        /// </summary>
        private void DrawPeopleAndTrees(RouteData route, Graphics g, Rectangle DrawingRectangle, double Scale, 
            Pen aPen, bool ShowTrees, bool ShowPedestrians, bool ShowTreesShaded)
        {
            if (ShowPedestrians)
            {
                for (int i = 0; i < route.Count; i++)
                {
                    RouteSectionData aSection = route[i];
                    if (aSection.Type == RouteSectionData.RouteSectionType.Pavement)
                    {
                        // One pedestrian per full 1.5 units of width. For example, width 4.0 gives
                        // 2 pedestrians in 2.0-wide strips centred 1.0 and 3.0 from the section's
                        // left edge.
                        int maxPedestrians = (int)Math.Floor(aSection.Width / 1.5);
                        if (maxPedestrians > 0)
                        {
                            int iTree = -1;
                            if (ShowTrees && aSection.TreesEnabled)
                            {
                                // When a tree is drawn on this pavement, slot count/2 is left
                                // empty for it; for 3 slots that is the middle slot, which lies
                                // under the tree at the section centre.
                                iTree = maxPedestrians / 2;
                            }
                            int BottomY = DrawingRectangle.Bottom - (int)((route[i].Height - HeightMin) * Scale);
                            double pedestrianStripWidth = aSection.Width / maxPedestrians;
                            for (int j = 0; j < maxPedestrians; j++)
                            {
                                int pedestrianIndex = 0;
                                // (i + j) mod 7 cycles through seven pedestrian images, so
                                // neighbouring slots and sections vary.
                                Math.DivRem(i + j, 7, out pedestrianIndex);
                                int X = (int)((route.XBarLeft(i) + pedestrianStripWidth * (j + 0.5)) * Scale) + DrawingRectangle.X;
                                if (j != iTree)
                                {
                                    SVGImageManager.Instance.GetPedestrianSVG(pedestrianIndex).Draw(g, X, BottomY, Scale);
                                }
                            }
                        }
                    }
                }
            }
            // Trees are drawn after pedestrians, so they overlap them, each at its section's
            // centre.
            if (ShowTrees)
            {
                for (int i = 0; i < route.Count; i++)
                {
                    if (route[i].Type == RouteSectionData.RouteSectionType.Reservation | route[i].Type == RouteSectionData.RouteSectionType.Shared |
                        route[i].Type == RouteSectionData.RouteSectionType.Pavement)
                    {
                        if (route[i].TreesEnabled)
                        {
                            int BottomY = DrawingRectangle.Bottom - (int)((route[i].Height - HeightMin) * Scale);
                            int X = (int)((route.XBarLeft(i) + (route[i].Width) * 0.5) * Scale) + DrawingRectangle.X;
                            Objects.DrawTree(g, aPen, X, BottomY, route[i], ShowTreesShaded, Scale);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Places vehicle images across each section at even spacing, facing front or rear by the
        /// travel direction for that section.
        /// </summary>
        private void DrawVehicles(RouteData route, Graphics g, Rectangle DrawingRectangle, double scale)
        {
            for (int i = 0; i < route.Count; i++)
            {
                RouteSectionData aSection = route[i];
                // Vehicles need 3 units each, and bicycles 1.2 units with at most two per lane.
                // For example, a 7-unit carriageway gets 2 cars centred at 1.75 and 5.25, and a
                // 3-unit cycle lane gets floor(2.5) = 2 bicycles.
                double dmax = 3;
                if (aSection.Type == RouteSectionData.RouteSectionType.CycleLane)
                {
                    dmax = 1.2;
                }
                int CarMax = (int)Math.Floor(aSection.Width / dmax);
                if (aSection.Type == RouteSectionData.RouteSectionType.CycleLane)
                {
                    CarMax = Math.Min(2, CarMax);
                }
                if (CarMax > 0)
                {
                    int Y = DrawingRectangle.Bottom - (int)((aSection.Height - HeightMin) * scale);
                    double CarIntervalX = aSection.Width / CarMax;
                    bool isFacingAway = route.IsTravelDirectionAway(i);  
                    for (int j = 0; j < CarMax; j++)
                    {
                        int X = (int)((route.XBarLeft(i) + (CarIntervalX * (j + 0.5))) * scale) + DrawingRectangle.X;
                        // A count is computed for every section, but images are drawn only for
                        // carriageways, bus lanes and cycle lanes.
                        if (aSection.Type == RouteSectionData.RouteSectionType.Carriageway)
                        {
                            if (isFacingAway)
                            {                                
                                SVGImageManager.Instance.carRear.Draw(g, X, Y, scale);
                            }
                            else
                            {                                
                                SVGImageManager.Instance.carFront.Draw(g, X, Y, scale);
                            }
                        }
                        else if (aSection.Type == RouteSectionData.RouteSectionType.BusLane)
                        {
                            if (isFacingAway)
                            {
                                SVGImageManager.Instance.busRear.Draw(g, X, Y, scale);
                            }
                            else
                            {
                                SVGImageManager.Instance.busFront.Draw(g, X, Y, scale);
                            }                            
                        }
                        else if (aSection.Type == RouteSectionData.RouteSectionType.CycleLane)
                        {
                            if (isFacingAway)
                            {                                
                                SVGImageManager.Instance.cycleRear.Draw(g, X, Y, scale);
                            }
                            else
                            {                                
                                SVGImageManager.Instance.cycleFront.Draw(g, X, Y, scale);
                            }
                        }
                    }
                }
            }
        }
    }
}
