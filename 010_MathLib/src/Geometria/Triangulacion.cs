/*
 * Represents a triangle as three points plus its edges as DLinea objects from 0 to 1, 1 to 2 and 2
 * back to 0. GetArea returns the signed shoelace area, positive for counter-clockwise corners in a
 * y-up frame, and Contiene combines the edge test with the signs of those areas.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MathLib.Geometria
{
    public class Triangulacion
    {
        public List<DPunto> Puntos;
        public List<DLinea> Lineas = new List<DLinea>();

        public Triangulacion(List<DPunto> puntos)
        {
            // The list passed in is stored as is, so changes made through it by the caller or by
            // GetArea are shared.
            if (puntos.Count == 3) { this.Puntos = puntos; }
            this.Lineas.Add(new DLinea(this.Puntos[0], this.Puntos[1]));
            this.Lineas.Add(new DLinea(this.Puntos[1], this.Puntos[2]));
            this.Lineas.Add(new DLinea(this.Puntos[2], this.Puntos[0]));
        }

        public Triangulacion(DPunto a, DPunto b, DPunto c)
        {
            this.Puntos = new List<DPunto>();
            this.Puntos.Add(a);
            this.Puntos.Add(b);
            this.Puntos.Add(c);

            this.Lineas.Add(new DLinea(this.Puntos[0], this.Puntos[1]));
            this.Lineas.Add(new DLinea(this.Puntos[1], this.Puntos[2]));
            this.Lineas.Add(new DLinea(this.Puntos[2], this.Puntos[0]));
        }

        public double GetArea()
        {

            // Fewer than three points give an area of 0.
            if (this.Puntos.Count <= 2) { return 0; }
            else
            {
                double area;
                try
                {
                    // Appending the first point closes the ring so the loop also covers the
                    // last-to-first edge; it is removed again below. For (0,0),(4,0),(0,4) the
                    // sums are 16 and 0, giving area 8.
                    this.Puntos.Insert(this.Puntos.Count, this.Puntos[0]);
                    int i = 0;
                    double area1 = 0, area2 = 0;
                    while( ( i < (this.Puntos.Count - 1)))
                    {
                        area1 = area1 + this.Puntos[i].X * this.Puntos[i + 1].Y;
                        area2 = area2 + this.Puntos[i].Y * this.Puntos[i + 1].X;
                        i = i + 1;
                    }
                    this.Puntos.RemoveAt(this.Puntos.Count - 1);
                    area = 0.5 * (area1 - area2);
                }
                catch
                {
                    // Any exception in the sum, for example from a null point, yields 0.
                    area = 0;
                }
                return area;

            }
        }

        public bool Contiene(DPunto punto)
        {
            if ((this.Lineas[0].IsInLine(punto) == true) || (this.Lineas[1].IsInLine(punto) == true) || (this.Lineas[2].IsInLine(punto) == true))
            {
                return true;
            }

            List<Triangulacion> lt = new List<Triangulacion>();
            lt.Add(new Triangulacion(this.Puntos[0], this.Puntos[1], punto));
            lt.Add(new Triangulacion(this.Puntos[1], this.Puntos[2], punto));
            lt.Add(new Triangulacion(this.Puntos[2], this.Puntos[0], punto));

            // Same sign test as in Poligono. A point is strictly inside when all three sub-areas
            // are positive or all are negative; a point on no edge with any zero sub-area is
            // outside.
            if ((lt[0].GetArea() > 0))
            {
                if ((lt[1].GetArea() > 0 && (lt[2].GetArea() > 0)))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {


                if ((lt[0].GetArea() < 0))
                {

                    if (((lt[1].GetArea() < 0) && (lt[2].GetArea() < 0)))
                    {
                        return true;
                    }
                    return false;
                }
                return false;

            }
        }
    }
}
