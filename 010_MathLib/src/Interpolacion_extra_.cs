using System.Data;

namespace MathLib
{
    public class Interpolacion_extra_
    {
        /// <summary>
        /// Interpolacíon lineal, los datos tienen que estar ordenados de menor a mayor
        /// cuando no existe el dato busca linealmente entre los dos valores mas cercanos
        /// </summary>
        /// <param name="x">Punto a evaluar</param>
        /// <param name="xd">Valores de x de la tabla</param>
        /// <param name="dat">Valores de y de la tabla</param>
        /// <returns>Valor interpolado, 0 si las tablas no tienen la misma longitud</returns>
        public static double lineal(double x, double[] xd, double[] dat)
        {
            // Mismatched lengths return 0.0 rather than throwing.
            if (xd.Length != dat.Length)
                return 0.0;
            else
            {

                int i = Funciones.GetIndexMax(xd, x);

                int i_inf;
                int i_mayor;

                // Index zero pairs the first two points, so values below the table start
                // extrapolate from that first segment.
                if (i == 0)
                {
                    i_inf = 0;
                    i_mayor = 1;
                }
                else
                {
                    // An index at or past the last point reuses the final two points, so the table
                    // needs at least two entries.
                    if (i >= (xd.Length - 1))
                    {
                        i_inf = xd.Length - 2;
                        i_mayor = (xd.Length - 1);
                        

                    }
                    else
                    {

                        // The segment ends at index i and starts one point before it.
                        i_inf = i - 1;
                        i_mayor = i;

                    }

                }

                // Straight line through the two chosen table points; outside the table range this
                // extrapolates. Example: xd={1,3}, dat={10,30}, x=2 gives 10+(1*20)/2=20. Equal
                // neighbouring xd values divide by zero.
                double k = dat[i_inf] + ((x - xd[i_inf]) * (dat[i_mayor] - dat[i_inf])) / (xd[i_mayor] - xd[i_inf]);

                return k;
            }

        }

        /// <summary>
        /// Funcion de ajuste potencial
        /// </summary>
        /// <param name="x">Punto a evaluar</param>
        /// <param name="xd">Valores de x de la tabla</param>
        /// <param name="dat">Valores de y de la tabla</param>
        /// <returns>valor encontrado al analizar, 0 si el ajuste falla</returns>
        public static double potencial(double x, double[] xd, double[] dat)
        {
            try
            {
                AjusteCurvas.AjustePotencial potencial = new AjusteCurvas.AjustePotencial(xd, dat);
               
                return potencial.GetValue(x);

            }
            catch
            {
                return 0.0;
            }
        }

        public static double spline(double x, double[] xd, double[] dat)
        {
            return 0.0;
        }

        public static double lagrange(double x, double[] xd, double[] dat)
        {
            
            
                return 0.0;
        }
    }
}
