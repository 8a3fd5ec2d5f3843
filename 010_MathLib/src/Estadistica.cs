using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MathLib
{
    /// <summary>
    /// Estadísticos de una muestra y sumas de los ajustes de distribuciones (momentos y máxima verosimilitud).
    /// </summary>
    public static class Estadistica
    {
        #region Estadísticos
        public static double GetMedia(this double[] x)
        {
            return x.Sum() / x.Length;
        }

        public static double GetMax(this double[] x)
        {
            return x.Max();
        }

        public static double GetMin(this double[] x)
        {
            return x.Min();
        }

        public static double GetMedian(double[] x)
        {
            double[] o = x.OrderBy(v => v).ToArray();
            int n = o.Length;
            return n % 2 == 1 ? o[n / 2] : (o[n / 2 - 1] + o[n / 2]) / 2.0;
        }

        /// <summary>
        /// Desviación estándar muestral (divide entre n-1).
        /// </summary>
        public static double GetDesvEst(double[] x)
        {
            return Math.Sqrt(VarNoSesgada(x));
        }

        public static double DesviacionEstandarNoSesgada(this double[] x)
        {
            return GetDesvEst(x);
        }

        /// <summary>
        /// Varianza con n-1.
        /// </summary>
        public static double VarNoSesgada(double[] x)
        {
            return GetSumadeRestaAlCuadrado(x, GetMedia(x)) / (x.Length - 1);
        }

        /// <summary>
        /// Varianza con n.
        /// </summary>
        public static double VarSesgada(double[] x)
        {
            return GetSumadeRestaAlCuadrado(x, GetMedia(x)) / x.Length;
        }

        /// <summary>
        /// Coeficiente de asimetría de los momentos de la muestra: m3 / m2^1.5 (Brisato le aplica
        /// después su corrección por tamaño de muestra).
        /// </summary>
        public static double AsimetriaAx(this double[] x)
        {
            double m = GetMedia(x);
            double m2 = GetSumDatMenosCalaN(x, m, 2) / x.Length;
            double m3 = GetSumDatMenosCalaN(x, m, 3) / x.Length;
            return m3 / Math.Pow(m2, 1.5);
        }

        /// <summary>
        /// Curtosis (exceso, γ2) de los momentos de la muestra: m4 / m2² - 3.
        /// </summary>
        public static double KurtosisAx(double[] x)
        {
            double m = GetMedia(x);
            double m2 = GetSumDatMenosCalaN(x, m, 2) / x.Length;
            double m4 = GetSumDatMenosCalaN(x, m, 4) / x.Length;
            return m4 / (m2 * m2) - 3;
        }

        /// <summary>
        /// Coeficiente de variación (desviación estándar / media), el "COEF. DE VAR" de FuncionesMultiples.
        /// </summary>
        public static double GetSesgo(double[] x)
        {
            return GetDesvEst(x) / GetMedia(x);
        }

        /// <summary>
        /// Media de los logaritmos en la base dada.
        /// </summary>
        public static double LogMedia(double[] x, double b)
        {
            return x.Select(v => Math.Log(v, b)).Average();
        }
        #endregion

        #region Sumas
        public static double GetSumCuad(double[] x)
        {
            return x.Sum(v => v * v);
        }

        public static double GetSumMult(double[] x, double[] y)
        {
            double s = 0;
            for (int i = 0; i < x.Length; i++)
                s += x[i] * y[i];
            return s;
        }

        /// <summary>
        /// Suma de (x - m)².
        /// </summary>
        public static double GetSumadeRestaAlCuadrado(double[] x, double m)
        {
            return GetSumDatMenosCalaN(x, m, 2);
        }

        /// <summary>
        /// Suma de (x - c)^n.
        /// </summary>
        public static double GetSumDatMenosCalaN(double[] x, double c, double n)
        {
            return x.Sum(v => Math.Pow(v - c, n));
        }

        public static double SumDifN(double[] x, double c, double n)
        {
            return GetSumDatMenosCalaN(x, c, n);
        }

        /// <summary>
        /// Suma de 1 / (x - c)^n.
        /// </summary>
        public static double GetSumInvDatMenosCalaN(double[] x, double c, double n)
        {
            return GetSumDatMenosCalaN(x, c, -n);
        }

        public static double GetSumDatMenosInvToN(double[] x, double c, double n)
        {
            return GetSumDatMenosCalaN(x, c, -n);
        }

        /// <summary>
        /// Suma de ln(x - c).
        /// </summary>
        public static double GetSumLogDif(double[] x, double c)
        {
            return x.Sum(v => Math.Log(v - c));
        }

        /// <summary>
        /// Suma de (ln(x - c) - u)^n.
        /// </summary>
        public static double GetSumLogDifMenosCtoN(double[] x, double c, double u, double n)
        {
            return x.Sum(v => Math.Pow(Math.Log(v - c) - u, n));
        }

        /// <summary>
        /// Suma de (ln(x - c))^n.
        /// </summary>
        public static double GetSumLN_DatMenosC_toN(double[] x, double c, double n)
        {
            return GetSumLogDifMenosCtoN(x, c, 0, n);
        }

        public static List<double> GetDatMenosC(double[] x, double c)
        {
            return x.Select(v => v - c).ToList();
        }

        public static List<double> GetOneMinus(double[] x)
        {
            return x.Select(v => 1 - v).ToList();
        }

        public static List<double> GetLogNat(double[] x)
        {
            return x.Select(v => Math.Log(v)).ToList();
        }

        public static List<double> DoubleDistNormal(double[] x, double m, double s)
        {
            return FuncionesDeDistribucion.DoubleDistNormal(x, m, s);
        }
        #endregion

        #region Funciones gamma
        static readonly double[] Lanczos = { 0.99999999999980993, 676.5203681218851, -1259.1392167224028, 771.32342877765313,
            -176.61502916214059, 12.507343278686905, -0.13857109526572012, 9.9843695780195716e-6, 1.5056327351493116e-7 };

        /// <summary>
        /// Función gamma (aproximación de Lanczos).
        /// </summary>
        public static double gamma(double x)
        {
            if (x < 0.5)
                return Math.PI / (Math.Sin(Math.PI * x) * gamma(1 - x));
            x -= 1;
            double a = Lanczos[0];
            for (int i = 1; i < Lanczos.Length; i++)
                a += Lanczos[i] / (x + i);
            double t = x + 7.5;
            return Math.Sqrt(2 * Math.PI) * Math.Pow(t, x + 0.5) * Math.Exp(-t) * a;
        }

        /// <summary>
        /// Función digamma (derivada de ln Γ), por recurrencia y serie asintótica.
        /// </summary>
        public static double DiGamma(double x)
        {
            double r = 0;
            while (x < 6)
            {
                r -= 1 / x;
                x += 1;
            }
            double f = 1 / (x * x);
            return r + Math.Log(x) - 0.5 / x - f * (1.0 / 12 - f * (1.0 / 120 - f * (1.0 / 252 - f * (1.0 / 240 - f / 132))));
        }

        /// <summary>
        /// true si x no es entero.
        /// </summary>
        public static bool IsDecimal(double x)
        {
            return x != Math.Floor(x);
        }
        #endregion

        #region Tablas y búsquedas
        public static double[] ColumToDouble(DataTable t)
        {
            return ColumToDouble(t, 0, 0, t.Rows.Count);
        }

        /// <summary>
        /// Valores de la columna col en los renglones desde (incluido) hasta (excluido); las celdas vacías se omiten.
        /// </summary>
        public static double[] ColumToDouble(DataTable t, int col, int desde, int hasta)
        {
            List<double> r = new List<double>();
            for (int i = desde; i < hasta; i++)
            {
                object v = t.Rows[i][col];
                if (v != DBNull.Value && v.ToString() != "")
                    r.Add(Convert.ToDouble(v));
            }
            return r.ToArray();
        }

        /// <summary>
        /// Primer índice con el valor dado; a.Length si no está.
        /// </summary>
        public static int GetIndex(double[] a, double v)
        {
            int i = Array.IndexOf(a, v);
            return i < 0 ? a.Length : i;
        }

        public static int GetIndex(int[] a, int v)
        {
            int i = Array.IndexOf(a, v);
            return i < 0 ? a.Length : i;
        }

        /// <summary>
        /// Primer índice con el valor dado; -1 si no está.
        /// </summary>
        public static int GetIndex1(double[] a, double v)
        {
            return Array.IndexOf(a, v);
        }

        /// <summary>
        /// Primer índice cuyo valor es mayor que v; a.Length si ninguno lo es.
        /// </summary>
        public static int GetIndexMax(double[] a, double v)
        {
            int i = 0;
            while (i < a.Length && a[i] <= v)
                i++;
            return i;
        }

        public static bool Exist(int[] a, int v)
        {
            return a.Contains(v);
        }
        #endregion
    }
}
