/*
 * Solves for the x at which a mixture of two Frechet CDFs from
 * FuncionesDeDistribucion.DistFrechet, P·F1(x) + (1 − P)·F2(x), equals 1 − 1/T. Both overloads
 * start from the P-weighted mix of exp(B − m·ln(ln(T/(T − 1)))) and take secant steps on FReal.
 * They replace a negative x with a random multiple of a reference point and return 0 on a
 * non-finite x. They track the point with the smallest signed residual and stop on tolerance or on
 * the stopwatch.
 */
using System;
using MathLib;
namespace MathLib
{
    public static partial class AjusteCurvas
    {
        public static class Secante_Frechet_D
        {
            #region global variables

            /// <summary>
            /// Only bs, bt, bu and bv are read, by GetAprox1.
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


            #region secante framchet distribution

            /// <summary>
            /// Fixed tolerance 0.000009 and a limit of 50·TimeMax milliseconds. For T = 10,
            /// ln(ln(10/9)) = −2.2504, so each start term is exp(B + 2.2504·m).
            /// </summary>
            public static double Secante_Frechet
            (double B1,
            double m1,
            double B2,
            double m2,
            double P,
            double T, double TimeMax)
            {
                //ValoresIni = Valor Calculado

                double ValoresIni = P * System.Math.Exp(B1 - m1 * System.Math.Log(System.Math.Log(System.Math.Abs(T / (T - 1)), System.Math.E), System.Math.E)) +
                    (1 - P) * System.Math.Exp(B2 - m2 * System.Math.Log(System.Math.Log(System.Math.Abs(T / (T - 1)), System.Math.E), System.Math.E));


                // X1 keeps the start point for the whole run and is the base of the random
                // restart. X2 and Error2x hold the previous point for the secant, and the first
                // step subtracts the raw residual.
                double
                    X1 = ValoresIni,
                    X2 = ValoresIni,
                    XF = FReal(ValoresIni, B1, m1, B2, m2, P, (1 - 1 / T)),
                    Increm = XF;

                double Error2x = XF;
                double LimaProbable_0 = ValoresIni;
                // increm (lower case) is the best signed residual seen, separate from the step
                // Increm.
                double increm = XF;

                System.Diagnostics.Stopwatch sp = new System.Diagnostics.Stopwatch();
                sp.Start();
                //método de aproximacioens con secante y curvatura
                while (System.Math.Abs(XF) >= 0.000009)
                {
                    ValoresIni -= Increm;

                    // Restarts at |X1·RandomInt(80, 120)/100|, so repeated runs can differ.
                    if (ValoresIni < 0) ValoresIni = System.Math.Abs(X1 * (RandomNumbers.RandomInt(80, 120) / 100d));

                    XF = FReal(ValoresIni, B1, m1, B2, m2, P, (1 - 1 / T));

                    // Plain secant step. Equal consecutive residuals give NaN or infinity, which
                    // are replaced by a fixed 0.005.
                    Increm = XF * ((X2 - ValoresIni) / (Error2x - XF));
                    //Primera condición: Nan e infinito

                    if (double.IsNaN(Increm)) Increm = 0.005d;
                    if (double.IsInfinity(Increm)) Increm = 0.005d;
                    if (double.IsNaN(ValoresIni)) return 0;
                    if (double.IsInfinity(ValoresIni)) return 0;

                    //X de orden n-1
                    Error2x = XF;
                    // The previous point is updated on every step, even when the residual did not
                    // change.
                    X2 = ValoresIni;

                    //Cálculo de los errores
                    if (XF < increm)
                    {

                        increm = XF;
                        LimaProbable_0 = ValoresIni;
                    }

                    //Segunda condición: Tiempo máximo para hallar la secante
                    bool PendienteCero = sp.ElapsedMilliseconds > 50d * TimeMax;
                    // On timeout the best x is accepted only within 0.00004; otherwise the result
                    // is 0.
                    if (PendienteCero)
                    {
                        if (System.Math.Abs(increm) <= 0.00004)
                            return LimaProbable_0;

                        return 0;
                    }
                }
                // Reached when |XF| < 0.000009.
                return ValoresIni;
            }

