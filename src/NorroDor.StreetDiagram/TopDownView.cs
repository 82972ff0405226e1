/*
 * Paints the plan view of a route cross-section onto a Graphics in the order fills, trees, then
 * boundary lines, so later layers sit on top of earlier ones. Horizontal positions come from the
 * route's XBarLeft and XBarRight multiplied by Scale and offset from the rectangle's left edge.
 * Parking sections are filled with bay outlines by DrawParking, which spaces them by density and
 * optional grouping and sends each bay to a shape routine chosen by parking configuration.
 * Shadings must be set before Draw, because every fill asks it for a brush.
 */
using NorroDor.DataStructures;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NorroDor.StreetDiagram
{
    /// <summary>
    /// Draws a plan view of a street cross-section. Sections run left to right and each fills the
    /// full height of the drawing rectangle.
    /// </summary>
    class TopDownView
    {
        public ShadingTypeCollection Shadings;
        /// <summary>
        /// Records the rectangle passed to the most recent Draw call.
        /// </summary>
        public Rectangle DrawingRectangleLast;
        public Boolean Visible = true;
        /// <summary>
        /// aPen is the 2px outline for building faces. aPen1 is the 1px line for section edges,
        /// trees and parking. aPen2 is dashed.
        /// </summary>
        private Pen aPen;
        private Pen aPen1;
        private Pen aPen2;
        private Brush aBrush;

        public TopDownView()
        {
            aPen = new Pen(Color.Black, 2);
            aPen1 = new Pen(Color.Black, 1);
            aPen2 = new Pen(Color.Black, 1);
            aPen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
        }

        public void Draw(RouteData aRoute, System.Drawing.Graphics g, Rectangle DrawingRectangle, double Scale, Boolean ShowTrees, Boolean ShowTreesShaded)
        {
            DrawingRectangleLast = DrawingRectangle;

            int X;
            int Y1;
            int Y2;

            Pen p = aPen;
            // On narrow drawings (under 200px) the building faces drop to 1px so they do not
            // overwhelm the sections.
            if (DrawingRectangle.Width < 200) p = aPen1;

            Y1 = DrawingRectangle.Y;
            Y2 = DrawingRectangle.Y + DrawingRectangle.Height;

            g.FillRectangle(Brushes.White, DrawingRectangle);


            // Shadings
            if (aRoute.LeftBuildingDepth > 0)
            {
                X = DrawingRectangle.Left;
                aBrush = Shadings.GetBrushFromName(aRoute.LeftBuildingShading, aRoute.LeftBuildingColor, Scale);
                if (aBrush != null)
                {
                    // Each fill is one pixel wider and taller than the truncated size, so rounding
                    // down cannot leave a blank column between neighbouring fills.
                    g.FillRectangle(aBrush, X, Y1, ((int)(aRoute.LeftBuildingDepth * Scale)) + 1, (Y2 - Y1) + 1);
                }
            }

            for (int c = 0; c <= aRoute.Count - 1; c++)
            {
                X = DrawingRectangle.Left + (int)(aRoute.XBarLeft(c) * Scale);
                aBrush = Shadings.GetBrushFromName(aRoute[c].AppearanceShading, aRoute[c].AppearanceColor, Scale);
                // Sections with no brush or zero width are left white.
                if (aBrush != null && aRoute[c].Width > 0)
                {
                    g.FillRectangle(aBrush, X, Y1, (int)(aRoute[c].Width * Scale) + 1, (Y2 - Y1) + 1);
                }
            }

            X = DrawingRectangle.Left + ((int)((aRoute.XBarRight(aRoute.Count - 1) + aRoute.RightBuildingOffset) * Scale));
            aBrush = Shadings.GetBrushFromName(aRoute.RightBuildingShading, aRoute.RightBuildingColor, Scale);
            // With no shading or zero depth the right building area is painted white, so it stays
            // blank.
            if (aBrush == null || aRoute.RightBuildingDepth == 0) aBrush = Brushes.White;
            g.FillRectangle(aBrush, X, Y1, ((int)(aRoute.RightBuildingDepth * Scale)) + 1, (Y2 - Y1) + 1);


            if (ShowTrees)
            {
                // Draw just the inside part of the TopDown tree
                int TreesCount = 1;
                int TreesGap = 0;
                for (int i = 0; i <= aRoute.Count - 1; i++)
                {
                    // Trees are drawn only on pavement, reservation and shared sections that have
                    // trees enabled and a positive spacing.
                    if (aRoute[i].TreesEnabled && aRoute[i].TreesSpacing > 0)
                    {
                        if (aRoute[i].Type == RouteSectionData.RouteSectionType.Pavement |
                                 aRoute[i].Type == RouteSectionData.RouteSectionType.Reservation |
                                   aRoute[i].Type == RouteSectionData.RouteSectionType.Shared)
                        {

                            // The number of trees that fit the height is at least one, and the row
                            // is centred vertically. For example, with Height 400, Scale 10 and
                            // spacing 12: count = floor(400/120) = 3, gap = 120, and the first
                            // tree is at Top + 0.5×(400-240) = Top + 80, then 200 and 320.
                            TreesCount = (int)Math.Floor(DrawingRectangle.Height / (Scale * aRoute[i].TreesSpacing));
                            if (TreesCount == 0) TreesCount = 1;
                            TreesGap = (int)(aRoute[i].TreesSpacing * Scale);

                            Y1 = DrawingRectangle.Top + (int)(0.5 * (DrawingRectangle.Height - (TreesCount - 1) * TreesGap));
                            for (int t = 0; t < TreesCount; t++)
                            {
                                // Each tree is centred horizontally in its section.
                                Objects.DrawTreeTop(g, aPen1, DrawingRectangle.Left + (int)(aRoute.XBarLeft(i) * Scale + (aRoute[i].Width) * Scale * 0.5), Y1, aRoute[i], ShowTreesShaded, Scale);
                                Y1 = Y1 + TreesGap;
                            }

                        }
                    }
                }
            }

            // Y1 is reset here because the tree loop advanced it.
            Y1 = DrawingRectangle.Y;
            Y2 = DrawingRectangle.Y + DrawingRectangle.Height;

            // The left building face is drawn with the heavy pen. If there is an offset, a thin
            // line also marks where the first section starts.
            X = DrawingRectangle.Left + (int)(aRoute.LeftBuildingDepth * Scale);
            g.DrawLine(p, X, Y1, X, Y2);

            if (aRoute.LeftBuildingOffset > 0)
            {
                X = DrawingRectangle.Left + (int)((aRoute.LeftBuildingDepth + aRoute.LeftBuildingOffset) * Scale);
                g.DrawLine(aPen1, X, Y1, X, Y2);
            }

            for (int c = 0; c <= aRoute.Count - 1; c++)
            {
                X = DrawingRectangle.Left + (int)(aRoute.XBarRight(c) * Scale);

                if (aRoute[c].Type == RouteSectionData.RouteSectionType.Parking)
                {
                    // The bay block is centred in the section. XLeft is the section's left edge
                    // plus half of the spare width left after the minimum parking width. Bays are
                    // drawn before the section's edge line, so the line stays on top.
                    DrawParking(aRoute[c], g, aPen1, DrawingRectangle, DrawingRectangle.Left + (int)((aRoute.XBarLeft(c) + 0.5 * (aRoute[c].Width - aRoute[c].GetMinParkingWidth()) ) * Scale), Scale, aRoute.IsParkingDirectionBackward(c));
                }
 
                g.DrawLine(aPen1, X, Y1, X, Y2);

                    
            }

            // Only with a positive offset does the last section's edge differ from the building
            // face, so only then does it get its own thin line.
            if (aRoute.RightBuildingOffset > 0)
            {
                X = DrawingRectangle.Left + (int)(aRoute.XBarRight(aRoute.Count - 1) * Scale);
                g.DrawLine(aPen1, X, Y1, X, Y2);
            }

            X = DrawingRectangle.Left + ((int)((aRoute.XBarRight(aRoute.Count - 1) + aRoute.RightBuildingOffset) * Scale));
            g.DrawLine(p, X, Y1, X, Y2);
        }

        /// <summary>
        /// Fills the full height of the section with bay outlines, starting at XLeft. The vertical
        /// pitch between bays comes from the parking density for the configuration. With grouping,
        /// a gap is added between groups. When ParkingDoubled is set, a second row is drawn shifted
        /// by DoubledX and DoubledY.
        /// </summary>
        private void DrawParking(RouteSectionData aRouteSection, Graphics g, Pen aPen, Rectangle DrawingRectangle, int XLeft, double Scale, Boolean isBackwardDiagonal)
        {
            int DensityDistance = (int) (5 * Scale);

            int Y = DrawingRectangle.Top;
            int SpaceCount = 0;

            int DoubledY = 0;
            int DoubledX = 0;

            if (aRouteSection.ParkingConfiguration == RouteSectionData.ParkingConfigurationType.Parallel)
                DoubledY = (int)(Scale * 2); // This needs to be an X, but the DrawParallelSpace draws the full length - we may use this later

            if (aRouteSection.ParkingConfiguration == RouteSectionData.ParkingConfigurationType.Degree90)
                DoubledX = (int)(Scale * 5);

            if (aRouteSection.ParkingConfiguration == RouteSectionData.ParkingConfigurationType.Degree60)
            {
                DoubledX = (int)(Scale * 4.330127019);
                DoubledY = -(int)(Scale * 0.3867513459);
            }

            if (aRouteSection.ParkingConfiguration == RouteSectionData.ParkingConfigurationType.Degree45)
            {
                DoubledX = (int)(Scale * 3.535533906);
                DoubledY = -(int)(Scale * 0);
            }

            if (aRouteSection.ParkingConfiguration == RouteSectionData.ParkingConfigurationType.Degree30)
            {
                DoubledX = (int)(Scale * 2.5);
                DoubledY = -(int)(Scale * 0.6698729811);
            }


            // Pitch in pixels is Scale divided by bays per unit length. This value replaces the
            // starting value of 5×Scale.
            DensityDistance = (int)( Scale / RouteSectionData.GetParkingDensityForParkingType(aRouteSection.ParkingConfiguration));

            if (!aRouteSection.ParkingGroupEnabled || aRouteSection.ParkingGroupGap <= 0)
            {

                // Ungrouped bays: Y may run up to one pitch past Bottom, so the bay that crosses
                // the bottom edge is still drawn. For example, Height 100 and pitch 25 give 6
                // passes, with bays drawn at Top + 0, 25, 50, 75 and 100.
                SpaceCount = DrawingRectangle.Height / DensityDistance + 1;

                for (int i = 0; i < SpaceCount + 1; i++)
                {
                    if (Y - DensityDistance < DrawingRectangle.Bottom)
                    {
                        DrawParkingSpace(g, aPen, XLeft, Y, Scale, aRouteSection.ParkingConfiguration, isBackwardDiagonal);
                        if (aRouteSection.ParkingDoubled)
                        {
                            DrawParkingSpace(g, aPen, XLeft + DoubledX, Y + DoubledY, Scale, aRouteSection.ParkingConfiguration, isBackwardDiagonal);
                        }
                        Y = Y + DensityDistance;
                    }
                }

                return;
            }

           // For grouped parking

            SpaceCount = (int)(DrawingRectangle.Height * RouteSectionData.GetParkingDensityForParkingType(aRouteSection.ParkingConfiguration) / Scale ) + 1;

            // Grouped bays begin half a gap below the top. A full ParkingGroupGap is inserted
            // before every ParkingGroupSize-th bay, not counting the first. For example, with size
            // 3 at Scale 10 and gap 2, bays start at Top + 10, and the fourth bay is pushed down
            // an extra 20px.
            Y = DrawingRectangle.Top + (int)(Scale * aRouteSection.ParkingGroupGap * 0.5); // Take half of the first group gap

            for (int i = 0; i < SpaceCount; i++)
            {
                if (Y < DrawingRectangle.Bottom)
                {

                    Math.DivRem(i, aRouteSection.ParkingGroupSize, out int r);
                    if (r == 0 && i > 0)
                        Y = Y + (int)(Scale * aRouteSection.ParkingGroupGap); // Full gap for the second and subsequent groups

                    DrawParkingSpace(g, aPen, XLeft, Y, Scale, aRouteSection.ParkingConfiguration, isBackwardDiagonal);
                    if (aRouteSection.ParkingDoubled)
                    {
                        DrawParkingSpace(g, aPen, XLeft + DoubledX, Y + DoubledY, Scale, aRouteSection.ParkingConfiguration, isBackwardDiagonal);
                    }
                    Y = Y + DensityDistance;
                }
            }


        }
        /// <summary>
        /// Sends one bay to the routine for its configuration. Other configuration values draw
        /// nothing.
        /// </summary>
        private void DrawParkingSpace(Graphics g, Pen aPen, int X, int Y, double Scale, RouteSectionData.ParkingConfigurationType aParkingConfigurationType, Boolean isBackwardDiagonal)
        {
            if (aParkingConfigurationType == RouteSectionData.ParkingConfigurationType.Parallel)
                DrawParallelSpace(g, aPen, X, Y, Scale);

            if (aParkingConfigurationType == RouteSectionData.ParkingConfigurationType.Degree90)
                Draw90DegreeSpace(g, aPen, X, Y, Scale);

            if (aParkingConfigurationType == RouteSectionData.ParkingConfigurationType.Degree60)
                Draw60DegreeSpace(g, aPen, X, Y, Scale, isBackwardDiagonal);

            if (aParkingConfigurationType == RouteSectionData.ParkingConfigurationType.Degree45)
                Draw45DegreeSpace(g, aPen, X, Y, Scale, isBackwardDiagonal);

            if (aParkingConfigurationType == RouteSectionData.ParkingConfigurationType.Degree30)
                Draw30DegreeSpace(g, aPen, X, Y, Scale, isBackwardDiagonal);
        }

        /// <summary>
        /// A parallel bay is a rectangle 2×Scale wide and 5×Scale long, running along the street.
        /// </summary>
        private void DrawParallelSpace(Graphics g, Pen aPen, int X, int Y, double Scale)
        {
            // Top left is X,Y
            int Width = (int)(2 * Scale);
            g.DrawRectangle(aPen, X, Y, Width, (int)(5 * Scale));

        }
        /// <summary>
        /// A 90-degree bay is 5×Scale across and 2.5×Scale along the street.
        /// </summary>
        private void Draw90DegreeSpace(Graphics g, Pen aPen, int X, int Y, double Scale)
        {
            int Height = (int)(2.5 * Scale);
            int Width = (int)(5 * Scale);
            g.DrawRectangle(aPen, X, Y, Width, Height);
        }

        /// <summary>
        /// The angled bays are four-sided outlines traced as four lines that start and end at (X,
        /// Y). isBackwardDiagonal flips the sign of every Y offset, which mirrors the bay
        /// vertically to face the other direction.
        /// </summary>
        private void Draw60DegreeSpace(Graphics g, Pen aPen, int X, int Y, double Scale, Boolean isBackwardDiagonal)
        {
            if (isBackwardDiagonal)
            {
                g.DrawLine(aPen, X, Y, X + (int)(1.25 * Scale), Y - (int)(2.16506350946 * Scale));
                g.DrawLine(aPen, X + (int)(1.25 * Scale), Y - (int)(2.16506350946 * Scale), X + (int)(5.580127019 * Scale), Y + (int)(0.33493649054 * Scale));
                g.DrawLine(aPen, X + (int)(5.580127019 * Scale), Y + (int)(0.33493649054 * Scale), X + (int)(4.330127019 * Scale), Y + (int)(2.5 * Scale));
                g.DrawLine(aPen, X + (int)(4.330127019 * Scale), Y + (int)(2.5 * Scale), X, Y);
            }
            else
            {
                g.DrawLine(aPen, X, Y, X + (int)(1.25 * Scale), Y + (int)(2.16506350946 * Scale));
                g.DrawLine(aPen, X + (int)(1.25 * Scale), Y + (int)(2.16506350946 * Scale), X + (int)(5.580127019 * Scale), Y - (int)(0.33493649054 * Scale));
                g.DrawLine(aPen, X + (int)(5.580127019 * Scale), Y - (int)(0.33493649054 * Scale), X + (int)(4.330127019 * Scale), Y - (int)(2.5 * Scale));
                g.DrawLine(aPen, X + (int)(4.330127019 * Scale), Y - (int)(2.5 * Scale), X, Y);

            }

        }

        private void Draw45DegreeSpace(Graphics g, Pen aPen, int X, int Y, double Scale, Boolean isBackwardDiagonal)
        {
            if (isBackwardDiagonal)
            {
                g.DrawLine(aPen, X, Y, X + (int)(1.76776695 * Scale), Y - (int)(1.76776695 * Scale));
                g.DrawLine(aPen, X + (int)(1.76776695 * Scale), Y - (int)(1.76776695 * Scale), X + (int)(5.30330085 * Scale), Y + (int)(1.767766952 * Scale));
                g.DrawLine(aPen, X + (int)(5.30330085 * Scale), Y + (int)(1.767766952 * Scale), X + (int)(3.5355339 * Scale), Y + (int)(3.5355339 * Scale));
                g.DrawLine(aPen, X + (int)(3.5355339 * Scale), Y + (int)(3.5355339 * Scale), X, Y);
            }
            else
            {
                g.DrawLine(aPen, X, Y, X + (int)(1.76776695 * Scale), Y + (int)(1.76776695 * Scale));
                g.DrawLine(aPen, X + (int)(1.76776695 * Scale), Y + (int)(1.76776695 * Scale), X + (int)(5.30330085 * Scale), Y - (int)(1.767766952 * Scale));
                g.DrawLine(aPen, X + (int)(5.30330085 * Scale), Y - (int)(1.767766952 * Scale), X + (int)(3.5355339 * Scale), Y - (int)(3.5355339 * Scale));
                g.DrawLine(aPen, X + (int)(3.5355339 * Scale), Y - (int)(3.5355339 * Scale), X, Y);
            }
        }

        private void Draw30DegreeSpace(Graphics g, Pen aPen, int X, int Y, double Scale, Boolean isBackwardDiagonal)
        {
            if (isBackwardDiagonal)
            {

                g.DrawLine(aPen, X, Y, X + (int)(2.1650635 * Scale), Y - (int)(1.25 * Scale));
                g.DrawLine(aPen, X + (int)(2.1650635 * Scale), Y - (int)(1.25 * Scale), X + (int)(4.6650635 * Scale), Y + (int)(3.08012702 * Scale));
                g.DrawLine(aPen, X + (int)(4.6650635 * Scale), Y + (int)(3.08012702 * Scale), X + (int)(2.5 * Scale), Y + (int)(4.330127 * Scale));
                g.DrawLine(aPen, X + (int)(2.5 * Scale), Y + (int)(4.330127 * Scale), X, Y);
            }
            else
            {
                g.DrawLine(aPen, X, Y, X + (int)(2.1650635 * Scale), Y + (int)(1.25 * Scale));
                g.DrawLine(aPen, X + (int)(2.1650635 * Scale), Y + (int)(1.25 * Scale), X + (int)(4.6650635 * Scale), Y - (int)(3.08012702 * Scale));
                g.DrawLine(aPen, X + (int)(4.6650635 * Scale), Y - (int)(3.08012702 * Scale), X + (int)(2.5 * Scale), Y - (int)(4.330127 * Scale));
                g.DrawLine(aPen, X + (int)(2.5 * Scale), Y - (int)(4.330127 * Scale), X, Y);

            }
        }




    }
}
