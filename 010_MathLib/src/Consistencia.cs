/*
 * Gathers the consistency checks for one station's series. The main constructor stores the dates
 * and values, starts six threads that each build one test object from those same two arrays, and
 * spins until every thread ends, so all six test fields are set when it returns. The static
 * PromMoviles and PromedMoviles compute moving averages that restart at gaps in the dates.
 * AndersonTable lists the per-lag values that Anderson checks.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace MathLib
{
    public class Consistencia
    {
        
        public Helmert HelmartAn;
        public Secuencias SecuenciasA;
        public ManKendall TKendall;
        public Anderson TAnderson;
        public TStudent Tstudent;
        public Cramer TCramer;
        public double media;
        public double mediana;

        public double DesvEst;

        public double Sesgo;
        public double[] Fechas;
        public double[] Datos;

        public string NombreSerie;

        public string CodEstación;

        /// <summary>
        /// The lower-case and alternate members reuse the numbers of the main ones, so for example
        /// Test.Kendall and Test.Mankendal compare equal.
        /// </summary>
        public enum Test
        {
            Helmert=0,
            Secuencias=1 ,
            Mankendal=2,
            Anderson=3,
            Student=4,
            Cramer=5,
            PromMoviles=6,
            // Names the callers use
            Helmart = Helmert, helmart = Helmert, secuencias = Secuencias, Kendall = Mankendal, mankendall = Mankendal,
            anderson = Anderson, tstudent = Student, cramer = Cramer
        };

        public enum Tipo
        {
            Anual = 0,
            Mensual = 1
        }
        #region PromediosMóviles
        /// <summary>
        /// Moving average of Y over windows of num points whose X values step by exactly 1. Output
        /// starts at index 1, so it has one entry fewer than Y. Each entry is the window average
        /// once the window holds num values, else 0. Example with num = 3 and X = 1,2,3,5,6: the
        /// outputs at X = 2,3,5,6 are 0, avg(Y0..Y2), 0, 0.
        /// </summary>
        public static Tuple<double[], double[]> PromMoviles(double[] X, double[] Y, int num)
        #region Nuevo Codigo P.Moviles
        {
            List<double> Xlist = new List<double>();
            List<double> Ylist = new List<double>();
            List<double> ListBase = new List<double>();

            int counter = 1;

            ListBase.Add(Y[0]);

            while (counter < Y.Count())
            {
                //Agregar valores a lista Base (Repetido)
                if (ListBase.Count == num)
                {
                    ListBase.RemoveAt(0);
                }
                //Si Intervalo es igual a 1 es porque no hay brechas
                if (X[counter] - X[counter - 1] == 1)
                { ListBase.Add(Y[counter]); }
                else
                {
                    //Cuando se detecta brecha se inicializa la lista
                    ListBase.Clear();
                }
                //Si la cantidad de la lista base es igual a los meses quieren entonces se hace promedio
                if (ListBase.Count == num)
                {
                    Xlist.Add(X[counter]);
                    Ylist.Add(ListBase.Average());
                }
                else
                {
                    Xlist.Add(X[counter]);
                    Ylist.Add(0);
                }
                counter += 1;
            }

            return new Tuple<double[], double[]>(Xlist.ToArray(), Ylist.ToArray());
        }
        #endregion
        /// <summary>
        /// Uses the same window and gap rules as PromMoviles but returns a table. It has a row for
        /// the first point, for each point after a gap (with Proceso left empty), and for each
        /// point where the window is full (with the average in Proceso). Points where the window is
        /// still filling get no row.
        /// </summary>
        public static DataTable PromedMoviles(double[] X, double[] Y, int num)
        #region Viejo P.Moviles
        {
        DataTable Dt = new DataTable();
        Dt.Columns.Add("Year", typeof(System.String));
        Dt.Columns.Add("Dato", typeof(System.Double));
        Dt.Columns.Add("Proceso", typeof(System.Double));
        List<double> Xlist = new List<double>();
        List<double> Ylist = new List<double>();
        List<double> ListBase = new List<double>();

        int counter = 1; 

            ListBase.Add(Y[0]);
            Dt.Rows.Add(X[0], Y[0]);

        while (counter < Y.Count())
        {
            //Agregar valores a lista Base (Repetido)
            if (ListBase.Count == num)
            {
                ListBase.RemoveAt(0);
            }
            //Si Intervalo es igual a 1 es porque no hay brechas
            if (X[counter] - X[counter-1] == 1)
            { ListBase.Add(Y[counter]); }
            else
            {
            //Cuando se detecta brecha se inicializa la lista, se almacena el año y dato en blanco
                ListBase.Clear();
                Dt.Rows.Add(X[counter],Y[counter]);
            }
            //Si la cantidad de la lista base es igual a los meses quieren entonces se hace promedio
            if (ListBase.Count == num)
            {
                Xlist.Add(X[counter]);
                Ylist.Add(ListBase.Average());
                Dt.Rows.Add(X[counter], Y[counter], ListBase.Average());
            }
            else
            {
                Xlist.Add(X[counter]);
                Ylist.Add(0);
            }
        counter += 1;
        }
            
        return Dt;
        }
        #endregion
        #endregion

        #region Anderson
        /// <summary>
        /// Rows cover lags 1 up to NumDat/3 − 1, so NumDat = 9 gives lags 1 and 2. Three or fewer
        /// values give a table with columns and no rows.
        /// </summary>
        public static DataTable AndersonTable(double[] X, double[] Y)
        {
            DataTable Dt = new DataTable();
            Dt.Columns.Add(" ", typeof(System.Int32));
            Dt.Columns.Add("Kr", typeof(System.Double));
            Dt.Columns.Add("Liminf", typeof(System.Double));
            Dt.Columns.Add("Limsup", typeof(System.Double));


            int NumDat = Y.Count();
            int kr = 1;
            double cr = 0;
            double limsup = 0;
            double liminf =0;
            if (NumDat>3) //Se tiene que tener más de 3 datos para hacer la prueba (Si se esta desarrollando un control de calidad, se requieren más de 10)
            {
                for (kr = 1; kr < NumDat / 3; kr++)
                {
                    cr = CalculaCorrelacionL.GetAutocorrelacionUna(Y,kr);
                    limsup = (-1 + (1.96 * Math.Pow((NumDat - kr - 1), 0.5))) / (NumDat - kr);
                    liminf = (-1 - (1.96 * Math.Pow((NumDat - kr - 1), 0.5))) / (NumDat - kr);
                    // Values go in by position: the lag, then the autocorrelation, limsup and
                    // liminf, each rounded to three places.
                    Dt.Rows.Add(kr, Math.Round(cr, 3), Math.Round(limsup, 3), Math.Round(liminf, 3));
                }
                return Dt;
            }
            else
            {
                return Dt;
            }
            
            
                          
        }
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// The six workers run at the same time. They only read Fechas and Datos, and each writes
        /// its own field.
        /// </summary>
        public Consistencia(string CodEstación, string NombreSerie, double[] Fechas ,double[] Datos)
        {
            this.CodEstación = CodEstación;
            this.NombreSerie = NombreSerie;
            this.Fechas = Fechas;
            this.Datos = Datos;

            Thread Oh = new Thread(new ThreadStart(MTkKendall));
            Oh.Start();
            Thread Of = new Thread(new ThreadStart(MTHelm)); 
            Of.Start();
            Thread Os = new Thread(new ThreadStart(MTSecuencias)); 
            Os.Start();
            Thread An = new Thread(new ThreadStart(MTAnderson)); 
            An.Start();
            Thread TSt = new Thread(new ThreadStart(MTTStudent)); 
            TSt.Start();
            Thread CC = new Thread(new ThreadStart(MTCramer));
            CC.Start();

            // Each loop spins until its thread has ended, so the constructor goes on only after
            // all six tests are assigned.
            while (Oh.IsAlive)
            { }
            while (Of.IsAlive)
            { }
            while (Os.IsAlive)
            { }
            while (An.IsAlive)
            { }
            while (TSt.IsAlive)
            { }
            while (CC.IsAlive)
            { }
        }

        /// <summary>
        /// Leaves the arrays and all test fields null and computes nothing.
        /// </summary>
        public Consistencia() { }
        #endregion

        #region WORKERS
        /// <summary>
        /// Each worker builds one test from the shared arrays and assigns it to the field that the
        /// constructor waits on.
        /// </summary>
        private void MTkKendall() { TKendall = new ManKendall(Fechas, Datos); }
        private void MTHelm() { HelmartAn = new Helmert(Fechas, Datos); }
        private void MTSecuencias() { SecuenciasA = new Secuencias(Fechas, Datos); }
        private void MTAnderson() { TAnderson = new Anderson(Fechas, Datos); }
        private void MTTStudent() { Tstudent = new TStudent(Fechas, Datos); }
        private void MTCramer() { TCramer = new Cramer(Fechas, Datos); }
        #endregion
    }
}
