/*
 * Draws the loaded shapefile layers of a map into a double buffer, handles mouse-wheel and direct
 * zoom, and tests shapes against a selection rectangle. Zoom changes update the shared zoom and er
 * factors and the view Center, then call Reload. DrawMap recomputes er from the map bounding box,
 * the viewport size and zoom, and projects each vertex as screen = (map - Center) * scale + half
 * the viewport. Layers are painted shape by shape into bufferedGraphics and copied to the control
 * after each layer. Each layer's text tags are then drawn straight onto the control.
 */
using ShapeRW;

using System;
using System.Linq;
using System.Drawing;

using System.Drawing.Drawing2D;
using System.Windows.Forms;

using MathLib;

namespace selroria
{
    public partial class MapaF : Control
    {
        /// <summary>
        /// Returns whether shape b falls inside or touches the rectangle spanned by the two corners
        /// in a, which may come in any order. Points need a containment test. Polygons count if
        /// either corner lies inside them or they reach into the rectangle. Polylines count if they
        /// reach into it or cross it. PoligonoZ, PoliLineaZ and any other type fall to default and
        /// are never selected.
        /// </summary>
        bool selecting(Tuple<PointF, PointF> a, ShapeRW.Layer b)
        {
            // by type
            switch (b.tipo)
            {
                // TIPO PUNTO
                case Shape_Tipo.Punto:
                    // The point test picks a branch by which side of Item1 the point lies on, then
                    // checks only that the point has not passed Item2, so it works whichever
                    // corner came first. Example: Item1 (0,10), Item2 (5,0), point (2,5): 2 >= 0
                    // and 5 <= 10, so it returns 2 <= 5 && 5 >= 0, which is true.
                    if (b.punto.X >= a.Item1.X)
                    {
                        if (b.punto.Y <= a.Item1.Y)
                        {
                            return (b.punto.X <= a.Item2.X && b.punto.Y >= a.Item2.Y);
                        }
                        return (b.punto.X <= a.Item2.X && b.punto.Y <= a.Item2.Y);
                    }
                    // Here the point lies left of Item1, so Item2 must be the left-hand corner for
                    // the point to be inside. A point exactly level with Item1 on Y takes this Y
                    // >= branch.
                    if (b.punto.Y >= a.Item1.Y)
                    {
                        return (b.punto.X >= a.Item2.X && b.punto.Y <= a.Item2.Y);
                    }
                    return (b.punto.X >= a.Item2.X && b.punto.Y >= a.Item2.Y);

                // TIPO POLIGONO
                case Shape_Tipo.Poligono:
                    // A corner inside the polygon covers a selection box drawn wholly within a
                    // large polygon, where no polygon edge reaches the rectangle.
                    if (b.poligono.IsInside(a.Item1)) return true;
                    if (b.poligono.IsInside(a.Item2)) return true;
                    return b.poligono.IsPartialIntoRectangle(a.Item1, a.Item2);

                //Lineas
                case Shape_Tipo.PoliLinea:
                    // The crossing test catches a line that passes through the box with no vertex
                    // inside it.
                    if (b.plinea.IsPartialIntoRectangle(a.Item1, a.Item2)) return true;
                    return b.plinea.IsCorsing(a.Item1, a.Item2);



                default:
                    return false;


            }

        }


        /// <summary>
        /// Taking focus on click lets the control receive later mouse-wheel messages, which Windows
        /// Forms sends to the focused control.
        /// </summary>
        protected override void OnClick(EventArgs a)
        {
            base.OnClick(a);
            Focus();
        }
        /// <summary>
        /// Zooms around the cursor. The map coordinate under the mouse, from GetX and GetY, becomes
        /// the new Center before the zoom step. Because DrawMap places Center at half the viewport,
        /// that spot moves to the middle of the view.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs a)
        {
            base.OnMouseWheel(a);



            // A positive Delta zooms in. Zero or negative zooms out.
            if (a.Delta > 0)
            {
                Center.X = Convert.ToSingle(GetX(a.X));
                Center.Y = Convert.ToSingle(GetY(a.Y));

                zoommas();
            }
            else
            {
                Center.X = Convert.ToSingle(GetX(a.X));
                Center.Y = Convert.ToSingle(GetY(a.Y));

                zoomenos();
            }
        }

