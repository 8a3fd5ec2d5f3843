/*
 * Builds polygons in two ways: by parsing a little-endian binary record from a stream or a byte
 * list, or from ready-made point arrays. It also offers a point-in-polygon test, rectangle
 * containment tests and a UTM reprojection. The binary record is a block of 32-bit part values
 * followed by 16-byte x/y double pairs. The binary constructors first check the header counts
 * against the bytes left, then fill limites, puntos and Puntos, and derive area and centroide from
 * the vertices they keep. The containment queries walk Puntos, the float copy, while ToUTM
 * converts puntos, the double copy, and feeds the single-part array constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using MathLib.Geometria;
using lanlemex;

namespace ShapeRW
{
    public class Polygon_
    {
        public int partes;
        public double area;
        public bounding full = new bounding();
        /// <summary>
        /// One 32-bit value per part, read from the index block; the single-part constructor leaves
        /// one zero entry here.
        /// </summary>
        public int[] limites = new int[0];
        /// <summary>
        /// Float copy of the vertices that IsInside and the rectangle tests walk; in the binary
        /// constructors, a slot whose point repeats the previous one keeps the default (0,0).
        /// </summary>
        public PointF[] Puntos;
        /// <summary>
        /// Double-precision vertices holding every point read, repeats included; ToUTM converts
        /// from this array.
        /// </summary>
        public Point_[] puntos = new Point_[0];
        /// <summary>
        /// Only the binary constructors assign this; the array constructors leave it at (0,0).
        /// </summary>
        public Point_ centroide = new Point_(0, 0);

        public Polygon_(double xmin, double xmax, double ymin, double ymax, int part, int puntos, int tils, int cord, FileStream stream)
        {
            // Runs before any read, so a header that promises more index or point bytes than
            // remain fails with InvalidDataException before the stream position moves.
            ComprobarTamanos(part, puntos, tils, stream.Length - stream.Position);
            byte[] buffer = new byte[100];
            byte[] temp = new byte[tils];

            //Overall Bounding
            full.Xmax = xmax;
            full.Xmin = xmin;
            full.Ymax = ymax;
            full.Ymin = ymin;

            //Leyendo las particiones
            this.partes = part;
            limites = new int[partes];
            int i = 0;
            stream.Read(temp, 0, tils);
            while (i < partes)
            {
                // Entry i sits at byte offset i*4 of the index block, so the check part*4 <= tils
                // in ComprobarTamanos keeps these reads inside temp.
                limites[i] = BitWorker.ToInt32(temp, i * 4, orden.Little);
                tils += 4;
                i++;
            }

            //Leyendo las coordenadas
            i = 0;
            int j = i;
            this.puntos = new Point_[puntos];
            Puntos = new PointF[puntos];
            centroide.X = 0;
            centroide.Y = 0;
            List<double> X = new List<double>();
            List<double> Y = new List<double>();
            for (i = 0; i < partes; i++)
            {
                // j is not reset per part, so the whole point list is read during the first pass
                // of the outer loop and later passes read nothing.
                while (j < puntos)
                {
                    // Each vertex takes 16 bytes: x as a little-endian double at offset 0 and y at
                    // offset 8.
                    stream.Read(buffer, 0, 16);
                    double x = BitWorker.ToDouble(buffer, 0, orden.Little);
                    double y = BitWorker.ToDouble(buffer, 8, orden.Little);
                    this.puntos[j] = new Point_(x, y);
                    if (j > 0)
                    {
                        // A vertex that the != operator of Point_ reports equal to the previous
                        // one stays in puntos but is left out of X, Y and Puntos, so X and Y can
                        // be shorter than puntos.
                        if (this.puntos[j] != this.puntos[j - 1])
                        {
                            X.Add(x);
                            Y.Add(y);
                            Puntos[j] = new PointF((float)x, (float)y);
                        }
                    }
                    else
                    {
                        X.Add(x);
                        Y.Add(y);
                        Puntos[j] = new PointF((float)x, (float)y);
                    }
                    j++;
                }
            }

            area = Poligonos.GetArea2(X, Y);
            int s = 0;
            double Xpp = 0, Ypp = 0;
            while (s < (Y.Count - 1))
            {
                // Shoelace-style centroid sums: each edge adds (x_s + x_s+1) times the cross term
                // x_s*y_s+1 - x_s+1*y_s, and the Y sum does the same with y.
                Xpp += (X[s] + X[s + 1]) * (X[s] * Y[s + 1] - X[s + 1] * Y[s]);
                Ypp += (Y[s] + Y[s + 1]) * (X[s] * Y[s + 1] - X[s + 1] * Y[s]);
                s++;
            }
            // Closes the ring with the edge from the last kept vertex back to the first; with no
            // kept vertices the index becomes -1 and the list indexer throws.
            Xpp = Xpp + (X[X.Count - 1] + X[0]) * (X[X.Count - 1] * Y[0] - X[0] * Y[X.Count - 1]);
            Ypp += (Y[X.Count - 1] + Y[0]) * (X[X.Count - 1] * Y[0] - X[0] * Y[X.Count - 1]);
            if (X.Average() > 0) centroide.X = Math.Abs((1 / (6 * area)) * Xpp);
            else centroide.X = -1 * Math.Abs((1 / (6 * area)) * Xpp);
            if (Y.Average() > 0) centroide.Y = Math.Abs((1 / (6 * area)) * Ypp);
            else centroide.Y = (1) - Math.Abs((1 / (6 * area)) * Ypp);
            // centroide ends as the plain mean of the kept vertices; for example,
            // (0,0),(2,0),(2,2),(0,2) gives (1,1).
            centroide.X = X.Average();
            centroide.Y = Y.Average();
        }
        /// <summary>
        /// Parses the same way as the stream constructor but consumes bytes from the front of
        /// datos, so the caller's list loses the tils index bytes plus 16 bytes per point and then
        /// starts at whatever follows this record.
        /// </summary>
        public Polygon_(double xmin, double xmax, double ymin, double ymax, int part, int puntos, int tils, int cord, List<byte> datos)
        {
            ComprobarTamanos(part, puntos, tils, datos.Count);
            byte[] buffer = new byte[100];
            byte[] temp = new byte[tils];

            //Overall Bounding
            full.Xmax = xmax;
            full.Xmin = xmin;
            full.Ymax = ymax;
            full.Ymin = ymin;

            //Leyendo las particiones
            this.partes = part;
            limites = new int[partes];
            int i = 0;
            temp = datos.GetRange(0, tils).ToArray();
            datos.RemoveRange(0, tils);
            while (i < partes)
            {
                limites[i] = BitWorker.ToInt32(temp, i * 4, orden.Little);
                tils += 4;
                i++;
            }

            //Leyendo las coordenadas
            i = 0;
            int j = i;
            this.puntos = new Point_[puntos];
            Puntos = new PointF[puntos];
            centroide.X = 0;
            centroide.Y = 0;
            List<double> X = new List<double>();
            List<double> Y = new List<double>();
            for (i = 0; i < partes; i++)
            {
                while (j < puntos)
                {
                    buffer = datos.GetRange(0, 16).ToArray();
                    datos.RemoveRange(0, 16);
                    double x = BitWorker.ToDouble(buffer, 0, orden.Little);
                    double y = BitWorker.ToDouble(buffer, 8, orden.Little);
                    this.puntos[j] = new Point_(x, y);
                    if (j > 0)
                    {
                        if (this.puntos[j] != this.puntos[j - 1])
                        {
                            X.Add(x);
                            Y.Add(y);
                            Puntos[j] = new PointF((float)x, (float)y);
                        }
                    }
                    else
                    {
                        X.Add(x);
                        Y.Add(y);
                        Puntos[j] = new PointF((float)x, (float)y);
                    }
                    j++;
                }
            }

            area = Poligonos.GetArea2(X, Y);
            int s = 0;
            double Xpp = 0, Ypp = 0;
            while (s < (Y.Count - 1))
            {
                Xpp += (X[s] + X[s + 1]) * (X[s] * Y[s + 1] - X[s + 1] * Y[s]);
                Ypp += (Y[s] + Y[s + 1]) * (X[s] * Y[s + 1] - X[s + 1] * Y[s]);
                s++;
            }
            Xpp = Xpp + (X[X.Count - 1] + X[0]) * (X[X.Count - 1] * Y[0] - X[0] * Y[X.Count - 1]);
            Ypp += (Y[X.Count - 1] + Y[0]) * (X[X.Count - 1] * Y[0] - X[0] * Y[X.Count - 1]);
            if (X.Average() > 0) centroide.X = Math.Abs((1 / (6 * area)) * Xpp);
            else centroide.X = -1 * Math.Abs((1 / (6 * area)) * Xpp);
            if (Y.Average() > 0) centroide.Y = Math.Abs((1 / (6 * area)) * Ypp);
            else centroide.Y = (1) - Math.Abs((1 / (6 * area)) * Ypp);
            centroide.X = X.Average();
            centroide.Y = Y.Average();
        }
        /// <summary>
        /// Rejects negative counts, an index block smaller than four bytes per part, and index plus
        /// point bytes beyond what is available; long arithmetic keeps large counts from
        /// overflowing int. For part=2, puntos=5 and tils=8, the record needs 8 + 80 = 88 bytes.
        /// </summary>
        private static void ComprobarTamanos(int part, int puntos, int tils, long disponibles)
        {
            if (part < 0 || puntos < 0 || tils < 0 || (long)part * 4 > tils || tils + (long)puntos * 16 > disponibles)
                throw new InvalidDataException("Cabecera de polígono inconsistente con los datos.");
        }
        /// <summary>
        /// Takes the bounds and the partition array as given, without checking them against the
        /// points; particiones is kept by reference, while Puntos and puntos are fresh arrays built
        /// from coordenadas.
        /// </summary>
        public Polygon_(bounding limites, int[] particiones, PointF[] coordenadas)
        {
            full = limites;
            this.limites = particiones;
            partes = this.limites.Count<int>();
            List<Point_> aux = new List<Point_>();
            List<PointF> aux2 = new List<PointF>();
            List<double> x = new List<double>(), y = new List<double>();
            foreach (PointF pf in coordenadas)
            {
                x.Add(pf.X); y.Add(pf.Y);
                aux.Add(new Point_(pf.X, pf.Y)); aux2.Add(new PointF(pf.X, pf.Y));
            }
            coordenadas = aux2.ToArray();
            Puntos = coordenadas;
            area = Poligonos.GetArea2(x, y);
            puntos = aux.ToArray();
        }
        /// <summary>
        /// Builds a single-part polygon whose bounds are the min and max of the given points; an
        /// empty array makes Max throw InvalidOperationException.
        /// </summary>
        public Polygon_(PointF[] points)
        {
            full = new bounding();
            // One zero entry, so partes becomes 1.
            limites = new int[1];
            partes = this.limites.Count<int>();
            List<Point_> aux = new List<Point_>();
            List<PointF> aux2 = new List<PointF>();
            List<double> x = new List<double>(), y = new List<double>();
            foreach (PointF pf in points)
            {
                x.Add(pf.X); y.Add(pf.Y);
                aux.Add(new Point_(pf.X, pf.Y)); aux2.Add(new PointF(pf.X, pf.Y));
            }
            full.Xmax = x.Max();
            full.Xmin = x.Min();
            full.Ymax = y.Max();
            full.Ymin = y.Min();
            puntos = aux.ToArray();
            points = aux2.ToArray();
            Puntos = points;
            area = Poligonos.GetArea2(x, y);
        }
        /// <summary>
        /// True si esta dentro del poligono.
        /// </summary>
        public bool IsInside(PointF coordenadas)
        {
            // Ray casting: counts the edges that a rightward horizontal ray from coordenadas
            // crosses, and an odd count means inside. With an empty Puntos, the read of Puntos[0]
            // throws.
            int polyCorners = Puntos.Length;
            int i, j = 0;
            double Xchanged;
            PointF P1 = Puntos[0];
            PointF P2;
            for(i = 1; i <= polyCorners; i++)
            {
                // i runs up to polyCorners, so the modulo wraps the last edge back to Puntos[0].
                P2 = Puntos[i % polyCorners];
                // The half-open range min < y <= max counts a vertex shared by two edges only
                // once; a point level with the lowest vertex matches no edge and comes out
                // outside.
                if (coordenadas.Y > Math.Min(P1.Y, P2.Y))
                {
                    if (coordenadas.Y <= Math.Max(P1.Y, P2.Y))
                    {
                        if (coordenadas.X <= Math.Max(P1.X, P2.X))
                        {
                            // Horizontal edges are skipped because they would divide by zero, and
                            // vertical edges count whenever the point is not to their right.
                            // Example: square (0,0),(0,2),(2,2),(2,0) and point (1,1): only edge
                            // (2,2)-(2,0) counts, so j=1 and the result is true.
                            if (P1.Y != P2.Y)
                            {
                                Xchanged = (coordenadas.Y - P1.Y) * (P2.X - P1.X) / (P2.Y - P1.Y) + P1.X;
                                if (P1.X == P2.X || coordenadas.X <= Xchanged) j += 1;
                            }
                        }
                    }
                }
                P1 = P2;
            }

            if (j % 2 == 0)
                return false;
            else
                return true;
        }
        /// <summary>
        /// True si todos los puntos del poligono están dentro de los rectángulos que definen las diagonales de entrada
        /// </summary>
        /// <param name="p1">X mínima e Y máxima</param>
        /// <param name="p2">X máxima y Y mínima</param>
        public bool IsIntoRectangle(PointF p1, PointF p2)
        {
            bool full = true;
            // The corners go p1, (p1.X,p2.Y), p2, (p2.X,p1.Y), tracing the rectangle's outline. A
            // vertex on the rectangle's lower edge fails every strict y test in IsInside and
            // counts as outside. With no vertices the result stays true.
            Polygon_ temp = new Polygon_(new PointF[] { p1, new PointF(p1.X, p2.Y), p2, new PointF(p2.X, p1.Y) });
            foreach (PointF p in Puntos)
            {
                if (!temp.IsInside(p))
                {
                    full = false;
                    break;
                }
            }
            return full;
        }
        /// <summary>
        /// Devuelve True si existe al menos un punto del polígono dentro de los rectángulos que definen las diagonales de entrada
        /// </summary>
        public bool IsPartialIntoRectangle(PointF p1, PointF p2)
        {
            bool isit = false;
            // Uses the same rectangle as IsIntoRectangle, stops at the first vertex found inside,
            // and returns false when Puntos is empty.
            Polygon_ temp = new Polygon_(new PointF[] { p1, new PointF(p1.X, p2.Y), p2, new PointF(p2.X, p1.Y) });
            foreach (PointF p in Puntos)
            {
                if (temp.IsInside(p))
                {
                    isit = true;
                    break;
                }
            }
            return isit;
        }
        /// <summary>
        /// Convierte las coordenadas decimales a UTM y crea un poligono en esta capa. Requiere saber el huso.
        /// </summary>
        /// <param name="huso">En Colombia: 18 o 19</param>
        public Polygon_ ToUTM(int huso)
        {
            // Converts puntos, repeated vertices included, and rebuilds through the single-part
            // constructor, so the result has one zero partition entry and bounds recomputed in the
            // new coordinates.
            List<PointF> puntos = new List<PointF>();
            foreach (Point_ p in this.puntos)
            {
                puntos.Add(p.ToUTM(huso));
            }
            return new Polygon_(puntos.ToArray());
        }
    }
}
