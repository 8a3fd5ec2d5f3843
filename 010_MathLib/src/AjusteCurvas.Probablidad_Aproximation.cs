/*
 * Maps Probabilidad to a variate z through two rational approximations in t = sqrt(ln(1/p²)); the
 * LogNormal solver uses z in exp(Mi + z·Beta). GetProb runs the first approximation backwards to
 * recover a probability. Probabilidad is used through its reciprocal. Values of 2 or more take p =
 * 1/Probabilidad, and values between 1 and 2 take p = 1 − 1/Probabilidad and negate the result.
 * The class holds only constants.
 */
namespace MathLib
{
    public static partial class AjusteCurvas
    {
        public static class Probablidad_Aproximation
        {
            #region global variables

            /// <summary>
            /// bs to bv feed GetAprox1 and GetProb; bw to cc feed GetAprox2.
            /// </summary>
            const double
                    bs = 2.30753,
                    bt = 0.27061,
                    bu = 0.99229,
                    bv = 0.04481,
                    bw = 2.515517,
                    bx = 0.802853,
                    bz = 0.010328,
                    ca = 1.432788,
                    cb = 0.189269,
                    cc = 0.001308;
            #endregion

            #region public method
            /// <summary>
            /// Probabilidad = 10 gives p = 0.1, t = sqrt(ln 100) = 2.1460 and a result of about
            /// 1.2802.
            /// </summary>
            public static double GetAprox1(double Probabilidad)
            {
                double p = 1 / Probabilidad;

                if (1 / Probabilidad <= 0.5)
                {
                    p = 1 / Probabilidad;

                    double t = System.Math.Pow(System.Math.Log(1 / System.Math.Pow(p, 2d)), 0.5);
                    double Xt = t - (bs + bt * t) / (1 + bu * t + bv * System.Math.Pow(t, 2d));

                    return Xt;
                }
                else
                {
                    p = 1 - 1 / Probabilidad;

                    double t = System.Math.Pow(System.Math.Log(1 / System.Math.Pow(p, 2d)), 0.5d);

                    double X = t - (bs + bt * t) / (1 + bu * t + bv * System.Math.Pow(t, 2d));
                    X = -1d * X;
                    return X;
                }
            }

            /// <summary>
            /// Quadratic-over-cubic form using the second constant set. Probabilidad = 4 gives t =
            /// 1.6651 and about 0.6742, against 0.6717 from GetAprox1.
            /// </summary>
            public static double GetAprox2(double Probabilidad)
            {
                double p = 1d / Probabilidad;

                if (1 / Probabilidad <= 0.5)
                {
                    p = 1d / Probabilidad;

                    double t = System.Math.Pow(System.Math.Log(1 / System.Math.Pow(p, 2)), .5);
                    double Xt = t - (bw + bx * t + bz * t * t) / (1 + ca * t + cb * t * t + cc * t * t * t);

                    return Xt;
                }
                else
                {
                    p = 1 - 1 / Probabilidad;

                    double t = System.Math.Pow(System.Math.Log(1 / System.Math.Pow(p, 2d)), .5d);

                    double X = t - (bw + bx * t + bz * t * t) / (1 + ca * t + cb * t * t + cc * t * t * t);
                    X = -1 * X;
                    return X;
                }

            }

            /// <summary>
            /// Inverts GetAprox1 by search. Starting from the p implied by Probabilidad, it scales
            /// p by 0.75 or 1.25 toward the side that brings the approximation closer to X, until
            /// the gap is within the branch tolerance.
            /// </summary>
            public static double GetProb(double X, double Probabilidad)
            {
                double p, k;
                p = 1 / Probabilidad;
                if (1 / Probabilidad <= 0.5)
                {
                    p = 1 / Probabilidad;
                    double t = System.Math.Pow(System.Math.Log(1 / System.Math.Pow(p, 2d)), 0.5d);
                    double XOfP = t - (bs + bt * t) / (1 + bu * t + bv * System.Math.Pow(t, 2d));
                    k = X - XOfP;
                    while (System.Math.Abs(k) > 0.00004)
                    {
                        // If X is above the current value (k > 0), p shrinks by a quarter, because
                        // a smaller p gives a larger t and a larger result.
                        p = p - k / System.Math.Abs(k) * (0.25 * p);
                        t = System.Math.Pow(System.Math.Log(1 / System.Math.Pow(p, 2d)), 0.5d);
                        XOfP = t - (bs + bt * t) / (1 + bu * t + bv * System.Math.Pow(t, 2d));
                        k = X - XOfP;
                    }
                    // This branch returns 1 − p while the other returns p itself, and their
                    // tolerances differ (0.00004 against 0.0001).
                    p = 1 - p;
                    return p;
                }
                else
                {

                    p = 1 - 1 / Probabilidad;

                    double t = System.Math.Pow(System.Math.Log(1 / System.Math.Pow(p, 2d)), .5);
                    double XOfP = t - (bs + bt * t) / (1 + bu * t + bv * System.Math.Pow(t, 2d));
                    XOfP = -XOfP;

                    k = X - XOfP;

                    while (System.Math.Abs(k) > .0001)
                    {
                        // In this branch the value is negated, so p grows when X is above it.
                        p = p + k / System.Math.Abs(k) * (.25 * p);
                        t = System.Math.Pow(System.Math.Log(1 / System.Math.Pow(p, 2)), .5);
                        XOfP = t - (bs + bt * t) / (1 + bu * t + bv * System.Math.Pow(t, 2d));
                        XOfP = -XOfP;
                        k = X - XOfP;
                    }
                    return p;
                }
            }
            #endregion
        }
    }
}