        /// <summary>
        /// Zooms in by one step of 1.11. zoom is cumulative: two calls starting from 1 give 1.11
        /// and then 1.2321.
        /// </summary>
        public void zoommas()
        {



            zoom *= 1.11;

            // er is scaled by the cumulative zoom value before Reload runs.
            er *= zoom;

            Reload();
        }

        /// <summary>
        /// Divides by the same 1.11 step, so one zoommas followed by one zoomenos brings zoom back
        /// to its earlier value, apart from floating-point rounding.
        /// </summary>
        public void zoomenos()
        {
            zoom /= 1.11;

            er *= zoom;
            Reload();
        }

        /// <summary>
        /// A zoom of 1 makes DrawMap's scale fit the whole bounding box into 90 percent of the
        /// viewport. LoadMap is called here, not Reload.
        /// </summary>
        public void FullScrean()
        {
            zoom = 1;
            LoadMap();
        }

        /// <summary>
        /// Event handler that only clears muestretex. The sender and arguments are ignored.
        /// </summary>
        private void Update(object sender, EventArgs e)
        {
            muestretex = false;
        }


        /// <summary>
        /// Recentres the view on map point (x, y) and sets a fixed zoom of 7. ff and fg first turn
        /// the coordinates into screen coordinates. The offset from the viewport middle, divided by
        /// the scale, is then added to Center, reversing DrawMap's projection. Example with abs(er)
        /// 2, width 800 and Center.X 100: a screen X of 500 gives (500 - 400) / 2 + 100 = 150. Y
        /// divides by the signed er, matching the signed Y scale used when drawing.
        /// </summary>
        public void cambiacentroide(double x, double y)
        {
            x = ff(x);
            y = fg(y);

            Center.X = Convert.ToSingle((x - width / 2) / Math.Abs(er) + Center.X);
            Center.Y = Convert.ToSingle((y - height / 2) / er + Center.Y);

            // Dividing by the current zoom takes that factor out of er before the fixed zoom of 7
            // is applied. Example: zoom 1.11 and er 2.22 give er 2, then 14.
            er /= zoom;

            zoom = 7;

            er *= zoom;

            Reload();
        }


        /// <summary>
        /// Builds a brush of a random opaque colour. Random.Next(0, 255) excludes its upper bound,
        /// so each channel lies between 0 and 254. Each call allocates a new SolidBrush that the
        /// caller owns.
        /// </summary>
        static System.Drawing.SolidBrush getrandomcolor()
        {
            var id = Guid.NewGuid();
            // Random is seeded from the first seven decimal digits in the text of a new GUID.
            // Seven digits are at most 9,999,999, which fits in an int.
            string stringguid = new string(id.ToString().Where(char.IsDigit).ToArray());

            // get only numbers
            int seed = int.Parse(stringguid.Substring(0, 7));

            // random by guid
            Random r = new Random(seed);

            // get color
            return new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(r.Next(0, 255), r.Next(0, 255), r.Next(0, 255)));

        }

        /// <summary>
        /// Uses the same GUID-seeded colour pick as getrandomcolor, returns a plain Color instead
        /// of a brush, and is an instance method rather than static.
        /// </summary>
        Color getrandomcolor_pen()
        {
            var id = Guid.NewGuid();
            string stringguid = new string(id.ToString().Where(char.IsDigit).ToArray());

            // get only numbers
            int seed = int.Parse(stringguid.Substring(0, 7));

            // random by guid
            Random r = new Random(seed);

            // get color
            return System.Drawing.Color.FromArgb(r.Next(0, 255), r.Next(0, 255), r.Next(0, 255));

        }
        /// <summary>
        /// Opens the attribute table as a modal dialog. The form gets this map through its map
        /// field before it is shown, and ShowDialog blocks until the dialog closes. The form stays
        /// referenced in fd afterwards.
        /// </summary>
        public void OpenAtribTable()
        {
            fd = new atribform2();

            fd.map = this;

            fd.ShowDialog();
        }

