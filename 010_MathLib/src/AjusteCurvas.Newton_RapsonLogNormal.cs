/*
 * Solves for the x at which a mixture of two lognormal CDFs from
 * FuncionesDeDistribucion.DistLogNAcum, Alfa1·F1(x) + (1 − Alfa1)·F2(x), equals 1 − 1/T. Both
 * overloads build a start point from exp(Mi + z·Beta), with z taken from
 * Probablidad_Aproximation.GetAprox1(T) rather than this class's own copy. They then apply secant
 * steps to FReal, tracking the point with the smallest absolute residual against a stopwatch. A
 * non-finite x returns 0, and the two overloads handle a timeout differently.
 */
using System;

namespace MathLib
{
    public static partial class AjusteCurvas
    {
        public static class Newton_RapsonLogNormal
        {
            #region global variables

            /// <summary>
            /// Only bs, bt, bu and bv are read here, by GetAprox1.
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
            #region Newton-RapsonLogNormal

            public static double Newton_RapsonLN(double Mi_1,
              double Beta_1,
              double Mi_2,
              double Beta_2,
              double P1,
              double T,
              double TimeMax)
            {
                // FReal in this class takes the target probability, so T is converted once here; T
                // = 10 gives Tr = 0.9.
                double Tr = 1 - 1 / T;
                // With T = 10, z ≈ 1.2802, so each term is exp(Mi + 1.2802·Beta) weighted by P1.
                double ValoresIni = P1 * System.Math.Exp(Mi_1 + AjusteCurvas.Probablidad_Aproximation.GetAprox1(T) * Beta_1) +
                    (1 - P1) * System.Math.Exp(Mi_2 + AjusteCurvas.Probablidad_Aproximation.GetAprox1(T) * Beta_2);

                // The first step is sign(XF)·|XF|^0.25, which is larger than the residual when
                // |XF| < 1; XF = 0.0016 gives 0.2. If XF is exactly 0 this is NaN, but the loop
                // condition then fails and the NaN is never used.
                double
                    X2 = ValoresIni,
                    XF = FReal(ValoresIni, Mi_1, Beta_1, Mi_2, Beta_2, P1, Tr),
                    Increm = (XF / System.Math.Abs(XF)) * System.Math.Pow(System.Math.Abs(XF), 0.25);

                // Error and Corridax hold the best residual and its x, starting from the start
                // point.
                double Error = XF, Error2x = XF;
                double Corridax = ValoresIni;

                System.Diagnostics.Stopwatch SW = new System.Diagnostics.Stopwatch();

                //método de aproximacioens con secante y curvatura
                SW.Start();
                while (System.Math.Abs(XF) >= 0.00004)
                {

                    ValoresIni -= Increm;

                    XF = FReal(ValoresIni, Mi_1, Beta_1, Mi_2, Beta_2, P1, Tr);

                    // Plain secant step with no extra scaling. A NaN or infinity from equal
                    // residuals falls back to a fixed 0.0005.
                    Increm = XF * ((X2 - ValoresIni) / (Error2x - XF));

                    //Primera condición: Nan e infinito
                    if (double.IsNaN(Increm)) Increm = 0.0005;
                    if (double.IsInfinity(Increm)) Increm = 0.0005;
                    if (double.IsNaN(Increm)) Increm = 0.0005;
                    if (double.IsInfinity(Increm)) Increm = 0.0005;
                    if (double.IsNaN(ValoresIni)) return 0;
                    if (double.IsInfinity(ValoresIni)) return 0;

                    //X de orden n-1
                    if (Error2x != XF)
                    {
                        // The previous point is replaced only when the residual changed, so the
                        // next secant denominator is not built from two equal residuals.
                        Error2x = XF;
                        X2 = ValoresIni;
                    }

                    //Cálculo de los errores
                    if (System.Math.Abs(XF) < System.Math.Abs(Error))
                    {
                        // The best point is chosen by absolute residual, not by signed value.
                        Error = XF;
                        Corridax = ValoresIni;
                    }

                    //Segunda condición: Tiempo máximo para hallar la secante
                    bool PendienteCero = SW.ElapsedMilliseconds > 50d * TimeMax;
                    // The time limit is 50·TimeMax milliseconds. On timeout the best x is accepted
                    // if its residual is within 0.00009; otherwise the result is 0.
                    if (PendienteCero)
                    {
                        if (System.Math.Abs(Error) <= 0.00009)
                            return Corridax;

                        return 0;
                    }
                }
                // Reached when |XF| < 0.00004.
                return ValoresIni;
            }

