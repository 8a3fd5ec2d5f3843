/*
 * Computes probability densities and cumulative probabilities for Student t, normal, exponential,
 * gamma, Gumbel, lognormal and Fréchet forms, plus a gamma-function approximation and
 * normal-quantile approximations. Most cumulative methods sum a density method of this class with
 * a fixed-count Riemann sum, so each call costs hundreds to thousands of density evaluations and
 * its accuracy depends on that count. The gamma densities divide by Estadistica.gamma, while the
 * Student t density uses FGamma. The nested Probablidad_Aproximation class converts between a
 * return period and a standard normal variate. All methods are static and share no state.
 */
using System;
using System.Collections.Generic;

namespace MathLib
{
    public static class FuncionesDeDistribucion
    {
        /// <summary>
        /// Distribución T-Student con "b" grados de libertad.
        /// </summary>
        /// <param name="a">Valor de la variable Aleatoria.</param>
        /// <param name="b">Grados de Libertad.</param>
        /// <param name="c">Si = true, integra la densidad entre "-a" y "a"; si = false, devuelve la densidad en "a".</param>
        public static double TStudentUnaColaIzq(double a, double b, Boolean c)
        {
            double r = 0;
            // With c false, the density at a is returned directly and no integration runs.
            if (c == false) { r = Probabilidad(a, b); return r; }

                // The step is a/100000, so the loop takes about 200000 steps across [-a, a]; for a
                // ≤ 0 the step is not positive, the loop is skipped, and the result is 0.
                double i = a / 100000;
               
                for (double j = -a; i > 0 && j <= a; j = j + i)
                {
                    r = r + Probabilidad(j, b) * i;
                }
                return r;
           
        }
        public static double TStudentUnaColaDer(double a, double b)
        {
            // This is one minus the mass between -a and a from TStudentUnaColaIzq, so it covers
            // both tails together.
            return 1 - TStudentUnaColaIzq(a, b, true); 
        }
        public static double TStudentDobleCola(double a, double b) 
        {
            // Doubles the two-tail mass from TStudentUnaColaDer.
            return 2 * TStudentUnaColaDer(a, b);
        }
        
        private static double Probabilidad(double a, double b) 
        {
            // Student t density with b degrees of freedom: Γ((b+1)/2) / (√(bπ)·Γ(b/2)) · (1 +
            // a²/b)^(-(b+1)/2), with both gamma values taken from FGamma.
            return((FGamma((b + 1) / 2)) / (Math.Pow(b * Math.PI, 0.5)*FGamma(b/2))*Math.Pow(1 + Math.Pow(a,2) / b, -(b + 1) / 2));
        }



        /// <summary>
        /// Distribución Normal
        /// calcula una distribución normal siendo x = valor de la variable aleatoria; m= media de la 
        /// distribución y s = la desviación estándar de la distribución
        /// </summary>
        public static double DistNormal(double x, double m, double s)
        {
            double d = Math.Pow((x - m) / s, 2);
            double E = Math.Exp(-0.5 * d);
            double P = 1 / (s * Math.Sqrt(2 * Math.PI));
            // Only the exponential kernel is returned, without the 1/(s√2π) factor;
            // DistNormalAcumulada applies that factor after summing.
            return E;
        }

        /// <summary>
        /// Distribución exponencial de 1 parámetro
        /// </summary>
        public static double DistExpo1p(double a, double b)
        {
            // Equals 1 − e^(−a·b); for example a = 2, b = 0.5 gives 1 − e^(−1) ≈ 0.632.
            double f = 1 - Math.Exp(a * ((-1) * b));
            return f;
        } 
        /// <summary>
        /// Distribución exponencial acumulada
        /// </summary>
        public static double DistExpAcumulada(double a, double b, double c)
        {
            double d = 0;
            double s = 0;
            double h = a / (100);
            d = h;
            while (h > 0 && d <= a)
            {
                s = s + DistExpo2p(d, b, c) * h;
                d = d + h;
            }
            // The result is 1 − e^(−(a−b)/c), taken in closed form from DistExpo2p, not from the
            // sum s.
            double r = 1 - DistExpo2p(a, b, c);
            return r;
        }
        /// <summary>
        /// Distribución Exponencial de 2 Parámetros
        /// </summary>
        public static double DistExpo2p(double a, double b, double c)
        {
            double f = Math.Exp((-1) * (a - b) / (c));
            return f;
        }

