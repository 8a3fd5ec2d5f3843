/*
 * Sorts the positive values of a series in descending order and derives natural logs, plotting
 * positions and summary statistics from them, kept in public fields and a one-row DataTable. The
 * four-argument constructor then splits the sorted values into an upper and a lower segment. It
 * pairs each value with a reduced variate from GetPGD, computed from its rank inside its own
 * segment. The other constructor stops before that split.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using MathLib;

namespace Brisato
{
    public class SerieData
    {
        public int N;
        public double media ;
        public double desv ;
        public double Var ;
        public double asimetria ;
        public double kurtosis;
        public DataTable Estadisticos;
       
        public List<double> Datos;
        public List<double> LogData;
        public List<double> Pr;
        public List<double> SerieP;
        public List<double> SerieP1;
        public List<double> SerieXV1;
        public List<double> SerieP2;
        public List<double> SerieXV2;
        public double MediaLog10;
        public double MediaLN;
        public List<double> DatoLN;
        /// <summary>
        /// Default share; the first constructor replaces it with (N - n1) / N, the share of values
        /// outside the upper segment.
        /// </summary>
        public double p = 0.8;
        public SerieData(double[] D, int decimales,double p)
        {
            this.p = p;
            int i = 0;
            // Var and MediaLog10 use the whole input, including zero and negative values, while
            // every later statistic uses only the positive ones.
            this.Var = Estadistica.VarNoSesgada(D);
            this.MediaLog10 = Estadistica.LogMedia(D, 10);
            
            // Deferred query, enumerated again by Count, foreach and Average.
            var q = from x in D where x > 0 orderby x descending  select x;
            Datos = new List<double>();
            
            LogData = new List<double>();
            Estadisticos = new DataTable();
            Estadisticos.Columns.Add("P/estad"); Estadisticos.Columns.Add(""); Estadisticos.Columns.Add(""); Estadisticos.Columns.Add("");
            Pr = new List<double>();
            
            
            N = q.Count();
            foreach (double item in q)
            {
                Datos.Add(item);
                LogData.Add(Math.Log(item, Math.E));
                // Rank-based plotting position over the descending values, e.g. N = 9 gives 0.1,
                // 0.2, ..., 0.9.
                Pr.Add((i + 1) / (N + 1.00));
                i+=1;
            }
            DatoLN = new List<double>();
            DatoLN = LogData;
            // An input with no positive values makes Average throw InvalidOperationException.
            media = q.Average();
            desv = Estadistica.DesviacionEstandarNoSesgada(Datos.ToArray());
            asimetria = Estadistica.AsimetriaAx(Datos.ToArray());
            kurtosis = Estadistica.KurtosisAx(Datos.ToArray());
            Estadisticos.Rows.Add(new object[] { Math.Round(media, decimales), Math.Round(desv, decimales), Math.Round(asimetria, decimales), Math.Round(kurtosis, decimales) });

            int n1 = (int)(N * this.p);
               
            this.SerieP1 = new List<double>();
            this.SerieP2 = new List<double>();
            this.SerieXV1 = new List<double>();
            this.SerieXV2 = new List<double>();
            this.SerieP = new List<double>();
            double xi=0;
            double p1=0;
            int k1=0;
            // n1 is the size of the upper segment of largest values; with N = 10 and p = 0.8,
            // (int)(10 * 0.2) = 2 is raised to Math.Min(3, 9) = 3, and p becomes 7 / 10 = 0.7.
            n1 = (int)(N * (1 - this.p));
            if (n1 < 3) { n1 = Math.Min(3, N - 1); };
            this.p = (N - n1) / (double)(N);
            while (k1 < n1)
            {
                // For rank k1 in the upper segment xi = (n1 + 1) / (k1 + 1), always above 1; with
                // n1 = 3 this gives 4, 2 and 4/3.
                xi = (double)(n1 + 1) / (k1 + 1);
                p1 = 1 / xi;
                p1 = GetPGD(xi);
                
                SerieP.Add(p1);
                SerieXV1.Add(p1);
                SerieP1.Add(Datos[k1]);
                k1 += 1;  
            }
            // SerieXV2 starts with the last upper variate and SerieP2 with Datos[n1], joining the
            // two segments; for p between 0 and 1 and N of at least 1, n1 stays below N, so this
            // index exists.
            SerieXV2.Add(p1);
            SerieP2.Add(this.Datos[k1]);
            
            while(k1<N)
            {
                // Lower segment ranks restart at 1: with N = 10 and n1 = 3, xi runs from 8/1 down
                // to 8/7.
                xi = (double)(N - n1 + 1) / (k1 - n1 + 1);
                p1 = 1 / xi;
                p1 = GetPGD(xi);
                SerieP.Add(p1);
                
                SerieXV2.Add(p1);
                SerieP2.Add(this.Datos[k1]);
                k1 += 1;
            }
        }
        /// <summary>
        /// Same statistics as the first constructor without the segment split; the segment lists
        /// stay empty, and SerieP and DatoLN stay null.
        /// </summary>
        public SerieData(double[] D, int decimales, double p,bool cnc)
        {
            this.p = p;
            int i = 0;
            this.Var = Estadistica.VarNoSesgada(D);
            this.MediaLog10 = Estadistica.LogMedia(D, 10);

            var q = from x in D where x > 0 orderby x descending select x;
            Datos = new List<double>();

            LogData = new List<double>();
            Estadisticos = new DataTable();
            Estadisticos.Columns.Add("P/estad"); Estadisticos.Columns.Add(""); Estadisticos.Columns.Add(""); Estadisticos.Columns.Add("");
            Pr = new List<double>();


            N = q.Count();
            foreach (double item in q)
            {
                Datos.Add(item);
                LogData.Add(Math.Log(item, Math.E));
                Pr.Add((i + 1) / (N + 1.00));
                i += 1;
            }
            media = q.Average();
            desv = Estadistica.DesviacionEstandarNoSesgada(Datos.ToArray());
            asimetria = Estadistica.AsimetriaAx(Datos.ToArray());
            kurtosis = Estadistica.KurtosisAx(Datos.ToArray());
            Estadisticos.Rows.Add(new object[] { Math.Round(media, decimales), Math.Round(desv, decimales), Math.Round(asimetria, decimales), Math.Round(kurtosis, decimales) });

            int n1 = (int)(N * this.p);

            this.SerieP1 = new List<double>();
            this.SerieP2 = new List<double>();
            this.SerieXV1 = new List<double>();
            this.SerieXV2 = new List<double>();
        }
        /// <summary>
        /// Returns -ln|ln(p / (p - 1))|, the Gumbel reduced variate for return period p; p must
        /// exceed 1, e.g. p = 2 gives -ln(ln 2) ≈ 0.367.
        /// </summary>
        public double GetPGD(double p)
        {
            double x11 =p/ (p - 1);
            double lx= (Math.Log(Math.Abs(Math.Log(x11, Math.E)),Math.E));
            double pg = -(lx);
            return pg;
        }  
    }
}
