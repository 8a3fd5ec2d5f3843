/*
 * Finds the x at which a two-component Gumbel mixture, P1·F1(x) + (1 − P1)·F2(x) with Fi(x) =
 * exp(−exp(−(x − Mi)/Beta)), reaches the probability 1 − 1/T. Both solver overloads start from the
 * P1-weighted mix of the two single-Gumbel quantiles. They then take secant steps on the residual
 * from FReal, keeping the best point seen and watching a stopwatch. Failure is reported as 0,
 * whether it comes from a non-finite iterate or a timeout without a good enough residual. The
 * probability, derivative and extrapolation helpers evaluate the same formulas and hold no state.
 */
using System;

namespace MathLib
{
    public static partial class AjusteCurvas
    {
        public static class Newton_RapsonDGumbel
        {

            #region global variables

            /// <summary>
            /// Coefficients for the rational approximation in GetAprox1, which reads only bs, bt,
            /// bu and bv.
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

            #region Newton_Rapson Gumbel

            /// <summary>
            /// Uses the fixed tolerance 0.000009 and a time limit of 2·TimeMax milliseconds. A
            /// result of 0 means no root was accepted.
            /// </summary>
            public static double Newton_RapsonDGumbe
            (double Mi_1,
            double Beta_1,
            double Mi_2,
            double Beta_2,
            double P1,
            double T,
            double TimeMax)
            {
                double TimeMax_2 = TimeMax;
                // The start point weights each component's Gumbel quantile Mi −
                // Beta·ln|ln|T/(T−1)|| by P1. For T = 10, ln(10/9) = 0.10536 and ln 0.10536 =
                // −2.2504. So Mi_1 = 50, Beta_1 = 10, Mi_2 = 80, Beta_2 = 20 and P1 = 0.5 give
                // 0.5·72.50 + 0.5·125.01 = 98.76.
                double ValoresIni = P1 * (Mi_1 - Beta_1 * System.Math.Log(System.Math.Abs(System.Math.Log(System.Math.Abs(T / (T - 1)), 2.718281828459045)), 2.718281828459045)) +
                    (1 - P1) * (Mi_2 - Beta_2 * System.Math.Log(System.Math.Abs(System.Math.Log(System.Math.Abs(T / (T - 1)), 2.718281828459045)), 2.718281828459045));

                double Fx0 = FReal(ValoresIni, Mi_1, Beta_1, Mi_2, Beta_2, P1, T);
                // Error is the step subtracted from x. Error2x and X2 keep the previous residual
                // and x for the secant slope. Because both start equal to the current point, the
                // first step is just the raw residual.
                double Error = Fx0, Error2x = Fx0;
                double X2 = ValoresIni;
                // LimaProbable_0 and corridax2 hold the x with the smallest signed residual so
                // far, for use when the clock runs out.
                double LimaProbable_0 = ValoresIni;
                double corridax2 = Fx0;
                
                System.Diagnostics.Stopwatch SW = new System.Diagnostics.Stopwatch();
                SW.Start();
                //Newton_Rapson
                while (System.Math.Abs(Fx0) >= 0.000009)
                {
                    // A negative x is replaced by the best x times RandomInt(80, 120)/100, so
                    // repeated runs can follow different paths.
                    ValoresIni -= Error;
                    //Si XO < 0 entonces hallamos un random > 0
                    if (ValoresIni < 0) ValoresIni = System.Math.Abs(LimaProbable_0 * (RandomNumbers.RandomInt(80, 120) / 100d));
                    //calculo de fobj = Fx0
                    Fx0 = FReal(ValoresIni, Mi_1, Beta_1, Mi_2, Beta_2, P1, T);
                    //se calcula el error
                    Error = 1.05d * (Fx0 * ((X2 - ValoresIni) / (Error2x - Fx0)));
                    // The step just computed is 1.05·Fx·(X2 − x)/(Error2x − Fx). When two
                    // consecutive residuals are equal it becomes NaN or infinite, and the checks
                    // below replace it with 3·Fx0.
                    X2 = ValoresIni;
                    Error2x = Fx0;
                    if (Fx0 < corridax2)
                    {
                        corridax2 = Fx0;
                        LimaProbable_0 = ValoresIni;
                    }
                    //Primera condicion: tiempo máximo
                    bool pendiente_cero = SW.ElapsedMilliseconds > 2 * TimeMax_2;
                    // On timeout, the best x is returned only if its residual is within 0.00004 in
                    // absolute value; otherwise the result is 0.
                    if (pendiente_cero)
                        return System.Math.Abs(corridax2) <= 0.00004 ? LimaProbable_0 : 0;

                 
                    //Segunda condicion: cuando fx es muy pequeño como para ser utilizado en la ecuación
                    if (double.IsNaN(Error)) Error = 3d * Fx0;// increment
                    if (double.IsInfinity(Error)) Error = 3d * Fx0;
                    //Tercera condicion. Division entre cero
                    if (double.IsNaN(ValoresIni))
                    {
                        return 0;
                    }
                    if (double.IsInfinity(ValoresIni))
                        return 0;
                }
                // Reached only when |Fx0| < 0.000009.
                return ValoresIni;
            }

