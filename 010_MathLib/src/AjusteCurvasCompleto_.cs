/*
 * Holds several small curve models: exponential and straight-line fits built from
 * Funciones.GetCoefAlfaBeta, two line fits computed from least-squares sums, and rainfall formulas
 * that turn depths and ratios into coefficients. The coefficients are set in the constructors and
 * stored in public fields, which the evaluation methods then read. The fits read Item1 of
 * GetCoefAlfaBeta as the intercept and Item2 as the slope, as AjusteLineal.GetValue uses them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace MathLib
{
    public static partial class AjusteCurvas
    {
        public class AjusteExponencial
        {
            #region Propiedades

            /// <summary>
            /// Together these define y = Coefficient·e^(Exponent·x).
            /// </summary>
            public double Coefficient;
            public double Exponent;
            #endregion

            #region Constructor

            public AjusteExponencial(PointF[] y)
            {
                List<double> x_ = new List<double>();
                List<double> y_ = new List<double>();

                // Only Y is logged, so every Y must be positive; X is used as is.
                foreach (PointF p in y)
                {
                    x_.Add(p.X);
                    y_.Add(System.Math.Log(p.Y, System.Math.E));
                }
                // The fit is on (x, ln y). For points (0, 2) and (1, 2e), ln y is 0.6931 and
                // 1.6931, so a line through them has intercept 0.6931 and slope 1, giving y =
                // 2·e^x.
                Exponent = Funciones.GetCoefAlfaBeta(x_.ToArray(), y_.ToArray()).Item2;
                Coefficient = System.Math.Pow(System.Math.E, Funciones.GetCoefAlfaBeta(x_.ToArray(), y_.ToArray()).Item1);
            }
            #endregion

            #region Método para extrapolación punto a punto

            public double GetValue(double x)
            {

                double y = Coefficient * System.Math.Pow(System.Math.E, Exponent * x);
                return y;
            }

            #endregion
        }

        public class AjusteLineal
        {
            #region variables globales

            /// <summary>
            /// alfa is the intercept and beta the slope, as GetValue uses them.
            /// </summary>
            public double alfa, beta;
            #endregion

            #region Constructor

            public AjusteLineal(PointF[] func)
            {
                List<double> X = new List<double>();
                List<double> Y = new List<double>();

                foreach (PointF pt in func)
                {
                    X.Add(pt.X);
                    Y.Add(pt.Y);
                }

                alfa = Funciones.GetCoefAlfaBeta(X.ToArray(), Y.ToArray()).Item1;
                beta = Funciones.GetCoefAlfaBeta(X.ToArray(), Y.ToArray()).Item2;

                // With exactly two points of equal height, the line is forced horizontal at that
                // height, whatever GetCoefAlfaBeta returned.
                if (func.Count() == 2)
                {
                    if (func[1].Y == func[0].Y)
                    {
                        beta = 0;
                        alfa = func[0].Y;
                        return;
                    }
                }

            }

            public AjusteLineal(List<double> x, List<double> y)
            {
                alfa = Funciones.GetCoefAlfaBeta(x.ToArray(), y.ToArray()).Item1;
                beta = Funciones.GetCoefAlfaBeta(x.ToArray(), y.ToArray()).Item2;

                // Same two-point rule; with two x values, y must hold at least two elements.
                if (x.Count() == 2)
                {
                    double y2 = y[1];
                    double y1 = y[0];
                    if (y2 == y1)
                    {
                        beta = 0;
                        alfa = y1;
                    }
                }
            }
            #endregion

            #region Métodos para extrapolación punto a punto

            public double GetValue(double x)
            {

                double y = alfa + beta * x;
                return y;
            }

            /// <summary>
            /// Inverse of GetValue: the x at which the line reaches Y. A horizontal line (beta = 0)
            /// gives infinity or NaN.
            /// </summary>
            public double GetValueY(double Y)
            {
                double y = (Y - alfa) / beta;
                return y;
            }

            /// <summary>
            /// Lines y = 1 + 2x and y = 4 − x give X = 3/3 = 1 and Y = 3. Parallel lines make the
            /// denominator 0, so the point is infinite or NaN after the float cast.
            /// </summary>
            public PointF GetIntersec(AjusteLineal el2)
            {

                double X = (el2.alfa - alfa) / (beta - el2.beta);
                double Y = alfa + beta * X;
                return new PointF((float)X, (float)Y);
            }

            #endregion
        }

        public class MinimosCuadrados
        {
            public double Slope, Intercept;
            /// <summary>
            /// A is the slope and B the intercept, so GetExtrap computes A·x + B.
            /// </summary>
            public double A { get { return Slope; } }
            public double B { get { return Intercept; } }

            public MinimosCuadrados(double[] X, double[] Y)
            {
                // Arrays of different length, or empty arrays, return early and leave Slope and
                // Intercept at 0, so GetExtrap then returns 0.
                if (X.Length != Y.Length)
                    return;

                if (X.Length == 0)
                    return;

                // For X = {1, 2, 3} and Y = {2, 4, 6}: Σxy = 28, Σx = 6, Σy = 12 and Σx² = 14. So
                // Slope = (84 − 72)/(42 − 36) = 2 and Intercept = (12 − 12)/3 = 0. If all X are
                // equal the denominator is 0.
                Slope = (X.Length * Prodxy(X, Y) - X.Sum() * Y.Sum()) / (X.Length * Prodxy(X, X) - System.Math.Pow(X.Sum(), 2d));
                Intercept = (Y.Sum() - Slope * X.Sum()) / X.Length;
            }

            public double GetExtrap(double x)
            {
                return Slope * x + Intercept;
            }

            /// <summary>
            /// Sums x[i]·y[i] over the length of x, so y must be at least as long.
            /// </summary>
            private static double Prodxy(double[] x, double[] y)
            {
                int i = 0;
                double result = 0d;
                while (i < x.Length)
                {
                    result += x[i] * y[i];
                    i++;
                }
                return result;
            }
        }

        /// <summary>
        /// Keeps references to the input arrays and starts from the same least-squares slope as
        /// MinimosCuadrados before adjusting Slope and Intercept further in the constructor.
        /// </summary>
        public class MinimosCuadradosOP
        {
            public double Slope, Intercept;

            public System.Double[] XValues;

            public System.Double[] YValues;

            public MinimosCuadradosOP(System.Double[] X, System.Double[] Y)
            {
                // The arrays are stored before the length checks, so XValues and YValues are set
                // even when the fit returns early with zeros.
                this.XValues = X;
                this.YValues = Y;
                if (X.Length != Y.Length)
                    return;

                if (X.Length == 0)
                    return;

                Slope = (X.Length * Prodxy(X, Y) - X.Sum() * Y.Sum()) / (X.Length * Prodxy(X, X) - System.Math.Pow(X.Sum(), 2d));
                // Computes the intercept from the averages, which equals (Σy − Slope·Σx)/n as used
                // in MinimosCuadrados.
                Intercept = Y.Average() - Slope * X.Average();

                int i;
                double suma = 0;
                for (i = 0; i < Y.Length; i++)
                {
                    suma += System.Math.Pow(Slope * X[i] + Intercept - Y[i], 1d);
                }

                double
                    Sr = System.Math.Abs(suma),
                    Sry = System.Math.Pow(Sr / (X.Length - 5), 1d),
                    n = X.Length,
                    Sab = System.Math.Sqrt(Sry / (n - 2)) / System.Math.Sqrt(GetCuadSum(X) - X.Sum() * X.Sum() / n),
                    Sby = System.Math.Sqrt(GetCuadSum(X) / n) * Sab;
                //Coeficientes límite superior
                Slope += Sab;
                Intercept += Sby;
                int z = 0;
                while (z < 5)
                {
                    for (i = 0; i < Y.Length; i++)
                    {
                        suma += System.Math.Pow(Slope * X[i] + Intercept - Y[i], 1d);
                    }

                    double
                           Sr_ = System.Math.Abs(suma),
                           Sry_ = System.Math.Pow(Sr_ / (X.Length - 5), 2d),
                           n_ = X.Length,
                           Sab_ = System.Math.Sqrt(Sry_ / (n_ - 2)) / System.Math.Sqrt(GetCuadSum(X) - X.Sum() * X.Sum() / n_),
                           Sby_ = System.Math.Sqrt(GetCuadSum(X) / n_) * Sab_;
                    //Coeficientes límite inferior
                    Slope += Sab_;
                    Intercept -= Sby_;
                    ++z;
                }
                Slope = Slope + Sab;
            }

            /// <summary>
            /// Sum of the squared elements; 0 for an empty array.
            /// </summary>
            public double GetCuadSum(double[] a)
            {
                double Suma = 0;
                foreach (double val1 in a)
                {
                    Suma += System.Math.Pow(val1, 2d);
                }
                return Suma;
            }

            private static double Prodxy(double[] x, double[] y)
            {
                int i = 0;
                double result = 0d;
                while (i < x.Length)
                {
                    result += x[i] * y[i];
                    i++;
                }
                return result;
            }
        }

        /// <summary>
        /// Gives a rainfall depth for a duration from a 24-hour depth and an exponent, through a
        /// power law in duration/60.
        /// </summary>
        public class ModeloEK
        {
            /// <summary>
            /// variable alamacena la lluvia
            /// Precipitation24H mm
            /// Exponent factor de forma
            /// </summary>
            public double Precipitation24H, Exponent, Constant;
            public double K { get { return Constant; } set { Constant = value; } }

            public ModeloEK(double P24H, double e)
            {
                this.Precipitation24H = P24H;
                this.Exponent = e;
                // K makes GetValue(1440) return Precipitation24H, because 1440/60 = 24 so 24^(1 −
                // e) cancels, as do the two (1 − e) factors. Exponent = 1 makes K zero and
                // GetValue 0/0, which is NaN.
                Constant = Precipitation24H * (1 - Exponent) / System.Math.Pow(24, 1 - Exponent);
            }

            public double GetValue(double T)
            {
                // For example, e = 0.75 and T = 60 give 1^0.25 = 1, so the result is K/0.25 =
                // P24H/24^0.25 ≈ P24H/2.2134.
                double P60T = Constant * System.Math.Pow(T / 60, 1 - Exponent) / (1 - Exponent);
                return P60T;
            }
        }

        /// <summary>
        /// Gives a rainfall depth for a return period and duration. Its three factors are quartic
        /// polynomials in the ratio of a 60-minute depth to a 24-hour depth.
        /// </summary>
        public class Cheng
        {
            public double Ratio, FreqFactor;
            public double FactorA, FactorB, FactorC;
            public double a { get { return FactorA; } set { FactorA = value; } }
            public double b { get { return FactorB; } set { FactorB = value; } }
            public double c { get { return FactorC; } set { FactorC = value; } }
            public double Rainfall60Min10Yr;

            public Cheng(double P60T, double P24H, double T10)
            {
                Rainfall60Min10Yr = P60T;
                // Both Ratio and FreqFactor divide by P24H, so P24H = 0 gives infinite or NaN
                // factors.
                Ratio = Rainfall60Min10Yr / P24H;
                FreqFactor = T10 / P24H;
                FactorA = 21.03453 - 186.4683 * Ratio + 825.4915 * System.Math.Pow(Ratio, 2d) - 1084.846 * System.Math.Pow(Ratio, 3d) + 524.06 * System.Math.Pow(Ratio, 4d);
                FactorB = 3.467775 - 68.1376 * Ratio + 389.4625 * System.Math.Pow(Ratio, 2d) - 612.4041 * System.Math.Pow(Ratio, 3d) + 315.8721 * System.Math.Pow(Ratio, 4d);
                FactorC = .267753 + .9481759 * Ratio + 2.109415 * System.Math.Pow(Ratio, 2d) - 4.827012 * System.Math.Pow(Ratio, 3d) + 2.459584 * System.Math.Pow(Ratio, 4d);
            }

            /// <summary>
            /// Takes the ratio and frequency factor directly instead of deriving them from depths.
            /// </summary>
            public Cheng(double R, double F, double P60T, double P60T10)
            {
                this.Ratio = R;
                this.FreqFactor = F;
                this.Rainfall60Min10Yr = P60T;
                FactorA = 21.03453 - 186.4683 * R + 825.4915 * System.Math.Pow(R, 2d) - 1084.846 * System.Math.Pow(R, 3d) + 524.06 * System.Math.Pow(R, 4d);
                FactorB = 3.467775 - 68.1376 * R + 389.4625 * System.Math.Pow(R, 2d) - 612.4041 * System.Math.Pow(R, 3d) + 315.8721 * System.Math.Pow(R, 4d);
                FactorC = .267753 + .9481759 * R + 2.109415 * System.Math.Pow(R, 2d) - 4.827012 * System.Math.Pow(R, 3d) + 2.459584 * System.Math.Pow(R, 4d);
            }

            public double GetValue(double Tr, double Td)
            {
                // X1 simplifies to (2 − FreqFactor) + (FreqFactor − 1)·log10 Tr. FreqFactor = 1.5
                // and Tr = 100 give 0.5 + 1.0 = 1.5.
                double X1 = System.Math.Log10(System.Math.Pow(10d, 2d - FreqFactor) * System.Math.Pow(Tr, FreqFactor - 1d));

                // The depth term is divided by (Td + FactorB)^FactorC and by 60. Td + FactorB must
                // be positive unless FactorC is a whole number, or the power is NaN.
                double X6 = FactorA * Rainfall60Min10Yr * X1 / System.Math.Pow(Td + FactorB, FactorC) * (1d / 60d);
                return X6;
            }
        }
    }
}
