using System.Collections.Generic;
using System.Drawing;
using MathLib.Triangulacion;

namespace Surface
{
    /// <summary>
    /// Triangle of the triangulation, with its three vertices (z kept).
    /// </summary>
    public class Triangulacion
    {
        public Punto3D a, b, c;

        public Triangulacion(Punto3D a, Punto3D b, Punto3D c)
        {
            this.a = a; this.b = b; this.c = c;
        }

        public List<PointF> ToPointsF()
        {
            return new List<PointF>() { new PointF(a.x, a.y), new PointF(b.x, b.y), new PointF(c.x, c.y) };
        }
    }

    /// <summary>
    /// Delaunay triangulation of 3D points, on MathLib.Triangulacion.Delanui (x, y); the vertex
    /// indices take each triangle back to the input points, so z is kept.
    /// </summary>
    public class TriangulacionDelaunay
    {
        List<Punto3D> puntos;

        public TriangulacionDelaunay(List<Punto3D> puntos)
        {
            this.puntos = puntos;
        }

        public List<Triangulacion> Triangular()
        {
            List<PointF> pf = new List<PointF>();
            foreach (Punto3D p in puntos)
                pf.Add(new PointF(p.x, p.y));
            List<Triangulacion> result = new List<Triangulacion>();
            foreach (Delanui.TrianguloVertice t in Delanui.Triangular(pf).Item2)
                result.Add(new Triangulacion(puntos[t.p1], puntos[t.p2], puntos[t.p3]));
            return result;
        }

        public List<Triangulacion> TriangularDelanuy()
        {
            return Triangular();
        }
    }
}