        /// <summary>
        /// Paints every visible shapefile layer and its tags. The scale factors below are negative
        /// whenever Xmin &lt; Xmax and Ymin &lt; Ymax, because each difference is taken as min
        /// minus max. X later uses Math.Abs(er) while Y keeps the sign, which flips the Y axis so
        /// that larger map Y appears higher on screen. The 0.9 leaves 10 percent of the viewport
        /// free at zoom 1.
        /// </summary>
        void DrawMap()
        {
            // needded values to draw
            es = width * 0.9 / (BoudingBox.Xmin - BoudingBox.Xmax) * zoom;
            // Example: width 800 with X from 0 to 100 gives es = 720 / -100 = -7.2. Height 600
            // with Y from 0 to 50 gives es_ = 540 / -50 = -10.8. Since 7.2 is the smaller
            // magnitude, er becomes -7.2.
            es_ = height * 0.9 / (BoudingBox.Ymin - BoudingBox.Ymax) * zoom;

            // The smaller absolute scale wins so the whole box fits on both axes.
            er = 0;

            if (Math.Abs(es) <= Math.Abs(es_))
            {
                er = es;
            }

            if (Math.Abs(es) > Math.Abs(es_))
            {
                er = es_;
            }

            // g refers to the buffer's Graphics until a layer with tags replaces it with a control
            // Graphics.
            g = bufferedGraphics.Graphics;

            int count = SelectedMap.Layers.Count;
            int layer_order = 0;

            // Order positions are visited from Count - 1 down to 0 and mapped to list indexes by
            // GetLayer_byOrder. The layer at order position 0 is therefore painted last and ends
            // up on top.
            while (count > 0)
            {
                layer_order = GetLayer_byOrder(count - 1);

                MapaF.MapLayer layer = SelectedMap.Layers[layer_order];

                var puntosize = layer.ShapeFile.puntozise;

                if (layer.Visible == true)
                {
                    // Only Shapefile-type layers are painted. Hidden layers and other layer types
                    // are skipped, but count still decreases for them.
                    if (SelectedMap.Layers[layer_order].Type == MapLayerType.Shapefile)
                    {
                        // spped
                        var spgh = bufferedGraphics.Graphics;
                        // SourceCopy writes source pixels without blending with what is already in
                        // the buffer, and HighSpeed turns off antialiasing. These settings stay on
                        // the buffer's Graphics for all later drawing.
                        spgh.CompositingMode = CompositingMode.SourceCopy;
                        spgh.InterpolationMode = InterpolationMode.Low;
                        spgh.SmoothingMode = SmoothingMode.HighSpeed;

                        bool selected = false;

                        // The selected part numbers are copied to an array once per layer. Shape
                        // index i counts as selected when it appears in that array.
                        var partsnumsel = SelectedMap.Layers[layer_order].SelectedParts.ToArray();

                        for (int i = 0; i < SelectedMap.Layers[layer_order].ShapeFile.Layers.Length; i++)
                        {
                            selected = MathLib.Estadistica.Exist(partsnumsel, i);

                            var shape = SelectedMap.Layers[layer_order].ShapeFile.Layers[i];

                            PointF[] points = new PointF[0];
                            PointF[] temppoints = new PointF[0];


                            // poligonos
                            if (shape.tipo == Shape_Tipo.Poligono)
                            {
                                // points has one slot per vertex of the whole shape, while
                                // temppoints is rebuilt for each part. limites holds the first
                                // vertex index of each part. A part ends where the next one
                                // starts, and the last part ends at the vertex count. Example: 10
                                // vertices with limites {0, 4} make part 0 vertices 0 to 3 and
                                // part 1 vertices 4 to 9.
                                points = new PointF[shape.poligono.puntos.Count()];
                                var count_points = points.Count();

                                int partes = shape.poligono.partes;

                                int actualpart = 0;

                                int final = count_points;
                                int start = shape.poligono.limites[actualpart];

                                // recorrer las partes
                                while (actualpart < partes)
                                {

                                    if (actualpart < partes - 1)
                                    {
                                        final = shape.poligono.limites[actualpart + 1];
                                    }
                                    else
                                    {
                                        final = count_points;
                                    }

                                    start = shape.poligono.limites[actualpart];


                                    // temppoints is sized to exactly this part, so FillPolygon and
                                    // DrawPolygon see only its vertices and separate parts are not
                                    // joined.
                                    temppoints = new PointF[final - start];


                                    // The first pass converts the part's map coordinates to float.
                                    // start is then reset to the part's first index for the second
                                    // pass.
                                    for (; start < count_points && start < final; start++)
                                    {
                                        points[start].X = (float)shape.poligono.puntos[start].X;
                                        points[start].Y = (float)shape.poligono.puntos[start].Y;
                                    }

                                    start = shape.poligono.limites[actualpart];

                                    for (int iv = 0; start < count_points && start < final; iv++)
                                    {
                                        temppoints[iv].X = Convert.ToSingle((Convert.ToDouble(points[start].X) - Center.X) * Math.Abs(er) + width / 2);
                                        // This is the forward form of the projection reversed in
                                        // cambiacentroide: X uses the absolute scale and Y the
                                        // signed one. Example with er -7.2, Center (50, 25), width
                                        // 800 and height 600: map (50, 60) goes to (400, (60 - 25)
                                        // * -7.2 + 300) = (400, 48).
                                        temppoints[iv].Y = Convert.ToSingle((Convert.ToDouble(points[start].Y) - Center.Y) * er + height / 2);
                                        start++;
                                    }

                                    // Selected shapes are filled with SelectedColor instead of the
                                    // layer colour. The black outline is drawn either way.
                                    if (selected == false)
                                    {
                                        spgh.FillPolygon(layer.ColorLayer, temppoints);
                                    }
                                    else
                                    {
                                        spgh.FillPolygon(SelectedColor, temppoints);
                                    }

                                    // Dibuja siempre en negro las superficies porque resalta muchisimo

                                    spgh.DrawPolygon(Pens.Black, temppoints);

                                    // next part
                                    actualpart++;
                                }

                            }

                            // Uses the same part-by-part fill and outline as Poligono, reading
                            // from poligonoZ. Only X and Y are read, so Z does not affect the
                            // drawing.
                            if (shape.tipo == Shape_Tipo.PoligonoZ)
                            {
                                points = new PointF[shape.poligonoZ.puntos.Count()];
                                var count_points = points.Count();

                                int partes = shape.poligonoZ.partes;

                                int actualpart = 0;

                                int final = count_points;
                                int start = shape.poligonoZ.limites[actualpart];

                                // recorrer las partes
                                while (actualpart < partes)
                                {

                                    if (actualpart < partes - 1)
                                    {
                                        final = shape.poligonoZ.limites[actualpart + 1];
                                    }
                                    else
                                    {
                                        final = count_points;
                                    }

                                    start = shape.poligonoZ.limites[actualpart];


                                    temppoints = new PointF[final - start];


                                    for (; start < count_points && start < final; start++)
                                    {
                                        points[start].X = (float)shape.poligonoZ.puntos[start].X;
                                        points[start].Y = (float)shape.poligonoZ.puntos[start].Y;
                                    }

                                    start = shape.poligonoZ.limites[actualpart];

                                    for (int iv = 0; start < count_points && start < final; iv++)
                                    {
                                        temppoints[iv].X = Convert.ToSingle((Convert.ToDouble(points[start].X) - Center.X) * Math.Abs(er) + width / 2);
                                        temppoints[iv].Y = Convert.ToSingle((Convert.ToDouble(points[start].Y) - Center.Y) * er + height / 2);
                                        start++;
                                    }

                                    if (selected == false)
                                    {
                                        spgh.FillPolygon(layer.ColorLayer, temppoints);
                                    }
                                    else
                                    {
                                        spgh.FillPolygon(SelectedColor, temppoints);
                                    }

                                    // Dibuja siempre en negro las superficies porque resalta muchisimo

                                    spgh.DrawPolygon(Pens.Black, temppoints);

                                    // next part
                                    actualpart++;
                                }

                            }

                            // polilineas xy y z
                            if (shape.tipo == Shape_Tipo.PoliLinea)
                            {
                                // Lines use the same part split as polygons but are stroked, not
                                // filled. Each part also gets an integer Point array.
                                // Convert.ToInt32 rounds each float to the nearest pixel with
                                // halves going to even, so 2.5 becomes 2 and 3.5 becomes 4.
                                points = new PointF[shape.plinea.puntos.Count()];
                                var count_points = points.Count();

                                int partes = shape.plinea.partes;

                                int actualpart = 0;

                                int final = count_points;

                                Point[] pt1 = new Point[0];

                                // recorrer las partes
                                int start = shape.plinea.limites[actualpart];

                                while (actualpart < partes)
                                {

                                    if (actualpart < partes - 1)
                                    {
                                        final = shape.plinea.limites[actualpart + 1];
                                    }
                                    else
                                    {
                                        final = count_points;
                                    }

                                    start = shape.plinea.limites[actualpart];

                                    temppoints = new PointF[final - start];
                                    pt1 = new Point[final - start];


                                    for (; start < count_points && start < final; start++)
                                    {
                                        points[start].X = (float)shape.plinea.puntos[start].X;
                                        points[start].Y = (float)shape.plinea.puntos[start].Y;
                                    }

                                    start = shape.plinea.limites[actualpart];

                                    for (int iv = 0; start < count_points && start < final; iv++)
                                    {
                                        temppoints[iv].X = Convert.ToSingle((Convert.ToDouble(points[start].X) - Center.X) * Math.Abs(er) + width / 2);
                                        temppoints[iv].Y = Convert.ToSingle((Convert.ToDouble(points[start].Y) - Center.Y) * er + height / 2);

                                        pt1[iv].X = Convert.ToInt32(temppoints[iv].X);
                                        pt1[iv].Y = Convert.ToInt32(temppoints[iv].Y);
                                        start++;
                                    }

                                    // A new pen of width plinezise in the layer colour is created
                                    // for each part. It is replaced by one in SelectedColor when
                                    // the shape is selected.
                                    System.Drawing.Pen pens = new System.Drawing.Pen(layer.ColorLayer, (float)layer.ShapeFile.plinezise);

                                    if (selected == true)
                                    {
                                        pens = new System.Drawing.Pen(SelectedColor, (float)layer.ShapeFile.plinezise);
                                    }

                                    // DrawLines joins consecutive points of the part. The last
                                    // point is not connected back to the first.
                                    spgh.DrawLines(pens, pt1);

                                    // next part
                                    actualpart++;
                                }



                            }

                            // Works the same as the PoliLinea branch, reading from plineaZ. Z
                            // values are not used.
                            if (shape.tipo == Shape_Tipo.PoliLineaZ)
                            {
                                points = new PointF[shape.plineaZ.puntos.Count()];
                                var count_points = points.Count();

                                int partes = shape.plineaZ.partes;

                                int actualpart = 0;

                                int final = count_points;

                                Point[] pt1 = new Point[0];

                                // recorrer las partes
                                int start = shape.plineaZ.limites[actualpart];

                                while (actualpart < partes)
                                {

                                    if (actualpart < partes - 1)
                                    {
                                        final = shape.plineaZ.limites[actualpart + 1];
                                    }
                                    else
                                    {
                                        final = count_points;
                                    }

                                    start = shape.plineaZ.limites[actualpart];

                                    temppoints = new PointF[final - start];
                                    pt1 = new Point[final - start];


                                    for (; start < count_points && start < final; start++)
                                    {
                                        points[start].X = (float)shape.plineaZ.puntos[start].X;
                                        points[start].Y = (float)shape.plineaZ.puntos[start].Y;
                                    }

                                    start = shape.plineaZ.limites[actualpart];

                                    for (int iv = 0; start < count_points && start < final; iv++)
                                    {
                                        temppoints[iv].X = Convert.ToSingle((Convert.ToDouble(points[start].X) - Center.X) * Math.Abs(er) + width / 2);
                                        temppoints[iv].Y = Convert.ToSingle((Convert.ToDouble(points[start].Y) - Center.Y) * er + height / 2);

                                        pt1[iv].X = Convert.ToInt32(temppoints[iv].X);
                                        pt1[iv].Y = Convert.ToInt32(temppoints[iv].Y);
                                        start++;
                                    }


                                    System.Drawing.Pen pens = new System.Drawing.Pen(layer.ColorLayer, (float)layer.ShapeFile.plinezise);

                                    if (selected == true)
                                    {
                                        pens = new System.Drawing.Pen(SelectedColor, (float)layer.ShapeFile.plinezise);
                                    }

                                    spgh.DrawLines(pens, pt1);

                                    // next part
                                    actualpart++;
                                }

                            }




                            // puntos
                            if (shape.tipo == Shape_Tipo.Punto)
                            {
                                // Points are projected with ff and fg, not the inline formula used
                                // for polygons and lines.
                                PointF temppoint = new PointF();
                                temppoint.X = (float)ff(shape.punto.X);
                                temppoint.Y = (float)fg(shape.punto.Y);


                                if (selected == false)
                                {

                                    // The ellipse's bounding box starts half a point size up and
                                    // left of the projected point, so a circle of diameter
                                    // puntosize is centred on it.
                                    spgh.FillEllipse(layer.ColorLayer, temppoint.X - puntosize / 2, temppoint.Y - puntosize / 2, puntosize, puntosize);
                                }
                                else
                                {
                                    spgh.FillEllipse(SelectedColor, temppoint.X - puntosize / 2, temppoint.Y - puntosize / 2, puntosize, puntosize);
                                }

                            }

                        }


                        // The buffer is copied to the control after each layer, so the screen
                        // shows the layers building up one at a time. The tags below are drawn
                        // over this copy.
                        bufferedGraphics.Render(CreateGraphics());

                        // tags
                        if (layer.tags.Count > 0)
                        {
                            // Tags go straight onto the control surface through a new Graphics,
                            // not into bufferedGraphics.
                            g = CreateGraphics();

                            int n = 0;
                            // n advances with each tag and indexes ShapeFile.Layers in the same
                            // order as the tag list.
                            foreach (var canti in layer.tags)
                            {
                                var layer_ = SelectedMap.Layers[layer_order].ShapeFile.Layers[n];  // current layer

                                // The placement rules below use h_text for horizontal offsets and
                                // w_text for vertical ones.
                                float h_text = g.MeasureString(canti.Text, canti.font).Width;  // width of tag
                                float w_text = g.MeasureString(canti.Text, canti.font).Height;  // height of tag

                                if (canti.Aling == TagAling.Aleatorio)
                                {

                                    // Get the names of members defined in TagAling as strings
                                    string[] names = Enum.GetNames(typeof(TagAling));

                                    // Pick a random member name using the length of the array and a random number
                                    string randomMemberName = names[RandomNumbers.RandomInt(0, names.Length - 1)];

                                    // A random alignment is chosen from all TagAling names and
                                    // stored back on the tag, so later redraws keep it instead of
                                    // choosing again. If the pick is Aleatorio itself, no
                                    // placement branch below matches. location_text then stays at
                                    // (0, 0) and the bounds test skips the tag.
                                    canti.Aling = (TagAling)Enum.Parse(typeof(TagAling), randomMemberName, true);
                                }



                                // The anchor is the tag location projected with ff and fg. Each
                                // alignment sets the text's top-left corner relative to that
                                // anchor. The width of "!" serves as a small horizontal gap, and
                                // half the point size keeps text clear of point symbols.
                                PointF location_text = new PointF();


                                // Abajo centres the text on the anchor, shifted right by one "!"
                                // width, with its top 0.2 text heights below the anchor.
                                if (canti.Aling == TagAling.Abajo)
                                {
                                    location_text = new PointF((float)(ff(canti.Location.X) - h_text / 2 + g.MeasureString("!", canti.font).Width), (float)(fg(canti.Location.Y) + 0.2f * w_text));
                                }
                                if (canti.Aling == TagAling.Arriba)
                                {
                                    // Arriba keeps Abajo's horizontal placement and raises the top
                                    // edge by 0.8 text heights plus half the point size, so the
                                    // text sits above the symbol.
                                    location_text = new PointF((float)(ff(canti.Location.X) - h_text / 2 + g.MeasureString("!", canti.font).Width), (float)(fg(canti.Location.Y) - 0.8f * w_text - layer.ShapeFile.puntozise / 2));
                                }
                                if (canti.Aling == TagAling.Izquierda)
                                {
                                    // Left-hand alignments end the text half a point size left of
                                    // the anchor. Right-hand ones start one "!" width plus half a
                                    // point size to its right. Plain left and right centre the
                                    // text vertically on the anchor.
                                    location_text = new PointF((float)(ff(canti.Location.X) - h_text - layer.ShapeFile.puntozise / 2), (float)(fg(canti.Location.Y) - w_text / 2));
                                }
                                if (canti.Aling == TagAling.Derecha)
                                {
                                    location_text = new PointF((float)(ff(canti.Location.X) + g.MeasureString("!", canti.font).Width + layer.ShapeFile.puntozise / 2), (float)(fg(canti.Location.Y) - w_text / 2));
                                }
                                if (canti.Aling == TagAling.Izquierda_Arriba)
                                {
                                    location_text = new PointF((float)(ff(canti.Location.X) - h_text - layer.ShapeFile.puntozise / 2), (float)(fg(canti.Location.Y) - 0.8f * w_text - layer.ShapeFile.puntozise / 2));
                                }
                                if (canti.Aling == TagAling.Derecha_Arriba)
                                {
                                    location_text = new PointF((float)(ff(canti.Location.X) + g.MeasureString("!", canti.font).Width + layer.ShapeFile.puntozise / 2), (float)(fg(canti.Location.Y) - 0.8f * w_text - layer.ShapeFile.puntozise / 2));
                                }
                                if (canti.Aling == TagAling.Izquierda_Abajo)
                                {
                                    location_text = new PointF((float)(ff(canti.Location.X) - h_text - layer.ShapeFile.puntozise / 2), (float)(fg(canti.Location.Y) + 0.1f * w_text));
                                }
                                if (canti.Aling == TagAling.Derecha_Abajo)
                                {
                                    location_text = new PointF((float)(ff(canti.Location.X) + g.MeasureString("!", canti.font).Width + layer.ShapeFile.puntozise / 2), (float)(fg(canti.Location.Y) + 0.1f * w_text));
                                }

                                // Draws only when the text's top-left corner lies strictly inside
                                // the control. The non-short-circuit & evaluates all four checks.
                                // A corner at exactly 0 is rejected, and text that starts inside
                                // may still run past the right or bottom edge.
                                if (location_text.X > 0 & location_text.Y > 0 & this.Width > location_text.X & this.Height > location_text.Y)
                                {
                                    g.DrawString(canti.Text, canti.font, canti.brush, location_text.X, location_text.Y, StringFormat.GenericDefault);
                                }



                                // n is incremented whether or not the tag was drawn, keeping it
                                // aligned with the tag's position in the list.
                                n++;
                            }




                        }

                    }

                }

                // Counting down ends the loop after order position 0.
                count--;
            }

            g.Dispose();

            // IsInUse is cleared only after all layers have been drawn. An exception thrown
            // earlier leaves it set.
            IsInUse = false;
        }


    }
}
