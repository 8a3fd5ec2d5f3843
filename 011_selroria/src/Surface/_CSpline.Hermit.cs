using System.Collections.Generic;
using System.Drawing;

namespace Surface
{
    public static partial class _CSpline
    {
        /// <summary>
        /// Hermite (cardinal) curve through the points: numSection points per segment from
        /// PointCurva with the tension as tangent scale; the ends are padded with the end points.
        /// </summary>
        public static IEnumerable<PointF> GeneraSHermit(PointF[] puntos, int numSection, double tension)
        {
            List<PointF> result = new List<PointF>();
            int n = puntos.Length;
            for (int k = 0; k < n - 1; k++)
            {
                PointF a = puntos[k == 0 ? 0 : k - 1];
                PointF g = puntos[k + 2 < n ? k + 2 : n - 1];
                for (int s = 0; s < numSection; s++)
                    result.Add(PointCurva(a, puntos[k], puntos[k + 1], g, (double)s / numSection, tension));
            }
            result.Add(puntos[n - 1]);
            return result;
        }
    }
}
