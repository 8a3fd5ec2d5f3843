/*
 * Fits a power curve y = a·x^b by linear least squares on the logarithms of the points, then
 * evaluates it. Each constructor takes the points in a different shape but logs both coordinates
 * and computes the same slope and intercept. The fitted values are stored in public fields, with
 * short property aliases.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace MathLib
{
    public static partial class AjusteCurvas
    {
        public class AjustePotencial
        {
            #region variables globales

            /// <summary>
            /// Scale is e raised to the log-space intercept, and Exponent is the log-space slope.
            /// </summary>
            public double Scale, Exponent;
            public double a { get { return Scale; } set { Scale = value; } }
            public double b { get { return Exponent; } set { Exponent = value; } }
            #endregion

            #region Constructor

            public AjustePotencial(PointF[] A)
            {
                List<double> X = new List<double>();
                List<double> Y = new List<double>();

                // Every X and Y must be positive; a zero gives −infinity and a negative value
                // gives NaN through the logarithm.
                foreach (PointF pt in A)
                {
                    X.Add(System.Math.Log(pt.X));
                    Y.Add(System.Math.Log(pt.Y));
                }

                double
                    Sx = X.Sum(),
                    Sxx = Estadistica.GetSumCuad(X.ToArray()),
                    Sxy = Estadistica.GetSumMult(X.ToArray(), Y.ToArray()),
                    Sy = Y.Sum(),
                    n = A.Count();

                // Taking Sxx and Sxy as the sums of squares and of products, the points (1, 2) and
                // (2, 8) give Sx = 0.6931, Sy = 2.7726, Sxx = 0.4805 and Sxy = 1.4413. So B1 =
                // 0.4805/0.2402 = 2 and B0 = 0.6931, which gives y = 2x². If all X are equal,
                // Parte2 is 0.
                double Parte1 = Sxy - (Sy * Sx / n);
                double Parte2 = Sxx - System.Math.Pow(Sx, 2d) / n;

                double B1 = Parte1 / Parte2;

                double B0 = (Sy - B1 * Sx) / n;

                Scale = System.Math.Pow(System.Math.E, B0);
                Exponent = B1;
            }

            public AjustePotencial(List<double> X, List<double> Y)
            {
                List<double> LX = new List<double>();
                List<double> LY = new List<double>();

                // Y is indexed at every position of X, so it needs at least X.Count elements.
                for (int i = 0; i < X.Count; i++)
                {
                    LX.Add(System.Math.Log(X[i]));
                    LY.Add(System.Math.Log(Y[i]));
                }

                double
                    Sx = LX.Sum(),
                    Sxx = Estadistica.GetSumCuad(LX.ToArray()),
                    Sxy = Estadistica.GetSumMult(LX.ToArray(), LY.ToArray()),
                    Sy = LY.Sum(),
                    n = X.Count;

                double Parte1 = Sxy - (Sy * Sx / n);
                double Parte2 = Sxx - System.Math.Pow(Sx, 2d) / n;

                double B1 = Parte1 / Parte2;

                double B0 = (Sy - B1 * Sx) / n;

                Scale = System.Math.Pow(System.Math.E, B0);
                Exponent = B1;
            }

            public AjustePotencial(double[] X, double[] Y)
            {
                List<double> LX = new List<double>();
                List<double> LY = new List<double>();

                for (int i = 0; i < X.Length; i++)
                {
                    LX.Add(System.Math.Log(X[i]));
                    LY.Add(System.Math.Log(Y[i]));
                }

                double
                    Sx = LX.Sum(),
                    Sxx = Estadistica.GetSumCuad(LX.ToArray()),
                    Sxy = Estadistica.GetSumMult(LX.ToArray(), LY.ToArray()),
                    Sy = LY.Sum(),
                    n = X.Length;

                double Parte1 = Sxy - (Sy * Sx / n);
                double Parte2 = Sxx - System.Math.Pow(Sx, 2d) / n;

                double B1 = Parte1 / Parte2;

                double B0 = (Sy - B1 * Sx) / n;

                Scale = System.Math.Pow(System.Math.E, B0);
                Exponent = B1;
            }
            #endregion

            #region Método para extrapolación punto a punto

            /// <summary>
            /// With the example fit, x = 3 gives 2·9 = 18.
            /// </summary>
            public double GetValue(double x)
            {

                double y = Scale * System.Math.Pow(x, Exponent);
                return y;
            }

            #endregion
        }

    }
}
