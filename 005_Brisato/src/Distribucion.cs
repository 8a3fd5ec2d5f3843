using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using MathLib;

namespace Brisato
{
    /// <summary>
    /// Clase que contiene las variables de cada una de las distribuciones. Además de
    /// Validar, calcular parámetros y las extrapolaciones de las variables X y probabilidades.
    /// </summary>
    public class Distribucion
    {
        // Precisión de la Resolución de ecuaciones Gumbel y LogNormal con Newthon-Rapson
        public double Presicion = 0.0003;
        // Precisión de la Resolución de ecuaciones Fréchet con Secante
        public double Precision22 = 0.000009;
        // Tiempo máximo de Resolución a partir del cual se detiene el cálculo de la Resolución y se retorna el mejor valor obtenido.
        public double Timeout = 5d;
        /// <summary>
        /// Text log written only by the six-argument constructor. It gets a line with the best
        /// residual each time an iterative fit runs past Timeout, and a line with the return period
        /// and distribution name each time a fitted value comes out as zero.
        /// </summary>
        public StringBuilder ErroresSt = new StringBuilder();

        /// <summary>
        /// Result table with one row per datum, in Datos order. Every value is rounded to Nd
        /// decimals as its row is added.
        /// </summary>
        public DataTable Tabla;
        /// <summary>
        /// One-row mirror of ParametrosT whose columns are named by position (a, n, B, D, p), so
        /// the same column name holds different quantities for different Tipo values.
        /// </summary>
        public DataTable Parametros;
        /// <summary>
        /// Return period per rank, (N + 1) / n. Rank 1 gets the largest value and rank N the
        /// smallest, which is still above 1, so the Gumbel-type formulas never see T = 1 from the
        /// constructors.
        /// </summary>
        public List<double> Trs;
        /// <summary>
        /// Observed series. The scoring loop gives Datos[0] the largest return period, so Tabla
        /// compares observed and fitted values rank for rank only if the list runs from largest to
        /// smallest.
        /// </summary>
        public List<double> Datos;
        /// <summary>
        /// Fitted value at each rank's return period. This list and Errores are created only when
        /// Datos has items, so for an empty series both stay null.
        /// </summary>
        public List<double> Calculado;
        /// <summary>
        /// Squared difference between observed and fitted value per rank; their sum feeds Error.
        /// </summary>
        public List<double> Errores;
        /// <summary>
        /// Plotting probability n / (N + 1) per rank, exactly 1 / Trs at the same index; for N = 9,
        /// rank 1 gets 0.1.
        /// </summary>
        public List<double> ProbReal;
        /// <summary>
        /// Exceedance probability of the observed value at the same rank, from GetProb. In the
        /// six-argument constructor it is set to 0 instead when the fitted value is zero.
        /// </summary>
        public List<double> ProbTeor;
        /// <summary>
        /// Absolute gap between ProbReal and ProbTeor per rank; its largest entry becomes
        /// KolmogorovD.
        /// </summary>
        public List<double> difProb;

        /// <summary>
        /// Square root of the summed squared errors divided by N minus the parameter count. A NaN
        /// is replaced with 0 at the end of each constructor.
        /// </summary>
        public double Error;
        /// <summary>
        /// Largest entry of difProb, taken as an absolute value.
        /// </summary>
        public double KolmogorovD;
        /// <summary>
        /// |N − SumErr / N|, where SumErr adds rank-weighted log terms built from ProbReal and from
        /// GetProb of the mirrored datum. An infinite result is replaced with 0.
        /// </summary>
        public double AndersonD;
        /// <summary>
        /// Parameter vector whose meaning depends on Tipo. Every consumer reads it by index, so the
        /// order each constructor case writes must match the reads in GetExtrapol, GetExtrapolII,
        /// GetProb, GetProbNAc and bw.
        /// </summary>
        public List<double> ParametrosT;
        public Distribuciones Tipo;
        /// <summary>
        /// Sum over ranks of (ProbReal − ProbTeor)² divided by that rank's ProbTeor.
        /// </summary>
        public double JiCuadrado;
        public List<double> FObservadas;
        public List<double> FCalculadas;
        /// <summary>
        /// Pearson correlation between Datos and Calculado. The covariance is taken about i.media
        /// and the mean of Calculado, divided by N − 1, and then divided by the root of the product
        /// of the two VarNoSesgada results.
        /// </summary>
        public double CoefCalib;
        /// <summary>
        /// 1 minus (summed squared base-10 log differences between observed and fitted values) over
        /// (summed squared deviations of observed logs from i.MediaLog10). A NaN becomes 0.
        /// </summary>
        public double NS;
        public bool Grafica;
        /// <summary>
        /// Source series kept after construction. GetExtrapol and GetExtrapolII read its DatoLN on
        /// every Log_Person_TipoIII call to recompute the skew.
        /// </summary>
        public SerieData Sdata;

