/*
 * Keeps the map control's layer list and its on-screen drawing in step. Its methods add, remove or
 * clear layers in the selected map, update the attached trees and tables when they exist, and then
 * redraw. Drawing goes through Reload, which works out the multiplier er from the bounding box and
 * then paints the bitmap built by DrawImg onto the control. DrawImg walks the visible shapefile
 * layers in draw order, projects each shape's points around Center with er, and fills or strokes
 * them. It then repaints selected parts in SelectedColor and places tag text beside its location.
 * The look and IsInUse flags make Reload skip drawing while a layer is being removed or while
 * another draw is still running.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using MathLib;
using ShapeRW;
using System.IO.Ports;
namespace selroria
{
    public partial class MapaF : System.Windows.Forms.Control
    {
        /// <summary>
        /// Adds the layer from a to map b in MapasSS and sets the SelectedLayerIndex of SelectedMap
        /// back to 0. When that layer is the map's first, the map goes through LoadMap; otherwise
        /// the current view is redrawn with Reload. Tab and Tabla are optional here, and each is
        /// touched only when it is non-null.
        /// </summary>
        public void AddLayer(string a, int b)
        {
            int c;
            if (Tabla != null)
            {
                Tabla.cargado = false;
            }
            c = SelectedMap.Layers.Count;
            MapasSS[b].AddLayer(a);
            SelectedMap.SelectedLayerIndex = 0;
            // A count of 1 after the add means the map held no layers before, so it needs LoadMap
            // instead of a plain redraw.
            if (MapasSS[b].Layers.Count == 1)
            {
                if (Tab != null)
                {
                    Tab.AddThem(b);
                }
                LoadMap();
            }
            else
            {
                if (Tab != null)
                {
                    Tab.AddThem(b);
                }
                Reload();
            }
        }
        /// <summary>
        /// Follows the same flow as the two-argument overload, but for the map at SelectedMapIndex.
        /// Unlike that overload it calls Tab.AddThem with no null check and does not touch Tabla,
        /// so Tab must be set before this is called.
        /// </summary>
        public void AddLayer(string a)
        {
            int DelayLayer = SelectedMap.Layers.Count;
            int b = SelectedMapIndex;
            MapasSS[b].AddLayer(a);
            SelectedMap.SelectedLayerIndex = 0;
            if (MapasSS[b].Layers.Count == 1)
            {
                Tab.AddThem(b);
                LoadMap();
            }
            else
            {
                Tab.AddThem(b);
                Reload();
            }
        }
        /// <summary>
        /// Removes layer a from the selected map and its entry in Tab, then repaints the control
        /// with Refresh.
        /// </summary>
        public void RemoveLayer(int a)
        {
            // While look is true, Reload returns without drawing, so any Reload reached before
            // look is cleared again does nothing.
            look = true;
            SelectedMap.RemoveLayer(a);
            if (Tab != null)
            {
                Tab.RemoveThem(this.SelectedMap.Index, a);
            }
            Refresh();
            look = false;
        }
        /// <summary>
        /// Removes the layer at draw-order position a. GetLayer_byOrder turns that position into an
        /// index in Layers, the layer is removed, and fc is rebuilt without its entry at position
        /// b. Position b is the one GetOrderLayer gives for that index after the removal.
        /// </summary>
        public void RemoveLayerByOreder(int a)
        {
            int Index = GetLayer_byOrder(a);
            SelectedMap.Layers.RemoveAt(Index);
            int b = GetOrderLayer(Index);
            int c = 0;
            int d = SelectedMap.Layers.Count;
            List<int> e = new List<int>();
            // e keeps the old list while fc is replaced by a new one, so the copy loops read the
            // old entries while they append to the new list.
            e = fc;
            fc = new List<int>();
            // Entries before position b are copied unchanged.
            while (c < b)
            {
                fc.Add(e[c]);
                c++;
            }
            // Entries after b then move down one place; the loop copies e[c + 1] and stops once c
            // + 1 reaches d, the layer count after the removal.
            while (c + 1 < d)
            {
                fc.Add(e[c + 1]);
                c++;
            }
            Refresh();
            if (Tab != null)
            {
                Tab.Refresh();
            }
        }
        /// <summary>
        /// Empties the layer list and fc together, then paints the bare background; the trees and
        /// tables are not updated here.
        /// </summary>
        public void RemoveAllLayers()
        {
            SelectedMap.Layers = new List<MapLayer>();
            fc = new List<int>();
            ClearMap();
        }
        /// <summary>
        /// Paints the whole control in BackColor through a short-lived Graphics. An exception from
        /// any of these three calls is swallowed, which leaves the screen as it was.
        /// </summary>
        public void ClearMap()
        {
            try
            {
                g = this.CreateGraphics();
                g.Clear(this.BackColor);
                g.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Sets ej once the control has been validated, after the base class has raised the
        /// Validated event.
        /// </summary>
        protected override void OnValidated(System.EventArgs a)
        {
            base.OnValidated(a);
            ej = true;
        }
        /// <summary>
        /// Renames the selected map and relabels its node in each tree that exists. Each of those
        /// trees must already hold a node at SelectedMap.Index, or the Nodes indexer throws.
        /// </summary>
        public void SetMapName(int a, string b)
        {
            SelectedMap.ProyectName = b;
            if (Tab != null)
            {
                if (Tab.TreeLayers != null)
                {
                    Tab.TreeLayers.Nodes[SelectedMap.Index].Text = SelectedMap.ProyectName;
                }
                if (Tab.TrePath != null)
                {
                    Tab.TrePath.Nodes[SelectedMap.Index].Text = SelectedMap.ProyectName;
                }
                Tab.Refresh();
            }
        }
        /// <summary>
        /// Redraws the whole map: it recomputes er, builds a new bitmap with DrawImg and paints it
        /// onto the control at the origin. Any exception is caught, and the only thing done about
        /// it is clearing IsInUse.
        /// </summary>
        public void Reload()
        {
            try
            {
                if (!look)
                {
                    // IsInUse stops a second Reload from starting while one is still drawing. It
                    // is reset after the draw, and also when the draw fails.
                    if (!IsInUse)
                    {
                        IsInUse = true;
                        this.ClearMap();
                        // ep and eq are 0.9 of eo and en, divided by the box's X and Y spans taken
                        // as min minus max, then times ek. For a normal box those spans are
                        // negative, so both values come out negative. Example: eo = 1000, ek = 1
                        // and an X span of 500 give ep = 900 / -500 = -1.8.
                        ep = eo * 0.9 / (BoudingBox.Xmin - BoudingBox.Xmax) * ek * 1;
                        eq = en * 0.9 / (BoudingBox.Ymin - BoudingBox.Ymax) * ek * 1;
                        er = 0;
                        // er takes whichever of ep and eq is smaller in size, so the tighter axis
                        // sets one multiplier for both. With eq = -3.6 and ep = -1.8, er is -1.8.
                        // If either value is NaN, neither test holds and er stays 0.
                        if (Math.Abs(ep) <= Math.Abs(eq))
                        {
                            er = ep;
                        }
                        if (Math.Abs(ep) > Math.Abs(eq))
                        {
                            er = eq;
                        }
                        // DrawImg reads er, Center, eo and en, so it has to run after er is set.
                        Bitmap a = DrawImg();
                        Graphics b = CreateGraphics();
                        b.DrawImage(a, new Rectangle(0, 0, a.Width, a.Height));
                        IsInUse = false;
                    }
                }
            }
            catch { IsInUse = false; }
        }
        /// <summary>
        /// Builds an off-screen bitmap the size of the control, holding every visible shapefile
        /// layer with selected parts and tag text drawn over it; the returned bitmap is not
        /// disposed here. Shape points are mapped as X' = (X − Center.X)·|er| + eo/2 and Y' = (Y −
        /// Center.Y)·er + en/2. With a negative er the Y axis is flipped, and a point at Center
        /// lands at (eo/2, en/2). Point shapes and tags go through ff and fg instead.
        /// </summary>
        public Bitmap DrawImg()
        {
            Bitmap a = new Bitmap(Width, Height);
            Graphics g = System.Drawing.Graphics.FromImage(a);
            Rectangle b = new Rectangle(0, 0, a.Width, a.Height);
            SolidBrush c = new SolidBrush(BackColor);
            // The background fill is needed because a new 32-bit bitmap starts fully transparent.
            g.FillRectangle(c, b);
            int i = SelectedMap.Layers.Count;
            int j = 0;
            int k = i;
            float size = 0;

            // k counts down from the layer count, so draw-order position count−1 is painted first
            // and position 0 last, ending on top. With three layers the order is positions 2, 1,
            // 0.
            while (k > 0)
            {
                j = GetLayer_byOrder(k - 1);
                MapLayer layer = SelectedMap.Layers[j];
                if (layer.Visible)
                {
                    // size is used as the circle diameter for Point shapes, both normal and
                    // selected, and as the point offset for tag placement.
                    size = layer.ShapeFile.puntozise;
                    if (SelectedMap.Layers[j].Type == MapLayerType.Shapefile)
                    {
                        // Each record o is drawn according to its tipo; a record whose tipo
                        // matches none of the four branches is skipped.
                        Layer[] u = SelectedMap.Layers[j].ShapeFile.Layers;
                        for (int s = 0; s < u.Length; s++)
                        {
                            Layer o = u[s];
                            PointF[] x = new PointF[0];
                            PointF[] y = new PointF[0];
                            if (o.tipo == Shape_Tipo.Polygon)
                            {
                                // A polygon record keeps all its rings in one point list. limites
                                // gives the start index of each of the partes rings, and a ring
                                // ends where the next one starts, or at the end of the list for
                                // the last ring. Example: 8 points with limites [0, 5] give ring 0
                                // as points 0–4 and ring 1 as points 5–7.
                                x = new PointF[o.poligono.puntos.Count()];
                                int Count01 = x.Count();
                                int Count02 = o.poligono.partes;
                                int i2 = 0;
                                int endpoint = Count01;
                                // limites[0] is read before the loop, so limites needs at least
                                // one entry even when partes is 0.
                                int j2 = o.poligono.limites[i2];
                                while (i2 < Count02)
                                {
                                    if (i2 < Count02 - 1)
                                    {
                                        endpoint = o.poligono.limites[i2 + 1];
                                    }
                                    else
                                    {
                                        endpoint = Count01;
                                    }
                                    j2 = o.poligono.limites[i2];
                                    y = new PointF[endpoint - j2];
                                    // The ring's points are first copied into x at their own
                                    // indexes. The Count01 bound stops a limites value past the
                                    // end from running beyond x.
                                    while (j2 < Count01 && j2 < endpoint)
                                    {
                                        x[j2].X = (float)o.poligono.puntos[j2].X;
                                        x[j2].Y = (float)o.poligono.puntos[j2].Y;
                                        j2++;
                                    }
                                    j2 = o.poligono.limites[i2];
                                    int k2 = 0;
                                    // Each point is then projected into y from index 0: it is
                                    // shifted by Center and scaled by er, as in the formula above.
                                    while (j2 < Count01 && j2 < endpoint)
                                    {
                                        y[k2].X = (float)Convert.ToDouble((Convert.ToDouble(x[j2].X) - Center.X) * Math.Abs(er) + eo / 2);
                                        y[k2].Y = (float)Convert.ToDouble((Convert.ToDouble(x[j2].Y) - Center.Y) * er + en / 2);
                                        k2++;
                                        j2++;
                                    }
                                    // Each ring is filled and outlined on its own, so a ring drawn
                                    // later covers earlier ones where they overlap.
                                    g.FillPolygon(layer.ColorLayer, y);
                                    g.DrawPolygon(Pens.Black, y);
                                    i2++;
                                }
                            }
                            if (o.tipo == Shape_Tipo.Line)
                            {
                                // Line records are split into parts the same way as polygons, but
                                // each part is stroked as an open path instead of being filled.
                                x = new PointF[o.plinea.puntos.Count()];
                                int Count01 = x.Count();
                                int Count02 = o.plinea.partes;
                                int i2 = 0;
                                int endpoint = Count01;
                                Point[] z = new Point[0];
                                int j2 = o.plinea.limites[i2];
                                while (i2 < Count02)
                                {
                                    if (i2 < Count02 - 1)
                                    {
                                        endpoint = o.plinea.limites[i2 + 1];
                                    }
                                    else
                                    {
                                        endpoint = Count01;
                                    }
                                    j2 = o.plinea.limites[i2];
                                    y = new PointF[endpoint - j2];
                                    z = new Point[endpoint - j2];
                                    while (j2 < Count01 && j2 < endpoint)
                                    {
                                        x[j2].X = (float)o.plinea.puntos[j2].X;
                                        x[j2].Y = (float)o.plinea.puntos[j2].Y;
                                        j2++;
                                    }
                                    j2 = o.plinea.limites[i2];
                                    int k2 = 0;
                                    while (j2 < Count01 && j2 < endpoint)
                                    {
                                        y[k2].X = (float)Convert.ToDouble((Convert.ToDouble(x[j2].X) - Center.X) * Math.Abs(er) + eo / 2);
                                        y[k2].Y = (float)Convert.ToDouble((Convert.ToDouble(x[j2].Y) - Center.Y) * er + en / 2);
                                        // DrawLines is given integer points here, so each
                                        // projected coordinate is rounded with Convert.ToInt32.
                                        // That call rounds halves to the even neighbour: 10.5
                                        // becomes 10 and 11.5 becomes 12.
                                        z[k2].X = Convert.ToInt32(y[k2].X);
                                        z[k2].Y = Convert.ToInt32(y[k2].Y);
                                        k2++;
                                        j2++;
                                    }
                                    // The pen width comes from plinezise, which is one value for
                                    // the whole shapefile.
                                    Pen pen = new Pen(layer.ColorLayer, (float)layer.ShapeFile.plinezise);
                                    g.DrawLines(pen, z);
                                    i2++;
                                }
                            }
                            // PolyLineZ records are drawn like Line records, and only their X and
                            // Y are read.
                            if (o.tipo == Shape_Tipo.PolyLineZ)
                            {
                                x = new PointF[o.plineaZ.puntos.Count()];
                                int Count01 = x.Count();
                                int Count02 = o.plineaZ.partes;
                                int i2 = 0;
                                int endpoint = Count01;
                                Point[] z = new Point[0];
                                int j2 = o.plineaZ.limites[i2];
                                while (i2 < Count02)
                                {
                                    if (i2 < Count02 - 1)
                                    {
                                        endpoint = o.plineaZ.limites[i2 + 1];
                                    }
                                    else
                                    {
                                        endpoint = Count01;
                                    }
                                    j2 = o.plineaZ.limites[i2];
                                    y = new PointF[endpoint - j2];
                                    z = new Point[endpoint - j2];
                                    while (j2 < Count01 && j2 < endpoint)
                                    {
                                        x[j2].X = (float)o.plineaZ.puntos[j2].X;
                                        x[j2].Y = (float)o.plineaZ.puntos[j2].Y;
                                        j2++;
                                    }
                                    j2 = o.plineaZ.limites[i2];
                                    int k2 = 0;
                                    while (j2 < Count01 && j2 < endpoint)
                                    {
                                        y[k2].X = (float)Convert.ToDouble((Convert.ToDouble(x[j2].X) - Center.X) * Math.Abs(er) + eo / 2);
                                        y[k2].Y = (float)Convert.ToDouble((Convert.ToDouble(x[j2].Y) - Center.Y) * er + en / 2);
                                        z[k2].X = Convert.ToInt32(y[k2].X);
                                        z[k2].Y = Convert.ToInt32(y[k2].Y);
                                        k2++;
                                        j2++;
                                    }
                                    Pen pen = new Pen(layer.ColorLayer, (float)layer.ShapeFile.plinezise);
                                    g.DrawLines(pen, z);
                                    i2++;
                                }
                            }
                            // A Point record goes through ff and fg and becomes a filled circle of
                            // diameter size, centred on the result.
                            if (o.tipo == Shape_Tipo.Point)
                            {
                                PointF q = new PointF();
                                q.X = (float)ff(o.punto.X);
                                q.Y = (float)fg(o.punto.Y);
                                g.FillEllipse(layer.ColorLayer, q.X - size / 2, q.Y - size / 2, size, size);
                            }
                        }
                        // In a second pass, each index in SelectedParts picks a record from the
                        // same layer's shapefile and draws it again in SelectedColor over the
                        // normal drawing.
                        foreach (int gs in SelectedMap.Layers[j].SelectedParts)
                        {
                            PointF[] x = new PointF[0];
                            PointF[] y = new PointF[0];
                            Layer o = SelectedMap.Layers[j].ShapeFile.Layers[gs];
                            if (o.tipo == Shape_Tipo.Polygon)
                            {
                                x = new PointF[o.poligono.puntos.Count()];
                                int Count01 = x.Count();
                                int Count02 = o.poligono.partes;
                                int i2 = 0;
                                int endpoint = Count01;
                                int j2 = o.poligono.limites[i2];
                                while (i2 < Count02)
                                {
                                    if (i2 < Count02 - 1)
                                    {
                                        endpoint = o.poligono.limites[i2 + 1];
                                    }
                                    else
                                    {
                                        endpoint = Count01;
                                    }
                                    j2 = o.poligono.limites[i2];
                                    y = new PointF[endpoint - j2];
                                    while (j2 < Count01 && j2 < endpoint)
                                    {
                                        x[j2].X = (float)o.poligono.puntos[j2].X;
                                        x[j2].Y = (float)o.poligono.puntos[j2].Y;
                                        j2++;
                                    }
                                    j2 = o.poligono.limites[i2];
                                    int k2 = 0;
                                    while (j2 < Count01 && j2 < endpoint)
                                    {
                                        y[k2].X = (float)Convert.ToDouble((Convert.ToDouble(x[j2].X) - Center.X) * Math.Abs(er) + eo / 2);
                                        y[k2].Y = (float)Convert.ToDouble((Convert.ToDouble(x[j2].Y) - Center.Y) * er + en / 2);
                                        k2++;
                                        j2++;
                                    }
                                    g.FillPolygon(SelectedColor, y);
                                    g.DrawPolygon(Pens.Black, y);
                                    i2++;
                                }
                            }
                            if (o.tipo == Shape_Tipo.Line)
                            {
                                x = new PointF[o.plinea.puntos.Count()];
                                int Count01 = x.Count();
                                int Count02 = o.plinea.partes;
                                int i2 = 0;
                                int endpoint = Count01;
                                Point[] z = new Point[0];
                                int j2 = o.plinea.limites[i2];
                                while (i2 < Count02)
                                {
                                    if (i2 < Count02 - 1)
                                    {
                                        endpoint = o.plinea.limites[i2 + 1];
                                    }
                                    else
                                    {
                                        endpoint = Count01;
                                    }
                                    j2 = o.plinea.limites[i2];
                                    y = new PointF[endpoint - j2];
                                    z = new Point[endpoint - j2];
                                    while (j2 < Count01 && j2 < endpoint)
                                    {
                                        x[j2].X = (float)o.plinea.puntos[j2].X;
                                        x[j2].Y = (float)o.plinea.puntos[j2].Y;
                                        j2++;
                                    }
                                    j2 = o.plinea.limites[i2];
                                    int k2 = 0;
                                    while (j2 < Count01 && j2 < endpoint)
                                    {
                                        y[k2].X = (float)Convert.ToDouble((Convert.ToDouble(x[j2].X) - Center.X) * Math.Abs(er) + eo / 2);
                                        y[k2].Y = (float)Convert.ToDouble((Convert.ToDouble(x[j2].Y) - Center.Y) * er + en / 2);
                                        z[k2].X = Convert.ToInt32(y[k2].X);
                                        z[k2].Y = Convert.ToInt32(y[k2].Y);
                                        k2++;
                                        j2++;
                                    }
                                    // Selected Line parts are stroked at three times plinezise,
                                    // while selected PolyLineZ parts below keep plinezise as their
                                    // width.
                                    Pen pen = new Pen(SelectedColor, (float)(3 * layer.ShapeFile.plinezise));
                                    g.DrawLines(pen, z);
                                    i2++;
                                }
                            }
                            if (o.tipo == Shape_Tipo.PolyLineZ)
                            {
                                x = new PointF[o.plineaZ.puntos.Count()];
                                int Count01 = x.Count();
                                int Count02 = o.plineaZ.partes;
                                int i2 = 0;
                                int endpoint = Count01;
                                Point[] z = new Point[0];
                                int j2 = o.plineaZ.limites[i2];
                                while (i2 < Count02)
                                {
                                    if (i2 < Count02 - 1)
                                    {
                                        endpoint = o.plineaZ.limites[i2 + 1];
                                    }
                                    else
                                    {
                                        endpoint = Count01;
                                    }
                                    j2 = o.plineaZ.limites[i2];
                                    y = new PointF[endpoint - j2];
                                    z = new Point[endpoint - j2];
                                    while (j2 < Count01 && j2 < endpoint)
                                    {
                                        x[j2].X = (float)o.plineaZ.puntos[j2].X;
                                        x[j2].Y = (float)o.plineaZ.puntos[j2].Y;
                                        j2++;
                                    }
                                    j2 = o.plineaZ.limites[i2];
                                    int k2 = 0;
                                    while (j2 < Count01 && j2 < endpoint)
                                    {
                                        y[k2].X = (float)Convert.ToDouble((Convert.ToDouble(x[j2].X) - Center.X) * Math.Abs(er) + eo / 2);
                                        y[k2].Y = (float)Convert.ToDouble((Convert.ToDouble(x[j2].Y) - Center.Y) * er + en / 2);
                                        z[k2].X = Convert.ToInt32(y[k2].X);
                                        z[k2].Y = Convert.ToInt32(y[k2].Y);
                                        k2++;
                                        j2++;
                                    }
                                    Pen pen = new Pen(SelectedColor, (float)layer.ShapeFile.plinezise);
                                    g.DrawLines(pen, z);
                                    i2++;
                                }
                            }
                            if (o.tipo == Shape_Tipo.Point)
                            {
                                PointF q = new PointF();
                                q.X = (float)ff(o.punto.X);
                                q.Y = (float)fg(o.punto.Y);
                                g.FillEllipse(SelectedColor, q.X - size / 2, q.Y - size / 2, size, size);
                            }
                        }
                        // Tags come after every shape and selection of this layer, so their text
                        // sits above them; a layer drawn later can still cover it.
                        if (layer.tags.Count > 0)
                        {
                            int i2 = 0;
                            foreach (TagLayer getlabe in layer.tags)
                            {
                                Layer layer2 = SelectedMap.Layers[j].ShapeFile.Layers[i2];
                                // The text's measured width and height set the label's offset from
                                // its location, and the measured width of "!" is used as a small
                                // extra gap.
                                float getlabelWidth = g.MeasureString(getlabe.Text, getlabe.font).Width;
                                float getlabelHeigh = g.MeasureString(getlabe.Text, getlabe.font).Height;
                                // A tag set to Aleatorio gets an alignment picked at random from
                                // the TagAling names, and the pick is stored on the tag object, so
                                // later draws reuse it instead of choosing again. If the pick is
                                // Aleatorio itself, no case below matches and the label is skipped
                                // this time.
                                if (getlabe.Aling == TagAling.Aleatorio)
                                {
                                    string[] Names = System.Enum.GetNames(typeof(TagAling));
                                    string x3 = Names[RandomNumbers.RandomInt(0, Names.Length - 1)];
                                    getlabe.Aling = (TagAling)Enum.Parse(typeof(TagAling), x3, true);
                                }
                                // y3 starts at (0, 0); if no alignment case sets it, the bounds
                                // test below fails and nothing is drawn.
                                PointF y3 = new PointF();
                                // In the Abajo and Arriba cases the text is centred on the
                                // location's X and moved right by one "!" width. Abajo puts the
                                // text's top 0.2 line heights below the point. Arriba lifts it by
                                // 0.8 line heights plus half the point size.
                                if (getlabe.Aling == TagAling.Abajo)
                                {
                                    y3 = new PointF((float)(ff(getlabe.Location.X) - getlabelWidth / 2 + g.MeasureString(@"!", getlabe.font).Width), (float)(fg(getlabe.Location.Y) + 0.2f * getlabelHeigh));
                                }
                                if (getlabe.Aling == TagAling.Arriba)
                                {
                                    y3 = new PointF((float)(ff(getlabe.Location.X) - getlabelWidth / 2 + g.MeasureString(@"!", getlabe.font).Width), (float)(fg(getlabe.Location.Y) - 0.8f * getlabelHeigh - layer.ShapeFile.puntozise / 2f));
                                }
                                // Izquierda and Derecha keep the text centred vertically on the
                                // point. Izquierda ends the text half the point size to its left;
                                // Derecha starts it one "!" width plus half the point size to its
                                // right.
                                if (getlabe.Aling == TagAling.Izquierda)
                                {
                                    y3 = new PointF((float)(ff(getlabe.Location.X) - getlabelWidth - layer.ShapeFile.puntozise / 2f), (float)(fg(getlabe.Location.Y) - getlabelHeigh / 2));
                                }
                                if (getlabe.Aling == TagAling.Derecha)
                                {
                                    y3 = new PointF((float)(ff(getlabe.Location.X) + g.MeasureString(@"!", getlabe.font).Width + layer.ShapeFile.puntozise / 2f), (float)(fg(getlabe.Location.Y) - getlabelHeigh / 2));
                                }
                                // The four corner cases reuse the Izquierda or Derecha horizontal
                                // offset, combined with either the Arriba lift or a drop of 0.1
                                // line heights.
                                if (getlabe.Aling == TagAling.Izquierda_Arriba)
                                {
                                    y3 = new PointF((float)(ff(getlabe.Location.X) - getlabelWidth - layer.ShapeFile.puntozise / 2f), (float)(fg(getlabe.Location.Y) - 0.8f * getlabelHeigh - layer.ShapeFile.puntozise / 2f));
                                }
                                if (getlabe.Aling == TagAling.Derecha_Arriba)
                                {
                                    y3 = new PointF((float)(ff(getlabe.Location.X) + g.MeasureString(@"!", getlabe.font).Width + layer.ShapeFile.puntozise / 2f), (float)(fg(getlabe.Location.Y) - 0.8f * getlabelHeigh - layer.ShapeFile.puntozise / 2f));
                                }
                                if (getlabe.Aling == TagAling.Izquierda_Abajo)
                                {
                                    y3 = new PointF((float)(ff(getlabe.Location.X) - getlabelWidth - layer.ShapeFile.puntozise / 2f), (float)(fg(getlabe.Location.Y) + 0.1f * getlabelHeigh));
                                }
                                if (getlabe.Aling == TagAling.Derecha_Abajo)
                                {
                                    y3 = new PointF((float)(ff(getlabe.Location.X) + g.MeasureString(@"!", getlabe.font).Width + layer.ShapeFile.puntozise / 2f), (float)(fg(getlabe.Location.Y) + 0.1f * getlabelHeigh));
                                }
                                // Only the label's top-left corner is tested. Text that starts
                                // inside the control may still run past its right or bottom edge,
                                // while text that starts at or above or left of 0 is skipped.
                                if (y3.X > 0 && y3.Y > 0 && this.Width > y3.X && this.Height > y3.Y)
                                {
                                    g.DrawString(getlabe.Text, getlabe.font, getlabe.brush, y3.X, y3.Y, StringFormat.GenericDefault);
                                }
                                i2++;
                            }
                        }
                    }
                }
                k--;
            }
            a.SetResolution(1000000000, 10000000);
            g.Dispose();
            return a;
        }
        /// <summary>
        /// Reloads layer a of the selected map and refreshes whichever of the two tables exist; the
        /// map view itself is not redrawn here.
        /// </summary>
        public void ReloadLayer(int a)
        {
            SelectedMap.Layers[a].Reload();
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
