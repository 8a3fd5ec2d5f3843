/*
 * Fits a set of selected probability distributions to one data series, ranks them by several
 * goodness-of-fit statistics and tabulates the results. A constructor wraps the raw values in a
 * SerieData and computes a Kolmogorov-Smirnov limit. It then builds one Distribucion per selected
 * index in 0..28, either on up to five hand-managed threads or through Parallel.For, with
 * AddDistribucion serializing the writes to the shared list. Once every fit has finished, Ordena
 * sorts FDistribuciones by the requested criterion and rebuilds the Resumen table of rounded
 * statistics and per-statistic ranks. Afterwards OptimizaDosP can refit the Doble variants and
 * Frechet_Doble over a sweep of series fractions, keeping the lowest-Error fit, and Extrapola
 * reads values for a list of T inputs from one fitted entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
namespace Brisato
{
    /// <summary>
    /// Holds the shared state every method works on. FDistribuciones is the fitted list and also
    /// the lock object for concurrent adds. Resumen is replaced by each Ordena call. SerieT is the
    /// base series that OptimizaDosP rebuilds at other fractions, and Decimales sets the rounding
    /// of every number written to a table. Tmaxt, Presicionf1p and Presicionf2p default to 5,
    /// 3.0e-4 and 4.0e-6. Only the eight-argument constructor overwrites them, and the
    /// three-argument OptimizaDosP passes them to its refits.
    /// </summary>
    public class AplicaDistribucionF
    {

        #region Interface
        /// <summary>
        /// Lista de distribuciones
        /// </summary>
        public List<Distribucion> FDistribuciones;
        /// <summary>
        /// Columnas
        /// </summary>
        public DataTable Resumen = new DataTable();
        /// <summary>
        /// Serie de tuplas
        /// </summary>
        public SerieData SerieT;
        /// <summary>
        /// KolmogorovLim
        /// </summary>
        public double KolmogorovLim;
        /// <summary>
        /// Decimales
        /// </summary>
        public int Decimales;
        /// <summary>
        /// Tiempo Maximo de Busqueda en segundos
        /// </summary>
        public int Tmaxt = 5;
        /// <summary>
        /// Precision Dos Parametros
        /// </summary>
        public double Presicionf1p = (double)3.0e-4;
        /// <summary>
        /// Precision Dos Parametros
        /// </summary>
        public double Presicionf2p = (double)4.0e-6;
        /// <summary>
        /// Errores encontrados
        /// </summary>
        public string Errores = "";
        #region Metodos
        /// <summary>
        /// Ordena las distribuciones por determinado criterio
        /// </summary>
        /// <param name="cri">Criterio</param>
        public void Ordena(CriterioBAj cri)
        {
            // Reorders FDistribuciones by the chosen statistic. Error, chi-square and Kolmogorov D
            // sort ascending by absolute value. Calibration coefficient and N-S sort descending,
            // and Anderson-Darling sorts ascending by its signed value. Any criterion not listed
            // leaves the current order, which after the Parallel.For constructor is the order in
            // which the fits were added.
            switch (cri)
            {
                case CriterioBAj.ErrorCuadratico:
                    FDistribuciones = FDistribuciones.OrderBy(i => Math.Abs(i.Error)).ToList();
                    break;
                case CriterioBAj.JiCuadrado:
                    FDistribuciones = FDistribuciones.OrderBy(i => Math.Abs(i.JiCuadrado)).ToList();
                    break;
                case CriterioBAj.Kolmogorov:
                    FDistribuciones = FDistribuciones.OrderBy(i => Math.Abs(i.KolmogorovD)).ToList();
                    break;
                case CriterioBAj.Alfabetico:
                    // Alfabetico sorts by the enum member name, not by the localized label GetName
                    // returns, so the displayed names need not appear in alphabetical order.
                    FDistribuciones = FDistribuciones.OrderBy(i => i.Tipo.ToString()).ToList();
                    break;
                case CriterioBAj.CoefCalibracion:
                    FDistribuciones = FDistribuciones.OrderByDescending(i => i.CoefCalib).ToList();
                    break;
                case CriterioBAj.Nash_Sutcliffe:
                    FDistribuciones = FDistribuciones.OrderByDescending(i => i.NS).ToList();
                    break;
                case CriterioBAj.Anderson_Darling:
                    FDistribuciones = FDistribuciones.OrderBy(i => i.AndersonD).ToList();
                    break;
                default:
                    break;
            }
            // Each rank list is a separate sorted copy. LINQ OrderBy is stable, so entries with
            // equal values keep the order just set by the primary sort, and that order decides
            // their relative rank. Example: Error values 0.3, -0.1 and 0.2 sort by magnitude to
            // -0.1, 0.2, 0.3, which gives the original entries ranks 3, 1 and 2.
            List<Distribucion> LE = FDistribuciones.OrderBy(i => Math.Abs(i.Error)).ToList();//Mayor Error
            List<Distribucion> KD = FDistribuciones.OrderBy(i => Math.Abs(i.KolmogorovD)).ToList();//Mayor Ks
            List<Distribucion> CC = FDistribuciones.OrderBy(i => Math.Abs(i.JiCuadrado)).ToList();//Mayor Ji
            List<Distribucion> NS = FDistribuciones.OrderByDescending(i => Math.Abs(i.CoefCalib)).ToList();//Mas cercano a 1
            // N-S is ranked by its signed value, highest first, so a negative score always ranks
            // below any positive one.
            List<Distribucion> NS1 = FDistribuciones.OrderByDescending(i => i.NS).ToList();//Mas cercano a 1
            // Anderson-Darling is ranked by its signed value, lowest first, which matches the
            // primary sort for that criterion.
            List<Distribucion> AD = FDistribuciones.OrderBy(i => i.AndersonD).ToList();

            // A fresh table is created on every call, so a caller still holding the previous
            // Resumen keeps the old data. The eleven columns pair each rounded statistic with its
            // 1-based rank.
            Resumen = new DataTable();
            
            Resumen.Columns.Add("Distribucion", typeof(string));
            Resumen.Columns.Add("Error", typeof(double));
            Resumen.Columns.Add("#e", typeof(int));

            Resumen.Columns.Add("Kolmogorov-Smirnov", typeof(double));
            Resumen.Columns.Add("#Ks",typeof(int));

            Resumen.Columns.Add("Anderson-Darling", typeof(double));
            Resumen.Columns.Add("#AD", typeof(int));

            Resumen.Columns.Add("Ji-Cuadrada", typeof(double));
            Resumen.Columns.Add("#Ji", typeof(int));

            Resumen.Columns.Add("N-S", typeof(double));
            Resumen.Columns.Add("#N-S", typeof(int));

            int iz = 1;
            int e = 0, ks = 0, ji = 0, rm = 0, ad = 0, ep = 0;
            // Rows follow the primary order set above, while each # column shows the entry's
            // position in that statistic's own ranking.
            foreach (var item in FDistribuciones)
            {            

                // GetIndex matches by Tipo and returns a 0-based position, hence the +1 when the
                // row is written. If two entries shared a Tipo, both would receive the rank of the
                // first one found.
                e = GetIndex(LE,item.Tipo);
                ks = GetIndex(KD,item.Tipo);
                ji = GetIndex(CC,item.Tipo);
                rm = GetIndex(NS,item.Tipo);
                ad = GetIndex(AD,item.Tipo);
                ep = GetIndex(NS1,item.Tipo);


                // Rows.Add assigns values by position, so this argument order must match the order
                // in which the columns were added. Math.Round accepts 0 to 15 digits and throws
                // ArgumentOutOfRangeException when Decimales is outside that range.
                Resumen.Rows.Add(
                    GetName(item.Tipo),
                    Math.Round(item.Error, Decimales),
                    e+1,
                    Math.Round(item.KolmogorovD, Decimales),
                    ks+1,
                    Math.Round(item.AndersonD, Decimales),
                    ad+1,
                    Math.Round(item.JiCuadrado, Decimales),
                    ji + 1,
                    Math.Round(item.NS, Decimales),
                    ep + 1
                    );
                iz++;
            }            
        }
        /// <summary>
        /// Obtiene el nombre de una distribucion
        /// </summary>
        /// <param name="i">Distribucion</param>
        /// <returns>Nombre</returns>
        public string GetName(Distribuciones i)
        {
            // Builds the display label from localized resource text plus a fixed method suffix,
            // chosen by an if-else chain over the enum. Any value not listed, including an index
            // cast that matches no member, yields an empty string. GetNameDi returns the same
            // labels statically, so a new Distribuciones member needs a branch in both to show the
            // same name everywhere.
            string s = "";
            if (i == Distribuciones.Exponencial_1p)
            {
                s = Resources.ClassDistribuciones_Exponencial + " 1P";
            }
            else if (i == Distribuciones.Exponencial_2p)
            {
                s = Resources.ClassDistribuciones_Exponencial + " 2P";
            }
            else if (i == Distribuciones.Exponencial_2p_MV)
            {
                s = Resources.ClassDistribuciones_Exponencial + " 2P M.V";
            }
            else if (i == Distribuciones.Frechet)
            {
                s = Resources.ClassDistribuciones_Frechettext;
            }
            else if (i == Distribuciones.Frechet_Doble)
            {
                s = Resources.ClassDistribuciones_Frechettext+"-2";
            }
            else if (i == Distribuciones.Gamma_2p)
            {
                s = Resources.ClassDistribucionesF_Gamma + " 2P";
            }
            else if (i == Distribuciones.Gamma_2p_ML)
            {
                s = Resources.ClassDistribucionesF_Gamma + " 2P ML";
            }
            else if (i == Distribuciones.Gamma_2p_MV)
            {
                s = Resources.ClassDistribucionesF_Gamma + " 2P MV";
            }
            else if (i == Distribuciones.Gamma_3p)
            {
                s = Resources.ClassDistribucionesF_Gamma+" 3P";
            }
            else if (i == Distribuciones.Gamma_3p_ML)
            {
                s = Resources.ClassDistribucionesF_Gamma + " 3P ML";
            }
            else if (i == Distribuciones.Gamma_3p_MV)
            {
                s = Resources.ClassDistribucionesF_Gamma+" 3P MV";
            }
            else if (i == Distribuciones.Goodrich)
            {
                s = Resources.ClassDistribuciones_Goodrich;
            }
            else if (i == Distribuciones.Gumbel)
            {
                s = Resources.ClassDistribuciones_Gumbel;
            }
            else if (i == Distribuciones.Gumbel_Doble_MC)
            {
                s = Resources.ClassDistribuciones_Gumbeltext+"-2 MC";
            }
            else if (i == Distribuciones.Gumbel_Doble_ML)
            {
                s = Resources.ClassDistribuciones_Gumbeltext + "-2 ML";
            }
            else if (i == Distribuciones.Gumbel_Doble_Momentos)
            {
                s = Resources.ClassDistribuciones_Gumbeltext + "-2 " + Resources.ClassDistribuciones_Momentos;
            }
            else if (i == Distribuciones.Gumbel_Doble_MV)
            {
                s = Resources.ClassDistribuciones_Gumbeltext+"-2 MV";
            }
            else if (i == Distribuciones.Gumbel_MC)
            {
                s = Resources.ClassDistribuciones_Gumbeltext+" MC";
            }
            else if (i == Distribuciones.Gumbel_ME)
            {
                s = Resources.ClassDistribuciones_Gumbeltext+" ME";
            }
            else if (i == Distribuciones.Gumbel_ML)
            {
                s = Resources.ClassDistribuciones_Gumbeltext+" MV";
            }
            else if (i == Distribuciones.Gumbel_MV)
            {
                s = Resources.ClassDistribuciones_Gumbeltext+" ML";
            }
            else if (i == Distribuciones.GVE)
            {
                s = Resources.ClassDistribuciones_GVE;
            }
            else if (i == Distribuciones.LogNormal_2p)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext + " 2P";
            }
            else if (i == Distribuciones.LogNormal_2p_Doble)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext+" 2P " + Resources.ClassDistribuciones_Doble;
            }
            else if (i == Distribuciones.LogNormal_2p_MV)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext+" 2P ML";
            }
            else if (i == Distribuciones.LogNormal_2p_MV_Doble)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext+" 2P ML " + Resources.ClassDistribuciones_Doble;
            }
            else if (i == Distribuciones.LogNormal_2p_Stigth)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext+" 2P M.V";
            }
            else if (i == Distribuciones.LogNormal_2p_Stigth_Doble)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext+" 2P M.V " + Resources.ClassDistribuciones_Doble;
            }
            else if (i == Distribuciones.LogNormal_3p)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext+" 3P";
            }
            else if (i == Distribuciones.LogNormal_3p_MV)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext+" 3P MV";
            }
            else if (i == Distribuciones.Log_Person_TipoIII)
            {
                s = Resources.ClassDistribuciones_PersonIIItext;
            }
            else if (i == Distribuciones.Log_Person_TipoIII_MV)
            {
                s = Resources.ClassDistribuciones_PersonIIItext+" ML";
            }
            else if (i == Distribuciones.Normal)
            {
                s = Resources.ClassDistribuciones_Normal + " M.V";
            }
            else if (i == Distribuciones.Normal_ML)
            {
                s = Resources.ClassDistribuciones_Normal + " M.O.P";
            }            
            else
            {
                s = "";
            }
            return s;
        }
        #endregion
        #endregion

        #region Factory
        /// <summary>
        /// Fits every distribution whose index i in 0..28 has Sel[i] true, using worker threads.
        /// Sel must hold at least 29 entries, or the loop throws IndexOutOfRangeException. d2 sets
        /// Decimales and is passed to SerieData and to each Distribucion. cri goes only to
        /// SerieData, and cri2 picks the final Ordena sort.
        /// </summary>
        public AplicaDistribucionF(double[] D, int d2, double cri, CriterioBAj cri2, bool[] Sel)
        {
            
            Decimales = d2;
            FDistribuciones = new List<Distribucion>();
            // Every fit in this constructor is built from this same SerieData instance, including
            // those running on the worker threads.
            SerieT = new SerieData(D, d2, cri);
            // The limit uses n = N - 2 at the 0.05 level. For example, a series with N = 22 gives
            // KolmogorovConf(20, 0.05) = 1.0416 * 20^-0.455, about 0.267.
            KolmogorovLim = AplicaDistribucionF.KolmogorovConf(SerieT.N - 2, 0.05);
   
            Stopwatch timer = new Stopwatch();
            timer.Start();
            int i = 0;
            // The five slots start as placeholder threads that are never started, so the first
            // ThreadState check sees Unstarted. A placeholder is only ever replaced, never run.
            Thread W0 = new Thread(() => i = 0);
            Thread W1 = new Thread(() => i = 0);
            Thread W2 = new Thread(() => i = 0);
            Thread W3 = new Thread(() => i = 0);
            Thread W4 = new Thread(() => i = 0);
            // Each selected index goes to the first of W0..W4 whose thread is Unstarted or
            // Stopped, and that slot is replaced with a new started thread. A slot in any other
            // state, such as running, is passed over, so at most five fits run alongside the
            // constructor's own thread.
            for (; i < 29; i++)
            {
                if (Sel[i])
                {
                    if (W0.ThreadState == System.Threading.ThreadState.Unstarted)
                    {
                        // Converting i through a string creates a new local in this branch. The
                        // lambda therefore captures this iteration's index instead of the shared
                        // loop counter, which keeps advancing before the thread reads it.
                        int i1 = Convert.ToInt32(i.ToString());
                        W0 = new Thread(() => AddDistribucion(new Distribucion(SerieT, (Distribuciones)i1, d2)));
                        W0.Start();
                    }
                    else if (W0.ThreadState == System.Threading.ThreadState.Stopped)
                    {
                        int i1 = Convert.ToInt32(i.ToString());
                        W0 = new Thread(() => AddDistribucion(new Distribucion(SerieT, (Distribuciones)i1, d2)));
                        W0.Start();
                    }
                    else if (W1.ThreadState == System.Threading.ThreadState.Unstarted)
                    {
                        int i2 = Convert.ToInt32(i.ToString());
                        W1 = new Thread(() => AddDistribucion(new Distribucion(SerieT, (Distribuciones)i2, d2)));
                        W1.Start();
                    }
                    else if (W1.ThreadState == System.Threading.ThreadState.Stopped)
                    {
                        int i2 = Convert.ToInt32(i.ToString());
                        W1 = new Thread(() => AddDistribucion(new Distribucion(SerieT, (Distribuciones)i2, d2)));
                        W1.Start();
                    }
                    else if (W2.ThreadState == System.Threading.ThreadState.Unstarted)
                    {
                        int i3 = Convert.ToInt32(i.ToString());
                        W2 = new Thread(() => AddDistribucion(new Distribucion(SerieT, (Distribuciones)i3, d2)));
                        W2.Start();
                    }
                    else if (W2.ThreadState == System.Threading.ThreadState.Stopped)
                    {
                        int i3 = Convert.ToInt32(i.ToString());
                        W2 = new Thread(() => AddDistribucion(new Distribucion(SerieT, (Distribuciones)i3, d2)));
                        W2.Start();
                    }
                    else if (W3.ThreadState == System.Threading.ThreadState.Unstarted)
                    {
                        int i4 = Convert.ToInt32(i.ToString());
                        W3 = new Thread(() => AddDistribucion(new Distribucion(SerieT, (Distribuciones)i4, d2)));
                        W3.Start();
                    }
                    else if (W3.ThreadState == System.Threading.ThreadState.Stopped)
                    {
                        int i4 = Convert.ToInt32(i.ToString());
                        W3 = new Thread(() => AddDistribucion(new Distribucion(SerieT, (Distribuciones)i4, d2)));
                        W3.Start();
                    }
                    else if (W4.ThreadState == System.Threading.ThreadState.Unstarted)
                    {
                        int i5 = Convert.ToInt32(i.ToString());
                        W4 = new Thread(() => AddDistribucion(new Distribucion(SerieT, (Distribuciones)i5, d2)));
                        W4.Start();
                    }
                    else if (W4.ThreadState == System.Threading.ThreadState.Stopped)
                    {
                        int i5 = Convert.ToInt32(i.ToString());
                        W4 = new Thread(() => AddDistribucion(new Distribucion(SerieT, (Distribuciones)i5, d2)));
                        W4.Start();
                    }
                    else
                    {
                        // When all five slots are busy, the fit runs synchronously on this thread.
                        // That also holds back dispatch of later indices until it returns.
                        AddDistribucion(new Distribucion(SerieT, (Distribuciones)i, d2));
                    }
                }
            }
            // Spins until each slot's thread has ended, so FDistribuciones is complete before
            // Ordena reads it and assigns a new list. Reassigning earlier would leave running
            // workers locking and adding to the old list object.
            while (W0.IsAlive) { }
            while (W1.IsAlive) { }
            while (W2.IsAlive) { }
            while (W3.IsAlive) { }
            while (W4.IsAlive) { }
            timer.Stop();
            Ordena(cri2);
        }

        /// <summary>
        /// Same selection contract as the five-argument constructor. The difference is that tiempo,
        /// precision1 and precision2 are stored in Tmaxt, Presicionf1p and Presicionf2p and passed
        /// to each Distribucion. Parallel.For returns only after every iteration has finished, so
        /// no explicit wait is needed before reading the list.
        /// </summary>
        public AplicaDistribucionF(double[] D, int d2, double cri,CriterioBAj cri2, bool[] Sel,int tiempo,double precision1,double precision2)
        {
            Decimales = d2;
            Tmaxt = tiempo;
            Presicionf1p = precision1;
            Presicionf2p = precision2;
            FDistribuciones = new List<Distribucion>();
            SerieT = new SerieData(D, d2, cri);
            KolmogorovLim = AplicaDistribucionF.KolmogorovConf(SerieT.N - 2, 0.05);

            // Iterations may run concurrently and in any order, so FDistribuciones ends in
            // completion order. AddDistribucion's lock keeps concurrent Add calls from corrupting
            // the list. An exception in any iteration surfaces from Parallel.For as an
            // AggregateException and aborts the constructor.
            Parallel.For(0, 29,
            delegate(int i)
            {

                // The cast maps index i to the Distribuciones member with that underlying value,
                // so Sel positions follow the enum's numeric order.
                if (Sel[i])
                {
                    AddDistribucion(new Distribucion(SerieT,(Distribuciones)i,d2,precision1,precision2,tiempo));
                }
            });
         
            // Collects each fit's ErroresSt text, one line per distribution, and writes an empty
            // line when the value is null.
            foreach (var item in FDistribuciones)
	        {	
                Errores += (item.ErroresSt == null? "": item.ErroresSt.ToString()) + "\n";
	        }	
            
            // Prepends a count header to the collected text.
            Errores = "Cantidad de errores:" + Errores.Split('\n').Length.ToString() + "\n" + Errores; 
            // Ordena runs before ShowErrores, so the sorted list and Resumen are ready by the time
            // the error text is handed to the form.
            Ordena(cri2);
            ShowErrores();
        }
        /// <summary>
        /// Muestra Errores
        /// </summary>
        public void ShowErrores()
        {
            // Creates an ErroresF form and fills its textBox1 with the accumulated Errores text.
            ErroresF Ef = new ErroresF();
            Ef.textBox1.Text = Errores;
        }
        /// <summary>
        /// Threshold sweep for Gumbel_Doble_MC, Gumbel_Doble_ML, Gumbel_Doble_Momentos,
        /// Gumbel_Doble_MV, LogNormal_2p_Doble, LogNormal_2p_MV_Doble, LogNormal_2p_Stigth_Doble
        /// and Frechet_Doble. Each is refitted on SerieData built at fractions from the starting
        /// value up to Pf, and the fraction with the lowest Error is refitted and kept in the same
        /// slot. All other types are left untouched. Refits here use the three-argument
        /// Distribucion constructor, without the stored precisions or time value. The method
        /// returns true on success, or false on any exception.
        /// </summary>
        public bool OptimizaDosP(double Po, double Pf)
        {
            // SD at Po serves only to derive UmbralN; the sweep builds its own series at each
            // fraction.
            SerieData SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Po);
            // UmbralN is the count that matches Po, and Convert.ToInt32 rounds it to the nearest
            // integer with ties to even. For example, SD.N = 50 and Po = 0.2 give 10.
            int UmbralN = Convert.ToInt32(SD.N * Po);
            List<double> LError = new List<double>();
            List<double> POT = new List<double>();
            double Step = (double)SerieT.N / UmbralN;
            int step1 = 0;
            try
            {
                // Works by index because each slot is replaced in place. The list length and entry
                // order never change, but Resumen is not rebuilt here and still shows the
                // statistics from before the sweep until Ordena runs again.
                for (int i = 0; i < FDistribuciones.Count; i++)
                {
                    step1 = 0;
                    LError.Clear();
                    POT.Clear();
                    // Every distribution restarts the sweep at UmbralN / N and moves by one
                    // observation per pass. With N = 50 and UmbralN = 10 the fractions are 0.20,
                    // 0.22, 0.24 and so on, for as long as they stay at or below Pf.
                    Step = (double)(UmbralN + step1) / SerieT.N;
                    switch (FDistribuciones[i].Tipo)
                    {
                        case Distribuciones.Gumbel_Doble_MC:
                            while (Step <= Pf)
                            {

                                // Each fraction gets a fresh SerieData over a copy of the original
                                // Datos made by ToArray, so SerieT's own data is not handed to the
                                // refit.
                                SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                // The slot is overwritten on every pass, and the type is read back
                                // from it, which keeps the same Tipo. After the loop the slot
                                // holds the fit for the last fraction tried, until the best one is
                                // rebuilt.
                                FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);
                                LError.Add(FDistribuciones[i].Error);
                                POT.Add(Step);
                                step1++;
                                Step = (double)(UmbralN + step1) / SerieT.N;
                            }
                            // The minimum is taken over signed Error values, unlike Ordena, which
                            // ranks by magnitude. If the starting fraction already exceeds Pf, no
                            // pass runs and LError is empty. Min then throws
                            // InvalidOperationException, and the method returns false.
                            int ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());
                            // POT and LError are filled together, so the index of the smallest
                            // error also locates its fraction. The winning fit is rebuilt because
                            // only the error values were kept, not the fitted objects.
                            SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                            FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);
                            
                            break;

                        case Distribuciones.Gumbel_Doble_ML:

                            while (Step <= Pf)
                            {

                                SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);
                                LError.Add(FDistribuciones[i].Error);
                                POT.Add(Step);
                                step1++;
                                Step = (double)(UmbralN + step1) / SerieT.N;
                            }
                            ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());
                            SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                            FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);

                            break;

                        case Distribuciones.Gumbel_Doble_Momentos:

                            while (Step <= Pf)
                            {

                                SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);
                                LError.Add(FDistribuciones[i].Error);
                                POT.Add(Step);
                                step1++;
                                Step = (double)(UmbralN + step1) / SerieT.N;
                            }
                            ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());
                            SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                            FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);

                            break;

                        case Distribuciones.Gumbel_Doble_MV:

                            while (Step <= Pf)
                            {

                                SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);
                                LError.Add(FDistribuciones[i].Error);
                                POT.Add(Step);
                                step1++;
                                Step = (double)(UmbralN + step1) / SerieT.N;
                            }
                            ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());                           
                            SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                            FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);

                            break;
                        case Distribuciones.LogNormal_2p_Doble:

                            while (Step <= Pf)
                            {

                                SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);
                                LError.Add(FDistribuciones[i].Error);
                                POT.Add(Step);
                                step1++;
                                Step = (double)(UmbralN + step1) / SerieT.N;
                            }
                            ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());                           
                            SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                            FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);

                            break;
                        case Distribuciones.LogNormal_2p_MV_Doble:

                            while (Step <= Pf)
                            {

                                SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);
                                LError.Add(FDistribuciones[i].Error);
                                POT.Add(Step);
                                step1++;
                                Step = (double)(UmbralN + step1) / SerieT.N;
                            }
                            ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());                          
                            SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                            FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);

                            break;
                        case Distribuciones.LogNormal_2p_Stigth_Doble:

                            while (Step <= Pf)
                            {

                                SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);
                                LError.Add(FDistribuciones[i].Error);
                                POT.Add(Step);
                                step1++;
                                Step = (double)(UmbralN + step1) / SerieT.N;
                            }
                            ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());
                            SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                            FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);

                            break;

                        // The single Gumbel variants are listed only so they exit the switch
                        // unchanged, keeping their original fit.
                        case Distribuciones.Gumbel:
                        case Distribuciones.Gumbel_MC:
                        case Distribuciones.Gumbel_MV:
                        case Distribuciones.Gumbel_ML:
                        case Distribuciones.Gumbel_ME:
                            break;

                        default:
                            // Frechet_Doble is handled in this nested switch under default. Every
                            // other type passes through without being refitted.
                            switch (FDistribuciones[i].Tipo)
                            {
                                case Distribuciones.Frechet_Doble:
                                    while (Step <= Pf)
                                    {

                                        SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                        FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);
                                        LError.Add(FDistribuciones[i].Error);
                                        POT.Add(Step);
                                        step1++;
                                        Step = (double)(UmbralN + step1) / SerieT.N;
                                    }
                                    ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());
                                    SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                                    FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);
                                    break;
                            }
                            break;

                    }


                    }//for
                return true;           
                
            }
            catch
            {
                // Any exception, including one thrown inside a Distribucion constructor, ends the
                // whole sweep here. Entries already processed keep their new fits, and later ones
                // are not visited.
                return false;
            }
        }
        /// <summary>
        /// Same sweep as the two-argument overload, but most refits pass Presicionf1p, Presicionf2p
        /// and Tmaxt. Those are the values set by the eight-argument constructor, or the field
        /// defaults otherwise. The bool parameter is what tells this overload apart from the other
        /// one.
        /// </summary>
        public bool OptimizaDosP(double Po, double Pf,bool p)
        {
            SerieData SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Po);
            int UmbralN = Convert.ToInt32(SD.N * Po);
            List<double> LError = new List<double>();
            List<double> POT = new List<double>();
            double Step = (double)SerieT.N / UmbralN;
            int step1 = 0;
            try
            {
                for (int i = 0; i < FDistribuciones.Count; i++)
                {
                    step1 = 0;
                    LError.Clear();
                    POT.Clear();
                    // The number of refits for each swept type equals the count of fractions from
                    // UmbralN / N to Pf in steps of 1 / N, plus one final rebuild of the winner.
                    Step = (double)(UmbralN + step1) / SerieT.N;
                    
                    switch (FDistribuciones[i].Tipo)
                    {
                        case Distribuciones.Gumbel_Doble_MC:
                            while (Step <= Pf)
                            {

                                SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales, this.Presicionf1p, this.Presicionf2p, this.Tmaxt);
                                LError.Add(FDistribuciones[i].Error);
                                POT.Add(Step);
                                step1++;
                                Step = (double)(UmbralN + step1) / SerieT.N;
                            }
                            // Selection works as in the other overload: the smallest signed Error
                            // wins. An empty LError ends in the catch with a false result.
                            int ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());
                            SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                            FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales, this.Presicionf1p, this.Presicionf2p, this.Tmaxt);

                            break;

                        case Distribuciones.Gumbel_Doble_ML:

                            while (Step <= Pf)
                            {

                                SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales, this.Presicionf1p, this.Presicionf2p, this.Tmaxt);
                                LError.Add(FDistribuciones[i].Error);
                                POT.Add(Step);
                                step1++;
                                Step = (double)(UmbralN + step1) / SerieT.N;
                            }
                            ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());
                            SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                            FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales, this.Presicionf1p, this.Presicionf2p, this.Tmaxt);

                            break;

                        case Distribuciones.Gumbel_Doble_Momentos:

                            while (Step <= Pf)
                            {

                                SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales, this.Presicionf1p, this.Presicionf2p, this.Tmaxt);
                                LError.Add(FDistribuciones[i].Error);
                                POT.Add(Step);
                                step1++;
                                Step = (double)(UmbralN + step1) / SerieT.N;
                            }
                            ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());
                            SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                            FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales, this.Presicionf1p, this.Presicionf2p, this.Tmaxt);

                            break;

                        case Distribuciones.Gumbel_Doble_MV:

                            while (Step <= Pf)
                            {

                                SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales, this.Presicionf1p, this.Presicionf2p, this.Tmaxt);
                                LError.Add(FDistribuciones[i].Error);
                                POT.Add(Step);
                                step1++;
                                Step = (double)(UmbralN + step1) / SerieT.N;
                            }
                            ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());
                            SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                            FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales, this.Presicionf1p, this.Presicionf2p, this.Tmaxt);

                            break;
                        case Distribuciones.LogNormal_2p_Doble:

                            while (Step <= Pf)
                            {

                                SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales, this.Presicionf1p, this.Presicionf2p, this.Tmaxt);
                                LError.Add(FDistribuciones[i].Error);
                                POT.Add(Step);
                                step1++;
                                Step = (double)(UmbralN + step1) / SerieT.N;
                            }
                            ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());
                            SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                            FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);

                            break;
                        case Distribuciones.LogNormal_2p_MV_Doble:

                            while (Step <= Pf)
                            {

                                SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales, this.Presicionf1p, this.Presicionf2p, this.Tmaxt);
                                LError.Add(FDistribuciones[i].Error);
                                POT.Add(Step);
                                step1++;
                                Step = (double)(UmbralN + step1) / SerieT.N;
                            }
                            ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());
                            SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                            FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales, this.Presicionf1p, this.Presicionf2p, this.Tmaxt);

                            break;
                        case Distribuciones.LogNormal_2p_Stigth_Doble:

                            while (Step <= Pf)
                            {

                                SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales);
                                LError.Add(FDistribuciones[i].Error);
                                POT.Add(Step);
                                step1++;
                                Step = (double)(UmbralN + step1) / SerieT.N;
                            }
                            ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());
                            SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                            FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales, this.Presicionf1p, this.Presicionf2p, this.Tmaxt);

                            break;

                        case Distribuciones.Gumbel:
                        case Distribuciones.Gumbel_MC:
                        case Distribuciones.Gumbel_MV:
                        case Distribuciones.Gumbel_ML:
                        case Distribuciones.Gumbel_ME:
                            break;

                        default:
                            switch (FDistribuciones[i].Tipo)
                            {
                                case Distribuciones.Frechet_Doble:
                                    while (Step <= Pf)
                                    {

                                        SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, Step);
                                        FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales, this.Presicionf1p, this.Presicionf2p, this.Tmaxt);
                                        LError.Add(FDistribuciones[i].Error);
                                        POT.Add(Step);
                                        step1++;
                                        Step = (double)(UmbralN + step1) / SerieT.N;
                                    }
                                    ind = MathLib.Estadistica.GetIndex(LError.ToArray(), LError.Min());
                                    SD = new SerieData(SerieT.Datos.ToArray(), this.Decimales, POT[ind]);
                                    FDistribuciones[i] = new Distribucion(SD, FDistribuciones[i].Tipo, Decimales, this.Presicionf1p, this.Presicionf2p, this.Tmaxt);
                                    break;
                            }
                            break;
                    }//switch


                }//for

                return true;

            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Privates
        #region GetMethods
        /// <summary>
        /// Linear search for the first entry whose Tipo equals d, returning its 0-based position.
        /// When nothing matches, the loop ends with o equal to Lista.Count, so Ordena would show a
        /// rank of Count + 1. Example: for a list [Normal, Gumbel] and d = Gumbel the result is 1.
        /// </summary>
        public int GetIndex(List<Distribucion> Lista, Distribuciones d)
        {
            int o = 0;
            for (; o < Lista.Count; o++)
            {
                if (Lista[o].Tipo == d)
                {
                    return o;
                }
            }
            return o;

        }
        /// <summary>
        /// Agrega una distribucion a la lista desde varios hilos
        /// </summary>
        /// <param name="d">Distribucion</param>
        private void AddDistribucion(Distribucion d)
        {
            // Locks on the list object itself, so every concurrent writer must lock the same
            // instance. FDistribuciones must not be reassigned while fits are still being added,
            // which is why both constructors wait for every fit before calling Ordena.
            lock (FDistribuciones)
            {
                FDistribuciones.Add(d);
            }
        }
        #endregion /region

        #region Métodos
        /// <summary>
        /// Returns the Kolmogorov-Smirnov critical distance for sample size n1 at the level given
        /// as p1. Above 50, it uses the c / sqrt(n1) form, choosing c by comparing p1's
        /// invariant-culture text with resource strings. For example, n1 = 100 with coefficient
        /// 1.22 gives 0.122. At 50 or below it uses fitted power laws in n1. A p1 whose text
        /// matches no branch returns 0.
        /// </summary>
        public static double KolmogorovConf(int n1, double p1)
        {
            if (n1 > 50)
            {
                // The comparison is on exact text, so p1 must print the same way as the stored
                // string. InvariantCulture keeps the decimal separator from following the
                // machine's locale.
                string kk = p1.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (kk == Resources.ClassDistribucionesF_Kall99)
                {
                    return 1.63 / Math.Pow((double)n1, 0.5);
                }
                if (kk == Resources.ClassDistribucionesF_Kall975)
                {
                    return 1.36 / Math.Pow((double)n1, 0.5);
                }
                if (kk == Resources.ClassDistribucionesF_Kall95)
                {
                    return 1.22 / Math.Pow((double)n1, 0.5);
                }
                if (kk == "")
                {
                    return 1.14 / Math.Pow((double)n1, 0.5);
                }
                if (kk == Resources.ClassDistribucionesF_Kall90)
                {
                    return 1.07 / Math.Pow((double)n1, 0.5);
                }
                else
                {
                    return 0d;
                }

            }
            else
            {
                // Worked case: p1 = 0.05 prints as "0.05". Then n1 = 20 gives 1.0416 * 20^-0.455,
                // about 0.267, and n1 = 10 gives about 0.365. An n1 of 0 makes Math.Pow return
                // infinity, and a negative n1 gives NaN. Constructors pass N - 2, so a series of
                // two or fewer values lands in those cases.
                string kk = p1.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (kk == "")
                {
                    return 9e-10 * Math.Pow((double)n1, 6d) - 2e-7 * Math.Pow((double)n1, 5d) + 1e-5 * Math.Pow((double)n1, 4d) - 0.0005 * Math.Pow((double)n1, 3d) + 0.0109 * Math.Pow((double)n1, 2d) - 0.1353 * Math.Pow((double)n1, 1d) + 1.1365;
                }
                else if (kk == "0.01")
                {
                    return 1.1214 * Math.Pow((double)n1, -0.445);
                }
                else if (kk == "0.05")
                {
                    return 1.0416 * Math.Pow((double)n1, -0.455);
                }
                else if (kk == "0.025")
                {
                    return 0.98 * Math.Pow((double)n1, -0.459);
                }
                else if (kk == Resources.ClassDistribucionesF_Kall99)
                {
                    return 0.9214 * Math.Pow((double)n1, -0.46);
                }
                else
                {
                    return 0d;
                }
            }
        }
        /// <summary>
        /// Static twin of GetName with identical labels, usable by code that holds only a
        /// Distribuciones value and no instance. Unlisted values give an empty string.
        /// </summary>
        public static string GetNameDi(Distribuciones i)
        {
            string s = "";
            if (i == Distribuciones.Exponencial_1p)
            {
                s = Resources.ClassDistribuciones_Exponencial + " 1P";
            }
            else if (i == Distribuciones.Exponencial_2p)
            {
                s = Resources.ClassDistribuciones_Exponencial + " 2P";
            }
            else if (i == Distribuciones.Exponencial_2p_MV)
            {
                s = Resources.ClassDistribuciones_Exponencial + " 2P M.V";
            }
            else if (i == Distribuciones.Frechet)
            {
                s = Resources.ClassDistribuciones_Frechettext;
            }
            else if (i == Distribuciones.Frechet_Doble)
            {
                s = Resources.ClassDistribuciones_Frechettext + "-2";
            }
            else if (i == Distribuciones.Gamma_2p)
            {
                s = Resources.ClassDistribucionesF_Gamma + " 2P";
            }
            else if (i == Distribuciones.Gamma_2p_ML)
            {
                s = Resources.ClassDistribucionesF_Gamma + " 2P ML";
            }
            else if (i == Distribuciones.Gamma_2p_MV)
            {
                s = Resources.ClassDistribucionesF_Gamma + " 2P MV";
            }
            else if (i == Distribuciones.Gamma_3p)
            {
                s = Resources.ClassDistribucionesF_Gamma + " 3P";
            }
            else if (i == Distribuciones.Gamma_3p_ML)
            {
                s = Resources.ClassDistribucionesF_Gamma + " 3P ML";
            }
            else if (i == Distribuciones.Gamma_3p_MV)
            {
                s = Resources.ClassDistribucionesF_Gamma + " 3P MV";
            }
            else if (i == Distribuciones.Goodrich)
            {
                s = Resources.ClassDistribuciones_Goodrich;
            }
            else if (i == Distribuciones.Gumbel)
            {
                s = Resources.ClassDistribuciones_Gumbel;
            }
            else if (i == Distribuciones.Gumbel_Doble_MC)
            {
                s = Resources.ClassDistribuciones_Gumbeltext + "-2 MC";
            }
            else if (i == Distribuciones.Gumbel_Doble_ML)
            {
                s = Resources.ClassDistribuciones_Gumbeltext + "-2 ML";
            }
            else if (i == Distribuciones.Gumbel_Doble_Momentos)
            {
                s = Resources.ClassDistribuciones_Gumbeltext + "-2 " + Resources.ClassDistribuciones_Momentos;
            }
            else if (i == Distribuciones.Gumbel_Doble_MV)
            {
                s = Resources.ClassDistribuciones_Gumbeltext + "-2 MV";
            }
            else if (i == Distribuciones.Gumbel_MC)
            {
                s = Resources.ClassDistribuciones_Gumbeltext + " MC";
            }
            else if (i == Distribuciones.Gumbel_ME)
            {
                s = Resources.ClassDistribuciones_Gumbeltext + " ME";
            }
            else if (i == Distribuciones.Gumbel_ML)
            {
                s = Resources.ClassDistribuciones_Gumbeltext + " MV";
            }
            else if (i == Distribuciones.Gumbel_MV)
            {
                s = Resources.ClassDistribuciones_Gumbeltext + " ML";
            }
            else if (i == Distribuciones.GVE)
            {
                s = Resources.ClassDistribuciones_GVE;
            }
            else if (i == Distribuciones.LogNormal_2p)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext + " 2P";
            }
            else if (i == Distribuciones.LogNormal_2p_Doble)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext + " 2P " + Resources.ClassDistribuciones_Doble;
            }
            else if (i == Distribuciones.LogNormal_2p_MV)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext + " 2P ML";
            }
            else if (i == Distribuciones.LogNormal_2p_MV_Doble)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext + " 2P ML " + Resources.ClassDistribuciones_Doble;
            }
            else if (i == Distribuciones.LogNormal_2p_Stigth)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext + " 2P M.V";
            }
            else if (i == Distribuciones.LogNormal_2p_Stigth_Doble)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext + " 2P M.V " + Resources.ClassDistribuciones_Doble;
            }
            else if (i == Distribuciones.LogNormal_3p)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext + " 3P";
            }
            else if (i == Distribuciones.LogNormal_3p_MV)
            {
                s = Resources.MathLib_ClassDistribuciones_LogNormaltext + " 3P MV";
            }
            else if (i == Distribuciones.Log_Person_TipoIII)
            {
                s = Resources.ClassDistribuciones_PersonIIItext;
            }
            else if (i == Distribuciones.Log_Person_TipoIII_MV)
            {
                s = Resources.ClassDistribuciones_PersonIIItext + " ML";
            }
            else if (i == Distribuciones.Normal)
            {
                s = Resources.ClassDistribuciones_Normal + " M.V";
            }
            else if (i == Distribuciones.Normal_ML)
            {
                s = Resources.ClassDistribuciones_Normal + " M.O.P";
            }
            else
            {
                s = "";
            }
            return s;
        }
        #endregion
        #endregion

        #region Acciones
        /// <summary>
        /// Extrapola
        /// </summary>
        /// <param name="T"></param>
        /// <param name="k"></param>
        /// <returns></returns>
        public DataTable Extrapola(double[] T,int k)
        {
            // Builds a two-column table by asking the entry at index k for GetExtrapol of each
            // value in T, in input order. Column T holds the value as text, and column Q holds the
            // result rounded to Decimales. k indexes the current order of FDistribuciones, so
            // after Ordena, index 0 is the top entry by the chosen criterion. A k outside the list
            // throws ArgumentOutOfRangeException, and an empty T gives a table with columns but no
            // rows.
            DataTable Table = new DataTable();
            Table.Columns.Add("T", typeof(string));
            Table.Columns.Add("Q", typeof(double));
            foreach (var tpx in T)
            {
                double Q = FDistribuciones[k].GetExtrapol(tpx);
                // tpx.ToString uses the current culture, so the text in the T column follows the
                // machine's decimal separator.
                Table.Rows.Add(tpx.ToString(), Math.Round(Q, this.Decimales));
            }
            return Table;
        }		
        #endregion

    }
}