            /// <summary>
            /// Same search with the caller's tolerance FRef and a limit of TimeMax milliseconds,
            /// not doubled. Here a timeout always returns 0.
            /// </summary>
            public static double Newton_RapsonDGumbe(double Mi_1,
            double Beta_1,
            double Mi_2,
            double Beta_2,
            double P1,
            double T,
            double TimeMax, double FRef)
            {
                double TimeMax_2 = TimeMax;
                double ValoresIni = P1 * (Mi_1 - Beta_1 * System.Math.Log(System.Math.Abs(System.Math.Log(System.Math.Abs(T / (T - 1)), 2.718281828459045)), 2.718281828459045)) +
                    (1 - P1) * (Mi_2 - Beta_2 * System.Math.Log(System.Math.Abs(System.Math.Log(System.Math.Abs(T / (T - 1)), 2.718281828459045)), 2.718281828459045));

                double Fx0 = FReal(ValoresIni, Mi_1, Beta_1, Mi_2, Beta_2, P1, T);
                double Error = Fx0;
                double LimaProbable_0 = ValoresIni;
                double corridax2 = Fx0;
                System.Diagnostics.Stopwatch SW = new System.Diagnostics.Stopwatch();
                SW.Start();
                double Tiempo_Inicio = SW.Elapsed.TotalMilliseconds;
                double LimaProbable_2 = ValoresIni;
                double Corridax_2 = Fx0;
                //Newton_Rapson
                while (System.Math.Abs(Fx0) >= FRef)
                {
                    // Unlike the first overload, the restart after a negative x is deterministic:
                    // 0.5% above the best x so far.
                    ValoresIni -= Error;
                    //Si XO < 0 se toma el mejor valor hallado
                    if (ValoresIni < 0) ValoresIni = LimaProbable_0 * (1.005);
                    //calculo de fobj = Fx0
                    Fx0 = FReal(ValoresIni, Mi_1, Beta_1, Mi_2, Beta_2, P1, T);
                    //se calcula el error
                    Error = 1.05d * (Fx0 * ((LimaProbable_2 - ValoresIni) / (Corridax_2 - Fx0)));
                    LimaProbable_2 = ValoresIni;
                    Corridax_2 = Fx0;
                    if (Fx0 < corridax2)
                    {
                        corridax2 = Fx0;
                        LimaProbable_0 = ValoresIni;
                    }
                    var W = SW.Elapsed.TotalMilliseconds - Tiempo_Inicio;
                    bool pendiente_cero = W > TimeMax_2;
                    if (pendiente_cero) return 0;

                    //Segunda condicion: cuando fx es muy pequeño como para ser utilizado en la ecuación
                    if (double.IsNaN(Error)) Error = 3d * Fx0;// increment
                    if (double.IsInfinity(Error)) Error = 3d * Fx0;
                    //Tercera condicion. Division entre cero
                    if (double.IsNaN(ValoresIni)) return 0;
                    if (double.IsInfinity(ValoresIni)) return 0;
                }
                return ValoresIni;
            }
            #endregion

            #region Public Method

            /// <summary>
            /// Rational approximation in t = sqrt(|ln(1/p²)|). Probabilidad = 4 gives p = 0.25, t =
            /// 1.6651 and Xt ≈ 0.6717, while Probabilidad = 2 gives about 0.
            /// </summary>
            public static double GetAprox1(double Probabilidad)
            {
                double p = 1 / Probabilidad;

                // The branch splits at Probabilidad = 2. Between 1 and 2, p becomes 1 −
                // 1/Probabilidad and the result is negated, so 1.25 gives p = 0.2 and about
                // −0.839. Probabilidad = 1 makes p = 0 and the result NaN.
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

            public static double GumbelProb(double Ex, double Mi_1, double Beta_1, double Mi_2, double Beta_2, double P1)
            {
                double UnPrimeraDist = System.Math.Exp(-System.Math.Exp(-(Ex - Mi_1) / Beta_1));
                double UnaSegundaDist = System.Math.Exp(-System.Math.Exp(-(Ex - Mi_2) / Beta_2));
                double UnaDistMix = P1 * UnPrimeraDist + (1 - P1) * UnaSegundaDist;
                return UnaDistMix;
            }

            public static double FReal(double Ex, double Mi_1, double Beta_1, double Mi_2, double Beta_2, double P1, double T)
            {
                // FReal takes the return period T, not a probability. T = 10 gives the target Z1 =
                // 0.9, and a root of this residual is the T-year value.
                double Z1 = 1 - 1 / T;
                double UnPrimeraDist = System.Math.Exp(-System.Math.Exp(-(Ex - Mi_1) / Beta_1));
                double UnaSegundaDist = System.Math.Exp(-System.Math.Exp(-(Ex - Mi_2) / Beta_2));
                double UnaDistMix = P1 * UnPrimeraDist + (1 - P1) * UnaSegundaDist - Z1;
                return UnaDistMix;
            }

            /// <summary>
            /// The two negations (FirstE = −e and VAE1 = −1/Beta) cancel. The result is
            /// P1·F1·e1/Beta_1 + (1 − P1)·F2·e2/Beta_2 with ei = exp(−(x − Mi)/Beta_i).
            /// </summary>
            public static double GetDerivada(double Ex, double Mi_1, double Beta_1, double Mi_2, double Beta_2, double P1)
            {
                double FirstDist = System.Math.Exp(-(System.Math.Exp(-(Ex - Mi_1) / Beta_1)));
                double SegunnDist = System.Math.Exp(-(System.Math.Exp(-(Ex - Mi_2) / Beta_2)));
                double FirstE = -(System.Math.Exp(-(Ex - Mi_1) / Beta_1));
                double SegunndE = -(System.Math.Exp(-(Ex - Mi_2) / Beta_2));
                double VAE1 = 1 / (-Beta_1);
                double VAE2 = 1 / (-Beta_2);

                double VFE2 = P1 * FirstDist * FirstE * VAE1 + (1 - P1) * (SegunnDist * SegunndE * VAE2);
                return VFE2;
            }

            /// <summary>
            /// Single-component Gumbel quantile for return period RealP, the same expression used
            /// for each term of the solvers' start point. RealP = 10 gives Miu + 2.2504·Beta.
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