        /// <summary>
        /// Distribución Normal Acumulada
        /// </summary>
        public static double DistNormalAcumulada(double a, double b, double c)
        {
            double d = 0;
            double s = 0;
            // Steps of 2a/5000 cover [-a, a] in about 5000 strips; for a ≤ 0 the loop is skipped
            // and the result is 0.
            double h = 2 * a / (5000);
            d = (-1) * a;
            while (h > 0 && d <= a)
            {
                s = s + DistNormal(d, b, c) * h; 
                d = d + h;
            }
            // Applies the normalisation DistNormal leaves out, so the result is the probability
            // that a normal variable with mean b and deviation c lies in [-a, a]; with a = 1.96, b
            // = 0, c = 1 it is about 0.95.
            double r = (1 / (c * Math.Sqrt(2 * Math.PI))) * s;
            return r;
        }
        /// <summary>
        /// Distribución Gumbel
        /// </summary>
        public static double DistGumbel(double a, double b, double c)
        {
            // Gumbel cumulative value with location b and scale c; at a = b it is e^(−1) ≈ 0.368.
            double r = Math.Exp((-1) * Math.Exp((-1) * (a - b) / c));
            return r;
        }
        /// <summary>
        /// Distribución Gamma Acumulada
        /// </summary>
        public static double DistGammaAcumulada(double a, double b, double c)
        {
            double d = 0;
            double s = 0;
            // Sums DistGamma from a/750 up to a in about 750 steps; the sum starts one step above
            // zero, and a ≤ 0 returns 0.
            double h = a / 750;
            d = h;
            while (h > 0 && d <= a)
            {
                s = s + DistGamma(d, b, c) * h;
                d = d + h;
            }
            return s;
        }
        public static double DistGamma(double a, double b, double c)
        {
            // Computes a^(c−1)·e^(−a/b) / (b^c·Estadistica.gamma(c)), a density with scale b and
            // shape c.
            double r = (Math.Pow(a, c - 1) * Math.Exp((-a) / b) / (Math.Pow(b, c) * Estadistica.gamma(c)));
            return r;
        }
        public static double DistGamma(double a, double b, double c, double d)
        {
            double r = (Math.Pow(-Math.Abs(a - d), c - 1) * Math.Exp((-1) * Math.Abs(a - d) / b) / (Math.Pow(b, c) * Estadistica.gamma(c)));
            return r;
        }
        /// <summary>
        /// Distribución Gumbel Acumulada
        /// </summary>
        public static double DistGumbAcumulada(double a, double b, double c)
        {
            double d = 0;
            double s = 0;
            // Sums DistGumbel over (0, a] in about 200 steps of a/200.
            double h = a / 200;
            d = h;
            while (d <= a)
            {
                s = s + DistGumbel(d, b, c) * h;
                d = d + h;
            }
            return s;
        }
        /// <summary>
        /// Distribución Gamma acumulada de 3 parámetros (m = parámetro de posición)
        /// </summary>
        public static double DistGammaAcumulada(double x, double b, double a, double m)
        {
            // Below the location m a tiny positive constant is returned instead of 0.
            if (x < m) { return .00000000000001; }
            
                double r, s;
                double t;
                double f;
                s = 0;
                f = 0;
                // The range (m, x] is split into 4000 steps; arguments are passed on as
                // DistGamma2(s, scale b, shape a, location m), and x = m yields 0.
                t = (x - m) / (4000);
                s = m+t;
                while (t > 0 && s <= x)
                {
                    f = f + DistGamma2(s, b, a, m) * t;
                    s = s + t;
                }
                r = (f);
                return r;
            
        }

        public static double DistGamma2(double a, double b, double c, double d)
        {
            // Shifted gamma density ((a−d)/b)^(c−1)·e^(−(a−d)/b) / (b·Γ(|c|)), with d as location,
            // b as scale and c as shape.
            double r = (1 / (b * Estadistica.gamma(Math.Abs(c)))) * (Math.Pow((a - d) / b, c - 1));
            r = r * Math.Exp((-1) * (a - d) / b);
            return r;
        }
        
