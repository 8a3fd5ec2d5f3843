/*
 * Tests a series for serial correlation. With more than ten values, each lag from 1 to n/3 has its
 * autocorrelation from CalculaCorrelacionL checked against the bounds (−1 ±
 * 1.96·√(n−kr−1))/(n−kr), and errores counts the lags that fall outside. resultado is "100" or "0"
 * from that count, and shorter series get "100" without any check.
 */
using System;
using System.Linq;

namespace MathLib
{
    public class Anderson
    {
        public string resultado;
        public int errores;
        public Anderson(double[] a, double[] b)
        {

            int n = b.Count();
            int kr = 1;
            double cr = 0;
            errores = 0;
            double limsup = 0;
            double liminf =0;
            if (n>10)
            {
                for (kr=1; kr <= n / 3; kr++)
                {
                    cr = CalculaCorrelacionL.GetAutocorrelacionUna(b,kr);
                    // For n = 12 and kr = 1 the bounds are (−1 ± 1.96·√10)/11, about 0.473 and
                    // −0.654.
                    limsup = (-1 + (1.96 * Math.Pow((n - kr - 1), 0.5))) / (n - kr);
                    liminf = (-1 - (1.96 * Math.Pow((n - kr - 1), 0.5))) / (n - kr);
                    if (cr > 0)
                    {
                        if (cr > limsup)
                        { errores = errores + 1; }
                    }
                    else
                    {
                        if (Math.Abs(cr) > Math.Abs(liminf))
                        {errores = errores + 1; }
                    }
                }
                // n/3 is integer division before scaling, so for n = 12 the limit is 4 × 0.1 = 0.4
                // and one exceeding lag already gives "100".
                if (errores > (double)(n / 3 * 0.1))
                {resultado = "100"; }
                else
                { 
                    resultado = "0"; 
                }
            }
            else
            {
                resultado = "100";
            }
        }
    }
}