            /// <summary>
            /// Same search with the caller's tolerance FRef and a limit of TimeMax milliseconds. It
            /// adds a guard that moves a negative x to 0.5% above the best x.
            /// </summary>
            public static double Newton_RapsonLN(double Mi_1,
              double Beta_1,
              double Mi_2,
              double Beta_2,
              double P1,
              double T,
              double TimeMax, double FRef)
            {

                double Tr = 1 - 1 / T;
                double ValoresIni = P1 * System.Math.Exp(Mi_1 + AjusteCurvas.Probablidad_Aproximation.GetAprox1(T) * Beta_1) +
                    (1 - P1) * System.Math.Exp(Mi_2 + AjusteCurvas.Probablidad_Aproximation.GetAprox1(T) * Beta_2);

                double
                    X2 = ValoresIni,
                    XF = FReal(ValoresIni, Mi_1, Beta_1, Mi_2, Beta_2, P1, Tr),
                    Increm = (XF / System.Math.Abs(XF)) * System.Math.Pow(System.Math.Abs(XF), 0.25);

                double Error = XF, Error2x = XF;
                double Corridax = ValoresIni;

                System.Diagnostics.Stopwatch SW = new System.Diagnostics.Stopwatch();

                //método de aproximacioens con secante y curvatura
                SW.Start();
                while (System.Math.Abs(XF) >= FRef)
                {

                    ValoresIni -= Increm;

                    //Si XO < 0 se toma el mejor valor hallado
                    if (ValoresIni < 0) ValoresIni = Corridax * (1.005);

                    //Se calcula el valor de fobjetivo,
                    XF = FReal(ValoresIni, Mi_1, Beta_1, Mi_2, Beta_2, P1, Tr);

                    Increm = XF * ((X2 - ValoresIni) / (Error2x - XF));

                    //Primera condición: Nan e infinito
                    if (double.IsNaN(Increm)) Increm = 0.0005;
                    if (double.IsInfinity(Increm)) Increm = 0.0005;
                    if (double.IsNaN(Increm)) Increm = 0.0005;
                    if (double.IsInfinity(Increm)) Increm = 0.0005;
                    if (double.IsNaN(ValoresIni)) return 0;
                    if (double.IsInfinity(ValoresIni)) return 0;

                    //X de orden n-1
                    if (Error2x != XF)
                    {
                        Error2x = XF;
                        X2 = ValoresIni;
                    }


                    //Cálculo de los errores
                    if (System.Math.Abs(XF) < System.Math.Abs(Error))
                    {
                        Error = XF;
                        Corridax = ValoresIni;
                    }

                    //Segunda condición: Tiempo máximo para hallar la secante
                    bool PendienteCero = SW.ElapsedMilliseconds > TimeMax;
                    if (PendienteCero)
                    {
                        // A timeout here returns the fixed value 1.1111111111111 rather than 0, so
                        // it differs from the 0 returned for a non-finite x.
                        return 1.1111111111111;
                    }
                }
                return ValoresIni;
            }
            #endregion

            #region Public Method

            /// <summary>
            /// Same rational approximation and branch split at Probabilidad = 2 as elsewhere. The
            /// solvers above call the Probablidad_Aproximation version instead, which has no Abs in
            /// its first branch.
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
            /// Mixture CDF at Ex: Alfa1 weights the first lognormal component and 1 − Alfa1 the
            /// second.
            /// </summary>
            public static double GetProb(double Ex, double Miu_1,
            double OMc_1,
            double Miu_2,
            double OMc_2,
            double Alfa1)
            {
                double TR1 = FuncionesDeDistribucion.DistLogNAcum(Ex, Miu_1, OMc_1);
                double TR2 = FuncionesDeDistribucion.DistLogNAcum(Ex, Miu_2, OMc_2);
                double Media = Alfa1 * TR1 + (1 - Alfa1) * TR2;
                return Media;
            }

            /// <summary>
            /// Residual for the solvers; it is zero where the mixture CDF equals TRef.
            /// </summary>
            public static double FReal(double Ex, double Miu_1,
            double OMc_1,
            double Miu_2,
            double OMc_2,
            double Alfa1,
            double TRef)
            {
                double TR1 = FuncionesDeDistribucion.DistLogNAcum(Ex, Miu_1, OMc_1);
                double TR2 = FuncionesDeDistribucion.DistLogNAcum(Ex, Miu_2, OMc_2);
                double ResReal = Alfa1 * TR1 + (1 - Alfa1) * TR2 - TRef;
                return ResReal;
            }

            public static double GetDerivada(double Ex, double Miu_1,
            double OMc_1,
            double Miu_2,
            double OMc_2,
            double Alfa1)
            {
                double resultDx = 0;
                return resultDx;
            }

            /// <summary>
            /// Same Miu − Beta·ln|ln(RealP/(RealP − 1))| expression as the Gumbel class; RealP = 10
            /// gives Miu + 2.2504·Beta.
            /// </summary>
            public static double GetExtrapol(double RealP, double Miu, double Beta)
            {
                double Pre_Extrapolado = Miu -
                    Beta * System.Math.Log(System.Math.Abs(System.Math.Log(RealP / (RealP - 1), System.Math.E)), System.Math.E);
                double returndx = Pre_Extrapolado;
                return returndx;
            }

            #endregion

        }
    }
}
