/*
 * Shows one station's data series as a column chart and copies the chart or its values to the
 * clipboard. Inicio fills the station combo from the active analysis record and selects the first
 * item of each combo; each selection handler stores its choice in a shared field and calls
 * RefreshSeriesList, which rebuilds seriess and the list box from the station's series that match
 * parameter, temporality and type. Calcular (the HazHistorico event handler) plots the selected
 * series, whole or cut to the picked dates, and records it in serieSeleccionada. Monthly series
 * are drawn point by point, while daily series are drawn as twelve monthly averages that are also
 * kept in res for the table copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Brisato;
using exartimata;
using MathLib;

using System.Windows.Forms.DataVisualization.Charting;

namespace MapEditor
{
    public partial class SeriesChartForm : Form
    {
        /// <summary>
        /// Current filter values, set by the combo handlers by casting each combo's SelectedIndex,
        /// so the enum members must keep the same order as the combo items.
        /// </summary>
        private Brisato.Parametro parametro;
        private Brisato.Temporalidad temporalidad;
        private Tipo tipo;
        private Estaciones estacionn;

        /// <summary>
        /// Series of the selected station that pass the filter; index i here is item i of
        /// lista_estaciones, which every handler relies on when it reads
        /// seriess[lista_estaciones.SelectedIndex].
        /// </summary>
        private List<Serie> seriess;
        private List<string> nombres_est;
        
        /// <summary>
        /// Evaluated when the form is constructed, from the same record that Inicio later reads; it
        /// sets the rounding of the Y-axis maximum and the number of zeros in the Y label format.
        /// </summary>
        public int decimalPlaces = Startup.Records[Startup.RetryCount].Option;

        /// <summary>
        /// The series last handed to the chart, possibly a date-trimmed copy; copytable reads it
        /// and refuses to run while it is null.
        /// </summary>
        private Serie serieSeleccionada;
        /// <summary>
        /// Twelve monthly averages from the last daily chart, index 0 for the first month;
        /// copytable uses them for daily series.
        /// </summary>
        List<double> res;
        /// <summary>
        /// Date and value arrays returned by GetSerieTempo for the manual date range.
        /// </summary>
        Tuple<double[], double[]> tupla;


        public SeriesChartForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Load handler. estacionn must be assigned before the first SelectedIndex change, because
        /// that change raises estacion_seleccionada, which reads estacionn through
        /// RefreshSeriesList.
        /// </summary>
        private void Inicio(object sender, EventArgs e)
        {
            try
            {
                AnalysisSettings ID_actu = Startup.Records[Startup.RetryCount];
                int restantes = ID_actu.Stations.EstacionesT.Count;

                // With no stations the form has nothing to show; setting DialogResult closes it
                // when it was opened with ShowDialog.
                if (restantes == 0)
                {
                    MessageBox.Show("Ningún archivo abierto");
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                foreach (Estacion est in ID_actu.Stations.EstacionesT)
                {
                    celda_estacion.Items.Add(est.Codigo);
                }

                estacionn = Startup.Records[Startup.RetryCount].Stations;
                celda_estacion.SelectedIndex = 0;
                celda_estacion.SelectedIndex = 0;
                // Each assignment moves a combo from no selection to item 0 and raises its
                // handler, so the series list is rebuilt several times; only after EntradaTipo is
                // set do all three filter fields hold the combos' values rather than the enums'
                // default.
                entradaMedia.SelectedIndex = 0;
                celda_var.SelectedIndex = 0;
                EntradaTipo.SelectedIndex = 0;
            }
            catch
            {
                MessageBox.Show("Error inicializando parámetros en\nSerie estación-variable");
                // Any failure while filling the combos also closes a modal form, here with OK
                // instead of Cancel.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Filters the selected station's series by equality on all three filter fields, so one
        /// mismatching field excludes a series.
        /// </summary>
        public void RefreshSeriesList()
        {
            try
            {
                seriess = new List<Serie>();
                Estacion estacionb = estacionn.EstacionesT[celda_estacion.SelectedIndex];

                IEnumerable<Serie> mas_seleccion = from aa in estacionb.Series
                                                   where aa.parametro == parametro && aa.TipoS == tipo && aa.temporalidad == temporalidad
                                                   select aa;

                List<Serie> estaciones_sal = mas_seleccion.ToList();
                // Concatenating onto the freshly created empty list yields the same items as
                // estaciones_sal.
                seriess = seriess.Concat(estaciones_sal).ToList();
                lista_estaciones.Items.Clear();
                foreach (Serie e in seriess)
                {
                    lista_estaciones.Items.Add(e.Name);
                }

                // Selecting the first entry raises cambiosfecha, which seeds the date pickers;
                // with no match the list stays empty and its selection stays at -1, so Calcular
                // then asks for a station.
                if (lista_estaciones.Items.Count > 0)
                {
                    lista_estaciones.SelectedIndex = 0;
                }
            }
            catch
            {
                MessageBox.Show("Error actualizando estaciones en\nEstación-Variable");

            }
        }

        private void estacion_seleccionada(object sender, EventArgs e)
        {
            RefreshSeriesList();
        }

        private void cambio_variable(object sender, EventArgs e)
        {
            // Combo item order maps onto Parametro values, for example item 0 "Precipitación"
            // becomes (Parametro)0.
            parametro = (Brisato.Parametro)celda_var.SelectedIndex;
            RefreshSeriesList();
        }

        private void cambio_temporalidad(object sender, EventArgs e)
        {
            temporalidad = (Temporalidad)entradaMedia.SelectedIndex;
            RefreshSeriesList();
        }

        private void Cambiotipo(object sender, EventArgs e)
        {
            tipo = (Tipo)EntradaTipo.SelectedIndex;
            RefreshSeriesList();
        }

        /// <summary>
        /// Seeds the range pickers with the first and last entries of the selected series' Fechas,
        /// assuming they are in ascending order; ControlFecha2 (the upper picker) gets the start
        /// and ControlFecha1 the end, matching how HazHistorico reads them.
        /// </summary>
        private void cambiosfecha(object sender, EventArgs e)
        {
            if (lista_estaciones.SelectedIndex >= 0)
            {
                if (seriess[lista_estaciones.SelectedIndex].Fechas.Length > 0)
                {
                    ControlFecha2.SetFecha(this.seriess[lista_estaciones.SelectedIndex].Fechas[0]);
                    this.ControlFecha1.SetFecha(seriess[lista_estaciones.SelectedIndex].Fechas[seriess[lista_estaciones.SelectedIndex].Fechas.Length - 1]);
                }
            }
        }

        /// <summary>
        /// Used for the full-series path. Every call clears the chart and adds one series named
        /// after the list selection. For monthly data x[i] and y[i] become the points; for daily
        /// data x and y are not plotted, and each month's average comes from the selected entry of
        /// seriess instead.
        /// </summary>
        private void HazHistorico(double[] x, double[] y)
        {
            try
            {
                if (x.Length != 0)
                {

                    try
                    {
                        chartHistorico.Series.Clear();
                        List<double> y2 = new List<double>();

                        // The generated color is kept in a local and is not assigned to the chart
                        // series.
                        Color color = getRandomColor();

                        if (temporalidad == Temporalidad.Mensual)
                        {


                            label_anotacion.Visible = false;
                            chartHistorico.Titles[1].Text = "Tiempo (Meses)";
                            this.chartHistorico.Series.Add(seriess[lista_estaciones.SelectedIndex].Name);
                            chartHistorico.Series[chartHistorico.Series.Count - 1].ChartType = SeriesChartType.Column;
                            chartHistorico.Series[chartHistorico.Series.Count - 1].XValueType = ChartValueType.Double;
                            chartHistorico.Series[chartHistorico.Series.Count - 1].YValueType = ChartValueType.Double;


                            // Monthly X values are plotted as numbers: a tick every 1 unit, a
                            // label every 5, shown with no decimals.
                            chartHistorico.ChartAreas[0].AxisX.Interval = 1;
                            chartHistorico.ChartAreas[0].AxisX.LabelStyle.Interval = 5;
                            chartHistorico.ChartAreas[0].AxisX.LabelStyle.Format = "n0";
                            int a = 0;

                            // Walks y and indexes x in step, so x must have at least as many items
                            // as y or the indexer throws and the inner catch shows its message.
                            foreach (double yyy in y)
                            {
                                chartHistorico.Series[chartHistorico.Series.Count - 1].Points.AddXY(x[a], yyy);
                                y2.Add(yyy);
                                a = a + 1;
                            }

                        }
                        if (temporalidad == Temporalidad.Diario)
                        {
                            label_anotacion.Visible = true;
                            chartHistorico.Titles[1].Text = "Tiempo (Meses)";
                            chartHistorico.Series.Add(seriess[lista_estaciones.SelectedIndex].Name);
                            chartHistorico.Series[chartHistorico.Series.Count - 1].ChartType = SeriesChartType.Column;

                            chartHistorico.Series[chartHistorico.Series.Count - 1].XValueType = ChartValueType.String;
                            chartHistorico.Series[chartHistorico.Series.Count - 1].YValueType = ChartValueType.Double;


                            chartHistorico.ChartAreas[0].AxisX.LabelStyle.Angle = 0;
                            chartHistorico.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
                            chartHistorico.ChartAreas[0].AxisX.LabelStyle.Interval = 1;
                            int ho = 0;

                            List<double> res2 = new List<double>();

                            while (ho < 12)
                            {
                                // Month numbers run 1 to 12 while the Meses cast uses 0 to 11.
                                // Average throws on a month with no data, so one empty month stops
                                // the chart through the inner catch.
                                List<double> mes = FuncionesMultiples.GetMes(seriess[lista_estaciones.SelectedIndex], ho + 1).ToList();
                                res2.Add(mes.Average());
                                y2.Add(mes.Average());
                                chartHistorico.Series[chartHistorico.Series.Count - 1].Points.AddXY(((Meses)ho).ToString(), mes.Average());
                                ho++;
                            }
                            this.res = res2;
                            // The maximum set here is replaced by the rounded maximum at the end
                            // of the try block whenever that point is reached.
                            if (chartHistorico.ChartAreas[0].AxisY.Maximum < res2.Max())
                                chartHistorico.ChartAreas[0].AxisY.Maximum = res2.Max() * 1.05;
                        }

                        // Scales the top of the Y axis to 5% above the largest plotted value and
                        // rounds it up. With decimalPlaces 2 and a peak of 87.3: 87.3*1.05 =
                        // 91.665, /10 = 9.1665, rounds to 9.17, times 10 gives 91.7, the ceiling
                        // gives 92, and the tens ceiling gives 100. A peak of 0.6 gives 0.63,
                        // 0.063, 0.06, 0.6, and neither ceiling applies. Max throws when y2 is
                        // empty, for example when neither temporality branch ran.
                        double rr = Math.Round((y2.Max() * 1.05) / (10), decimalPlaces) * 10;
                        if (rr > 1) rr = Math.Ceiling((rr / 1)) * 1;
                        if (rr > 10) rr = Math.Ceiling((rr / 10)) * 10;
                        string forma = "n";
                        int ij = 0;
                        // Builds "n" followed by decimalPlaces zeros, for example "n00" when
                        // decimalPlaces is 2.
                        while (ij < decimalPlaces) { forma = forma + "0"; ij++; }
                        chartHistorico.ChartAreas[0].RecalculateAxesScale();
                        chartHistorico.ChartAreas[0].AxisY.LabelStyle.Format = forma;
                        chartHistorico.ChartAreas[0].Position.Auto = true;
                        // The axis is fixed to start at zero, whatever the smallest value is.
                        chartHistorico.ChartAreas[0].AxisY.Minimum = 0;
                        chartHistorico.ChartAreas[0].AxisY.Maximum = Math.Round(rr, decimalPlaces);
                    }
                    catch
                    {
                        MessageBox.Show("Series no consecutivas");
                        // On a modal form this also closes it with Cancel, in addition to the
                        // message.
                        this.DialogResult = DialogResult.Cancel;
                    }
                }
                else
                {
                    MessageBox.Show("No existen datos para esta solicitud");
                }
            }
            catch
            {
                MessageBox.Show("Error construyendo gráfico en\nEstación-Variable");
            }
        }

        /// <summary>
        /// Same drawing steps as the array overload, but every value comes from the given serie.
        /// This includes the daily monthly averages, so a date-trimmed copy gives averages over
        /// that range only. The chart series name still comes from the list selection, not from
        /// serie.
        /// </summary>
        private void HazHistorico(Serie serie)
        {
            try
            {
                // The Serie constructor can receive arrays produced by GetSerieTempo, so an empty
                // range reaches the "no data" message below rather than the chart.
                double[] x = serie.Fechas;
                double[] y = serie.Datos;

                if (x.Length != 0)
                {

                    try
                    {
                        chartHistorico.Series.Clear();
                        List<double> res1 = new List<double>();

                        Color color = getRandomColor();

                        if (temporalidad == Temporalidad.Mensual)
                        {


                            label_anotacion.Visible = false;
                            chartHistorico.Titles[1].Text = "Tiempo (Meses)";
                            this.chartHistorico.Series.Add(seriess[lista_estaciones.SelectedIndex].Name);
                            chartHistorico.Series[chartHistorico.Series.Count - 1].ChartType = SeriesChartType.Column;
                            chartHistorico.Series[chartHistorico.Series.Count - 1].XValueType = ChartValueType.Double;
                            chartHistorico.Series[chartHistorico.Series.Count - 1].YValueType = ChartValueType.Double;


                            chartHistorico.ChartAreas[0].AxisX.Interval = 1;
                            chartHistorico.ChartAreas[0].AxisX.LabelStyle.Interval = 5;
                            chartHistorico.ChartAreas[0].AxisX.LabelStyle.Format = "n0";
                            int a = 0;

                            foreach (double yyy in y)
                            {
                                chartHistorico.Series[chartHistorico.Series.Count - 1].Points.AddXY(x[a], yyy);
                                res1.Add(yyy);
                                a = a + 1;
                            }

                        }
                        if (temporalidad == Temporalidad.Diario)
                        {
                            label_anotacion.Visible = true;
                            chartHistorico.Titles[1].Text = "Tiempo (Meses)";
                            chartHistorico.Series.Add(seriess[lista_estaciones.SelectedIndex].Name);
                            chartHistorico.Series[chartHistorico.Series.Count - 1].ChartType = SeriesChartType.Column;

                            chartHistorico.Series[chartHistorico.Series.Count - 1].XValueType = ChartValueType.String;
                            chartHistorico.Series[chartHistorico.Series.Count - 1].YValueType = ChartValueType.Double;


                            chartHistorico.ChartAreas[0].AxisX.LabelStyle.Angle = 0;
                            chartHistorico.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
                            chartHistorico.ChartAreas[0].AxisX.LabelStyle.Interval = 1;
                            int ho = 0;

                            List<double> res2 = new List<double>();

                            while (ho < 12)
                            {
                                List<double> mes = FuncionesMultiples.GetMes(serie, ho + 1).ToList();
                                res2.Add(mes.Average());
                                res1.Add(mes.Average());
                                chartHistorico.Series[chartHistorico.Series.Count - 1].Points.AddXY(((Meses)ho).ToString(), mes.Average());
                                ho++;
                            }
                            this.res = res2;
                            if (chartHistorico.ChartAreas[0].AxisY.Maximum < res2.Max())
                                chartHistorico.ChartAreas[0].AxisY.Maximum = res2.Max() * 1.05;
                        }

                        // Same rounding as in the array overload, applied to the raw monthly
                        // values or to the twelve daily averages gathered in res1.
                        double rr = Math.Round((res1.Max() * 1.05) / (10), decimalPlaces) * 10;
                        if (rr > 1) rr = Math.Ceiling((rr / 1)) * 1;
                        if (rr > 10) rr = Math.Ceiling((rr / 10)) * 10;
                        string forma = "n";
                        int ij = 0;
                        while (ij < decimalPlaces) { forma = forma + "0"; ij++; }
                        chartHistorico.ChartAreas[0].RecalculateAxesScale();
                        chartHistorico.ChartAreas[0].AxisY.LabelStyle.Format = forma;
                        chartHistorico.ChartAreas[0].Position.Auto = true;
                        chartHistorico.ChartAreas[0].AxisY.Minimum = 0;
                        chartHistorico.ChartAreas[0].AxisY.Maximum = Math.Round(rr, decimalPlaces);
                    }
                    catch
                    {
                        MessageBox.Show("Series no consecutivas");
                        this.DialogResult = DialogResult.Cancel;
                    }
                }
                else
                {
                    MessageBox.Show("No existen datos para esta solicitud");
                }
            }
            catch
            {
                MessageBox.Show("Error construyendo gráfico en\nEstación-Variable");

            }
            
        }

        /// <summary>
        /// Variant that plots given arrays with no final axis rounding. Monthly columns are blue
        /// and can only raise the Y maximum to 5% above the peak, never lower it. Daily averages
        /// come from FuncionesMultiples.GetMes over x and y directly rather than from a Serie.
        /// </summary>
        private void HazHistorico(double[] x, double[] y, double paso, double min)
        {
            try
            {
                chartHistorico.Series.Clear();

                Color color = getRandomColor();

                if (temporalidad == Temporalidad.Mensual)
                {
                    
                    // This sets the title's Name, not its Text.
                    chartHistorico.Titles[1].Name = "Tiempo (Meses)";
                    this.chartHistorico.Series.Add(seriess[lista_estaciones.SelectedIndex].Name);
                    chartHistorico.Series[chartHistorico.Series.Count - 1].ChartType = SeriesChartType.Column;
                    chartHistorico.Series[chartHistorico.Series.Count - 1].XValueType = ChartValueType.Double;
                    chartHistorico.Series[chartHistorico.Series.Count - 1].YValueType = ChartValueType.Double;
                    chartHistorico.Series[chartHistorico.Series.Count - 1].Color = Color.Blue;

                    chartHistorico.ChartAreas[0].AxisX.Interval = 1;
                    chartHistorico.ChartAreas[0].AxisX.LabelStyle.Interval = 4;
                    chartHistorico.ChartAreas[0].AxisX.LabelStyle.Format = "n0";
                    int a = 0;

                    // Iterates over x and indexes y, the reverse of the other overloads, so y must
                    // be at least as long as x.
                    foreach (double yyy in x)
                    {
                        chartHistorico.Series[chartHistorico.Series.Count - 1].Points.AddXY(yyy, y[a]);
                        a++;
                    }

                    if (chartHistorico.ChartAreas[0].AxisY.Maximum < y.Max())
                        chartHistorico.ChartAreas[0].AxisY.Maximum = y.Max() * 1.05;

                }
                if (temporalidad == Temporalidad.Diario)
                {
                    chartHistorico.Titles[1].Name = "Tiempo (Meses)";
                    chartHistorico.Series.Add(seriess[lista_estaciones.SelectedIndex].Name);
                    chartHistorico.Series[chartHistorico.Series.Count - 1].ChartType = SeriesChartType.Column;

                    chartHistorico.Series[chartHistorico.Series.Count - 1].XValueType = ChartValueType.String;
                    chartHistorico.Series[chartHistorico.Series.Count - 1].YValueType = ChartValueType.Double;


                    chartHistorico.ChartAreas[0].AxisX.LabelStyle.Angle = 0;
                    chartHistorico.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
                    chartHistorico.ChartAreas[0].AxisX.LabelStyle.Interval = 1;
                    int ho = 0;

                    List<double> res1 = new List<double>();

                    while (ho < 12)
                    {
                        List<double> mes = FuncionesMultiples.GetMes(x, y, ho + 1).ToList();
                        res1.Add(mes.Average());
                        chartHistorico.Series[chartHistorico.Series.Count - 1].Points.AddXY(((Meses)ho).ToString(), mes.Average());
                        ho++;
                    }
                    if (chartHistorico.ChartAreas[0].AxisY.Maximum < res1.Max())
                        chartHistorico.ChartAreas[0].AxisY.Maximum = res1.Max() * 1.05;
                }
            }
            catch
            {
                MessageBox.Show("Error construyendo gráfico en\nEstación-Variable");
                // After a failure, lets the chart recompute the automatic values it controls.
                chartHistorico.ResetAutoValues();
            }
        }

        /// <summary>
        /// Seeds a new Random from the first seven decimal digits of a fresh GUID's text; seven
        /// digits top out at 9999999, which fits in an int. Next(0, 255) excludes 255, so each
        /// channel lies in 0..254. Substring throws if the GUID text holds fewer than seven digits,
        /// and the calling methods catch that.
        /// </summary>
        private Color getRandomColor()
        {
            Guid g = Guid.NewGuid();
            String GuidString = new string(g.ToString().Where(x => Char.IsDigit(x)).ToArray());
            int v = int.Parse(GuidString.Substring(0, 7));
            Random re = new Random(v);
            Color color = Color.FromArgb(re.Next(0, 255), re.Next(0, 255), re.Next(0, 255));
            return color;
        }


        /// <summary>
        /// Click handler of Calcular, bound by the designer to this same method name; the overload
        /// is chosen by the (object, EventArgs) signature.
        /// </summary>
        private void HazHistorico(object sender, EventArgs e)
        {
            try
            {
                if (lista_estaciones.SelectedIndex >= 0)
                {
                    // Checked is the starting state, and the date pickers are disabled while it
                    // holds, so the whole series is plotted. Unchecked uses the picked range
                    // instead.
                    if (Check_Fecha.Checked == true)
                    {
                        Serie serie = seriess[lista_estaciones.SelectedIndex];
                        chartHistorico.Titles[0].Text = "Serie histórica " + serie.estacion.Codigo;
                        HazHistorico(serie.Fechas, serie.Datos);
                        this.serieSeleccionada = serie;
                    }
                    else
                    {
                        // ControlFecha2 supplies the start and ControlFecha1 the end, as seeded by
                        // cambiosfecha.
                        double ff1 = this.ControlFecha2.GetFecha();
                        double tf1 = this.ControlFecha1.GetFecha();

                        Serie serie = seriess[lista_estaciones.SelectedIndex];

                        tupla = serie.GetSerieTempo(ff1, tf1);

                        // Builds a trimmed copy that keeps the original name, station, parameter,
                        // type and temporality, so copytable treats it like the source series.
                        Serie es = new Serie(serie.Name, serie.estacion, this.tupla.Item1, this.tupla.Item2, serie.parametro, serie.TipoS, serie.temporalidad);
                        chartHistorico.Titles[0].Text = "Serie histórica " + serie.estacion.Codigo;
                        this.HazHistorico(es);
                        this.serieSeleccionada = es;
                    }
                }
                else
                {
                    MessageBox.Show("Seleccione una estación");
                }
            }
            catch
            {
                MessageBox.Show("Error seleccionando parámetros en\nEstación-Variable");
            }
        }

        /// <summary>
        /// Enables the two date pickers only while Check_Fecha is cleared, keeping them in step
        /// with the branch HazHistorico takes.
        /// </summary>
        private void activa_fechas(object sender, EventArgs e)
        {
            if (!Check_Fecha.Checked)
            {
                ControlFecha2.Enabled = true;
                ControlFecha1.Enabled = true;
            }
            else
            {
                ControlFecha2.Enabled = false;
                ControlFecha1.Enabled = false;
            }
        }

        /// <summary>
        /// The designer binds this to Boton_TablaValores's Click. It renders the chart at its
        /// current on-screen size into a bitmap and places it on the clipboard, replacing the
        /// previous contents.
        /// </summary>
        private void boton_copiar_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.Clear();
                Bitmap bmp = new Bitmap(chartHistorico.Width, chartHistorico.Height);
                chartHistorico.DrawToBitmap(bmp, new Rectangle(0, 0, chartHistorico.Width, chartHistorico.Height));
                Clipboard.SetData(System.Windows.Forms.DataFormats.Bitmap, bmp);
            }
            catch
            {

                MessageBox.Show("Error generando gráfico");
            }
        }

        /// <summary>
        /// The designer binds this to Boton_Copiar's Click; copytable handles its own errors, so
        /// this outer catch only sees failures outside copytable's try block.
        /// </summary>
        private void Boton_TablaValores_Click(object sender, EventArgs e)
        {
            try
            {
                copytable();
            }
            catch
            {
                MessageBox.Show("Error copiando archivo SIHI");
            }
        }

        private void copytable()
        {
            try
            {
                // serieSeleccionada is set only after a Calcular click, so this blocks copying
                // before any chart has been requested.
                if (this.serieSeleccionada == null)
                {
                    MessageBox.Show("Selecciona una serie antes de abrir la tabla de datos");
                    return;
                }
                // Monthly series are copied as the table the series itself builds. Daily series
                // are copied as the twelve averages in res, which the last daily chart produced,
                // not values recomputed from serieSeleccionada.
                if (this.serieSeleccionada.temporalidad == Temporalidad.Mensual)
                {
                    Funciones_plus_componentes.CopyDataToClipboard(this.serieSeleccionada.SerieToTable());
                }
                else if (this.serieSeleccionada.temporalidad == Temporalidad.Diario)
                {
                    DataTable Table = new DataTable();
                    Table.Columns.Add("Mes", typeof(string));
                    Table.Columns.Add("Dato", typeof(double));
                    int i1 = 0;
                    while (i1 < 12)
                    {
                        // Indexes res up to 11, so it needs all twelve averages; if no daily chart
                        // has filled res, the exception lands in the catch below.
                        Table.Rows.Add((Meses)i1, res[i1]);
                        i1++;
                    }
                    Funciones_plus_componentes.CopyDataToClipboard(Table);
                }
                // Shown after either branch, including when the temporality is neither monthly nor
                // daily and nothing was copied.
                MessageBox.Show("Serie de datos ha sido\ncopiada en el portapapeles.");
            }
            catch
            {
                MessageBox.Show("Error copiando archivo SIHI");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container when one exists; base.Dispose then
            // disposes the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