        public static double DistExpAcumulada(double a, double b)
        {
            double c = 0;
            double d = 0;
            // Sums DistExpo1p over (0, a] in about 1000 steps of a/1000.
            double f = a / (1000);
            c = f;
            while (c <= a)
            {
                d = d + DistExpo1p(c, b) * f;
                c = c + f;
            }
            return d;
        }
        /// <summary>
        /// Distribución Log Normal
        /// </summary>
        public static double DistLogN(double a, double b, double c)
        {
            // Lognormal density with log-mean b and log-deviation c; a must be positive for the
            // logarithm and the 1/a factor.
            double d = Math.Pow(((Math.Log(a, Math.E) - b) / c), 2);
            
            double E = Math.Exp(-0.5 * d);
            double P = 1 / (a * c * Math.Pow(2 * Math.PI, 0.5));
            return E * P;
        }

        //Distribución log normal 2 parámetros acumulativa
        /// <summary>
        /// Distribución Lognormal acumulada
        /// </summary>
        public static double DistLogNAcum(double a, double b, double c)
        {
            // Starting just above zero keeps DistLogN away from Log(0) and division by zero.
            double x = 0.000000001;
            double s = 0;
            double h = a / (4000);
            // The small tolerance on the upper bound keeps the last step at a from being lost to
            // rounding after 4000 additions of h.
            while (h > 0 && x <= a+.000000001)
            {
                s = s + DistLogN(x, b, c) * h;
                x = x + h;
            }
            return s;
        }

        public static double DistLogN3p(double a, double b, double c, double d)
        {
            // Same as DistLogN but shifted by location d, so the variable is measured from d.
            double p = Math.Pow(Math.Abs( (Math.Log(Math.Abs(a-d)) - b) / c),2);

            double E = Math.Exp(-0.5 * p);
            double P = 1 / ((a-d) * c * Math.Pow(2 * Math.PI, 0.5));
            return E * P;
        }

        //Distribución log normal 3 parámetros acumulativa
        public static double DistLogNormalAcum3p(double a, double b, double c, double d)
        {
            double x = 0.000000001;
            double s = 0;
            // The step is a/5000 rather than (a−d)/5000, so the step count is (a−d)/h; with a = 10
            // and d = 5 it is about 2500 steps of 0.002, starting just above d.
            double h = a / 5000;
            x = d + 0.000000001;
            while (h > 0 && x <= a )
            {
                s = s + DistLogN3p(x, b, c, d) * h;
                x = x + h;
            }
            return s;
        }

        //Distribución log normal 3 parámetros acumulativa
        public static double DistLogNormalAcum3pMV(double a, double b, double c, double d)
        {
            double x = 0.0001;
            double s = 0;
            // Sums DistLogN3p from a/500 up to a in about 500 steps, starting at the first step
            // rather than at d.
            double h = a /500;
            x = h;
            while (x <= a)
            {
                s = s + DistLogN3p(x, b,c,d) * h;
                x = x + h;
            }
            return s;
        }

        //Distribución doble gumbel
        public static double DobleGumbelProb(double x, double a, double b, double c, double d, double p)
        {
            double r, s;
            r = Math.Exp((-1) * Math.Exp((-1) * (x - a) / b));
            s = Math.Exp((-1) * Math.Exp((-1) * (x - c) / d));
            // Weighted mix of two Gumbel cumulative values, with weight p on the (a, b) component
            // and 1 − p on the (c, d) component.
            return p * r + (1 - p) * s;
        }

        public static double DistGumb(double x, double a, double b)
        { 
            return Math.Exp((-1) * Math.Exp((-1) * (x - a) / b));
        }

        public static double DistFrechet(double x, double a, double b)
        {
            // Gumbel cumulative form applied to ln x, with a and b acting on the log scale.
            return Math.Exp((-1) * Math.Exp((-1) * (Math.Log(x) - a) / b));
        }

