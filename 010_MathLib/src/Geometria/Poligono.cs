/*
 * Holds a polygon's vertex list with helpers for an ear test. A vertex is an ear when the turn at
 * it is convex and no other vertex falls inside the triangle it forms with its two neighbours.
 * Neighbours wrap around the list by modulo, and vertices are found by reference through IndiceDe.
 * The constructor keeps the list only when it has three points, then sets Area from the Triangulos
 * list, which gives 0 while that list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MathLib.Geometria
{
    public class Poligono
    {
        public List<DPunto> Puntos;
        private List<Triangulacion> Triangulos = new List<Triangulacion>();
        public double Area;
        public List<DPunto> Ptriang;
        
        public Poligono(List<DPunto> puntos)
        {
            if (puntos.Count == 3) { this.Puntos = puntos; }
            this.CalcularArea();
        }
        private void CalcularArea()
        {
            double area = 0;
            foreach (Triangulacion triangulo in Triangulos)
            {
                area = triangulo.GetArea();
            }
            this.Area = area;
        }
        private bool EsOreja(DPunto punto)
        {
            DPunto[] vertices = this.Puntos.ToArray();
            // IndiceDe returns Count when the point object is not in the list, which makes the
            // vertex not an ear.
            int indice = this.IndiceDe(punto);
            if (indice < this.Puntos.Count)
            {
                bool esOreja = true;
                if (this.EsConvexo(punto))
                {
                    // Index arithmetic wraps: with 5 vertices, index 0 has previous (0 - 1 + 5) %
                    // 5 = 4, and index 4 has next 0.
                    DPunto anterior = vertices[(indice - 1 + vertices.Length) % vertices.Length];
                    DPunto siguiente = vertices[(indice + 1) % vertices.Length];
                    Triangulacion triangulo = new Triangulacion(anterior, punto, siguiente);
                    for (int w = vertices.GetLowerBound(0); (w <= vertices.GetUpperBound(0)); w++)
                    {
                        DPunto x = vertices[w];
                        // DPunto does not override Equals, so this skips the three triangle
                        // corners by reference. A different object with the same coordinates is
                        // still tested.
                        if (!(x.Equals(punto) || (x.Equals(anterior) || x.Equals(siguiente))))
                        {
                            bool y = (this.PuntoEnTriangulo(triangulo, x) == false);

                            if (y == true)
                            {
                                continue;
                            }
                            esOreja = false;
                        }
                    }
                }
                else
                {
                    esOreja = false;
                }
                return esOreja;
            }
            else
            {
                return false;
            }
        }

        private bool PuntoEnTriangulo(Triangulacion triangulo, DPunto punto)
        {
            for (int c = triangulo.Puntos.ToArray().GetLowerBound(0); (c < triangulo.Puntos.ToArray().GetUpperBound(0)); c++)
            {
                if (punto.IsEqual(triangulo.Puntos[c]))
                {
                    return true;
                }
            }
            bool dentro = false;
            // Points on an edge, by the exact test in DLinea.IsInLine, count as inside.
            if ((triangulo.Lineas[0].IsInLine(punto) == true || (triangulo.Lineas[1].IsInLine(punto) == true) || (triangulo.Lineas[2].IsInLine(punto) == true)))
            {
                return true;

            }
            else
            {
                // A point is strictly inside when the three triangles it forms with each edge have
                // signed areas of one sign, which works for either vertex order; any zero area
                // gives false. For corners (0,0),(4,0),(0,4) and point (1,1) the areas are 2, 4
                // and 2, so it is inside.
                double u = new MathLib.Geometria.Triangulacion(triangulo.Puntos[0], triangulo.Puntos[1], punto).GetArea();
                double w = new MathLib.Geometria.Triangulacion(triangulo.Puntos[1], triangulo.Puntos[2], punto).GetArea();
                double x = new MathLib.Geometria.Triangulacion(triangulo.Puntos[2], triangulo.Puntos[0], punto).GetArea();
                bool y = (u > 0);

                if (y == true)
                {
                    if (((w > 0) && (x > 0)))
                    {
                        dentro = true;
                    }
                }
                else
                {
                    if ((u < 0))
                    {
                        bool z = ((w < 0) && (x < 0));

                        if (z == true)
                        {
                            dentro = true;
                        }
                    }
                }
            }
            return dentro;
        }

        private bool EsConvexo(DPunto punto)
        {
            int i = IndiceDe(punto);
            DPunto anterior = Puntos[(i - 1 + Puntos.Count) % Puntos.Count];
            DPunto siguiente = Puntos[(i + 1) % Puntos.Count];
            Triangulacion triangulo = new Triangulacion(anterior, punto, siguiente);
            // A negative signed area counts as convex, so vertex lists are expected clockwise in a
            // y-up frame: (4,0),(0,0),(0,4) gives -8.
            double f = triangulo.GetArea();
            if (f < 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private int IndiceDe(DPunto punto)
        {
            int indice = 0;
            foreach (DPunto d in this.Puntos)
            {
                if (d == punto)
                {
                    return indice;
                }
                indice = indice + 1;
            }
            return indice;
        }
    }
}
