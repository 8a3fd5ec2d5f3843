/*
 * Lets the user pick a station, a temporality and one of that station's matching series, then
 * turns the series into per-period results shown in a grid and a column chart, and can add those
 * results back to the station. Load fills the station combo from the current Startup record, and
 * any change to the station or temporality combo reruns LoadSeries, which rebuilds LoadedSeries
 * and the list box so that list index i always names LoadedSeries[i]. Picking a list entry can
 * copy the series' full date span into the date controls. The calculate button reads K and runs
 * Calculate, which fills the table and chart and keeps its output in resultSeries. The save button
 * then appends that stored series, plus an annual series derived from it for monthly data, to the
 * station's series.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using MathLib;
using Brisato;
namespace MapEditor
{
    /// <summary>
    /// Form state flows one way: LoadSeries fills LoadedSeries, Calculate reads the selected entry
    /// and writes resultSeries, and SaveButton_Click consumes resultSeries.
    /// </summary>
    public class SeriesChartForm2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilt on every LoadSeries call; positions match seriesList items one to one, so
        /// handlers index it with seriesList.SelectedIndex.
        /// </summary>
        public List<Serie> LoadedSeries;
        /// <summary>
        /// Copied from kNumeric only when the calculate button is clicked, so edits to the K box
        /// take effect on the next click, not immediately.
        /// </summary>
        private double coefficientK;
        public Estaciones Stations;
        /// <summary>
        /// Area times 1,000,000; Load divides it by 1,000,000 for the area box and Calculate
        /// multiplies the box value back before computing.
        /// </summary>
        public double Scale;
        /// <summary>
        /// Output of the last successful Calculate; stays null until then, so saving before
        /// calculating fails inside the save handler's try and only shows a message.
        /// </summary>
        private Serie resultSeries;
        /// <summary>
        /// Appended to the area label and to the result column and axis titles as a unit suffix.
        /// </summary>
        private char squaredChar = '²';
        private char cubedChar = '³';
        private string squaredText, cubedText;
        /// <summary>
        /// Read by IsSelectableSeries and by Calculate to choose the annual or monthly path;
        /// LoadSeries overwrites it from the temporality combo.
        /// </summary>
        public Temporalidad Temporality = Temporalidad.Anual;
        private Font tableFont = new Font(Localizer.cfy(""), 7f, FontStyle.Regular);
        private Font cellFont = new Font(Localizer.cfy(""), 7f, FontStyle.Regular);
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer mainSplit;
        private System.Windows.Forms.GroupBox calculationGroup;
        private System.Windows.Forms.NumericUpDown kNumeric;
        private System.Windows.Forms.GroupBox periodGroup;
        private System.Windows.Forms.CheckBox fullPeriodCheck;
        private Brisato.ControlFecha endDateControl;
        private Brisato.ControlFecha startDateControl;
        private System.Windows.Forms.Button calculateButton;
        private System.Windows.Forms.ListBox seriesList;
        private System.Windows.Forms.GroupBox stationGroup;
        private System.Windows.Forms.Label stationLabel;
        private System.Windows.Forms.ComboBox stationCombo;
        private System.Windows.Forms.SplitContainer resultSplit;
        private System.Windows.Forms.Label kLabel;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart;
        private System.Windows.Forms.Button copyButton;
        private System.Windows.Forms.Label temporalityLabel;
        private System.Windows.Forms.ComboBox temporalityCombo;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Label coefficientLabel;
        private System.Windows.Forms.NumericUpDown coefficientNumeric;
        private exartimata.BasicTable resultTable;
        private System.Windows.Forms.Label areaLabel;
        private System.Windows.Forms.NumericUpDown areaNumeric;
        private System.Windows.Forms.DataVisualization.Charting.Chart hiddenChart;
        private System.Windows.Forms.Label notesLabel;

        public SeriesChartForm2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new station means a new set of candidate series, so the list is rebuilt.
        /// </summary>
        private void StationCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSeries();
        }

        /// <summary>
        /// Builds the list of the current station's series that pass IsSelectableSeries and shows
        /// their names; selecting index 0 fires SeriesList_SelectedIndexChanged, which may reset
        /// the date range. Any exception, such as no station being selected yet, only shows a
        /// message.
        /// </summary>
        public void LoadSeries()
        {
            try
            {
                LoadedSeries = new List<Serie>();

                Estacion station = Stations.EstacionesT[stationCombo.SelectedIndex];
                // Combo index 0 maps to enum value 1 and index 1 to value 2; this must run before
                // the filter below because IsSelectableSeries compares against Temporality.
                Temporality = (Temporalidad)(temporalityCombo.SelectedIndex + 1);

                var filtered = station.Series.Where(IsSelectableSeries);
                var matching = filtered.ToList();
                LoadedSeries = LoadedSeries.Concat(matching).ToList();

                seriesList.Items.Clear();
                foreach (var serie in LoadedSeries)
                {
                    seriesList.Items.Add(serie.Name);
                }
                if (seriesList.Items.Count > 0)
                {
                    seriesList.SelectedIndex = 0;
                }
                // Annual calculation uses K and monthly uses the fixed coefficient, so only the
                // box the chosen path reads is left editable.
                if (Temporality == Temporalidad.Anual)
                {
                    coefficientNumeric.Enabled = false;
                    kNumeric.Enabled = true;
                }
                else if (Temporality == Temporalidad.Mensual)
                {
                    coefficientNumeric.Enabled = true;
                    kNumeric.Enabled = false;
                }
            }
            catch
            {
                MessageBox.Show(Localizer.cfy("@Ŷɱͭѳ"));
            }
        }

        /// <summary>
        /// With the full-period box checked, the date controls mirror the selected series' first
        /// and last dates; an empty date array leaves them unchanged, and with the box unchecked
        /// the user's own dates are kept.
        /// </summary>
        private void SeriesList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (seriesList.SelectedIndex >= 0)
            {
                if (fullPeriodCheck.Checked)
                {
                    if (LoadedSeries[seriesList.SelectedIndex].Fechas.Length > 0)
                    {
                        startDateControl.SetFecha(LoadedSeries[seriesList.SelectedIndex].Fechas[0]);
                        endDateControl.SetFecha(LoadedSeries[seriesList.SelectedIndex].Fechas[LoadedSeries[seriesList.SelectedIndex].Fechas.Length - 1]);
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: setting stationCombo.SelectedIndex fires LoadSeries, and setting
        /// temporalityCombo.SelectedIndex afterwards fires it again, so the final list reflects the
        /// default temporality; any failure here exits the whole application.
        /// </summary>
        private void SeriesChartForm2_Load(object sender, EventArgs e)
        {
            try
            {
                squaredText = this.squaredChar.ToString();
                cubedText = this.cubedChar.ToString();
                areaLabel.Text = Localizer.cfy("ÉŵɣͤФԫ٩ݬ") + this.squaredChar.ToString() + Localizer.cfy("(");
                // The same record value is passed as the digit count to every Math.Round in
                // Calculate, so the grid shows values at the precision they were rounded to.
                resultTable.Presicion = Startup.Records[Startup.RetryCount].nc;
                Stations = Startup.Records[Startup.RetryCount].mw;
                foreach (var station in Stations.EstacionesT)
                {
                    stationCombo.Items.Add(station.Codigo);
                }
                if (stationCombo.Items.Count > 0)
                {
                    stationCombo.SelectedIndex = 0;
                }
                else
                {
                    // No stations means nothing can be computed; setting DialogResult closes the
                    // form if it is being shown as a dialog.
                    MessageBox.Show(Localizer.cfy(""));
                    DialogResult = DialogResult.Cancel;
                }
                temporalityCombo.SelectedIndex = 1;
                areaNumeric.Value = (decimal)Scale / 1000000;
            }
            catch
            {
                MessageBox.Show(Localizer.cfy("@Ŷɱͭѳ"));
                Application.Exit();
            }
        }

        /// <summary>
        /// K is captured here rather than inside Calculate, so Calculate always works on the value
        /// present at the last click.
        /// </summary>
        private void CalculateButton_Click(object sender, EventArgs e)
        {
            coefficientK = (double)kNumeric.Value;
            Calculate();
        }

        /// <summary>
        /// Reads the date range and area, takes the selected series' values for that range, and
        /// builds the table columns, chart series and resultSeries for the current temporality. A
        /// final row of averages closes the table. Any exception shows a message and sets
        /// DialogResult to Cancel.
        /// </summary>
        private void Calculate()
        {
            try
            {
                double FechaI = startDateControl.GetFecha();
                double FechaF = endDateControl.GetFecha();
                Scale = (double)areaNumeric.Value * 1000000;
                chart.ResetAutoValues();
                Serie selected = this.LoadedSeries[seriesList.SelectedIndex];
                // Item1 holds the X values (used as dates) and Item2 the matching values; the two
                // lists are walked in step by index below.
                Tuple<double[], double[]> interval = selected.GetSerieTempo(FechaI, FechaF);
                chart.Series.Clear();
                DataTable st = new DataTable();
                int mes;
                List<System.Windows.Forms.DataVisualization.Charting.Series> listmax;
                if (Temporality == Temporalidad.Anual)
                {
                    st.Columns.Add(Localizer.cfy("Bǳɮ"), typeof(String));
                    st.Columns.Add(Localizer.cfy(""), typeof(double));
                    st.Columns.Add(Localizer.cfy("AŤ"), typeof(double));
                    st.Columns.Add(Localizer.cfy("") + this.cubedChar.ToString() + Localizer.cfy("("), typeof(double));
                }
                else
                {
                    st.Columns.Add(Localizer.cfy("Nŧɲ"), typeof(String));
                    st.Columns.Add(Localizer.cfy(""), typeof(double));
                    st.Columns.Add(Localizer.cfy("AŤ"), typeof(double));
                    st.Columns.Add(Localizer.cfy("") + this.cubedChar.ToString() + Localizer.cfy("("), typeof(double));
                }
                listmax = new List<System.Windows.Forms.DataVisualization.Charting.Series>();
                List<double> listfactorc = new List<double>();
                List<double> listqe = new List<double>();
                List<double> dias = interval.Item1.ToList();
                List<double> ff = interval.Item2.ToList();
                mes = 0;
                // X axis starts one unit before the first point so the first column is not drawn
                // on the axis edge.
                double x1 = dias.Min() - 1;
                double x2 = dias.Max();
                int div = 1;
                // An empty interval makes Min throw before this point and lands in the catch; a
                // single point reaches this check and stops with a message.
                if (dias.Count <= 1)
                {
                    MessageBox.Show(Localizer.cfy(""));
                    return;
                }
                if (Temporality == Temporalidad.Anual)
                {
                    listmax = new List<System.Windows.Forms.DataVisualization.Charting.Series>();
                    listmax.Add(new System.Windows.Forms.DataVisualization.Charting.Series(Localizer.cfy("RŦɱ͢")));
                    listmax[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                    listmax[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                    listmax[0].XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
                    listmax[0].YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
                    // mes is both the loop counter and the index into ff, listfactorc and listqe,
                    // so the three lists stay aligned with dias.
                    foreach (double fecha in dias)
                    {
                        // Two formulas split at K = 0.15. With K = 0.1 and a value of 800: 0.1 ×
                        // (800 − 250) / 2000 = 0.0275. With K = 0.2 and 800, the second branch
                        // gives 0.055 + (0.05 / 1.5) ≈ 0.0883.
                        if (coefficientK <= 0.15)
                        {
                            listfactorc.Add(Math.Round(coefficientK * ((ff)[mes] - 250) / 2000, Startup.Records[Startup.RetryCount].nc));
                        }
                        else
                        {
                            listfactorc.Add(Math.Round((((ff)[mes] - 250) * coefficientK / 2000) + ((coefficientK - 0.15) / 1.5), Startup.Records[Startup.RetryCount].nc));
                        }
                        // Values below 250 make the factor negative; it is clamped to zero so the
                        // result can't go below zero.
                        if (listfactorc[mes] < 0)
                        {
                            listfactorc[mes] = 0;
                        }
                        // Example: area box 2 gives Scale 2,000,000; with factor 0.0275 and value
                        // 800, 2,000,000 × 0.0275 × 0.8 / 1000 = 44.
                        listqe.Add(Math.Round(this.Scale * listfactorc[mes] * ((ff)[mes] / 1000) / 1000.0, Startup.Records[Startup.RetryCount].nc));
                        st.Rows.Add(new object[] {MathLib.Funciones.FechaSistemToStandard(fecha), (ff)[mes],
                                                   listfactorc[mes], listqe[mes]});
                        listmax[0].Points.AddXY(fecha, listqe[mes]);
                        mes++;
                    }
                    // Axis step grows with the span so labels don't crowd. Example: X from 10 to
                    // 30 gives x1 = 9 and span 21, so div = 2.
                    if ((x2 - x1) < 15)
                    {
                        div = 1;
                    }
                    else if ((x2 - x1) < 35)
                    {
                        div = 2;
                    }
                    else if ((x2 - x1) < 50)
                    {
                        div = 4;
                    }
                    else
                    {
                        div = 6;
                    }
                    chart.ChartAreas[0].AxisY.LabelStyle.Format = Localizer.cfy("5Īȳ̲б");
                    chart.ChartAreas[0].AxisX.Minimum = x1;
                    // Rounds the span up to a whole number of steps, half away from zero: span 21
                    // with div 2 gives 10.5 → 11, so the maximum is 9 + 22 = 31.
                    double xmax = x1 + (div * Math.Round((x2 - x1) / div, 0, MidpointRounding.AwayFromZero));
                    chart.ChartAreas[0].AxisX.Maximum = xmax;
                    chart.ChartAreas[0].AxisX.Interval = div;
                    chart.ChartAreas[0].Position.Auto = true;
                    chart.ChartAreas[0].AxisX.LabelStyle.Interval = div;
                }
                else if (Temporality == Temporalidad.Mensual)
                {
                    listmax = new List<System.Windows.Forms.DataVisualization.Charting.Series>();
                    listmax.Add(new System.Windows.Forms.DataVisualization.Charting.Series(Localizer.cfy("RŦɱ͢")));
                    listmax[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                    chart.ChartAreas[0].AxisY.LabelStyle.Format = Localizer.cfy("5Īȳ̲б");
                    listmax[0].XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
                    listmax[0].YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
                    chart.ChartAreas[0].AxisX.LabelStyle.Angle = 0;
                    chart.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
                    chart.ChartAreas[0].AxisX.LabelStyle.Interval = 1;
                    // Twelve month columns sit at positions 1 to 12; the 0 and 13 bounds leave
                    // half a slot of margin on each side.
                    chart.ChartAreas[0].AxisX.Minimum = 0;
                    chart.ChartAreas[0].AxisX.Maximum = 13;
                    // Monthly mode uses a single coefficient for every month, so listfactorc holds
                    // one entry and is read at index 0.
                    listfactorc.Add((double)this.coefficientNumeric.Value);
                    for (int mesn = 1; mesn <= 12; mesn++)
                    {
                        var tuplemes = selected.GetMes(mesn - 1);

                        // Example: area 2 (Scale 2,000,000), coefficient 0.2 and a monthly average
                        // of 50 give 2000 × 0.2 × 50 / 1000 = 20.
                        listqe.Add(Math.Round(
                            (this.Scale / 1000.0) * listfactorc[0] *
                            tuplemes.Item2.Average() / 1000, Startup.Records[Startup.RetryCount].nc));

                        st.Rows.Add(new object[] {GetMonthName(mesn),
                                               tuplemes.Item2.Average(),
                                                    listfactorc[0],
                                                listqe[mesn-1]});
                        listmax[0].Points.AddXY(GetMonthName(mesn), new object[]{listqe[mesn-1]});
                    }
                }
                chart.Series.Add(listmax[0]);
                // The saved series keeps one value per point of the chosen range: monthly mode
                // applies the monthly formula to each raw value in ff, while annual mode reuses
                // the values already computed for the table.
                List<double> volumes = Temporality == Temporalidad.Mensual ? ff.Select(p => Math.Round((this.Scale / 1000.0) * listfactorc[0] * p / 1000, Startup.Records[Startup.RetryCount].nc)).ToList() : listqe;
                this.resultSeries = new Serie(selected.Name, selected.estacion, dias.ToArray(), volumes.ToArray(), Parametro.qe, Tipo.recorridos, Temporality);
                // Summary row of averages; in monthly mode the factor column average is just the
                // single coefficient.
                st.Rows.Add(new object[] {Localizer.cfy(""), Math.Round(ff.Average(), Startup.Records[Startup.RetryCount].nc),
                                           Math.Round(listfactorc.Average(), Startup.Records[Startup.RetryCount].nc),
                                           Math.Round(listqe.Average(), Startup.Records[Startup.RetryCount].nc)});
                resultTable.DataSource = st;
                chart.ChartAreas[0].AxisX.LabelStyle.Font = new System.Drawing.Font(Localizer.cfy("DŶɪͣѭ"),
                    7.0F, System.Drawing.FontStyle.Regular);
                chart.ChartAreas[0].AxisY.LabelStyle.Font = new System.Drawing.Font(Localizer.cfy("DŶɪͣѭ"),
                    7.0F, System.Drawing.FontStyle.Regular);
                chart.ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font(Localizer.cfy("DŶɪͣѭ"),
                    8, System.Drawing.FontStyle.Regular);
                chart.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font(Localizer.cfy("DŶɪͣѭ"),
                    8, System.Drawing.FontStyle.Regular);
                chart.ChartAreas[0].BorderColor = Color.Black;
                chart.ChartAreas[0].AxisY.Title = Localizer.cfy("")
                    + cubedChar.ToString() + Localizer.cfy("(");
                chart.ChartAreas[0].AxisX.Title = Localizer.cfy("CšɠͪѠ");
                // Chart title ends with the station code of the series being shown.
                chart.Titles[0].Text = Localizer.cfy("") + selected.estacion.Codigo;
                chart.ChartAreas[0].BorderWidth = 2;
                chart.ChartAreas[0].Position.Auto = true;
                // Axis limits were set by hand above, so the scale is recomputed before the chart
                // is drawn.
                chart.ChartAreas[0].RecalculateAxesScale();
            }
            catch
            {
                MessageBox.Show(Localizer.cfy(""));
                DialogResult = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Maps 1 to 12 onto localized month labels in calendar order; any other number returns the
        /// initial default text.
        /// </summary>
        public string GetMonthName(int month)
        {
            string msg = Localizer.cfy("");
            switch (month)
            {
                case 1:
                    msg = Localizer.cfy("FŬɤ");
                    break;
                case 2:
                    msg = Localizer.cfy("Eŧɣ");
                    break;
                case 3:
                    msg = Localizer.cfy("Nţɳ");
                    break;
                case 4:
                    msg = Localizer.cfy("BŠɳ");
                    break;
                case 5:
                    msg = Localizer.cfy("Nţɸ");
                    break;
                case 6:
                    msg = Localizer.cfy("Iŷɯ");
                    break;
                case 7:
                    msg = Localizer.cfy("Iŷɭ");
                    break;
                case 8:
                    msg = Localizer.cfy("Bťɮ");
                    break;
                case 9:
                    msg = Localizer.cfy("Pŧɱ");
                    break;
                case 10:
                    msg = Localizer.cfy("Lšɵ");
                    break;
                case 11:
                    msg = Localizer.cfy("Mŭɷ");
                    break;
                case 12:
                    msg = Localizer.cfy("Gūɢ");
                    break;
                default:
                    break;
            }
            return msg;
        }

        /// <summary>
        /// Seeds Random from the first seven decimal digits found in a new GUID's text, so the seed
        /// is at most 9,999,999 and fits in an int; Next(0, 255) yields each channel in 0–254.
        /// </summary>
        private Color RandomColor()
        {
            Guid guid = Guid.NewGuid();
            string digits = new string(guid.ToString().Where(char.IsDigit).ToArray());
            int seed = int.Parse(digits.Substring(0, 7));
            Random random = new Random(seed);
            Color color = Color.FromArgb(
            random.Next(0, 255),
            random.Next(0, 255),
            random.Next(0, 255));
            return color;
        }

        /// <summary>
        /// Date controls are editable only when the full-period box is cleared; when checked, their
        /// values come from SeriesList_SelectedIndexChanged.
        /// </summary>
        private void FullPeriodCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (fullPeriodCheck.Checked == false)
            {
                startDateControl.Enabled = true;
                endDateControl.Enabled = true;
            }
            else
            {
                startDateControl.Enabled = false;
                endDateControl.Enabled = false;
            }
        }

        /// <summary>
        /// Renders the chart at its current on-screen size into a bitmap and puts that image on the
        /// clipboard.
        /// </summary>
        private void CopyButton_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.Clear();
                Bitmap bmp = new Bitmap(chart.Width, chart.Height);
                chart.DrawToBitmap(bmp, new Rectangle(0, 0, chart.Width, chart.Height));
                Clipboard.SetData(DataFormats.Bitmap, bmp);
            }
            catch
            {
                MessageBox.Show(Localizer.cfy(""));
            }
        }

        private void TemporalityCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSeries();
        }

        /// <summary>
        /// Annual results are added as they are; monthly results are added and also condensed by
        /// FuncionesMultiples.ProcesaSeriesMens into an annual series, which is added with the same
        /// name. Each click appends again.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.resultSeries.temporalidad == Temporalidad.Anual)
                {
                    resultSeries.estacion.Series.Add(resultSeries);
                }
                else
                {
                    var st = FuncionesMultiples.ProcesaSeriesMens(resultSeries.Fechas, resultSeries.Datos, Startup.Records[Startup.RetryCount].nf[1], Startup.Records[Startup.RetryCount].nc, resultSeries.TipoS);
                    resultSeries.estacion.Series.Add(resultSeries);
                    resultSeries.estacion.Series.Add(new Serie(resultSeries.Name, resultSeries.estacion, st[0], st[1], Parametro.qe, resultSeries.TipoS, Temporalidad.Anual));
                }

            }
            catch
            {
                MessageBox.Show(Localizer.cfy(""));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: mainSplit's left pane holds resultSplit with the table above and the
        /// chart below, the right pane holds the station and calculation groups. The date controls
        /// start disabled to match the full-period box starting checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeriesChartForm2));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0, 0);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1, 0);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0, 1);
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint4 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0, 0);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint5 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1, 0);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint6 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0, 1);
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title5 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title6 = new System.Windows.Forms.DataVisualization.Charting.Title();
            mainSplit = new System.Windows.Forms.SplitContainer();
            resultSplit = new System.Windows.Forms.SplitContainer();
            resultTable = new exartimata.BasicTable();
            copyButton = new System.Windows.Forms.Button();
            chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            hiddenChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            calculationGroup = new System.Windows.Forms.GroupBox();
            areaLabel = new System.Windows.Forms.Label();
            areaNumeric = new System.Windows.Forms.NumericUpDown();
            coefficientLabel = new System.Windows.Forms.Label();
            coefficientNumeric = new System.Windows.Forms.NumericUpDown();
            saveButton = new System.Windows.Forms.Button();
            kLabel = new System.Windows.Forms.Label();
            kNumeric = new System.Windows.Forms.NumericUpDown();
            periodGroup = new System.Windows.Forms.GroupBox();
            fullPeriodCheck = new System.Windows.Forms.CheckBox();
            endDateControl = new Brisato.ControlFecha();
            startDateControl = new Brisato.ControlFecha();
            calculateButton = new System.Windows.Forms.Button();
            seriesList = new System.Windows.Forms.ListBox();
            stationGroup = new System.Windows.Forms.GroupBox();
            temporalityLabel = new System.Windows.Forms.Label();
            temporalityCombo = new System.Windows.Forms.ComboBox();
            stationLabel = new System.Windows.Forms.Label();
            stationCombo = new System.Windows.Forms.ComboBox();
            notesLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(mainSplit)).BeginInit();
            mainSplit.Panel1.SuspendLayout();
            mainSplit.Panel2.SuspendLayout();
            mainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(resultSplit)).BeginInit();
            resultSplit.Panel1.SuspendLayout();
            resultSplit.Panel2.SuspendLayout();
            resultSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(resultTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hiddenChart)).BeginInit();
            calculationGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(areaNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(coefficientNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kNumeric)).BeginInit();
            periodGroup.SuspendLayout();
            stationGroup.SuspendLayout();
            SuspendLayout();
            // 
            // mainSplit
            // 
            mainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            mainSplit.IsSplitterFixed = true;
            mainSplit.Location = new System.Drawing.Point(0, 0);
            mainSplit.Name = Localizer.cfy("");
            // 
            // mainSplit.Panel1
            // 
            mainSplit.Panel1.Controls.Add(resultSplit);
            // 
            // mainSplit.Panel2
            // 
            mainSplit.Panel2.Controls.Add(calculationGroup);
            mainSplit.Panel2.Controls.Add(stationGroup);
            mainSplit.Size = new System.Drawing.Size(1078, 572);
            mainSplit.SplitterDistance = 863;
            mainSplit.TabIndex = 0;
            // 
            // resultSplit
            // 
            resultSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            resultSplit.Location = new System.Drawing.Point(0, 0);
            resultSplit.Name = Localizer.cfy("");
            resultSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // resultSplit.Panel1
            // 
            resultSplit.Panel1.Controls.Add(resultTable);
            // 
            // resultSplit.Panel2
            // 
            resultSplit.Panel2.Controls.Add(copyButton);
            resultSplit.Panel2.Controls.Add(chart);
            resultSplit.Panel2.Controls.Add(hiddenChart);
            resultSplit.Size = new System.Drawing.Size(863, 572);
            resultSplit.SplitterDistance = 243;
            resultSplit.SplitterWidth = 2;
            resultSplit.TabIndex = 0;
            // 
            // resultTable
            // 
            resultTable.AllowUserToAddRows = false;
            resultTable.AllowUserToDeleteRows = false;
            resultTable.AllowUserToOrderColumns = true;
            resultTable.AllowUserToResizeColumns = false;
            resultTable.AllowUserToResizeRows = false;
            alternatingStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            alternatingStyle.BackColor = System.Drawing.SystemColors.Window;
            alternatingStyle.Font = new System.Drawing.Font(Localizer.cfy(""), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            alternatingStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            alternatingStyle.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            alternatingStyle.SelectionForeColor = System.Drawing.Color.Black;
            alternatingStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            resultTable.AlternatingRowsDefaultCellStyle = alternatingStyle;
            resultTable.BackgroundColor = System.Drawing.Color.White;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font(Localizer.cfy(""), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            headerStyle.SelectionForeColor = System.Drawing.Color.Black;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            resultTable.ColumnHeadersDefaultCellStyle = headerStyle;
            resultTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font(Localizer.cfy(""), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            cellStyle.SelectionForeColor = System.Drawing.Color.Black;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            resultTable.DefaultCellStyle = cellStyle;
            resultTable.Dock = System.Windows.Forms.DockStyle.Fill;
            resultTable.GridColor = System.Drawing.Color.Black;
            resultTable.Isformatiable = true;
            resultTable.IsSorteable = true;
            resultTable.Location = new System.Drawing.Point(0, 0);
            resultTable.Name = Localizer.cfy("qťɡͮѠ");
            resultTable.Presicion = 5;
            resultTable.ReadOnly = true;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font(Localizer.cfy(""), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            rowHeaderStyle.SelectionForeColor = System.Drawing.Color.Black;
            resultTable.RowHeadersDefaultCellStyle = rowHeaderStyle;
            resultTable.RowHeadersWidth = 10;
            resultTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            resultTable.ShowCellErrors = false;
            resultTable.ShowCellToolTips = false;
            resultTable.ShowEditingIcon = false;
            resultTable.ShowRowErrors = false;
            resultTable.Size = new System.Drawing.Size(863, 243);
            resultTable.TabIndex = 0;
            // 
            // copyButton
            // 
            copyButton.BackColor = System.Drawing.Color.White;
            copyButton.Image = ((System.Drawing.Image)(resources.GetObject(Localizer.cfy(""))));
            copyButton.Location = new System.Drawing.Point(818, 3);
            copyButton.Name = Localizer.cfy("");
            copyButton.Size = new System.Drawing.Size(29, 26);
            copyButton.TabIndex = 5;
            copyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            copyButton.UseVisualStyleBackColor = false;
            copyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // chart
            // 
            chart.BorderlineColor = System.Drawing.Color.Black;
            chart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.TitleFont = new System.Drawing.Font(Localizer.cfy(""), 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.IsSameFontSizeForAllAxes = true;
            chartArea1.Name = Localizer.cfy("");
            chart.ChartAreas.Add(chartArea1);
            chart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = Localizer.cfy("");
            legend1.Title = Localizer.cfy("");
            chart.Legends.Add(legend1);
            chart.Location = new System.Drawing.Point(0, 0);
            chart.Name = Localizer.cfy("");
            series1.BackSecondaryColor = System.Drawing.Color.Black;
            series1.ChartArea = Localizer.cfy("");
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.White;
            series1.Font = new System.Drawing.Font(Localizer.cfy(""), 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series1.IsXValueIndexed = true;
            series1.Legend = Localizer.cfy("");
            series1.Name = Localizer.cfy("");
            dataPoint1.LabelFormat = Localizer.cfy("");
            dataPoint1.LegendText = Localizer.cfy("");
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series1.Points.Add(dataPoint3);
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            chart.Series.Add(series1);
            chart.Size = new System.Drawing.Size(863, 327);
            chart.TabIndex = 1;
            title1.Font = new System.Drawing.Font(Localizer.cfy("MŹɣͨѤԧوݤࡶॱ੭୶"), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            title1.Name = Localizer.cfy("");
            title1.Text = Localizer.cfy("");
            title1.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            title2.Alignment = System.Drawing.ContentAlignment.TopCenter;
            title2.DockedToChartArea = Localizer.cfy("");
            title2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            title2.DockingOffset = 13;
            title2.Name = Localizer.cfy("");
            title2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            title2.TextStyle = System.Windows.Forms.DataVisualization.Charting.TextStyle.Shadow;
            title3.Alignment = System.Drawing.ContentAlignment.TopCenter;
            title3.DockedToChartArea = Localizer.cfy("");
            title3.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            title3.DockingOffset = -8;
            title3.Name = Localizer.cfy("");
            chart.Titles.Add(title1);
            chart.Titles.Add(title2);
            chart.Titles.Add(title3);
            // 
            // hiddenChart
            // 
            hiddenChart.BorderlineColor = System.Drawing.Color.Black;
            hiddenChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea2.AxisX.IsLabelAutoFit = false;
            chartArea2.AxisX.TitleFont = new System.Drawing.Font(Localizer.cfy(""), 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.Name = Localizer.cfy("");
            hiddenChart.ChartAreas.Add(chartArea2);
            hiddenChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Name = Localizer.cfy("");
            legend2.Title = Localizer.cfy("");
            hiddenChart.Legends.Add(legend2);
            hiddenChart.Location = new System.Drawing.Point(0, 0);
            hiddenChart.Name = Localizer.cfy("");
            series2.BackSecondaryColor = System.Drawing.Color.Black;
            series2.ChartArea = Localizer.cfy("");
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.White;
            series2.Font = new System.Drawing.Font(Localizer.cfy(""), 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series2.IsXValueIndexed = true;
            series2.Legend = Localizer.cfy("");
            series2.Name = Localizer.cfy("");
            dataPoint4.LabelFormat = Localizer.cfy("");
            dataPoint4.LegendText = Localizer.cfy("");
            series2.Points.Add(dataPoint4);
            series2.Points.Add(dataPoint5);
            series2.Points.Add(dataPoint6);
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            hiddenChart.Series.Add(series2);
            hiddenChart.Size = new System.Drawing.Size(863, 327);
            hiddenChart.TabIndex = 6;
            title4.Font = new System.Drawing.Font(Localizer.cfy("MŹɣͨѤԧوݤࡶॱ੭୶"), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title4.Name = Localizer.cfy("");
            title4.Text = Localizer.cfy("");
            title4.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            title5.Alignment = System.Drawing.ContentAlignment.TopCenter;
            title5.DockedToChartArea = Localizer.cfy("");
            title5.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            title5.DockingOffset = 13;
            title5.Name = Localizer.cfy("");
            title5.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            title5.TextStyle = System.Windows.Forms.DataVisualization.Charting.TextStyle.Shadow;
            title6.Alignment = System.Drawing.ContentAlignment.TopCenter;
            title6.DockedToChartArea = Localizer.cfy("");
            title6.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            title6.DockingOffset = -8;
            title6.Name = Localizer.cfy("");
            hiddenChart.Titles.Add(title4);
            hiddenChart.Titles.Add(title5);
            hiddenChart.Titles.Add(title6);
            hiddenChart.Visible = false;
            // 
            // calculationGroup
            // 
            calculationGroup.BackColor = System.Drawing.SystemColors.Control;
            calculationGroup.Controls.Add(notesLabel);
            calculationGroup.Controls.Add(areaLabel);
            calculationGroup.Controls.Add(areaNumeric);
            calculationGroup.Controls.Add(coefficientLabel);
            calculationGroup.Controls.Add(coefficientNumeric);
            calculationGroup.Controls.Add(saveButton);
            calculationGroup.Controls.Add(kLabel);
            calculationGroup.Controls.Add(kNumeric);
            calculationGroup.Controls.Add(periodGroup);
            calculationGroup.Controls.Add(calculateButton);
            calculationGroup.Controls.Add(seriesList);
            calculationGroup.Location = new System.Drawing.Point(2, 85);
            calculationGroup.Name = Localizer.cfy("");
            calculationGroup.Size = new System.Drawing.Size(209, 484);
            calculationGroup.TabIndex = 13;
            calculationGroup.TabStop = false;
            calculationGroup.Text = Localizer.cfy("");
            // 
            // areaLabel
            // 
            areaLabel.AutoSize = true;
            areaLabel.Location = new System.Drawing.Point(18, 206);
            areaLabel.Name = Localizer.cfy("");
            areaLabel.Size = new System.Drawing.Size(64, 13);
            areaLabel.TabIndex = 11;
            areaLabel.Text = Localizer.cfy("");
            // 
            // areaNumeric
            // 
            areaNumeric.DecimalPlaces = 3;
            areaNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            areaNumeric.Location = new System.Drawing.Point(110, 204);
            areaNumeric.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            areaNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            areaNumeric.Name = Localizer.cfy("");
            areaNumeric.Size = new System.Drawing.Size(90, 20);
            areaNumeric.TabIndex = 10;
            areaNumeric.Value = new decimal(new int[] {
            15,
            0,
            0,
            131072});
            // 
            // coefficientLabel
            // 
            coefficientLabel.AutoSize = true;
            coefficientLabel.Location = new System.Drawing.Point(17, 273);
            coefficientLabel.Name = Localizer.cfy("");
            coefficientLabel.Size = new System.Drawing.Size(55, 13);
            coefficientLabel.TabIndex = 9;
            coefficientLabel.Text = Localizer.cfy("");
            coefficientLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // coefficientNumeric
            // 
            coefficientNumeric.DecimalPlaces = 3;
            coefficientNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            coefficientNumeric.Location = new System.Drawing.Point(111, 271);
            coefficientNumeric.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            196608});
            coefficientNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            coefficientNumeric.Name = Localizer.cfy("");
            coefficientNumeric.Size = new System.Drawing.Size(90, 20);
            coefficientNumeric.TabIndex = 8;
            coefficientNumeric.Value = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            // 
            // saveButton
            // 
            saveButton.Location = new System.Drawing.Point(111, 297);
            saveButton.Name = Localizer.cfy("");
            saveButton.Size = new System.Drawing.Size(75, 23);
            saveButton.TabIndex = 7;
            saveButton.Text = Localizer.cfy("");
            saveButton.UseVisualStyleBackColor = true;
            saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // kLabel
            // 
            kLabel.AutoSize = true;
            kLabel.Location = new System.Drawing.Point(17, 239);
            kLabel.Name = Localizer.cfy("");
            kLabel.Size = new System.Drawing.Size(17, 13);
            kLabel.TabIndex = 6;
            kLabel.Text = Localizer.cfy("Iġ");
            // 
            // kNumeric
            // 
            kNumeric.DecimalPlaces = 3;
            kNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            kNumeric.Location = new System.Drawing.Point(111, 237);
            kNumeric.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            196608});
            kNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            kNumeric.Name = Localizer.cfy("");
            kNumeric.Size = new System.Drawing.Size(90, 20);
            kNumeric.TabIndex = 5;
            kNumeric.Value = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            // 
            // periodGroup
            // 
            periodGroup.Controls.Add(fullPeriodCheck);
            periodGroup.Controls.Add(endDateControl);
            periodGroup.Controls.Add(startDateControl);
            periodGroup.Location = new System.Drawing.Point(5, 114);
            periodGroup.Name = Localizer.cfy("");
            periodGroup.Size = new System.Drawing.Size(196, 88);
            periodGroup.TabIndex = 4;
            periodGroup.TabStop = false;
            periodGroup.Text = Localizer.cfy("");
            // 
            // fullPeriodCheck
            // 
            fullPeriodCheck.AutoSize = true;
            fullPeriodCheck.Checked = true;
            fullPeriodCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            fullPeriodCheck.Location = new System.Drawing.Point(15, 19);
            fullPeriodCheck.Name = Localizer.cfy("");
            fullPeriodCheck.Size = new System.Drawing.Size(96, 17);
            fullPeriodCheck.TabIndex = 6;
            fullPeriodCheck.Text = Localizer.cfy("");
            fullPeriodCheck.UseVisualStyleBackColor = true;
            fullPeriodCheck.CheckedChanged += new System.EventHandler(this.FullPeriodCheck_CheckedChanged);
            //
            // endDateControl
            // 
            endDateControl.BackColor = System.Drawing.Color.Transparent;
            endDateControl.Enabled = false;
            endDateControl.Location = new System.Drawing.Point(10, 60);
            endDateControl.Name = Localizer.cfy("");
            endDateControl.Size = new System.Drawing.Size(175, 22);
            endDateControl.TabIndex = 5;
            endDateControl.texto = Localizer.cfy("");
            // 
            // startDateControl
            // 
            startDateControl.BackColor = System.Drawing.Color.Transparent;
            startDateControl.Enabled = false;
            startDateControl.Location = new System.Drawing.Point(10, 38);
            startDateControl.Name = Localizer.cfy("");
            startDateControl.Size = new System.Drawing.Size(175, 22);
            startDateControl.TabIndex = 4;
            startDateControl.texto = Localizer.cfy("");
            // 
            // calculateButton
            // 
            calculateButton.Location = new System.Drawing.Point(20, 297);
            calculateButton.Name = Localizer.cfy("");
            calculateButton.Size = new System.Drawing.Size(75, 23);
            calculateButton.TabIndex = 3;
            calculateButton.Text = Localizer.cfy("");
            calculateButton.UseVisualStyleBackColor = true;
            calculateButton.Click += new System.EventHandler(this.CalculateButton_Click);
            // 
            // seriesList
            // 
            seriesList.FormattingEnabled = true;
            seriesList.Location = new System.Drawing.Point(6, 19);
            seriesList.Name = Localizer.cfy("");
            seriesList.Size = new System.Drawing.Size(197, 95);
            seriesList.TabIndex = 1;
            seriesList.SelectedIndexChanged += new System.EventHandler(this.SeriesList_SelectedIndexChanged);
            // 
            // stationGroup
            // 
            stationGroup.BackColor = System.Drawing.SystemColors.Control;
            stationGroup.Controls.Add(temporalityLabel);
            stationGroup.Controls.Add(temporalityCombo);
            stationGroup.Controls.Add(stationLabel);
            stationGroup.Controls.Add(stationCombo);
            stationGroup.Location = new System.Drawing.Point(3, 3);
            stationGroup.Name = Localizer.cfy("");
            stationGroup.Size = new System.Drawing.Size(209, 76);
            stationGroup.TabIndex = 12;
            stationGroup.TabStop = false;
            stationGroup.Text = Localizer.cfy("");
            // 
            // temporalityLabel
            // 
            temporalityLabel.AutoSize = true;
            temporalityLabel.Location = new System.Drawing.Point(3, 43);
            temporalityLabel.Name = Localizer.cfy("");
            temporalityLabel.Size = new System.Drawing.Size(71, 13);
            temporalityLabel.TabIndex = 3;
            temporalityLabel.Text = Localizer.cfy("");
            // 
            // temporalityCombo
            // 
            temporalityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            temporalityCombo.FormattingEnabled = true;
            temporalityCombo.Items.AddRange(new object[] {
            Localizer.cfy(""),
            Localizer.cfy("DŪɶͣѭ")});
            temporalityCombo.Location = new System.Drawing.Point(74, 40);
            temporalityCombo.Name = Localizer.cfy("");
            temporalityCombo.Size = new System.Drawing.Size(121, 21);
            temporalityCombo.TabIndex = 2;
            temporalityCombo.SelectedIndexChanged += new System.EventHandler(this.TemporalityCombo_SelectedIndexChanged);
            // 
            // stationLabel
            // 
            stationLabel.AutoSize = true;
            stationLabel.Location = new System.Drawing.Point(6, 16);
            stationLabel.Name = Localizer.cfy("");
            stationLabel.Size = new System.Drawing.Size(59, 13);
            stationLabel.TabIndex = 1;
            stationLabel.Text = Localizer.cfy("");
            // 
            // stationCombo
            // 
            stationCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            stationCombo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            stationCombo.FormattingEnabled = true;
            stationCombo.Location = new System.Drawing.Point(74, 13);
            stationCombo.Name = Localizer.cfy("");
            stationCombo.Size = new System.Drawing.Size(121, 21);
            stationCombo.TabIndex = 0;
            stationCombo.SelectedIndexChanged += new System.EventHandler(this.StationCombo_SelectedIndexChanged);
            // 
            // notesLabel
            // 
            notesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            notesLabel.Font = new System.Drawing.Font(Localizer.cfy(""), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            notesLabel.Location = new System.Drawing.Point(3, 339);
            notesLabel.Name = Localizer.cfy("");
            notesLabel.Size = new System.Drawing.Size(197, 101);
            notesLabel.TabIndex = 12;
            notesLabel.Text = resources.GetString(Localizer.cfy(""));
            notesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SeriesChartForm2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1078, 572);
            Controls.Add(mainSplit);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = Localizer.cfy("");
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = Localizer.cfy("");
            Load += new System.EventHandler(this.SeriesChartForm2_Load);
            mainSplit.Panel1.ResumeLayout(false);
            mainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(mainSplit)).EndInit();
            mainSplit.ResumeLayout(false);
            resultSplit.Panel1.ResumeLayout(false);
            resultSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(resultSplit)).EndInit();
            resultSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(resultTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hiddenChart)).EndInit();
            calculationGroup.ResumeLayout(false);
            calculationGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(areaNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(coefficientNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kNumeric)).EndInit();
            periodGroup.ResumeLayout(false);
            periodGroup.PerformLayout();
            stationGroup.ResumeLayout(false);
            stationGroup.PerformLayout();
            ResumeLayout(false);

        }

        /// <summary>
        /// A series is offered only if it is a precipitation series of type recorridos whose
        /// temporality equals the form's current Temporality.
        /// </summary>
        private bool IsSelectableSeries(Serie serie)
        {
            return (serie.parametro == Parametro.Precipitación) && (serie.TipoS == Tipo.recorridos)
                && (serie.temporalidad == this.Temporality);
        }
    }
}
