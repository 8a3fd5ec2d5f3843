using System;
using MathLib;
using static System.Math;

namespace Brisato
{
    /// <summary>
    /// Static - Class that contains procedures to give the approximation inmediate values
    /// of probabilitly
    /// </summary>
    public static class Probablidad_Aproximation
    {

        #region Fields

        // Constants			
        const double bl = 2.3075340;
        const double bm = 0.2706100;
        const double bn = 0.9922900;
        const double bo = 0.0448100;
        const double bp = 2.5155170;
        const double bq = 0.8028530;
        const double br = 0.0103280;
        const double bs = 1.4327880;
        const double bt = 0.1892690;
        const double bu = 0.0013080;

        #endregion

        #region Methods - Static


        /// <summary>
        /// Aproximacion por Abramowitz - Esto es para obtener el valor de aproximación de y
        /// </summary>
        /// <param name="i">i = 1/T</param>
        /// <returns>Aproximación Abramowitz</returns>
        public static double GetAprox1(double i)
        {
            // The input is taken as the reciprocal of w, so w = 1/i is the exceedance probability.
            // For example, i = 10 gives w = 0.1.
            double w = 1 / i;
            double y, T;
            // Below or at 0.5 the rational formula applies directly. Above 0.5 the complement 1 -
            // 1/i is used and the sign is flipped, using the symmetry of the normal distribution.
            if (1 / i <= 0.5)
            {
                w = 1 / i;
                y = Pow(Log(1 / Pow(w, 2), E), 0.5);
                // Worked example with w = 0.1: y = sqrt(ln 100) ≈ 2.146, so T ≈ 2.146 -
                // 2.888/3.336 ≈ 1.280.
                T = y - (bl + bm * y) / (1 + bn * y + bo * Pow(y, 2));
            }
            else
            {
                w = 1 - 1 / i;
                y = Pow(Log(1 / Pow(w, 2), E), 0.5);
                T = y - (bl + bm * y) / (1 + bn * y + bo * Pow(y, 2));
                T = -T;
            }
            return T;
        }

        /// <summary>
        /// Aproximación de segundo orden - Esto es para obtener los valores iniciales de y
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static double GetAprox2(double i)
        {
            double w = 1 / i;
            double y, T;
            if (1 / i <= 0.5)
            {
                w = 1 / i;
                y = Pow(Log(1 / Pow(w, 2), E), 0.5);
                // This uses the same y as GetAprox1, with a higher-order rational correction built
                // from the second set of constants.
                T = y - (bp + bq * y + br * y * y) / (1 + bs * y + bt * y * y + bu * y * y * y);
            }
            else
            {
                w = 1 - 1 / i;
                y = Pow(Log(1 / Pow(w, 2), E), 0.5);
                T = y - (bp + bq * y + br * y * y) / (1 + bs * y + bt * y * y + bu * y * y * y);
                T = -T;
            }
            return T;
        }

        /// <summary>
        /// Aproximation2 por Abramowitz ---
        /// i = 1/T
        /// k = 1- 1/T
        /// </summary>
        /// <param name="i">1/T</param>
        /// <param name="k">1 - 1/T</param>
        /// <returns>mas exacta aproximación a las probabilidades para distribucion NORMAL</returns>
        public static double GetProb(double i, double k)
        {
            double d;
            double w = 1 / k;
            double y, T, Ti;
            if (1 / k <= 0.5)
            {
                w = 1 / k;
                y = Pow(Log(1 / Pow(w, 2), E), 0.5);
                T = y - (bl + bm * y) / (1 + bn * y + bo * Pow(y, 2));
                d = i - T;
                // Each pass moves w by a quarter of its current value, in the direction given by
                // the sign of d. The loop stops once the computed value is within 0.0001 of i.
                while (System.Math.Abs(d) > 0.0001)
                {
                    w = w - (d / Abs(d)) * (0.25 * w);
                    y = Pow(Log(1 / Pow(w, 2), E), 0.5);
                    T = y - (bl + bm * y) / (1 + bn * y + bo * Pow(y, 2));
                    d = i - T;
                }

                // This branch returns the complement of the adjusted w, while the other branch
                // returns w itself.
                Ti = 1 - w;
            }
            else
            {
                w = 1 - 1 / k;
                y = Pow(Log(1 / Pow(w, 2), E), 0.5);
                T = y - (bl + bm * y) / (1 + bn * y + bo * Pow(y, 2));
                T = -T;
                d = i - T;
                while (Math.Abs(d) > 0.0001)
                {
                    // The sign is flipped relative to the first branch because T was negated here.
                    w = w + (d / System.Math.Abs(d)) * (0.25 * w);
                    y = Pow(Log(1 / Pow(w, 2), E), 0.5);
                    T = y - (bl + bm * y) / (1 + bn * y + bo * Pow(y, 2));
                    T = -T;
                    d = i - T;

                }
                Ti = w;
            }

            return Ti;
        }
        #endregion

    }

}
