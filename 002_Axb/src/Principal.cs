/*
 * Runs a frequency analysis on one data series and shows the results in this form. A user picks a
 * station and one of its annual daily QMED series, or loads a text file. The series is fitted on a
 * background thread by Brisato.AplicaDistribucionF, and the results are bound to the summary,
 * statistics, parameter and frequency grids and drawn on Chart2. The nested Funciones_FPrimario
 * holds small progress-bar and enable helpers that marshal onto the UI thread through
 * Formulario.Invoke, and its Waith method runs on T1 while CorreProgess is true. The Grafreal,
 * Orden and Logarit flags pick the chart layout, crt picks the ranking used by Ordena, and
 * estacionnes must be assigned before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Text;
using System.Reflection;
using System.Linq;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using Brisato;

namespace Ax_b
{
    public partial class Principal : Form
    {
        public partial class Funciones_FPrimario
        {
            //Formulario Principal
            public Principal Formulario;
            /// <summary>
            /// Set to true just before T1 starts Waith, and set back to false by each task's ending
            /// path: EjecutaProcesos, condf, the export workers, or the no-selection branch of
            /// CalculaFrecuencias.
            /// </summary>
            public bool CorreProgess;
            public string NewLayer;
            //Cambia el texto de la Barra de Estado
            public string StatusText;
            internal string Mensaje;
         
            /// <summary>
            /// Keeps the owning form so every helper below can reach its controls through
            /// Formulario.Invoke; starting with CorreProgess false means no task counts as running
            /// until a caller sets it.
            /// </summary>
            public Funciones_FPrimario(Principal Formulario)
            {
                this.Formulario = Formulario;
                CorreProgess = false;
            }

           /// <summary>
            /// Vuelve a la normalidad la barra de progreso al final de una tarea
           /// </summary>
            private void CorrelateEnd()
            {
                    // Each UI change goes through Invoke so the sequence can be called from a
                    // worker thread. The bar is set to 100, left visible for 300 ms, reset to 0,
                    // and then the form is enabled again.
                    Formulario.Invoke(new MethodInvoker(TermprogessBar));
                    Thread.Sleep(300);
                    StatusText = "";
                    Formulario.Invoke(new MethodInvoker(CleanStatusTest));
                    Formulario.Invoke(new MethodInvoker(Endmarq));
            }
            /// <summary>
            /// Each of these one-line helpers makes a single UI change and takes no arguments, so
            /// it can be wrapped in a MethodInvoker and passed to Formulario.Invoke. The bar steps
            /// they set are 0, 30, 60, 90 and 100.
            /// </summary>
            private void TermprogessBar()
            { Formulario.progressBar.Value = 100; }
            private void CleanStatusTest()
            { Formulario.progressBar.Value = 0; }
            private void Endmarq()
            { Formulario.Enabled = true; }
            /// <summary>
            /// Disables the whole form so the user cannot start a second task while one is running;
            /// Endmarq or ResetsProgressBar enables it again.
            /// </summary>
            private void StartProc()
            { Formulario.Enabled = false; }
            private void SetBaseValueProgBar()
            { Formulario.progressBar.Value = 0; }
            private void SetFirstValueProgBar()
            { Formulario.progressBar.Value = 30; }
            private void SetSecondValueProgBar()
            { Formulario.progressBar.Value = 60; }
            private void SetTerceFirstValueProgBar()
            { Formulario.progressBar.Value = 90; }
            private void SetTermValueProgBar()
            { Formulario.progressBar.Value = 100; }
            private void SetClasValueProgBar()
            { Formulario.progressBar.Value = 0; }
            /// <summary>
            /// Despite its name, this only enables the form again and leaves progressBar.Value as
            /// it is.
            /// </summary>
            private void ResetsProgressBar()
            { Formulario.Enabled = true; }
        }
        //
        private Funciones_FPrimario steph;
 
        #region _Variables, Listas_

        /// <summary>
        /// The series listed in DistribucionesPro, in the same order, so
        /// DistribucionesPro.SelectedIndex indexes straight into this list; fillDistBRD rebuilds it
        /// whenever the station changes.
        /// </summary>
        private List<Serie> Listaa;
        /// <summary>
        /// The values that are fitted. They come either from a text file or from the selected entry
        /// of Listaa, and Extrapola also passes them to the dialog and uses their mean.
        /// </summary>
        private List<double> t;

        /// <summary>
        /// Null until the first fit finishes. Ordena and optimizafcal test for null; the other
        /// users rely on their try/catch blocks, so a click before any fit shows an error box
        /// instead of a result.
        /// </summary>
        private AplicaDistribucionF Distribuciones;
        /// <summary>
        /// Return periods handed to Extrapola and to the Config dialog. Both call ToArray or ToList
        /// on it, so while it is null those calls land in their catch blocks.
        /// </summary>
        public List<double>  Trs;
        //Presicion ingresado por el usuario
        public int Decimales = 4;
        /// <summary>
        /// The probability level passed to the fit. The track bar sets it as Value/100, so it
        /// ranges from 0.50 to 0.99, and EjecutaProcesos overwrites it with the value the fit
        /// returns.
        /// </summary>
        private double p = 0.8;
        /// <summary>
        /// One show flag per distribution slot. Principal_Load fills it with AppF.Length true
        /// values, and the chart methods read it by position.
        /// </summary>
        public List<bool> GrafSeries = new List<bool>();

        /// <summary>
        /// Sizes AppF, and through it GrafSeries; it is also passed to the Config dialog as appn.
        /// </summary>
        private const int MaxDis = 29;

        /// <summary>
        /// When true, Chart2 draws every fitted distribution; when false, it draws only the row
        /// selected in TabResumen. BGrafico sets this to the inverse of its checked state.
        /// </summary>
        private bool Grafreal = true;
        /// <summary>
        /// When true, FillSeries makes the Y axis logarithmic, and also the X axis in the
        /// return-period layouts, and it switches to the decade-based Y-range rules.
        /// </summary>
        private bool Logarit = false;

        /// <summary>
        /// Selects which distributions are fitted. CalculaFrecuencias refuses to run when no entry
        /// is true, and Configura_Click can replace the whole array.
        /// </summary>
        public bool[] AppF = new bool[MaxDis];
        /// <summary>
        /// The ranking criterion for Distribuciones.Ordena. Its skill default matches Xss being the
        /// item the designer checks.
        /// </summary>
        private Brisato.CriterioBAj crt = Brisato.CriterioBAj.skill;

        /// <summary>
        /// False plots against the return periods Trs; true plots against 1 − ProbReal on a fixed 0
        /// to 1 X axis. The Logson button sets it.
        /// </summary>
        private bool Orden = false;
        

        /// <summary>
        /// Holds the thread running steph.Waith; a new thread is made for each task.
        /// </summary>
        private Thread T1;

        /// <summary>
        /// Must be set by whoever creates the form, because Principal_Load reads EstacionesT[0] and
        /// fills the station combo from it.
        /// </summary>
        public Estaciones estacionnes;

        private Parametro parametro;
        private Temporalidad temporalidad;
        private Tipo tipo;

        /// <summary>
        /// The fitting thread started by PreprocesaBRD; IniciaCorrelate checks its state.
        /// </summary>
        private Thread Hilo;

        /// <summary>
        /// Passed unchanged as the last two arguments of the AplicaDistribucionF constructor in
        /// CalculaFrecuencias.
        /// </summary>
        public double preicisonf1p=0.0003, presicionf2p=0.000000400;
        /// <summary>
        /// Passed to the AplicaDistribucionF constructor just before the two tolerance values.
        /// </summary>
        public int tproces = 4;
        #endregion

        #region _FuncionesManejoGrafico_

        /// <summary>
        /// The track bar range is 50 to 99, so p ranges from 0.50 to 0.99. For example, position 80
        /// shows "80" and sets p to 0.8. Nothing is refitted or redrawn until the next fit.
        /// </summary>
        private void Tspeash_Scroll(object sender, EventArgs e)
        {
            TSmessage.Text = Tspeash.Value.ToString();
            p = (double)Tspeash.Value / 100;
        }

        /// <summary>
        /// Loads a series from a text file that holds one number per line, checks that it has at
        /// least six values, and then starts the fit with those values instead of a list entry. Any
        /// read or parse error ends in the single catch message.
        /// </summary>
        private void BaserDatos_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenDialog = new OpenFileDialog();
            OpenDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            OpenDialog.RestoreDirectory = true;

            if (OpenDialog.ShowDialog() != DialogResult.OK) return;
            
            try
            {
                // t is replaced before reading starts, so a read that fails partway leaves t
                // holding only the lines read up to that point.
                t = new List<double>();

                System.IO.StreamReader reader = new System.IO.StreamReader(OpenDialog.FileName);
                string line = reader.ReadLine();
                while (line != null)
                {
                    t.Add(Convert.ToDouble(line));
                    line = reader.ReadLine();
                }
                if (t.Count < 6)
                {
                    MessageBox.Show("Error. Esta serie de tiempo \ndebe tener al menos seis datos.");
                    return;
                }

                // Passing true stops PreprocesaBRD from overwriting t with the series selected in
                // DistribucionesPro.
                PreprocesaBRD(true);

                Correl.Enabled = true;
                Guardar.Enabled = true;
                reader.Close();
                this.Text = "Distribuciones de Frecuencia, Archivo: "+ OpenDialog.FileName;
            }
            catch
            {
                MessageBox.Show("Error al abrir el archivo !");
            }
        }

        /// <summary>
        /// Starts a fit. Unless desdeArchivo is true, it first copies the selected series' Datos
        /// into t; with no selection the index is −1, the list access throws, and the catch shows
        /// its message. The progress worker and the fitting worker then start on separate threads.
        /// </summary>
        private void PreprocesaBRD(bool desdeArchivo = false)
        {
            try
            {
                if (!desdeArchivo) t = Listaa[DistribucionesPro.SelectedIndex].Datos.ToList();
                if (t.Count > 15)
                {
                    // The flag is raised before T1 starts, so Waith finds it already set when it
                    // begins.
                    this.steph.CorreProgess = true;

                    this.T1 = new Thread(this.steph.Waith);
                    this.T1.Start();

                    // The fit runs off the UI thread; CalculaFrecuencias brings the result back
                    // through Invoke(EjecutaProcesos).
                    Hilo = new Thread(CalculaFrecuencias);
                    Hilo.Start();
                }
                else
                {
                    MessageBox.Show("Error. Esta serie de tiempo \ndebe tener al menos seis datos.");
                }

            }
            catch
            {
                MessageBox.Show("Error al abrir el archivo !");
            }
        }

        /// <summary>
        /// Runs on the UI thread after a fit or an optimisation. It clears the progress flag first,
        /// so the flag is down even if a later step throws. It then binds the summary, draws
        /// Chart2, binds the statistics, copies the fitted p back into the track bar, and selects
        /// the first result.
        /// </summary>
        private void EjecutaProcesos()
        {
            try
            {
                steph.CorreProgess = false;
                TabResumen.DataSource = Distribuciones.Resumen;

                FillSeries();

                TabParametros.DataSource = Distribuciones.SerieT.Estadisticos;

                // The fit may change p, so the track bar and its text box are updated to match;
                // for example, 0.8 gives 80. A value outside 50 to 99 makes Tspeash.Value throw,
                // and the catch shows its message.
                p = Distribuciones.SerieT.p;
                TSmessage.Text = ((int)(p * 100)).ToString();
                Tspeash.Value = (int)(p * 100);

                // Selecting row 0 raises TabResumen_SelectionChanged, which binds that
                // distribution's parameters and frequency table; with no rows, Rows[0] throws into
                // the catch.
                TabResumen.Rows[0].Selected = true;
            }
            catch
            {
                MessageBox.Show("Error En Programa 02 !");
            }
        }

        /// <summary>
        /// Redraws Chart2 in one of four layouts chosen by Grafreal (all distributions or only the
        /// selected one) and Orden (return period or 1 − probability on X). It then sets the Y
        /// range from the min and max collected in yd and yu. A fitted point is added only when its
        /// Calculado value is above zero, and every value is rounded to Decimales.
        /// </summary>
        private void FillSeries()
        {
            int k = 0;
            // yd and yu collect the min and max of each plotted distribution's Calculado list; the
            // last block turns them into the Y-axis bounds.
            List<double> yu = new List<double>();
            List<double> yd = new List<double>();
            try
            {
                if (Distribuciones.SerieT.Datos.Count > 0)
                {

                    if (Grafreal)
                    {
                        if (!Orden)
                        {
                            // The "Datos" series is added after one series per distribution, so
                            // when every distribution got a series its index equals c.
                            int c = Distribuciones.FDistribuciones.Count;

                            Chart2.Series.Clear();
                            Chart2.ChartAreas[0].AxisX.Title = "Período de Retorno (Años)"; ;
                            Chart2.ChartAreas[0].AxisY.Title = "Período de Retorno Real (Años)";
                            Chart2.Legends[0].IsTextAutoFit = true;
                            Chart2.Legends[0].LegendItemOrder = System.Windows.Forms.DataVisualization.Charting.LegendItemOrder.Auto;

                            foreach (var d in Distribuciones.FDistribuciones)
                            {
                                if (GrafSeries[0])
                                {
                                    // The series name comes from AplicaDistribucionF.GetNameDi, so
                                    // the legend shows that name rather than the enum text.
                                    Chart2.Series.Add(AplicaDistribucionF.GetNameDi(d.Tipo).ToString());
                                    Chart2.Series[Chart2.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                                }
                            }                                                                        

                                // The observed data go in as red points, so they stand out from
                                // the spline curves.
                                Chart2.Series.Add("Datos");
                                Chart2.Series[Chart2.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                                Chart2.Series[Chart2.Series.Count - 1].Color = System.Drawing.Color.Red;
                                foreach (var ho in Distribuciones.SerieT.Datos)
                                {
                                    // Every series uses FDistribuciones[0].Trs[k] as X, so all
                                    // curves share the same return-period position for observation
                                    // k.
                                    Chart2.Series[c].Points.AddXY(Math.Round(Distribuciones.FDistribuciones[0].Trs[k], Decimales),ho); //Serie Original

                                    for (int o = 0; o<Distribuciones.FDistribuciones.Count; o++)
                                    {
                                        // These run again for each observation k, but adding the
                                        // same values again leaves Min and Max unchanged.
                                        yd.Add(Distribuciones.FDistribuciones[o].Calculado.Min());
                                        yu.Add(Distribuciones.FDistribuciones[o].Calculado.Max());
                            
                                    if (GrafSeries[o])
                                            {
                                    if(Distribuciones.FDistribuciones[o].Calculado[k]>0)Chart2.Series[o].Points.AddXY(Math.Round(Distribuciones.FDistribuciones[0].Trs[k], Decimales),Math.Round( Distribuciones.FDistribuciones[o].Calculado[k], Decimales));
                                            }
                                    }
                                    k++;
                                }

                                // X runs from the truncated smallest return period to the largest
                                // plus one, rounded; for example, Trs from 1.05 to 51.0 gives an
                                // axis from 1 to 52.
                                Chart2.ChartAreas[0].AxisX.Minimum = Math.Truncate(Distribuciones.FDistribuciones[0].Trs.Min());
                                Chart2.ChartAreas[0].AxisX.IsLogarithmic = false;
                                Chart2.ChartAreas[0].AxisX.Maximum = Math.Round(Distribuciones.FDistribuciones[0].Trs.Max()+1);
                                Chart2.ChartAreas[0].RecalculateAxesScale();

                                if (Logarit)
                                {
                                    Chart2.ChartAreas[0].AxisX.IsLogarithmic = true;
                                    Chart2.ChartAreas[0].AxisY.IsLogarithmic = true;
                                }
                                else
                                {
                                    Chart2.ChartAreas[0].AxisX.IsLogarithmic = false;
                                    Chart2.ChartAreas[0].AxisY.IsLogarithmic = false;
                                }
                        }
                        else
                        {
                            // ResetAutoValues clears the axis values computed for the previous
                            // layout before X is switched to the fixed 0 to 1 probability range.
                            Chart2.ResetAutoValues();
                            Chart2.Series.Clear();
                                Chart2.ChartAreas[0].AxisX.Title = "Tiempo (Años)"; ;
                                Chart2.ChartAreas[0].AxisY.Title = "Período de Retorno Real (Años)";
                                Chart2.Legends[0].IsTextAutoFit = true;
                                Chart2.Legends[0].LegendItemOrder = System.Windows.Forms.DataVisualization.Charting.LegendItemOrder.Auto;

                            foreach (var d in Distribuciones.FDistribuciones)
                            {
                                if (GrafSeries[0])
                                {
                                    Chart2.Series.Add(AplicaDistribucionF.GetNameDi(d.Tipo).ToString());
                                    Chart2.Series[Chart2.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                                }
                            }
                                Chart2.Series.Add("Datos");
                                Chart2.Series[Chart2.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                                Chart2.Series[Chart2.Series.Count - 1].Color = System.Drawing.Color.Red;
                            foreach (var ho in Distribuciones.SerieT.Datos)
                                {
                                    // X is 1 minus the rounded ProbReal of the first distribution;
                                    // for example, ProbReal 0.25 is plotted at X = 0.75.
                                    Chart2.Series[Chart2.Series.Count - 1].Points.AddXY(1 - Math.Round(Distribuciones.FDistribuciones[0].ProbReal[k], Decimales), ho); //Serie Original
                                   
                                    for (int o = 0; o < Distribuciones.FDistribuciones.Count; o++)
                                    {
                                        yd.Add(Distribuciones.FDistribuciones[o].Calculado.Min());
                                        yu.Add(Distribuciones.FDistribuciones[o].Calculado.Max());
                                    
                                    if (GrafSeries[o])
                                        {
                                            if(Distribuciones.FDistribuciones[o].Calculado[k]>0)Chart2.Series[o].Points.AddXY(1 - Math.Round(Distribuciones.FDistribuciones[0].ProbReal[k], Decimales), Math.Round(Distribuciones.FDistribuciones[o].Calculado[k], Decimales));
                                        }
                                    }
                                    k++;
                                }

                                // In the probability layouts X stays linear from 0 to 1 even when
                                // Logarit is set; only Y becomes logarithmic.
                                Chart2.ChartAreas[0].AxisX.Minimum = 0;
                                Chart2.ChartAreas[0].AxisX.IsLogarithmic = false;
                                Chart2.ChartAreas[0].AxisX.Maximum = 1;
                                Chart2.ChartAreas[0].RecalculateAxesScale();

                                if (Logarit)
                                {
                                    Chart2.ChartAreas[0].AxisY.IsLogarithmic = true;
                                }
                                else
                                {
                                    Chart2.ChartAreas[0].AxisY.IsLogarithmic = false;
                                }
                        }
                    }
                    else
                    {
                        // Single-distribution layout. If no row is selected, row 0 is selected
                        // first, so there is always a distribution to show. The TabResumen row
                        // index is used directly as the FDistribuciones index, so both must keep
                        // the same order; Ordena and EjecutaProcesos rebind Resumen from the same
                        // object after every reorder or fit.
                        if (!Orden)
                        {
                            if (TabResumen.SelectedRows.Count == 0)
                            {
                                TabResumen.Rows[0].Selected = true;
                            }
                            Distribucion d = Distribuciones.FDistribuciones[TabResumen.SelectedRows[0].Index];

                            Chart2.Series.Clear();

                            Chart2.Series.Add("Datos");
                                Chart2.ChartAreas[0].AxisX.Title = "Período de Retorno (Años)";
                                Chart2.ChartAreas[0].AxisY.Title = "Período de Retorno Real (Años)";

                                // Here "Datos" is series 0 and the fitted curve is series 1, the
                                // reverse of the all-distribution layout, which is why the inner
                                // loop writes to o + 1.
                                Chart2.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                                Chart2.Series[0].Color = System.Drawing.Color.Red;


                                Chart2.Legends[0].IsTextAutoFit = true;
                                Chart2.Legends[0].LegendItemOrder = System.Windows.Forms.DataVisualization.Charting.LegendItemOrder.Auto;

                            if (GrafSeries[0])
                                {
                                    Chart2.Series.Add(AplicaDistribucionF.GetNameDi(d.Tipo).ToString());
                                    Chart2.Series[Chart2.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                                    // Each redraw gives the single curve a fresh random colour
                                    // from getRandomColor.
                                    Chart2.Series[Chart2.Series.Count - 1].Color = getRandomColor();
                                }

                                foreach (var ho in Distribuciones.SerieT.Datos)
                                {
                                    Chart2.Series[0].Points.AddXY(Math.Round(d.Trs[k], Decimales), ho); //Serie Original

                                    // With only the data series and one curve, Count − 1 is 1, so
                                    // this loop runs once, with o = 0.
                                    for (int o = 0; o < Chart2.Series.Count - 1; o++)
                                    {
                                if((TabResumen.SelectedRows.Count>0)&& GrafSeries[o])
                                        {
                                    if(d.Calculado[k]>0)Chart2.Series[o + 1].Points.AddXY(Math.Round(d.Trs[k], Decimales),Math.Round( d.Calculado[k], Decimales));
                                        }
                                    }
                                    k++;
                                }

                                yd.Add(d.Calculado.Min());
                                yu.Add(d.Calculado.Max());

                                Chart2.Legends[0].TextWrapThreshold = 8;

                                // X bounds follow the same rule as in the all-distribution layout,
                                // but use the selected distribution's own Trs.
                                Chart2.ChartAreas[0].AxisX.Minimum = Math.Truncate(d.Trs.Min());
                                Chart2.ChartAreas[0].AxisX.IsLogarithmic = false;
                                Chart2.ChartAreas[0].AxisX.Maximum = Math.Round(d.Trs.Max()+1);
                                Chart2.ChartAreas[0].RecalculateAxesScale();
                                // The legend keeps a fixed size limit and wraps its text at 8
                                // characters, so long distribution names fit beside the narrow
                                // plot.
                                Chart2.Legends[0].MaximumAutoSize = 20;
                                Chart2.Legends[0].TextWrapThreshold = 8;

                                if (Logarit)
                                {
                                    Chart2.ChartAreas[0].AxisX.IsLogarithmic = true;
                                    Chart2.ChartAreas[0].AxisY.IsLogarithmic = true;
                                }
                                else
                                {
                                    Chart2.ChartAreas[0].AxisX.IsLogarithmic = false;
                                    Chart2.ChartAreas[0].AxisY.IsLogarithmic = false;
                                }
                        }
                        else
                        {
                            // Single distribution plotted against 1 − ProbReal, with the same
                            // selection fallback to row 0.
                            Chart2.Series.Clear();

                                Chart2.Series.Add("Datos");
                                Chart2.ChartAreas[0].AxisX.Title = "Tiempo (Años)";
                                Chart2.ChartAreas[0].AxisY.Title = "Período de Retorno Real (Años)";
                            
                                Chart2.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                                Chart2.Series[0].Color = System.Drawing.Color.Red;

                                if (TabResumen.SelectedRows.Count == 0)
                                {
                                    TabResumen.Rows[0].Selected = true;
                                }

                                Distribucion d = Distribuciones.FDistribuciones[TabResumen.SelectedRows[0].Index];

                                yd.Add(d.Calculado.Min());
                                yu.Add(d.Calculado.Max());


                                if (GrafSeries[0])
                                {
                                    // This layout labels the curve with the raw Tipo enum text
                                    // rather than the GetNameDi name used in the other layouts.
                                    Chart2.Series.Add(d.Tipo.ToString());
                                    Chart2.Series[Chart2.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                                    Chart2.Series[Chart2.Series.Count - 1].Color = getRandomColor();
                                }

                                foreach (var ho in Distribuciones.SerieT.Datos)
                                {
                                    Chart2.Series[0].Points.AddXY(1 - Math.Round(d.ProbReal[k], Decimales), ho); //Serie Original

                                    for (int o = 0; o < Chart2.Series.Count - 1; o++)
                                    {
                                        if ((TabResumen.SelectedRows.Count > 0) && GrafSeries[o])
                                        {
                                            if (d.Calculado[k] > 0) Chart2.Series[o + 1].Points.AddXY(1 - Math.Round(d.ProbReal[k], Decimales), Math.Round(d.Calculado[k], Decimales));
                                        }
                                    }
                                    k++;
                                }

                                Chart2.Legends[0].TextWrapThreshold = 8;

                                Chart2.ChartAreas[0].AxisX.Minimum = 0;
                                Chart2.ChartAreas[0].AxisX.IsLogarithmic = false;
                                Chart2.ChartAreas[0].AxisX.Maximum = 1;
                                Chart2.ChartAreas[0].RecalculateAxesScale();
                                Chart2.Legends[0].MaximumAutoSize = 17;
                                Chart2.Legends[0].TextWrapThreshold = 8;

                                if (Logarit)
                                {
                                    Chart2.ChartAreas[0].AxisY.IsLogarithmic = true;
                                }
                                else
                                {
                                    Chart2.ChartAreas[0].AxisY.IsLogarithmic = false;
                                }
                        }
                    }

                        // Logarithmic Y range. The rounding step is set by the size of the largest
                        // value. For example, a min of 3.2 and a max of 47 fall in the "≤ 100"
                        // band: TMins = ceil(0.032)·100 − 100 = 0 and TMaxs = ceil(0.47)·100 =
                        // 100. Above 1,000,000 no band applies and the raw min and max are kept.
                        if (Logarit)
                        {
                            var t = yd.Min();
                            var tu = yu.Max();

                            var TMins = t;
                            var TMaxs = tu;
                            double Brangp = (tu - t);

                            if (TMaxs <= 10)
                            {
                                TMins = Math.Ceiling(t / 1) * 1 - 1;
                                TMaxs = Math.Ceiling(tu / 1) * 1;
                            }
                            else if (TMaxs <= 100)
                            {
                                TMins = Math.Ceiling(t / 100) * 100 - 100;
                                TMaxs = Math.Ceiling(tu / 100) * 100;
                            }
                            else if (TMaxs <= 1000)
                            {
                                TMins = Math.Ceiling(t / 1000) * 1000 - 1000;
                                TMaxs = Math.Ceiling(tu / 1000) * 1000;
                            }
                            else if (TMaxs <= 10000)
                            {
                                TMins = Math.Ceiling(t / 10000) * 10000 - 10000;
                                TMaxs = Math.Ceiling(tu / 10000) * 10000;
                            }
                            else if (TMaxs <= 100000)
                            {
                                TMins = Math.Ceiling(t / 100000) * 100000 - 100000;
                                TMaxs = Math.Ceiling(tu / 100000) * 100000;
                            }
                            else if (TMaxs <= 1000000)
                            {
                                TMins = Math.Ceiling(t / 1000000) * 1000000 - 1000000;
                                TMaxs = Math.Ceiling(tu / 1000000) * 1000000;
                            }

                            // A log axis cannot start at or below zero, so for non-negative data a
                            // lower bound of 0 or less becomes NaN, which leaves the chart to pick
                            // the axis minimum itself. In the 3.2 to 47 example, TMins 0 becomes
                            // NaN.
                            if (t >= 0)
                            {
                                if (TMins <= 0)
                                {
                                    TMins = double.NaN;
                                }
                            }

                            // When the data span more than 1, the bounds are cut to whole numbers
                            // and labels are truncated; narrower spans keep fractional bounds so
                            // the axis still has room.
                            if (Brangp > 1)
                            {
                                TMins = Math.Truncate(TMins);
                                TMaxs = Math.Truncate(TMaxs);
                                Chart2.ChartAreas[0].AxisY.LabelStyle.TruncatedLabels = true;
                            }
                            else
                            {
                                Chart2.ChartAreas[0].AxisY.LabelStyle.TruncatedLabels = false;
                            }

                            Chart2.ChartAreas[0].AxisY.Minimum = TMins;
                            Chart2.ChartAreas[0].AxisY.Maximum = TMaxs;
                            Chart2.ChartAreas[0].AxisY.MinorGrid.Enabled = false;
                            // In return-period layouts the X axis runs from 1 to the next power of
                            // ten at or above the number of observations; for example, 35 values
                            // give a maximum of 100.
                            if (!Orden)
                            {
                                Chart2.ChartAreas[0].AxisX.Minimum = 1;
                                if (Distribuciones.SerieT.Datos.Count <= 10)
                                {
                                    Chart2.ChartAreas[0].AxisX.Maximum = 10;
                                }else if (Distribuciones.SerieT.Datos.Count <= 100)
                                {
                                    Chart2.ChartAreas[0].AxisX.Maximum = 100;
                                }
                                else if (Distribuciones.SerieT.Datos.Count <= 1000)
                                {
                                    Chart2.ChartAreas[0].AxisX.Maximum = 1000;
                                }
                                else if (Distribuciones.SerieT.Datos.Count <= 10000)
                                {
                                    Chart2.ChartAreas[0].AxisX.Maximum = 10000;
                                }
                                else if (Distribuciones.SerieT.Datos.Count <= 100000)
                                {
                                    Chart2.ChartAreas[0].AxisX.Maximum = 100000;
                                }
                                else if (Distribuciones.SerieT.Datos.Count <= 1000000)
                                {
                                    Chart2.ChartAreas[0].AxisX.Maximum = 1000000;
                                }
                            }
                        }
                        else
                        {
                            // Linear Y range. The rounding step depends on the span tu − t. For
                            // example, values from 12.3 to 87.6 span 75.3, which is in the "≤ 100"
                            // band with step 10: TMins = ceil(1.23)·10 − 10 = 10 and TMaxs =
                            // ceil(8.76)·10 = 90. Spans over 10,000 keep the raw values.
                            var t = yd.Min();
                            var tu = yu.Max();

                            var TMins = t;
                            var TMaxs = tu;

                            double Brangp = tu - t;

                            if (Brangp <= 10)
                            {
                                TMins = Math.Ceiling(t / 1) * 1 - 1;
                                TMaxs = Math.Ceiling(tu / 1) * 1;
                            }
                            else if (Brangp <= 25)
                            {
                                TMins = Math.Ceiling(t / 5) * 5 - 5;
                                TMaxs = Math.Ceiling(tu / 5) * 5;
                            }
                            else if (Brangp <= 100)
                            {
                                TMins = Math.Ceiling(t / 10) * 10 - 10;
                                TMaxs = Math.Ceiling(tu / 10) * 10;
                            }
                            else if (Brangp <= 150)
                            {
                                TMins = Math.Ceiling(t / 25) * 25 - 25;
                                TMaxs = Math.Ceiling(tu / 25) * 25;
                            }
                            else if (Brangp <= 250)
                            {
                                TMins = Math.Ceiling(t / 50) * 50 - 50;
                                TMaxs = Math.Ceiling(tu / 50) * 50;
                            }
                            else if (Brangp <= 500)
                            {
                                TMins = Math.Ceiling(t / 100) * 100 - 100;
                                TMaxs = Math.Ceiling(tu / 100) * 100;
                            }
                            else if (Brangp <= 1000)
                            {
                                TMins = Math.Ceiling(t / 200) * 200 - 200;
                                TMaxs = Math.Ceiling(tu / 200) * 200;
                            }
                            else if (Brangp <= 10000)
                            {
                                TMins = Math.Ceiling(t / 1000) * 1000 - 1000;
                                TMaxs = Math.Ceiling(tu / 1000) * 1000;
                            }

                            // For non-negative data the padded lower bound is clamped to zero. For
                            // example, t = 0 in the ≤ 10 band gives ceil(0) − 1 = −1, which
                            // becomes 0.
                            if (t >= 0)
                            {
                                if (TMins < 0)
                                {
                                    TMins = 0;
                                }
                            }

                            if (Brangp > 1)
                            {
                                TMins = Math.Truncate(TMins);
                                TMaxs = Math.Truncate(TMaxs);
                                Chart2.ChartAreas[0].AxisY.LabelStyle.TruncatedLabels = true;
                            }
                            else
                            {
                                Chart2.ChartAreas[0].AxisY.LabelStyle.TruncatedLabels = false;
                            }

                            Chart2.ChartAreas[0].AxisY.Minimum = TMins;
                            Chart2.ChartAreas[0].AxisY.Maximum = TMaxs;
                        }

                }
            }
            catch
            {
                MessageBox.Show("Error al crear Series !");
            }
        }

        /// <summary>
        /// Builds a colour from a Random seeded with the first seven decimal digits in a new GUID's
        /// text. Each call gets its own seed, so calls made in quick succession still give
        /// different colours. Seven digits stay at or below 9,999,999, which fits in an int, and
        /// Next(0, 255) excludes 255, so each channel ranges from 0 to 254.
        /// </summary>
        private Color getRandomColor()
        {
            Guid guid = Guid.NewGuid();

            string macAddress = new string(guid.ToString().Where(char.IsDigit).ToArray());

            var seed = int.Parse(macAddress.Substring(0, 7));



            Random rand = new Random(seed);



            Color randomColor = Color.FromArgb(rand.Next(0, 255), rand.Next(0, 255), rand.Next(0, 255));

            return randomColor;
        }

        /// <summary>
        /// Shows the parameter table and the frequency table of the distribution selected in
        /// TabResumen. The chart is redrawn only in single-distribution mode, because the
        /// all-distribution layout does not depend on the selection. With no selected row the
        /// handler does nothing.
        /// </summary>
        private void TabResumen_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (TabResumen.SelectedRows.Count > 0)
                {
                    TabAppParametros.DataSource = Distribuciones.FDistribuciones[TabResumen.SelectedRows[0].Index].Parametros;
                    TabAppParametros.Refresh();

                    TabPer.DataSource = Distribuciones.FDistribuciones[TabResumen.SelectedRows[0].Index].Tabla;
                    TabPer.Refresh();
                    if (Grafreal == false)
                    {
                        FillSeries();
                    }
                }
            }
            catch
            {
                MessageBox.Show("Error Al cargar los datos !");
            }
        }

        /// <summary>
        /// The "Aplica" button refits the series selected in DistribucionesPro; it does not pass
        /// desdeArchivo, so data loaded from a file are replaced by the list selection.
        /// </summary>
        private void BCorrelate_Click(object sender, EventArgs e)
        {
            try
            {
                PreprocesaBRD();
            }
            catch
            {
                MessageBox.Show("Error durante la ejecucion de las Funciones !");
            }
        }

        #endregion

        #region _FuncionesCore_
        /// <summary>
        /// Runs on Hilo. It counts the enabled entries of AppF and, if any are enabled, builds
        /// AplicaDistribucionF, which does the fitting work on this thread. It then hands the
        /// result to the UI thread with a synchronous Invoke. With no entry enabled it shows a
        /// message and lowers the progress flag itself, because EjecutaProcesos will not run.
        /// </summary>
        private void CalculaFrecuencias()
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            int Napp = AppF.Where(d => d == true).Count();
            if (Napp > 0)
            {
            // All inputs are read at construction time, so changing p, Decimales or AppF
            // afterwards needs a new fit to take effect.
            Distribuciones = new Brisato.AplicaDistribucionF(t.ToArray(), Decimales,  p, (Brisato.CriterioBAj) crt, AppF, tproces, preicisonf1p,  presicionf2p);
                Invoke(new MethodInvoker(EjecutaProcesos));
            }
            else
            {
                MessageBox.Show("Es necesario seleccionar al menos una opción de 'Aplicar'");
                this.steph.CorreProgess = false;
            }
            sw.Stop();
        }

        /// <summary>
        /// Puts the summary table on the clipboard as tab-separated text. cargaexcel calls it
        /// through Invoke because the clipboard must be used from the UI thread's single-threaded
        /// apartment, not from a worker thread.
        /// </summary>
        private void fNuevo()
        {
            CopyDataToClipboard(Distribuciones.Resumen);
        }

        #endregion

        public Principal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The "Guardar" button leads to Extrapola. It needs a fitted summary and a selected row,
        /// and each missing step gets its own message.
        /// </summary>
        private void Asistente_Click(object sender, EventArgs e)
        {
            if (TabResumen.RowCount > 0)
            {
                if (TabResumen.SelectedRows.Count > 0)
                {
                    Extrapola();
                }
                else
                {
                    MessageBox.Show("Seleccione una distribución del listado !");
                }
            }
            else
            {
                MessageBox.Show("Es necesario aplicar las distribuciones primero !");
            }
        }

        /// <summary>
        /// Opens the extrapol dialog with the data, the precision and Distribuciones.Extrapola's
        /// table for the selected row. On OK it builds a new Serie from the dialog's names, Trs and
        /// dat, tagged QMED, Extrapolada and Anual, with NMediaPre set to the mean of t. It then
        /// adds the Serie to the current station. Because fillDistBRD keeps only Diaria series, the
        /// new series does not appear in DistribucionesPro.
        /// </summary>
        private void Extrapola()
        {
            try
            {
                extrapol ventana = new extrapol();
                ventana.DtaO = t;
                ventana.decimales = Decimales;
                ventana.TabResumen.Presicion = Decimales;
                ventana.TabResumen.DataSource = Distribuciones.Extrapola(Trs.ToArray(), TabResumen.SelectedRows[0].Index);
                ventana.textBox1.Text = estacion.Name;
                ventana.ShowDialog();

                if (ventana.DialogResult == DialogResult.OK)
                {
                    Serie nueva = new Serie(ventana.names, estacion, ventana.Trs.ToArray(), ventana.dat.ToArray(), Parametro.QMED, Tipo.Extrapolada, Temporalidad.Anual);
                    nueva.NMediaPre = t.Average();
                    estacion.Series.Add(nueva);
                }
            }
            catch
            {
                MessageBox.Show("Error al extrapolar la distribución !");
            }
        }

        /// <summary>
        /// Creates steph before anything else, because every later task uses it, and fills
        /// GrafSeries with AppF.Length true values. It then fills the station combo and selects
        /// index 0, which raises estaciones_SelectedIndexChanged and fills the series list. If
        /// estacionnes is null or has no stations, the catch sets DialogResult, which closes the
        /// form when it was opened with ShowDialog.
        /// </summary>
        private void Principal_Load(object sender, EventArgs e)
        {
            this.steph = new Funciones_FPrimario(this);
            TabResumen.AllowUserToOrderColumns = false;
            int i = 0;

            for (i = 0; i < AppF.Length; i++)
            {
                GrafSeries.Add(true);
            }
            try
            {
                foreach (var d in this.estacionnes.EstacionesT)
                {
                    estaciones.Items.Add(d.Codigo);
                }
                estacion = estacionnes.EstacionesT[0];
                this.cambiasel = true;
                // Setting SelectedIndex raises estaciones_SelectedIndexChanged, which sets
                // estacion again and runs fillDistBRD.
                estaciones.SelectedIndex = 0;
                // The designer gives every grid a Presicion of 12; these lines replace it with
                // Decimales.
                dtcopy.Presicion = this.Decimales;
                TabPer.Presicion = this.Decimales;
                TabParametros.Presicion = this.Decimales;
                TabAppParametros.Presicion = this.Decimales;
                dtcopy.Presicion = this.Decimales;
                TabResumen.Presicion = this.Decimales;
            }
            catch
            {
                MessageBox.Show("Error al abrir los Sistemas, se cerrará la aplicación.");
                this.DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// The station whose series are listed; Extrapola adds new series to it.
        /// </summary>
        Estacion estacion;
        bool cambiasel = false;

        /// <summary>
        /// Trs is passed to the Config dialog as a copy through ToList, while AppF is passed as the
        /// same array. Only on OK are Trs, Decimales and AppF replaced with the dialog's values.
        /// </summary>
        private void Configura_Click(object sender, EventArgs e)
        {
            try
            {
                Config n = new Config();
                n.Trs = Trs.ToList();
                n.Decimales = Decimales;
                n.appn = MaxDis;
                n.App = AppF;
                n.ShowDialog();

                if (n.DialogResult == DialogResult.OK)
                {
                    Trs = n.Trs;
                    Decimales = n.Decimales;
                    AppF = n.App;
                }
            }
            catch
            {
                MessageBox.Show("Error al Cambiar la Configuración !");
            }
        }

        /// <summary>
        /// The ranking items act like radio buttons: each handler checks its own item, unchecks the
        /// other six, sets crt and reorders. This one is wired to Xss ("Skill") and selects the
        /// skill criterion.
        /// </summary>
        private void CBÓrden_Click(object sender, EventArgs e)
        {
            Xss.Checked = true;
            LxTDias.Checked = false;
            CBProb.Checked = false;
            LogPearsonIII.Checked = false;
            LxTRs.Checked = false;
            FWeibull.Checked = false;
            FPearsonIII.Checked = false;
            crt = Brisato.CriterioBAj.skill;
            Ordena();
        }

        /// <summary>
        /// Does nothing before the first fit. Otherwise it reorders the results by crt, rebinds the
        /// summary (which freezes its first column again through DataSourceChanged), redraws Chart2
        /// and rebinds the statistics grid.
        /// </summary>
        private void Ordena()
        {
            try
            {
                if (Distribuciones!=null)
                {
                    Distribuciones.Ordena(crt);
                    TabResumen.DataSource = Distribuciones.Resumen;

                    FillSeries();
                    TabParametros.DataSource = Distribuciones.SerieT.Estadisticos;
                }
            }
            catch
            {
                MessageBox.Show("Error al ordenar el Listado de Resultados !");
            }
        }

        /// <summary>
        /// Wired to the "Fit P(x)" item; ranks by MaxRealProbDistribu.
        /// </summary>
        private void CBProb_Click(object sender, EventArgs e)
        {
            Xss.Checked = false;
            LxTDias.Checked = false;
            CBProb.Checked = true;
            LogPearsonIII.Checked = false;
            LxTRs.Checked = false;
            FWeibull.Checked = false;
            FPearsonIII.Checked = false;
            crt = Brisato.CriterioBAj.MaxRealProbDistribu;
            Ordena();
        }

        /// <summary>
        /// Wired to the "Fit P(t),P(x)" item, the LxTDias field; ranks by MaxRealProbtime.
        /// </summary>
        private void CBDis_Click(object sender, EventArgs e)
        {
            Xss.Checked = false;
            LxTDias.Checked = true;
            CBProb.Checked = false;
            LogPearsonIII.Checked = false;
            LxTRs.Checked = false;
            FWeibull.Checked = false;
            FPearsonIII.Checked = false;
            crt = Brisato.CriterioBAj.MaxRealProbtime;
            Ordena();
        }

        /// <summary>
        /// Runs after every rebind of TabResumen and keeps the first column in view while the wide
        /// summary scrolls sideways.
        /// </summary>
        private void TabResumen_DataSourceChanged(object sender, EventArgs e)
        {
            TabResumen.Columns[0].Frozen = true;
        }

        /// <summary>
        /// Wired to the item shown as "Pearson III" (the LogPearsonIII field); ranks by the
        /// LogPearsonIII criterion.
        /// </summary>
        private void cBGumbel_Click(object sender, EventArgs e)
        {
            Xss.Checked = false;
            LxTDias.Checked = false;
            CBProb.Checked = false;
            LogPearsonIII.Checked = true;
            LxTRs.Checked = false;
            FWeibull.Checked = false;
            FPearsonIII.Checked = false;
            crt = Brisato.CriterioBAj.LogPearsonIII;
            Ordena();
        }

        /// <summary>
        /// Wired to the "F(Weibull)" item, which the designer hides, so users cannot reach this
        /// ranking from the menu.
        /// </summary>
        private void CBNorm_Click(object sender, EventArgs e)
        {

            Xss.Checked = false;
            LxTDias.Checked = false;
            CBProb.Checked = false;
            LogPearsonIII.Checked = false;
            LxTRs.Checked = false;
            FWeibull.Checked = true;
            FPearsonIII.Checked = false;
            crt = Brisato.CriterioBAj.FWeibull;
            Ordena();
        }

        /// <summary>
        /// Wired to the "Fit P(t)" item; ranks by MaxRealProbtimeDistribu.
        /// </summary>
        private void LxTRs_Click(object sender, EventArgs e)
        {
            Xss.Checked = false;
            LxTDias.Checked = false;
            CBProb.Checked = false;
            LogPearsonIII.Checked = false;
            LxTRs.Checked = true;
            FWeibull.Checked = false;
            FPearsonIII.Checked = false;
            crt = Brisato.CriterioBAj.MaxRealProbtimeDistribu;
            Ordena();
        }

        /// <summary>
        /// Hooked to CheckStateChanged, so it also runs when the check state changes from code.
        /// When checked, only the selected distribution is drawn. The chart is redrawn at once;
        /// before any fit, FillSeries shows its error box.
        /// </summary>
        private void BGrafico_Click(object sender, EventArgs e)
        {
            if (((ToolStripButton)sender).Checked)
            {
                Grafreal = false;
            }
            else
            {
                Grafreal = true;
            }
            FillSeries();
        }

        /// <summary>
        /// When checked, the X axis changes from return period to 1 − ProbReal.
        /// </summary>
        private void Logson_Click(object sender, EventArgs e)
        {
            if (((ToolStripButton)sender).Checked)
            {
                Orden = true;
            }
            else
            {
                Orden = false;
            }
            FillSeries();
        }

        /// <summary>
        /// When checked, logarithmic axes and the decade-based Y bounds are used on the next
        /// redraw, which runs at once.
        /// </summary>
        private void LogScale_Click(object sender, EventArgs e)
        {
            if (((ToolStripButton)sender).Checked)
            {
                Logarit = true;
            }
            else
            {
                Logarit = false;
            }
            FillSeries();
        }

        #region _Event_Publish_
        /// <summary>
        /// Wired to BCPlus2. It renders Chart2 at its current size into a bitmap and puts that
        /// bitmap on the clipboard as an image, after clearing whatever was there.
        /// </summary>
        private void BCParametros_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.Clear();
                Bitmap cImage = new Bitmap(
                                           Chart2.Width,
                                           Chart2.Height);

                Chart2.DrawToBitmap(cImage,
                    new Rectangle(0, 0,
                    Chart2.Width,
                    Chart2.Height));
                Clipboard.SetData(DataFormats.Bitmap, cImage);
            }
            catch
            {
                MessageBox.Show("Error al copiar el gráfico !");
            }
        }
        #endregion

        /// <summary>
        /// Sets Cancel for any caller waiting on ShowDialog, then ends the whole application rather
        /// than just this form.
        /// </summary>
        private void Salir_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Application.Exit();
        }

        private void TSmessage_TextChanged(object sender, EventArgs e)
        {
            
        }

        #region _MenuConfig_
        /// <summary>
        /// Reached through the "Partición" button. It asks for a lower and upper percentage, and
        /// OptimizaDosP runs on a worker thread while the progress worker runs. On success it
        /// reorders and rebinds through Invoke on the UI thread. condf runs on both paths, so the
        /// progress flag is always lowered.
        /// </summary>
        private void optimizafcal()
        {
            if (Distribuciones != null)
            {
                optimizaf a = new optimizaf();
                a.ShowDialog();
                if (a.DialogResult == DialogResult.OK)
                {
                    double pmin, pmax;
                    // NumericUpDown.Value is decimal, so the division is done in decimal before
                    // the cast; for example, 75 becomes 0.75.
                    pmin = (double)(a.numericUpDown1.Value / 100);
                    pmax = (double)(a.numericUpDown2.Value / 100);

                    this.steph.CorreProgess = true;

                    this.T1 = new Thread(this.steph.Waith);
                    this.T1.Start();

                    Thread Hilo1 = new Thread(() =>
                    {
                        bool bak = Distribuciones.OptimizaDosP(pmin, pmax, true);
                        if (!bak)
                        {
                            MessageBox.Show("Ha Ocurrido Un Error Al Optimizar !");
                        }
                        else
                        {
                            MessageBox.Show("Proceso Exitoso!");
                            // Ordena runs first so crt is applied to the new results;
                            // EjecutaProcesos then rebinds everything and selects the first row.
                            this.Invoke(new MethodInvoker(Ordena));
                            this.Invoke(new MethodInvoker(EjecutaProcesos));
                        }

                        this.Invoke(new MethodInvoker(condf));
                
                    });
                    Hilo1.Start();
                }
            }
            else
            {
                MessageBox.Show("Es necesario aplicar las distribuciones primero !");
            }
        }

        /// <summary>
        /// Wraps the flag reset in an argument-less method so the worker thread can pass it to
        /// Invoke.
        /// </summary>
        private void condf()
        {
            this.steph.CorreProgess = false;
        }

        private void intro_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The PDF is opened by name relative to the working directory; any failure to start it,
        /// including a missing file, shows the same message.
        /// </summary>
        private void Help_Click(object sender, EventArgs e)
        {
            try 
            {
                System.Diagnostics.Process.Start("Teoria_Estadística_ELA.pdf");
            }
            catch
            {
                MessageBox.Show( "Help File Is Missing !");
            }

        }

        private void ayudafdd1_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("Ax+b User Manual.pdf");
            }
            catch
            {
                MessageBox.Show( "Help File Is Missing !");
            }
        }
        #endregion

        /// <summary>
        /// Wired to the "F(Pearson III)" item, not to the LxTDias item; ranks by FPearsonIIi.
        /// </summary>
        private void LxTDias_Click(object sender, EventArgs e)
        {
            Xss.Checked = false;
            LxTDias.Checked = false;
            CBProb.Checked = false;
            LogPearsonIII.Checked = false;
            LxTRs.Checked = false;
            FWeibull.Checked = false;
            FPearsonIII.Checked = true;
            crt = Brisato.CriterioBAj.FPearsonIIi;
            Ordena();
        }

        private void Ejemplos_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("Ayuda.pdf");
            }
            catch
            {
                MessageBox.Show("Help File Is Missing !");
            }
        }

        /// <summary>
        /// Same action as the "Aplica" button: refits the selected list entry.
        /// </summary>
        private void Aplica_Click(object sender, EventArgs e)
        {
            PreprocesaBRD();
        }

        /// <summary>
        /// The combo was filled in EstacionesT order, so its index selects the matching station
        /// directly.
        /// </summary>
        private void estaciones_SelectedIndexChanged(object sender, EventArgs e)
        {
            estacion = estacionnes.EstacionesT[estaciones.SelectedIndex];
            fillDistBRD();
        }

        /// <summary>
        /// Lists only the station's series whose parameter is QMED, whose type is Diaria and whose
        /// temporality is Anual, in their stored order. Selecting item 0 gives PreprocesaBRD a
        /// valid index; when nothing matches, the list stays empty and SelectedIndex stays −1.
        /// </summary>
        private void fillDistBRD()
        {
            Listaa = new List<Serie>();
            var estadis = estacionnes.EstacionesT[estaciones.SelectedIndex];
            var ffg1= estadis.Series.Where(d => d.parametro == Parametro.QMED).Where(d => d.TipoS == Tipo.Diaria).Where(d => d.temporalidad == Temporalidad.Anual);
            var lfg1 = ffg1.ToList();
            Listaa = Listaa.Concat(lfg1).ToList();
            
            DistribucionesPro.Items.Clear();
            foreach (var d in Listaa)
            {
                DistribucionesPro.Items.Add(d.Name);
            }
            if (DistribucionesPro.Items.Count > 0)
            {
                DistribucionesPro.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Wired to the "Partición" button; it starts the optimisation dialog.
        /// </summary>
        private void FAcercaDe_Click(object sender, EventArgs e)
        {
            optimizafcal();
        }

        /// <summary>
        /// Draws into Chart1 instead of Chart2. An indice of 0 draws every distribution, and an
        /// indice n ≥ 1 draws FDistribuciones[n − 1]; for example, 3 draws the third entry. The
        /// layout rules match FillSeries, but "Datos" is always series 0 and the curves start at 1.
        /// </summary>
        private void FillMiniatura(int indice)
        {
            int k = 0;
            try
            {
                if (Distribuciones.SerieT.Datos.Count > 0)
                {
                    if (indice == 0)
                    {
                        if (!Orden)
                        {
                            Chart1.Series.Clear();
                            Chart1.Series.Add("Datos");
                            Chart1.Titles[1].Text = "Período de Retorno (Años)";
                            Chart1.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                            Chart1.Series[0].Color = System.Drawing.Color.Red;

                            foreach (var d in Distribuciones.FDistribuciones)
                            {
                                if (GrafSeries[0])
                                {
                                    Chart1.Series.Add(d.Tipo.ToString());
                                    Chart1.Series[Chart1.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                                }
                            }

                            foreach (var ho in Distribuciones.SerieT.Datos)
                            {
                                // The data series sits at index 0, so each distribution o is
                                // written to series o + 1.
                                Chart1.Series[0].Points.AddXY(Math.Round(Distribuciones.FDistribuciones[0].Trs[k], Decimales), ho); //Serie Original

                                for (int o = 0; o < Distribuciones.FDistribuciones.Count; o++)
                                {
                                    if (GrafSeries[o])
                                    {
                                        if (Distribuciones.FDistribuciones[o].Calculado[k] > 0) Chart1.Series[o + 1].Points.AddXY(Math.Round(Distribuciones.FDistribuciones[0].Trs[k], Decimales), Math.Round(Distribuciones.FDistribuciones[o].Calculado[k], Decimales));
                                    }
                                }
                                k++;
                            }

                            Chart1.ChartAreas[0].AxisX.Minimum = Math.Truncate(Distribuciones.FDistribuciones[0].Trs.Min());
                            Chart1.ChartAreas[0].AxisX.IsLogarithmic = false;
                            Chart1.ChartAreas[0].AxisX.Maximum = Math.Round(Distribuciones.FDistribuciones[0].Trs.Max() + 1);
                            Chart1.ChartAreas[0].RecalculateAxesScale();

                            if (Logarit)
                            {
                                Chart1.ChartAreas[0].AxisX.IsLogarithmic = true;
                                Chart1.ChartAreas[0].AxisY.IsLogarithmic = true;
                            }
                            else
                            {
                                Chart1.ChartAreas[0].AxisX.IsLogarithmic = false;
                                Chart1.ChartAreas[0].AxisY.IsLogarithmic = false;
                            }
                        }
                        else
                        {
                            Chart1.ResetAutoValues();
                            Chart1.Series.Clear();
                            Chart1.Titles[1].Text = "Tiempo (Años)";
                            Chart1.Series.Add("Datos");
                            Chart1.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                            Chart1.Series[0].Color = System.Drawing.Color.Red;

                            foreach (var d in Distribuciones.FDistribuciones)
                            {
                                if (GrafSeries[0])
                                {
                                    Chart1.Series.Add(d.Tipo.ToString());
                                    Chart1.Series[Chart1.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                                }
                            }

                            foreach (var ho in Distribuciones.SerieT.Datos)
                            {
                                Chart1.Series[0].Points.AddXY(1 - Math.Round(Distribuciones.FDistribuciones[0].ProbReal[k], Decimales), ho); //Serie Original

                                for (int o = 0; o < Distribuciones.FDistribuciones.Count; o++)
                                {
                                    if (GrafSeries[o])
                                    {
                                        if (Distribuciones.FDistribuciones[o].Calculado[k] > 0) Chart1.Series[o + 1].Points.AddXY(1 - Math.Round(Distribuciones.FDistribuciones[0].ProbReal[k], Decimales), Math.Round(Distribuciones.FDistribuciones[o].Calculado[k], Decimales));
                                    }
                                }
                                k++;
                            }

                            Chart1.ChartAreas[0].AxisX.Minimum = 0;
                            Chart1.ChartAreas[0].AxisX.IsLogarithmic = false;
                            Chart1.ChartAreas[0].AxisX.Maximum = 1;
                            Chart1.ChartAreas[0].RecalculateAxesScale();

                            if (Logarit)
                            {
                                Chart1.ChartAreas[0].AxisY.IsLogarithmic = true;
                            }
                            else
                            {
                                Chart1.ChartAreas[0].AxisY.IsLogarithmic = false;
                            }
                        }
                    }
                    else
                    {
                        if (!Orden)
                        {
                            Distribucion d = Distribuciones.FDistribuciones[indice - 1];

                            Chart1.Series.Clear();
                            Chart1.Series.Add("Datos");
                            Chart1.Titles[1].Text = "Período de Retorno (Años)";
                            Chart1.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                            Chart1.Series[0].Color = System.Drawing.Color.Red;

                            if (GrafSeries[0])
                            {
                                Chart1.Series.Add(d.Tipo.ToString());
                                Chart1.Series[Chart1.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                                Chart1.Series[Chart1.Series.Count - 1].Color = getRandomColor();
                            }

                            foreach (var ho in Distribuciones.SerieT.Datos)
                            {
                                Chart1.Series[0].Points.AddXY(Math.Round(d.Trs[k], Decimales), ho); //Serie Original

                                if ((TabResumen.SelectedRows.Count > 0) && GrafSeries[0])
                                {
                                    if (d.Calculado[k] > 0) Chart1.Series[1].Points.AddXY(Math.Round(d.Trs[k], Decimales), Math.Round(d.Calculado[k], Decimales));
                                }
                                k++;
                            }

                            Chart1.Legends[0].TextWrapThreshold = 8;

                            Chart1.ChartAreas[0].AxisX.Minimum = Math.Truncate(d.Trs.Min());
                            Chart1.ChartAreas[0].AxisX.IsLogarithmic = false;
                            Chart1.ChartAreas[0].AxisX.Maximum = Math.Round(d.Trs.Max() + 1);
                            Chart1.ChartAreas[0].RecalculateAxesScale();
                            Chart1.Legends[0].MaximumAutoSize = 20;
                            Chart1.Legends[0].TextWrapThreshold = 8;

                            if (Logarit)
                            {
                                Chart1.ChartAreas[0].AxisX.IsLogarithmic = true;
                                Chart1.ChartAreas[0].AxisY.IsLogarithmic = true;
                            }
                            else
                            {
                                Chart1.ChartAreas[0].AxisX.IsLogarithmic = false;
                                Chart1.ChartAreas[0].AxisY.IsLogarithmic = false;
                            }
                        }
                        else
                        {
                            Chart1.Series.Clear();
                            Chart1.Series.Add("Datos");
                            Chart1.Titles[1].Text = "Tiempo (Años)";
                            Chart1.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                            Chart1.Series[0].Color = System.Drawing.Color.Red;

                            Distribucion d = Distribuciones.FDistribuciones[TabResumen.SelectedRows[0].Index];

                            if (GrafSeries[0])
                            {
                                Chart1.Series.Add(d.Tipo.ToString());
                                Chart1.Series[Chart1.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                                Chart1.Series[Chart1.Series.Count - 1].Color = getRandomColor();
                            }

                            foreach (var ho in Distribuciones.SerieT.Datos)
                            {
                                Chart1.Series[0].Points.AddXY(1 - Math.Round(d.ProbReal[k], Decimales), ho); //Serie Original

                                if ((TabResumen.SelectedRows.Count > 0) && GrafSeries[0])
                                {
                                    if (d.Calculado[k] > 0) Chart1.Series[1].Points.AddXY(1 - Math.Round(d.ProbReal[k], Decimales), Math.Round(d.Calculado[k], Decimales));
                                }
                                k++;
                            }

                            Chart1.Legends[0].TextWrapThreshold = 8;

                            Chart1.ChartAreas[0].AxisX.Minimum = 0;
                            Chart1.ChartAreas[0].AxisX.IsLogarithmic = false;
                            Chart1.ChartAreas[0].AxisX.Maximum = 1;
                            Chart1.ChartAreas[0].RecalculateAxesScale();
                            Chart1.Legends[0].MaximumAutoSize = 20;
                            Chart1.Legends[0].TextWrapThreshold = 8;

                            if (Logarit)
                            {
                                Chart1.ChartAreas[0].AxisY.IsLogarithmic = true;
                            }
                            else
                            {
                                Chart1.ChartAreas[0].AxisY.IsLogarithmic = false;
                            }
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("Error al crear Series !");
            }
        }

        /// <summary>
        /// Wired to the "Copiar" toolbar button. The extension match is an exact string comparison,
        /// so only ".csv" and ".xls" are accepted and ".CSV" counts as unsupported. The progress
        /// worker starts first, and the export then runs on its own thread.
        /// </summary>
        private void archivo()
        {
            try
            {
                SaveFileDialog SaveDialog = new SaveFileDialog();
                SaveDialog.Filter = "csv files (*.csv)|*.csv|Excel files (*.xls)|*.xls";
                SaveDialog.Title = "Guardar Resultados";

                if (SaveDialog.ShowDialog() == DialogResult.OK)
                {
                    string NSave = SaveDialog.FileName;
                    this.steph.CorreProgess = true;
                    string extension = new FileInfo(SaveDialog.FileName).Extension;

                    this.T1 = new Thread(this.steph.Waith);
                    this.T1.Start();

                    if (extension == ".csv")
                    {
                        // The path is captured in a local before the lambda, so the worker thread
                        // does not read the dialog.
                        Thread HiloCsv = new Thread(() => cargascv(NSave));
                        HiloCsv.Start();
                    }
                    else if (extension == ".xls")
                    {
                        Thread HiloExcel = new Thread(() => cargaexcel(NSave));
                        HiloExcel.Start();
                    }
                    else
                    {
                        MessageBox.Show("Formato de archivo no soportado !");
                    }
                }
            }
            catch
            {
                MessageBox.Show("Error al guardar el archivo !");
                this.steph.CorreProgess = false;
            }
        }

        /// <summary>
        /// Runs on a worker thread and drives Excel through COM. The "Resumen" sheet gets two
        /// titles and the summary table pasted at B4. Each distribution then gets its own sheet,
        /// with its parameters pasted at B2 and its frequency table at B4. The tables move through
        /// the clipboard, so each copy is made on the UI thread through Invoke. Afterwards the
        /// workbook is saved as .xls, Excel quits, and the file is opened.
        /// </summary>
        private void cargaexcel(string NSave)
        {
            try
            {
                this.Enabled = false;
                Excel.Application excelApp1;
                Excel.Workbook excelWorkbook;
                Excel.Worksheet excelWorksheet;
                object misValue = System.Reflection.Missing.Value;

                // Starts a separate Excel instance, so Excel must be installed for the export to
                // work; otherwise the outer catch reports a write error.
                excelApp1 = new Excel.ApplicationClass();
                excelWorkbook = excelApp1.Workbooks.Add(misValue);

                excelWorksheet = (Excel.Worksheet)excelWorkbook.Worksheets.get_Item(1);
                excelWorksheet.Name = "Resumen";

                excelWorksheet.Cells[2, 2] = "Carga de Información";
                excelWorksheet.Cells[3, 2] = "Resumen de los parámetros";
                //Información Nuevo.
                this.Invoke(new MethodInvoker(fNuevo));

                // Cells[4, 2] is row 4, column B, so the summary is pasted with its top-left
                // corner at B4.
                Microsoft.Office.Interop.Excel.Range CR1 = (Microsoft.Office.Interop.Excel.Range)excelWorksheet.Cells[4, 2];
                CR1.Select();
                excelWorksheet.Select(Type.Missing);
                excelWorksheet.Paste(Type.Missing, Type.Missing);

                //Regreso al inicio
                ((Microsoft.Office.Interop.Excel.Range)excelWorksheet.Cells[1, 1]).Select();

                foreach (var d in Distribuciones.FDistribuciones)
                {
                    Excel.Worksheet excelWorksheetp;
                    Excel.Workbook data = excelWorkbook;
                    // The sheet added without a position goes in before the active sheet; the code
                    // then treats Worksheets item 1 as the new sheet.
                    data.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    excelWorksheetp = (Excel.Worksheet)data.Worksheets.get_Item(1);

                    excelWorksheetp.Name = d.Tipo.ToString();
                    excelWorksheetp.Cells[1, 1] = AplicaDistribucionF.GetNameDi(d.Tipo);
                    this.Invoke(new MethodInvoker(delegate() { CopyDataToClipboard(d.Parametros); }));

                    excelWorksheetp.Select(Type.Missing);
                    Microsoft.Office.Interop.Excel.Range CR2 = (Microsoft.Office.Interop.Excel.Range)excelWorksheetp.Cells[2, 2];
                    CR2.Select();

                    excelWorksheetp.Select(Type.Missing);
                    // Paste can fail for a moment while the clipboard is still busy, so it waits
                    // 50 ms and tries once more; a second failure goes to the outer catch.
                    try
                    {
                        excelWorksheetp.Paste(Type.Missing, Type.Missing);
                    }
                    catch
                    {
                        System.Threading.Thread.Sleep(50);
                        excelWorksheetp.Paste(Type.Missing, Type.Missing);
                    }
                    this.Invoke(new MethodInvoker(delegate() { CopyDataToClipboard(d.Tabla); }));


                    Microsoft.Office.Interop.Excel.Range CR3 = (Microsoft.Office.Interop.Excel.Range)excelWorksheetp.Cells[4, 2];
                    CR3.Select();

                    excelWorksheetp.Select(Type.Missing);
                    try
                    {
                        excelWorksheetp.Paste(Type.Missing, Type.Missing);
                    }
                    catch
                    {
                        System.Threading.Thread.Sleep(50);
                        excelWorksheetp.Paste(Type.Missing, Type.Missing);
                    }
                    ((Microsoft.Office.Interop.Excel.Range)excelWorksheetp.Cells[1, 1]).Select();

                }

                // Clears the clipboard on the UI thread so the last pasted table does not stay
                // there after the export.
                this.Invoke(new MethodInvoker(delegate() { Clipboard.Clear(); }));
                excelWorksheet.Select(Type.Missing);

                excelWorksheet.get_Range("F4", Type.Missing).Select();

                try
                {
                    // xlWorkbookNormal writes the .xls format offered by the save dialog. A
                    // failure here, for example when the target file is already open, ends the
                    // export through the inner catch without opening anything.
                    excelWorkbook.SaveAs(NSave, Excel.XlFileFormat.xlWorkbookNormal, misValue, misValue, misValue, misValue, Excel.XlSaveAsAccessMode.xlExclusive, misValue, misValue, misValue, misValue, misValue);
                    excelWorkbook.Close(true, misValue, misValue);
                    excelApp1.Quit();
                    // Releases the runtime's COM wrapper for the Excel application object after
                    // Quit.
                    if (Marshal.IsComObject(excelApp1)) Marshal.ReleaseComObject(excelApp1);
                }
                catch
                {
                    MessageBox.Show("Hoja de Excel Abierta !");
                    this.Enabled = true;
                    this.steph.CorreProgess = false;
                    return;
                }

                // Opens the saved file with the program the system associates with its extension.
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                psi.FileName = NSave;
                System.Diagnostics.Process.Start(psi);
                MessageBox.Show("Datos salvados en Excel en el archivo :: " + NSave);
                this.Enabled = true;
                this.steph.CorreProgess = false;
            }
            catch
            {
                MessageBox.Show("Error en la Escritura en Excel");
                this.Invoke(new MethodInvoker(delegate() { Clipboard.Clear(); }));
                this.Enabled = true;
                this.steph.CorreProgess = false;
            }
        }

        /// <summary>
        /// Builds the CSV text in memory. It writes two heading lines and the summary, then for
        /// each distribution its name, parameter table and frequency table. Each table is converted
        /// on the UI thread, because CopyDataToCSV also writes to the clipboard. Invoke waits for
        /// the delegate, so temptext is already set when the next Append reads it.
        /// </summary>
        private void cargascv(string d1)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("Programa Ax_b Proceso Individual\n");
                sb.Append("Resumen Primario de los Parámetros Obtenidos.\n");
                string temptext = "";
                this.Invoke(new MethodInvoker(delegate() { temptext = CopyDataToCSV(Distribuciones.Resumen); }));

                sb.Append("\n");
                sb.Append(temptext);
                sb.Append("\n");

                foreach (var d2 in Distribuciones.FDistribuciones)
                {
                    sb.Append("\n Nombre :" + AplicaDistribucionF.GetNameDi(d2.Tipo) + "\nParametros de la Distribución Especificada.\n");
                    sb.Append("\n");
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        temptext = CopyDataToCSV(d2.Parametros);
                    }));
                    sb.Append(temptext);

                    sb.Append("\nTabla Primaria de los Parámetros Obtenidos.\n");
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        temptext = CopyDataToCSV(d2.Tabla);
                    }));
                    sb.Append(temptext);

                    sb.Append("\n");
                    sb.Append("\n");
                }

                if (System.IO.File.Exists(d1))
                {
                    System.IO.File.Delete(d1);
                }
                string content = sb.ToString();

                // Encoding.UTF8 writes a byte-order mark at the start of the file, so accented
                // headings such as "Parámetros" are read back as UTF-8.
                File.WriteAllText(d1, content, System.Text.Encoding.UTF8);


                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                psi.FileName = d1;
                System.Diagnostics.Process.Start(psi);
                MessageBox.Show("Datos salvados en CSV en el archivo :: " + d1);
                this.steph.CorreProgess = false;
            }
            catch
            {
                MessageBox.Show("Error en la Escritura en CSV");
                this.steph.CorreProgess = false;
            }
        }

        /// <summary>
        /// Turns a DataTable into tab-separated text. Column names come first, each followed by a
        /// tab, including the last one, and then CRLF. Each row's values are joined by tabs and end
        /// with CRLF. The text is put on the clipboard and also returned. It always contains at
        /// least the header line break, so it is never empty, which Clipboard.SetText does not
        /// accept.
        /// </summary>
        public string CopyDataToClipboard(System.Data.DataTable tbl)
        {
            //Creamos una cadena se StringBuilder
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            for (int i = 0; i < tbl.Columns.Count; i++)
            {
                //Agregamos el texto a la cadena
                sb.Append(tbl.Columns[i].ColumnName + "\t");
            }
            //Agregamos un salto de linea
            sb.Append("\r\n");

            //Recorremos todo el datatable
            foreach (System.Data.DataRow r in tbl.Rows)
            {
                for (int j = 0; j < r.ItemArray.Length; j++)
                {
                    if (j == r.ItemArray.Length - 1)
                    {
                        //Agregamos el texto a la cadena
                        sb.Append(r.ItemArray[j].ToString() + "\r\n");
                    }
                    else
                    {
                        //Agregamos el texto a la cadena
                        sb.Append(r.ItemArray[j].ToString() + "\t");
                    }
                }
            }

            //Copiamos la cadena al clipboard
            Clipboard.SetText(sb.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Same layout as CopyDataToClipboard, but with commas and LF line endings, and each cell
        /// value goes through CampoCSV. Column names are written without CampoCSV, and the last
        /// header keeps a trailing comma. The result is put on the clipboard as well as returned.
        /// </summary>
        public string CopyDataToCSV(System.Data.DataTable tbl)
        {
            //Creamos una cadena se StringBuilder
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            for (int i = 0; i < tbl.Columns.Count; i++)
            {
                //Agregamos el texto a la cadena
                sb.Append(tbl.Columns[i].ColumnName + ",");
            }
            //Agregamos un salto de linea
            sb.Append("\n");

            //Recorremos todo el datatable
            foreach (System.Data.DataRow r in tbl.Rows)
            {
                for (int j = 0; j < r.ItemArray.Length; j++)
                {
                    if (j == r.ItemArray.Length - 1)
                    {
                        //Agregamos el texto a la cadena
                        sb.Append(exartimata.Funciones_plus_componentes.CampoCSV(r.ItemArray[j].ToString()) + "\n");
                    }
                    else
                    {
                        //Agregamos el texto a la cadena
                        sb.Append(exartimata.Funciones_plus_componentes.CampoCSV(r.ItemArray[j].ToString()) + ",");
                    }
                }
            }

            //Copiamos la cadena al clipboard
            Clipboard.SetText(sb.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Column-filtered tab-separated text: grupocasillas[i] decides whether column i is
        /// written, so it needs at least one entry per column. A skipped last column still ends the
        /// line. For example, columns a, b, c with the mask true, false, false give the row text
        /// "a\t\r\n".
        /// </summary>
        public string CopyDataToClipboard(System.Data.DataTable tbl, List<bool> grupocasillas)
        {
            //Creamos una cadena se StringBuilder
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            for (int i = 0; i < tbl.Columns.Count; i++)
            {
                //Agregamos el texto a la cadena
                if (grupocasillas[i])
                {
                    sb.Append(tbl.Columns[i].ColumnName + "\t");
                }
            }
            //Agregamos un salto de linea
            sb.Append("\r\n");

            //Recorremos todo el datatable
            foreach (System.Data.DataRow r in tbl.Rows)
            {
                for (int j = 0; j < r.ItemArray.Length; j++)
                {

                    if (grupocasillas[j])
                    {
                        if (j == r.ItemArray.Length - 1)
                        {
                            //Agregamos el texto a la cadena
                            sb.Append(r.ItemArray[j].ToString() + "\r\n");
                        }
                        else
                        {
                            //Agregamos el texto a la cadena
                            sb.Append(r.ItemArray[j].ToString() + "\t");
                        }
                    }
                    else
                    {
                        if (j == r.ItemArray.Length - 1)
                        {
                            //Agregamos un salto de linea
                            sb.Append("\r\n");
                        }
                    }

                }
            }

            //Copiamos la cadena al clipboard
            Clipboard.SetText(sb.ToString());
            return sb.ToString();
        }

        #region _Event_Move_
        /// <summary>
        /// archivo already catches its own errors, so this outer catch handles only what escapes
        /// from it.
        /// </summary>
        private void NExpo_Click(object sender, EventArgs e)
        {
            try
            {
                archivo();
            }
            catch
            {
                MessageBox.Show("Error al Copiar Matriz de Información !");
            }
        }
        #endregion

        /// <summary>
        /// Wired to BCPlus1. It copies Chart2 to the clipboard as a bitmap, like
        /// BCParametros_Click, using the width and height read once before the bitmap is made.
        /// </summary>
        private void UICopyButton_Click(object sender, EventArgs e)
        {
             Clipboard.Clear();
             int w = Chart2.Width;
             int h = Chart2.Height;
             Bitmap cImage = new Bitmap(
                                        Chart2.Width,
                                        Chart2.Height);

             Chart2.DrawToBitmap(cImage,
                 new Rectangle(0, 0,
                 w, 
                 h));
             Clipboard.SetData(DataFormats.Bitmap, cImage);
        }

        /// <summary>
        /// Checks the fitting thread's state and calls Abort on it when that state is exactly
        /// Running or exactly Background.
        /// </summary>
        private void IniciaCorrelate(object sender, EventArgs e)
        {
            if (this.Hilo != null)
            {
                if (this.Hilo.ThreadState == System.Threading.ThreadState.Running)
                {
                    this.Hilo.Abort();
                }
                if (this.Hilo.ThreadState == System.Threading.ThreadState.Background)
                {
                    this.Hilo.Abort();
                }
            }
        }

        #region _close_
        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }      
	#endregion
    }
}
