/*
 * Shows a print preview of a street diagram, painting on the UI thread through the normal paint
 * cycle. Both Draw overloads copy the given route into one RouteData owned by the control, and one
 * also sets the shadings and display flags; each then invalidates the control. OnPaint passes that
 * copy, together with the page settings, FitToPage and DrawScale, to
 * StreetDiagram.DrawPrintPreview.
 */
using System.Windows.Forms;
using System.Drawing;

using NorroDor.DataStructures;

namespace NorroDor.StreetDiagram
{
    public class StreetDiagramPrintPreview : Control
    {
        public StreetDiagram aStreetDiagram;
        RouteData l_RouteData;

        public System.Drawing.Printing.PageSettings PageSettings = new System.Drawing.Printing.PageSettings();

        /// <summary>
        /// These public fields are read on each paint, so changing them takes effect at the next
        /// invalidation.
        /// </summary>
        public bool FitToPage = true;
        public double DrawScale = 100;

        public StreetDiagramPrintPreview()
        {
            aStreetDiagram = new StreetDiagram();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.Opaque, true);
            this.SetStyle(ControlStyles.ResizeRedraw, false);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Created here so that OnPaint gets an empty route, not null, before the first Draw.
            l_RouteData = new RouteData();
        }

        /// <summary>
        /// Copies only the route. The shadings and display flags keep whatever the last
        /// two-argument call set.
        /// </summary>
        public void Draw(RouteData aRoute)
        {
            // Locks on the RouteData type object, so this copy cannot overlap other code that
            // takes the same lock.
            lock (typeof(RouteData))
            {
                RouteData.Copy(aRoute, l_RouteData);
            }
            this.Invalidate();
        }

        public void Draw(RouteData aRouteData, ShadingTypeCollection aShadings)
        {
            lock (typeof(RouteData))
            {
                RouteData.Copy(aRouteData, l_RouteData);
                aStreetDiagram.Shadings = aShadings;
                aStreetDiagram.ShowTitle = aRouteData.ShowTitle;
                aStreetDiagram.ShowCrossSection = aRouteData.ShowCrossSection;
                aStreetDiagram.ShowRuler = aRouteData.ShowRuler;
                aStreetDiagram.ShowTopDown = aRouteData.ShowTopDown;
                aStreetDiagram.ShowScale = aRouteData.ShowScale;
                aStreetDiagram.ShowPedestrians = aRouteData.ShowPedestrians;
                aStreetDiagram.ShowVehicles = aRouteData.ShowVehicles;
                aStreetDiagram.ShowTrees = aRouteData.ShowTrees;
                aStreetDiagram.ShowTreesShaded = aRouteData.ShowTreesShaded;
            }
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Fills with white first because the Opaque style means the background is never
            // erased.
            pe.Graphics.FillRectangle(Brushes.White, 0, 0, Width, Height);
            aStreetDiagram.DrawPrintPreview(l_RouteData, pe.Graphics, new Size(Width, Height), PageSettings, FitToPage, DrawScale);
            base.OnPaint(pe);
        }

    }
}
