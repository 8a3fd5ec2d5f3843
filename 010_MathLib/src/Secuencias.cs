/*
 * Counts the sign changes of the series around the value from Estadistica.GetMedian. resultado is
 * "0" when that count lies strictly between min and max, which are derived from n, "1" otherwise,
 * and "Error" for an empty series.
 */
using System;
using System.Linq;

namespace MathLib
{
    public class Secuencias
    {
       
        public string resultado;
        public int RunCount;
        public int min;
        public int max;

        public double media;
        public double mediana;
        public Secuencias(double[] a, double[] b)
        {
            int i = 0;
            RunCount = 0;
            media = Estadistica.GetMedia(b);
            mediana = Estadistica.GetMedian(b);
            int n = b.Count();
            // Both bounds grow with n and are rounded to whole numbers. For n = 20, min =
            // round(7.93) = 8 and max = round(13.05) = 13, so 9 to 12 changes give "0".
            min = Convert.ToInt32(Math.Round(0.3039 * Math.Pow(n, 1.0846) + 0.1, 0));
            max = Convert.ToInt32(Math.Round(0.8721 * Math.Pow(n, 0.90066) + 0.1, 0));
            bool signoini = true;
            bool signo = true;
            if (n > 0)
            { 
                // A value equal to mediana falls on the same side as the values below it.
                if (b[0] - mediana > 0)
                { 
                    signo = true;
                }
                else
                { signo = false; }
                signoini = signo;
                i = i + 1;
                while (i < n)
                {
                    if (b[i] - mediana > 0)
                    { 
                        signo = true; 
                    }
                    else
                    { 
                        signo = false; 
                    }
                    if (signo != signoini)
                    { 
                        RunCount = RunCount + 1; 
                    }
                    signoini = signo;
                    i = i + 1;
                }

                if (RunCount > min && (RunCount < max))
                {
                    resultado = "0";
                }
                else
                { 
                    resultado = "1"; 
                }
            }
            else
            { 
                resultado = "Error"; 
            }
        }
    }
}
