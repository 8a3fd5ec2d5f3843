/*
 * Handles redrawing, mouse tools and zoom for the map control. Screen pixels and map units are
 * linked by Center, the scale er (pixels per map unit, whose sign sets the Y direction) and the
 * screen centre eo/2, en/2. GetX/GetY convert pixels to map units and GetX1/GetY1 convert back.
 * OnMouseDown anchors a drag in ey, OnMouseMove draws a reversible rubber band ending at ez, and
 * OnMouseUp or OnMouseClick pans, zooms or selects, depending on the active tool. The value ez.X
 * == -1 means "no frame drawn yet" and is shared by all three handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ShapeRW;
using System.Xml.Serialization;
using System.Threading;


using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace selroria
{
    public partial class MapaF :  Control
    {

        //Refresca con doble buffer los mapas cargados. 
        public void Reload1()
        {

            if (!look)
                return;


            // IsInUse keeps a second reload from starting while one is running; this method sets
            // it but does not clear it.
            if (!IsInUse)
            {
                IsInUse = true;
                ClearMap();
                // Drawing goes to an off-screen buffer, and g points at its Graphics, so anything
                // drawn through g during the reload lands in the buffer.
                ef = new DoubleBufferedGraphics(Width,Height);
                ef.Initialize(Width, Height);
                ef.Reset();
                g = ef.Graphics;
                g.Clear(this.BackColor);

                Thread hilo;
                hilo = new Thread(new ThreadStart(this.recargaly));
                hilo.Start();

                // Blocks the calling thread by spinning while the worker's state reads exactly
                // Running, then exactly Background; any other state, such as WaitSleepJoin, ends
                // the wait.
                while (hilo.ThreadState == System.Threading.ThreadState.Running)
                {
                }
                while (hilo.ThreadState == System.Threading.ThreadState.Background)
                {
                }
            }
        }

        public void ReloadV0()
        {


            if (look == false)
                return;




            if (!IsInUse)
            {
                IsInUse = true;
                MapaF m;
                m = this;
                // Draws straight onto the control through CreateGraphics, with no buffer.
                m.g = CreateGraphics();
                g.Clear(this.BackColor);

                Thread hilo;
                hilo = new Thread(new ThreadStart(this.recargalyV0));
                hilo.Start();

                while (hilo.ThreadState == System.Threading.ThreadState.Running)
                {
                }
                while (hilo.ThreadState == System.Threading.ThreadState.Background)
                {
                }

                // Unlike Reload1, this clears the busy flag once the wait ends, so the next call
                // can run.
                IsInUse = false;
            }
        }





        /// <summary>
        /// Pixel X to map X: the offset from eo/2, divided by the scale, plus Center.X. Example:
        /// eo=800, er=2, Center.X=100, a=500 gives (500-400)/2+100 = 150.
        /// </summary>
        public double GetX(double a)
        {
            
            double sz = (a - eo / 2.0f) / Math.Abs(er) + Center.X;


            // sz/sz is not 1 for NaN, for infinity or for 0 (0/0 is NaN), so all three return 0.
            // Other results are rounded to 4 decimals.
            if (!(sz / sz == 1))
  {
       sz= 0;
 }
            
            return Math.Round(sz, 4);
        }

        /// <summary>
        /// Same as GetX, but with the signed er: when er is negative, a larger screen Y gives a
        /// smaller map Y, so north points up on screen.
        /// </summary>
        public double GetY(double a)
        {
            double sz = (a- en / 2.0f) / er + Center.Y;
          if (!(sz / sz == 1))
  {
       sz= 0;
 }
            return Math.Round(sz, 4);
        }

        /// <summary>
        /// Inverse of GetX: (a - Center.X)*|er| + eo/2, so a=150 gives 500 in the GetX example. The
        /// value passes through float, which drops precision beyond float. NaN or infinite results
        /// become 0.
        /// </summary>
        private double GetX1(double a)
        {   double sz;
            float dvio =(float) Convert.ToDouble((( Convert.ToDouble( a) - Center.X) * Math.Abs(er) + eo / 2.0f));
            sz  =  Math.Round(dvio, 4);
            
            if  (!(sz / sz == 1))
  {
       sz= 0;
 }


           
            return sz;
        }

        /// <summary>
        /// Inverse of GetY, using the signed er, so Y flips exactly as it does in GetY.
        /// </summary>
        private double GetY1(double a)
        {
           double sz;
           float asc = (float)Convert.ToDouble((Convert.ToDouble(a) - Center.Y) * er + en / 2.0f) ;
         sz =    Math.Round(asc, 4);
  
  if (!(sz / sz == 1))
  {
       sz= 0;
 }

                  return sz;
        }

        private void Default_Click(object sender, EventArgs e)
        {
            muestretex = true;
            ClearMap();
            Reload();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // While idle, the first paint loads the map and sets ej, and later paints only reload.
            // A paint that arrives during a reload draws nothing here.
            if (IsInUse == false) //Esto es para evitar el grafico negro de las primeras imagenes
            {
                if (ej == false)
                {
                    LoadMap();
                    ej = true;
                }
                else
                    Reload();
            }
        }


        public override void Refresh()
        {
            base.Refresh();
            // Until the first paint has loaded the map (ej false), only the base refresh runs.
            if (ej)
            {
                if (Tab != null)
                    Tab.Refresh();
                Reload();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point p = new Point(e.X, e.Y);

            // For the three drag tools, while the button is held (ex), the previous frame from ey
            // to ez is drawn again to erase it, then the new frame to the cursor is drawn.
            if (zoomtipo == _zoomTipo.SelectC)
            {
                if (ex)
                {

                    if (this.ez.X != -1)
                        drawrec(ey, ez);
                    ez = p;
                    drawrec(ey, p);
                }
            }


            else
                if (zoomtipo == _zoomTipo.ZoomMas)
                {
                    if (ex)
                    {
                        if (this.ez.X != -1)
                            drawrec(ey, ez);
                        ez = p;

                        drawrec(ey, p);
                    }
                }
                else
                    if (zoomtipo == _zoomTipo.ZoomMenos)
                    {
                        if (ex)
                        {
                            if (this.ez.X != -1)
                                drawrec(ey, ez);
                            ez = p;

                            drawrec(ey, p);
                        }
                    }
        }

        /// <summary>
        /// Takes the extent and centre from the layer. er and ek are left unchanged.
        /// </summary>
        public void ZoomToLayer(int position)
        {
            BoudingBox = this.SelectedMap.Layers[position].BoudingBox;
            this.Center.X = (float)this.SelectedMap.Layers[position].Center.X;
            this.Center.Y = (float)this.SelectedMap.Layers[position].Center.Y;
            Reload();
        }

        /// <summary>
        /// Centres on the centroid of sub-layer hijo in the shape file of layer padre and
        /// multiplies ek by facttor. er is not changed here.
        /// </summary>
        public void ZoomToLayer(int padre, int hijo, double facttor)
        {

            Center.X = (float)SelectedMap.Layers[padre].ShapeFile.Layers[hijo].Centroide.X;
            Center.Y = (float)SelectedMap.Layers[padre].ShapeFile.Layers[hijo].Centroide.Y;
            this.ek *= facttor;
            Reload();

        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Any exception in this handler, including one from Reload, is caught and reported in
            // a message box.
            try
            {
                base.OnMouseClick(e);
                base.OnClick(e);
                // ev and ew keep the last click position.
                ev = e.X;
                ew = e.Y;
                // Click zoom reads em, not zoomtipo, and runs only if no rubber band was drawn.
                // The clicked pixel becomes Center, and er is divided by the old ek and multiplied
                // by the new one, a net factor of 1.6. Example: er=2, ek=1 gives ek=1.6 and
                // er=3.2, so the map is drawn larger.
                if (e.Button == MouseButtons.Left && em == _zoomTipo.ZoomMas)// zoom in
                    if (ez.X == -1)
                    {
                        Center.X = (float)((e.X - eo / 2.0f) / Math.Abs(er) + Center.X);
                        Center.Y = (float)((e.Y - en / 2.0f) / er + Center.Y);
                        er /= ek;
                        ek *=  1.6;
                        er = er * ek;

                        Reload();
                    }
                // Same step with a factor of 0.8, which shrinks the drawing: er=2 becomes 1.6.
                if (e.Button == MouseButtons.Left && em == _zoomTipo.ZoomMenos)
                    if (ez.X == -1)
                    {
                        Center.X = (float)((e.X - eo / 2.0f) / Math.Abs(er) + Center.X);
                        Center.Y = (float)((e.Y - en / 2.0f) / er + Center.Y);
                        er /= ek;
                        ek *= 0.8;

                        er = er * ek;

                        Reload();
                    }

                // The right button inverts the tool: 1.6 under ZoomMenos and 0.8 under ZoomMas.
                // Unlike the left button, it does not check ez.
                if (e.Button == MouseButtons.Right)
                {
                    if (em == _zoomTipo.ZoomMenos)
                    {

                        Center.X = (float)((e.X - eo / 2.0f) / Math.Abs(er) + Center.X);
                        Center.Y = (float)((e.Y - en / 2.0f) / er + Center.Y);
                        er /= ek;
                        ek *=  1.6;

                        er = er * ek;

                        Reload();
                    }

                    if (em == _zoomTipo.ZoomMas)
                    {
                        Center.X = (float)((e.X - eo / 2.0f) / Math.Abs(er) + Center.X);
                        Center.Y = (float)((e.Y - en / 2.0f) / er + Center.Y);
                        er /= ek;
                        ek *= 0.8;

                        er = er * ek;

                        Reload();


                    }

                }

                if (e.Button == MouseButtons.Right && zoomtipo == _zoomTipo.None)
                {
                    Point pa = PointToClient(Cursor.Position);
                }


                if ((e.Button == MouseButtons.Left) && (em == _zoomTipo.Select))
                {

                    seleccionaecerca(e.Location);
                }


            }
            catch { MessageBox.Show("no cargo el mapa"); }


        }


        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // et keeps the press point; OnMouseUp uses it for panning.
            et = e.Location;
            // Drag tools start a rubber band: ex marks the drag, ey is the anchor 5 px right of
            // and below the press, and ez = -1 means no frame has been drawn.
            if (zoomtipo == _zoomTipo.SelectC)
            {
                ex = true;
                ey.X = e.X+5;
                this.ey.Y = e.Y+5;
                ez.X = -1;
                ez.Y = -1;
            }
            if (zoomtipo == _zoomTipo.ZoomMas)
            {
                this.ex = true;
                ey.X = e.X+5;
                this.ey.Y = e.Y+5;
                ez.X = -1;
                ez.Y = -1;
            }
            if (zoomtipo == _zoomTipo.ZoomMenos)
            {
                this.ex = true;
                ey.X = e.X+5;
                this.ey.Y = e.Y+5;
                ez.X = -1;
                ez.Y = -1;
            }
        }

        /// <summary>
        /// Normalises two client points into a screen rectangle with non-negative size and draws it
        /// as a dashed reversible frame. Drawing the same rectangle again restores the pixels,
        /// which is how the rubber band is erased.
        /// </summary>
        private void drawrec(Point a, Point b)
        {
            ei = new Rectangle();

            // DrawReversibleFrame works in screen coordinates, so both points are converted first.
            a = PointToScreen(a);
            b = PointToScreen(b);
            if (a.X < b.X)
            {
                ei.X = a.X;
                ei.Width = b.X - a.X;
            }
            else
            {
                ei.X = b.X;
                ei.Width = a.X - b.X;
            }
            if (a.Y < b.Y)
            {
                ei.Y = a.Y;
                ei.Height = b.Y - a.Y;
            }
            else
            {
                ei.Y = b.Y;
                ei.Height = a.Y - b.Y;
            }

            ControlPaint.DrawReversibleFrame(ei, Color.Black, FrameStyle.Dashed);




        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            eu = e.Location;
            // dcx and dcy are the map-space difference between press and release, using the
            // GetX/GetY formulas without rounding. Example: with er=2, dragging 100 px right gives
            // dcx = -50, so Center moves 50 units left and the map follows the cursor.
            double dcx = (et.X - eo / 2.0f) / Math.Abs(er) + Center.X - ((eu.X - eo / 2.0f) / Math.Abs(er) + Center.X);
            double dcy = (float)((et.Y - en / 2.0f) / er + Center.Y) - (float)((eu.Y - en / 2.0f) / er + Center.Y);

            if (em == _zoomTipo.Pan)
            {
              Center.X += (float)dcx;
              Center.Y += (float)dcy;
              Reload();
            }


                 // The drag ends here for every tool, so OnMouseMove stops drawing frames.
                 ex = false;


                // After a SelectC drag, drawing ey–p again erases the frame when p equals the last
                // ez. The PointF overload then gets the same corners and the anchors reset. A
                // SelectC press without movement selects near the point instead.
                if (this.zoomtipo == _zoomTipo.SelectC)
                {
                    if (this.ez.X != -1)
                    {
                        Point p = new Point(e.X, e.Y);
                        drawrec(ey, p);
                        drawrec((PointF)ey, (PointF)p);
                        ez.X = -1;
                        ez.Y = -1;
                        this.ey.X = -1;
                        this.ey.Y = -1;
                        
                    }
                    else
                    {
                        Point p = new Point(e.X, e.Y);
                        seleccionaecerca(e.Location);



                    }
                }
                if (zoomtipo == _zoomTipo.Select)
                {


                    if (this.ez.X != -1)
                    {
                        Point p = new Point(e.X, e.Y);
                        seleccionaecerca(e.Location);
                        ez.X = -1;
                        ez.Y = -1;

                        this.ey.X = -1;
                        this.ey.Y = -1;


                    }

                }
                // A ZoomMas drag zooms into the rectangle from ey to the release point, then
                // clears the anchors.
                if (zoomtipo == _zoomTipo.ZoomMas)
                {
                    if (this.ez.X != -1)
                    {
                        Point p = new Point(e.X, e.Y  );

                       
                        ZoomInRec(ey, p);





                         ez.X = -1;
                         ez.Y = -1;
                         this.ey.X = -1;
                         this.ey.Y = -1;
                         
                    }
                 
                }
                // A ZoomMenos drag shrinks the current view by the ratio of the view's size to the
                // dragged rectangle's size.
                if (zoomtipo == _zoomTipo.ZoomMenos )
                {
                    
                    if (this.ez.X != -1)
                    {

                         Point p =  new Point(e.X,e.Y);
                        
                    
                        
                        ZoomOutRec(ey,p);

                          ez.X = -1;
                         ez.Y = -1;

                         this.ey.X = -1;
                         this.ey.Y = -1;
                              
                    }
                    
                }            
        }
        /// <summary>
        /// Zooms out around the middle of pf–pt: the larger of the X and Y view-to-rectangle ratios
        /// divides ek, then er is multiplied by the new ek.
        /// </summary>
        public void ZoomOutRec(Point pf, Point pt)
        {
            double cx = float.NaN;
            double cy = (float.NaN);


            double by, cxx;

            cx = GetX((0.5) * ((float)pf.X + (float)pt.X));
            cy = GetY((0.5) * ((float)pf.Y + (float)pt.Y));


            // Center moves before the corners are converted. This changes their absolute map
            // positions but not the distances between them.
            this.Center.X = (float)cx;
            this.Center.Y = (float)cy;







            PointF rp1 = new PointF((float)GetX(pf.X), (float)GetY(pf.Y));
            PointF rp2 = new PointF((float)GetX(pt.X), (float)GetY(pt.Y));
           
            double axe = 0, aye = 0, amx = 0, amy = 0;
            // axe/aye become the smaller/larger map X, and amy/amx the smaller/larger map Y.
            if (rp1.X > rp2.X)
            {
                axe = rp2.X;
                aye = rp1.X;
            }
            else
            {
                axe = rp1.X;
                aye = rp2.X;
            }
            if (rp1.Y <= rp2.Y)
            {
                amx = rp2.Y;
                amy = rp1.Y;
            }
            else
            {
                amx = rp1.Y;
                amy = rp2.Y;

            }
            by = (GetX(Width) - GetX(0) )/ (aye - axe);
            // by and cxx give how many times the rectangle fits into the visible map width and
            // height. Example: an 800 px view and a 200 px rectangle give by = 4. With ek=1 that
            // makes ek=0.25 and er a quarter of its value.
            cxx = Math.Abs(GetY(Height) - GetY(0) )/ (amx - amy);
            double powd = 0;

            // The larger ratio wins, so the zoom-out is enough on both axes.
            if (by >  cxx)
                powd = by;
            else
            {
                powd = cxx;
            }

            ek =ek  / powd;
            // ek stays positive, so er keeps its sign. Here er is multiplied by the new ek without
            // dividing out the old one, unlike the click zoom.
            er = er * ek;
      
            Reload();



        }
        /// <summary>
        /// Fits the dragged rectangle to 90% of the view on its tighter axis. It recentres on the
        /// rectangle's middle and stores its extent in BoudingBox.
        /// </summary>
        public void ZoomInRec(Point pf, Point pt)
        {
            double cx = float.NaN;
            double cy = (float.NaN);


            cx = GetX((0.5) * ((float)pf.X + (float)pt.X));
            cy = GetY((0.5) * ((float)pf.Y + (float)pt.Y));


            this.Center.X = (float)cx;
            this.Center.Y = (float)cy;


            PointF rp1 = new PointF((float)GetX(pf.X), (float)GetY(pf.Y));
            PointF rp2 = new PointF((float)GetX(pt.X), (float)GetY(pt.Y));


            double axe = 0, aye = 0, amx = 0, amy = 0;
            if (rp1.X > rp2.X)
            {
                axe = rp2.X;
                aye = rp1.X;
            }
            else
            {
                axe = rp1.X;
                aye = rp2.X;
            }
            if (rp1.Y <= rp2.Y)
            {
                amx = rp2.Y;
                amy = rp1.Y;
            }
            else
            {
                amx = rp1.Y;
                amy = rp2.Y;

            }


            // axe-aye and amy-amx are both min minus max, so ep and eq come out negative, matching
            // the Y-up sign of er. Example: eo=800 and a width of 100 units give ep = 720/-100 =
            // -7.2; en=600 and a height of 50 give eq = -10.8.
            ep = eo * 0.9 / (axe - aye) * ek * 1;
            eq = en * 0.9 / (amy - amx) * ek * 1;
            


            er = 0;

            // The smaller magnitude wins so both sides fit; in the example er = -7.2. If the
            // magnitudes are equal, ep is taken.
            if (Math.Abs(ep) <= Math.Abs(eq)) er = ep;
            if (Math.Abs(ep) > Math.Abs(eq)) er = eq;
            // Stored as min X, max X, min Y, max Y.
            BoudingBox = new bounding(axe, aye, amy, amx);
            Reload();

        }

        /// <summary>
        /// Builds a small square around the clicked pixel and passes its corners to drawrec.
        /// </summary>
        public void seleccionaecerca(Point a)
        {

            PointF Inicio;
            PointF Fin;
            // These first corners are replaced two lines further down.
            Inicio = new PointF((float)(a.X - a.X * 0.0), (float)(a.Y + a.Y * 0.0));
            Fin = new PointF((float)(a.X + a.X * 0.01), (float)(a.Y - a.Y * 0.01));
                 // The half-size is 0.3% of BoudingBox's width in pixels, so a box 1000 px wide
                 // gives 3 px each way. Screen Y grows downward, so Inicio is the lower-left
                 // corner and Fin the upper-right.
                 double ax = Math.Abs(GetX1( BoudingBox.Xmax) -GetX1( BoudingBox.Xmin ));
            Inicio = new PointF((float)(a.X - ax * 0.003), (float)(a.Y+  ax * 0.003));
            Fin = new PointF((float)(a.X + ax * 0.003), (float)(a.Y - ax  * 0.003));

            drawrec(Inicio, Fin);
        }

        /// <summary>
        /// Selects parts of the selected layer's shape file whose point lies within radio of
        /// Center. Here Center is the parameter, which hides the field of the same name.
        /// </summary>
        public void BuscarEnRadius(PointF Center, double radio)
        {
            PointF Inicio = new PointF();
            PointF Fin =  new PointF();
            Inicio  = new PointF((float)(Center.X - radio), (float)(Center.Y - radio));
            Fin     = new PointF((float)(Center.X + radio), (float)(Center.Y + radio));
            Tuple<PointF, PointF> pfp = new Tuple<PointF, PointF>(Inicio, Fin);
            int contador1 = 0;
            // With fe false, earlier selections are cleared first; with fe true, new hits are
            // added to them.
            if (fe == false)
            {
                this.SelectedMap.SelectedLayer.ShapeFile.selecclayer.Clear();
                this.SelectedMap.SelectedLayer.SelectedParts.Clear();
            }
            foreach (Layer e in this.SelectedMap.SelectedLayer.ShapeFile.Layers)
              {

                // The square pfp is tested first through Boundingbox. A part that passes is kept
                // only if e.punto lies within radio of Center, so the region picked is a circle.
                bool b = Boundingbox(pfp, e);
                if (b)
                {
                    bool bla;
                    bla = e.punto.DistanciaA(Center.X, Center.Y) <= radio;

                    if (bla)
                    {
                        this.SelectedMap.SelectedLayer.SelectedParts.Add(contador1);
                        this.SelectedMap.SelectedLayer.ShapeFile.selecclayer.Add(contador1);
                    }
                }

                    // contador1 counts every part, matched or not, so the stored numbers are
                    // positions in ShapeFile.Layers.
                    contador1 = contador1 + 1;

             }
            // g is disposed before the tables refresh and Reload redraws.
            g.Dispose();
            if (this.Tabla != null)
            {
                Tabla.Refresh();
            }
                if (this.TablaSeleccion != null)
            {
                TablaSeleccion.Refresh();
            }


            this.Reload();
          
        }

    }


}
