/*
 * Runs a trend test on the second array. It counts ties, works out the variance of the pairwise
 * sign sum, and for more than nine values turns that sum into a continuity-corrected z score
 * compared with CriticalZ05 (1.96). resultado is "100" for a significant rise, "1" for a
 * significant fall, "0" otherwise, and "100" for nine values or fewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

//Prueba de Avance y aleatoriedad -- Módulo de Consistencia
namespace MathLib
{
    public class ManKendall
    {
        public string resultado;
        public double SignSum;
        public double VarS;
        public int SampleCount;
        public double ZScore;
        public double ContinuityS;

        public double CriticalZ;
        public double CriticalZ001 = 3.292;
        public double CriticalZ01 = 2.576;
        public double CriticalZ05 = 1.96;
        public double CriticalZ10 = 1.6457;


        public ManKendall(double[] a, double[] b)
        {
            double x, k;
            SignSum = 0;
            SampleCount = b.Count();

            double m;
            double sk = 0;

            //Verificar número de Términos multiples
            List<double> t = new List<double>();
            // For each distinct value that occurs t > 1 times, sk gains t(t−1)(2t+5). The list t
            // holds values already seen, so each group is counted once; three equal values add
            // 3·2·11 = 66.
            foreach (double x1 in b)
            {
                if (t.Count(q => q.Equals(x1)) == 0)
                {
                    t.Add(x1);
                    if (b.Count(q => q.Equals(x1)) > 1) { sk = sk + b.Count(q => q.Equals(x1)) * (b.Count(q => q.Equals(x1)) - 1) * (2 * b.Count(q => q.Equals(x1)) + 5); }
                }
            }

            #region ManKendall
                // With n = 10 and no ties, VarS = 10·9·25/18 = 125.
                VarS = (SampleCount * (SampleCount - 1) * (2 * SampleCount + 5) - sk) / 18;
                if (SampleCount > 9)
                {
                    // Every pair i < j adds +1 when the later value is larger, −1 when it is
                    // smaller and 0 when equal.
                    for (int a1 = 0; a1 < SampleCount - 1; a1++)
                    {
                        m = 0;
                        k = b[a1];
                        for (int a11 = a1 + 1; a11 < SampleCount; a11++)
                        { 
                        
                            x = b[a11];
                            if ((x - k) > 0)
                            { 
                                m = m + 1;
                            }
                            else if ((x - k) < 0d)
                            { 
                                m--; 
                            }
                        }
                        SignSum = SignSum + m;
                    }
                    // SignSum is moved one step toward zero before dividing. With VarS = 125 and
                    // SignSum = 30, ZScore = 29/11.18 ≈ 2.59, which is above 1.96 and gives "100".
                    if (SignSum == 0)
                    { ZScore = 0; }
                    else if (SignSum > 0)
                    { ZScore = (SignSum - 1) / (Math.Pow(Math.Abs(VarS), 0.5)); }
                    else 
                    { ZScore = (SignSum + 1) / (Math.Pow(Math.Abs(VarS), 0.5)); }

                CriticalZ = CriticalZ05;
            #endregion
                    if (Math.Abs(ZScore) > Math.Abs(CriticalZ))
                    {
                        
                        if (ZScore > 0)
                        { 
                            resultado = "100"; 
                        } 
                        else 
                        { 
                            resultado = "1";
                        }
                    }
                    else 
                    { 
                        resultado = "0"; 
                    }
                }
                else
                { resultado = "100"; }
        }
    }
}
