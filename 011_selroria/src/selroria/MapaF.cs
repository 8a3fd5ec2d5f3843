/*
 * A Windows Forms map control that keeps a collection of maps, points at one selected map and
 * exposes that map's layer order, selection and image output to its host. The constructor builds
 * the collection and selects entry 0, and every layer-order call and selection clear then goes
 * through SelectedMap. Activar and Desactivar switch the active flag together with look, which
 * always holds its inverse. The CreateContourThemeSP overloads share one pipeline: they pair each
 * point with its value, build spline curves, can convert interpolated points to geographic
 * coordinates, and write the curves plus an FID/Valor table as a spline shapefile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using exartimata;
using System.Windows.Forms;
using System.Linq;
using System.Resources;
using Surface;
using MathLib;

namespace selroria
{
    public partial class MapaF: Control 
    {
        #region variables inicializadas
        bool pm= false;
        bool Z = false;
        private double f = 1;
        bool CCC= false;
        #endregion

        /// <summary>
        /// Context menu created with the control and public, so the host can fill its items before
        /// showing it over the map.
        /// </summary>
        public ContextMenu menu_Map = new ContextMenu();
        private DoubleBufferedGraphics DPG;

        public atribtableAd Tabla;
        public atribcloneselect TablaSeleccion;
        Tuple<double,double> listitaxy;
        Tuple<double,double> listitaxyant;
        System.Drawing.Rectangle rectange;
        public PointF Center = new PointF();
        public bool IsActive;
        public Mapas MapasSS;
        public MapLayers SelectedMap;
        public bool changeselect;
        _zoomTipo ZTipo;
        private SolidBrush Pincel1 = new SolidBrush(Color.Red);

        /// <summary>
        /// Starts as a fresh bounding object, and the constructor then sets all four limits to 0,
        /// so the box is empty until something widens it.
        /// </summary>
        public ShapeRW.bounding BoudingBox = new ShapeRW.bounding();

        public Graphics g;
        private PointF Start;
        private PointF endP;
        /// <summary>
        /// Public selection buffers shared with the host; they start empty and the code shown here
        /// never resizes them.
        /// </summary>
        public List<PointF> puntosselec = new List<PointF>();
        public List<int> [] partesselec = new List<int> [0];
        int Layerselect;
        int dLayer;
        Point partposi = new Point();
        Point partpansel = new Point();
        public List<string> estacionselect;
        public List<string> eselectst = new List<string>();
        public List<int> esectint = new List<int>();
        List<int> IdselectionAlt = new List<int>();
        public bool muestretex;
        double NetMapSize;
        private double releoffY;
        private double releoffX;
        public int SelectedMapIndex;
        private double mVisibleX;
        private double mVisibleY;
        public TabMap Tab;
        public SolidBrush SelectedColor;
        bool learn;
        int index1;
        Ftag Tag;
        atribform2 TV;
        bool Rotationon;
        public bool IsInUse = false;
        public bool look= false;
        /// <summary>
        /// The order of steps matters. The map collection is built first so SelectedMap can take
        /// entry 0, and that requires Mapas to create at least one entry. Tab has no initializer,
        /// so the Refresh guard is false during construction.
        /// </summary>
        public MapaF()
        {
           
            learn = false;
            #region parte del mapa
            MapasSS = new Mapas(this);
            SelectedMap = MapasSS[0];
            SelectedMapIndex = 0;
            if (Tab != null) Tab.Refresh();
            #endregion
            this.BoudingBox.Xmax = 0;
            this.BoudingBox.Xmin = 0;
            this.BoudingBox.Ymax = 0;
            this.BoudingBox.Ymin = 0;
            learn = false;
            this.BackColor = Color.White;
            // NetMapSize and releoffY are read from Size once, here, before Dock = Fill sizes the
            // control. Later resizes do not update them.
            NetMapSize = this.Size.Height;
            muestretex = false;
            releoffY = this.Size.Width;
            ZTipo = _zoomTipo.None;
            Dock = DockStyle.Fill;
            estacionselect = new List<string>();
            Pincel1 = new SolidBrush(ObtenerColor());
            eselectst = new List<string>();
            esectint = new List<int>();
            // The Graphics object is created once, from the control's surface at construction, and
            // kept in the public field g for callers to draw with.
            g = this.CreateGraphics();
            changeselect = false;
            SelectedColor = new SolidBrush(Color.Yellow);
        }
        #region----funciones varias ------------ 
        /// <summary>
        /// Rotationon stays true only while keys are held down with Shift. Other key presses leave
        /// it unchanged.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Shift) return;

            Rotationon = true;
        }
        /// <summary>
        /// Any key release clears Rotationon, even a key other than Shift, so releasing a letter
        /// while Shift is still down also ends rotation.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            Rotationon = false;
        }

        #endregion


        /// <summary>
        /// These lowercase properties wrap the public fields under designer categories. Property
        /// and field hold the same value, so setting either one has the same effect.
        /// </summary>
        [System.ComponentModel.Category("Tabla")]
        public atribtableAd tabla
        {
            get { return Tabla; }
            set { Tabla = value; }
        }

        [System.ComponentModel.Category("Activado")]
        public bool activado
        {
            get { return IsActive; }
            set { IsActive = value; }
        }

        [System.ComponentModel.Category("Tabla de Seleccion")]
        public atribcloneselect tablaseleccion
        {
            get { return TablaSeleccion; }
            set { TablaSeleccion = value; }
        }

        #region "zoom."

        [System.ComponentModel.Category("zoom")]
        public double zoom
        {
            get { return f; }
            set { f = value; }
        }

        [System.ComponentModel.Category("TabMap")]
        public TabMap TabMap
        {
            get { return Tab; }
            set { Tab = value; }
        }

        #endregion


        [System.ComponentModel.Category("index")]
        public int index { get { return index1; } set { index1 = value; } }
        [System.ComponentModel.Category("zoomtipo")]
        public _zoomTipo zoomtipo
        {
            get { return ZTipo; }
            // The value is stored before the switch because the switch reads it back through the
            // getter. If loading a cursor file throws, the catch shows a message and the new mode
            // stays set with the previous cursor.
            set
            {
                #region cursor
                ZTipo = value;

                Cursor cr1 = Cursors.Default;
                try
                {
                    switch (zoomtipo)
                    {
                        case _zoomTipo.None:
                            Cursor = Cursors.Default;
                            break;
                        case _zoomTipo.Pan:
                            // In Pan mode the loaded cursor is kept in cr1, but the displayed
                            // cursor is the stock SizeAll.
                            cr1 = new Cursor("MapAbrirApp.Img.cursor_knowled.ico");
                            Cursor = Cursors.SizeAll;
                            break;
                        case _zoomTipo.Select:
                            Cursor = Cursors.Hand;
                            break;
                        case _zoomTipo.SelectC:
                            // The cursor files are opened by relative name, so they resolve
                            // against the process's current directory at the time the mode is set.
                            cr1 = new Cursor("MapAbrirApp.Img.cursor_select2.cur");
                            Cursor = cr1;
                            break;
                        case _zoomTipo.ZoomMas:
                            cr1 = new Cursor("MapAbrirApp.Img.cursor_zoomplus.cur");
                            Cursor = cr1;
                            break;
                        case _zoomTipo.ZoomMenos:
                            cr1 = new Cursor("MapAbrirApp.Img.cursor_zoominout.cur");
                            Cursor = cr1;
                            break;

                    }

                }
                catch
                {
                    MessageBox.Show("Lo siento!!! . Los recursos que han sido incluidos en esta aplicación son incompatibles con sistemas operativos win9x");
                }
                
               
                #endregion
            }
        }


        #region metodos
        /// <summary>
        /// obtiene la capa en la posición dad en el orden de capas en el Mlayer
        /// </summary>
        /// <param name="i">posición en el orden de capas</param>
        /// <returns> posición de la capa en el Mlayer</returns>
        public int GetLayer_byOrder( int i ) 
        {
            int lay = SelectedMap.getlayer(i);
            return lay;
        }

        /// <summary>
        /// Delegates to the selected map's getorder, so the answer depends on which map SelectedMap
        /// points to at the time of the call.
        /// </summary>
        public int GetOrderLayer(int i) 
        {
            int lay = SelectedMap.getorder(i);
            return lay;
        }

        /// <summary>
        /// Changes the order only inside the selected map. Other maps in MapasSS keep their own
        /// ordering.
        /// </summary>
        public void SetOrderLayer(int i, int j) 
        {
            SelectedMap.setorder(i,j);
        }

        /// <summary>
        /// The image is always saved as JPEG, whatever extension ruta has, because the format is
        /// passed explicitly.
        /// </summary>
        public void SaveImagen(string ruta) 
        {
            Bitmap bitm = DrawImg();
            bitm.Save(ruta,System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        /// <summary>
        /// Clears the clipboard and then places a newly rendered image on it. WinForms clipboard
        /// calls need an STA thread.
        /// </summary>
        public void CopyToClipboard() {
            Clipboard.Clear();
            Clipboard.SetImage(DrawImg());
        }

        /// <summary>
        /// Clears SelectedParts on every layer of the selected map only. Layers of other maps keep
        /// their selections, and nothing is redrawn here.
        /// </summary>
        public void ClaerAllSelection() {
            foreach(MapLayer mp in SelectedMap.Layers) {
                mp.SelectedParts.Clear();
            }
        }

        #endregion


        #region public void Activar() , public void Desactivar(bool l) 

        /// <summary>
        /// Sets look to the inverse of IsActive, then calls LoadMap when pm is set and Reload
        /// otherwise.
        /// </summary>
        public void Activar()
        {
            IsActive = true;
            look = !IsActive;
            if (pm)LoadMap();
            else 
            Reload();
            
        }

        /// <summary>
        /// With l true the map is also cleared. With l false only the flags change and the loaded
        /// content stays.
        /// </summary>
        public void Desactivar(bool l)
        {
            IsActive = false;
            look = !IsActive;
            if (l) ClearMap();
        }

        #endregion


        /// <summary>
        /// Each point p[i] gets value v[i] as its z, so v must have at least as many entries as p
        /// or indexing throws. k goes to GetSplines together with the fixed arguments 3 and 0. The
        /// method returns false and writes no file when no curve comes back.
        /// </summary>
        public bool CreateContourThemeSP(List<PointF> p,List<double> v,double k,string ruta) 
        {
            #region datos
            List<Punto3D> pp = new List<Punto3D>();
            int j3=0;
            // The attribute table gets one row per curve: an FID starting at 1 and the curve's z
            // in Valor.
            DataTable campos = new DataTable();
            campos.Columns.Add("FID", typeof(int));
            campos.Columns.Add("Valor", typeof(double));
            #endregion

            #region carga
            foreach (PointF punto in p)
            {
             pp.Add(new Punto3D(punto.X, punto.Y, (float)v[j3]));
                    j3++;

            }
           // j3 is reused as the FID counter. It is reset here after indexing v and incremented
           // before each row, so the first curve gets FID 1.
           j3=0;
            
            List<CSpline> curvas = InterpolCSpline.GetSplines(pp.ToArray(), k,3,0);
            List<ShapeRW.Layer> capas = new List<ShapeRW.Layer>();
            List<double> Xss = new List<double>();
            List<double> Yss = new List<double>();

            foreach (CSpline curva  in curvas)
            {
                List<double> X = new List<double>();
                List<double> Y = new List<double>();
                
                foreach (PointF poun in curva.Points)
                {
                    X.Add(poun.X);
                    Y.Add(poun.Y);
                }
                List<int> parte = new List<int>();
                parte.Add(0);
                // Each curve becomes a single-part layer whose only part starts at point index 0,
                // with its own box. Min and Max throw on a curve with no points.
                capas.Add(new ShapeRW.Layer(ShapeRW.Shape_Tipo.Spline, curva.Points.ToArray(), new ShapeRW.bounding(X.Min(), X.Max(), Y.Min(), Y.Max()), parte.ToArray()));
                // The coordinates of all curves are collected so the file's overall box spans
                // every curve. For example, x ranges 0..5 and 3..9 give an overall Xmin of 0 and
                // an Xmax of 9.
                Xss=Xss.Concat(X).ToList();
                Yss = Yss.Concat(Y).ToList();
                j3++;
                // With two curves at z 10 and 20 this adds the rows (1, 10) and (2, 20), in curve
                // order, which matches the order of the layers.
                campos.Rows.Add(j3, curva.z);
            }

            
            // The overall Min and Max would throw on empty lists, so the count check also guards
            // the bounding computation.
            if (capas.Count > 0)
            {
                ShapeRW.crear.shapefile(ruta,campos,ShapeRW.Shape_Tipo.Spline, new ShapeRW.bounding(Xss.Min(), Xss.Max(), Yss.Min(), Yss.Max()), capas.ToArray());
                return true;
            }
            else return false;
            #endregion
        }
        /// <summary>
        /// Same pipeline as the first overload, but the curves come from GetSplinesHermit, which
        /// receives k, n and cy unchanged.
        /// </summary>
        public bool CreateContourThemeSP(List<PointF> p, List<double> v, double k,double n ,int cy,string ruta)
        {
            #region datos
            List<Punto3D> pp = new List<Punto3D>();
            int j3 = 0;
            DataTable campos = new DataTable();
            campos.Columns.Add("FID", typeof(int));
            campos.Columns.Add("Valor", typeof(double));
            #endregion

            #region carga
            foreach (PointF punto in p)
            {
                pp.Add(new Punto3D(punto.X, punto.Y, (float)v[j3]));
                j3++;

            }
            j3 = 0;

            List<CSpline> curvas = InterpolCSpline.GetSplinesHermit(pp.ToArray(), k,n ,cy);
            List<ShapeRW.Layer> capas = new List<ShapeRW.Layer>();
            List<double> Xss = new List<double>();
            List<double> Yss = new List<double>();

            foreach (CSpline curva in curvas)
            {
                List<double> X = new List<double>();
                List<double> Y = new List<double>();

                foreach (PointF poun in curva.Points)
                {
                    X.Add(poun.X);
                    Y.Add(poun.Y);
                }
                List<int> parte = new List<int>();
                parte.Add(0);
                capas.Add(new ShapeRW.Layer(ShapeRW.Shape_Tipo.Spline, curva.Points.ToArray(), new ShapeRW.bounding(X.Min(), X.Max(), Y.Min(), Y.Max()), parte.ToArray()));
                Xss = Xss.Concat(X).ToList();
                Yss = Yss.Concat(Y).ToList();
                j3++;
                campos.Rows.Add(j3, curva.z);
            }


            if (capas.Count > 0)
            {
                ShapeRW.crear.shapefile(ruta, campos, ShapeRW.Shape_Tipo.Spline, new ShapeRW.bounding(Xss.Min(), Xss.Max(), Yss.Min(), Yss.Max()), capas.ToArray());
                return true;
            }
            else return false;
            #endregion
        }
        /// <summary>
        /// Same as the first overload, with an optional conversion step applied after the curves
        /// are built and before the layers are assembled.
        /// </summary>
        public bool CreateContourThemeSP(List<PointF> p, List<double> v, double k, string ruta,bool Proyectado,int SR)
        {
            #region datos
            List<Punto3D> pp = new List<Punto3D>();
            int j3 = 0;
            DataTable campos = new DataTable();
            campos.Columns.Add("FID", typeof(int));
            campos.Columns.Add("Valor", typeof(double));
            #endregion

            #region carga
            foreach (PointF punto in p)
            {
                pp.Add(new Punto3D(punto.X, punto.Y, (float)v[j3]));
                j3++;

            }
            j3 = 0;

            List<CSpline> curvas = InterpolCSpline.GetSplines(pp.ToArray(), k, 3, 0);
            #region Proyectado

            // When Proyectado is true, each entry of every curve's Interpoint list is replaced in
            // place by proyeccion.togeo, using the geocentric reference and the system code SR.
            // The shapefile layers below are built from curve.Points.
            if (Proyectado) 
            {

                for (int imc1 = 0;imc1<curvas.Count;imc1++)
                {
                    CSpline pol = curvas[imc1];
                    for (int j1 = 0; j1 < pol.Interpoint.Count; j1++)
                    {
                        PointF point = pol.Interpoint[j1];
                        pol.Interpoint[j1] = proyeccion.togeo(SistemaReferencia.Geocentrica, new PointF((float)point.X, (float)point.Y), SR);
                    }
                    
                    
                }
            }
            #endregion
            List<ShapeRW.Layer> capas = new List<ShapeRW.Layer>();
            List<double> Xss = new List<double>();
            List<double> Yss = new List<double>();

            foreach (CSpline curva in curvas)
            {
                List<double> X = new List<double>();
                List<double> Y = new List<double>();

                foreach (PointF poun in curva.Points)
                {
                    X.Add(poun.X);
                    Y.Add(poun.Y);
                }
                List<int> parte = new List<int>();
                parte.Add(0);
                capas.Add(new ShapeRW.Layer(ShapeRW.Shape_Tipo.Spline, curva.Points.ToArray(), new ShapeRW.bounding(X.Min(), X.Max(), Y.Min(), Y.Max()), parte.ToArray()));
                Xss = Xss.Concat(X).ToList();
                Yss = Yss.Concat(Y).ToList();
                j3++;
                campos.Rows.Add(j3, curva.z);
            }


            if (capas.Count > 0)
            {
                ShapeRW.crear.shapefile(ruta, campos, ShapeRW.Shape_Tipo.Spline, new ShapeRW.bounding(Xss.Min(), Xss.Max(), Yss.Min(), Yss.Max()), capas.ToArray());
                return true;
            }
            else return false;
            #endregion
        }
        /// <summary>
        /// Combines the Hermite spline call (k, n, u) with the same optional Interpoint conversion
        /// through SR. The rest of the steps match the other overloads.
        /// </summary>
        public bool CreateContourThemeSP(List<PointF> p, List<double> v, double k, double n,int u,string ruta, bool Proyectado, int SR)
        {
            #region datos
            List<Punto3D> pp = new List<Punto3D>();
            int j3 = 0;
            DataTable campos = new DataTable();
            campos.Columns.Add("FID", typeof(int));
            campos.Columns.Add("Valor", typeof(double));
            #endregion

            #region carga
            foreach (PointF punto in p)
            {
                pp.Add(new Punto3D(punto.X, punto.Y, (float)v[j3]));
                j3++;

            }
            j3 = 0;

            List<CSpline> curvas = InterpolCSpline.GetSplinesHermit(pp.ToArray(), k, n, u);
            #region Proyectado

            // The conversion runs in place over curvas, so each point is converted exactly once
            // before the layers are built.
            if (Proyectado)
            {

                for (int imc1 = 0; imc1 < curvas.Count; imc1++)
                {
                    CSpline pol = curvas[imc1];
                    for (int j1 = 0; j1 < pol.Interpoint.Count; j1++)
                    {
                        PointF point = pol.Interpoint[j1];
                        pol.Interpoint[j1] = proyeccion.togeo(SistemaReferencia.Geocentrica, new PointF((float)point.X, (float)point.Y), SR);
                    }

                }
            }
            #endregion
            List<ShapeRW.Layer> capas = new List<ShapeRW.Layer>();
            List<double> Xss = new List<double>();
            List<double> Yss = new List<double>();

            foreach (CSpline curva in curvas)
            {
                List<double> X = new List<double>();
                List<double> Y = new List<double>();

                foreach (PointF poun in curva.Points)
                {
                    X.Add(poun.X);
                    Y.Add(poun.Y);
                }
                List<int> parte = new List<int>();
                parte.Add(0);
                capas.Add(new ShapeRW.Layer(ShapeRW.Shape_Tipo.Spline, curva.Points.ToArray(), new ShapeRW.bounding(X.Min(), X.Max(), Y.Min(), Y.Max()), parte.ToArray()));
                Xss = Xss.Concat(X).ToList();
                Yss = Yss.Concat(Y).ToList();
                j3++;
                campos.Rows.Add(j3, curva.z);
            }


            if (capas.Count > 0)
            {
                ShapeRW.crear.shapefile(ruta, campos, ShapeRW.Shape_Tipo.Spline, new ShapeRW.bounding(Xss.Min(), Xss.Max(), Yss.Min(), Yss.Max()), capas.ToArray());
                return true;
            }
            else return false;
            #endregion
        }

        /// <summary>
        /// Refreshes whichever of the two attribute tables is assigned. A null table is skipped, so
        /// it is safe to call before the host sets them.
        /// </summary>
        public void refrescatablas()
        {
            if (Tabla != null) 
            {
                Tabla.Refresh();
            }
            if (TablaSeleccion != null)
            {
                TablaSeleccion.Refresh();
            }
        }
    }
}
