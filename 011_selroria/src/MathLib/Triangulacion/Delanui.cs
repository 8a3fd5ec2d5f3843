/*
 * Builds a Delaunay triangulation of a point list by incremental insertion in the Bowyer–Watson
 * manner. Triangular encloses the points in a large outer triangle. For each index it removes
 * every triangle whose circumcircle contains that point and fans the cavity's boundary edges to
 * it. At the end it drops triangles that touch the outer vertices. Every triangle is held twice,
 * in parallel lists at the same position: as a Triangulo with coordinates and derived geometry,
 * and as a TrianguloVertice with indices into the working point list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using MathLib.Geometria;

namespace MathLib.Triangulacion
{
    public static class Delanui
    {

        /// <summary>
        /// Returns the coordinate triangles and their index triples as a pair. An empty list throws
        /// InvalidOperationException at the first LINQ Min.
        /// </summary>
        public static Tuple<List<Triangulo>, List<TrianguloVertice>> Triangular(List<PointF> points)
        {
            int cuantos = points.Count;
            // Working copy of the points, so the outer triangle's vertices can be appended after
            // them without touching the caller's list.
            List<PointF> puntos = (points.ToArray()).ToList();

            // Upper bound on live triangles: once statusList reaches four times the point count,
            // insertion stops with ApplicationException.
            int triaux = cuantos * 4;

            int i = 0;
            // The insertion loop runs k from 0 through cuantos, and the final filter uses
            // cuantosneg - 1 (equal to cuantos) as the first index of the outer vertices.
            int cuantosneg = points.Count + 1;

            List<double> lx = new List<double>();
            List<double> ly = new List<double>();

            while (i < cuantos)
            {
                lx.Add(points[i].X);
                ly.Add(points[i].Y);
                i++;
            }

            double xmin = lx.Min();
            double xmax = lx.Max();
            double ymin = ly.Min();
            double ymax = ly.Max();

            double dx = (xmax - xmin);
            double dy = (ymax - ymin);
            double dmax = dx;
            // Acts as a max: dmax ends as the larger of dx and dy.
            while (dmax < dy)
            {
                dmax = dy;
            }

            double xmid = (xmax + xmin) / 2.0;
            double ymid = (ymax + ymin) / 2.0;

            List<PointF> pst = new List<PointF>();
            List<Triangulo> triangles = new List<Triangulo>();
            List<TrianguloVertice> statusList = new List<TrianguloVertice>();

            double cte = 0.2;
            // Initial outer triangle around the box centre. For a box x 0..10, y 0..4: dmax = 10,
            // centre (5,2), vertices (-15,-8), (5,22), (25,-8).
            pst.Add(new PointF((float)(xmid - 2.0 * dmax), (float)(ymid - dmax)));
            pst.Add(new PointF((float)(xmid), (float)(ymid + 2 * dmax)));
            pst.Add(new PointF((float)(xmid + (2.0 * dmax)), (float)(ymid - dmax)));
            // While any point lies outside the candidate triangle, rebuild it scaled from the
            // bounding box, growing cte from 0.3 by 0.1 per pass.
            while (Existept(points, pst))
            {
                cte += 0.1;
                pst = new List<PointF>();
                pst.Add(new PointF((float)(xmin - (xmax - xmin) * cte), (float)(ymin - (ymax - ymin) * cte)));
                pst.Add(new PointF((float)(xmax + (xmax - xmin) * cte), (float)(ymin - (ymax - ymin) * 1.25 * cte)));
                pst.Add(new PointF((float)((xmax + xmin) * 0.5), (float)(ymax + (ymax - ymin) * cte)));
            }

            // The outer triangle's vertex indices are the last three in puntos, right after the
            // input points.
            triangles.Add(new Triangulo(pst));
            puntos.AddRange(pst);
            statusList.Add(new TrianguloVertice(puntos.Count - 3, puntos.Count - 2, puntos.Count - 1));


            for (int k = 0; k < cuantosneg; k++)
            {
                List<Edge> e = new List<Edge>();
                for (i = 0; i < triangles.Count; i++)
                {
                    Circulo cir = new Circulo(triangles[i]);
                    // A triangle is invalid for puntos[k] when the point falls inside its
                    // circumcircle; its three directed edges are collected before the triangle is
                    // removed.
                    if (Geometria.FuncionesBasic.IsInCircle(puntos[k], triangles[i].Pa, triangles[i].Pb, triangles[i].Pc))
                    {
                        e.Add(new Edge(statusList[i].p1, statusList[i].p2));
                        e.Add(new Edge(statusList[i].p2, statusList[i].p3));
                        e.Add(new Edge(statusList[i].p3, statusList[i].p1));
                        triangles.RemoveAt(i);
                        statusList.RemoveAt(i);
                        // Steps back because RemoveAt shifted the next triangle into index i.
                        i--;
                    }
                }

                if (k < cuantosneg)
                {
                    // An edge shared by two removed triangles shows up twice (in either
                    // direction). Both copies are removed, which leaves only the cavity's boundary
                    // edges.
                    for (i = e.Count - 2; i >= 0; i--)
                    {
                        for (int j = e.Count - 1; j >= i + 1; j--)
                        {
                            if (e[i].Equals(e[j]))
                            {
                                e.RemoveAt(j);
                                e.RemoveAt(i);
                                // After two removals, index j would skip an entry; i stays valid
                                // because j > i.
                                j--;
                            }
                        }
                    }
                    for (i = 0; i < e.Count; i++)
                    {
                        if (statusList.Count >= triaux)
                        {
                            throw new ApplicationException();
                        }
                        // Each boundary edge joined to k gives a new triangle, added to both lists
                        // at the same position.
                        statusList.Add(new TrianguloVertice(e[i].p1, e[i].p2, k));
                        triangles.Add(new Triangulo(puntos[e[i].p1], puntos[e[i].p2], puntos[k]));
                    }
                }
            }

            // Walks backwards so RemoveAt does not shift entries that are still to be checked. Any
            // triangle with an index at or above cuantos, the start of the outer vertices, is
            // dropped from both lists.
            for (int k = statusList.Count - 1; k >= 0; k--)
            {
                int maxV = cuantosneg - 1;
                if (statusList[k].p1 >= maxV || statusList[k].p2 >= maxV || statusList[k].p3 >= maxV)
                {
                    statusList.RemoveAt(k);
                    triangles.RemoveAt(k);
                }
            }

            return new Tuple<List<Triangulo>, List<TrianguloVertice>>(triangles, statusList);
        }





        /// <summary>
        /// True as soon as one point of lpt is not inside the polygon bpts; false when all are
        /// inside or lpt is empty.
        /// </summary>
        private static bool Existept(List<PointF> lpt, List<PointF> bpts)
        {
            foreach (PointF pt in lpt)
            {
                if (!FuncionesBasic.IsInside(bpts, pt))
                {
                    return true;
                }
            }

            return false;
        }




        /// <summary>
        /// Index triple into the working point list, kept in step with the Triangulo at the same
        /// list position.
        /// </summary>
        public class TrianguloVertice
        {
            public int p1 = 0;
            public int p2 = 0;
            public int p3 = 0;

            public TrianguloVertice(int p1, int p2, int p3)
            {
                this.p1 = p1;
                this.p2 = p2;
                this.p3 = p3;
            }
        }

        /// <summary>
        /// Undirected edge between two point indices.
        /// </summary>
        public class Edge : IEquatable<Edge>
        {
            public int p1;
            public int p2;

            public Edge(int p1, int p2)
            {
                this.p1 = p1;
                this.p2 = p2;
            }

            public Edge()
                : this(0, 0)
            {

            }

            /// <summary>
            /// Matches the same endpoints in either order, so (3,7) equals (7,3).
            /// </summary>
            public bool Equals(Edge other)
            {
                return (p1 == other.p2 && p2 == other.p1)
                    || (p1 == other.p1 && p2 == other.p2);
            }
        }

        /// <summary>
        /// Circumcircle of a triangle, with centre and radius taken from the triangle's precomputed
        /// values.
        /// </summary>
        public class Circulo
        {
            public PointF Centro;
            public Triangulo Triang;
            public double radio = 0;
            public Circulo(Triangulo t)
            {
                Triang = t;
                Centro = t.Circucentro;
                radio = t.R;
            }

            /// <summary>
            /// Returns false when Pa, Pb and Pc all share a y value within 1e-6. Otherwise it
            /// returns true when pt lies within or on the circle.
            /// </summary>
            public bool IsInside(PointF pt)
            {
                bool rt = false;
                double kepsilon = 0.000001;
                double x = pt.X;
                double y = pt.Y;
                double xa = Triang.Pa.X;
                double ya = Triang.Pa.Y;
                double xb = Triang.Pb.X;
                double yb = Triang.Pb.Y;
                double xc = Triang.Pc.X;
                double yc = Triang.Pc.Y;
                double r = radio;
                double xo = Centro.X;
                double yo = Centro.Y;

                double divisor = Math.Abs(ya - yb);
                double epsilon = kepsilon;
                if (divisor < epsilon && Math.Abs(yb - yc) < kepsilon)
                {
                    return rt;
                }
                if (FuncionesBasic.GetDist(pt, Centro) <= radio)
                {
                    rt = true;
                }
                return rt;
            }
        }

        /// <summary>
        /// Triangle with cached side lengths, interior angles in degrees, edge midpoints, edge
        /// slopes and circumcentre, all computed once in the constructor.
        /// </summary>
        public class Triangulo
        {
            public List<PointF> puntos;
            public PointF Pa;
            public PointF Pb;
            public PointF Pc;
            public PointF AM;
            public PointF BM;
            public PointF CM;
            public PointF Circucentro;

            /// <summary>
            /// A, B, C are the lengths of PaPb, PbPc and PcPa; a, b, c are the angles at Pb, Pc and
            /// Pa, in degrees.
            /// </summary>
            public double MinAngule = 0;
            public double A = 0;
            public double B = 0;
            public double C = 0;
            public double a = 0;
            public double b = 0;
            public double c = 0;
            public double R = 0;

            public double mPaPb = 0;
            public double mPbPc = 0;
            public double mPcPa = 0;

            public Triangulo(PointF a, PointF b, PointF c)
            {
                this.Pa = a;
                this.Pb = b;
                this.Pc = c;
                puntos = new List<PointF>();
                puntos.Add(Pa);
                puntos.Add(Pb);
                puntos.Add(Pc);
                A = FuncionesBasic.GetDist(Pa, Pb);
                B = FuncionesBasic.GetDist(Pb, Pc);
                C = FuncionesBasic.GetDist(Pc, Pa);

                // IntAngulo(X, Y, Z) gives the angle between sides X and Y, opposite Z, so a is
                // the angle at Pb, where PaPb and PbPc meet.
                this.a = IntAngulo(A, B, C);
                this.b = IntAngulo(B, C, A);
                this.c = IntAngulo(C, A, B);

                List<double> lst = new List<double>();
                lst.Add(this.a);
                lst.Add(this.b);
                lst.Add(this.c);
                MinAngule = lst.Min();

                double x = 0.5 * (Pa.X + Pb.X);
                double y = 0.5 * (Pa.Y + Pb.Y);
                this.AM = new PointF((float)x, (float)y);
                x = 0.5 * (Pb.X + Pc.X);
                y = 0.5 * (Pb.Y + Pc.Y);
                this.BM = new PointF((float)x, (float)y);
                x = 0.5 * (Pc.X + Pa.X);
                y = 0.5 * (Pc.Y + Pa.Y);
                this.CM = new PointF((float)x, (float)y);



                // Edge slopes, used by CalculaCircucentro to build the perpendicular bisectors.
                mPaPb = (Pb.Y - Pa.Y) / (Pb.X - Pa.X);
                mPbPc = (Pc.Y - Pb.Y) / (Pc.X - Pb.X);
                mPcPa = (Pa.Y - Pc.Y) / (Pa.X - Pc.X);
                // Must run last, because it reads the midpoints and slopes set above.
                CalculaCircucentro();
            }

            /// <summary>
            /// Law of cosines: acos((a²+b²−c²)/(2ab)), converted to degrees. For sides 3, 4, 5 it
            /// gives acos(0) = 90.
            /// </summary>
            private double IntAngulo(double a, double b, double c)
            {
                double vt = 0;
                vt = Math.Acos((Math.Pow(c, 2) - (Math.Pow(a, 2) + Math.Pow(b, 2))) / ((-2) * a * b));
                double vg = FuncionesBasic.RadianToDegreeConvert((float)vt);
                return vg;
            }

            /// <summary>
            /// Intersects the perpendicular bisectors of PaPb and PbPc. Each has slope −1/m through
            /// the edge midpoint. R is then the distance from Pa to that point.
            /// </summary>
            public void CalculaCircucentro()
            {
                double coef = (1.0 / (-1.0 * mPaPb));
                double coef2 = (1.0 / (-1.0 * mPbPc));

                double b = AM.Y - (coef) * AM.X;
                double b2 = BM.Y - (coef2) * BM.X;

                // Example: Pa(0,0), Pb(2,2), Pc(4,0) give coef −1, coef2 1, intercepts 2 and −2,
                // so x = 2, y = 0 and R = 2.
                double x = ((b2 - b) / (coef - coef2));
                double y = coef * x + b;

                Circucentro = new PointF((float)x, (float)y);
                R = Math.Pow((Math.Pow(Pa.X - Circucentro.X, 2) + Math.Pow(Pa.Y - Circucentro.Y, 2)), 0.5);

                coef = (1.0 / (-1.0 * mPbPc));
                coef2 = (1.0 / (-1.0 * mPcPa));

                b = BM.Y - (coef) * BM.X;
                b2 = CM.Y - (coef2) * CM.X;

                x = ((b2 - b) / (coef - coef2));
                y = coef * x + b;
            }

            /// <summary>
            /// Same setup as the three-point constructor, reading the vertices from the first three
            /// list entries.
            /// </summary>
            public Triangulo(List<PointF> lst)
            {
                this.Pa = lst[0];
                this.Pb = lst[1];
                this.Pc = lst[2];
                puntos = new List<PointF>();
                puntos.Add(Pa);
                puntos.Add(Pb);
                puntos.Add(Pc);
                A = FuncionesBasic.GetDist(Pa, Pb);
                B = FuncionesBasic.GetDist(Pb, Pc);
                C = FuncionesBasic.GetDist(Pc, Pa);

                a = IntAngulo(A, B, C);
                b = IntAngulo(B, C, A);
                c = IntAngulo(C, A, B);

                List<double> lstg = new List<double>();
                lstg.Add(a);
                lstg.Add(b);
                lstg.Add(c);
                MinAngule = lstg.Min();

                double x = 0.5 * (Pa.X + Pb.X);
                double y = 0.5 * (Pa.Y + Pb.Y);
                this.AM = new PointF((float)x, (float)y);
                x = 0.5 * (Pb.X + Pc.X);
                y = 0.5 * (Pb.Y + Pc.Y);
                this.BM = new PointF((float)x, (float)y);
                x = 0.5 * (Pc.X + Pa.X);
                y = 0.5 * (Pc.Y + Pa.Y);
                this.CM = new PointF((float)x, (float)y);

                mPaPb = (Pb.Y - Pa.Y) / (Pb.X - Pa.X);
                mPbPc = (Pc.Y - Pb.Y) / (Pc.X - Pb.X);
                mPcPa = (Pa.Y - Pc.Y) / (Pa.X - Pc.X);

                CalculaCircucentro();
            }

            public bool Inside(PointF pt)
            {
                bool rt = Geometria.FuncionesBasic.IsInside(puntos, pt);
                return rt;
            }

            /// <summary>
            /// Returns the triangles in lst that share an edge with this one. The result is empty
            /// when lst has fewer than two entries.
            /// </summary>
            public List<Triangulo> GetAdyacentes(List<Triangulo> lst)
            {
                List<Triangulo> lstRt = new List<Triangulo>();
                if (lst.Count >= 2)
                {
                    lstRt = new List<Triangulo>();
                    foreach (Triangulo g in lst)
                    {
                        if (this.IsAdyacente(g))
                        {
                            lstRt.Add(g);
                        }
                    }
                }
                return lstRt;
            }

            /// <summary>
            /// True when g shares at least two vertex positions with this triangle, found by first
            /// matching g.Pa to one of this triangle's vertices. The same instance yields false.
            /// </summary>
            public bool IsAdyacente(Triangulo g)
            {
                bool bb = false;
                if (Equals(g))
                {
                    bb = false;
                }
                //punto a
                else if (g.Pa == this.Pa)
                {
                    bb = g.Pb == this.Pb || g.Pb == this.Pc || g.Pc == this.Pb || g.Pc == this.Pc;
                }
                //punto b
                else if (g.Pa == this.Pb)
                {
                    bb = g.Pb == this.Pa || g.Pb == this.Pc || g.Pc == this.Pa || g.Pc == this.Pc;
                }
                //punto c
                else if (g.Pa == this.Pc)
                {
                    bb = g.Pb == this.Pb || g.Pb == this.Pa || g.Pc == this.Pb || g.Pc == this.Pa;
                }
                else
                {
                    // g.Pa matches none of this triangle's vertices, so both g.Pb and g.Pc must
                    // match one.
                    bb = (g.Pb == this.Pa || g.Pb == this.Pb || g.Pb == this.Pc) && (g.Pc == this.Pa || g.Pc == this.Pb || g.Pc == this.Pc);
                }
                return bb;
            }

            /// <summary>
            /// True only when the vertices match in the same order; a rotated order such as (Pb,
            /// Pc, Pa) counts as different.
            /// </summary>
            public bool Igual(Triangulo g)
            {
                bool bb = false;
                if (this.Pa == g.Pa && this.Pb == g.Pb && this.Pc == g.Pc)
                {
                    bb = true;
                }
                return bb;
            }
        }
    }
}