        /// <summary>
        /// Fits Tipo to series i with fixed tolerances and no time limit, except an 80-second cap
        /// on LogNormal_3p_MV, then scores the fit through GetExtrapol and GetProb. Nd is the
        /// rounding precision for Tabla and is also passed to the child SerieData and Distribucion
        /// objects of the double cases. Math.Round accepts only 0 to 15 digits, so any other Nd
        /// throws as soon as the first row is added.
        /// </summary>
        public Distribucion(SerieData i, Distribuciones Tipo, int Nd)
        {
            this.Sdata = i;
            Grafica = true;
            this.Tipo = Tipo;
            ParametrosT = new List<double>();
            // Datos is whatever i.Datos returns. The rank loop indexes it together with i.N, and
            // Datos[i.N − n] stays in range only when i.N equals Datos.Count.
            Datos = i.Datos;
            Trs = new List<double>();
            Tabla = new DataTable();
            // The six columns must stay in the same order as the values passed to Tabla.Rows.Add
            // in the scoring loop, because rows are filled by position.
            Tabla.Columns.Add("Tr", typeof(double));
            Tabla.Columns.Add("X", typeof(double));
            Tabla.Columns.Add("XCal", typeof(double));
            Tabla.Columns.Add("Error", typeof(double));
            Tabla.Columns.Add("ProbReal", typeof(double));
            Tabla.Columns.Add("ProbTeor", typeof(double));
            Parametros = new DataTable();

            ProbReal = new List<double>();
            ProbTeor = new List<double>();
            difProb = new List<double>();
            #region Parámetros
            switch (Tipo)
            {
                // Method of moments: the location is the sample mean and the scale is the standard
                // deviation. The value is read back as ParametrosT[0] + ParametrosT[1] times the
                // GetAprox1 factor.
                case Distribuciones.Normal:
                    ParametrosT.Add(i.media);
                    ParametrosT.Add(i.desv);
                    break;
                case Distribuciones.Normal_ML:
                    // Uses Landa1 as the location and 1.772 times Landa2 as the scale, in the same
                    // slots the Normal case uses, so both types share one extrapolation formula.
                    MomentosL ML = new MomentosL(i);
                    ParametrosT.Add(ML.Landa1);
                    ParametrosT.Add(1.772d * ML.Landa2);
                    break;
                case Distribuciones.LogNormal_2p:
                    // Moment match in log space: SD = sqrt(ln(1 + s²/m²)) and U = ln(m / sqrt(1 +
                    // s²/m²)). For m = 100 and s = 50, 1 + 0.25 = 1.25 gives SD = sqrt(0.22314) =
                    // 0.4724 and U = ln(100 / 1.1180) = 4.4936.
                    double SD = Math.Pow(Math.Log(1 + ((Math.Pow(i.desv, 2)) / (Math.Pow(i.media, 2))), Math.E), 0.5);
                    double U = Math.Log(i.media / (Math.Pow(1 + ((Math.Pow(i.desv, 2)) / (Math.Pow(i.media, 2))), 0.5)));
                    ParametrosT.Add(U);
                    ParametrosT.Add(SD);
                    break;
                case Distribuciones.LogNormal_2p_Stigth:
                    SD = Math.Pow(Math.Log(1 + ((Math.Pow(i.desv, 2)) / (Math.Pow(i.media, 2))), Math.E), 0.5);
                    // Same SD as LogNormal_2p, but U uses the VarSesgada result of Datos in place
                    // of desv², so only the location differs between the two types.
                    double SD2 = MathLib.Estadistica.VarSesgada(Datos.ToArray());
                    U = Math.Log(i.media / (Math.Pow(1 + (SD2 / Math.Pow(i.media, 2)), 0.5)));
                    ParametrosT.Add(U);
                    ParametrosT.Add(SD);
                    break;
                case Distribuciones.LogNormal_2p_MV:
                    // Location is the plain average of i.LogData.
                    U = i.LogData.Average();
                    // Spread is the root of GetSumDatMenosCalaN about U with exponent 2, divided
                    // by i.N, so the divisor is N rather than N − 1.
                    SD = Math.Pow(MathLib.Estadistica.GetSumDatMenosCalaN(i.LogData.ToArray(), U, 2d) / i.N, 0.5d);
                    ParametrosT.Add(U);
                    ParametrosT.Add(SD);
                    break;
                case Distribuciones.LogNormal_3p:
                    // Cv and the AsimetriaAx skew give the moment-based start for the
                    // three-parameter lognormal.
                    double Cv = i.desv / i.media;
                    double Asime = MathLib.Estadistica.AsimetriaAx(Datos.ToArray());
                    // For skew g this is |(sqrt(g² + 4) − g) / 2|. For g = 1 it is (2.2361 − 1) /
                    // 2 = 0.6180, and for g = 0 it is exactly 1.
                    double CurtosisB = Math.Abs((Math.Pow(((Asime * Asime) + 4), 0.5d) - Asime) / 2d);
                    // Kk = (1 − CB^(2/3)) / CB^(1/3); for CB = 0.6180 this is (1 − 0.7256) /
                    // 0.8518 = 0.3222. When g = 0, CB = 1 gives Kk = 0 and makes Cv / Kk on the
                    // next line infinite. The float exponents are widened to double.
                    double Kk = (1 - Math.Pow(CurtosisB, (2f / 3f))) / Math.Pow(CurtosisB, (1f / 3f));
                    // Location Oo = m(1 − Cv / Kk). For m = 100, s = 30 (Cv = 0.3) and Kk =
                    // 0.3222, this is 100 · (1 − 0.9311) = 6.89.
                    double Oo = i.media * (1 - (Cv / Kk));
                    List<double> Limite = MathLib.Estadistica.GetDatMenosC(Datos.ToArray(), Oo);
                    // U = ln(s / Kk) − ½ ln(Kk² + 1) and SD = sqrt(ln(Kk² + 1)). Continuing the
                    // example, U = ln(93.11) − 0.0494 = 4.4844 and SD = 0.3143, and Oo + exp(U +
                    // SD²/2) = 6.89 + 93.11 = 100 recovers the mean.
                    U = Math.Log(i.desv / Kk, Math.E) - 0.5d * Math.Log((Math.Pow(Kk, 2)) + 1, Math.E);
                    SD = Math.Pow(Math.Log((Math.Pow(Kk, 2)) + 1, Math.E), 0.5d);
                    ParametrosT.Add(U);
                    ParametrosT.Add(SD);
                    ParametrosT.Add(Oo);
                    break;
                case Distribuciones.LogNormal_3p_MV:
                    // Starts from the same moment-based location Oo as LogNormal_3p, then moves it
                    // until bw() is near zero.
                    Cv = i.desv / i.media;
                    Asime = MathLib.Estadistica.AsimetriaAx(Datos.ToArray());
                    CurtosisB = Math.Abs((Math.Pow(((Asime * Asime) + 4), 0.5d) - Asime) / 2d);
                    Kk = (1 - Math.Pow(CurtosisB, (2f / 3f))) / Math.Pow(CurtosisB, (1f / 3f));
                    Oo = i.media * (1 - (Cv / Kk));
                    // U is the GetSumLogDif total of Datos about Oo, divided by the count, so it
                    // changes whenever Oo moves and is recomputed on every pass.
                    U = MathLib.Estadistica.GetSumLogDif(Datos.ToArray(), Oo) / i.Datos.Count;
                    // SD is not square-rooted until the values are stored after the loop. While
                    // the loop runs, ParametrosT[1] holds this squared spread, and bw() combines
                    // it with U.
                    SD = MathLib.Estadistica.GetSumLogDifMenosCtoN(Datos.ToArray(), Oo, U, 2d) / i.Datos.Count;
                    ParametrosT.Add(U);
                    ParametrosT.Add(SD);
                    ParametrosT.Add(Oo);
                    #region new Plan
                    #region Validación
                    // Método de Newton-Rapson (palo Roto)
                    double h = bw();
                    double b = bw();
                    double c = bw();
                    double c2 = Oo;
                    // h holds the bw() residual at the starting location (b and c get the same
                    // call). ErrView is the step applied at the top of each pass; it is zero on
                    // the first pass, so the loop first re-evaluates U, SD and h at the starting
                    // Oo.
                    double ErrView = 0d;
                    // Smallest |h| seen so far. It is seeded at 1e9 so the first finite residual
                    // always replaces it along with OoMejor.
                    double Error2 = 1000000000d;
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    // Location where the smallest |h| occurred. The starting value of 1 is
                    // overwritten on the first pass with a finite residual.
                    double OoMejor = 1;
                    // Runs until |h| ≤ 0.005. A NaN residual ends the loop or keeps it from
                    // starting, because Math.Abs(NaN) > 0.005 is false.
                    while (Math.Abs(h) > 0.005)
                    {
                        // Moves the location by half of the previous residual: a residual of 0.4
                        // shifts Oo by 0.2 on the next pass.
                        Oo = Oo + ErrView;
                        U = MathLib.Estadistica.GetSumLogDif(Datos.ToArray(), Oo) / i.Datos.Count;
                        SD = MathLib.Estadistica.GetSumLogDifMenosCtoN(Datos.ToArray(), Oo, U, 2d) / i.Datos.Count;
                        // ParametrosT is updated before bw() because bw() reads U, SD and Oo from
                        // it rather than from these locals.
                        ParametrosT[0] = U;
                        ParametrosT[1] = SD;
                        ParametrosT[2] = Oo;
                        c2 = Oo;
                        h = bw();
                        // Keeps the best location by smallest |h|, independent of where the last
                        // step landed.
                        if (Math.Abs(h) < Math.Abs(Error2)) { Error2 = h; OoMejor = Oo; }
                        ErrView = h / 2d;
                        // After 80 seconds this pass zeroes h so the while test fails and
                        // recomputes U and SD at OoMejor. It then shows a modal message box that
                        // blocks until dismissed and sets Oo, U and SD to zero, so the values
                        // stored after the loop are all zero.
                        if (sw.Elapsed.TotalSeconds > 80)
                        {
                            h = 0d;
                            Oo = OoMejor;
                            U = MathLib.Estadistica.GetSumLogDif(Datos.ToArray(), Oo) / i.Datos.Count;
                            SD = MathLib.Estadistica.GetSumLogDifMenosCtoN(Datos.ToArray(), Oo, U, 2d) / i.Datos.Count;
                            System.Windows.Forms.MessageBox.Show("Fuera_de_Tiempo");
                            Oo = 0d;
                            U = 0d;
                            SD = 0d;
                        }
                    }
                    // Stores the square root of SD, so after construction ParametrosT[1] is the
                    // spread the extrapolation formula multiplies by the GetAprox1 factor.
                    ParametrosT[0] = U;
                    ParametrosT[1] = Math.Sqrt(SD);
                    ParametrosT[2] = Oo;
                    #endregion
                    #endregion
                    break;
                // Moments: scale α = sqrt(6)·s/π and location u = m − 0.5772·α, stored as [u, α].
                // For m = 100 and s = 10, α = 7.797 and u = 95.50.
                case Distribuciones.Gumbel:
                    ParametrosT.Add(i.media - 0.5772156649015329d * ((Math.Pow(6, 0.5)) * i.desv) / Math.PI);
                    ParametrosT.Add((Math.Pow(6, 0.5)) * i.desv / Math.PI);
                    break;
                case Distribuciones.Gumbel_MV:
                    #region Iteración Longitud Fins a Resolución
                    // Likelihood refinement of the scale, seeded with the moment value
                    // sqrt(6)·s/π.
                    double B = (Math.Pow(6, 0.5)) * i.desv / Math.PI;
                    int j;
                    List<double> Listvarunid = new List<double>();
                    double SumX_u_bE;
                    j = 0;
                    Listvarunid = new List<double>();
                    SumX_u_bE = 0;
                    while (j < Datos.Count)
                    {
                        // Each datum adds weight e^(−x/B) to the list and x·e^(−x/B) to the sum.
                        // Both are rebuilt from scratch on every pass because they depend on B.
                        Listvarunid.Add(Math.Pow(Math.E, -1d * (Datos[j] / B)));
                        SumX_u_bE += Datos[j] * Math.Pow(Math.E, -1d * (Datos[j] / B));
                        j++;
                    }
                    // Location from the first likelihood equation: U = −B·ln(mean of the weights).
                    // The mean uses i.N as the count, so i.N must match Datos.Count.
                    U = -B * Math.Log(Listvarunid.Sum() / i.N, Math.E);
                    // h = mean − Σx·e^(−x/B) / Σe^(−x/B) − B is the residual of the scale
                    // equation; it is zero at the fitted B.
                    h = i.media - (SumX_u_bE / (Listvarunid.Sum())) - B;
                    // This constructor sets no time limit here, so the loop only ends when |h|
                    // drops to 0.0001.
                    while (Math.Abs(h) > 0.0001)
                    {
                        // Moves B by one hundredth of the residual; for h = 0.5, B grows by 0.005.
                        B += h / 100;
                        j = 0;

                        Listvarunid = new List<double>();
                        SumX_u_bE = 0;
                        while (j < Datos.Count)
                        {
                            Listvarunid.Add(Math.Pow(Math.E, -1d * (Datos[j] / B)));
                            SumX_u_bE += Datos[j] * Math.Pow(Math.E, -1d * (Datos[j] / B));

                            j++;
                        }

                        U = -B * Math.Log(Listvarunid.Sum() / i.N, Math.E);
                        h = i.media - (SumX_u_bE / (Listvarunid.Sum())) - B;
                    }
                    ParametrosT.Add(U);
                    ParametrosT.Add(B);
                    #endregion
                    break;
                case Distribuciones.Gumbel_ML:
                    // L-moment estimates: B = Landa2 / ln 2 and U = Landa1 − 0.5772·B. For Landa2
                    // = 5, B = 7.213.
                    MomentosL MN = new MomentosL(i);
                    B = MN.Landa2 / Math.Log(2, Math.E);
                    U = MN.Landa1 - 0.5772156649015329d * B;
                    ParametrosT.Add(U);
                    ParametrosT.Add(B);
                    break;
                case Distribuciones.Gumbel_ME:

                    // Starting point U = m − 0.45·s and B = 0.78·s. It is refined until the
                    // reduced variates y = (x − U)/B have mean near 0.577216 and e^(−y) has mean
                    // near 1.
                    U = i.media - 0.45d * i.desv;
                    B = 0.78d * i.desv;
                    double Actual = 0,sum=0,sum2=0;
                    int InView;
                    List<double> ListReducida = new List<double>();
                    sum2 = 0;
                    for(InView = 0; InView < Datos.Count ; InView ++)
                    {
                        // Reduced variate per datum, plus the running total of e^(−y).
                        ListReducida.Add((Datos[InView] - U) / B);
                        sum2 += Math.Pow(Math.E, -ListReducida[InView]);
                    }
                    Actual = ListReducida.Average();
                    // Mean of e^(−y), using i.N as the count.
                    sum = sum2 / i.N;

                    // LeftBound = 0.4228 + mean(y) + ln(mean e^(−y)) is the factor applied to B.
                    // It equals 1 when mean(y) = 0.5772 and mean e^(−y) = 1, so B stops changing
                    // at the target.
                    double LeftBound = 0.4228d + Actual + Math.Log(sum, Math.E);
                    // ChnU = mean(y) − 0.577216·LeftBound is the shift of U in units of B; at the
                    // target it is 0.577216 − 0.577216·1 = 0.
                    double ChnU = Actual - 0.577216 * LeftBound;
                    // Both tests compare absolute values of mean(y) and of mean e^(−y), so a
                    // negative mean(y) of the right size also passes. No time limit applies in
                    // this constructor.
                    while (Math.Abs(0.577216 - Math.Abs(Actual)) > 0.001 || Math.Abs(1 - Math.Abs(sum)) > 0.001)
                    {
                        // U moves first using the old B, then B is rescaled; swapping the two
                        // lines changes every later iterate.
                        U += B * ChnU;
                        B *= LeftBound;
                        ListReducida = new List<double>();
                        sum2 = 0;
                        for (InView = 0; InView < Datos.Count; InView++)
                        {
                            ListReducida.Add((Datos[InView] - U) / B);
                            sum2 += Math.Pow(Math.E, -ListReducida[InView]);
                        }
                        Actual = ListReducida.Average();
                        sum = sum2 / i.N;
                        LeftBound = 0.4228d + Actual + Math.Log(sum, Math.E);
                        ChnU = Actual - 0.577216 * LeftBound;
                    }
                    ParametrosT.Add(U);
                    ParametrosT.Add(B);
                    break;
                case Distribuciones.Frechet:
                    // Gumbel moment fit applied to i.LogData. The scale comes from the unbiased
                    // standard deviation of the logs, and the location is their mean minus 0.5772
                    // times that scale.
                    double Lnr = i.LogData.Average();
                    double L2r = Math.Pow(6, 0.5) * MathLib.Estadistica.DesviacionEstandarNoSesgada(i.LogData.ToArray()) / Math.PI;
                    double U1 = Lnr - 0.5772156649015329d * L2r;
                    ParametrosT.Add(U1);
                    ParametrosT.Add(L2r);
                    break;
                case Distribuciones.Exponencial_1p:
                    // Rate λ = 1/mean; a zero mean gives an infinite rate.
                    ParametrosT.Add(1 / i.media);
                    break;
                case Distribuciones.Exponencial_2p:
                    // Location m − s and scale s, stored as [location, scale].
                    U1 = i.media - i.desv;
                    ParametrosT.Add(U1);
                    ParametrosT.Add(i.desv);
                    break;
                case Distribuciones.Exponencial_2p_MV:
                    // Scale is the GetSumDatMenosCalaN total about the minimum with exponent 1,
                    // divided by N − 1, so a single datum divides by zero.
                    double sumT = MathLib.Estadistica.GetSumDatMenosCalaN(Datos.ToArray(), Datos.Min(), 1) / (Datos.Count - 1);
                    // Location sits below the smallest datum by scale / N; for min = 10, scale =
                    // 20 and N = 10 it is 8.
                    U1 = Datos.Min() - (sumT / Datos.Count);
                    ParametrosT.Add(U1);
                    ParametrosT.Add(sumT);
                    break;

                case Distribuciones.Gamma_2p:
                    // Moments: scale s²/m and shape (m/s)². For m = 20 and s = 10 these are 5 and
                    // 4, whose product 20 returns the mean.
                    U = Math.Pow(i.desv, 2) / i.media;
                    double k = Math.Pow(i.media / i.desv, 2);
                    ParametrosT.Add(U);
                    ParametrosT.Add(k);
                    break;
                case Distribuciones.Gamma_2p_MV:
                    double y;
                    // y is the GetSumLogDif total about 0, divided by the count, and L below is
                    // ln(mean) minus y.
                    y = MathLib.Estadistica.GetSumLogDif(Datos.ToArray(), 0) / Datos.Count;
                    double L = Math.Log(i.Datos.Average(), Math.E) - y;
                    // Shape L2 = (1 + sqrt(1 + 4L/3)) / (4L); for L = 0.1 this is (1 + 1.0646) /
                    // 0.4 = 5.161. L = 0 divides by zero and gives an infinite shape.
                    double L2 = (1 + Math.Sqrt(1 + (4f / 3f) * L)) / (4 * L);
                    // Scale = mean / shape. The scale is stored first, then the shape, matching
                    // the [scale, shape] slots of Gamma_2p.
                    double L3 = Datos.Average() / L2;
                    double L4 = L2 * L3;
                    // L3 -ß y L2 - Nu
                    ParametrosT.Add(L3);
                    ParametrosT.Add(L2);
                    break;
                case Distribuciones.Gamma_2p_ML:
                    // Análisis de Frecuencia de datos hidrológicos (Frequency analysis of hydrologic data)
                    // Método de los L-momentos.
                    MomentosL ML2 = new MomentosL(i);
                    // Ted is the Landa2 / Landa1 ratio, and the branch picks one of two rational
                    // approximations for the shape k.
                    double Ted = ML2.Landa2 / ML2.Landa1;
                    double Ttau4;
                    if (Ted < 0.5)
                    {
                        // For Ted = 0.2, Ttau4 = π·0.04 = 0.12566 and k = 0.96130 / 0.12478 =
                        // 7.70.
                        Ttau4 = Math.PI * (Math.Pow(Ted, 2));
                        k = (1 - (0.30799999833106995 * Ttau4)) / (Ttau4 - (0.05812000110745430 * Math.Pow(Ttau4, 2)) + (0.01765000075101852 * Math.Pow(Ttau4, 3)));
                    }
                    else
                    {
                        // At and above 0.5 the approximation works on 1 − Ted instead.
                        Ttau4 = 1 - Ted;
                        k = ((0.72130000591278080 * Ttau4) - (0.59469997882843020 * Math.Pow(Ttau4, 2))) / (1 - (2.18169999122619600 * Ttau4) + (1.21130001544952400 * Math.Pow(Ttau4, 2)));
                    }
                    // Scale = mean / k, stored ahead of k like the other two-parameter gamma
                    // cases.
                    U = Datos.Average() / k;
                    ParametrosT.Add(U);
                    ParametrosT.Add(k);
                    break;
                case Distribuciones.Gamma_3p:
                    // Dados los parámetros de forma, escala y localización de una función Gamma Incompleta, 
                    // Validado con el Libro "Frequency Analysis of Hydrological Data"
                    k = 4 / Math.Pow(MathLib.Estadistica.AsimetriaAx(i.Datos.ToArray()), 2);
                    // Moment values from AsimetriaAx; the lines below recompute k, U and Xo from
                    // i.asimetria and the sample-size factor h.
                    U = i.desv / Math.Sqrt(k);
                    // Sample-size factor sqrt(N(N − 1))/(N − 2) · (1 + 8.5/N); for N = 20 it is
                    // 1.0830 · 1.425 = 1.5433. N = 2 divides by zero.
                    h = (Math.Sqrt(i.N * (i.N - 1)) / (i.N - 2)) * (1 + (8.5d / i.N));
                    double Xo = i.media - h * i.desv * Math.Sqrt(k);

                    //Parámetros de distribución método de los momentos
                    //1.Dados K = h = f(N) -sesgo // -->f(U,B,Xo)
                    //2.Dados K calcula U -->k=f(U)

                    // Parámetros de distribución por el método de estimación por máxima verosimilitud
                    // Dados k--> U
                    k = 4 / Math.Pow(h * i.asimetria, 2);

                    // Dados U--> h = f(U)
                    h = Math.Abs(i.asimetria) * h;
                    // Dados h--> k = f(h)
                    k = 4 / Math.Pow(h, 2);
                    // Dados k--> U
                    U = (i.desv * Math.Abs(h) / 2);
                    // ParametrosT de ubicación
                    Xo = i.media - (U * k);
                    // Final values: h becomes |i.asimetria| times that factor, k = 4/h², U =
                    // desv·h/2 and Xo = media − U·k = media − 2·desv/h. For skew 1 and N = 20 this
                    // gives k = 1.679, U = 0.772·desv and Xo = media − 1.296·desv, stored as
                    // [scale, shape, location].
                    ParametrosT.Add(U);
                    ParametrosT.Add(k);
                    ParametrosT.Add(Xo);
                    break;
                case Distribuciones.Gamma_3p_MV:
                    // Parámetros de distribución por el método de estimación por máxima verosimilitud
                    h = Math.Abs(i.asimetria);
                    // Dados h--> k = f(h)
                    k = 4 / Math.Pow(h, 2);
                    // Dados k--> U
                    U = i.desv * h / 2;
                    // ParametrosT de ubicación
                    Xo = i.media - U * k;
                    // The moment start is h = |asimetria|, k = 4/h², U = desv·h/2 and Xo = media −
                    // U·k. From that Xo, the shape B is 1 / (1 − N² / (SumDifN ·
                    // GetSumDatMenosInvToN)) about Xo.
                    B = 1 / (1 - Math.Pow(i.N, 2) *
                        Math.Pow(MathLib.Estadistica.SumDifN(i.Datos.ToArray(), Xo, 1d) *
                        MathLib.Estadistica.GetSumDatMenosInvToN(i.Datos.ToArray(), Xo, 1d), -1d));
                    // Scale U is the GetSumDatMenosCalaN total about Xo over N, minus N over the
                    // GetSumInvDatMenosCalaN total.
                    U = (1d / i.N) * MathLib.Estadistica.GetSumDatMenosCalaN(i.Datos.ToArray(), Xo, 1) -
                        i.N * Math.Pow(MathLib.Estadistica.GetSumInvDatMenosCalaN(i.Datos.ToArray(), Xo, 1), -1);
                    // Residual −N·DiGamma(B) + GetSumLN_DatMenosC_toN − N·ln U; the loop moves Xo
                    // until it is near zero.
                    h = -i.N * MathLib.Estadistica.DiGamma(B) + MathLib.Estadistica.GetSumLN_DatMenosC_toN(i.Datos.ToArray(), Xo, 1) -
                        i.N * Math.Log(U, Math.E);

                    // Tolerance 0.0005, with no time limit in this constructor.
                    while (Math.Abs(h) > 0.0005)
                    {
                        // Location step of h/50 against the residual's sign; h = 1 lowers Xo by
                        // 0.02, and B, U and h are then recomputed at the new Xo.
                        Xo = Xo - (h / 50);
                        B = 1 / (1 - Math.Pow(i.N, 2) *
                            Math.Pow(MathLib.Estadistica.SumDifN(i.Datos.ToArray(), Xo, 1d) *
                            MathLib.Estadistica.GetSumDatMenosInvToN(i.Datos.ToArray(), Xo, 1d), -1d));
                        U = (1d / i.N) * MathLib.Estadistica.GetSumDatMenosCalaN(i.Datos.ToArray(), Xo, 1) -
                            i.N * Math.Pow(MathLib.Estadistica.GetSumInvDatMenosCalaN(i.Datos.ToArray(), Xo, 1), -1);
                        h = -i.N * MathLib.Estadistica.DiGamma(B) + MathLib.Estadistica.GetSumLN_DatMenosC_toN(i.Datos.ToArray(), Xo, 1) -
                        i.N * Math.Log(U, Math.E);
                    }
                    // Shape B goes in slot 1, where the other gamma cases keep k, so the shared
                    // gamma formulas read it as the shape.
                    ParametrosT.Add(U);
                    ParametrosT.Add(B);
                    ParametrosT.Add(Xo);
                    break;
                case Distribuciones.Gamma_3p_ML:
                    MomentosL ML3 = new MomentosL(i);
                    double Bo = ML3.Bo;
                    double B1 = ML3.B1;
                    // bv() supplies the third weighted sum next to the Bo and B1 of MomentosL.
                    double B2 = bv();
                    // T is a ratio of the centred weighted sums; B1 = Bo/2 divides by zero.
                    double T = (B2 - (Bo / 3)) / (B1 - (Bo / 2));
                    double K1 = 0;
                    double ZZ = 0;
                    if (T < 0)
                    {
                        // Negative ratios are reflected to 2 − T before the linear formulas, so T
                        // = −0.5 becomes 2.5.
                        T = 2 - T;
                    }
                    // K1 is linear in T and then made non-negative; for T = 1.1, K1 = −20.1528 +
                    // 22.0446 = 1.892.
                    K1 = -20.15278973d + 20.04052245 * T;
                    if (K1 < 0)
                    {
                        K1 = -K1;
                    }
                    // ZZ is a second linear function of T (4.137 for T = 1.1) and scales B1 − Bo/2
                    // into VB.
                    ZZ = -6.528013777d + 9.695774 * T;
                    double VA = ZZ * ((B1 / Bo) - 0.5d);
                    double VB = ZZ * (B1 - Bo / 2);
                    // k = 4/K1²; for K1 = 1.892, k = 1.118.
                    k = 4 / Math.Pow(K1, 2);
                    // K1 is non-negative here, so |K1|/K1 is 1, or NaN when K1 = 0; U = VB /
                    // sqrt(k).
                    U = System.Math.Abs(K1) / K1 * (VB / Math.Pow(k, 0.5));
                    // Location Bo − U·k, stored as [scale, shape, location].
                    Xo = Bo - U * k;
                    ParametrosT.Add(U);
                    ParametrosT.Add(k);
                    ParametrosT.Add(Xo);
                    break;
                case Distribuciones.GVE:
                    double Iv;
                    // A polynomial in the skew gives the shape TT. For skew at or below −11.35
                    // neither branch runs and TT stays 0.
                    Iv = i.asimetria;
                    double TT = 0;
                    if (Iv > -11.35)
                    {
                        // Below 1.1396 the first polynomial applies, otherwise the second.
                        if (Iv < 1.1396)
                        {
                            TT = 0.27943399548530580 - (0.33353498578071594 * Iv) 
                                + 0.04830599948763847 * Math.Pow(Iv, 2)
                                - 0.02331399917602539 * Math.Pow(Iv, 3) 
                                + 0.00375999999232590 * Math.Pow(Iv, 4)
                                - 0.00026299999444746 * Math.Pow(Iv, 5);
                        }
                        else
                        {
                            TT = 0.25031000375747680 + (0.2921899855136871 * Iv) 
                                + 0.07535699754953384 * Math.Pow(Iv, 2) 
                                - 0.01088299974799156 * Math.Pow(Iv, 3)
                                + 0.00090400001499802 * Math.Pow(Iv, 4) 
                                - 0.00004300000000512 * Math.Pow(Iv, 5);
                        }
                    }
                    // Γ(1 + 2TT) − Γ(1 + TT)² from MathLib gamma. At TT = 0 this is 1 − 1 = 0, so
                    // Q below becomes infinite.
                    double ActualL = MathLib.Estadistica.gamma(1 + 2 * TT) - Math.Pow(MathLib.Estadistica.gamma(1 + TT), 2);
                    double L9 = i.Var;
                    // Q = sqrt(Var / ActualL).
                    double Q = Math.Pow(L9 / ActualL, 0.5);
                    double R = MathLib.Estadistica.gamma(1 + TT);
                    // L10 = mean − Q·Γ(1 + TT).
                    double L10 = i.media - Q * R;
                    double Res = 0d;
                    // B = |Q·TT| whichever the sign, and Res = L10 + Q when TT < 0 and L10 − Q
                    // when TT > 0.
                    if (TT < 0)
                    {
                        B = -Q * TT;
                        Res = L10 + Q;
                    }
                    else if (TT > 0)
                    {
                        B = Q * TT;
                        Res = L10 - Q;
                    }
                    else
                    {
                        // A TT of exactly zero falls back to the Gumbel_ME starting values B =
                        // 0.78·s and Res = m − 0.45·s.
                        B = 0.78f * i.desv;
                        Res = i.media - 0.45f * i.desv;
                    }

                    // Stored as [B, Q, Res, TT]; the extrapolation reads them as Res + B/Q·(1 −
                    // (ln T)^Q).
                    ParametrosT.Add(B);
                    ParametrosT.Add(Q);
                    ParametrosT.Add(Res);
                    ParametrosT.Add(TT);
                    break;
                case Distribuciones.Gumbel_Doble_MC:
                    // GetCoefAlfaBeta pair for each component, from its SerieXV and SerieP arrays.
                    Tuple<double, double> P1 = MathLib.CalculaCorrelacionL.GetCoefAlfaBeta(i.SerieXV1.ToArray(), i.SerieP1.ToArray());
                    var M1 = new MathLib.AjusteCurvas.MinimosCuadradosOP(i.SerieXV1.ToArray(), i.SerieP1.ToArray());
                    Tuple<double, double> P2 = MathLib.CalculaCorrelacionL.GetCoefAlfaBeta(i.SerieXV2.ToArray(), i.SerieP2.ToArray());
                    // Each pair is stored as (Item2, Item1). The extrapolation and probability
                    // calls pass slots 1, 0, 3, 2, 4, which hands the solvers (P2.Item1, P2.Item2,
                    // P1.Item1, P1.Item2, p).
                    ParametrosT.Add(P2.Item2);
                    ParametrosT.Add(P2.Item1);
                    ParametrosT.Add(P1.Item2);
                    ParametrosT.Add(P1.Item1);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.Gumbel_Doble_Momentos:
                    SerieData f1 = new SerieData(i.SerieP1.ToArray(), Nd, 99d, false);
                    // Each child Distribucion runs a full fit and its own scoring loop on its
                    // subseries; only its ParametrosT is taken from it.
                    Distribucion d1 = new Distribucion(f1, Distribuciones.Gumbel, Nd);
                    SerieData f2 = new SerieData(i.SerieP2.ToArray(), Nd, 0.99, false);
                    Distribucion d2 = new Distribucion(f2, Distribuciones.Gumbel, Nd);
                    // Gumbel children hold [u, α], so slots 0–3 become [α2, u2, α1, u1] and slot 4
                    // is i.p. The solver calls swap each pair back to (u, α).
                    ParametrosT.Add(d2.ParametrosT[1]);
                    ParametrosT.Add(d2.ParametrosT[0]);
                    ParametrosT.Add(d1.ParametrosT[1]);
                    ParametrosT.Add(d1.ParametrosT[0]);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.Gumbel_Doble_ML:
                    f1 = new SerieData(i.SerieP1.ToArray(), Nd, 0.99, false);
                    d1 = new Distribucion(f1, Distribuciones.Gumbel_ML, Nd);
                    f2 = new SerieData(i.SerieP2.ToArray(), Nd, 0.99, false);
                    d2 = new Distribucion(f2, Distribuciones.Gumbel_ML, Nd);
                    ParametrosT.Add(d2.ParametrosT[1]);
                    ParametrosT.Add(d2.ParametrosT[0]);
                    ParametrosT.Add(d1.ParametrosT[1]);
                    ParametrosT.Add(d1.ParametrosT[0]);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.Gumbel_Doble_MV:
                    f1 = new SerieData(i.SerieP1.ToArray(), Nd, 0.99, false);
                    d1 = new Distribucion(f1, Distribuciones.Gumbel_MV, Nd);
                    f2 = new SerieData(i.SerieP2.ToArray(), Nd, 0.99, false);
                    d2 = new Distribucion(f2, Distribuciones.Gumbel_MV, Nd);
                    ParametrosT.Add(d2.ParametrosT[1]);
                    ParametrosT.Add(d2.ParametrosT[0]);
                    ParametrosT.Add(d1.ParametrosT[1]);
                    ParametrosT.Add(d1.ParametrosT[0]);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.Gumbel_MC:

                    // Least-squares fit of Datos against i.SerieP. m2.B goes to slot 0, where the
                    // shared Gumbel formula expects the location, and m2.A to slot 1 for the
                    // scale.
                    var m2 = new MathLib.AjusteCurvas.MinimosCuadrados(i.SerieP.ToArray(), i.Datos.ToArray());
                    ParametrosT.Add(m2.B);
                    ParametrosT.Add(m2.A);
                    break;
                case Distribuciones.LogNormal_2p_Doble:
                    f1 = new SerieData(i.SerieP1.ToArray(), Nd, 0.95, false);
                    // LogNormal_2p children give [U, SD]. They are stored swapped as [SD2, U2,
                    // SD1, U1, p], and the Newton_RapsonLN calls swap them back.
                    d1 = new Distribucion(f1, Distribuciones.LogNormal_2p, Nd);
                    f2 = new SerieData(i.SerieP2.ToArray(), Nd, 0.95, false);
                    d2 = new Distribucion(f2, Distribuciones.LogNormal_2p, Nd);
                    ParametrosT.Add(d2.ParametrosT[1]);
                    ParametrosT.Add(d2.ParametrosT[0]);
                    ParametrosT.Add(d1.ParametrosT[1]);
                    ParametrosT.Add(d1.ParametrosT[0]);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.LogNormal_2p_Stigth_Doble:
                    f1 = new SerieData(i.SerieP1.ToArray(), Nd, 0.95, false);
                    d1 = new Distribucion(f1, Distribuciones.LogNormal_2p_Stigth, Nd);
                    f2 = new SerieData(i.SerieP2.ToArray(), Nd, 0.95, false);
                    d2 = new Distribucion(f2, Distribuciones.LogNormal_2p_Stigth, Nd);
                    ParametrosT.Add(d2.ParametrosT[1]);
                    ParametrosT.Add(d2.ParametrosT[0]);
                    ParametrosT.Add(d1.ParametrosT[1]);
                    ParametrosT.Add(d1.ParametrosT[0]);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.LogNormal_2p_MV_Doble:
                    f1 = new SerieData(i.SerieP1.ToArray(), Nd, 0.95, false);
                    d1 = new Distribucion(f1, Distribuciones.LogNormal_2p_MV, Nd);
                    f2 = new SerieData(i.SerieP2.ToArray(), Nd, 0.95, false);
                    d2 = new Distribucion(f2, Distribuciones.LogNormal_2p_MV, Nd);
                    ParametrosT.Add(d2.ParametrosT[1]);
                    ParametrosT.Add(d2.ParametrosT[0]);
                    ParametrosT.Add(d1.ParametrosT[1]);
                    ParametrosT.Add(d1.ParametrosT[0]);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.Frechet_Doble:
                    f1 = new SerieData(i.SerieP1.ToArray(), Nd, 0.99, false);
                    // Unlike the other double cases, the Frechet children are stored unswapped as
                    // [U2, L2r2, U1, L2r1, p], and Secante_Frechet receives them in that order.
                    d1 = new Distribucion(f1, Distribuciones.Frechet, Nd);
                    f2 = new SerieData(i.SerieP2.ToArray(), Nd, 0.99, false);
                    d2 = new Distribucion(f2, Distribuciones.Frechet, Nd);
                    ParametrosT.Add(d2.ParametrosT[0]);
                    ParametrosT.Add(d2.ParametrosT[1]);
                    ParametrosT.Add(d1.ParametrosT[0]);
                    ParametrosT.Add(d1.ParametrosT[1]);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.Log_Person_TipoIII:
                    //http://www.dspace.espol.edu.ec/bitstream/123456789/14548/1/010-ANALISIS%20HIDROLOGICOS%20EN%20VERANO-Parte%203.pdf
                    // Regionalización de tormentas en el Ecuador
                    k =Math.Pow( 2 / MathLib.Estadistica.AsimetriaAx(i.DatoLN.ToArray()),2);
                    // On i.DatoLN with skew g: k = (2/g)², Actual2 = sd/sqrt(k) and Xo = mean −
                    // sd. A zero skew makes k infinite.
                    double Actual2 = MathLib.Estadistica.DesviacionEstandarNoSesgada(i.DatoLN.ToArray()) / (Math.Pow(k, 0.5));
                    Xo = i.DatoLN.Average() - Actual2 * (Math.Pow(k, 0.5));
                    // UUU = Xo + Actual2·k = mean − sd + 2·sd/|g| and Bbb = Actual2·sqrt(k) = sd.
                    // The extrapolation uses them as location and scale in log space.
                    double UUU = Xo + Actual2 * k;
                    double Bbb = Actual2 * Math.Pow(k, 0.5);
                    Kk = 1 / (Math.Pow(k, 0.5));
                    ParametrosT.Add(UUU);
                    ParametrosT.Add(Bbb);
                    ParametrosT.Add(Kk);
                    break;
                case Distribuciones.Goodrich:
                    // Third central moment over N (SumDifToN about the mean with power 3);
                    // dividing by s³ gives Mn3RS.
                    double Mn3 = MathLib.Funciones.SumDifToN(Datos.ToArray(), Datos.Average(), 3)/i.N;
                    double Mn3RS = Mn3 / Math.Pow(i.desv, 3);
                    // XX1 = (Γ(1 + 2·Mn3RS) − Γ(1 + Mn3RS)²) / Var, since 1 / i.Var multiplies the
                    // whole bracket.
                    double XX1 =1/ i.Var * (MathLib.Estadistica.gamma(1 + 2 * Mn3RS) - Math.Pow(MathLib.Estadistica.gamma(1 + Mn3RS), 2));
                    // XX2 = mean − Γ(1 + Mn3RS)/XX1. The extrapolation returns XX2 + (ln T)^Mn3RS
                    // / XX1 from the stored order [Mn3RS, XX1, XX2].
                    double XX2 = i.media - MathLib.Estadistica.gamma(1 + Mn3RS) / XX1;
                    ParametrosT.Add(Mn3RS);
                    ParametrosT.Add(XX1);
                    ParametrosT.Add(XX2);
                    break;
                // Adds no parameters, so Parametros gets a row with no columns and both
                // extrapolation methods return 0 for this Tipo.
                case Distribuciones.Log_Person_TipoIII_MV:
                    
                    break;
            }
            #endregion
            int w;
            w = 0;
            // The single row is added before any column exists. Each new column then starts as
            // DBNull in that row and is filled by index w.
            this.Parametros.Rows.Add();
            int n1 = 0;
            string NameBx = "";
            foreach (double var_parametro in ParametrosT)
            {
                // Names follow position: three parameters give columns a, n, B, and five give a,
                // n, B, D, p. No case produces more than five, so no column name is added twice.
                if (n1 == 0) { NameBx = "a"; }
                if (n1 == 1) { NameBx = "n"; }
                if (n1 == 2) { NameBx = "B"; }
                if (n1 == 3) { NameBx = "D"; }
                if (n1 == 4) { NameBx = "p"; }
                Parametros.Columns.Add(NameBx, typeof(System.Double));
                Parametros.Rows[0][w] = var_parametro;
                w = w + 1;
                n1 = n1 + 1;
            }

            JiCuadrado = 0.0;
            double Error1 = 0.0;
            double Errorp = 0.0;
            AndersonD = 0.0;
            double ReversF = 0;

            // An empty series skips all scoring. Error, KolmogorovD, NS and CoefCalib then keep
            // their default 0, and JiCuadrado and AndersonD keep the zero set just above.
            if (Datos.Count > 0)
            {
                Calculado = new List<double>();
                Errores = new List<double>();
                List<double> Errores2 = new List<double>();
                this.FObservadas = new List<double>();
                this.FCalculadas = new List<double>();
                int n = 1;
                double SumErr = 0;
                // Ranks n run from 1 to Datos.Count; list reads use n − 1, while the probability
                // and return-period formulas use n.
                while (n < (this.Datos.Count + 1))
                {
                    // Counts values at or below the current datum. For distinct values sorted from
                    // largest down, rank n counts N − n + 1, so ReversF = (2n − N − 1)/N; for N =
                    // 9 and n = 1 that is −8/9.
                    double Repetidos = this.Datos.Where(r => r <= this.Datos[n - 1]).ToArray().Length;
                    ReversF = (n / (double)i.N )- (1d/(double)i.N)*Repetidos;
                    // For N = 9, rank 1 gives ProbReal 0.1 and Tr 10, and rank 9 gives 0.9 and
                    // 1.111.
                    ProbReal.Add(n / (i.N + 1d));
                    Trs.Add((i.N + 1) / ((double)(n)));

                    // Fitted value at this rank's return period. GetExtrapol already maps NaN and
                    // infinity to 0, and NaN is checked again here.
                    Error1 = GetExtrapol(Trs[n - 1]);                    
                    
                    if (double.IsNaN(Error1)) { Error1 = 0d; }
                    Calculado.Add(Error1);
                    // Squared error for the rank, later summed into Error.
                    Errores.Add(Math.Pow(Math.Abs( this.Datos[n - 1] - this.Calculado[n - 1]), 2d));
                    // Squared difference of base-10 logs; a fitted value of 0 makes this term
                    // infinite.
                    Errores2.Add(Math.Pow(Math.Abs(Math.Log(this.Datos[n - 1], 10) - Math.Log(this.Calculado[n - 1], 10)), 2d));
                    // Spread of the observed logs about i.MediaLog10, the denominator of NS.
                    Errorp = Errorp +  Math.Pow(Math.Abs(Math.Log(this.Datos[n - 1], 10) - i.MediaLog10), 2d);
                    // GetProb returns 0 for NaN or infinite results and caps values above 1 at 1.
                    ProbTeor.Add(GetProb(this.Datos[n - 1], Trs[n - 1]));
                    difProb.Add(Math.Abs(ProbReal[n - 1] - ProbTeor[n - 1]));
                    // (2n − 1)·(ln ProbReal_n + ln(1 − GetProb(Datos[N − n]))), with the absolute
                    // value taken per term, so rank 1 pairs with the last datum. A GetProb of
                    // exactly 1 makes the term infinite.
                    SumErr = SumErr + Math.Abs((2d * (double)n - 1d) * (Math.Log(ProbReal[n - 1], Math.E) + Math.Log(1 - GetProb((Datos[i.N - (n)]), 10d), Math.E)));
                    if (double.IsInfinity(SumErr)) { 
                        AndersonD = 0; }

                    // ProbReal.Count − 1 equals n − 1 at this point, so each term divides by this
                    // rank's ProbTeor. A ProbTeor of 0 makes the term infinite, and the later
                    // Math.Abs keeps it infinite.
                    JiCuadrado = JiCuadrado + Math.Pow(Math.Abs(ProbReal[n - 1] - ProbTeor[n - 1]), 2) / ProbTeor[ProbReal.Count - 1];
                    // Values are added in column order Tr, X, XCal, Error, ProbReal, ProbTeor.
                    Tabla.Rows.Add(Math.Round(Trs[n - 1], Nd), Math.Round(Datos[n - 1], Nd)
                        , Math.Round(Calculado[n - 1], Nd), Math.Round(Errores[n - 1], Nd), Math.Round(ProbReal[n - 1], Nd), Math.Round(ProbTeor[n - 1], Nd));
                    n = n + 1;
                }
                n = 0;
                // For N = 10 and SumErr = 120 this is |10 − 12| = 2.
                AndersonD = Math.Abs(i.N - (1 / (double)i.N) * SumErr);
                if (double.IsInfinity(AndersonD)) { AndersonD = 0; }
                // If every observed log equals MediaLog10, Errorp is 0 and this gives NaN or
                // infinity.
                NS = 1 - ((Errores2.Sum()) / (Errorp));

                //Coeficiente de Correlación
                double M = 0;
                while (n < (Datos.Count))
                {
                    // Covariance numerator about i.media and the mean of Calculado, which is
                    // recomputed on every pass.
                    M = M + (Datos[n] - i.media) * (Calculado[n] - Calculado.Average());
                    n = n + 1;
                }
                M = M / (i.N - 1);
                // Divides by N minus the parameter count. For a squared-error sum of 32, N = 10
                // and 2 parameters, the result is sqrt(32/8) = 2; with as many data as parameters
                // it divides by zero.
                Error = Math.Pow(Errores.Sum() / (Datos.Count - ParametrosT.Count), 0.5);
                // Largest absolute probability gap over all ranks.
                KolmogorovD =  Math.Abs(this.difProb.Max());
                double MM = MathLib.Estadistica.VarNoSesgada(Datos.ToArray());
                double SumX_u_bE = MathLib.Estadistica.VarNoSesgada(this.Calculado.ToArray());                
                // A constant Calculado gives 0/0 here, and the NaN check below turns it into 0.
                CoefCalib = M / Math.Sqrt(SumX_u_bE * MM);
            }
            // Absolute values are taken first, and then each NaN is replaced with 0; infinite
            // values are left as they are.
            Error = Math.Abs(Error);
            JiCuadrado = Math.Abs(JiCuadrado);
            KolmogorovD = Math.Abs(KolmogorovD);

            bool ActuaTd =Double.IsNaN(Error);
            if (ActuaTd == true)
            {
                Error = 0.0;
            }
            ActuaTd = Double.IsNaN(JiCuadrado);
            if (ActuaTd == true)
            {
                JiCuadrado = 0.0;
            }
            ActuaTd = Double.IsNaN(KolmogorovD);
            if (ActuaTd ==true)
            {
                KolmogorovD = 0;
            }
            ActuaTd = Double.IsNaN(NS);
            if (ActuaTd == true)
            {
                NS = 0;
            }
            ActuaTd = Double.IsNaN(CoefCalib);
            if (ActuaTd == true)
            {
                CoefCalib = 0;
            }
        }
        /// <summary>
        /// Constructor con precisión y tiempo máximo de resolución de las iteraciones.
        /// </summary>
        /// <param name="i"></param>
        /// <param name="Tipo"></param>
        /// <param name="Nd"></param>
        /// <param name="Presicion"></param>
        /// <param name="Precision22"></param>
        /// <param name="Timeout"></param>
        public Distribucion(SerieData i, Distribuciones Tipo, int Nd, double Presicion, double Precision22, int Timeout)
        {
            // The parameters Presicion, Precision22 and Timeout share the field names, so inside
            // this constructor those names mean the arguments. The int Timeout is widened into the
            // double field here.
            this.Presicion = Presicion;
            this.Precision22 = Precision22;
            this.Timeout = Timeout;
            // X02 holds the smallest residual seen by the current iterative fit, and Xsn the point
            // where it occurred; each fit case reseeds both before its loop.
            double X02 = 100000;
            double Xsn = 1000000000;
            this.Sdata = i;
            Grafica = true;
            this.Tipo = Tipo;
            ParametrosT = new List<double>();
            Datos = i.Datos;
            Trs = new List<double>();
            Tabla = new DataTable();
            Tabla.Columns.Add("Tr", typeof(double));
            Tabla.Columns.Add("X", typeof(double));
            Tabla.Columns.Add("XCal", typeof(double));
            Tabla.Columns.Add("Error", typeof(double));
            Tabla.Columns.Add("ProbReal", typeof(double));
            Tabla.Columns.Add("ProbTeor", typeof(double));
            Parametros = new DataTable();

            ProbReal = new List<double>();
            ProbTeor = new List<double>();
            difProb = new List<double>();
            #region Parámetros
            switch (Tipo)
            {
                // The closed-form cases repeat those of the three-argument constructor. The
                // iterative cases add time limits and best-point tracking, and the double cases
                // pass this instance's limits on to their children.
                case Distribuciones.Normal:
                    ParametrosT.Add(i.media);
                    ParametrosT.Add(i.desv);
                    break;
                case Distribuciones.Normal_ML:
                    MomentosL ML = new MomentosL(i);
                    ParametrosT.Add(ML.Landa1);
                    ParametrosT.Add(1.772d * ML.Landa2);
                    break;
                case Distribuciones.LogNormal_2p:
                    double SD = Math.Pow(Math.Log(1 + ((Math.Pow(i.desv, 2)) / (Math.Pow(i.media, 2))), Math.E), 0.5);
                    double U = Math.Log(i.media / (Math.Pow(1 + ((Math.Pow(i.desv, 2)) / (Math.Pow(i.media, 2))), 0.5)));
                    ParametrosT.Add(U);
                    ParametrosT.Add(SD);
                    break;
                case Distribuciones.LogNormal_2p_Stigth:
                    SD = Math.Pow(Math.Log(1 + ((Math.Pow(i.desv, 2)) / (Math.Pow(i.media, 2))), Math.E), 0.5);
                    double SD2 = MathLib.Estadistica.VarSesgada(Datos.ToArray());
                    U = Math.Log(i.media / (Math.Pow(1 + (SD2 / Math.Pow(i.media, 2)), 0.5)));
                    ParametrosT.Add(U);
                    ParametrosT.Add(SD);
                    break;
                case Distribuciones.LogNormal_2p_MV:
                    U = i.LogData.Average();
                    SD = Math.Pow(MathLib.Estadistica.GetSumDatMenosCalaN(i.LogData.ToArray(), U, 2d) / i.N, 0.5d);
                    ParametrosT.Add(U);
                    ParametrosT.Add(SD);
                    break;
                case Distribuciones.LogNormal_3p:
                    double Cv = i.desv / i.media;
                    double Asime = MathLib.Estadistica.AsimetriaAx(Datos.ToArray());
                    double CurtosisB = Math.Abs((Math.Pow(((Asime * Asime) + 4), 0.5d) - Asime) / 2d);
                    double Kk = (1 - Math.Pow(CurtosisB, (2f / 3f))) / Math.Pow(CurtosisB, (1f / 3f));
                    double Oo = i.media * (1 - (Cv / Kk));
                    List<double> Limite = MathLib.Estadistica.GetDatMenosC(Datos.ToArray(), Oo);
                    U = Math.Log(i.desv / Kk, Math.E) - 0.5d * Math.Log((Math.Pow(Kk, 2)) + 1, Math.E);
                    SD = Math.Pow(Math.Log((Math.Pow(Kk, 2)) + 1, Math.E), 0.5d);
                    ParametrosT.Add(U);
                    ParametrosT.Add(SD);
                    ParametrosT.Add(Oo);
                    break;
                case Distribuciones.LogNormal_3p_MV:
                    Cv = i.desv / i.media;
                    Asime = MathLib.Estadistica.AsimetriaAx(Datos.ToArray());
                    CurtosisB = Math.Abs((Math.Pow(((Asime * Asime) + 4), 0.5d) - Asime) / 2d);
                    Kk = (1 - Math.Pow(CurtosisB, (2f / 3f))) / Math.Pow(CurtosisB, (1f / 3f));
                    Oo = i.media * (1 - (Cv / Kk));
                    U = MathLib.Estadistica.GetSumLogDif(Datos.ToArray(), Oo) / i.Datos.Count;
                    SD = MathLib.Estadistica.GetSumLogDifMenosCtoN(Datos.ToArray(), Oo, U, 2d) / i.Datos.Count;
                    ParametrosT.Add(U);
                    ParametrosT.Add(SD);
                    ParametrosT.Add(Oo);
                    #region new Plan
                    #region Validación
                    // Método de Newton-Rapson (palo Roto)
                    double h = bw();
                    double b = bw();
                    double c = bw();
                    double c2 = Oo;
                    double ErrView = 0d;
                    // Seeds the best residual with the starting one, so only a pass that improves
                    // on it replaces Xsn.
                    X02 = h;
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    Xsn = Oo;
                    // Stops at |h| ≤ Presicion instead of the fixed 0.005.
                    while (Math.Abs(h) > Presicion)
                    {
                        Oo = Oo + ErrView;
                        U = MathLib.Estadistica.GetSumLogDif(Datos.ToArray(), Oo) / i.Datos.Count;
                        SD = MathLib.Estadistica.GetSumLogDifMenosCtoN(Datos.ToArray(), Oo, U, 2d) / i.Datos.Count;
                        ParametrosT[0] = U;
                        ParametrosT[1] = SD;
                        ParametrosT[2] = Oo;
                        c2 = Oo;
                        h = bw();
                        if (Math.Abs(h) < Math.Abs(X02)) { X02 = h; Xsn = Oo; }
                        ErrView = h / 2d;
                        // When the elapsed milliseconds exceed Timeout, U and SD are recomputed at
                        // the best location Xsn, the best |h| is logged to ErroresSt, and the loop
                        // exits. The stored parameters are then those of the best point, with SD
                        // square-rooted as before.
                        if (sw.Elapsed.TotalMilliseconds > Timeout)
                        {
                            Oo = Xsn;
                            U = MathLib.Estadistica.GetSumLogDif(Datos.ToArray(), Oo) / i.Datos.Count;
                            SD = MathLib.Estadistica.GetSumLogDifMenosCtoN(Datos.ToArray(), Oo, U, 2d) / i.Datos.Count;
                            ErroresSt.AppendLine("Error After Finishing Time: " + Math.Abs(X02).ToString());
                            break;
                        }
                    }
                    // The stopwatch is stopped on both exits. SD is square-rooted on store as in
                    // the other constructor, so ParametrosT[1] is a spread after construction.
                    sw.Stop();
                    ParametrosT[0] = U;
                    ParametrosT[1] = Math.Sqrt(SD);
                    ParametrosT[2] = Oo;
                    #endregion
                    #endregion
                    break;
                case Distribuciones.Gumbel:
                    ParametrosT.Add(i.media - 0.5772156649015329d * ((Math.Pow(6, 0.5)) * i.desv) / Math.PI);
                    ParametrosT.Add((Math.Pow(6, 0.5)) * i.desv / Math.PI);
                    break;
                case Distribuciones.Gumbel_MV:
                    #region Iteración Longitud Fins a Resolución
                    double B = (Math.Pow(6, 0.5)) * i.desv / Math.PI;
                    #region Nuevo

                    int j;
                    List<double> Listvarunid = new List<double>();
                    double SumX_u_bE;
                    j = 0;
                    Listvarunid = new List<double>();
                    SumX_u_bE = 0;
                    while (j < Datos.Count)
                    { 
                        Listvarunid.Add(Math.Pow(Math.E, -1d * (Datos[j] / B)));
                        SumX_u_bE += Datos[j] * Math.Pow(Math.E, -1d * (Datos[j] / B));
                        j++; 
                    }
                    U = -B * Math.Log(Listvarunid.Sum() / i.N, Math.E);
                    h = i.media - (SumX_u_bE / (Listvarunid.Sum())) - B;
                    // Seeds best-scale tracking with the starting residual and the moment scale.
                    X02 = h;
                    sw = new Stopwatch();
                    Xsn = B;
                    sw.Start();
                    // Exits at |h| ≤ Presicion.
                    while (Math.Abs(h) > Presicion)
                    { 
                        B += h / 100;
                        j = 0;
                        
                        Listvarunid = new List<double>();
                        SumX_u_bE = 0;
                        while (j < Datos.Count)
                        { 
                            Listvarunid.Add(Math.Pow(Math.E, -1d * (Datos[j] / B)));
                            SumX_u_bE += Datos[j] * Math.Pow(Math.E, -1d * (Datos[j] / B));

                            j++;
                        }

                        U = -B * Math.Log(Listvarunid.Sum() / i.N, Math.E);
                        h = i.media - (SumX_u_bE / (Listvarunid.Sum())) - B;
                        // Remembers the scale with the smallest |h|.
                        if (Math.Abs(h) < Math.Abs(X02)) { Xsn = B; X02 = h; }
                        
                        // On expiry the weights are rebuilt at the best scale so that U matches
                        // it, and the best residual is logged before leaving the loop.
                        if (sw.Elapsed.TotalMilliseconds > Timeout)
                        {
                            B = Xsn;
                            j = 0;

                            Listvarunid = new List<double>();
                            SumX_u_bE = 0;
                            while (j < Datos.Count)
                            {
                                Listvarunid.Add(Math.Pow(Math.E, -1d * (Datos[j] / B)));
                                SumX_u_bE += Datos[j] * Math.Pow(Math.E, -1d * (Datos[j] / B));
                                j++;
                            }

                            U = -B * Math.Log(Listvarunid.Sum() / i.N, Math.E);
                            ErroresSt.AppendLine("Error After Finishing Time: " + Math.Abs(X02).ToString());
                            break;
                        }
                    }
                    #endregion
                    sw.Stop();
                    ParametrosT.Add(U);
                    ParametrosT.Add(B);
                    #endregion
                    break;
                case Distribuciones.Gumbel_ML:
                    MomentosL MN = new MomentosL(i);
                    B = MN.Landa2 / Math.Log(2, Math.E);
                    U = MN.Landa1 - 0.5772156649015329d * B;
                    ParametrosT.Add(U);
                    ParametrosT.Add(B);
                    break;
                case Distribuciones.Gumbel_ME:

                    U = i.media - 0.45d * i.desv;
                    B = 0.78d * i.desv;
                    double Actual = 0,sum=0,sum2=0;
                    int InView;
                    List<double> ListReducida = new List<double>();
                    sum2 = 0;
                    for(InView = 0; InView < Datos.Count ; InView ++)
                    {
                        ListReducida.Add((Datos[InView] - U) / B);
                        sum2 += Math.Pow(Math.E, -ListReducida[InView]);
                    }
                    Actual = ListReducida.Average();
                    sum = sum2 / i.N;

                    double LeftBound = 0.4228d + Actual + Math.Log(sum, Math.E);
                    double ChnU = Actual - 0.577216 * LeftBound;
                    // Tracks the best (U, B) together with their mean(y) and mean e^(−y). X02
                    // starts as the gap of |mean(y)| from 0.577216.
                    sw = new Stopwatch();
                    X02 = Math.Abs(0.577216 - Math.Abs(Actual));
                    Xsn = Actual;
                    double UU = U;
                    double BB = B;
                    double SumSum = sum;
                    sw.Start();
                    // Same two targets as the other constructor, with Presicion as the tolerance
                    // for both.
                    while (Math.Abs(0.577216 - Math.Abs(Actual)) > Presicion || Math.Abs(1 - Math.Abs(sum)) > Presicion)
                    {
                        U += B * ChnU;
                        B *= LeftBound;
                        ListReducida = new List<double>();
                        sum2 = 0;
                        for (InView = 0; InView < Datos.Count; InView++)
                        {
                            ListReducida.Add((Datos[InView] - U) / B);
                            sum2 += Math.Pow(Math.E, -ListReducida[InView]);
                        }
                        Actual = ListReducida.Average();
                        sum = sum2 / i.N;
                        // A pass becomes the stored best when either gap is smaller than at the
                        // stored best; X02 then records the smaller of that pass's two gaps.
                        if (Math.Abs(0.577216 - Math.Abs(Actual))< Math.Abs(0.577216 - Math.Abs(Xsn)) || Math.Abs(1-Math.Abs(sum))< Math.Abs(1 - Math.Abs(SumSum))) 
                        { UU = U; BB = B; Xsn = Actual; SumSum = sum; if (Math.Abs(0.577216 - Math.Abs(Actual)) < Math.Abs(1 - Math.Abs(sum))) { X02 = Math.Abs(0.577216 - Math.Abs(Actual)); } else { X02 = Math.Abs(1 - Math.Abs(sum)); } }
                        // The timeout check comes before LeftBound and ChnU are refreshed, so on
                        // expiry the restored U and B are kept without another step.
                        if (sw.Elapsed.TotalMilliseconds > Timeout)
                        {
                            Actual = Xsn;
                            U = UU;
                            B = BB;
                            ErroresSt.AppendLine("Error After Finishing Time: " + Math.Abs(X02).ToString());
                            break;
                        }
                        LeftBound = 0.4228d + Actual + Math.Log(sum, Math.E);
                        ChnU = Actual - 0.577216 * LeftBound;
                    }
                    sw.Stop();
                    ParametrosT.Add(U);
                    ParametrosT.Add(B);
                    break;
                case Distribuciones.Frechet:
                    double Lnr = i.LogData.Average();
                    double L2r = Math.Pow(6, 0.5) * MathLib.Estadistica.DesviacionEstandarNoSesgada(i.LogData.ToArray()) / Math.PI;
                    double U1 = Lnr - 0.5772156649015329d * L2r;
                    ParametrosT.Add(U1);
                    ParametrosT.Add(L2r);
                    break;
                case Distribuciones.Exponencial_1p:
                    ParametrosT.Add(1 / i.media);
                    break;
                case Distribuciones.Exponencial_2p:
                    U1 = i.media - i.desv;
                    ParametrosT.Add(U1);
                    ParametrosT.Add(i.desv);
                    break;
                case Distribuciones.Exponencial_2p_MV:
                    double sumT = MathLib.Estadistica.GetSumDatMenosCalaN(Datos.ToArray(), Datos.Min(), 1) / (Datos.Count - 1);
                    U1 = Datos.Min() - (sumT / Datos.Count);
                    ParametrosT.Add(U1);
                    ParametrosT.Add(sumT);
                    break;

                case Distribuciones.Gamma_2p:
                    U = Math.Pow(i.desv, 2) / i.media;
                    double k = Math.Pow(i.media / i.desv, 2);
                    ParametrosT.Add(U);
                    ParametrosT.Add(k);
                    break;
                case Distribuciones.Gamma_2p_MV:
                    double y;
                    y = MathLib.Estadistica.GetSumLogDif(Datos.ToArray(), 0) / Datos.Count;
                    double L = Math.Log(i.Datos.Average(), Math.E) - y;
                    double L2 = (1 + Math.Sqrt(1 + (4f / 3f) * L)) / (4 * L);
                    double L3 = Datos.Average() / L2;
                    double L4 = L2 * L3;
                    // L3 -ß y L2 - Nu
                    ParametrosT.Add(L3);
                    ParametrosT.Add(L2);
                    break;
                case Distribuciones.Gamma_2p_ML:
                    // Análisis de Frecuencia de datos hidrológicos (Frequency analysis of hydrologic data)
                    // Método de los L-momentos.
                    MomentosL ML2 = new MomentosL(i);
                    double Ted = ML2.Landa2 / ML2.Landa1;
                    double Ttau4;
                    if (Ted < 0.5)
                    {
                        Ttau4 = Math.PI * (Math.Pow(Ted, 2));
                        k = (1 - (0.30799999833106995 * Ttau4)) / (Ttau4 - (0.05812000110745430 * Math.Pow(Ttau4, 2)) + (0.01765000075101852 * Math.Pow(Ttau4, 3)));
                    }
                    else
                    {
                        Ttau4 = 1 - Ted;
                        k = ((0.72130000591278080 * Ttau4) - (0.59469997882843020 * Math.Pow(Ttau4, 2))) / (1 - (2.18169999122619600 * Ttau4) + (1.21130001544952400 * Math.Pow(Ttau4, 2)));
                    }
                    U = Datos.Average() / k;
                    ParametrosT.Add(U);
                    ParametrosT.Add(k);
                    break;
                case Distribuciones.Gamma_3p:
                    // Dados los parámetros de forma, escala y localización de una función Gamma Incompleta, 
                    // Validado con el Libro "Frequency Analysis of Hydrological Data"
                    k = 4 / Math.Pow(i.asimetria, 2);
                    U = i.desv / Math.Sqrt(k);
                    h = (Math.Sqrt(i.N * (i.N - 1)) / (i.N - 2)) * (1 + (8.5d / i.N));
                    double Xo = i.media - h * i.desv * Math.Sqrt(k);

                    //Parámetros de distribución método de los momentos
                    //1.Dados K = h = f(N) -sesgo // -->f(U,B,Xo)
                    //2.Dados K calcula U -->k=f(U)

                    // Parámetros de distribución por el método de estimación por máxima verosimilitud
                    // Dados k--> U
                    k = 4 / Math.Pow(h * i.asimetria, 2);

                    // Dados U--> h = f(U)
                    h = Math.Abs(i.asimetria) * h;
                    // Dados h--> k = f(h)
                    k = 4 / Math.Pow(h, 2);
                    // Dados k--> U
                    U = (i.desv * Math.Abs(h) / 2);
                    // ParametrosT de ubicación
                    Xo = i.media - (U * k);
                    ParametrosT.Add(U);
                    ParametrosT.Add(k);
                    ParametrosT.Add(Xo);
                    break;
                case Distribuciones.Gamma_3p_MV:
                    // Parámetros de distribución por el método de estimación por máxima verosimilitud
                    h = Math.Abs(i.asimetria);
                    // Dados h--> k = f(h)
                    k = 4 / Math.Pow(h, 2);
                    // Dados k--> U
                    U = i.desv * h / 2;
                    // ParametrosT de ubicación
                    Xo = i.media - U * k;
                    B = 1 / (1 - Math.Pow(i.N, 2) *
                        Math.Pow(MathLib.Estadistica.SumDifN(i.Datos.ToArray(), Xo, 1d) *
                        MathLib.Estadistica.GetSumDatMenosInvToN(i.Datos.ToArray(), Xo, 1d), -1d));
                    U = (1d / i.N) * MathLib.Estadistica.GetSumDatMenosCalaN(i.Datos.ToArray(), Xo, 1) -
                        i.N * Math.Pow(MathLib.Estadistica.GetSumInvDatMenosCalaN(i.Datos.ToArray(), Xo, 1), -1);
                    h = -i.N * MathLib.Estadistica.DiGamma(B) + MathLib.Estadistica.GetSumLN_DatMenosC_toN(i.Datos.ToArray(), Xo, 1) -
                        i.N * Math.Log(U, Math.E);

                    // Tracks the best location by |h| under the same time budget.
                    sw = new Stopwatch();
                    sw.Start();
                    X02 = h;
                    Xsn = Xo;
                    while (Math.Abs(h) > Presicion)
                    {
                        Xo = Xo - (h / 50);
                        B = 1 / (1 - Math.Pow(i.N, 2) *
                            Math.Pow(MathLib.Estadistica.SumDifN(i.Datos.ToArray(), Xo, 1d) *
                            MathLib.Estadistica.GetSumDatMenosInvToN(i.Datos.ToArray(), Xo, 1d), -1d));
                        U = (1d / i.N) * MathLib.Estadistica.GetSumDatMenosCalaN(i.Datos.ToArray(), Xo, 1) -
                            i.N * Math.Pow(MathLib.Estadistica.GetSumInvDatMenosCalaN(i.Datos.ToArray(), Xo, 1), -1);
                        h = -i.N * MathLib.Estadistica.DiGamma(B) + MathLib.Estadistica.GetSumLN_DatMenosC_toN(i.Datos.ToArray(), Xo, 1) -
                        i.N * Math.Log(U, Math.E);

                        if (Math.Abs(h) < Math.Abs(X02)) { X02 = h; Xsn = Xo; }
                        if (sw.Elapsed.TotalMilliseconds > Timeout)
                        {
                            // On expiry, B, U and h are recomputed at the best location before the
                            // loop exits; this log line ends with '<'.
                            Xo = Xsn;
                            B = 1 / (1 - Math.Pow(i.N, 2) *
                                Math.Pow(MathLib.Estadistica.SumDifN(i.Datos.ToArray(), Xo, 1d) *
                                MathLib.Estadistica.GetSumDatMenosInvToN(i.Datos.ToArray(), Xo, 1d), -1d));
                            U = (1d / i.N) * MathLib.Estadistica.GetSumDatMenosCalaN(i.Datos.ToArray(), Xo, 1) -
                                i.N * Math.Pow(MathLib.Estadistica.GetSumInvDatMenosCalaN(i.Datos.ToArray(), Xo, 1), -1);
                            h = -i.N * MathLib.Estadistica.DiGamma(B) + MathLib.Estadistica.GetSumLN_DatMenosC_toN(i.Datos.ToArray(), Xo, 1) -
                                i.N * Math.Log(U, Math.E);
                            ErroresSt.AppendLine("Error After Finishing Time: " + Math.Abs(X02).ToString() + "<");
                            break;
                        }
                    }
                    sw.Stop();
                    ParametrosT.Add(U);
                    ParametrosT.Add(B);
                    ParametrosT.Add(Xo);
                    break;
                case Distribuciones.Gamma_3p_ML:
                    MomentosL ML3 = new MomentosL(i);
                    double Bo = ML3.Bo;
                    double B1 = ML3.B1;
                    // bv() reads Datos, which already refers to i.Datos at this point, so the
                    // weighted sum uses the same series as MomentosL.
                    double B2 = bv();
                    double T = (B2 - (Bo / 3)) / (B1 - (Bo / 2));
                    double K1 = 0;
                    double ZZ = 0;
                    if (T < 0)
                    {
                        T = 2 - T;
                    }
                    K1 = -20.15278973d + 20.04052245 * T;
                    if (K1 < 0)
                    {
                        K1 = -K1;
                    }
                    ZZ = -6.528013777d + 9.695774 * T;
                    double VA = ZZ * ((B1 / Bo) - 0.5d);
                    double VB = ZZ * (B1 - Bo / 2);
                    k = 4 / Math.Pow(K1, 2);
                    U = System.Math.Abs(K1) / K1 * (VB / Math.Pow(k, 0.5));
                    Xo = Bo - U * k;
                    ParametrosT.Add(U);
                    ParametrosT.Add(k);
                    ParametrosT.Add(Xo);
                    break;
                case Distribuciones.GVE:
                    double Iv;
                    Iv = i.asimetria;
                    double TT = 0;
                    if (Iv > -11.35)
                    {
                        if (Iv < 1.1396)
                        {
                            TT = 0.27943399548530580 - (0.33353498578071594 * Iv) 
                                + 0.04830599948763847 * Math.Pow(Iv, 2)
                                - 0.02331399917602539 * Math.Pow(Iv, 3) 
                                + 0.00375999999232590 * Math.Pow(Iv, 4)
                                - 0.00026299999444746 * Math.Pow(Iv, 5);
                        }
                        else
                        {
                            TT = 0.25031000375747680 + (0.2921899855136871 * Iv) 
                                + 0.07535699754953384 * Math.Pow(Iv, 2) 
                                - 0.01088299974799156 * Math.Pow(Iv, 3)
                                + 0.00090400001499802 * Math.Pow(Iv, 4) 
                                - 0.00004300000000512 * Math.Pow(Iv, 5);
                        }
                    }
                    double ActualL = MathLib.Estadistica.gamma(1 + 2 * TT) - Math.Pow(MathLib.Estadistica.gamma(1 + TT), 2);
                    double L9 = i.Var;
                    double Q = Math.Pow(L9 / ActualL, 0.5);
                    double R = MathLib.Estadistica.gamma(1 + TT);
                    double L10 = i.media - Q * R;
                    double Res = 0d;
                    if (TT < 0)
                    {
                        B = -Q * TT;
                        Res = L10 + Q;
                    }
                    else if (TT > 0)
                    {
                        B = Q * TT;
                        Res = L10 - Q;
                    }
                    else
                    {
                        B = 0.78f * i.desv;
                        Res = i.media - 0.45f * i.desv;
                    }

                    ParametrosT.Add(B);
                    ParametrosT.Add(Q);
                    ParametrosT.Add(Res);
                    ParametrosT.Add(TT);
                    break;
                case Distribuciones.Gumbel_Doble_MC:
                    Tuple<double, double> P1 = MathLib.CalculaCorrelacionL.GetCoefAlfaBeta(i.SerieXV1.ToArray(), i.SerieP1.ToArray());
                    Tuple<double, double> P2 = MathLib.CalculaCorrelacionL.GetCoefAlfaBeta(i.SerieXV2.ToArray(), i.SerieP2.ToArray());
                    ParametrosT.Add(P2.Item2);
                    ParametrosT.Add(P2.Item1);
                    ParametrosT.Add(P1.Item2);
                    ParametrosT.Add(P1.Item1);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.Gumbel_Doble_Momentos:
                    SerieData f1 = new SerieData(i.SerieP1.ToArray(), Nd, 0.99, false);
                    // Children are built with this instance's tolerance, Precision22 and time
                    // budget, so each child's iterative fit and scoring follow the same limits.
                    Distribucion d1 = new Distribucion(f1, Distribuciones.Gumbel, Nd, Presicion, Precision22, Timeout);
                    SerieData f2 = new SerieData(i.SerieP2.ToArray(), Nd, 0.99, false);
                    Distribucion d2 = new Distribucion(f2, Distribuciones.Gumbel, Nd, Presicion, Precision22, Timeout);
                    ParametrosT.Add(d2.ParametrosT[1]);
                    ParametrosT.Add(d2.ParametrosT[0]);
                    ParametrosT.Add(d1.ParametrosT[1]);
                    ParametrosT.Add(d1.ParametrosT[0]);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.Gumbel_Doble_ML:
                    f1 = new SerieData(i.SerieP1.ToArray(), Nd, 0.99, false);
                    d1 = new Distribucion(f1, Distribuciones.Gumbel_ML, Nd, Presicion, Precision22, Timeout);
                    f2 = new SerieData(i.SerieP2.ToArray(), Nd, 0.99, false);
                    d2 = new Distribucion(f2, Distribuciones.Gumbel_ML, Nd, Presicion, Precision22, Timeout);
                    ParametrosT.Add(d2.ParametrosT[1]);
                    ParametrosT.Add(d2.ParametrosT[0]);
                    ParametrosT.Add(d1.ParametrosT[1]);
                    ParametrosT.Add(d1.ParametrosT[0]);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.Gumbel_Doble_MV:
                    f1 = new SerieData(i.SerieP1.ToArray(), Nd, 0.99, false);
                    d1 = new Distribucion(f1, Distribuciones.Gumbel_MV, Nd, Presicion, Precision22, Timeout);
                    f2 = new SerieData(i.SerieP2.ToArray(), Nd, 0.99, false);
                    d2 = new Distribucion(f2, Distribuciones.Gumbel_MV, Nd, Presicion, Precision22, Timeout);
                    ParametrosT.Add(d2.ParametrosT[1]);
                    ParametrosT.Add(d2.ParametrosT[0]);
                    ParametrosT.Add(d1.ParametrosT[1]);
                    ParametrosT.Add(d1.ParametrosT[0]);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.Gumbel_MC:

                    var m2 = new MathLib.AjusteCurvas.MinimosCuadrados(i.SerieP.ToArray(), i.Datos.ToArray());
                    ParametrosT.Add(m2.B);
                    ParametrosT.Add(m2.A);
                    break;
                case Distribuciones.LogNormal_2p_Doble:
                    f1 = new SerieData(i.SerieP1.ToArray(), Nd, 0.95, false);
                    d1 = new Distribucion(f1, Distribuciones.LogNormal_2p, Nd, Presicion, Precision22, Timeout);
                    f2 = new SerieData(i.SerieP2.ToArray(), Nd, 0.95, false);
                    d2 = new Distribucion(f2, Distribuciones.LogNormal_2p, Nd, Presicion, Precision22, Timeout);
                    ParametrosT.Add(d2.ParametrosT[1]);
                    ParametrosT.Add(d2.ParametrosT[0]);
                    ParametrosT.Add(d1.ParametrosT[1]);
                    ParametrosT.Add(d1.ParametrosT[0]);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.LogNormal_2p_Stigth_Doble:
                    f1 = new SerieData(i.SerieP1.ToArray(), Nd, 0.95, false);
                    d1 = new Distribucion(f1, Distribuciones.LogNormal_2p_Stigth, Nd, Presicion, Precision22, Timeout);
                    f2 = new SerieData(i.SerieP2.ToArray(), Nd, 0.95, false);
                    d2 = new Distribucion(f2, Distribuciones.LogNormal_2p_Stigth, Nd, Presicion, Precision22, Timeout);
                    ParametrosT.Add(d2.ParametrosT[1]);
                    ParametrosT.Add(d2.ParametrosT[0]);
                    ParametrosT.Add(d1.ParametrosT[1]);
                    ParametrosT.Add(d1.ParametrosT[0]);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.LogNormal_2p_MV_Doble:
                    f1 = new SerieData(i.SerieP1.ToArray(), Nd, 0.95, false);
                    d1 = new Distribucion(f1, Distribuciones.LogNormal_2p_MV, Nd, Presicion, Precision22, Timeout);
                    f2 = new SerieData(i.SerieP2.ToArray(), Nd, 0.95, false);
                    d2 = new Distribucion(f2, Distribuciones.LogNormal_2p_MV, Nd, Presicion, Precision22, Timeout);
                    ParametrosT.Add(d2.ParametrosT[1]);
                    ParametrosT.Add(d2.ParametrosT[0]);
                    ParametrosT.Add(d1.ParametrosT[1]);
                    ParametrosT.Add(d1.ParametrosT[0]);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.Frechet_Doble:
                    f1 = new SerieData(i.SerieP1.ToArray(), Nd, 0.99, false);
                    d1 = new Distribucion(f1, Distribuciones.Frechet, Nd, Presicion, Precision22, Timeout);
                    f2 = new SerieData(i.SerieP2.ToArray(), Nd, 0.99, false);
                    d2 = new Distribucion(f2, Distribuciones.Frechet, Nd, Presicion, Precision22, Timeout);
                    ParametrosT.Add(d2.ParametrosT[0]);
                    ParametrosT.Add(d2.ParametrosT[1]);
                    ParametrosT.Add(d1.ParametrosT[0]);
                    ParametrosT.Add(d1.ParametrosT[1]);
                    ParametrosT.Add(i.p);
                    break;
                case Distribuciones.Log_Person_TipoIII:
                    //http://www.dspace.espol.edu.ec/bitstream/123456789/14548/1/010-ANALISIS%20HIDROLOGICOS%20EN%20VERANO-Parte%203.pdf
                    // Regionalización de tormentas en el Ecuador
                    double Z = 2 / MathLib.Estadistica.AsimetriaAx(i.DatoLN.ToArray());
                    // Z = 2/g from the DatoLN skew, squared into k; the remaining steps match the
                    // other constructor's Log_Person_TipoIII case.
                    k = Math.Pow(Z, 2);
                    double Actual2 = MathLib.Estadistica.DesviacionEstandarNoSesgada(i.DatoLN.ToArray()) / (Math.Pow(k, 0.5));
                    Xo = i.DatoLN.Average() - Actual2 * (Math.Pow(k, 0.5));
                    double UUU = Xo + Actual2 * k;
                    double Bbb = Actual2 * Math.Pow(k, 0.5);
                    Kk = 1 / (Math.Pow(k, 0.5));
                    ParametrosT.Add(UUU);
                    ParametrosT.Add(Bbb);
                    ParametrosT.Add(Kk);
                    break;
                case Distribuciones.Goodrich:
                    double Mn3 = MathLib.Funciones.SumDifToN(Datos.ToArray(), Datos.Average(), 3)/i.N;
                    double Mn3RS = Mn3 / Math.Pow(i.desv, 3);
                    double XX1 =1/ i.Var * (MathLib.Estadistica.gamma(1 + 2 * Mn3RS) - Math.Pow(MathLib.Estadistica.gamma(1 + Mn3RS), 2));
                    double XX2 = i.media - MathLib.Estadistica.gamma(1 + Mn3RS) / XX1;
                    ParametrosT.Add(Mn3RS);
                    ParametrosT.Add(XX1);
                    ParametrosT.Add(XX2);
                    break;
                case Distribuciones.Log_Person_TipoIII_MV:
                    
                    break;
            }
            #endregion
            int w;
            w = 0;
            this.Parametros.Rows.Add();
            int n1 = 0;
            string NameBx = "";
            foreach (double var_parametro in ParametrosT)
            {
                if (n1 == 0) { NameBx = "a"; }
                if (n1 == 1) { NameBx = "n"; }
                if (n1 == 2) { NameBx = "B"; }
                if (n1 == 3) { NameBx = "D"; }
                if (n1 == 4) { NameBx = "p"; }
                Parametros.Columns.Add(NameBx, typeof(System.Double));
                Parametros.Rows[0][w] = var_parametro;
                w = w + 1;
                n1 = n1 + 1;
            }

            JiCuadrado = 0.0;
            double Error1 = 0.0;
            double Errorp = 0.0;
            AndersonD = 0.0;
            double ReversF = 0;
            // The same empty-series guard as the other constructor; Calculado and Errores stay
            // null when it fails.
            if (Datos.Count > 0)
            {
                Calculado = new List<double>();
                Errores = new List<double>();
                List<double> Errores2 = new List<double>();
                this.FObservadas = new List<double>();
                this.FCalculadas = new List<double>();
                int n = 1;
                double SumErr = 0;
                while (n < (this.Datos.Count + 1))
                {
                    // Counts values at or below the current datum, as in the other constructor.
                    double Repetidos = this.Datos.Where(r => r <= this.Datos[n - 1]).ToArray().Length;
                    ReversF = (n / (double)i.N )- (1d/(double)i.N)*Repetidos;
                    ProbReal.Add(n / (i.N + 1d));
                    Trs.Add((i.N + 1) / ((double)(n)));

                    // Uses GetExtrapolII, which passes Timeout and Precision22 to the
                    // double-distribution solvers.
                    Error1 = GetExtrapolII(Trs[n - 1]);                    
                    
                    if (double.IsNaN(Error1)) { Error1 = 0d; }
                    // Infinity is also turned into 0 here, so the zero branch below catches NaN,
                    // infinite and true zero results alike.
                    if (double.IsInfinity(Error1)) { Error1 = 0d; }
                    Calculado.Add(Error1);
                    // A zero fitted value is logged with its return period and the distribution
                    // name (underscores shown as spaces), and ProbTeor gets 0 instead of a GetProb
                    // call.
                    if (Error1 == 0)
                    {
                        this.ErroresSt.AppendLine("Trs: " + Trs[n - 1] + " Distribución: " + Tipo.ToString().Replace('_', ' '));
                        Errores.Add(Math.Pow(Math.Abs(this.Datos[n - 1] - this.Calculado[n - 1]), 2d));
                        // Uses double.MaxValue in place of the log of the zero fitted value, so
                        // the squared term overflows to infinity.
                        Errores2.Add(Math.Pow(Math.Abs(Math.Log(this.Datos[n - 1], 10) - double.MaxValue), 2d));
                        Errorp = Errorp + Math.Pow(Math.Abs(Math.Log(this.Datos[n - 1], 10) - i.MediaLog10), 2d);
                        // Setting ProbTeor to 0 makes the gap for this rank equal to ProbReal.
                        ProbTeor.Add(0);
                        difProb.Add(Math.Abs(ProbReal[n-1] - ProbTeor[n-1]));
                        // The Anderson term still uses GetProb of the mirrored datum, as in the
                        // normal branch.
                        SumErr = SumErr + Math.Abs((2d * (double)n - 1d) * (Math.Log(ProbReal[n - 1], Math.E) + Math.Log(1d - GetProb(this.Datos[i.N - (n)], 10d), Math.E)));
                        if (double.IsInfinity(SumErr)) { 
                            AndersonD = 0d; }
                        
                    }
                    else
                    {
                        Errores.Add(Math.Pow(Math.Abs( this.Datos[n - 1] - this.Calculado[n - 1]), 2d));
                        Errores2.Add(Math.Pow(Math.Abs(Math.Log(this.Datos[n - 1], 10) - Math.Log(this.Calculado[n - 1], 10)), 2d));
                        Errorp = Errorp +  Math.Pow(Math.Abs(Math.Log(this.Datos[n - 1], 10) - i.MediaLog10), 2d);
                        ProbTeor.Add(GetProb(this.Datos[n - 1], Trs[n - 1]));
                        difProb.Add(Math.Abs(ProbReal[n - 1] - ProbTeor[n - 1]));
                        SumErr = SumErr + Math.Abs((2d * (double)n - 1d) * (Math.Log(ProbReal[n - 1], Math.E) + Math.Log(1 - GetProb((Datos[i.N - (n)]), 10d), Math.E)));
                        if (double.IsInfinity(SumErr)) { 
                            AndersonD = 0; }
                    }

                    // In the zero branch ProbTeor is 0 and ProbReal is never 0, so this division
                    // gives infinity for that rank.
                    JiCuadrado = JiCuadrado + Math.Pow(Math.Abs(ProbReal[n - 1] - ProbTeor[n - 1]), 2) / ProbTeor[ProbReal.Count - 1];
                    Tabla.Rows.Add(Math.Round(Trs[n - 1], Nd), Math.Round(Datos[n - 1], Nd)
                        , Math.Round(Calculado[n - 1], Nd), Math.Round(Errores[n - 1], Nd), Math.Round(ProbReal[n - 1], Nd), Math.Round(ProbTeor[n - 1], Nd));
                    n = n + 1;
                }
                n = 0;
                AndersonD = Math.Abs(i.N - (1 / (double)i.N) * SumErr);
                if (double.IsInfinity(AndersonD)) { AndersonD = 0; }
                NS = 1 - ((Errores2.Sum()) / (Errorp));

                //Coeficiente de Correlación
                double M = 0;
                while (n < (Datos.Count))
                {
                    M = M + (Datos[n] - i.media) * (Calculado[n] - Calculado.Average());
                    n = n + 1;
                }
                M = M / (i.N - 1);
                Error = Math.Pow(Errores.Sum() / (Datos.Count - ParametrosT.Count), 0.5);
                KolmogorovD =  Math.Abs(this.difProb.Max());
                double MM = MathLib.Estadistica.VarNoSesgada(Datos.ToArray());
                double SumX_u_bE = MathLib.Estadistica.VarNoSesgada(this.Calculado.ToArray());                
                CoefCalib = M / Math.Sqrt(SumX_u_bE * MM);
            }
            Error = Math.Abs(Error);
            JiCuadrado = Math.Abs(JiCuadrado);
            KolmogorovD = Math.Abs(KolmogorovD);

            bool ActuaTd =Double.IsNaN(Error);
            if (ActuaTd == true)
            {
                Error = 0.0;
            }
            ActuaTd = Double.IsNaN(JiCuadrado);
            if (ActuaTd == true)
            {
                JiCuadrado = 0.0;
            }
            ActuaTd = Double.IsNaN(KolmogorovD);
            if (ActuaTd ==true)
            {
                KolmogorovD = 0;
            }
            ActuaTd = Double.IsNaN(NS);
            if (ActuaTd == true)
            {
                NS = 0;
            }
            ActuaTd = Double.IsNaN(CoefCalib);
            if (ActuaTd == true)
            {
                CoefCalib = 0;
            }
        }