            /// <summary>
            /// Uses the caller's tolerance FRef and a limit of TimeMax milliseconds, and a timeout
            /// returns 0. The random restart is based on the best x so far rather than the start
            /// point.
            /// </summary>
            public static double Secante_Frechet
            (double B1,
            double m1,
            double B2,
            double m2,
            double P,
            double T, double TimeMax, double FRef)
            {
                //ValoresIni = Valor Calculado

                double ValoresIni = P * System.Math.Exp(B1 - m1 * System.Math.Log(System.Math.Log(System.Math.Abs(T / (T - 1)), System.Math.E), System.Math.E)) +
                    (1 - P) * System.Math.Exp(B2 - m2 * System.Math.Log(System.Math.Log(System.Math.Abs(T / (T - 1)), System.Math.E), System.Math.E));


                double
                    X2 = ValoresIni,
                    XF = FReal(ValoresIni, B1, m1, B2, m2, P, (1 - 1 / T)),
                    Increm = XF;

                double Error2x = XF;
                double LimaProbable_0 = ValoresIni;
                // Corridax_2 plays the role that increm has in the first overload.
                double Corridax_2 = XF;
                System.Diagnostics.Stopwatch sp = new System.Diagnostics.Stopwatch();
                sp.Start();
                //método de aproximacioens con secante y curvatura
                while (System.Math.Abs(XF) >= FRef)
                {
                    ValoresIni -= Increm;

                    if (ValoresIni < 0)
                        ValoresIni = System.Math.Abs(LimaProbable_0 * (RandomNumbers.RandomInt(80, 120) / 100d));

                    XF = FReal(ValoresIni, B1, m1, B2, m2, P, (1 - 1 / T));

                    Increm = XF * ((X2 - ValoresIni) / (Error2x - XF));
                    //Primera condición: Nan e infinito

                    if (double.IsNaN(Increm)) Increm = 0.005d;
                    if (double.IsInfinity(Increm)) Increm = 0.005d;
                    if (double.IsNaN(ValoresIni)) return 0;
                    if (double.IsInfinity(ValoresIni)) return 0;

                    //X de orden n-1
                    Error2x = XF;
                    X2 = ValoresIni;

                    //Cálculo de los errores
                    if (XF < Corridax_2)
                    {

                        Corridax_2 = XF;
                        LimaProbable_0 = ValoresIni;
                    }

                    //Segunda condición: Tiempo máximo para hallar la secante
                    bool PendienteCero = sp.ElapsedMilliseconds > TimeMax;
                    if (PendienteCero)
                    {
                        return 0;
                    }
                }
                return ValoresIni;
            }
            #endregion

            #region Public Method

            /// <summary>
            /// Same rational approximation as in the other classes, with Abs in the first branch;
            /// Probabilidad = 4 gives about 0.6717.
            /// </summary>
            public static double GetAprox1(double Probabilidad)
            {
                double p = 1 / Probabilidad;

                if (1 / Probabilidad <= 0.5)
                {
                    p = 1 / Probabilidad;

                    double t = System.Math.Pow(System.Math.Abs(System.Math.Log(1 / System.Math.Pow(p, 2d))), 0.5);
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
            /// Mixture CDF at x, with weight p on the (B1, m1) component.
            /// </summary>
            public static double GetProb(double x, double B1, double m1,
            double B2, double m2, double p)
            {
                double TR1 = FuncionesDeDistribucion.DistFrechet(x, B1, m1);
                double TR2 = FuncionesDeDistribucion.DistFrechet(x, B2, m2);
                double Media = p * TR1 + (1 - p) * TR2;
                return Media;
            }

            /// <summary>
            /// Residual for the solvers, which pass TRef = 1 − 1/T, for example 0.9 for T = 10.
            /// </summary>
            public static double FReal(double x, double B1, double m1,
            double B2, double m2, double p, double TRef)
            {
                double TR1 = FuncionesDeDistribucion.DistFrechet(x, B1, m1);
                double TR2 = FuncionesDeDistribucion.DistFrechet(x, B2, m2);
                double ResReal = p * TR1 + (1 - p) * TR2 - TRef;
                return ResReal;
            }

            public static double GetDerivada(double Res, double B1, double m1, double B2, double m2, double p)
            {
                double PrimeraDis = System.Math.Exp(System.Math.Exp((Res - B1) / -m1));
                double SegundaDis = System.Math.Exp(System.Math.Exp((Res - B2) / -m2));
                double PrimeraE = System.Math.Exp((Res - B1) / -m1);
                double SegundaE = System.Math.Exp((Res - B2) / -m2);
                double ResultadoDerivada =
                PrimeraDis * (p / m1 * PrimeraE + (1 - p) / (m1 * m2) * SegundaDis * (m2 * PrimeraE + m1 * Res));
                return ResultadoDerivada;
            }

            /// <summary>
            /// Same Gumbel-form quantile Miu − Beta·ln|ln(RealP/(RealP − 1))| as in the other
            /// classes.
            /// </summary>
            public static double GetExtrapol(double RealP, double Miu, double Beta)
            {
                double Pre_Extrapolado = Miu -
                    Beta * System.Math.Log(System.Math.Abs(System.Math.Log(RealP / (RealP - 1), System.Math.E)), System.Math.E);
                return Pre_Extrapolado;
            }
            #endregion
        }
    }
}
