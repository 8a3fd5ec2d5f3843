/*
 * Reads one polygon record with Z and M values from little-endian binary data, either from a file
 * stream or by taking bytes off the front of a byte list, and also builds polygons straight from
 * vertex arrays. Both binary constructors share one layout: a block of int32 part values, then
 * ptos XY pairs, then a Z range and ptos Z values, then an M range and ptos M values.
 * CheckRecordSizes runs first in both to reject sizes that cannot fit. Every constructor fills the
 * point arrays and computes area through GetArea2. The float array Puntos then drives the
 * point-in-polygon and rectangle tests, while ToUTM2D converts the double-precision puntos.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using lanlemex;

namespace ShapeRW
{
    /// <summary>
    /// Holds one polygon as double points, float points, bounds and area, plus per-point Z and M
    /// arrays when read from binary data.
    /// </summary>
    public class PolygonZ
    {
        /// <summary>
        /// Number of parts; the binary constructors take it from globalpart, the array constructors
        /// from the length of limites.
        /// </summary>
        public int partes;
        public bounding full=new bounding();
        /// <summary>
        /// One int32 per part, read from the start of the record; the vertex-only constructor
        /// leaves a single zero.
        /// </summary>
        public int[] limites=new int[0];
        /// <summary>
        /// Every vertex as read, repeats included; ToUTM2D works from this array.
        /// </summary>
        public Point_[] puntos=new Point_[0];
        public double area;
        /// <summary>
        /// Float copies of the vertices used by IsInside and the rectangle tests; in the binary
        /// constructors a slot whose point equals the one before keeps the default (0,0).
        /// </summary>
        public PointF[] Puntos;
        /// <summary>
        /// Ends as the mean of the deduplicated vertex coordinates in the binary constructors and
        /// stays (0,0) in the array constructors.
        /// </summary>
        public Point_ centroide=new Point_(0, 0);
        /// <summary>
        /// ArrayZ and ArrayM hold one value per point and are set only by the binary constructors;
        /// the array constructors leave both null.
        /// </summary>
        public double[] ArrayZ;
        public double[] ArrayM;

        //Constructor del objeto Poligono
        public PolygonZ(double X1, double X2, double minY, double maxY, int globalpart, int ptos, int position, int length,System.IO.FileStream reader3)
        {
            // For an unseekable stream long.MaxValue is passed, so only the sign and index-block
            // checks can fail.
            CheckRecordSizes(globalpart, ptos, position, reader3.CanSeek ? reader3.Length - reader3.Position : long.MaxValue);
            byte[] buffer8 = new byte[100];
            // position is the byte length of the part-index block, which is read whole before any
            // point.
            byte[] bufferp = new byte[position];
            full.Xmax = X2;
            full.Xmin = X1;
            full.Ymax = maxY;
            full.Ymin = minY;

            partes = globalpart;
            limites = new int[partes];

            int contad = 0;

            reader3.Read(bufferp, 0, position);
            while (contad < partes)
            {
                // Part i's value sits at byte offset 4*i; CheckRecordSizes guarantees 4*partes is
                // at most position, so these reads stay inside bufferp.
                limites[contad] = BitWorker.ToInt32(bufferp, contad * 4, orden.Little);
                position += 4;
                contad++;
            }

            contad = 0;
            int k = 0;
            puntos = new Point_[ptos];
            Puntos = new PointF[ptos];
            centroide.X = 0.0;
            centroide.Y = 0.0;
            List<double> x = new List<double>();
            List<double> y = new List<double>();

            // k is not reset per part, so the first outer pass reads all ptos points as one
            // continuous run and later passes do no work.
            while (contad < partes)
            {
                while (k < ptos)
                {
                    double p1, p2;
                    // Each point takes 16 bytes: X as a double at offset 0, Y at offset 8.
                    reader3.Read(buffer8, 0, 16);
                    p1 = BitWorker.ToDouble(buffer8, 0, orden.Little);
                    p2 = BitWorker.ToDouble(buffer8, 8, orden.Little);
                    puntos[k] = new Point_(p1, p2);
                    if (k > 0)
                    {
                        // A point equal to the previous one under Point_'s != stays in puntos but
                        // is left out of x, y and Puntos, so area and centroid use only distinct
                        // consecutive points; reads (0,0),(0,0),(1,0) give x = [0,1].
                        if (puntos[k]!=puntos[k-1]){
                            x.Add(p1);
                            y.Add(p2);
                            Puntos[k] = new PointF((float)p1, (float)p2);
                        }
                    }
                    else
                    {
                            x.Add(p1);
                            y.Add(p2);
                            Puntos[k] = new PointF((float)p1, (float)p2);
                    }
                    k++;
                }
                contad=contad+1;
            }

            // x and y can be shorter than ptos once repeats are dropped.
            area = MathLib.Geometria.Poligonos.GetArea2(x, y);

            double centroesum1 = 0;
            double centroesum2 = 0;

            // Accumulates (x_i + x_{i+1})(x_i y_{i+1} - x_{i+1} y_i) and the Y counterpart; the
            // step after the loop adds the closing edge from the last vertex back to the first. At
            // least one point is needed: with ptos 0, x.Count - 1 is -1 and the index throws.
            for (int i = 0; i < x.Count - 1; i++)
            {
                centroesum1 = centroesum1 + (x[i] + x[i + 1]) * (x[i] * y[i + 1] - x[i + 1] * y[i]);
                centroesum2 = centroesum2 + (y[i] + y[i + 1]) * (x[i] * y[i + 1] - x[i + 1] * y[i]);
            }

            centroesum1 = centroesum1 + (x[x.Count - 1] + x[0]) * (x[x.Count - 1] * y[0] - x[0] * y[x.Count - 1]);
            centroesum2 = centroesum2 + (y[x.Count - 1] + y[0]) * (x[x.Count - 1] * y[0] - x[0] * y[x.Count - 1]);

            if (x.Average() > 0)
                centroide.X = Math.Abs(1 / (6 * area) * centroesum1);
            else
                centroide.X = -1*Math.Abs(1/(6*area) * centroesum1);

            if (y.Average() > 0)
                centroide.Y = Math.Abs(1 / (6 * area) * centroesum2);
            else
                centroide.Y = 1-Math.Abs(1 / (6 * area) * centroesum2);

            // These assignments replace the values just computed, so centroide is the plain mean
            // of the deduplicated vertices; (0,0),(2,0),(2,2),(0,2) gives (1,1).
            centroide.X = x.Average();
            centroide.Y = y.Average();


            ArrayZ = new double[ptos];
            // Z block: Zmin and Zmax as two doubles, then one 8-byte Z per point in the order of
            // puntos.
            reader3.Read(buffer8, 0, 16);
            full.Zmin = BitWorker.ToDouble(buffer8, 0, orden.Little);
            full.Zmax = BitWorker.ToDouble(buffer8, 8, orden.Little);
            k = 0;
            while (k < ptos)
            {
                reader3.Read(buffer8, 0, 8);
                ArrayZ[k] = BitWorker.ToDouble(buffer8, 0, orden.Little);
                k++;
            }

            ArrayM = new double[ptos];
            // The M block follows with the same layout as Z and is read last.
            reader3.Read(buffer8, 0, 16);
            full.Mmin = BitWorker.ToDouble(buffer8, 0, orden.Little);
            full.Mmax = BitWorker.ToDouble(buffer8, 8, orden.Little);
            k = 0;
            while (k < ptos)
            {
                reader3.Read(buffer8, 0, 8);
                ArrayM[k] = BitWorker.ToDouble(buffer8, 0, orden.Little);
                k++;
            }
        }
        public PolygonZ(double X1, double X2, double minY, double maxY, int globalpart, int ptos, int position, int length, List<byte> LB)
        {
            // Bytes are consumed from the front of LB with RemoveRange, so the caller's list is
            // shortened; afterwards it starts with whatever followed the M values.
            CheckRecordSizes(globalpart, ptos, position, LB.Count);
            byte[] buffer8 = new byte[100];
            byte[] bufferp = new byte[position];
            full.Xmax = X2;
            full.Xmin = X1;
            full.Ymax = maxY;
            full.Ymin = minY;

            partes = globalpart;
            limites = new int[partes];

            int contad = 0;

            // GetRange copies the index block, replacing the array allocated above.
            bufferp = LB.GetRange(0, position).ToArray();
            LB.RemoveRange(0, position);
            while (contad < partes)
            {
                limites[contad] = BitWorker.ToInt32(bufferp, contad * 4, orden.Little);
                position += 4;
                contad++;
            }

            contad = 0;
            int k = 0;
            puntos = new Point_[ptos];
            Puntos = new PointF[ptos];
            centroide.X = 0.0;
            centroide.Y = 0.0;
            List<double> x = new List<double>();
            List<double> y = new List<double>();

            // Same layout, loop and deduplication as the stream constructor; each 16-byte point is
            // copied out of LB and removed before decoding.
            while (contad < partes)
            {
                while (k < ptos)
                {
                    double p1, p2;
                    buffer8 = LB.GetRange(0, 16).ToArray();
                    LB.RemoveRange(0, 16);

                    p1 = BitWorker.ToDouble(buffer8, 0, orden.Little);
                    p2 = BitWorker.ToDouble(buffer8, 8, orden.Little);
                    puntos[k] = new Point_(p1, p2);
                    if (k > 0)
                    {
                        if (puntos[k] != puntos[k - 1])
                        {
                            x.Add(p1);
                            y.Add(p2);
                            Puntos[k] = new PointF((float)p1, (float)p2);
                        }
                    }
                    else
                    {
                        x.Add(p1);
                        y.Add(p2);
                        Puntos[k] = new PointF((float)p1, (float)p2);
                    }
                    k++;
                }
                contad = contad + 1;
            }

            area = MathLib.Geometria.Poligonos.GetArea2(x, y);

            double centroesum1 = 0;
            double centroesum2 = 0;

            for (int i = 0; i < x.Count - 1; i++)
            {
                centroesum1 = centroesum1 + (x[i] + x[i + 1]) * (x[i] * y[i + 1] - x[i + 1] * y[i]);
                centroesum2 = centroesum2 + (y[i] + y[i + 1]) * (x[i] * y[i + 1] - x[i + 1] * y[i]);
            }

            centroesum1 = centroesum1 + (x[x.Count - 1] + x[0]) * (x[x.Count - 1] * y[0] - x[0] * y[x.Count - 1]);
            centroesum2 = centroesum2 + (y[x.Count - 1] + y[0]) * (x[x.Count - 1] * y[0] - x[0] * y[x.Count - 1]);

            if (x.Average() > 0)
                centroide.X = Math.Abs(1 / (6 * area) * centroesum1);
            else
                centroide.X = -1 * Math.Abs(1 / (6 * area) * centroesum1);

            if (y.Average() > 0)
                centroide.Y = Math.Abs(1 / (6 * area) * centroesum2);
            else
                centroide.Y = 1 - Math.Abs(1 / (6 * area) * centroesum2);

            centroide.X = x.Average();
            centroide.Y = y.Average();


            ArrayZ = new double[ptos];
            
            buffer8 = LB.GetRange(0, 16).ToArray();
            LB.RemoveRange(0, 16);

            full.Zmin = BitWorker.ToDouble(buffer8, 0, orden.Little);
            full.Zmax = BitWorker.ToDouble(buffer8, 8, orden.Little);
            k = 0;
            while (k < ptos)
            {
                buffer8 = LB.GetRange(0, 8).ToArray();
                LB.RemoveRange(0, 8);

                ArrayZ[k] = BitWorker.ToDouble(buffer8, 0, orden.Little);
                k++;
            }

            ArrayM = new double[ptos];

            buffer8 = LB.GetRange(0, 16).ToArray();
            LB.RemoveRange(0, 16);

            full.Mmin = BitWorker.ToDouble(buffer8, 0, orden.Little);
            full.Mmax = BitWorker.ToDouble(buffer8, 8, orden.Little);
            k = 0;
            while (k < ptos)
            {
                buffer8 = LB.GetRange(0, 8).ToArray();
                LB.RemoveRange(0, 8);

                ArrayM[k] = BitWorker.ToDouble(buffer8, 0, orden.Little);
                k++;
            }
        }
        /// <summary>
        /// Throws InvalidDataException when a count is negative, the index block holds fewer than 4
        /// bytes per part, or position plus 32 bytes per point plus 16 exceeds available. The 32 is
        /// 16 for XY and 8 each for Z and M. For position 8 and ptos 5 that is 8 + 160 + 16 = 184
        /// bytes. Long arithmetic keeps a large ptos from overflowing int.
        /// </summary>
        private static void CheckRecordSizes(int globalpart, int ptos, int position, long available)
        {
            if (globalpart < 0 || ptos < 0 || position < 0 || (long)globalpart * 4 > position
                || position + 32L * ptos + 16 > available)
                throw new System.IO.InvalidDataException("Polygon record sizes do not match the available data.");
        }
        /// <summary>
        /// Takes caja and indices as given (the arrays are shared, not copied) and copies vertices
        /// without deduplication. Only area is computed; centroide stays (0,0) and ArrayZ and
        /// ArrayM stay null.
        /// </summary>
        public PolygonZ(bounding caja, int[] indices, PointF[] vertices)
        {
            full = caja;
            limites = indices;
            partes = limites.Count();
            List<Point_> listaPuntos = new List<Point_>();
            List<PointF> listaPuntosF = new List<PointF>();
            List<double> x = new List<double>();
            List<double> y = new List<double>();
            foreach (PointF v in vertices)
            {
                x.Add(v.X);
                y.Add(v.Y);
                listaPuntos.Add(new Point_(v.X, v.Y));
                listaPuntosF.Add(new PointF(v.X, v.Y));
            }
            puntos = listaPuntos.ToArray();
            Puntos = listaPuntosF.ToArray();
            area = MathLib.Geometria.Poligonos.GetArea2(x, y);
        }
        /// <summary>
        /// Builds a single-part polygon whose XY bounds are the vertex minimum and maximum; an
        /// empty array makes Min throw InvalidOperationException, and Z and M bounds keep
        /// bounding's defaults.
        /// </summary>
        public PolygonZ(PointF[] vertices)
        {
            full = new bounding();
            limites = new int[1];
            partes = limites.Count();
            List<Point_> listaPuntos = new List<Point_>();
            List<PointF> listaPuntosF = new List<PointF>();
            List<double> x = new List<double>();
            List<double> y = new List<double>();
            foreach (PointF v in vertices)
            {
                x.Add(v.X);
                y.Add(v.Y);
                listaPuntos.Add(new Point_(v.X, v.Y));
                listaPuntosF.Add(new PointF(v.X, v.Y));
            }
            full.Xmin = x.Min();
            full.Xmax = x.Max();
            full.Ymin = y.Min();
            full.Ymax = y.Max();
            puntos = listaPuntos.ToArray();
            Puntos = listaPuntosF.ToArray();
            area = MathLib.Geometria.Poligonos.GetArea2(x, y);
        }
        /// <summary>
        /// Ray casting: counts edges of Puntos crossed by a ray from p toward +X, with i % N
        /// closing the ring from the last vertex to the first; an odd count means inside. For
        /// square (0,0),(2,0),(2,2),(0,2) and p (1,1), only the edge at x=2 counts, so the result
        /// is true. An empty Puntos throws at index 0.
        /// </summary>
        public bool IsInside(PointF p)
        {
            int counter = 0;
            int i;
            double xinters;
            PointF p1, p2;
            int N = Puntos.Length;

            p1 = Puntos[0];
            for (i = 1; i <= N; i++)
            {
                p2 = Puntos[i % N];
                // The half-open range, lower end excluded and upper included, keeps a ray through
                // a shared vertex from counting both edges that meet there; horizontal edges are
                // skipped by the p1.Y != p2.Y check.
                if (p.Y > Math.Min(p1.Y, p2.Y))
                {
                    if (p.Y <= Math.Max(p1.Y, p2.Y))
                    {
                        if (p.X <= Math.Max(p1.X, p2.X))
                        {
                            if (p1.Y != p2.Y)
                            {
                                xinters = (p.Y - p1.Y) * (p2.X - p1.X) / (p2.Y - p1.Y) + p1.X;
                                if (p1.X == p2.X || p.X <= xinters)
                                    counter++;
                            }
                        }
                    }
                }
                p1 = p2;
            }

            if (counter % 2 == 0)
                return false;
            return true;

        }

        /// <summary>
        /// Returns true only if kk.IsInside accepts every vertex of Puntos, so an empty Puntos
        /// gives true; kk is built from just a and b.
        /// </summary>
        public bool IsIntoRectangle(PointF a, PointF b)
        {
            bool result = true;
            Polygon_ kk = new Polygon_(new PointF[] { a, b });
            foreach(PointF m in Puntos)
            {
                if(kk.IsInside(m)==false)
                {
                    return false;
                }
            }

            return result;
        }
        /// <summary>
        /// Returns true as soon as any vertex lies in the rectangle whose four corners are listed
        /// in ring order. Only vertices are tested, so a polygon whose edges cross the rectangle
        /// with no vertex inside gives false.
        /// </summary>
        public bool IsPartialIntoRectangle(PointF a, PointF b)
        {
            bool result = false;
            Polygon_ kk = new Polygon_(new PointF[] { a, new PointF(a.X,b.Y),b, new PointF(b.X,a.Y) });
            foreach (PointF m in Puntos)
            {
                if (kk.IsInside(m) == true)
                {
                    return true;
                }
            }
            return result;
        }

        /// <summary>
        /// Converts each point of puntos, repeats included, with Point_.ToUTM(Huso) and returns a
        /// Polygon_ of the results; Z and M values are not carried over.
        /// </summary>
        public Polygon_ ToUTM2D(int Huso)
        {
            List<PointF> Lista = new List<PointF>();
            foreach (Point_ a in puntos)
            {
                Lista.Add(a.ToUTM(Huso));
            }
            return new Polygon_(Lista.ToArray());
        }
    }
}
