using System.Collections.Generic;

namespace belvito
{
    /// <summary>
    /// Curvas de Huff de tormentas del primero al cuarto cuartil (la mediana, 50 %, para lluvia
    /// puntual: Huff y Angel, Illinois State Water Survey, Bulletin 71, 1992): porcentaje
    /// acumulado de la lámina contra porcentaje acumulado de la duración, cada 5 %; entre los
    /// puntos se interpola linealmente.
    /// </summary>
    public static class Huff
    {
        /// <summary>En el orden del combo de cuartiles.</summary>
        public enum cuartil { Primero, Segundo, Tercero, Cuarto }

        static readonly double[] Tiempos = { 0, .05, .10, .15, .20, .25, .30, .35, .40, .45, .50, .55, .60, .65, .70, .75, .80, .85, .90, .95, 1 };

        static readonly Dictionary<cuartil, double[]> Fracciones = new Dictionary<cuartil, double[]>
        {
            { cuartil.Primero, new double[] { 0, .16, .33, .43, .52, .60, .66, .71, .75, .79, .82, .84, .86, .88, .90, .92, .94, .96, .97, .98, 1 } },
            { cuartil.Segundo, new double[] { 0, .03, .08, .12, .16, .22, .29, .39, .51, .62, .70, .76, .81, .85, .88, .91, .93, .95, .97, .98, 1 } },
            { cuartil.Tercero, new double[] { 0, .03, .06, .09, .11, .14, .17, .21, .26, .31, .38, .49, .60, .70, .78, .84, .89, .93, .96, .98, 1 } },
            { cuartil.Cuarto,  new double[] { 0, .02, .05, .08, .10, .13, .15, .18, .20, .23, .26, .30, .33, .37, .42, .48, .55, .64, .76, .90, 1 } },
        };

        /// <summary>
        /// Fracción de la lámina caída hasta la fracción x (0 a 1) de la duración.
        /// </summary>
        public static double Acumulada(cuartil c, double x)
        {
            return Interpola(Tiempos, Fracciones[c], x);
        }

        internal static double Interpola(double[] x, double[] y, double v)
        {
            if (v <= x[0]) return y[0];
            int i = MathLib.Estadistica.GetIndexMax(x, v);
            if (i >= x.Length) return y[y.Length - 1];
            return y[i - 1] + (v - x[i - 1]) * (y[i] - y[i - 1]) / (x[i] - x[i - 1]);
        }
    }
}