        /// <summary>
        /// Distribución Gumbel Acumulada
        /// </summary>
        public static double DistGumbelAcumulada(double a, double b, double c)
        {
            // DistGumb is already the cumulative function.
            return DistGumb(a, b, c);
        }

        public static List<double> DoubleDistNormal(double[] x, double m, double s)
        {
            List<double> v= new List<double>();
            foreach (double d in x) 
            {
                // Each output element is DistNormalAcumulada of the matching input, in the same
                // order; an empty array yields an empty list.
                v.Add(DistNormalAcumulada(d, m, s));
            }
            return v;
        }

        //Función gamma

        public static double FGamma(double x)
        {
            double y = 0;
            double Gamma = 0;

            // The non-integer branch lowers x by one and uses Stirling's form √(2πx)·(x/e)^x for
            // x!, which equals Γ of the original argument, scaled by a fixed correction factor.
            if (Estadistica.IsDecimal(x))
            {
                x = x - 1;

                if (x < 25)
                {
                    Gamma = 9.658E-07 * Math.Pow(x, 6) - 4.6116E-05 * Math.Pow(x, 5) + 0.0008827369 * Math.Pow(x, 4) - 0.0086611933 * Math.Pow(x, 3) + 0.0462074362 * Math.Pow(x, 2) - 0.1309105001 * x + 1.1767267378;
                }
                else
                {
                    Gamma = -0.000000000000297 * Math.Pow(x, 5) + 0.000000000169698 * Math.Pow(x, 4) - 0.0000000383358 * Math.Pow(x, 3) + 0.000004339164012 * Math.Pow(x, 2) - 0.0002571128798839 * x + 1.1384204868;
                }

                y = Math.Pow(2 * Math.PI * x, 0.5) * (Math.Pow((x / Math.E), x)) * 1.00287757;
            }
            else
            {
                // Integer branch multiplies (x-1)(x-2)…1; x = 5 gives 4·3·2 = 24, x = 1 gives 1.
                y = Math.Max(x - 1, 1);
                x = x - 2;

                while (x > 0)
                {
                    y = y * x;
                    x--;

                }
            }
            return y;
        }

        //Gumbel 2p
        public static double Gumbel2p(double Q, double Qprom, double Qdad)
        {
            double Pr = 0;
            // Location and scale are derived from the mean Qprom and the deviation Qdad; with
            // Qprom = 100 and Qdad = 20, lambda = 91 and kapa = 15.6.
            double lambda = Qprom - (0.45 * Qdad);
            double kapa = 0.78 * Qdad;
            // The exponent has +(Q − lambda)/kapa, so the result falls as Q rises; Q = lambda
            // gives e^(−1) ≈ 0.368.
            Pr = Math.Pow(Math.E, -Math.Pow(Math.E, (Q - lambda) / kapa));
            return Pr;
        }

        /// <summary>
        /// Clase para encontrar probabilidad dado un tiempo de retorno, utilizando funcion probabilidad
        /// </summary>
        public static class Probablidad_Aproximation
        {
            /// <summary>
            /// Coefficients of the shorter rational approximation used by GetAprox1 and GetProb.
            /// </summary>
            public const double TailOffset = 2.30753;
            public const double TailLinear = 0.27061;
            public const double TailQuadratic = 0.99229;
            public const double TailCubic = 0.04481;

            /// <summary>
            /// Coefficients of the longer rational approximation used by GetAprox2.
            /// </summary>
            public const double NumeratorOffset = 2.515517;
            public const double NumeratorLinear = 0.802853;
            public const double NumeratorQuadratic = 0.010328;
            public const double DenominatorLinear = 1.432788;
            public const double DenominatorQuadratic = 0.189269;
            public const double DenominatorCubic = 0.001308;

