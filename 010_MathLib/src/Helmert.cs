/*
 * Compares each value with the value from Estadistica.GetMedia. Over consecutive pairs, RunLength
 * counts how often the value stays on the same side and PositiveCount how often it changes side.
 * resultado is "1" when the two counts differ by more than √(n−1), "0" otherwise, and "Error" for
 * an empty series.
 */
using System;
using System.Linq;

namespace MathLib
{
    public class Helmert
    {
      
        public string resultado;
        public int PositiveCount;
        public int RunLength;
        public double media;
        public double mediana;
        public Helmert(double[] a, double[] b)
        {
            media = Estadistica.GetMedia(b);
            mediana = Estadistica.GetMedian(b);
            int i = 0;
            RunLength = 0;
            PositiveCount = 0;
            int n = b.Count();
            bool signoini = true;
            bool signo = true;
            if (n > 0)
            { 
                // A value equal to media counts as not above it, which puts it on the same side as
                // the values below.
                if (b[0] - media > 0)
                { 
                    signo = true;
                }
                else
                { signo = false; }
                signoini = signo;
                i = i + 1;
                while (i < n)
                {
                    if (b[i] - media > 0)
                    { 
                        signo = true; 
                    }
                    else
                    { signo = false; }

                    if (signo == signoini)
                    {
                        RunLength = RunLength + 1;
                    }
                    else
                    {
                        PositiveCount = PositiveCount + 1;
                    }

                    signoini = signo;
                    i = i + 1;
                }
                // The two counts always add up to n−1. For n = 10 the limit is 3, so 8 same-side
                // pairs and 1 change (difference 7) give "1".
                if (Math.Abs(RunLength - PositiveCount) > Math.Pow((n - 1), 0.5))
                { 
                    resultado = "1"; 
                }
                else
                { 
                    this.resultado = "0"; 
                }
                
            }
            else
            {
                resultado = "Error";
            }
        }
    }
}
