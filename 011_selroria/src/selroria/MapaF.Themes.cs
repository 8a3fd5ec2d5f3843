/*
 * Turns scattered elevation points into contour-line shapefiles, writes a table of coordinates out
 * as a point shapefile, and builds text labels for a map layer's features. The contour methods
 * pair each PointF with its z value, triangulate the points, interpolate contours with
 * InterpolCSpline and hand the polylines, a bounding box and an ID/NIVEL attribute table to
 * crear.shapefile. The label methods read one attribute column of a chosen layer of SelectedMap.
 * They place one TagLayer per row at a centroid or at a polyline's middle vertex, then call Reload
 * so the control redraws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Surface;
using MathLib;
using ShapeRW;

namespace selroria
{
    public partial class MapaF : Control
    {
        /// <summary>
        /// Returns true after writing the contours to url, or false when the interpolation yields
        /// no contour, in which case no file is written. p and pz are parallel: the i-th point
        /// takes the i-th elevation, so pz needs at least as many items as p.
        /// </summary>
        public bool CreateContourTheme(List<PointF> p, List<double> pz, double tension, int resolution, double intorvalo, string url)
        {
            List<Punto3D> p3Ds = new List<Punto3D>();
            int i = 0;
            DataTable dataatable = new DataTable();
            dataatable.Columns.Add("ID", typeof(int));
            dataatable.Columns.Add("NIVEL", typeof(Double));
            foreach (PointF pf in p)
            {
                p3Ds.Add(new Punto3D(pf.X, pf.Y, (float)pz[i]));
                i++;
            }
            // i is reused as the contour counter and is incremented before each row is added, so
            // contour IDs run 1, 2, 3 and so on.
            i = 0;
            TriangulacionDelaunay aa = new TriangulacionDelaunay(p3Ds);            
            List<Triangulacion> Triangulos = aa.TriangularDelanuy();
            List<PointF> Puntos = new List<PointF>();
            List<Layer> Layers = new List<Layer>();
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            int id = 0;
            foreach (Triangulacion personaje in Triangulos)
            {
                dt.Rows.Add(id);
                Layers.Add(new Layer(Shape_Tipo.Poligono, personaje.ToPointsF().ToArray()));
                Puntos = Puntos.Concat(personaje.ToPointsF().ToArray()).ToList();
                id++;
            }
            List<double> PX = new List<double>();
            List<double> PY = new List<double>();
            foreach (PointF po in Puntos)
            {
                PX.Add(po.X);
                PY.Add(po.Y);
            }
            // tension, resolution and intorvalo pass straight through to the spline interpolation;
            // each returned CSpline is one contour line whose level is in z.
            List<CSpline> splinez = InterpolCSpline.GetSplines(p3Ds.ToArray(), tension, resolution, intorvalo);
            List<Layer> CurvasDeNivel = new List<Layer>();
            List<double> Xs = new List<double>();
            List<double> Ys = new List<double>();
            foreach (CSpline s in splinez)
            {
                List<double> X = new List<double>();
                List<double> Y = new List<double>();
                foreach (PointF pf in s.Points)
                {
                    X.Add(pf.X);
                    Y.Add(pf.Y);
                }
                List<int> d = new List<int>();
                d.Add(0);
                // Each contour is written as a one-part polyline: the parts array holds just 0,
                // the start index of its single part, and the box is that line's own extent.
                // X.Min() throws on a spline with no points.
                CurvasDeNivel.Add(new Layer(Shape_Tipo.Polilinea, s.Points.ToArray(), new bounding(X.Min(), X.Max(), Y.Min(), Y.Max()), d.ToArray()));
                // Xs and Ys gather every contour's coordinates so the file-level box covers all
                // lines, e.g. contours spanning x 0..10 and 5..20 give Xmin 0 and Xmax 20.
                Xs = Xs.Concat(X).ToList();
                Ys = Ys.Concat(Y).ToList();
                i++;
                dataatable.Rows.Add(i, s.z);
            }
            // Checking the count first also keeps Xs.Min() from running on empty lists.
            if (CurvasDeNivel.Count > 0)
            {
                crear.shapefile(url, dataatable, Shape_Tipo.Polilinea, new bounding(Xs.Min(), Xs.Max(), Ys.Min(), Ys.Max()), CurvasDeNivel.ToArray());
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same contour export as the overload above, but it triangulates with Triangular instead
        /// of TriangularDelanuy. When geo is true, it also first runs each spline's Interpoint
        /// entries through proyeccion.togeo with SistemaReferencia.ToLatLon and the given
        /// ElipsoideReferencia. With geo false, the two paths differ only in the triangulation
        /// call.
        /// </summary>
        public bool CreateContourTheme(List<PointF> p, List<double> pz, double tension, int resolution, double intorvalo, string url, bool geo, int ElipsoideReferencia)
        {
            List<Punto3D> p3Ds = new List<Punto3D>();
            int i = 0;
            DataTable dataatable = new DataTable();
            dataatable.Columns.Add("ID", typeof(int));
            dataatable.Columns.Add("NIVEL", typeof(Double));
            foreach (PointF pf in p)
            {
                p3Ds.Add(new Punto3D(pf.X, pf.Y, (float)pz[i]));
                i++;
            }
            i = 0;
            TriangulacionDelaunay aa = new TriangulacionDelaunay(p3Ds);
            List<Triangulacion> Triangulos = aa.Triangular();
            List<PointF> Puntos = new List<PointF>();
            List<Layer> Layers = new List<Layer>();
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            int id = 0;
            foreach (Triangulacion personaje in Triangulos)
            {
                dt.Rows.Add(id);
                Layers.Add(new Layer(Shape_Tipo.Poligono, personaje.ToPointsF().ToArray()));
                Puntos = Puntos.Concat(personaje.ToPointsF().ToArray()).ToList();
                id++;
            }
            List<double> PX = new List<double>();
            List<double> PY = new List<double>();
            foreach (PointF po in Puntos)
            {
                PX.Add(po.X);
                PY.Add(po.Y);
            }

            List<CSpline> splinez = InterpolCSpline.GetSplines(p3Ds.ToArray(), tension, resolution, intorvalo);
            if (geo)
            {
                foreach (CSpline s in splinez)
                {
                    for (int j = 0; j < s.Interpoint.Count; j++)
                    {
                        PointF pt = s.Interpoint[j];
                        // Each entry is overwritten in the list, so running this loop a second
                        // time on the same splines would project already converted values again.
                        s.Interpoint[j] = MathLib.proyeccion.togeo(SistemaReferencia.ToLatLon, new PointF((float)pt.X, (float)pt.Y), ElipsoideReferencia);
                    }
                }
            }

            List<Layer> CurvasDeNivel = new List<Layer>();
            List<double> Xs = new List<double>();
            List<double> Ys = new List<double>();
            foreach (CSpline s in splinez)
            {
                List<double> X = new List<double>();
                List<double> Y = new List<double>();
                foreach (PointF pf in s.Points)
                {
                    X.Add(pf.X);
                    Y.Add(pf.Y);
                }
                List<int> d = new List<int>();
                d.Add(0);
                CurvasDeNivel.Add(new Layer(Shape_Tipo.Polilinea, s.Points.ToArray(), new bounding(X.Min(), X.Max(), Y.Min(), Y.Max()), d.ToArray()));
                Xs = Xs.Concat(X).ToList();
                Ys = Ys.Concat(Y).ToList();
                // As in the other overload, IDs start at 1 and NIVEL holds the spline's z.
                i++;
                dataatable.Rows.Add(i, s.z);
            }

            if (CurvasDeNivel.Count > 0)
            {
                crear.shapefile(url, dataatable, Shape_Tipo.Polilinea, new bounding(Xs.Min(), Xs.Max(), Ys.Min(), Ys.Max()), CurvasDeNivel.ToArray());
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes one point per row of table to path, reading x from column idx and y from column
        /// idy. The same table becomes the attribute table, so row k's attributes belong to point
        /// k.
        /// </summary>
        public void CreateEventThemPoint(string path, DataTable table, int idx, int idy)
        {
            bounding box = new bounding();
            PointF[] centros = new PointF[table.Rows.Count];
            Layer[] l = new Layer[table.Rows.Count];
            int Total = table.Rows.Count;
            int s = 0;
            box.Xmin =Convert.ToDouble( table.Rows[s][idx].ToString());
            box.Xmax =Convert.ToDouble( table.Rows[s][idx].ToString());
            box.Ymin =Convert.ToDouble( table.Rows[s][idy].ToString());
            box.Ymax = Convert.ToDouble(table.Rows[s][idy].ToString());
            while (s < Total)
            {
                centros[s] = new PointF((float)(Convert.ToDouble(table.Rows[s][idx].ToString())), (float)(Convert.ToDouble(table.Rows[s][idy].ToString())));
                l[s] = new Layer(Shape_Tipo.Punto, centros[s]);
                // Widens the box one row at a time; rows (3,5) and (1,7) end with X 1..3 and Y
                // 5..7.
                if (box.Xmin > Convert.ToDouble(table.Rows[s][(idx)].ToString())) { box.Xmin = Convert.ToDouble(table.Rows[s][(idx)].ToString()); }
                if (box.Xmax < Convert.ToDouble(table.Rows[s][(idx)].ToString())) { box.Xmax = Convert.ToDouble(table.Rows[s][(idx)].ToString()); }
                if (box.Ymin > Convert.ToDouble(table.Rows[s][(idy)].ToString())) { box.Ymin = Convert.ToDouble(table.Rows[s][(idy)].ToString()); }
                if (box.Ymax < Convert.ToDouble(table.Rows[s][(idy)].ToString())) { box.Ymax = Convert.ToDouble(table.Rows[s][(idy)].ToString()); }
                s++;
            }
            crear.shapefile(path, table, Shape_Tipo.Punto, box, l);
        }

        /// <summary>
        /// Opens the Ftag dialog modally, with mapa set so the dialog can refer back to this
        /// control, and labels features only if the user confirms with OK.
        /// </summary>
        public void AppTagsForm()
        {
            fb = new Ftag();
            fb.mapa = this;
            fb.ShowDialog();
            if (fb.DialogResult == DialogResult.OK)
            {
                // resultado carries, in order, the layer index, the attribute column index, the
                // tag name, colour, size and alignment.
                int lr = fb.resultado.Item1;
                int tf = fb.resultado.Item2;
                string nametag = fb.resultado.Item3;
                Color tagcolor = fb.resultado.Item4;
                int size = fb.resultado.Item5;
                TagAling Alin = fb.resultado.Item6;
                MapLayer present = SelectedMap.Layers[lr];
                // Clearing first means a new labelling replaces the layer's old tags rather than
                // adding to them.
                present.tags.Clear();                
                int j = 0;
                // j walks the attribute rows in step with Centroides and ShapeFile.Layers, so
                // those must be in the same order as AtribTable. Feature types other than the four
                // tested below get no tag.
                foreach (System.Data.DataRow item in present.AtribTable.Rows)
                {
                    if (present.ShapeFile.Tipo == Shape_Tipo.Punto)
                    {
                        present.tags.Add(new TagLayer(item.ItemArray[tf].ToString(), new PointF(present.Centroides[j].X, present.Centroides[j].Y),nametag,size,tagcolor,Alin));
                    }
                    if (present.ShapeFile.Tipo == Shape_Tipo.Poligono)
                    {
                        present.tags.Add(new TagLayer(item.ItemArray[tf].ToString(), new PointF(present.Centroides[j].X, present.Centroides[j].Y),nametag, size, tagcolor,Alin));
                    }
                    if (present.ShapeFile.Tipo == Shape_Tipo.PolygonM)
                    {
                        present.tags.Add(new TagLayer(item.ItemArray[tf].ToString(), new PointF(present.Centroides[j].X, present.Centroides[j].Y), nametag, size, tagcolor, Alin));
                    }
                    if (present.ShapeFile.Tipo == Shape_Tipo.Polilinea)
                    {
                        // Polylines are labelled at their middle vertex: 5 vertices give index 2,
                        // and 4 vertices also give index 2, the third vertex.
                        int half = (present.ShapeFile.Layers[j].plinea.puntos.Count()) / 2;
                        present.tags.Add(new TagLayer(item.ItemArray[tf].ToString(), new PointF((float)(present.ShapeFile.Layers[j].plinea.puntos[half].X), (float)(present.ShapeFile.Layers[j].plinea.puntos[half].Y)), nametag, size, tagcolor, Alin));
                    }
                    j++;
                }
                System.Threading.Thread.Sleep(50);
                // Reload redraws the map so the new tags show.
                Reload();
            }
        }

        /// <summary>
        /// Applies labels without the dialog, from the same six values the dialog returns. Unlike
        /// AppTagsForm it does not clear the layer's tags, so calling it twice leaves two tags per
        /// feature.
        /// </summary>
        public void AppTagsFormII(int lr, int tf,string nametag, Color tagcolor,int size, TagAling Alin)
        {
            MapLayer present = SelectedMap.Layers[lr];
            int j = 0;
            foreach (System.Data.DataRow item in present.AtribTable.Rows)
            {
                if (present.ShapeFile.Tipo == Shape_Tipo.Punto)
                {
                    present.tags.Add(new TagLayer(item.ItemArray[tf].ToString(), new PointF(present.Centroides[j].X, present.Centroides[j].Y), nametag,size, tagcolor,Alin));
                }
                if (present.ShapeFile.Tipo == Shape_Tipo.Poligono)
                {
                    present.tags.Add(new TagLayer(item.ItemArray[tf].ToString(), new PointF(present.Centroides[j].X, present.Centroides[j].Y), nametag, size, tagcolor,Alin));
                }
                if (present.ShapeFile.Tipo == Shape_Tipo.PolygonM)
                {
                    present.tags.Add(new TagLayer(item.ItemArray[tf].ToString(), new PointF(present.Centroides[j].X, present.Centroides[j].Y), nametag, size, tagcolor,Alin));
                }
                if (present.ShapeFile.Tipo == Shape_Tipo.Polilinea)
                {
                    // Same middle-vertex rule as in AppTagsForm, e.g. 7 vertices put the tag on
                    // index 3.
                    int half = (present.ShapeFile.Layers[j].plinea.puntos.Count()) / 2;
                    present.tags.Add(new TagLayer(item.ItemArray[tf].ToString(), new PointF((float)(present.ShapeFile.Layers[j].plinea.puntos[half].X), (float)(present.ShapeFile.Layers[j].plinea.puntos[half].Y)), nametag, size, tagcolor,Alin));
                }
                j++;
            }
            Reload();
        }

    }
}
