/*
 * Builds a shape made of parts and vertices, either by reading a little-endian record body or from
 * in-memory points, and answers geometric queries about it. The two byte-reading constructors
 * share one layout: a table of Int32 part entries, then 16-byte X/Y double pairs. They also
 * compute a shoelace area and a vertex-average centroid. The caller must position the stream, or
 * the front of the byte list, at the part table before construction. Point containment uses an
 * even-odd ray crossing, and the rectangle tests hand the work to Polygon_ and DLinea.
 */
using MathLib;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using lanlemex;
using MathLib.Geometria;
using ShapeRW;
using System.Drawing;
using System.Windows.Forms;


namespace ShapeRW
{
    public class PolyLine_
    {
        /// <summary>
        /// Reads size_toread bytes for the part table, so it must be at least 4 * section_num. It
        /// then reads punt_num pairs of 8-byte doubles, 16 bytes per vertex, continuing from the
        /// stream's current position.
        /// </summary>
        public PolyLine_(double d_XMin, double d_XMax, double d_YMin, double d_YMax,
            int section_num, int punt_num, int size_toread, int start, FileStream bin_1)
        {
            double val1 = 0, val2 = 0;
            byte[] b_XY = new byte[100];
            byte[] byte_2 = new byte[size_toread];

            full.Xmax = d_XMax;
            full.Xmin = d_XMin;
            full.Ymax = d_YMax;
            full.Ymin = d_YMin;

            partes = section_num;
            limites = new int[partes];
            int i_pos = 0;

            bin_1.Read(byte_2, 0, size_toread);
            while (i_pos < partes)
            {
                // Each part entry is a little-endian Int32 at offset 4 * i_pos; for example, part
                // 2 comes from bytes 8 to 11 of byte_2.
                limites[i_pos] = BitWorker.ToInt32(byte_2, i_pos * 4, orden.Little);
                size_toread += 4;
                i_pos++;
            }

            i_pos = 0;
            int i_punt = 0;
            puntos = new Point_[punt_num];
            centroide.X = 0;
            centroide.Y = 0;
            while (i_pos < partes)
            {
                // i_punt is not reset for each part, so every vertex is consumed during the outer
                // loop's first pass.
                while (i_punt < punt_num)
                {
                    bin_1.Read(b_XY, 0, 2 * 8);

                    double x = BitWorker.ToDouble(b_XY, 0, orden.Little);
                    double y = BitWorker.ToDouble(b_XY, 8, orden.Little);

                    puntos[i_punt] = new Point_(x, y);
                    // These are the shoelace sums: val1 gathers X(i-1) * Y(i) and val2 gathers
                    // X(i) * Y(i-1).
                    if (i_punt > 0)
                    {
                        val1 += (puntos[i_punt - 1].X * puntos[i_punt].Y);
                        val2 += (puntos[i_punt].X * puntos[i_punt - 1].Y);
                    }
                    // The closing terms wrap the last vertex back to the first. For the square
                    // (0,0),(1,0),(1,1),(0,1), val1 = 2 and val2 = 0, so the area is 1.
                    if (i_punt == punt_num - 1)
                    {
                        val1 = val1 + (puntos[punt_num - 1].X * puntos[0].Y);
                        val2 += (puntos[0].X * puntos[i_punt].Y);
                    }
                    centroide.X = centroide.X + x;
                    centroide.Y = centroide.Y + y;
                    i_punt++;
                }
                // Math.Abs makes the area independent of whether the vertices run clockwise or
                // counter-clockwise.
                area = Math.Abs(0.5 * (val1 - val2));
                i_pos++;
            }
            // The centroid is the plain mean of the vertices, not an area-weighted centre; with
            // punt_num 0 both coordinates become NaN from 0/0.
            centroide.X = centroide.X / punt_num;
            centroide.Y = centroide.Y / punt_num;
        }

