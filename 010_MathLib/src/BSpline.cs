/*
 * Evaluates a uniform cubic B-spline over control points. evaluate maps t to a segment and sums
 * four neighbouring points, each weighted by SpanIndex, which turns t into a local parameter and
 * picks one of the cubic pieces in BasisFunction.
 */
using System;

namespace MathLib
{
    public class BSpline : Curve
    {
        public static double BasisFunction(int i, double t)
        {
            if (i == 0) return (1.0 / 6) * Math.Pow((1 - t), 3);
            if (i == 1) return (1.0 / 6) * ((3 * (t * t * t)) - (6 * (t * t)) + 4);
            if (i == 2) return (1.0 / 6) * ((-3 * (t * t * t)) + (3 * (t * t)) + (3 * t) + 1);
            if (i == 3) return (1.0 / 6) * Math.Pow(t, 3);
            else return 0;
        }

        public static double SpanIndex(int count, int i, double t)
        {
            // tot scales t to 0..count-3; k records which of the four unit intervals around i
            // holds it, or stays -1 outside them.
            double tot = t * (count - 3);
            int k = -1;
            if ((i - 3) <= tot & tot < (i - 2)) k = 3; if ((i - 2) <= tot & tot < (i - 1)) k = 2; if ((i - 1) <= tot & tot < (i)) k = 1;
            else if (i <= tot & tot < (i + 1)) k = 0;
            if (k != -1)
            {
                // u is the offset inside that interval; for count 5 and t 0.5, indices 1 to 4 get
                // weights 1/6, 4/6, 1/6 and 0.
                double u = tot - i + k;
                return BasisFunction(k, u);
            }
            else return 0;
        }


        public override Vector evaluate(Vector[] ctrl, double t)
        {
            Vector p = new Vector();
            int n = ctrl.GetLength(0);
            if (n < 4) return p;
            else
            {
                int segment = (int)(t * (n - 3));
                // At t = 1 segment would be n-3, one past the last four-point window in ctrl.
                if (segment > n - 4) segment = n - 4;
                for (int i = segment; i <= segment + 3; i++)
                {
                    p += SpanIndex(n, i, t) * ctrl[i];
                }
                return p;
            }
        }

    }
}
