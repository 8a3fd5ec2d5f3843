using System.Drawing;

namespace ShapeRW
{
    /// <summary>
    /// Un shape (registro) de un shapefile: su tipo, su geometría, su caja envolvente y su centroide.
    /// </summary>
    public class Layer
    {
        public Shape_Tipo tipo;
        public Point_ punto;
        public PolyLine_ plinea;
        public Polygon_ poligono;
        public PolyLineZ_ plineaZ;
        public PolygonZ poligonoZ;
        public bounding BoudingBox = new bounding();
        public Point_ Centroide = new Point_(0, 0);

        internal Layer(Shape_Tipo _tipo)
        {
            tipo = _tipo;
        }

        public Layer(Shape_Tipo _tipo, PointF punto_)
        {
            tipo = _tipo;
            punto = new Point_(punto_.X, punto_.Y);
            BoudingBox = new bounding(punto.X, punto.X, punto.Y, punto.Y);
            Centroide = punto;
        }

        /// <summary>
        /// Polígono de una sola parte.
        /// </summary>
        public Layer(Shape_Tipo _tipo, PointF[] puntos)
        {
            tipo = _tipo;
            poligono = new Polygon_(puntos);
            BoudingBox = poligono.full;
            Centroide = poligono.centroide;
        }

        /// <summary>
        /// Polilínea (o polígono) con su caja y los índices de inicio de cada parte.
        /// </summary>
        public Layer(Shape_Tipo _tipo, PointF[] puntos, bounding caja, int[] partes)
        {
            tipo = _tipo;
            BoudingBox = caja;
            if (_tipo == Shape_Tipo.Polygon)
            {
                poligono = new Polygon_(caja, partes, puntos);
                Centroide = poligono.centroide;
            }
            else
            {
                plinea = new PolyLine_(caja, partes, puntos);
                Centroide = plinea.centroide;
            }
        }
    }
}
