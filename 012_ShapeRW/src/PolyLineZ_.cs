/*
 * Parses one PolyLineZ shape record, either from a FileStream positioned at the record's bounding
 * box or from a byte list read from its front; it can also wrap arrays that are already built.
 * Both parsing constructors read the same little-endian layout: a 40-byte header with the box and
 * counts, one int per part, XY pairs, the Z range and values, then the M range and values. While
 * reading points they sum a shoelace area and a plain vertex mean used as the centroid. The third
 * constructor only stores what it is given.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using lanlemex;

namespace ShapeRW
{
    public class PolyLineZ_
    {
        /// <summary>
        /// Bounding ranges: X and Y come from the header, while Z and M are filled in after the
        /// points have been read.
        /// </summary>
        public bounding full = new bounding();
        /// <summary>
        /// One 32-bit value per part, read from the record; the point loops below don't consult it,
        /// so all points are handled as one sequence.
        /// </summary>
        public int[] limites = new int[0];
        public Point_[] puntos = new Point_[0];
        public Point_ centroide = new Point_(0, 0);
        public int partes;
        /// <summary>
        /// Absolute shoelace area over all points taken as one closed ring; stays 0 when no part
        /// loop runs or when the object is built from arrays.
        /// </summary>
        public double area;
        /// <summary>
        /// Parallel to puntos: Zarray[i] and Marray[i] belong to puntos[i].
        /// </summary>
        public double[] Zarray;
        public double[] Marray;

        public PolyLineZ_(FileStream fs)
        {
            // Header layout: Xmin at 0, Ymin at 8, Xmax at 16, Ymax at 24, the part count at 32
            // and the point count at 36.
            byte[] buffer = new byte[40];
            fs.Read(buffer, 0, 40);
            full.Xmax = BitWorker.ToDouble(buffer, 16, orden.Little);
            full.Xmin = BitWorker.ToDouble(buffer, 0, orden.Little);
            full.Ymax = BitWorker.ToDouble(buffer, 24, orden.Little);
            full.Ymin = BitWorker.ToDouble(buffer, 8, orden.Little);
            partes = BitWorker.ToInt32(buffer, 32, orden.Little);

            int puntos_cantidad = BitWorker.ToInt32(buffer, 36, orden.Little);
            // Long arithmetic keeps the size check from overflowing int; e.g. 2 parts and 10
            // points need 8 + 160 = 168 bytes left. Only the part values and XY pairs are counted,
            // and only when the stream can seek.
            if (partes < 0 || puntos_cantidad < 0 ||
                (fs.CanSeek && 4L * partes + 16L * puntos_cantidad > fs.Length - fs.Position))
            {
                throw new InvalidDataException("Cantidad de partes o puntos no válida en el registro PolyLineZ.");
            }
            limites = new int[partes];
            puntos = new Point_[puntos_cantidad];
            // Reused as scratch for every 16- and 8-byte read below.
            buffer = new byte[100];
            byte[] pointsBuffer = new byte[4 * partes];
            double sumaax = 0;
            double sumaay = 0;
            fs.Read(pointsBuffer, 0, 4 * partes);
            for(int x=0;x<partes;x++)
            {
                limites[x] = BitWorker.ToInt32(pointsBuffer, (x) * 4, orden.Little);
            }

            int c = 0;
            centroide.X = 0;
            centroide.Y = 0;
            for (int x = 0; x < partes; x++)
            {
                // The inner loop reads every point during the first part pass, so later passes
                // skip it and only reassign area from the same sums.
                while (c < puntos_cantidad)
                {
                    fs.Read(buffer, 0, 16);
                    double x1 = BitWorker.ToDouble(buffer, 0, orden.Little);
                    double y1 = BitWorker.ToDouble(buffer, 8, orden.Little);
                    puntos[c] = new Point_(x1, y1);


                    // Adds the shoelace terms for the edge from the previous point, and at the
                    // last point the closing edge back to puntos[0]. For the square
                    // (0,0),(1,0),(1,1),(0,1): sumaax = 2, sumaay = 0, area = 1.
                    if (c > 0)
                    {
                        sumaax = sumaax + ((puntos[c - 1].X) * (puntos[c].Y));
                        sumaay = sumaay + (puntos[c].X) * (puntos[c - 1].Y);

                        if (c == puntos_cantidad - 1)
                        {
                            sumaax = sumaax + (puntos[c].X) * (puntos[0].Y);
                            sumaay = sumaay + (puntos[0].X) * (puntos[c].Y);
                        }
                        
                    }
                    // Plain vertex average, not an area-weighted centroid; the square above gives
                    // (0.5, 0.5).
                    centroide.X += x1;
                    centroide.Y += y1;
                    c++; ;
                }
                area = Math.Abs(0.5 * (sumaax - sumaay));
            }


            // With zero points this is 0/0, which yields NaN in double arithmetic.
            centroide.X = centroide.X / puntos_cantidad;
            centroide.Y = centroide.Y / puntos_cantidad;

            // Z section: a 16-byte range (min, then max), followed by one double per point in
            // point order.
            fs.Read(buffer, 0, 16);
            full.Zmin = BitWorker.ToDouble(buffer, 0, orden.Little);
            full.Zmax = BitWorker.ToDouble(buffer, 8, orden.Little);
            Zarray = new double[puntos_cantidad];
            for (int x = 0; x < puntos_cantidad; x++)
            {
                fs.Read(buffer, 0, 8);
                Zarray[x] = BitWorker.ToDouble(buffer, 0, orden.Little);
            }

            // The M section has the same shape as the Z section.
            fs.Read(buffer, 0, 16);
            full.Mmin = BitWorker.ToDouble(buffer, 0, orden.Little);
            full.Mmax = BitWorker.ToDouble(buffer, 8, orden.Little);
            Marray = new double[puntos_cantidad];
            for (int x = 0; x < puntos_cantidad; x++)
            {
                fs.Read(buffer, 0, 8);
                Marray[x] = BitWorker.ToDouble(buffer, 0, orden.Little);
            }


        }

        /// <summary>
        /// Same layout and sums as the stream constructor, but consumes bytes from the front of the
        /// caller's list, so on return the list starts right after this record's M values.
        /// </summary>
        public PolyLineZ_(List<byte> buffer)
        {
            byte[] bufArray = new byte[40];
            bufArray = buffer.GetRange(0, 40).ToArray();
            buffer.RemoveRange(0, 40);

            full.Xmax = BitWorker.ToDouble(bufArray, 16, orden.Little);
            full.Xmin = BitWorker.ToDouble(bufArray, 0, orden.Little);
            full.Ymax = BitWorker.ToDouble(bufArray, 24, orden.Little);
            full.Ymin = BitWorker.ToDouble(bufArray, 8, orden.Little);
            partes = BitWorker.ToInt32(bufArray, 32, orden.Little);



            int puntos_cantidad = BitWorker.ToInt32(bufArray, 36, orden.Little);
            // Checked against the bytes left after the 40-byte header has been removed.
            if (partes < 0 || puntos_cantidad < 0 ||
                4L * partes + 16L * puntos_cantidad > buffer.Count)
            {
                throw new InvalidDataException("Cantidad de partes o puntos no válida en el registro PolyLineZ.");
            }
            limites = new int[partes];
            puntos = new Point_[puntos_cantidad];
            bufArray = new byte[100];
            byte[] pointsBuffer = new byte[4 * partes];
            double sumaax = 0;
            double sumaay = 0;

            pointsBuffer = buffer.GetRange(0, 4 * partes).ToArray();
            buffer.RemoveRange(0, 4 * partes);
            for (int x = 0; x < partes; x++)
            {
                
                limites[x] = BitWorker.ToInt32(pointsBuffer, (x) * 4, orden.Little);
            }

            int c = 0;
            centroide.X = 0;
            centroide.Y = 0;
            for (int x = 0; x < partes; x++)
            {
                while (c < puntos_cantidad)
                {
                    // Each step copies 16 bytes and removes them, so the next point always starts
                    // at index 0.
                    bufArray = buffer.GetRange(0, 16).ToArray();
                    buffer.RemoveRange(0, 16);
                    double x1 = BitWorker.ToDouble(bufArray, 0, orden.Little);
                    double y1 = BitWorker.ToDouble(bufArray, 8, orden.Little);
                    puntos[c] = new Point_(x1, y1);


                    if (c > 0)
                    {
                        sumaax = sumaax + ((puntos[c - 1].X) * (puntos[c].Y));
                        sumaay = sumaay + (puntos[c].X) * (puntos[c - 1].Y);

                        if (c == puntos_cantidad - 1)
                        {
                            sumaax = sumaax + (puntos[c].X) * (puntos[0].Y);
                            sumaay = sumaay + (puntos[0].X) * (puntos[c].Y);
                        }

                    }
                    centroide.X += x1;
                    centroide.Y += y1;
                    c++; ;
                }
                area = Math.Abs(0.5 * (sumaax - sumaay));
            }


            centroide.X = centroide.X / puntos_cantidad;
            centroide.Y = centroide.Y / puntos_cantidad;

            // GetRange throws ArgumentException if fewer bytes remain than requested.
            bufArray = buffer.GetRange(0, 16).ToArray();
            buffer.RemoveRange(0, 16);
            full.Zmin = BitWorker.ToDouble(bufArray, 0, orden.Little);
            full.Zmax = BitWorker.ToDouble(bufArray, 8, orden.Little);
            Zarray = new double[puntos_cantidad];
            for (int x = 0; x < puntos_cantidad; x++)
            {
                bufArray = buffer.GetRange(0, 8).ToArray();
                buffer.RemoveRange(0, 8);
                Zarray[x] = BitWorker.ToDouble(bufArray, 0, orden.Little);
            }

            bufArray = buffer.GetRange(0, 16).ToArray();
            buffer.RemoveRange(0, 16);
            full.Mmin = BitWorker.ToDouble(bufArray, 0, orden.Little);
            full.Mmax = BitWorker.ToDouble(bufArray, 8, orden.Little);
            Marray = new double[puntos_cantidad];
            for (int x = 0; x < puntos_cantidad; x++)
            {
                bufArray = buffer.GetRange(0, 8).ToArray();
                buffer.RemoveRange(0, 8);
                Marray[x] = BitWorker.ToDouble(bufArray, 0, orden.Little);
            }
        }

        /// <summary>
        /// Construye un nuevo objeto PolyLineZ_
        /// </summary>
        /// <param name="Box">Caja envolvente</param>
        /// <param name="Parts">Matriz de partes</param>
        /// <param name="Points">Matriz de puntos</param>
        public PolyLineZ_(bounding Box, int[] Parts, Point_[] Points, double[] zarr, double[] marr)
        {

            // Stores the caller's array references, so later changes to those arrays show here;
            // area and centroide are not computed and stay 0 and (0,0).
            full = Box;
            // Count() on an array gives its length; a null Parts throws ArgumentNullException.
            partes = Parts.Count();
            limites = Parts;
            puntos = Points;
            Zarray= zarr;
                Marray = marr;
        }
    }
}