            public static double GetAprox1(double m)
            {
                double Prob = 1 / m;

                double x, r;
                // For m ≥ 2 the upper-tail probability 1/m is used directly; for m < 2 the
                // complementary probability is used and the variate is negated, so it comes out
                // negative.
                if (1 / m <= 0.5)
                {
                    Prob = 1 / m;
                    x = Math.Pow(Math.Log(1 / Math.Pow(Prob, 2), Math.E), 0.5);
                    r = x - (TailOffset + TailLinear * x) / (1 + TailQuadratic * x + TailCubic * Math.Pow(x, 2));
                }
                else
                {
                    Prob = 1 - 1 / m;
                    x = Math.Pow(Math.Log(1 / Math.Pow(Prob, 2), Math.E), 0.5);
                    r = x - (TailOffset + TailLinear * x) / (1 + TailQuadratic * x + TailCubic * Math.Pow(x, 2));
                    r = -r;
                }

                return r;
            }

            public static double GetAprox2(double m)
            {
                double Prob = 1 / m;

                double x, r;
                if (1 / m <= 0.5)
                {
                    Prob = 1 / m;
                    x = Math.Pow(Math.Log(1 / Math.Pow(Prob, 2), Math.E), 0.5);
                    // Worked case m = 100: p = 0.01, x = √ln(10⁴) ≈ 3.035, numerator ≈ 5.047,
                    // denominator ≈ 7.128, and r ≈ 2.327, the standard normal value exceeded with
                    // probability 0.01.
                    r = x - (NumeratorOffset + NumeratorLinear * x + NumeratorQuadratic * x * x) / (1 + DenominatorLinear * x + DenominatorQuadratic * x * x + DenominatorCubic * x * x * x);
                }
                else
                {
                    Prob = 1 - 1 / m;
                    x = Math.Pow(Math.Log(1 / Math.Pow(Prob, 2), Math.E), 0.5);
                    r = x - (NumeratorOffset + NumeratorLinear * x + NumeratorQuadratic * x * x) / (1 + DenominatorLinear * x + DenominatorQuadratic * x * x + DenominatorCubic * x * x * x);
                    r = -r;
                }

                return r;
            }

            /// <summary>
            /// m is a target standard normal variate and s a starting return period; Prob is
            /// adjusted until the approximated variate lies within 0.0001 of m.
            /// </summary>
            public static double GetProb(double m, double s)
            {
                double diferencia;
                double Prob = 1 / s;

                double x;
                double r;
                if (1 / s <= 0.5)
                {
                    Prob = 1 / s;
                    x = Math.Pow(Math.Log(1 / Math.Pow(Prob, 2), Math.E), 0.5);
                    r = x - (TailOffset + TailLinear * x) / (1 + TailQuadratic * x + TailCubic * Math.Pow(x, 2));

                    diferencia = m - r;
                    while (Math.Abs(diferencia) > 0.0001)
                    {
                        // Each step scales Prob by 0.75 when the target lies above the current
                        // variate and by 1.25 when it lies below, since a smaller tail probability
                        // gives a larger variate.
                        Prob -= (diferencia / Math.Abs(diferencia) * (0.25 * Prob));
                        x = Math.Pow(Math.Log(1 / Math.Pow(Prob, 2), Math.E), 0.5);
                        r = x - (TailOffset + TailLinear * x) / (1 + TailQuadratic * x + TailCubic * Math.Pow(x, 2));

                        diferencia = m - r;
                    }
                    // This branch returns the non-exceedance probability, 1 minus the tail found;
                    // the other branch returns Prob directly.
                    Prob = 1 - Prob;
                }
                else
                {
                    Prob = 1 - 1 / s;
                    x = Math.Pow(Math.Log(1 / Math.Pow(Prob, 2), Math.E), 0.5);
                    r = x - (TailOffset + TailLinear * x) / (1 + TailQuadratic * x + TailCubic * Math.Pow(x, 2));
                    r = -r;
                    diferencia = m - r;
                    while (Math.Abs(diferencia) > 0.0001)
                    {
                        // With the sign flipped, raising Prob lowers the unsigned variate, so the
                        // negated r rises toward a larger target m.
                        Prob += (diferencia / Math.Abs(diferencia) * (0.25 * Prob));
                        x = Math.Pow(Math.Log(1 / Math.Pow(Prob, 2), Math.E), 0.5);
                        r = x - (TailOffset + TailLinear * x) / (1 + TailQuadratic * x + TailCubic * Math.Pow(x, 2));
                        r = -r;

                        diferencia = m - r;
                    }
                }
                return Prob;
            }
        }
    }
}