        /// <summary>
        /// Uses the same layout as the stream constructor but takes bytes from the front of the
        /// shared list and removes them. The list shrinks by size_toread + 16 * punt_num, and
        /// GetRange throws if too few bytes remain.
        /// </summary>
        public PolyLine_(double d_XMin, double d_XMax, double d_YMin, double d_YMax,
    int section_num, int punt_num, int size_toread, int start, List<Byte> BytesInFile)
        {
            double val1 = 0, val2 = 0;
            byte[] b_XY = new byte[100];
            byte[] byte_2 = new byte[size_toread];

            full.Xmax = d_XMax;
            full.Xmin = d_XMin;
            full.Ymax = d_YMax;
            full.Ymin = d_YMin;

            partes = section_num;
            limites = new int[partes];
            int i_pos = 0;

            byte_2 = BytesInFile.GetRange(0, size_toread).ToArray();
            BytesInFile.RemoveRange(0, size_toread);

            while (i_pos < partes)
            {
                limites[i_pos] = BitWorker.ToInt32(byte_2, i_pos * 4, orden.Little);
                size_toread += 4;
                i_pos++;
            }

            i_pos = 0;
            int i_punt = 0;
            puntos = new Point_[punt_num];
            centroide.X = 0;
            centroide.Y = 0;
            while (i_pos < partes)
            {
                while (i_punt < punt_num)
                {
                    b_XY = BytesInFile.GetRange(0, 2 * 8).ToArray();
                    BytesInFile.RemoveRange(0, 2 * 8);
                    double x = BitWorker.ToDouble(b_XY, 0, orden.Little);
                    double y = BitWorker.ToDouble(b_XY, 8, orden.Little);

                    puntos[i_punt] = new Point_(x, y);
                    if (i_punt > 0)
                    {
                        val1 += (puntos[i_punt - 1].X * puntos[i_punt].Y);
                        val2 += (puntos[i_punt].X * puntos[i_punt - 1].Y);
                    }
                    if (i_punt == punt_num - 1)
                    {
                        val1 = val1 + (puntos[punt_num - 1].X * puntos[0].Y);
                        val2 += (puntos[0].X * puntos[i_punt].Y);
                    }
                    centroide.X = centroide.X + x;
                    centroide.Y = centroide.Y + y;

                    i_punt++;
                }
                area = Math.Abs(0.5 * (val1 - val2));
                i_pos++;
            }
            centroide.X = centroide.X / punt_num;
            centroide.Y = centroide.Y / punt_num;
        }
        public bounding full = new bounding();
        public int partes;  //el numero de partes de la figura
        public int[] limites = new int[0];   //aqui anotamos a que viene seguido los puntos 
        public Point_[] puntos = new Point_[0];
        /// <summary>
        /// Only the byte-reading constructors set this; the other constructors leave it at (0,0).
        /// </summary>
        public Point_ centroide = new Point_(0, 0);
        public double area;    //el area de la figura
        /// <summary>
        /// PointF floats are widened to doubles. Area and centroid keep their defaults because
        /// nothing here computes them.
        /// </summary>
        public PolyLine_(bounding bound, int[] limits, PointF[] pts)
        {
            full = bound;
            limites = limits;
            partes = limits.Count();

            List<Point_> lpts = new List<Point_>();
            foreach (PointF item in pts)
            {
                lpts.Add(new Point_(item.X, item.Y));
            }

            puntos = lpts.ToArray();
        }

        /// <summary>
        /// partes takes the vertex count, while limites and full stay at their empty defaults.
        /// </summary>
        public PolyLine_(List<PointF> pointFs)
        {

            List<double> xt = new List<double>();
            List<double> yt = new List<double>();
            List<Point_> lpts = new List<Point_>();
            foreach (PointF item in pointFs)
            {
                xt.Add(item.X);
                yt.Add(item.Y);
                lpts.Add(new Point_(item.X, item.Y));
            }

            puntos = lpts.ToArray();
            partes = puntos.Count();
        }

