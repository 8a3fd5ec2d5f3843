/*
 * Two constructor-driven tests compute statistics for an input array and store the results in
 * public fields. Cramer takes the tails left after dropping the first 30% and the first 60% of the
 * array, then compares each tail mean with the overall mean in standard-deviation units. TStudent
 * splits the array into two halves and computes a t statistic for the difference of their means.
 * Both classes get critical values from FuncionesDeDistribucion at 0.05 and set resultado by
 * comparing against them. Each class has its own private Truncate that splits an array by a
 * percentage of its length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;




namespace MathLib
{
    /// <summary>
    /// Every field is filled in the constructor when the second array is non-empty; otherwise only
    /// resultado is set and the numeric fields stay 0.
    /// </summary>
    public class Cramer
    {
        public string resultado;
        public double LimStudentDobleCola;
        public double LimStudentUnaCola;
        public double Statistic1
        ;
        public double Statistic2;
        public double StandardizedDiff1;
        public double StandardizedDiff2;
        public double SampleMean;
        public double TrimmedMean60;
        public double TrimmedMean30;
        public double DesvE2;
        public double SampleSize
        ;
        public double StdDev;
        public double TrimmedCount1;
        public double TrimmedCount2;

        /// <summary>
        /// The statistics are computed from b alone. With a single element, desv_est multiplies 0
        /// by 1/0, so StdDev is NaN and so is every value derived from it.
        /// </summary>
        public Cramer(double[] a, double[] b)
        {

            if (b.Count() > 0)
            {

                SampleSize = b.Count();
                // Truncate keeps the head-to-tail order of b, so the tails are the last 70% and
                // last 40% of the elements as given, not of a sorted copy.
                var truncation = Truncate(b, 30);
                var tail30 = truncation.Item2;
                truncation = Truncate(b, 60);
                var tail60 = truncation.Item2;



                TrimmedCount1 = tail30.Count();
                TrimmedCount2 = tail60.Count();

                SampleMean = promedio(b);
                StdDev = desv_est(b);


                // TrimmedMean60 is taken from the 30% split and TrimmedMean30 from the 60% split.
                // Each pairs with its own count and standardized difference below.
                TrimmedMean60 = promedio(tail30);
                TrimmedMean30 = promedio(tail60);




                StandardizedDiff1 = (TrimmedMean60 - SampleMean) / StdDev;
                StandardizedDiff2 = (TrimmedMean30 - SampleMean) / StdDev;

                // Each statistic is d·sqrt(n·(N−2)/((N−n)·(1+d²))). For example, N=10, n=7 and
                // d=0.5 give sqrt(56/3.75)·0.5 ≈ 1.93. If N equals n, the denominator is 0.
                Statistic1 = Math.Pow((TrimmedCount1 * (SampleSize - 2)
                              / ((SampleSize - TrimmedCount1)
                              * (1 + Math.Pow(StandardizedDiff1, 2)))), 0.5)
                              * StandardizedDiff1;
                Statistic2 = Math.Pow((TrimmedCount2 * (SampleSize - 2)
                             / ((SampleSize - TrimmedCount2)
                             * (1 + Math.Pow(StandardizedDiff2, 2)))), 0.5)
                             * StandardizedDiff2;


                // Degrees of freedom are the two tail sizes minus 2, so N=10 gives 7+4−2=9.
                LimStudentDobleCola = FuncionesDeDistribucion.TStudentDobleCola(0.05, (TrimmedCount1 + TrimmedCount2 - 2));
                LimStudentUnaCola = FuncionesDeDistribucion.TStudentUnaColaDer(0.05, (TrimmedCount1 + TrimmedCount2 - 2));

                if (Statistic1 < LimStudentDobleCola)
                {
                    if (Statistic2 < LimStudentDobleCola)
                    {
                        resultado = StringDecoder.DecodeString("j7CcjVqsjlW8kFIcom5Sfg==");
                    }
                    else
                    {
                        resultado = StringDecoder.DecodeString("j7CcjVqsjlW8kFIcom5Sfg==");
                    }
                }
                else
                {
                    resultado = StringDecoder.DecodeString("j7CcjVqsjlW8kFIcom5Sfg==");
                }
            }
            else
            {
                resultado = StringDecoder.DecodeString("j7CcjVqsjlW8kFIcom5Sfg==");

            }
        }




        /// <summary>
        /// Each element is divided by the count before it is summed, so the total is the arithmetic
        /// mean. An empty array skips the loop and returns 0.
        /// </summary>
        private double promedio(double[] datos)
        {
            int i = 0;
            double result = 0;
            while (i < datos.Count())
            {
                result += datos[i] / datos.Count();
                i++;
            };
            return result;
        }

        /// <summary>
        /// Sample standard deviation, dividing by n−1. After the loop, i equals the element count.
        /// </summary>
        private double desv_est(double[] datos)
        {
            double mean = promedio(datos);
            int i = 0;
            double result = 0;
            while (i < datos.Count())
            {
                result += Math.Pow(datos[i] - mean, 2);
                i++;
            };
            result = Math.Pow((1.0 / (i - 1.0)) * result, 0.5);
            return result;
        }

        /// <summary>
        /// val is a percentage. The head gets indices below count·val/100, and the tail gets the
        /// rest.
        /// </summary>
        Tuple<double[], double[]> Truncate(double[] array, int val)
        {

            var count = array.Count();
            double[] head = null;
            // The product is divided in integer arithmetic before conversion, so it rounds down.
            // For example, count=7 and val=30 give 210/100=2, so the head is 2 elements and the
            // tail is 5.
            double limit = count * val / 100;
            double[] tail = null;


            var headList = new List<double>();
            var tailList = new List<double>();

            int i = 0;
            while (i < limit)
            {
                headList.Add(array[i]);
                i++;
            };
            while (i < count)
            {
                tailList.Add(array[i]);
                i++;
            };

            head = headList.ToArray();
            tail = tailList.ToArray();


            return new Tuple<double[], double[]>(


            head,
            tail


            );
        }
    }

    /// <summary>
    /// The means, standard deviations, degrees of freedom and t statistic come from the two halves
    /// of b. tabla holds one row with four of these values rounded.
    /// </summary>
    public class TStudent
    {
        public System.Data.DataTable tabla;
        public string resultado;
        public double LimStudentDobleCola;
        public double LimStudentUnaCola;
        public double media1;
        public double media2;
        public double DesvE1;
        public double TStatistic;
        public double DesvE2;
        public double GradosLibertad;
        public int Size1;
        public int Size2;

        public TStudent(double[] a, double[] b)
        {
            tabla = new System.Data.DataTable();
            if (b.Count() > 0)
            {


                // A 50% split rounds the first half down, so 5 elements give halves of sizes 2 and
                // 3.
                var halves = Truncate(b, 50);
                var firstHalf = halves.Item1;
                var secondHalf = halves.Item2;

                Size1 = firstHalf.Count();
                Size2 = secondHalf.Count();

                // GradosLibertad is also the denominator used for the pooled variance below.
                GradosLibertad = this.Size1 + this.Size2 - 2;
                media1 = Estadistica.GetMedia(firstHalf);
                media2 = Estadistica.GetMedia(secondHalf);
                DesvE1 = Estadistica.GetDesvEst(firstHalf);
                DesvE2 = Estadistica.GetDesvEst(secondHalf);


                LimStudentDobleCola = FuncionesDeDistribucion.TStudentDobleCola(0.05, GradosLibertad);
                LimStudentUnaCola = FuncionesDeDistribucion.TStudentUnaColaDer(0.05, GradosLibertad);

                // Pooled form (n1·s1² + n2·s2²)/(n1+n2−2)·(1/n1+1/n2), square-rooted. For example,
                // n1=n2=5, s1=s2=1 and means 3 and 2 give 1/sqrt(1.25·0.4) ≈ 1.41. If both sizes
                // total 2 or less, the divisor is zero or negative.
                TStatistic = (media1 - media2)
                    / Math.Pow(((this.Size1 * Math.Pow(DesvE1, 2)
                    + this.Size2 * Math.Pow(DesvE2, 2))
                    / (this.Size1 + this.Size2 - 2)
                    * (1.0 / this.Size1 + 1.0 / this.Size2)), 0.5);


                tabla.Columns.Add(StringDecoder.DecodeString(""), typeof(double));
                tabla.Columns.Add(StringDecoder.DecodeString(""), typeof(double));
                tabla.Columns.Add(StringDecoder.DecodeString(""), typeof(double));
                tabla.Columns.Add(StringDecoder.DecodeString(""), typeof(double));


                // The row values follow the column order added above: media1, media2, DesvE1,
                // DesvE2.
                tabla.Rows.Add(Math.Round(media1, 3), Math.Round(media2, 3), Math.Round(DesvE1, 3), Math.Round(DesvE2, 3));

                // Absolute values on both sides make the comparison two-sided regardless of the
                // sign of the mean difference.
                if (Math.Abs(TStatistic) < Math.Abs(LimStudentDobleCola))
                {
                    resultado = StringDecoder.DecodeString("");
                }
                else
                {
                    resultado = StringDecoder.DecodeString("");
                }

            }
            else
            {
                resultado = StringDecoder.DecodeString("");
            }


        }

        /// <summary>
        /// Same splitting rule as Cramer.Truncate: the head gets floor(count·val/100) elements and
        /// the tail gets the remainder, with order preserved.
        /// </summary>
        Tuple<double[], double[]> Truncate(double[] array, int val)
        {

            var count = array.Count();
            double[] head = null;
            double limit = count * val / 100;
            double[] tail = null;


            var headList = new List<double>();
            var tailList = new List<double>();

            int i = 0;
            while (i < limit)
            {
                headList.Add(array[i]);
                i++;
            };
            while (i < count)
            {
                tailList.Add(array[i]);
                i++;
            };

            head = headList.ToArray();
            tail = tailList.ToArray();


            return new Tuple<double[], double[]>(


            head,
            tail


            );
        }
    }
}