        #region Validaciones Distribuciones
        /// <summary>
        /// Weighted sum Σ x_i·(n − i)(n − i − 1) / (n(n − 1)(n − 2)) over i = 0..n − 2; the last
        /// index has weight 0 and is not visited. For n = 3 the weights are 1 and 1/3, so data 9,
        /// 6, 3 give 9 + 2 = 11. Fewer than three data divide by zero.
        /// </summary>
        private double bv()
        {
            double bv = 0;
            int i = 0;
            int n = Datos.Count;
            while (i < n - 1)
            {
                bv += Datos[i] * (n - i) * (n - i - 1.0F) / (n * (n - 1.0F) * (n - 2.0F));
                i++;
            }
            return bv;
        }

        /// <summary>
        /// Residual for the location c = ParametrosT[2]: b = Σ ln(x − c)/(x − c), and h =
        /// GetSumDatMenosCalaN(Datos, c, −1)·(ParametrosT[0] − ParametrosT[1]) − b. The
        /// LogNormal_3p_MV loops stop when it is near zero. Each datum must exceed c, since x = c
        /// or x &lt; c makes a term non-finite.
        /// </summary>
        private double bw()
        {
            double b = 0;
            foreach (double item in Datos)
            {
                b += 1/(item - ParametrosT[2]) * Math.Log(item - ParametrosT[2], Math.E);
            }
            double h = MathLib.Estadistica.GetSumDatMenosCalaN(Datos.ToArray(), ParametrosT[2], -1) * (ParametrosT[0] - ParametrosT[1]) - b;
            return h;
        }
        /// <summary>
        /// ln P1 − 1/(2P1) − 1/(12P1²), using ParametrosT[1]; a zero value there makes the result
        /// non-finite.
        /// </summary>
        private double bx()
        {
            double c = Math.Log(ParametrosT[1], Math.E) - (1d / (2d * ParametrosT[1])) - (1d / (12 * Math.Pow(ParametrosT[1], 2)));
            return c;
        }
        #endregion validacionespercentiles
        #region Extrapolaciones
        #region Grafica
        /// <summary>
        /// Extrapolación de valores X de acuerdo al Periodo de Retorno indicado.
        /// </summary>
        /// <param name="PR">Periodo de Retorno en años.</param>
        /// <returns></returns>
        