        /// <summary>
        /// Casts a ray toward +X and counts edge crossings; an odd count means inside. i runs up to
        /// nvert, and the modulo also tests the closing edge from the last vertex back to the
        /// first. An empty puntos throws on puntos[0].
        /// </summary>
        public bool IsInside(PointF testPoint)
        {
            int i, nvert = puntos.Length;
            int c = 0;

            Point_ Ii = puntos[0];
            for (i = 1; i <= nvert; i++)
            {
                Point_ Ij = puntos[i % nvert];
                // Horizontal edges are skipped. The half-open Y range (> min, <= max) counts a
                // vertex shared by two edges only once. For (0.5,0.5) in the unit square, only the
                // edge (1,0)-(1,1) is counted, so c is 1 and the point is inside.
                if (((testPoint.Y > Math.Min(Ii.Y, Ij.Y) && (testPoint.Y <= Math.Max(Ii.Y, Ij.Y))
                    && (testPoint.X <= Math.Max(Ii.X, Ij.X)) && (Ii.Y != Ij.Y))))
                {
                    var x = (testPoint.Y - Ii.Y) * (Ij.X - Ii.X) / (Ij.Y - Ii.Y) + Ii.X;
                    // A vertical edge that passes the range test is always counted, without
                    // comparing against the computed x.
                    if ((Ii.X == Ij.X) || (testPoint.X <= x)) { c++; }
                }
                Ii = Ij;
            }
            return (c % 2 != 0);
        }


        /// <summary>
        /// Returns false at the first vertex outside the Polygon_ built from the two given points;
        /// with no vertices it returns true.
        /// </summary>
        public bool IsIntoRectangle(PointF pointF1, PointF pointF2)
        {
            bool b = true;

            Polygon_ pl_1 = new Polygon_(new PointF[] { pointF1, pointF2 });

            foreach (Point_ pt in puntos)
            {
                if (!pl_1.IsInside(pt.ToPointF()))
                {
                    return false;
                }
            }
            return (b);
        }
        public bool IsPartialIntoRectangle(PointF pointF1, PointF pointF2)
        {
            bool b = false;

            // The rectangle corners run (x1,y1), (x1,y2), (x2,y2), (x2,y1). The method reports
            // true as soon as any single vertex lies inside.
            Polygon_ pl_1 = new Polygon_(new PointF[] { pointF1, new PointF(pointF1.X, pointF2.Y), pointF2, new PointF(pointF2.X, pointF1.Y) });

            foreach (Point_ pt in puntos)
            {
                if (pl_1.IsInside(pt.ToPointF()))
                {
                    return true;
                }
            }
            return (b);
        }

        /// <summary>
        /// Tests each consecutive vertex segment, without a closing segment, against the line
        /// through the two corners. A hit needs the intersection to lie in the segment's box and
        /// strictly inside the rectangle.
        /// </summary>
        public bool IsCorsing(PointF pointF1, PointF pointF2)
        {
            bool b = false;
            if (puntos.Length < 2)
            { return false; }
            PointF[] pt = new PointF[] { pointF1, new PointF(pointF1.X, pointF2.Y), pointF2, new PointF(pointF2.X, pointF1.Y) };
            DLinea ls1 = new DLinea(new DPunto(pointF1.X, pointF1.Y), new DPunto(pointF2.X, pointF2.Y));
            Polygon_ pl_1 = new Polygon_(pt);
            double ixmax, ixmin, iymax, iymin;


            // Orders the bounds regardless of which corner comes first; for example, corners (5,1)
            // and (2,4) give X from 2 to 5 and Y from 1 to 4.
            ixmin = pointF1.X; ixmax = pointF2.X; iymin = pointF1.Y; iymax = pointF2.Y;
            if (pointF1.X > pointF2.X) { ixmin = pointF2.X; ixmax = pointF1.X; }
            if (pointF1.Y > pointF2.Y) { iymin = pointF2.Y; iymax = pointF1.Y; }

            for (int i1 = 1; i1 < puntos.Length; i1++)
            {
                DLinea ls2 = new DLinea(new DPunto(puntos[i1 - 1].X, puntos[i1 - 1].Y), new DPunto(puntos[i1].X, puntos[i1].Y));
                // Parallel lines have no single intersection point, so such segments are skipped
                // before PInterseccion is called.
                if (ls1.IsParalela(ls2)) { continue; }

                PointF pt_2 = ls1.PInterseccion(ls2);
                if (ls2.ISInBox(pt_2))
                {
                    // The strict comparisons mean an intersection lying exactly on the rectangle's
                    // border does not count.
                    if (pt_2.X > ixmin && pt_2.X < ixmax && pt_2.Y > iymin && pt_2.Y < iymax) { return true; }
                }


            }
            return b;
        }
    }
}
