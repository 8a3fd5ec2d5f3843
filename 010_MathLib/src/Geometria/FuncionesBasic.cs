/*
 * Planar geometry helpers over PointF: float min and max, Euclidean distance, an even-odd
 * ray-casting point-in-polygon test, a test against the circle through three points, and
 * radian-to-degree conversion. IsInside relies on GetMin and GetMax to bound each edge before
 * computing a crossing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MathLib.Geometria
{
    public static class FuncionesBasic
    {
        public static float GetMin(float a, float b) 
        {
            if (a < b)
                return a;
            else
                return b;        
        }
        
        public static float GetMax(float a, float b) 
        {
            if (a < b)
                return b;
            else
                return a;        
        }
        public static double GetDist(PointF a, PointF b)
        {
            // The square root is taken as the 0.5 power; (0,0) and (3,4) give 5.
            return Math.Pow(Math.Pow(a.X - b.X, 2) + Math.Pow(a.Y - b.Y, 2), 0.5);
        }

        /// <summary>
        /// Casts a ray from p toward +X and counts edge crossings, where an odd count means inside.
        /// i % n makes the last step the closing edge back to v[0], and an empty list fails when
        /// v[0] is read.
        /// </summary>
        public static Boolean IsInside(List<PointF> v, PointF p)
        {
            int c = 0;
            double d;
            PointF p0 = v[0];
            PointF p1;
            int n = v.Count;
            for (int i = 1; i <= v.Count; i++)
            {
                p1 = v[i % n];
                // The Y range (min, max] counts a vertex shared by two edges once. For the square
                // (0,0),(2,0),(2,2),(0,2) and p=(1,1), only edge (2,0)-(2,2) passes, d=2, c=1, so
                // p is inside.
                if (p.Y > GetMin(p0.Y, p1.Y) && p.Y <= GetMax(p0.Y, p1.Y) && p.X <= GetMax(p0.X, p1.X))
                {
                    // Skipping horizontal edges also keeps the division below from dividing by
                    // zero.
                    if (p0.Y != p1.Y)
                    {
                        d = (p.Y - p0.Y) * (p1.X - p0.X) / (p1.Y - p0.Y) + p0.X;
                        if (p0.X == p1.X || p.X <= d)
                        {
                            c++;
                        }
                    }
                }
                p0 = p1;
            }
            return c % 2 == 0 ? false : true;
        }

        /// <summary>
        /// Intersects the perpendicular bisectors of p1p2 and p2p3 (slopes nr and mr) to get the
        /// circumcenter, then tests whether c lies within or on that circle. Three points at one Y
        /// return false.
        /// </summary>
        public static bool IsInCircle(System.Drawing.PointF c, System.Drawing.PointF p1, System.Drawing.PointF p2, System.Drawing.PointF p3)
        {
            double mr, nr, rsqr;
            double dr, cr;
            double dn, cn;
            double xc, yc;
            double xd;
            double yd;

            if (Math.Abs(p1.Y - p2.Y) < double.Epsilon && Math.Abs(p2.Y - p3.Y) < double.Epsilon)
            { return false; }



            // A horizontal p1p2 has a vertical bisector, so xc is its midpoint X and yc comes from
            // the p2p3 bisector. The next branch mirrors this.
            if (Math.Abs(p2.Y - p1.Y) < double.Epsilon)
            {
                mr = -(p3.X - p2.X) / (p3.Y - p2.Y);
                dr = (p2.X + p3.X) * 0.5;
                cr = (p2.Y + p3.Y) * 0.5;
                xc = (p2.X + p1.X) * 0.5;
                yc = mr * (xc - dr) + cr;
            }
            else if (Math.Abs(p3.Y - p2.Y) < double.Epsilon)
            {
                nr = -(p2.X - p1.X) / (p2.Y - p1.Y);
                dn = (p1.X + p2.X) * 0.5;
                cn = (p1.Y + p2.Y) * 0.5;
                xc = (p3.X + p2.X) * 0.5;
                yc = nr * (xc - dn) + cn;
            }
            else
            {
                nr = -(p2.X - p1.X) / (p2.Y - p1.Y);
                mr = -(p3.X - p2.X) / (p3.Y - p2.Y);
                dn = (p1.X + p2.X) * 0.5;
                dr = (p2.X + p3.X) * 0.5;
                cn = (p1.Y + p2.Y) * 0.5;
                cr = (p2.Y + p3.Y) * 0.5;
                xc = (nr * dn - mr * dr + cr - cn) / (nr - mr);
                yc = nr * (xc - dn) + cn;
            }

            xd = p2.X - xc;
            yd = p2.Y - yc;
            rsqr = xd * xd + yd * yd;

            xd = c.X - xc;
            yd = c.Y - yc;
            double drsqr = xd * xd + yd * yd;
            return drsqr <= rsqr;

        }

        public static float RadianToDegreeConvert(float radianos)
        {

            // The factor 180/π is about 57.2958, so π/2 gives 90.
            return (float)(180.0f / Math.PI) * radianos;

        }
    }
}
