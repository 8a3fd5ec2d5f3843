using System;
using System.Collections.Generic;
using System.Linq;

namespace MathLib
{
    public static class Funciones
    {
        /// <summary>
        /// Item1 ordenada al origen, Item2 pendiente (CalculaCorrelacionL.GetCoefAlfaBeta).
        /// </summary>
        public static Tuple<double, double> GetCoefAlfaBeta(double[] x, double[] y)
        {
            return CalculaCorrelacionL.GetCoefAlfaBeta(x, y);
        }

        public static int GetIndexMax(double[] a, double v)
        {
            return Estadistica.GetIndexMax(a, v);
        }

        public static int GetIndex(double[] a, double v)
        {
            return Estadistica.GetIndex(a, v);
        }

        /// <summary>
        /// Suma de (x - c)^n.
        /// </summary>
        public static double SumDifToN(double[] x, double c, double n)
        {
            return Estadistica.GetSumDatMenosCalaN(x, c, n);
        }

        /// <summary>
        /// Potencia de 10 inmediata hacia arriba o hacia abajo (límites de ejes logarítmicos).
        /// </summary>
        public static double RedondeaBase10(double x, bool arriba)
        {
            double e = Math.Log10(x);
            return Math.Pow(10, arriba ? Math.Ceiling(e) : Math.Floor(e));
        }

        /// <summary>
        /// Fecha del sistema: año + mes/100 + día/10000 (2001.0315 es el 15 de marzo de 2001).
        /// </summary>
        public static double ToFechaPr(int ano, int mes, int dia)
        {
            return ano + mes / 100.0 + dia / 10000.0;
        }

        /// <summary>
        /// Fecha del sistema a texto: "aaaa" (anual), "mm/aaaa" (mensual) o "dd/mm/aaaa" (diaria).
        /// </summary>
        public static string FechaSistemToStandard(double fecha)
        {
            int ano = (int)Math.Truncate(fecha);
            int mmdd = (int)Math.Round((fecha - ano) * 10000);
            if (mmdd == 0)
                return ano.ToString();
            if (mmdd % 100 == 0)
                return (mmdd / 100).ToString("00") + "/" + ano;
            return (mmdd % 100).ToString("00") + "/" + (mmdd / 100).ToString("00") + "/" + ano;
        }

        public static List<double> ListIntToDouble(List<int> l)
        {
            return l.Select(v => (double)v).ToList();
        }
    }
}
