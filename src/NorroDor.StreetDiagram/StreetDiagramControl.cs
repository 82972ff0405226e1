/*
 * Shows a street diagram in a WinForms control that paints from a background thread instead of in
 * OnPaint. Draw stores a private copy of the route and syncs the context-menu check marks and the
 * StreetDiagram display flags from it. Menu clicks later toggle one flag at a time in the menu,
 * the diagram and that copy. Each of these paths only sets RedrawRequired; the draw thread polls
 * that flag about every 30 ms and does a full redraw when it is set, or otherwise advances the car
 * animation when AnimateCars is on. GetImage renders the same data into a new bitmap for the
 * clipboard or for callers.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using NorroDor.DataStructures;

namespace NorroDor.StreetDiagram
{
    public class StreetDiagramControl : Control
    {
        /// <summary>
        /// Private copy made by Draw. It stays null until Draw is first called, so the menu
        /// handlers check for null before writing to it.
        /// </summary>
        RouteData l_RouteData;

        public delegate void VisibleElementsChanged();
        /// <summary>
        /// Raised with no arguments after each menu toggle, once the new setting is stored in the
        /// diagram and in the route copy.
        /// </summary>
        public event VisibleElementsChanged onVisibleElementsChanged;

        private Thread DrawThread;
        /// <summary>
        /// Written by the UI thread and cleared by the draw thread before it draws. Setting it is
        /// the only way any path here requests a repaint.
        /// </summary>
        bool RedrawRequired;

        bool l_AnimateCars;
        public bool AnimateCars
        {
            get { return l_AnimateCars; }
            // With animation on, the draw thread does work on every pass even when no redraw is
            // pending. The redraw request makes the change show up on the next pass.
            set { l_AnimateCars = value; aStreetDiagram.AnimateCars = value; RedrawRequired = true; }
        }

        public StreetDiagram aStreetDiagram;

        private ContextMenu aContextMenu;
        private MenuItem mnu_copy;
        private MenuItem mnu_sep;
        private MenuItem mnu_pedestrians;
        private MenuItem mnu_vehicles;
        private MenuItem mnu_trees;
        private MenuItem mnu_trees_shading;
        private MenuItem mnu_sep2;
        private MenuItem mnu_title;
        private MenuItem mnu_crossection;
        private MenuItem mnu_ruler;
        private MenuItem mnu_topdown;
        private MenuItem mnu_scale;

        public StreetDiagramControl()
        {
            aStreetDiagram = new StreetDiagram();
            // UserPaint, AllPaintingInWmPaint and Opaque stop Windows Forms from erasing the
            // background. No double buffer is kept because frames are drawn by the draw thread
            // through CreateGraphics, not through the paint event.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.Opaque, true);
            this.SetStyle(ControlStyles.ResizeRedraw, false);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
            SetUpContextMenu();
            // Creates the control now so that Created is already true when the draw thread starts;
            // otherwise that thread's while loop would end at once.
            CreateControl();
            DrawThread = new Thread(StartDrawThread);
            DrawThread.Name = "Draw Thread";
            // Below-normal priority keeps the polling loop from competing with the UI thread.
            DrawThread.Priority = ThreadPriority.BelowNormal;
            DrawThread.Start();
        }

        /// <summary>
        /// Adds the items in a fixed order, with separators between copy, the scene elements and
        /// the remaining display items. Every check mark starts cleared until Draw sets it from a
        /// route.
        /// </summary>
        private void SetUpContextMenu()
        {
            aContextMenu = new ContextMenu();

            mnu_copy = new MenuItem("&Copy");
            mnu_copy.Click += new EventHandler(mnu_copy_Click);
            aContextMenu.MenuItems.Add(mnu_copy);

            mnu_sep = new MenuItem("-");
            aContextMenu.MenuItems.Add(mnu_sep);

            mnu_pedestrians = new MenuItem("&Pedestrians");
            mnu_pedestrians.Click += new EventHandler(mnu_pedestrians_Click);
            aContextMenu.MenuItems.Add(mnu_pedestrians);

            mnu_vehicles = new MenuItem("&Vehicles");
            mnu_vehicles.Click += new EventHandler(mnu_vehicles_Click);
            aContextMenu.MenuItems.Add(mnu_vehicles);

            mnu_trees = new MenuItem("&Trees");
            mnu_trees.Click += new EventHandler(mnu_trees_Click);
            aContextMenu.MenuItems.Add(mnu_trees);

            mnu_trees_shading = new MenuItem("&Tree shading");
            mnu_trees_shading.Click += new EventHandler(mnu_trees_shading_Click);
            aContextMenu.MenuItems.Add(mnu_trees_shading);

            mnu_sep2 = new MenuItem("-");
            aContextMenu.MenuItems.Add(mnu_sep2);

            mnu_title = new MenuItem("&Title");
            mnu_title.Click += new EventHandler(mnu_title_Click);
            aContextMenu.MenuItems.Add(mnu_title);

            mnu_crossection = new MenuItem("Cross-&Section");
            mnu_crossection.Click += new EventHandler(mnu_crossection_Click);
            aContextMenu.MenuItems.Add(mnu_crossection);
            
            mnu_ruler = new MenuItem("&Dimensions");
            mnu_ruler.Click += new EventHandler(mnu_ruler_Click);
            aContextMenu.MenuItems.Add(mnu_ruler);

            mnu_topdown = new MenuItem("&Plan");
            mnu_topdown.Click += new EventHandler(mnu_topdown_Click);
            aContextMenu.MenuItems.Add(mnu_topdown);

            mnu_scale = new MenuItem("Scale &Bar");
            mnu_scale.Click += new EventHandler(mnu_scale_Click);
            aContextMenu.MenuItems.Add(mnu_scale);

            this.ContextMenu = aContextMenu;
        }

        private void mnu_copy_Click(object sender, EventArgs e)
        {
            // Passing true keeps the bitmap on the clipboard after the application exits. The
            // image has the current client size and uses the stored route copy.
            System.Windows.Forms.Clipboard.SetDataObject(GetImage(), true);
        }

        /// <summary>
        /// Every toggle handler follows the same steps. It flips the check mark, pushes the new
        /// value to the diagram and to the route copy if Draw has supplied one, notifies listeners,
        /// then requests a redraw. The copy belongs to the control, so the RouteData the caller
        /// passed to Draw is never changed.
        /// </summary>
        private void mnu_pedestrians_Click(object sender, EventArgs e)
        {
            mnu_pedestrians.Checked = !mnu_pedestrians.Checked;
            aStreetDiagram.ShowPedestrians = mnu_pedestrians.Checked;
            if (l_RouteData != null)
                l_RouteData.ShowPedestrians = mnu_pedestrians.Checked;

            if (onVisibleElementsChanged != null)
                onVisibleElementsChanged();

            RedrawRequired = true;
        }

        private void mnu_vehicles_Click(object sender, EventArgs e)
        {
            mnu_vehicles.Checked = !mnu_vehicles.Checked;
            aStreetDiagram.ShowVehicles = mnu_vehicles.Checked;
            if (l_RouteData != null)
                l_RouteData.ShowVehicles = mnu_vehicles.Checked;

            if (onVisibleElementsChanged != null)
                onVisibleElementsChanged();

            RedrawRequired = true;
        }

        private void mnu_trees_Click(object sender, EventArgs e)
        {
            mnu_trees.Checked = !mnu_trees.Checked;
            aStreetDiagram.ShowTrees = mnu_trees.Checked;
            if (l_RouteData != null)
                l_RouteData.ShowTrees = mnu_trees.Checked;

            if (onVisibleElementsChanged != null)
                onVisibleElementsChanged();

            RedrawRequired = true;
        }

        private void mnu_trees_shading_Click(object sender, EventArgs e)
        {
            mnu_trees_shading.Checked = !mnu_trees_shading.Checked;
            aStreetDiagram.ShowTreesShaded = mnu_trees_shading.Checked;
            if (l_RouteData != null)
                l_RouteData.ShowTreesShaded = mnu_trees_shading.Checked;

            if (onVisibleElementsChanged != null)
                onVisibleElementsChanged();

            RedrawRequired = true;
        }

        private void mnu_title_Click(object sender, EventArgs e)
        {
            mnu_title.Checked = !mnu_title.Checked;
            aStreetDiagram.ShowTitle = mnu_title.Checked;
            if (l_RouteData != null)
                l_RouteData.ShowTitle = mnu_title.Checked;

            if (onVisibleElementsChanged != null)
                onVisibleElementsChanged();

            RedrawRequired = true;
        }

        private void mnu_crossection_Click(object sender, EventArgs e)
        {
            mnu_crossection.Checked = !mnu_crossection.Checked;
            aStreetDiagram.ShowCrossSection = mnu_crossection.Checked;
            if (l_RouteData != null)
                l_RouteData.ShowCrossSection = mnu_crossection.Checked;

            if (onVisibleElementsChanged != null)
                onVisibleElementsChanged();

            RedrawRequired = true;
        }


        private void mnu_ruler_Click(object sender, EventArgs e)
        {
            mnu_ruler.Checked = !mnu_ruler.Checked;
            aStreetDiagram.ShowRuler = mnu_ruler.Checked;
            if (l_RouteData != null)
                l_RouteData.ShowRuler = mnu_ruler.Checked;

            if (onVisibleElementsChanged != null)
                onVisibleElementsChanged();

            RedrawRequired = true;
        }

        private void mnu_topdown_Click(object sender, EventArgs e)
        {
            mnu_topdown.Checked = !mnu_topdown.Checked;
            aStreetDiagram.ShowTopDown = mnu_topdown.Checked;
            if (l_RouteData != null)
                l_RouteData.ShowTopDown = mnu_topdown.Checked;

            if (onVisibleElementsChanged != null)
                onVisibleElementsChanged();

            RedrawRequired = true;
        }

        private void mnu_scale_Click(object sender, EventArgs e)
        {
            mnu_scale.Checked = !mnu_scale.Checked;
            aStreetDiagram.ShowScale = mnu_scale.Checked;
            if (l_RouteData != null)
                l_RouteData.ShowScale = mnu_scale.Checked;

            if (onVisibleElementsChanged != null)
                onVisibleElementsChanged();

            RedrawRequired = true;
        }

        /// <summary>
        /// Replaces the stored route and reloads every display flag from it, overwriting any
        /// toggles made through the menu since the previous call. Each chained assignment gives the
        /// menu check mark and the diagram flag the same value.
        /// </summary>
        public void Draw(RouteData aRouteData, ShadingTypeCollection Shadings)
        {
            RouteData aRouteDataCopy = new RouteData(); // a fresh copy: the draw thread may still be rendering the last one
            RouteData.Copy(aRouteData, aRouteDataCopy);
            // The copy is filled completely before it replaces the stored reference, which the
            // draw thread reads on its next pass.
            l_RouteData = aRouteDataCopy;

            aStreetDiagram.Shadings = Shadings;
            aStreetDiagram.ShowTitle = mnu_title.Checked = aRouteData.ShowTitle;
            aStreetDiagram.ShowCrossSection = mnu_crossection.Checked = aRouteData.ShowCrossSection;
            aStreetDiagram.ShowRuler = mnu_ruler.Checked = aRouteData.ShowRuler;
            aStreetDiagram.ShowTopDown = mnu_topdown.Checked = aRouteData.ShowTopDown;
            aStreetDiagram.ShowScale = mnu_scale.Checked = aRouteData.ShowScale;
            aStreetDiagram.ShowPedestrians = mnu_pedestrians.Checked = aRouteData.ShowPedestrians;
            aStreetDiagram.ShowVehicles = mnu_vehicles.Checked = aRouteData.ShowVehicles;
            aStreetDiagram.ShowTrees = mnu_trees.Checked = aRouteData.ShowTrees;
            aStreetDiagram.ShowTreesShaded = mnu_trees_shading.Checked = aRouteData.ShowTreesShaded;
            RedrawRequired = true;
        }

        /// <summary>
        /// Draws nothing here and does not call base.OnPaint. It only flags a redraw, which the
        /// draw thread carries out on its next pass.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            RedrawRequired = true;
        }

        /// <summary>
        /// Runs until the control's handle is destroyed and Created turns false. A pending redraw
        /// wins over animation: when both are set, that pass draws the full scene, and cars advance
        /// only on passes with no redraw pending.
        /// </summary>
        private void StartDrawThread()
        {
            while (Created)
            {
                try
                {
                    if (RedrawRequired || l_AnimateCars)
                    {
                        if (RedrawRequired)
                        {
                            // Cleared before drawing, so a request that arrives while this frame
                            // is being drawn starts another full redraw on the next pass.
                            RedrawRequired = false;
                            // The target size comes from Width and Height as read on this thread
                            // at the time of the pass.
                            using (Graphics g = this.CreateGraphics())
                                aStreetDiagram.DrawOffScreen(l_RouteData, g, new Size(Width, Height));
                        }
                        else
                        {
                            // Reached only with AnimateCars on and no redraw pending.
                            // AdvanceAndDrawCars is called once per pass, so the animation rate
                            // follows the 30 ms sleep plus drawing time.
                            using (Graphics g = this.CreateGraphics())
                                aStreetDiagram.AdvanceAndDrawCars(l_RouteData, g);
                        }
                    }
                }
                catch { }
                // Any exception from either drawing call is swallowed by the empty catch, so one
                // failed pass leaves the loop running. The sleep limits polling to about 33 passes
                // a second.
                Thread.Sleep(30);
            }
        }

        public Image GetImage()
        {
            // The result has the client area's pixel size.
            return GetImage(this.ClientRectangle.Width, this.ClientRectangle.Height);
        }

        public Image GetImage(int PixelWidth, int PixelHeight)
        {
            // Renders the stored route copy, which is null until Draw has been called.
            return GetImage(l_RouteData, PixelWidth, PixelHeight);
        }

        /// <summary>
        /// Renders synchronously on the calling thread with StreetDiagram.Draw onto a white
        /// background, not through the draw thread. The caller owns the returned bitmap and must
        /// dispose it. A zero or negative size makes the Bitmap constructor throw.
        /// </summary>
        public Image GetImage(RouteData aRouteData, int PixelWidth, int PixelHeight)
        {
            Bitmap aBitmap = new Bitmap(PixelWidth, PixelHeight);
            using (Graphics g = Graphics.FromImage(aBitmap))
            {
                g.FillRectangle(Brushes.White, 0, 0, PixelWidth, PixelHeight);
                aStreetDiagram.Draw(aRouteData, g, new Size(PixelWidth, PixelHeight));
            }

            return aBitmap;
        }
    }
}