        public double GetExtrapol(double PR) 
        {

            // Quantile for return period PR from ParametrosT, chosen by Tipo. Only the
            // double-distribution cases call a MathLib solver, always with 1000 as the last
            // argument. Types without a case, and Log_Person_TipoIII_MV, return 0.
            double Val = 0;
            switch (this.Tipo)
            {
                case Distribuciones.Normal:
                    // Location plus scale times the factor GetAprox1 gives for PR; both normal
                    // fits share this form.
                    Val = ParametrosT[0] + ParametrosT[1] * Probablidad_Aproximation.GetAprox1(PR);
                    break;
                case Distribuciones.Normal_ML:
                    Val = ParametrosT[0] + ParametrosT[1] * Probablidad_Aproximation.GetAprox1(PR);
                    break;
                case Distribuciones.LogNormal_2p:
                    // exp(U + factor·SD). With U = 4.4936, SD = 0.4724 and a factor of 1.2816, the
                    // result is exp(5.0990) = 163.9.
                    Val = Math.Exp(ParametrosT[0] + (Probablidad_Aproximation.GetAprox1(PR) * ParametrosT[1]));
                    break;
                case Distribuciones.LogNormal_2p_Stigth:
                    Val = Math.Exp(ParametrosT[0] + (Probablidad_Aproximation.GetAprox1(PR) * ParametrosT[1]));
                    break;
                case Distribuciones.LogNormal_2p_MV:
                    Val = Math.Exp(ParametrosT[0] + (Probablidad_Aproximation.GetAprox1(PR) * ParametrosT[1]));
                    break;
                case Distribuciones.LogNormal_3p:
                    // Location ParametrosT[2] plus the two-parameter lognormal quantile.
                    Val = ParametrosT[2] + (Math.Exp(ParametrosT[0] + (Probablidad_Aproximation.GetAprox1(PR) * ParametrosT[1])));
                    break;
                case Distribuciones.LogNormal_3p_MV:
                    Val = ParametrosT[2] + (Math.Exp(ParametrosT[0] + (Probablidad_Aproximation.GetAprox1(PR) * ParametrosT[1])));
                    break;
                case Distribuciones.Gumbel:
                    // u − α·ln(ln(T/(T − 1))). For T = 10, ln(1.1111) = 0.10536 and its log is
                    // −2.2504, so the value is u + 2.2504·α, 95.50 + 17.55 = 113.05 with the
                    // moments example. T = 1 gives infinity, which the final check turns into 0.
                    Val = ParametrosT[0] - ParametrosT[1] * (Math.Log(Math.Log(Math.Abs(PR / (PR - 1)), Math.E), Math.E));
                    break;
                case Distribuciones.Gumbel_MV:
                    Val = ParametrosT[0] - ParametrosT[1] * (Math.Log(Math.Log(Math.Abs(PR / (PR - 1)), Math.E), Math.E));
                    break;
                case Distribuciones.Gumbel_ML:
                    Val = ParametrosT[0] - ParametrosT[1] * (Math.Log(Math.Log(Math.Abs(PR / (PR - 1)), Math.E), Math.E));
                    break;
                case Distribuciones.Gumbel_ME:
                    Val = ParametrosT[0] - ParametrosT[1] * (Math.Log(Math.Log(Math.Abs(PR / (PR - 1)), Math.E), Math.E));
                    break;
                case Distribuciones.Gumbel_MC:
                    Val = ParametrosT[0] - ParametrosT[1] * (Math.Log(Math.Log(Math.Abs(PR / (PR - 1)), Math.E), Math.E));
                    break;

                case Distribuciones.Exponencial_1p:
                    // −(1/λ)·ln(1/T) = mean·ln T; for mean 50 and T = 10 it is 115.1.
                    double y = 1 / PR;
                    Val = -(1 / ParametrosT[0]) * Math.Log(y, Math.E);
                    break;
                case Distribuciones.Exponencial_2p:
                    y = 1 / PR;
                    // Location + scale·ln T, with ParametrosT[0] as the location.
                    Val = ParametrosT[0] - ParametrosT[1] * Math.Log(y, Math.E);
                    break;
                case Distribuciones.Exponencial_2p_MV:
                    y = 1 / PR;
                    Val = ParametrosT[0] - ParametrosT[1] * Math.Log(y, Math.E);
                    break;
                case Distribuciones.Gamma_2p:
                    // scale·shape·(1 − 1/(9k) + z·sqrt(1/(9k)))³, with z from GetAprox1. For scale
                    // 5, shape 4 and z = 1.2816 this is 20·1.1858³ = 33.35.
                    Val = ParametrosT[0] * ParametrosT[1] * Math.Pow(1 - 1 / (9f * ParametrosT[1]) + Probablidad_Aproximation.GetAprox1(PR) * Math.Pow((1 / (9f * ParametrosT[1])), 0.5d), 3);
                    break;
                case Distribuciones.Gamma_2p_MV:
                    Val = ParametrosT[0] * ParametrosT[1] * Math.Pow(1 - 1 / (9f * ParametrosT[1]) + Probablidad_Aproximation.GetAprox1(PR) * Math.Pow((1 / (9f * ParametrosT[1])), 0.5d), 3);
                    break;
                case Distribuciones.Gamma_2p_ML:
                    Val = ParametrosT[0] * ParametrosT[1] * Math.Pow(1 - 1 / (9f * ParametrosT[1]) + Probablidad_Aproximation.GetAprox1(PR) * Math.Pow((1 / (9f * ParametrosT[1])), 0.5d), 3);
                    break;
                case Distribuciones.Gamma_3p:
                    // Same cube-power form with the location ParametrosT[2] added.
                    Val = ParametrosT[2] + ParametrosT[0] * ParametrosT[1] * Math.Pow(1 - 1 / (9f * ParametrosT[1]) + Probablidad_Aproximation.GetAprox1(PR) * Math.Pow((1 / (9f * ParametrosT[1])), 0.5d), 3);
                    break;
                case Distribuciones.Gamma_3p_MV:
                    Val = ParametrosT[2] + ParametrosT[0] * ParametrosT[1] * Math.Pow(1 - 1 / (9f * ParametrosT[1]) + Probablidad_Aproximation.GetAprox1(PR) * Math.Pow((1 / (9f * ParametrosT[1])), 0.5d), 3);
                    break;
                case Distribuciones.Gamma_3p_ML:
                    Val = ParametrosT[2] + ParametrosT[0] * ParametrosT[1] * Math.Pow(1 - 1 / (9f * ParametrosT[1]) + Probablidad_Aproximation.GetAprox1(PR) * Math.Pow((1 / (9f * ParametrosT[1])), 0.5d), 3);
                    break;
                case Distribuciones.Gumbel_Doble_MC:
                    // Passes slots 1, 0, 3, 2, 4, so the solver sees each component's pair in the
                    // order it had before the constructor swapped it.
                    Val = MathLib.AjusteCurvas.Newton_RapsonDGumbel.Newton_RapsonDGumbe(this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4], PR, 1000d);
                    break;
                case Distribuciones.Gumbel_Doble_Momentos:
                    Val = MathLib.AjusteCurvas.Newton_RapsonDGumbel.Newton_RapsonDGumbe(this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4], PR, 1000d);
                    break;
                case Distribuciones.Gumbel_Doble_ML:
                    Val = MathLib.AjusteCurvas.Newton_RapsonDGumbel.Newton_RapsonDGumbe(this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4], PR, 1000d);
                    break;
                case Distribuciones.Gumbel_Doble_MV:
                    Val = MathLib.AjusteCurvas.Newton_RapsonDGumbel.Newton_RapsonDGumbe(this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4], PR, 1000d);
                    break;
                case Distribuciones.LogNormal_2p_Doble:
                    // Same slot order for the lognormal mixtures, so each child's U comes before
                    // its SD.
                    Val = MathLib.AjusteCurvas.Newton_RapsonLogNormal.Newton_RapsonLN(ParametrosT[1], ParametrosT[0], ParametrosT[3], ParametrosT[2], ParametrosT[4], PR, 1000d);
                    break;
                case Distribuciones.LogNormal_2p_MV_Doble:
                    Val = MathLib.AjusteCurvas.Newton_RapsonLogNormal.Newton_RapsonLN(ParametrosT[1], ParametrosT[0], ParametrosT[3], ParametrosT[2], ParametrosT[4], PR, 1000d);
                    break;
                case Distribuciones.LogNormal_2p_Stigth_Doble:
                    Val = MathLib.AjusteCurvas.Newton_RapsonLogNormal.Newton_RapsonLN(ParametrosT[1], ParametrosT[0], ParametrosT[3], ParametrosT[2], ParametrosT[4], PR, 1000d);
                    break;
                case Distribuciones.Frechet:
                    // Gumbel quantile in log space, then exponentiated.
                    Val = Math.Exp(ParametrosT[0] - ParametrosT[1] * (Math.Log(Math.Log(Math.Abs(PR / (PR - 1)), Math.E), Math.E)));
                    break;
                case Distribuciones.Frechet_Doble:
                    // Frechet_Doble slots go to the secant solver in stored order.
                    Val =MathLib.AjusteCurvas.Secante_Frechet_D.Secante_Frechet(ParametrosT[0], ParametrosT[1], ParametrosT[2], ParametrosT[3], ParametrosT[4], PR, 1000d);
                    break;           
                case Distribuciones.Log_Person_TipoIII:
                    // Kp is a series in the GetAprox1 value p and the DatoLN skew g, with terms in
                    // g/6 up to the fifth power; for g = 0 it reduces to p. The result is exp(UUU
                    // + Kp·Bbb).
                    double p = Probablidad_Aproximation.GetAprox1(PR);
                    double Asime =  MathLib.Estadistica.AsimetriaAx(Sdata.DatoLN.ToArray());
                    double Kp = p + (Math.Pow(p, 2) - 1) * (Asime / 6) + (Math.Pow(p, 3) - 6 * p) * (Math.Pow(Asime, 2) / 108) - (Math.Pow(p, 2) - 1) * (Math.Pow(Asime, 3) / 216) + p * (Math.Pow(Asime, 4) / 1296) + Math.Pow(Asime, 5) / 23328;
                    Val = Math.Exp(ParametrosT[0] + Kp * ParametrosT[1]);
                    break;
                case Distribuciones.GVE:
                    y = 1 / PR;
                    // Res + B/Q·(1 − (ln T)^Q) from the [B, Q, Res, TT] order, since −ln(1/T)
                    // equals ln T.
                    Val = ParametrosT[2] + ParametrosT[0] / ParametrosT[1] * (1 - Math.Pow(-((Math.Log(y, Math.E))), ParametrosT[1]));
                    break;
                case Distribuciones.Goodrich:
                    y = 1 / PR;
                    // XX2 + (ln T)^Mn3RS / XX1 from the [Mn3RS, XX1, XX2] order.
                    Val = ParametrosT[2] + 1 / ParametrosT[1] * Math.Pow(-((Math.Log(y, Math.E))), ParametrosT[0]);
                    break;
                case Distribuciones.Log_Person_TipoIII_MV:                    
                    break;
            }
            // NaN and infinite results become 0, so callers always get a finite number.
            if (double.IsNaN(Val)) { Val = 0; } if (double.IsInfinity(Val)) { Val = 0; }
            return Val;
        }
        #endregion
        #region Calculo

        /// <summary>
        /// Extrapolación de valores X de acuerdo al Periodo de Retorno indicado, con la precisión y el tiempo máximo de la instancia.
        /// </summary>
        /// <param name="Pr">Periodo de Retorno en años.</param>
        /// <returns></returns>
        public double GetExtrapolII(double Pr)
        {
            // Same formulas as GetExtrapol for every single-distribution case. The
            // double-distribution solvers receive Timeout and Precision22 instead of the fixed
            // 1000.
            double Val = 0;
            switch (this.Tipo)
            {
                case Distribuciones.Normal:
                    Val = ParametrosT[0] + ParametrosT[1] * Probablidad_Aproximation.GetAprox1(Pr);
                    break;
                case Distribuciones.Normal_ML:
                    Val = ParametrosT[0] + ParametrosT[1] * Probablidad_Aproximation.GetAprox1(Pr);
                    break;
                case Distribuciones.LogNormal_2p:
                    Val = Math.Exp(ParametrosT[0] + (Probablidad_Aproximation.GetAprox1(Pr) * ParametrosT[1]));
                    break;
                case Distribuciones.LogNormal_2p_Stigth:
                    Val = Math.Exp(ParametrosT[0] + (Probablidad_Aproximation.GetAprox1(Pr) * ParametrosT[1]));
                    break;
                case Distribuciones.LogNormal_2p_MV:
                    Val = Math.Exp(ParametrosT[0] + (Probablidad_Aproximation.GetAprox1(Pr) * ParametrosT[1]));
                    break;
                case Distribuciones.LogNormal_3p:
                    Val = ParametrosT[2] + (Math.Exp(ParametrosT[0] + (Probablidad_Aproximation.GetAprox1(Pr) * ParametrosT[1])));
                    break;
                case Distribuciones.LogNormal_3p_MV:
                    Val = ParametrosT[2] + (Math.Exp(ParametrosT[0] + (Probablidad_Aproximation.GetAprox1(Pr) * ParametrosT[1])));
                    break;
                case Distribuciones.Gumbel:
                    Val = ParametrosT[0] - ParametrosT[1] * (Math.Log(Math.Log(Math.Abs(Pr / (Pr - 1)), Math.E), Math.E));
                    break;
                case Distribuciones.Gumbel_MV:
                    Val = ParametrosT[0] - ParametrosT[1] * (Math.Log(Math.Log(Math.Abs(Pr / (Pr - 1)), Math.E), Math.E));
                    break;
                case Distribuciones.Gumbel_ML:
                    Val = ParametrosT[0] - ParametrosT[1] * (Math.Log(Math.Log(Math.Abs(Pr / (Pr - 1)), Math.E), Math.E));
                    break;
                case Distribuciones.Gumbel_ME:
                    Val = ParametrosT[0] - ParametrosT[1] * (Math.Log(Math.Log(Math.Abs(Pr / (Pr - 1)), Math.E), Math.E));
                    break;
                case Distribuciones.Gumbel_MC:
                    Val = ParametrosT[0] - ParametrosT[1] * (Math.Log(Math.Log(Math.Abs(Pr / (Pr - 1)), Math.E), Math.E));
                    break;

                case Distribuciones.Exponencial_1p:
                    double y = 1 / Pr;
                    Val = -(1 / ParametrosT[0]) * Math.Log(y, Math.E);
                    break;
                case Distribuciones.Exponencial_2p:
                    y = 1 / Pr;
                    Val = ParametrosT[0] - ParametrosT[1] * Math.Log(y, Math.E);
                    break;
                case Distribuciones.Exponencial_2p_MV:
                    y = 1 / Pr;
                    Val = ParametrosT[0] - ParametrosT[1] * Math.Log(y, Math.E);
                    break;
                case Distribuciones.Gamma_2p:
                    Val = ParametrosT[0] * ParametrosT[1] * Math.Pow(1 - 1 / (9f * ParametrosT[1]) + Probablidad_Aproximation.GetAprox1(Pr) * Math.Pow((1 / (9f * ParametrosT[1])), 0.5d), 3);
                    break;
                case Distribuciones.Gamma_2p_MV:
                    Val = ParametrosT[0] * ParametrosT[1] * Math.Pow(1 - 1 / (9f * ParametrosT[1]) + Probablidad_Aproximation.GetAprox1(Pr) * Math.Pow((1 / (9f * ParametrosT[1])), 0.5d), 3);
                    break;
                case Distribuciones.Gamma_2p_ML:
                    Val = ParametrosT[0] * ParametrosT[1] * Math.Pow(1 - 1 / (9f * ParametrosT[1]) + Probablidad_Aproximation.GetAprox1(Pr) * Math.Pow((1 / (9f * ParametrosT[1])), 0.5d), 3);
                    break;
                case Distribuciones.Gamma_3p:
                    Val = ParametrosT[2] + ParametrosT[0] * ParametrosT[1] * Math.Pow(1 - 1 / (9f * ParametrosT[1]) + Probablidad_Aproximation.GetAprox1(Pr) * Math.Pow((1 / (9f * ParametrosT[1])), 0.5d), 3);
                    break;
                case Distribuciones.Gamma_3p_MV:
                    Val = ParametrosT[2] + ParametrosT[0] * ParametrosT[1] * Math.Pow(1 - 1 / (9f * ParametrosT[1]) + Probablidad_Aproximation.GetAprox1(Pr) * Math.Pow((1 / (9f * ParametrosT[1])), 0.5d), 3);
                    break;
                case Distribuciones.Gamma_3p_ML:
                    Val = ParametrosT[2] + ParametrosT[0] * ParametrosT[1] * Math.Pow(1 - 1 / (9f * ParametrosT[1]) + Probablidad_Aproximation.GetAprox1(Pr) * Math.Pow((1 / (9f * ParametrosT[1])), 0.5d), 3);
                    break;
                case Distribuciones.Gumbel_Doble_MC:
                    // The solver gets the instance's Timeout and Precision22 after the return
                    // period.
                    Val = MathLib.AjusteCurvas.Newton_RapsonDGumbel.Newton_RapsonDGumbe(this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4], Pr, Timeout, Precision22);
                    break;
                case Distribuciones.Gumbel_Doble_Momentos:
                    Val = MathLib.AjusteCurvas.Newton_RapsonDGumbel.Newton_RapsonDGumbe(this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4], Pr, Timeout, Precision22);
                    break;
                case Distribuciones.Gumbel_Doble_ML:
                    Val = MathLib.AjusteCurvas.Newton_RapsonDGumbel.Newton_RapsonDGumbe(this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4], Pr, Timeout, Precision22);
                    break;
                case Distribuciones.Gumbel_Doble_MV:
                    Val = MathLib.AjusteCurvas.Newton_RapsonDGumbel.Newton_RapsonDGumbe(this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4], Pr, Timeout, Precision22);
                    break;
                case Distribuciones.LogNormal_2p_Doble:
                    // Same swapped-back slot order as GetExtrapol, with the instance limits.
                    Val = MathLib.AjusteCurvas.Newton_RapsonLogNormal.Newton_RapsonLN(ParametrosT[1], ParametrosT[0], ParametrosT[3], ParametrosT[2], ParametrosT[4], Pr,Timeout, Precision22);
                    break;
                case Distribuciones.LogNormal_2p_MV_Doble:
                    Val = MathLib.AjusteCurvas.Newton_RapsonLogNormal.Newton_RapsonLN(ParametrosT[1], ParametrosT[0], ParametrosT[3], ParametrosT[2], ParametrosT[4], Pr, Timeout, Precision22);
                    break;
                case Distribuciones.LogNormal_2p_Stigth_Doble:
                    Val = MathLib.AjusteCurvas.Newton_RapsonLogNormal.Newton_RapsonLN(ParametrosT[1], ParametrosT[0], ParametrosT[3], ParametrosT[2], ParametrosT[4], Pr, Timeout, Precision22);
                    break;
                case Distribuciones.Frechet:
                    Val = Math.Exp(ParametrosT[0] - ParametrosT[1] * (Math.Log(Math.Log(Math.Abs(Pr / (Pr - 1)), Math.E), Math.E)));
                    break;
                case Distribuciones.Frechet_Doble:
                    // Stored slot order, with the instance limits.
                    Val = MathLib.AjusteCurvas.Secante_Frechet_D.Secante_Frechet(ParametrosT[0], ParametrosT[1], ParametrosT[2], ParametrosT[3], ParametrosT[4], Pr, Timeout, Precision22);
                    break;
                case Distribuciones.Log_Person_TipoIII:
                    double p = Probablidad_Aproximation.GetAprox1(Pr);
                    double Asime = MathLib.Estadistica.AsimetriaAx(Sdata.DatoLN.ToArray());
                    double Kp = p + (Math.Pow(p, 2) - 1) * (Asime / 6) + (Math.Pow(p, 3) - 6 * p) * (Math.Pow(Asime, 2) / 108) - (Math.Pow(p, 2) - 1) * (Math.Pow(Asime, 3) / 216) + p * (Math.Pow(Asime, 4) / 1296) + Math.Pow(Asime, 5) / 23328;
                    Val = Math.Exp(ParametrosT[0] + Kp * ParametrosT[1]);
                    break;
                case Distribuciones.GVE:
                    y = 1 / Pr;
                    Val = ParametrosT[2] + ParametrosT[0] / ParametrosT[1] * (1 - Math.Pow(-((Math.Log(y, Math.E))), ParametrosT[1]));
                    break;
                case Distribuciones.Goodrich:
                    y = 1 / Pr;
                    Val = ParametrosT[2] + 1 / ParametrosT[1] * Math.Pow(-((Math.Log(y, Math.E))), ParametrosT[0]);
                    break;
                case Distribuciones.Log_Person_TipoIII_MV:
                    break;
            }
            // A 0 returned from here is what sends the six-argument constructor into its logged
            // zero branch.
            if (double.IsNaN(Val)) { Val = 0; } if (double.IsInfinity(Val)) { Val = 0; }
            return Val;
        }

        /// <summary>
        /// Determina las probabilidades con valores X dados de acuerdo a la función de distribución.
        /// </summary>
        /// <param name="datoReal"></param>
        /// <param name="tr"></param>
        /// <returns></returns>
        public double GetProbNAc(double datoReal, double tr)
        {
            // Value of x under the fitted model, chosen by Tipo. Normal returns the cumulative
            // value itself, most other closed-form cases return its complement, and the gamma
            // cases return a standard variate. Only NaN and infinity are reset, so results are not
            // capped at 1.
            double Val = 0;
            switch (this.Tipo)
            {
                case Distribuciones.Normal:
                    // Cumulative value, not complemented.
                    Val = MathLib.FuncionesDeDistribucion.DistNormalAcumulada(datoReal, ParametrosT[0], ParametrosT[1]);
                    break;
                case Distribuciones.Normal_ML:
                    Val = 1d - MathLib.FuncionesDeDistribucion.DistNormalAcumulada(datoReal, ParametrosT[0], ParametrosT[1]);
                    break;
                case Distribuciones.LogNormal_2p:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistLogNAcum(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.LogNormal_2p_Stigth:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistLogNAcum(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.LogNormal_2p_MV:
                    Val = 1 - (MathLib.FuncionesDeDistribucion.DistLogNAcum(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.LogNormal_3p:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistLogNormalAcum3p(datoReal, ParametrosT[0], ParametrosT[1], ParametrosT[2]));
                    break;
                case Distribuciones.LogNormal_3p_MV:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistLogNormalAcum3p(datoReal, ParametrosT[0], ParametrosT[1], ParametrosT[2]));
                    break;
                case Distribuciones.Gumbel:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGumb(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gumbel_MV:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGumbelAcumulada(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gumbel_ML:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGumbelAcumulada(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gumbel_ME:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGumbelAcumulada(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Exponencial_1p:
                    // e^(x / (−1/λ)) = e^(−λx); for λ = 0.02 and x = 115.1 this is 0.1.
                    Val = (Math.Pow(Math.E, (datoReal / ((-1) / ParametrosT[0]))));
                    break;
                case Distribuciones.Exponencial_2p:
                    // 1 − e^(−(x − ParametrosT[1]) / ParametrosT[0]).
                    Val = 1 - (Math.Pow(Math.E, (datoReal - ParametrosT[1]) / (-ParametrosT[0])));
                    break;
                case Distribuciones.Exponencial_2p_MV:
                    Val = 1 - (Math.Pow(Math.E, (datoReal - ParametrosT[1]) / (-ParametrosT[0])));
                    break;
                case Distribuciones.Gamma_2p:
                    // Inverts the cube-power quantile: z = ((x/(scale·shape))^(1/3) − 1 + 1/(9k))
                    // / sqrt(1/(9k)). With scale 5 and shape 4, x = 33.35 gives back about 1.2816.
                    Val = (Math.Pow(datoReal / (ParametrosT[0] * ParametrosT[1]), 1f / 3f) - 1 + 1 / (9 * ParametrosT[1])) / Math.Pow(1 / (9 * ParametrosT[1]), 0.5d);
                    break;
                case Distribuciones.Gamma_2p_MV:
                    Val = (Math.Pow(datoReal / (ParametrosT[0] * ParametrosT[1]), 1f / 3f) - 1 + 1 / (9 * ParametrosT[1])) / Math.Pow(1 / (9 * ParametrosT[1]), 0.5d);
                    break;
                case Distribuciones.Gamma_2p_ML:
                    Val = (Math.Pow(datoReal / (ParametrosT[0] * ParametrosT[1]), 1f / 3f) - 1 + 1 / (9 * ParametrosT[1])) / Math.Pow(1 / (9 * ParametrosT[1]), 0.5d);
                    break;
                case Distribuciones.Gamma_3p:
                    // Same after subtracting the location ParametrosT[2]. An x below the location
                    // gives NaN from Math.Pow, which becomes 0.
                    Val = (Math.Pow((datoReal - ParametrosT[2]) / (ParametrosT[0] * ParametrosT[1]), 1f / 3f) - 1 + 1 / (9 * ParametrosT[1])) / Math.Pow(1 / (9 * ParametrosT[1]), 0.5d);
                    break;
                case Distribuciones.Gamma_3p_MV:
                    Val = (Math.Pow((datoReal - ParametrosT[2]) / (ParametrosT[0] * ParametrosT[1]), 1f / 3f) - 1 + 1 / (9 * ParametrosT[1])) / Math.Pow(1 / (9 * ParametrosT[1]), 0.5d);
                    break;
                case Distribuciones.Gamma_3p_ML:
                    Val = (Math.Pow((datoReal - ParametrosT[2]) / (ParametrosT[0] * ParametrosT[1]), 1f / 3f) - 1 + 1 / (9 * ParametrosT[1])) / Math.Pow(1 / (9 * ParametrosT[1]), 0.5d);
                    break;

                case Distribuciones.Frechet:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistFrechet(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                //No están aún
                case Distribuciones.LogNormal_2p_Doble:
                    // These cases and the two Log_Person cases leave Val at 0.
                    break;
                case Distribuciones.LogNormal_2p_MV_Doble:
                    break;
                case Distribuciones.LogNormal_2p_Stigth_Doble:
                    break;
                case Distribuciones.Gumbel_MC:
                    break;
                case Distribuciones.Gumbel_Doble_Momentos:
                    break;
                case Distribuciones.Gumbel_Doble_MC:
                    break;
                case Distribuciones.Gumbel_Doble_MV:
                    break;
                case Distribuciones.Gumbel_Doble_ML:
                    break;
                case Distribuciones.Frechet_Doble:
                    break;
                case Distribuciones.Log_Person_TipoIII:
                    break;
                case Distribuciones.Log_Person_TipoIII_MV:
                    break;
            }
            if (double.IsNaN(Val)) { Val = 0; } if (double.IsInfinity(Val)) { Val = 0; }
            return Val;
        }

        /// <summary>
        /// Determina las probabilidades con valores X dados de acuerdo a la función de distribución.
        /// </summary>
        /// <param name="datoReal"></param>
        /// <param name="tr"></param>
        /// <returns></returns>
        public double GetProb(double datoReal, double tr)
        {
            // Exceedance probability, 1 minus the cumulative value of the fitted model at x. It
            // feeds ProbTeor and the Anderson terms, reading x and ParametrosT by Tipo.
            double Val = 0;
            switch (this.Tipo)
            {
                case Distribuciones.Normal:
                    // DistNormalAcumulada gets the [mean, sd] slots written by the Normal case.
                    Val = 1d - Math.Abs(MathLib.FuncionesDeDistribucion.DistNormalAcumulada(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Normal_ML:
                    Val = 1d - MathLib.FuncionesDeDistribucion.DistNormalAcumulada(datoReal, ParametrosT[0], ParametrosT[1]);
                    break;
                case Distribuciones.LogNormal_2p:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistLogNAcum(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.LogNormal_2p_Stigth:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistLogNAcum(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.LogNormal_2p_MV:
                    Val = 1 - (MathLib.FuncionesDeDistribucion.DistLogNAcum(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.LogNormal_3p:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistLogNormalAcum3p(datoReal, ParametrosT[0], ParametrosT[1], ParametrosT[2]));
                    break;
                case Distribuciones.LogNormal_3p_MV:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistLogNormalAcum3p(datoReal, ParametrosT[0], ParametrosT[1], ParametrosT[2]));
                    break;
                case Distribuciones.Gumbel:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGumb(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gumbel_MV:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGumb(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gumbel_ML:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGumb(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gumbel_ME:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGumb(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gumbel_MC:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGumb(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Exponencial_1p:
                    // 1 − (1 − e^(−λx)) = e^(−λx). Mean 50 (λ = 0.02) and x = 115.1 give 0.1, the
                    // 1/T of the Exponencial_1p quantile example.
                    Val = 1d - (1 - Math.Exp(-ParametrosT[0] * datoReal));
                    break;
                case Distribuciones.Exponencial_2p:
                    Val = 1d - Math.Abs(MathLib.FuncionesDeDistribucion.DistExpAcumulada(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Exponencial_2p_MV:
                    Val = 1d - Math.Abs(MathLib.FuncionesDeDistribucion.DistExpAcumulada(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gamma_2p:
                    // DistGammaAcumulada takes the [scale, shape] slots here, and the
                    // three-parameter cases add the location.
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGammaAcumulada(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gamma_2p_MV:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGammaAcumulada(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gamma_2p_ML:
                    Val = 1d - Math.Abs(MathLib.FuncionesDeDistribucion.DistGammaAcumulada(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gamma_3p:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGammaAcumulada(datoReal, ParametrosT[0], ParametrosT[1],ParametrosT[2]));
                    break;
                case Distribuciones.Gamma_3p_MV:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGammaAcumulada(datoReal, ParametrosT[0], ParametrosT[1], ParametrosT[2]));
                    break;
                case Distribuciones.Gamma_3p_ML:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGammaAcumulada(datoReal, ParametrosT[0], ParametrosT[1], ParametrosT[2]));
                    break;

                case Distribuciones.Gumbel_Doble_MC:
                    // Same 1, 0, 3, 2, 4 slot order as the solver calls, so the probability and
                    // the quantile read the parameters alike.
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DobleGumbelProb(datoReal, this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4]));
                    break;
                case Distribuciones.Gumbel_Doble_ML:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DobleGumbelProb(datoReal, this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4]));
                    break;
                case Distribuciones.Gumbel_Doble_Momentos:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DobleGumbelProb(datoReal, this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4]));
                    break;
                case Distribuciones.Gumbel_Doble_MV:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DobleGumbelProb(datoReal, this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4]));
                    break;
                case Distribuciones.LogNormal_2p_Doble:
                    // Newton_RapsonLogNormal.GetProb receives the swapped-back slots.
                    Val = 1d - Math.Abs(MathLib.AjusteCurvas.Newton_RapsonLogNormal.GetProb(datoReal, ParametrosT[1], ParametrosT[0], ParametrosT[3], ParametrosT[2], ParametrosT[4]));
                    break;
                case Distribuciones.LogNormal_2p_MV_Doble:
                    Val = 1d - Math.Abs(MathLib.AjusteCurvas.Newton_RapsonLogNormal.GetProb(datoReal, ParametrosT[1], ParametrosT[0], ParametrosT[3], ParametrosT[2], ParametrosT[4]));
                    break;
                case Distribuciones.LogNormal_2p_Stigth_Doble:
                    Val = 1d - Math.Abs(MathLib.AjusteCurvas.Newton_RapsonLogNormal.GetProb(datoReal, ParametrosT[1], ParametrosT[0], ParametrosT[3], ParametrosT[2], ParametrosT[4]));
                    break;
                case Distribuciones.Frechet:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistFrechet(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Frechet_Doble:
                    // Frechet_Doble slots in stored order.
                    Val = 1d - (MathLib.AjusteCurvas.Secante_Frechet_D.GetProb(datoReal, ParametrosT[0], ParametrosT[1], ParametrosT[2], ParametrosT[3], ParametrosT[4]));
                    break;
                // Both Log_Person cases leave Val at 0.
                case Distribuciones.Log_Person_TipoIII:
                    break;
                case Distribuciones.Log_Person_TipoIII_MV:
                    break;
            }
            // NaN and infinity become 0 and values above 1 become 1; negative values pass through
            // unchanged.
            if (double.IsNaN(Val)) { Val = 0; } if (double.IsInfinity(Val)) { Val = 0; } if (Val > 1) { Val = 1; }

            return Val;
        }

        /// <summary>
        /// Determina las probabilidades con valores X dados de acuerdo a la función de distribución.
        /// </summary>
        /// <param name="datoReal"></param>
        /// <param name="tr"></param>
        /// <returns></returns>
        public double GetProbII(double datoReal, double tr)
        {
            // Same formulas and clamps as GetProb, case for case.
            double Val = 0;
            switch (this.Tipo)
            {
                case Distribuciones.Normal:
                    Val = 1d - Math.Abs(MathLib.FuncionesDeDistribucion.DistNormalAcumulada(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Normal_ML:
                    Val = 1d - MathLib.FuncionesDeDistribucion.DistNormalAcumulada(datoReal, ParametrosT[0], ParametrosT[1]);
                    break;
                case Distribuciones.LogNormal_2p:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistLogNAcum(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.LogNormal_2p_Stigth:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistLogNAcum(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.LogNormal_2p_MV:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistLogNAcum(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.LogNormal_3p:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistLogNormalAcum3p(datoReal, ParametrosT[0], ParametrosT[1], ParametrosT[2]));
                    break;
                case Distribuciones.LogNormal_3p_MV:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistLogNormalAcum3p(datoReal, ParametrosT[0], ParametrosT[1], ParametrosT[2]));
                    break;
                case Distribuciones.Gumbel:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGumb(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gumbel_MV:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGumb(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gumbel_ML:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGumb(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gumbel_ME:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGumb(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gumbel_MC:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGumb(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Exponencial_1p:
                    Val = 1d - (1 - Math.Exp(-ParametrosT[0] * datoReal));
                    break;
                case Distribuciones.Exponencial_2p:
                    Val = 1d - Math.Abs(MathLib.FuncionesDeDistribucion.DistExpAcumulada(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Exponencial_2p_MV:
                    Val = 1d - Math.Abs(MathLib.FuncionesDeDistribucion.DistExpAcumulada(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gamma_2p:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGammaAcumulada(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gamma_2p_MV:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGammaAcumulada(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gamma_2p_ML:
                    Val = 1d - Math.Abs(MathLib.FuncionesDeDistribucion.DistGammaAcumulada(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Gamma_3p:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGammaAcumulada(datoReal, ParametrosT[0], ParametrosT[1], ParametrosT[2]));
                    break;
                case Distribuciones.Gamma_3p_MV:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGammaAcumulada(datoReal, ParametrosT[0], ParametrosT[1], ParametrosT[2]));
                    break;
                case Distribuciones.Gamma_3p_ML:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistGammaAcumulada(datoReal, ParametrosT[0], ParametrosT[1], ParametrosT[2]));
                    break;

                case Distribuciones.Gumbel_Doble_MC:
                    Val = 1d - ( MathLib.FuncionesDeDistribucion.DobleGumbelProb(datoReal, this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4]));
                    break;
                case Distribuciones.Gumbel_Doble_ML:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DobleGumbelProb(datoReal, this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4]));
                    break;
                case Distribuciones.Gumbel_Doble_Momentos:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DobleGumbelProb(datoReal, this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4]));
                    break;
                case Distribuciones.Gumbel_Doble_MV:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DobleGumbelProb(datoReal, this.ParametrosT[1], this.ParametrosT[0], this.ParametrosT[3], this.ParametrosT[2], this.ParametrosT[4]));
                    break;
                case Distribuciones.LogNormal_2p_Doble:
                    Val = 1d - Math.Abs(MathLib.AjusteCurvas.Newton_RapsonLogNormal.GetProb(datoReal, ParametrosT[1], ParametrosT[0], ParametrosT[3], ParametrosT[2], ParametrosT[4]));
                    break;
                case Distribuciones.LogNormal_2p_MV_Doble:
                    Val = 1d - Math.Abs(MathLib.AjusteCurvas.Newton_RapsonLogNormal.GetProb(datoReal, ParametrosT[1], ParametrosT[0], ParametrosT[3], ParametrosT[2], ParametrosT[4]));
                    break;
                case Distribuciones.LogNormal_2p_Stigth_Doble:
                    Val = 1d - Math.Abs(MathLib.AjusteCurvas.Newton_RapsonLogNormal.GetProb(datoReal, ParametrosT[1], ParametrosT[0], ParametrosT[3], ParametrosT[2], ParametrosT[4]));
                    break;
                case Distribuciones.Frechet:
                    Val = 1d - (MathLib.FuncionesDeDistribucion.DistFrechet(datoReal, ParametrosT[0], ParametrosT[1]));
                    break;
                case Distribuciones.Frechet_Doble:
                    Val = 1d - (MathLib.AjusteCurvas.Secante_Frechet_D.GetProb(datoReal, ParametrosT[0], ParametrosT[1], ParametrosT[2], ParametrosT[3], ParametrosT[4]));
                    break;
                case Distribuciones.Log_Person_TipoIII:
                    break;
                case Distribuciones.Log_Person_TipoIII_MV:
                    break;
            }
            if (double.IsNaN(Val)) { Val = 0; } if (double.IsInfinity(Val)) { Val = 0; } if (Val > 1) { Val = 1; }

            return Val;
        }
        #endregion
        #endregion
    }
}
