using System;
using System.Collections.Generic;

namespace MathLib.Geometria
{
    public static class Poligonos
    {
        /// <summary>
        /// Area (absolute shoelace) of the ring x[i], y[i]; a closing point equal to the first adds nothing.
        /// </summary>
        public static double GetArea2(List<double> x, List<double> y)
        {
            int n = Math.Min(x.Count, y.Count);
            double suma = 0;
            for (int i = 0; i < n; i++)
            {
                int j = (i + 1) % n;
                suma += x[i] * y[j] - x[j] * y[i];
            }
            return Math.Abs(suma) / 2.0;
        }
    }
}
