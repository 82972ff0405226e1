/*
 * Renders a street diagram for a route: a title, a cross-section, a ruler, a top-down plan and a
 * scale bar, stacked vertically. All of them share one horizontal scale derived from the route's
 * total width. A full Draw also caches the plan in a bitmap. AdvanceAndDrawCars then moves
 * animated buses, cars and bikes and paints them over a copy of that bitmap at the last plan
 * rectangle, so a full Draw must run first. The print and preview paths convert paper sizes from
 * hundredths of an inch to meters and reuse Draw through the overload that places it inside a
 * rectangle.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;

using NorroDor.DataStructures;
using NorroDor.StreetDiagram.Images;

namespace NorroDor.StreetDiagram
{
    public class StreetDiagram
    {
        #region "Members"
        Font FontMedium;
        const int MIN_WIDTH = 40;
        const int MIN_HEIGHT = 40;

        /// <summary>
        /// Reads from the top-down view but writes to both views, so the cross-section and the plan
        /// always share one shading set.
        /// </summary>
        public ShadingTypeCollection Shadings
        {
            get
            { return TopDown.Shadings; }
            set
            {
                TopDown.Shadings = value;
                CrossSection.Shadings = value;
            }
        }

        public bool ShowTitle = true;
        public bool ShowCrossSection = true;
        public bool ShowRuler = true;
        public bool ShowTopDown = true;
        public bool ShowScale = true;
        public bool ShowPedestrians = true;
        public bool ShowVehicles = true;
        public bool ShowTrees = true;
        public bool ShowTreesShaded;

        /// <summary>
        /// Write-only pass-through to the ruler's label format.
        /// </summary>
        public string DrawingLabelFormat
        {
            set { Ruler.DrawingLabelFormat = value; }
        }

        CrossSectionView CrossSection;
        TitleView Title;
        RulerView Ruler;
        ScaleView aScale;
        TopDownView TopDown;
        DataView aDataView;

        /// <summary>
        /// Every full Draw recomputes this from the drawable width, and the animation methods reuse
        /// it between draws.
        /// </summary>
        double Scale = 10d; //[pixels per meter]
        public int MarginTop = 2;
        public int MarginBottom = 15;
        public int MarginLeft = 10;
        public int MarginRight = 10;
        public string UnitSymbol = "m";
        public double ConversionFactor = 1d;

        /// <summary>
        /// One animated vehicle. Progress is its position as a fraction of the plan height, with 0
        /// at the top and 1 at the bottom.
        /// </summary>
        private struct CarData
        {
            public int Type; // 0 bus, 1 car, 2 bike
            public int SectionIndex;
            public double Progress;
        };

        /// <summary>
        /// bmpTopDownView holds the plan without vehicles. bmpTopDownViewWithCars is a reused copy
        /// onto which vehicles are painted each frame and is resized to match it.
        /// </summary>
        Bitmap bmpTopDownView;
        Bitmap bmpTopDownViewWithCars;

        List<CarData> cars;
        DateTime CarsLastRefresh;
        /// <summary>
        /// Vehicles spawn and are removed half a plan height beyond either edge, so they slide in
        /// and out of view instead of appearing on it.
        /// </summary>
        const double CAR_START_PROGRESS = -0.5;
        const double CAR_END_PROGRESS = 1.5;
        /// <summary>
        /// Shared by all sections, so a spawn in any section resets the wait that the next spawn
        /// must exceed.
        /// </summary>
        double NextCarInterval = 2;
        public bool AnimateCars;
        Random RandomGen;
        #endregion
        #region "Constructors"
        public StreetDiagram()
        {
            FontMedium = new Font("Microsoft Sans Serif", 8.25F);

            // Instantiate the classes
            CrossSection = new CrossSectionView();
            Title = new TitleView();
            Ruler = new RulerView();
            TopDown = new TopDownView();
            aScale = new ScaleView();
            aDataView = new DataView();
            cars = new List<CarData>();
            RandomGen = new Random(DateTime.Now.Millisecond);
        }
        #endregion
        #region "Functions"
        /// <summary>
        /// Renders into a temporary bitmap of the given size and copies it to g in one call, so the
        /// target only receives the finished image.
        /// </summary>
        public void DrawOffScreen(RouteData aRoute, Graphics g, Size DrawingSize)
        {
            Bitmap bmpTemp = new Bitmap(DrawingSize.Width, DrawingSize.Height);
            Graphics gTemp = Graphics.FromImage(bmpTemp);

            Draw(aRoute, gTemp, DrawingSize);

            g.DrawImageUnscaled(bmpTemp, 0, 0);

            gTemp.Dispose();
            bmpTemp.Dispose();
        }
        /// <summary>
        /// The drawing size is set to the rectangle's bottom-right corner, so the margin overload
        /// turns Position into the left and top margins and leaves zero right and bottom margins.
        /// Example: Position (50,30) with size 400x300 gives a drawing size of 450x330.
        /// </summary>
        public void Draw(RouteData aRoute, Graphics g, Point Position, Size PicSize)
        {
            Draw(aRoute, g, new Size(Position.X + PicSize.Width, Position.Y + PicSize.Height), new Rectangle(Position.X, Position.Y, PicSize.Width, PicSize.Height));
        }
        /// <summary>
        /// Temporarily replaces the four public margins with those implied by MarginBounds inside
        /// DrawingSize, draws, then restores the caller's values. Bounds under 40 pixels in either
        /// direction draw nothing.
        /// </summary>
        public void Draw(RouteData aRoute, Graphics g, Size DrawingSize, Rectangle MarginBounds)
        {
            if (MarginBounds.Width < MIN_WIDTH || MarginBounds.Height < MIN_HEIGHT)
                return;

            int m1 = MarginTop, m2 = MarginBottom, m3 = MarginLeft, m4 = MarginRight;

            MarginTop = MarginBounds.Top;
            MarginBottom = DrawingSize.Height - MarginBounds.Bottom;
            MarginLeft = MarginBounds.Left;
            MarginRight = DrawingSize.Width - MarginBounds.Right;

            Draw(aRoute, g, DrawingSize);

            MarginTop = m1;
            MarginBottom = m2;
            MarginLeft = m3;
            MarginRight = m4;
        }
        public void Draw(RouteData aRoute, Graphics g, Size DrawingSize)
        {
            // When the surface is too small or there is no route, the area is only cleared to
            // white, and only if it has a size.
            if (DrawingSize.Width < MIN_WIDTH || DrawingSize.Height < MIN_HEIGHT || aRoute == null)
            {
                if (DrawingSize.Width > 0 && DrawingSize.Height > 0)
                    g.FillRectangle(new SolidBrush(Color.White), 0, 0, DrawingSize.Width, DrawingSize.Height);
                return;
            }
            // A route with no width gets a centred prompt instead, which is left out when it would
            // not fit with 10 pixels to spare.
            if (aRoute.TotalWidth() <= 0)
            {

                g.FillRectangle(new SolidBrush(Color.White), 0, 0, DrawingSize.Width, DrawingSize.Height);
                string text = "New input - please enter information to generate image";
                int x = (int)Math.Ceiling(g.MeasureString(text, FontMedium).Width);
                if (x + 10 > DrawingSize.Width)
                    return;

                g.DrawString(text, FontMedium, new SolidBrush(Color.Black), (DrawingSize.Width - x) / 2, DrawingSize.Height / 2);
                return;
            }

            // Pixels per route unit, chosen so the whole route width fills the space between the
            // left and right margins.
            Scale = (DrawingSize.Width - MarginRight - MarginLeft) / aRoute.TotalWidth();
            // Fixed band heights in pixels for the optional strips; hidden strips take no space.
            int titleHeight = 0, scaleHeight = 0, rulerHeight = 0;
            if (ShowTitle)
                titleHeight = 40;
            if (ShowScale)
                scaleHeight = 20;
            if (ShowRuler)
                rulerHeight = 60;

            int crossH = 0, topH = 0;
            if (ShowCrossSection)
            {
                if (ShowTopDown)
                {
                    // The remaining height is split one third to the cross-section and two thirds
                    // to the plan. Example: height 600, margins 2 and 15, title 40, scale 20 and
                    // ruler 60 leave 463, giving crossH 154 and topH 308.
                    crossH = (int)(((DrawingSize.Height - MarginTop - MarginBottom) - scaleHeight - rulerHeight - titleHeight) / 3.0);
                    topH = (int)(0.0 + 2 * ((DrawingSize.Height - MarginTop - MarginBottom) - scaleHeight - rulerHeight - titleHeight) / 3.0);
                }
                else
                {
                    crossH = (DrawingSize.Height - MarginTop - MarginBottom) - scaleHeight - rulerHeight - titleHeight;
                }
            }
            else
            {
                if (ShowTopDown)
                {
                    topH = DrawingSize.Height - MarginTop - MarginBottom - scaleHeight - rulerHeight - titleHeight;
                }
            }

            int xC, wC;
            xC = MarginLeft;
            wC = DrawingSize.Width - MarginRight - MarginLeft;
            // The plan is drawn first, so its top is found by adding up the heights of the strips
            // above it. Those strips are drawn later, into the space cleared above.
            int yC = MarginTop;
            int hC = 0;

            yC += titleHeight;
            if (ShowCrossSection)
                yC += crossH;

            if (ShowRuler)
                yC += rulerHeight;

            if (ShowTopDown)
            {
                if (ShowCrossSection || ShowRuler)
                {
                    // A 10 pixel gap separates the plan from the strips above once the drawable
                    // height exceeds 250.
                    if (DrawingSize.Height - MarginTop - MarginBottom > 250)
                        yC += 10;
                }

                hC = topH;
                // Clears the plan band, plus one pixel above and below, before painting it.
                g.FillRectangle(new SolidBrush(Color.White), 0, yC - 1, DrawingSize.Width, hC + 2);

                if (wC > 2 && hC > 2)
                {
                    // The cache bitmap is created on first use and recreated only when the plan
                    // rectangle size changes.
                    if (bmpTopDownView == null)
                        bmpTopDownView = new Bitmap(wC, hC, PixelFormat.Format24bppRgb);

                    if (bmpTopDownView.Width != wC || bmpTopDownView.Height != hC)
                    {
                        bmpTopDownView.Dispose();
                        bmpTopDownView = new Bitmap(wC, hC, PixelFormat.Format24bppRgb);
                    }

                    // While animating, the plan is drawn only into the cache and reaches g through
                    // the vehicle overlay below. Otherwise it is drawn directly to g and also
                    // cached, so AdvanceAndDrawCars can start from it later.
                    if (AnimateCars)
                    {
                        using (Graphics gTopDown = Graphics.FromImage(bmpTopDownView))
                            TopDown.Draw(aRoute, gTopDown, new Rectangle(0, 0, wC, hC), Scale, ShowTrees, ShowTreesShaded);
                    }
                    else
                    {
                        TopDown.Draw(aRoute, g, new Rectangle(xC, yC, wC, hC), Scale, ShowTrees, ShowTreesShaded);
                        using (Graphics gTopDown = Graphics.FromImage(bmpTopDownView))
                            TopDown.Draw(aRoute, gTopDown, new Rectangle(0, 0, wC, hC), Scale, ShowTrees, ShowTreesShaded);
                    }
                    // Remembered so AdvanceAndDrawCars can paint later frames in the same place.
                    TopDown.DrawingRectangleLast = new Rectangle(xC, yC, wC, hC);


                    // Draw animated vehicles
                    if (AnimateCars)
                    {
                        AdvanceCars(aRoute);
                        g.DrawImage(DrawCars(aRoute), xC, yC);
                    }
                }
                yC += hC;
            }

            // Clears everything above and below the plan, leaving the freshly drawn plan
            // untouched. With the plan hidden, hC is zero and the two fills meet.
            g.FillRectangle(new SolidBrush(Color.White), 0, 0, DrawingSize.Width, yC - hC);
            g.FillRectangle(new SolidBrush(Color.White), 0, yC, DrawingSize.Width, DrawingSize.Height);

            if (ShowScale)
            {
                yC += 5;
                hC = scaleHeight;
                aScale.Draw(g, new Rectangle(xC, yC, wC, hC), Scale, ConversionFactor, UnitSymbol);
                yC += hC;
            }

            // Returns to the top to draw the cross-section and then the ruler into the cleared
            // space between the title band and the plan.
            yC = MarginTop + titleHeight;
            if (ShowCrossSection)
            {
                hC = crossH;
                CrossSection.Draw(aRoute, g, new Rectangle(xC, yC, wC, hC), Scale, ShowPedestrians, ShowVehicles, ShowTrees, ShowTreesShaded);
                yC += hC;
            }

            if (ShowRuler)
            {
                hC = rulerHeight;
                Ruler.Draw(g, new Rectangle(xC, yC, wC, hC), aRoute, Scale, ConversionFactor);
                yC += hC;
            }


            if (ShowTitle)
                // Draw Title at the end to prevent drop shadow overdrawing
                Title.Draw(aRoute, g, new Rectangle(xC, MarginTop, wC, titleHeight));
        }


        /// <summary>
        /// print preview
        /// </summary>
        /// <param name="aRoute"></param>
        /// <param name="g"></param>
        /// <param name="DrawingSize"></param>
        /// <param name="pgSettings"></param>
        /// <param name="FitToPage"></param>
        /// <param name="DrawScale"></param>
        public void DrawPrintPreview(RouteData aRoute, Graphics g, Size DrawingSize, PageSettings pgSettings, bool FitToPage, double DrawScale)
        {
            // The paper outline is scaled to fit DrawingSize with a 10 pixel border and centred by
            // dx and dy; k is pixels per meter of paper. Paper and margin values are hundredths of
            // an inch, so multiplying by 0.000254 gives meters. Landscape swaps width and height.
            int bw = 10;
            int bh = 10;
            double dh = pgSettings.PaperSize.Height * 0.000254;
            double dw = pgSettings.PaperSize.Width * 0.000254;
            if (pgSettings.Landscape)
            {
                dw = dh;
                dh = pgSettings.PaperSize.Width * 0.0254 / 100;
            }
            double k = Math.Min((DrawingSize.Height - bh * 2) / dh, (DrawingSize.Width - bw * 2) / dw);

            double mT = pgSettings.Margins.Top * 0.000254;
            double mB = pgSettings.Margins.Bottom * 0.000254;
            double mL = pgSettings.Margins.Left * 0.000254;
            double mR = pgSettings.Margins.Right * 0.000254;

            int dx = (int)((DrawingSize.Width - dw * k) / 2);
            int dy = (int)((DrawingSize.Height - dh * k) / 2);

            Pen aPen1 = new Pen(new SolidBrush(Color.Black), 1);
            Pen aPen2 = new Pen(new SolidBrush(Color.Black), 1);
            aPen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            g.FillRectangle(new SolidBrush(Color.White), dx, dy, (int)(dw * k), (int)(dh * k));

            // The route's own scale flag is switched off for the preview and restored afterwards.
            bool bShowScale = aRoute.ShowScale;
            aRoute.ShowScale = false;

            // Fit to page shows the actually rendered page, shrunk to the preview size.
            if (FitToPage)
                using (Bitmap aPage = DrawPrint(aRoute, pgSettings, (int)(dw * k), (int)(dh * k)))
                    g.DrawImage(aPage, dx, dy);
            else
            {
                // Otherwise only the printed footprint is shown. dws is the route width on paper
                // in meters at DrawScale, taken as no less than 1; for example, a 20 m route at
                // 1:100 takes 0.2 m of paper.
                double dws = ((aRoute.XBarRight(aRoute.Count - 1) + aRoute.RightBuildingOffset + aRoute.RightBuildingDepth) / Math.Max(DrawScale, 1.0));
                if (dws > (dw - mL - mR))
                {
                    // When the footprint is wider than the printable width, a pink block crossed
                    // in red, clipped to the page edges, marks that it will not fit.
                    int xs = (int)(Math.Max(dx + 2, dx + (dw - dws) * k / 2));
                    int xs2 = (int)Math.Min(dx + dw * k, dx + ((dw + dws) * k / 2));
                    g.FillRectangle(new SolidBrush(Color.Pink), xs, dy + (int)(mT * k), xs2 - xs, (int)((dh - mT - mB) * k));

                    Pen aPen = new Pen(new SolidBrush(Color.Red), 2);
                    g.DrawLine(aPen, xs, dy + (int)(mT * k), xs2, dy + (int)((dh - mB) * k));
                    g.DrawLine(aPen, xs2, dy + (int)(mT * k), xs, dy + (int)((dh - mB) * k));
                    aPen.Dispose();
                }
                else
                {
                    // When it fits, a green block of the printed width is centred on the middle of
                    // the printable area between the side margins.
                    int Xmid = dx + (int)((dw + mL - mR) * 0.5 * k);
                    g.FillRectangle(new SolidBrush(Color.LightGreen), Xmid - (int)(dws * k / 2), dy + (int)(mT * k), (int)(dws * k), (int)((dh - mT - mB) * k));
                }
            }

            aRoute.ShowScale = bShowScale;

            // The dashed rectangle marks the margins and the solid one the page edge.
            g.DrawRectangle(aPen2, dx + (int)(mL * k), dy + (int)(mT * k), (int)((dw - mL - mR) * k), (int)((dh - mT - mB) * k));
            g.DrawRectangle(aPen1, dx, dy, (int)(dw * k), (int)(dh * k));


            aPen1.Dispose();
            aPen2.Dispose();
        }

        /// <summary>
        /// Renders the full page at one pixel per hundredth of an inch, then resamples it to the
        /// requested size. The returned bitmap is new, and the caller is responsible for disposing
        /// it.
        /// </summary>
        public Bitmap DrawPrint(RouteData aRouteData, PageSettings pgSettings, int ImageWidth, int ImageHeight)
        {
            Rectangle rBounds = new Rectangle(0, 0, pgSettings.Landscape ? pgSettings.PaperSize.Height : pgSettings.PaperSize.Width, pgSettings.Landscape ? pgSettings.PaperSize.Width : pgSettings.PaperSize.Height); // the page: Mono's Bounds are the margin bounds

            //draw on a bitmap at full scale
            Bitmap bmp = new Bitmap(rBounds.Width, rBounds.Height);

            Graphics g = Graphics.FromImage(bmp);
            g.FillRectangle(System.Drawing.Brushes.White, 0, 0, rBounds.Width, rBounds.Height);
            DrawPrint(aRouteData, g, pgSettings);

            g.Dispose();

            //resize the bitmap onto another bitmap
            Bitmap bmp2 = new Bitmap(ImageWidth, ImageHeight);
            g = Graphics.FromImage(bmp2);

            g.FillRectangle(System.Drawing.Brushes.White, 0, 0, ImageWidth, ImageHeight);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            // The source rectangle is inset by half a pixel so bilinear sampling at the edges
            // stays within the bitmap's pixels.
            g.DrawImage(bmp, new RectangleF(0, 0, ImageWidth, ImageHeight),
                new RectangleF(0.5f, 0.5f, bmp.Width - 1, bmp.Height - 1),
                GraphicsUnit.Pixel);

            g.Dispose();
            bmp.Dispose();

            return bmp2;
        }

        /// <summary>
        /// print
        /// </summary>
        /// <param name="aRouteData"></param>
        /// <param name="g"></param>
        /// <param name="pgSettings"></param>
        public void DrawPrint(RouteData aRouteData, Graphics g, PageSettings pgSettings)
        {
            // rBounds is the page in hundredths of an inch, and paperToScreenRatio converts meters
            // of paper into those units.
            Rectangle rBounds = new Rectangle(0, 0, pgSettings.Landscape ? pgSettings.PaperSize.Height : pgSettings.PaperSize.Width, pgSettings.Landscape ? pgSettings.PaperSize.Width : pgSettings.PaperSize.Height); // the page: Mono's Bounds are the margin bounds
            double pH = pgSettings.PaperSize.Height * 0.000254;//in meters
            double pW = pgSettings.PaperSize.Width * 0.000254;//in meters
            if (pgSettings.Landscape)
            {
                pW = pH;
                pH = pgSettings.PaperSize.Width * 0.0254 / 100;
            }

            double mT = pgSettings.Margins.Top * 0.000254;
            double mB = pgSettings.Margins.Bottom * 0.000254;
            double mL = pgSettings.Margins.Left * 0.000254;
            double mR = pgSettings.Margins.Right * 0.000254;

            double paperToScreenRatio = rBounds.Width / pW;
            // DrawScale is the printed diagram width in meters. It is the printable width when
            // fitting to the page, and otherwise the route width divided by PrintScale, taken as
            // at least 1.
            double DrawScale = (pW - mL - mR);
            if (!aRouteData.PrintFitToPage)
                DrawScale = (aRouteData.TotalWidth() / Math.Max(aRouteData.PrintScale, 1.0));

            string scaleText = "";
            if (DrawScale > 0)
            {
                // The ratio is truncated to an integer. Example: a page width of 827 with side
                // margins of 100 gives about 0.159 m of printable width, so a 20 m route fitted to
                // it prints at 1:125.
                var DecimalRatio = aRouteData.TotalWidth() / DrawScale;
                var DrawScaleRatio = (int)DecimalRatio;
                scaleText = "Scale 1:" + DrawScaleRatio.ToString();
                if (pgSettings.PaperSize.PaperName != null)
                    scaleText += " @ " + pgSettings.PaperSize.PaperName + " (original print size)";
            }
            //left to right
            int width, height;
            width = height = 0;
            if (!aRouteData.PrintFitToPage)
            {
                width = (int)(DrawScale * paperToScreenRatio);
                height = (int)((pH - mT - mB) * paperToScreenRatio);
            }
            else
            {
                width = (int)((pW - mL - mR) * paperToScreenRatio);
                height = (int)((pH - mT - mB) * paperToScreenRatio);
            }
            //top to bottom
            int t = 0;

            var statData = aRouteData.PrintData;
            var isPrintStats = aRouteData.PrintStats;

            //ignore stats that cannot fit to the page w/o resizing
            if(isPrintStats)
            {
                // Statistics are dropped when there are none, when they are wider than the
                // printable width, or when they would leave less than 50 units of height for the
                // diagram.
                if(aDataView.GetHeight(aRouteData.PrintData) > height - 50 || aDataView.GetWidth(aRouteData.PrintData) > width || aRouteData.PrintData == null)
                {
                    isPrintStats = false;
                }
            }

            //reset if not selected
            if(!isPrintStats)
            {
                statData = null;
            }


            // t reserves the statistics block's height at the bottom of the printable area, and
            // the diagram gets only what remains.
            t = aDataView.GetHeight(statData);

            if (!aRouteData.PrintFitToPage)
            {
                // Without fit-to-page, the diagram is centred on xm, the middle of the printable
                // area.
                int xm = (int)((pW + mL - mR) * 0.5 * paperToScreenRatio);
                Draw(aRouteData, g, new Point(xm - (int)(DrawScale * 0.5 * paperToScreenRatio), (int)(paperToScreenRatio * mT)), new Size(width, height - t));
                // The statistics block starts 20 units below the diagram, at the same left edge
                // and width.
                aDataView.Draw(g, new Rectangle(new Point(
                    xm - (int)(DrawScale * 0.5 * paperToScreenRatio),
                    (int)(paperToScreenRatio * mT) + height - t + 20), new Size(width, 1000)),
                    statData, scaleText, "NorroDor");
            }
            else
            {
                // With fit-to-page, the diagram starts at the left and top margins and fills the
                // printable width.
                Draw(aRouteData, g, new Point((int)(mL * paperToScreenRatio), (int)(paperToScreenRatio * mT)), new Size(width, height - t));
                aDataView.Draw(g, new Rectangle(new Point((int)(mL * paperToScreenRatio),
                    (int)(paperToScreenRatio * mT) + height - t + 20), new Size(width, 1000)),
                    statData, scaleText, "NorroDor");
            }
        }


        /// <summary>
        /// Copies the cached plan into the overlay bitmap, then paints each vehicle at its
        /// section's centre line, at Progress times the plan height. Returns null when no plan is
        /// cached or the plan is hidden.
        /// </summary>
        Bitmap DrawCars(RouteData route)
        {
            if (bmpTopDownView == null || !ShowTopDown)
                return null;

            if (bmpTopDownViewWithCars == null)
                bmpTopDownViewWithCars = new Bitmap(bmpTopDownView.Width, bmpTopDownView.Height, PixelFormat.Format24bppRgb);

            if (bmpTopDownViewWithCars.Size != bmpTopDownView.Size)
            {
                bmpTopDownViewWithCars.Dispose();
                bmpTopDownViewWithCars = new Bitmap(bmpTopDownView.Width, bmpTopDownView.Height, PixelFormat.Format24bppRgb);
            }

            Graphics gc = Graphics.FromImage(bmpTopDownViewWithCars);
            gc.DrawImageUnscaled(bmpTopDownView, 0, 0);


            SVGImageManager images = SVGImageManager.Instance;

            for (int j = 0; j <= cars.Count - 1; j++)
            {
                CarData acar = cars[j];
                if (acar.SectionIndex >= 0 && acar.SectionIndex < route.Count)
                {
                    RouteSectionData asec = route[acar.SectionIndex];

                    // A vehicle whose section is now too narrow or of another type is skipped
                    // here; AdvanceCars removes it on its next pass.
                    bool bRemove = false;
                    // remove if changes to parking while busy
                    if (acar.Type == 0)
                    {
                        if (asec.Width < 2.6 || asec.Type != RouteSectionData.RouteSectionType.BusLane)
                        {
                            bRemove = true;
                        }
                    }
                    // remove if changes to parking while busy    
                    if (acar.Type == 1)
                    {
                        if (asec.Width < 1.6 || asec.Type != RouteSectionData.RouteSectionType.Carriageway)
                        {
                            bRemove = true;
                        }
                    }
                    // remove if changes to parking while busy    
                    if (acar.Type == 2)
                    {
                        if (asec.Width < 0.3 || asec.Type != RouteSectionData.RouteSectionType.CycleLane)
                        {
                            bRemove = true;
                        }
                    }
                    if (bRemove)
                        continue;

                    // Vehicles travelling away use the upward image and the others the downward
                    // one.
                    bool bIsAwayCar = route.IsTravelDirectionAway(acar.SectionIndex);
                    int x = (int)((route.XBarLeft(acar.SectionIndex) + 0.5 * route[acar.SectionIndex].Width) * Scale);
                    int y = (int)(acar.Progress * bmpTopDownViewWithCars.Height);
                    if (acar.Type == 2)
                    {
                        if (bIsAwayCar)
                            images.cycleTopUp.Draw(gc, x, y, Scale);
                        else
                            images.cycleTopDown.Draw(gc, x, y, Scale);
                    }
                    else if (acar.Type == 1)
                    {
                        if (bIsAwayCar)
                            images.carTopUp.Draw(gc, x, y, Scale);
                        else
                            images.carTopDown.Draw(gc, x, y, Scale);
                    }
                    else if (acar.Type == 0)
                    {
                        if (bIsAwayCar)
                            images.busTopUp.Draw(gc, x, y, Scale);
                        else
                            images.busTopDown.Draw(gc, x, y, Scale);
                    }
                }
            }

            gc.Dispose();

            return bmpTopDownViewWithCars;
        }

        /// <summary>
        /// Moves every vehicle by the elapsed time, removes finished or misplaced ones, and spawns
        /// new ones at the entry edge of each carriageway, bus lane or cycle lane.
        /// </summary>
        void AdvanceCars(RouteData route)
        {
            if (bmpTopDownView == null || !ShowTopDown || Scale == 0)
                return;

            TimeSpan ts = DateTime.Now.Subtract(CarsLastRefresh);
            // Elapsed time is capped at half a second, so a long pause does not make vehicles jump
            // across the plan.
            double msFromLastRefresh = Math.Min(ts.TotalMilliseconds, 500);


            //Remove cars at the end of a cycle, or in inappropriate sections
            bool bRemoveCar = false;
            // Removes one vehicle per pass and then restarts the scan, because RemoveAt shifts the
            // later indices. The loop ends after a pass that removes nothing.
            do
            {
                bRemoveCar = false;
                for (int j = 0; j <= cars.Count - 1; j++)
                {
                    CarData acar = cars[j];
                    if (acar.SectionIndex >= 0 && acar.SectionIndex <= route.Count - 1)
                    {
                        if ((acar.Type == 0 && route[acar.SectionIndex].Width < 2.6) ||
                            (acar.Type == 1 && route[acar.SectionIndex].Width < 1.6) ||
                            (acar.Type == 2 && route[acar.SectionIndex].Width < 0.3))
                            bRemoveCar = true; //too narrow for cars to drive
                        if ((acar.Type == 0 && route[acar.SectionIndex].Type != RouteSectionData.RouteSectionType.BusLane) ||
                            (acar.Type == 1 && route[acar.SectionIndex].Type != RouteSectionData.RouteSectionType.Carriageway) ||
                            (acar.Type == 2 && route[acar.SectionIndex].Type != RouteSectionData.RouteSectionType.CycleLane))
                            bRemoveCar = true; //section type has changed
                        if (acar.Progress < CAR_START_PROGRESS || acar.Progress > CAR_END_PROGRESS)
                            bRemoveCar = true;
                    }
                    else
                        bRemoveCar = true; //section sequence has changed and the car falls outside the Count

                    if (bRemoveCar)
                    {
                        cars.RemoveAt(j);
                        break;
                    }
                }
            } while (bRemoveCar && cars.Count > 0);


            //Update car position
            for (int i = 0; i < cars.Count; i++)
            {
                CarData acar = cars[i];
                double speed = route.GetTrafficSpeed(acar.SectionIndex); //km/h
                // Distance in Progress units is milliseconds times speed over 1000, divided by the
                // plan height in route units (height / Scale). Away traffic moves upward, toward
                // lower Progress.
                double distance = msFromLastRefresh * speed / 1000 / (bmpTopDownView.Height / Scale);
                if (route.IsTravelDirectionAway(acar.SectionIndex))
                    acar.Progress -= distance;
                else
                    acar.Progress += distance;
                cars[i] = acar;
            }


            //Determine if a new car needs to be added
            for (int i = 0; i < route.Count; i++)
            {
                var asec = route[i];
                if (asec.Type == RouteSectionData.RouteSectionType.Carriageway ||
                    asec.Type == RouteSectionData.RouteSectionType.BusLane ||
                    asec.Type == RouteSectionData.RouteSectionType.CycleLane)
                {
                    // Finds how far the most recent vehicle in this section has travelled from its
                    // spawn edge. With no vehicle the value stays at MaxValue, so one is added at
                    // once.
                    double maxDistanceTravelled = Double.MaxValue;
                    bool bIsAwayCar = route.IsTravelDirectionAway(i);
                    //Get car that is reaching cycle end or start position to determine when next car arrives
                    for (int j = 0; j < cars.Count; j++)
                    {
                        CarData acar = cars[j];
                        if (acar.SectionIndex == i)
                        {
                            if (bIsAwayCar) maxDistanceTravelled = Math.Min(maxDistanceTravelled, CAR_END_PROGRESS - acar.Progress);
                            else maxDistanceTravelled = Math.Min(maxDistanceTravelled, acar.Progress - CAR_START_PROGRESS);
                        }
                    }

                    // Dividing by Scale and speed turns the distance into the value compared with
                    // NextCarInterval. Carriageways need more than NextCarInterval, while bus and
                    // cycle lanes need eight times that, so their traffic is sparser.
                    maxDistanceTravelled = maxDistanceTravelled * bmpTopDownView.Height / (Scale * route.GetTrafficSpeed(i));
                    if ((asec.Type == RouteSectionData.RouteSectionType.Carriageway && maxDistanceTravelled > NextCarInterval)
                        || maxDistanceTravelled > NextCarInterval * 8)
                    {
                        //add new car because intervals have passed or is first time in 
                        CarData acar = new CarData();
                        if (asec.Type == RouteSectionData.RouteSectionType.BusLane)
                            acar.Type = 0;
                        else if (asec.Type == RouteSectionData.RouteSectionType.Carriageway)
                            acar.Type = 1;
                        else
                            acar.Type = 2;

                        acar.SectionIndex = i;
                        if (bIsAwayCar)
                            acar.Progress = CAR_END_PROGRESS;
                        else
                            acar.Progress = CAR_START_PROGRESS;
                        cars.Add(acar);
                        // The next interval is random, between 1.5 and 2.8.
                        NextCarInterval = CAR_END_PROGRESS + RandomGen.NextDouble() * 1.3;
                    }
                }
            }

            CarsLastRefresh = DateTime.Now;
        }

        /// <summary>
        /// Animation tick: advances the vehicles and paints the overlay at the rectangle remembered
        /// from the last full Draw, which must have run with the plan shown.
        /// </summary>
        public void AdvanceAndDrawCars(RouteData aRoute, Graphics g)
        {
            if (Scale >= 0 && ShowTopDown)
            {
                AdvanceCars(aRoute);
                g.DrawImageUnscaled(DrawCars(aRoute), TopDown.DrawingRectangleLast);
            }
        }

        #endregion
    }
}
