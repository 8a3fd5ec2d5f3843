using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ShapeRW;

namespace selroria
{
    /// <summary>
    /// The fields of the map view under the short names the other parts use, most of them second
    /// names of members declared in MapaF.cs.
    /// </summary>
    public partial class MapaF : Control
    {
        #region second names
        /// <summary>zoom factor (= zoom)</summary>
        double ek { get { return f; } set { f = value; } }
        /// <summary>tool in use (= zoomtipo)</summary>
        _zoomTipo em { get { return ZTipo; } }
        /// <summary>view width and height in pixels (= Width, Height)</summary>
        int eo { get { return Width; } }
        int en { get { return Height; } }
        int width { get { return Width; } }
        int height { get { return Height; } }
        /// <summary>scale of each axis, pixels per map unit (ep = es, eq = es_)</summary>
        double es, es_;
        double ep { get { return es; } set { es = value; } }
        double eq { get { return es_; } set { es_ = value; } }
        /// <summary>back buffer (= DPG)</summary>
        DoubleBufferedGraphics ef { get { return DPG; } set { DPG = value; } }
        DoubleBufferedGraphics bufferedGraphics { get { return DPG; } set { DPG = value; } }
        /// <summary>order of the layers (= SelectedMap.OrderLayers)</summary>
        List<int> fc { get { return SelectedMap.OrderLayers; } set { SelectedMap.OrderLayers = value; } }
        /// <summary>label dialog (= Tag) and attribute window (= TV)</summary>
        Ftag fb { get { return Tag; } set { Tag = value; } }
        atribform2 fd { get { return TV; } set { TV = value; } }
        #endregion

        #region state
        /// <summary>common scale of both axes, pixels per map unit (negative: map y grows upwards)</summary>
        double er;
        /// <summary>the first full view was drawn</summary>
        bool ej;
        /// <summary>a rectangle is being dragged</summary>
        bool ex;
        /// <summary>a new selection adds to the one there is</summary>
        bool fe;
        /// <summary>mouse down and up points; start and current corner of the rectangle dragged</summary>
        Point et, eu, ey, ez;
        /// <summary>last click</summary>
        int ev, ew;
        /// <summary>rectangle drawn while dragging, on the screen</summary>
        Rectangle ei;
        #endregion

        /// <summary>
        /// Map to screen, without rounding (GetX1, GetY1).
        /// </summary>
        double ff(double a)
        {
            return (a - Center.X) * Math.Abs(er) + eo / 2.0;
        }

        double fg(double a)
        {
            return (a - Center.Y) * er + en / 2.0;
        }

        Color ObtenerColor()
        {
            return getrandomcolor_pen();
        }

        static SolidBrush DefaultLayerBrush()
        {
            return getrandomcolor();
        }

        void recargaly()
        {
            DrawMap();
        }

        void recargalyV0()
        {
            fp();
        }

        /// <summary>
        /// Full extent: the union of the layers' boxes, centred, at zoom 1.
        /// </summary>
        public void LoadMap()
        {
            if (SelectedMap.Layers.Count > 0)
            {
                BoudingBox = new bounding(SelectedMap.Layers.Min(l => l.BoudingBox.Xmin), SelectedMap.Layers.Max(l => l.BoudingBox.Xmax),
                    SelectedMap.Layers.Min(l => l.BoudingBox.Ymin), SelectedMap.Layers.Max(l => l.BoudingBox.Ymax));
                Center = new PointF((float)((BoudingBox.Xmin + BoudingBox.Xmax) / 2), (float)((BoudingBox.Ymin + BoudingBox.Ymax) / 2));
            }
            ek = 1;
            Reload();
        }

        /// <summary>
        /// Does the shape's box meet the rectangle (two corners in map units, in any order)?
        /// </summary>
        bool Boundingbox(Tuple<PointF, PointF> a, Layer b)
        {
            return b.BoudingBox.Xmin <= Math.Max(a.Item1.X, a.Item2.X) && b.BoudingBox.Xmax >= Math.Min(a.Item1.X, a.Item2.X)
                && b.BoudingBox.Ymin <= Math.Max(a.Item1.Y, a.Item2.Y) && b.BoudingBox.Ymax >= Math.Min(a.Item1.Y, a.Item2.Y);
        }

        /// <summary>
        /// Selects the shapes of the selected layer that the rectangle (two corners on the screen)
        /// takes in, refreshes the tables and redraws.
        /// </summary>
        void drawrec(PointF a, PointF b)
        {
            MapLayer capa = SelectedMap.SelectedLayer;
            if (capa == null)
                return;
            Tuple<PointF, PointF> rec = new Tuple<PointF, PointF>(new PointF((float)GetX(a.X), (float)GetY(a.Y)), new PointF((float)GetX(b.X), (float)GetY(b.Y)));
            if (fe == false)
            {
                capa.SelectedParts.Clear();
                capa.ShapeFile.selecclayer.Clear();
            }
            Layer[] shapes = capa.ShapeFile.Layers;
            for (int i = 0; i < shapes.Length; i++)
            {
                if (!capa.SelectedParts.Contains(i) && Boundingbox(rec, shapes[i]) && selecting(rec, shapes[i]))
                {
                    capa.SelectedParts.Add(i);
                    capa.ShapeFile.selecclayer.Add(i);
                }
            }
            refrescatablas();
            Reload();
        }
    }
}
