/*
 * Builds an intensity-duration-frequency table and chart for one rainfall series of a station,
 * taking its stations, return periods, basin area and rounding from the record at
 * Startup.Records[Startup.RetryCount]. Loading fills the station and return-period lists, and
 * choosing a station splits its precipitation series into daily-maximum (primary) and
 * hourly-maximum (secondary) lists. The plot button fills a grid with ComputeIntensity for each
 * return period and duration, then RefreshResults draws one curve per row. The areal-reduction
 * button scales the cells already in that grid, and the calculate button evaluates a single
 * duration and return period. The state these steps share is PrimarySeries, SecondarySeries,
 * Values and resultsReady, so the grid must be plotted before it is reduced.
 */
namespace MapEditor
{
 using Ax_b;
 using Brisato;
 using exartimata;
 using System;
 using System.Collections.Generic;
 using System.Collections;
 using System.ComponentModel;
 using System.Data;
 using System.Drawing;
 using System.Linq;
 using System.Windows.Forms;
 using System.Windows.Forms.DataVisualization.Charting;
 
 
 public  class IdfForm:Form
 {
  /// <summary>
  /// Once true, every later ComputeIntensity call multiplies its result by the areal factor.
  /// </summary>
  public bool resultsReady;
  private SplitContainer splitMain;
  private SplitContainer splitLeft;
  private GroupBox groupOptions;
  private Label labelStation;
  private ComboBox comboStations;
  private Button buttonPlot;
  private GroupBox groupMethod;
  private RadioButton radioModelEK;
  private RadioButton radioCheng;
  private RadioButton radioBell;
  private RadioButton radioPotential;
  private GroupBox groupUnits;
  private RadioButton radioUnitB;
  private RadioButton radioUnitA;
  private CheckBox checkOptionA;
  private GroupBox groupScaleA;
  private RadioButton radioScaleA2;
  private RadioButton radioScaleA1;
  private GroupBox groupScaleB;
  private RadioButton radioScaleB2;
  private RadioButton radioScaleB1;
  private CheckBox checkOptionB;
  private ListBox listSeries;
  private DataGridNoSortOrder gridSummary;
  private Chart chart;
  private Button buttonCopyChart;
  private NumericUpDown numericArea;
  private Button buttonArealReduction;
  private GroupBox groupSummary;
  private GroupBox groupQuery;
  private Button buttonCalculate;
  public Estaciones Stations;
  /// <summary>
  /// Reassigned on each ComputeIntensity call from PrimarySeries at the list's selected index.
  /// </summary>
  public Serie SelectedSeries;
  /// <summary>
  /// Daily-maximum precipitation series of the chosen station, in the order listSeries shows them.
  /// </summary>
  public List<Serie> PrimarySeries;
  /// <summary>
  /// Hourly-maximum series matched to PrimarySeries by position, so the i-th entry is paired with
  /// the i-th primary series.
  /// </summary>
  public List<Serie> SecondarySeries;
  private Label labelResult;
  private TextBox textResult;
  private Label labelDuration;
  private NumericUpDown numericDuration;
  public selroria.MapaF Map;
  /// <summary>
  /// Holds the coefficient from the parameter dialog at index 0; only the EK method reads it.
  /// </summary>
  public List<Double> Values;
  private IContainer components;
  private Label labelReturnPeriod;
  private ComboBox comboReturnPeriods;
  private TabControl tabControl;
  private TabPage tabOptions;
  /// <summary>
  /// Its columns are the return period followed by one per duration, and RefreshResults and the
  /// areal reduction both rely on that layout.
  /// </summary>
  private BasicTable tableResults;

  public IdfForm()
  {
   this.resultsReady = false;
   this.components = null;


   this.InitializeComponent();
  }

  private void IdfForm_Load(object sender, EventArgs e)
  {

   try
   {
    // Grid precision and the rounding in buttonCalculate_Click both come from the record's Option.
    this.tableResults.Presicion = Startup.Records[Startup.RetryCount].Option;
    this.Values = new List<Double>();
    ShapeRW.Shapefile basin = this.Map.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].ShapeFile; // in km2, through UTM as HydrographForm does
    this.numericArea.Value =(decimal) ((Startup.Records[Startup.RetryCount].ReferenceSystem != MathLib.SistemaReferencia.Latitud_Longitud ? GeoTools.transforma_UTM.GetAreaGeoToUTM(basin) : basin.Area) / 1000000.0);

    this.Stations = Startup.Records[Startup.RetryCount].Stations;

    foreach(Estacion station in Startup.Records[Startup.RetryCount].Stations.EstacionesT)
    {
     this.comboStations.Items.Add(station.Codigo);
    }

    // Selecting index 0 raises comboStations_SelectedIndexChanged, which fills the series lists;
    // with no stations this throws and the catch cancels the dialog.
    this.comboStations.SelectedIndex = 0;

    this.Stations = Startup.Records[Startup.RetryCount].Stations;

    foreach(double returnPeriod in Startup.Records[Startup.RetryCount].ReturnPeriods)
    {
     this.comboReturnPeriods.Items.Add(returnPeriod);
    }

    bool hasReturnPeriods = this.comboReturnPeriods.Items.Count > 0;

    // With no return periods the combo keeps no selection.
    if (!hasReturnPeriods)
    {
     return;
    }

    this.comboReturnPeriods.SelectedIndex = 0;
   }
   catch
   {
    MessageBox.Show(Localizer.cfy(""));
    // Setting DialogResult on a modal form closes it.
    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
   }
  }

  // The IDF table of the selected series: a row per return period of the project, a column per duration from 20 min
  // to 24 h (the steps buttonArealReduction walks), each cell what ComputeIntensity gives; then its chart.
  private void buttonPlot_Click(object sender, EventArgs e)
  {
   try
   {
    if (this.radioModelEK.Checked)
    {
     belvito.EKParmForm exponent = new belvito.EKParmForm();

     if (exponent.ShowDialog() != System.Windows.Forms.DialogResult.OK)
     {
      return;
     }
     // A cancelled dialog returns above and leaves the existing table and Values untouched.
     this.Values = new List<Double> { exponent.DischargeCoefficient };
    }
    DataTable table = new DataTable();

    table.Columns.Add(Localizer.cfy(""), typeof(double));
    // With NextDurationStep this gives 27 columns: 20, 25, 30, 60, then 120 to 1440 in steps of
    // 60.
    for (double duration = 20.0; duration <= 1440.0; duration = this.NextDurationStep(duration))
    {
     table.Columns.Add(duration.ToString(), typeof(double));
    }
    foreach (double returnPeriod in Startup.Records[Startup.RetryCount].ReturnPeriods)
    {
     DataRow row = table.Rows.Add(returnPeriod);
     int column = 1;

     for (double duration = 20.0; duration <= 1440.0; duration = this.NextDurationStep(duration))
     {
      // The column counter advances in step with the same duration loop, so cell k holds the k-th
      // duration.
      row[column++] = this.ComputeIntensity(duration, returnPeriod, this.Values);
     }
    }
    this.tableResults.DataSource = table;
    this.RefreshResults();
   }
   catch
   {
    MessageBox.Show(Localizer.cfy(""));
   }
  }

  // The chart of the table: one curve per return period (row), duration against value.
  private void RefreshResults()
  {
   this.chart.Series.Clear();

   foreach (DataGridViewRow row in this.tableResults.Rows)
   {
    // The return period becomes the series name, so two equal return periods would give two series
    // with one name, which the chart rejects.
    Series series = new Series(row.Cells[0].Value.ToString());

    series.ChartType = SeriesChartType.Spline;
    series.BorderWidth = 1;
    series.Color = this.RandomColor();
    // Headers are parsed back to numbers for the x values, so the duration column names must stay
    // numeric.
    for (int column = 1; column < this.tableResults.Columns.Count; column++)
    {
     series.Points.AddXY(Convert.ToDouble(this.tableResults.Columns[column].HeaderText), Convert.ToDouble(row.Cells[column].Value));
    }
    this.chart.Series.Add(series);
   }
  }

  private void comboStations_SelectedIndexChanged(object sender, EventArgs e)
  {
   List<Serie> stationSeries = this.Stations.EstacionesT[this.comboStations.SelectedIndex].Series;
   // The filter delegates are created on first use and then reused from the static fields.
   IEnumerable<Serie> primary = stationSeries.Where(SeriesFilters.TypeEightFilter ?? (SeriesFilters.TypeEightFilter = new Func<Serie, bool>(SeriesFilters.Instance.IsTypeEight)));

   this.PrimarySeries = primary.ToList<Serie>();
   List<Serie> allSeries = this.Stations.EstacionesT[this.comboStations.SelectedIndex].Series;
   IEnumerable<Serie> secondary = allSeries.Where(SeriesFilters.TypeNineFilter ?? (SeriesFilters.TypeNineFilter = new Func<Serie, bool>(SeriesFilters.Instance.IsTypeNine)));

   this.SecondarySeries = secondary.ToList<Serie>();
   this.listSeries.Items.Clear();

   using (List<Serie>.Enumerator enumerator = this.PrimarySeries.GetEnumerator())
      while (enumerator.MoveNext())
      {
       this.listSeries.Items.Add(enumerator.Current.Name);
      }

   bool isEmpty = this.listSeries.Items.Count <= 0;

   if (isEmpty)
   {
    return;
   }

   // Selecting the first series lets ComputeIntensity run without asking the user to pick one.
   this.listSeries.SelectedIndex = 0;
  }

  private Color RandomColor()
  {
   Guid guid = Guid.NewGuid();
   String digits = new string(guid.ToString().Where(char.IsDigit).ToArray());
   // The seed is the first seven decimal digits of a new GUID's text, so each curve gets its own
   // generator.
   int seed = Int32.Parse(digits.Substring(0, 7));
   Random random = new Random(seed);

   return Color.FromArgb(random.Next(0, 255), random.Next(0, 255), random.Next(0, 255));
  }

  /// <summary>
  /// Steps 5 minutes below 30, jumps 30 to 60 and 60 to 120, then adds 60; for example 25 to 30, 30
  /// to 60, and 1440 to 1500, which ends the callers' loops.
  /// </summary>
  public double NextDurationStep(double minutes)
  {
   if (minutes < 30.0)
   {
    minutes += 5.0;
   }
   else if (minutes < 60.0)
   {
    minutes = 60.0;
   }
   else if (minutes < 120.0)
   {
    minutes = 120.0;
   }
   else
   {
    minutes += 60.0;
   }

   return minutes;
  }

  private void OnOptionChanged(object sender, EventArgs e)
  {
  }

  private void buttonCopyChart_Click(object sender, EventArgs e)
  {
   Clipboard.Clear();
   Bitmap bitmap = new Bitmap(this.chart.Width, this.chart.Height);

   this.chart.DrawToBitmap(bitmap, new Rectangle(0, 0, this.chart.Width, this.chart.Height));
   Clipboard.SetData(DataFormats.Bitmap, bitmap);
  }

  private void buttonArealReduction_Click(object sender, EventArgs e)
  {

   try
   {
    this.resultsReady = true;
    // Walks the same durations and columns as buttonPlot_Click and multiplies whatever each cell
    // holds now, so it needs a plotted grid.
    double area =(double) this.numericArea.Value;
    double duration = 20.0;
    int column = 1;

    while (duration <= 1440.0)
    {
     // An area of 0 gives a factor of 1; at 60 minutes and 100 km² the power term is 1 and the
     // factor is about 1 - 0.3549 × 0.440 ≈ 0.844.
     double factor = 1.0 - 0.3549 * Math.Pow(duration / 60.0, -0.42723) * (1.0 - Math.Exp(-0.005794 * area));

     foreach (DataGridViewRow row in this.tableResults.Rows)
     {
      row.Cells[column].Value = factor * Convert.ToDouble(row.Cells[column].Value.ToString());
     }
     duration = this.NextDurationStep(duration);
     ++column;
    }
    this.RefreshResults();
    this.resultsReady = true;
   }
   catch
   {
    MessageBox.Show(Localizer.cfy(""));
   }
  }

  private void groupOptions_Enter(object sender, EventArgs e)
  {
  }

  /// <summary>
  /// Nothing happens on selection; ComputeIntensity reads listSeries.SelectedIndex on every call
  /// instead.
  /// </summary>
  private void listSeries_SelectedIndexChanged(object sender, EventArgs e)
  {
  }

  private void OnSeriesChanged(object sender, EventArgs e)
  {
  }

  /// <summary>
  /// Returns a value for one duration in minutes and one return period, by whichever method radio
  /// is checked; it returns 1.0 when a needed series index is missing and 0.0 when no method
  /// matches or an exception is caught.
  /// </summary>
  private double ComputeIntensity(double duration, double returnPeriod, List<Double> values)
  {

   try
   {
    if (this.listSeries.SelectedIndex < 0)
    {
     MessageBox.Show(Localizer.cfy(""));

     return 0.0;
    }

    double area =(double) this.numericArea.Value;
    double reduction = 1.0;

    if (this.resultsReady)
    {
     reduction = 1.0 - 0.3549 * Math.Pow(duration / 60.0, -0.42723) * (1.0 - Math.Exp(-0.005794 * area));
    }

    this.SelectedSeries = this.PrimarySeries[this.listSeries.SelectedIndex];
    // A station without a 1-hour series: its depths are the 24-hour ones by HydrographForm's default P1h/P24h factor.
    Serie secondary = this.listSeries.SelectedIndex < this.SecondarySeries.Count ? this.SecondarySeries[this.listSeries.SelectedIndex]
     : new Serie(this.SelectedSeries.Name, this.SelectedSeries.estacion, this.SelectedSeries.Fechas, this.SelectedSeries.Datos.Select(d => 0.6 * d).ToArray(), Parametro.Precipitacion, Tipo.MaximaHoraria, this.SelectedSeries.temporalidad);

    if (this.radioPotential.Checked)
    {
     int index = MathLib.Estadistica.GetIndex(this.SelectedSeries.Fechas, returnPeriod);

     // An index at or past the end of the dates is treated as having no value for that return
     // period.
     if (index >= this.SelectedSeries.Fechas.Length)
     {
      MessageBox.Show(Localizer.cfy(""));

      return 1.0;
     }

     double dailyDepth = this.SelectedSeries.Datos[index];
     double hourlyDepth = secondary.Datos[index];
     List<PointF> points = new List<PointF>();

     // Fits a power curve through the hourly depth at 1 hour and the daily depth at 24 hours, then
     // evaluates it at the duration in hours, so 90 minutes is read at 1.5.
     points.Add(new PointF(1f,(float) hourlyDepth));
     points.Add(new PointF(24f,(float) dailyDepth));
     MathLib.AjusteCurvas.AjustePotencial fit = new MathLib.AjusteCurvas.AjustePotencial(points.ToArray());

     return reduction * fit.GetValue(duration / 60.0);
    }

    if (this.radioBell.Checked)
    {
     // This method always takes its base depth from the hourly series at the 2-year index,
     // whatever return period is asked.
     int index = MathLib.Estadistica.GetIndex(this.SelectedSeries.Fechas, 2.0);

     if (index >= this.SelectedSeries.Fechas.Length)
     {
      MessageBox.Show(Localizer.cfy(""));

      return 1.0;
     }

     double baseDepth = secondary.Datos[index];
     MathLib.AjusteCurvas.Bell bell = new MathLib.AjusteCurvas.Bell(baseDepth);

     return reduction * bell.GetValue(returnPeriod, duration);
    }

    if (this.radioCheng.Checked)
    {
     // The indices come from the hourly series' dates but are also used on the daily series, so
     // both are expected to share dates, as a synthesized secondary series does.
     int indexTen = MathLib.Estadistica.GetIndex(secondary.Fechas, 10.0);
     int indexHundred = MathLib.Estadistica.GetIndex(secondary.Fechas, 100.0);

     if (indexTen >= secondary.Fechas.Length)
     {
      MessageBox.Show(Localizer.cfy(""));

      return 1.0;
     }

     if (indexHundred >= secondary.Fechas.Length)
     {
      MessageBox.Show(Localizer.cfy(""));

      return 1.0;
     }

     double hourlyTen = secondary.Datos[indexTen];
     double dailyTen = this.SelectedSeries.Datos[indexTen];
     double dailyHundred = this.SelectedSeries.Datos[indexHundred];
     MathLib.AjusteCurvas.Cheng cheng = new MathLib.AjusteCurvas.Cheng(hourlyTen, dailyTen, dailyHundred);
     // The residual compares the daily depth with 24 × 60 times the curve's value at 10 years and
     // 1440 minutes.
     double residual = dailyTen - 24.0 * (60.0 * cheng.GetValue(10.0, 1440.0));

     // Each pass moves the hourly depth by a twentieth of the residual and refits, until the
     // residual is within 0.001.
     while (Math.Abs(residual) > 0.001f)
     {
      hourlyTen = hourlyTen + residual / 20.0;
      cheng = new MathLib.AjusteCurvas.Cheng(hourlyTen, dailyTen, dailyHundred);
      residual = dailyTen - 24.0 * (60.0 * cheng.GetValue(10.0, 1440.0));
     }

     // The curve's value is multiplied by the duration before the reduction is applied.
     return reduction * (cheng.GetValue(returnPeriod, duration) * duration);
    }

    if (this.radioModelEK.Checked)
    {
     double coefficient = values[0];
     int index = MathLib.Estadistica.GetIndex(this.SelectedSeries.Fechas, returnPeriod);

     if (index >= this.SelectedSeries.Fechas.Length)
     {
      MessageBox.Show(Localizer.cfy("") + returnPeriod.ToString());

      return 1.0;
     }

     double depth = this.SelectedSeries.Datos[index];
     MathLib.AjusteCurvas.ModeloEK model = new MathLib.AjusteCurvas.ModeloEK(depth, coefficient);

     return reduction * model.GetValue(duration);
    }
   }
   catch
   {
    MessageBox.Show(Localizer.cfy(""));
    this.DialogResult = System.Windows.Forms.DialogResult.OK;
   }
   return 0.0;
  }

  private void buttonCalculate_Click(object sender, EventArgs e)
  {
   // Combo items were added in ReturnPeriods order, so the selected index picks the same value.
   double returnPeriod = Startup.Records[Startup.RetryCount].ReturnPeriods[this.comboReturnPeriods.SelectedIndex];
   double duration =(double) this.numericDuration.Value;
   double intensity = this.ComputeIntensity(duration, returnPeriod, this.Values);

   this.textResult.Text = Math.Round(intensity, Startup.Records[Startup.RetryCount].Option).ToString();
  }

  private void OnSettingsChanged(object sender, EventArgs e)
  {
  }

  protected override void Dispose(bool disposing)
  {
   if (disposing && this.components != null)
   {
    this.components.Dispose();
   }

   base.Dispose(disposing);
  }

  /// <summary>
  /// The area box and both option checkboxes are created hidden, so the area comes only from the
  /// basin computed on load.
  /// </summary>
  private void InitializeComponent()
  {
   this.components = new System.ComponentModel.Container();
   DataGridViewCellStyle tableCellStyle = new DataGridViewCellStyle();
   ComponentResourceManager resources = new ComponentResourceManager(typeof(IdfForm));
   ChartArea chartArea = new ChartArea();
   Legend legend = new Legend();
   Title titleMain = new Title();
   Title titleBottom = new Title();
   Title titleLeft = new Title();
   DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();

   this.splitMain = new System.Windows.Forms.SplitContainer();
   this.splitLeft = new System.Windows.Forms.SplitContainer();
   this.tableResults = new exartimata.BasicTable();
   this.buttonCopyChart = new System.Windows.Forms.Button();
   this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
   this.groupOptions = new System.Windows.Forms.GroupBox();
   this.tabControl = new System.Windows.Forms.TabControl();
   this.tabOptions = new System.Windows.Forms.TabPage();
   this.groupMethod = new System.Windows.Forms.GroupBox();
   this.radioModelEK = new System.Windows.Forms.RadioButton();
   this.radioCheng = new System.Windows.Forms.RadioButton();
   this.radioBell = new System.Windows.Forms.RadioButton();
   this.radioPotential = new System.Windows.Forms.RadioButton();
   this.groupUnits = new System.Windows.Forms.GroupBox();
   this.radioUnitB = new System.Windows.Forms.RadioButton();
   this.radioUnitA = new System.Windows.Forms.RadioButton();
   this.groupQuery = new System.Windows.Forms.GroupBox();
   this.labelReturnPeriod = new System.Windows.Forms.Label();
   this.comboReturnPeriods = new System.Windows.Forms.ComboBox();
   this.buttonCalculate = new System.Windows.Forms.Button();
   this.labelResult = new System.Windows.Forms.Label();
   this.textResult = new System.Windows.Forms.TextBox();
   this.labelDuration = new System.Windows.Forms.Label();
   this.numericDuration = new System.Windows.Forms.NumericUpDown();
   this.checkOptionB = new System.Windows.Forms.CheckBox();
   this.groupSummary = new System.Windows.Forms.GroupBox();
   this.gridSummary = new Ax_b.DataGridNoSortOrder();
   this.checkOptionA = new System.Windows.Forms.CheckBox();
   this.buttonPlot = new System.Windows.Forms.Button();
   this.buttonArealReduction = new System.Windows.Forms.Button();
   this.groupScaleA = new System.Windows.Forms.GroupBox();
   this.radioScaleA2 = new System.Windows.Forms.RadioButton();
   this.radioScaleA1 = new System.Windows.Forms.RadioButton();
   this.groupScaleB = new System.Windows.Forms.GroupBox();
   this.radioScaleB2 = new System.Windows.Forms.RadioButton();
   this.radioScaleB1 = new System.Windows.Forms.RadioButton();
   this.numericArea = new System.Windows.Forms.NumericUpDown();
   this.listSeries = new System.Windows.Forms.ListBox();
   this.labelStation = new System.Windows.Forms.Label();
   this.comboStations = new System.Windows.Forms.ComboBox();
   ((ISupportInitialize) this.splitMain).BeginInit();
   this.splitMain.Panel1.SuspendLayout();
   this.splitMain.Panel2.SuspendLayout();
   this.splitMain.SuspendLayout();
   ((ISupportInitialize) this.splitLeft).BeginInit();
   this.splitLeft.Panel1.SuspendLayout();
   this.splitLeft.Panel2.SuspendLayout();
   this.splitLeft.SuspendLayout();
   ((ISupportInitialize) this.tableResults).BeginInit();
   ((ISupportInitialize) this.chart).BeginInit();
   this.groupOptions.SuspendLayout();
   this.tabControl.SuspendLayout();
   this.tabOptions.SuspendLayout();
   this.groupMethod.SuspendLayout();
   this.groupUnits.SuspendLayout();
   this.groupQuery.SuspendLayout();
   ((ISupportInitialize) this.numericDuration).BeginInit();
   this.groupSummary.SuspendLayout();
   ((ISupportInitialize) this.gridSummary).BeginInit();
   this.groupScaleA.SuspendLayout();
   this.groupScaleB.SuspendLayout();
   ((ISupportInitialize) this.numericArea).BeginInit();
   this.SuspendLayout();

   this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
   this.splitMain.Location = new System.Drawing.Point(0, 0);
   this.splitMain.Name = Localizer.cfy("");
   this.splitMain.Panel1.Controls.Add(this.splitLeft);
   this.splitMain.Panel2.Controls.Add(this.groupOptions);
   this.splitMain.Size = new System.Drawing.Size(1151, 659);
   this.splitMain.SplitterDistance = 899;
   this.splitMain.TabIndex = 0;

   this.splitLeft.Dock = System.Windows.Forms.DockStyle.Fill;
   this.splitLeft.Location = new System.Drawing.Point(0, 0);
   this.splitLeft.Name = Localizer.cfy("");
   this.splitLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
   this.splitLeft.Panel1.Controls.Add(this.tableResults);
   this.splitLeft.Panel2.Controls.Add(this.buttonCopyChart);
   this.splitLeft.Panel2.Controls.Add(this.chart);
   this.splitLeft.Size = new System.Drawing.Size(899, 659);
   this.splitLeft.SplitterDistance = 281;
   this.splitLeft.TabIndex = 0;

   this.tableResults.AllowUserToAddRows = false;
   this.tableResults.AllowUserToDeleteRows = false;
   this.tableResults.AllowUserToOrderColumns = true;
   this.tableResults.AllowUserToResizeRows = false;
   tableCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
   tableCellStyle.BackColor = System.Drawing.SystemColors.Window;
   tableCellStyle.Font = new System.Drawing.Font(Localizer.cfy(""), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
   tableCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
   tableCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
   tableCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
   tableCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
   this.tableResults.AlternatingRowsDefaultCellStyle = tableCellStyle;
   this.tableResults.BackgroundColor = System.Drawing.Color.White;
   this.tableResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
   this.tableResults.Dock = System.Windows.Forms.DockStyle.Fill;
   this.tableResults.GridColor = System.Drawing.Color.Black;
   this.tableResults.Isformatiable = true;
   this.tableResults.IsSorteable = false;
   this.tableResults.Location = new System.Drawing.Point(0, 0);
   this.tableResults.Name = Localizer.cfy("");
   this.tableResults.Presicion = 12;
   this.tableResults.RowHeadersWidth = 15;
   this.tableResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
   this.tableResults.ShowCellErrors = false;
   this.tableResults.ShowCellToolTips = false;
   this.tableResults.ShowEditingIcon = false;
   this.tableResults.ShowRowErrors = false;
   this.tableResults.Size = new System.Drawing.Size(899, 281);
   this.tableResults.TabIndex = 5;

   this.buttonCopyChart.BackColor = System.Drawing.Color.White;
   this.buttonCopyChart.Image =(System.Drawing.Image) resources.GetObject(Localizer.cfy(""));
   this.buttonCopyChart.Location = new System.Drawing.Point(867, 3);
   this.buttonCopyChart.Name = Localizer.cfy("");
   this.buttonCopyChart.Size = new System.Drawing.Size(29, 26);
   this.buttonCopyChart.TabIndex = 4;
   this.buttonCopyChart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
   this.buttonCopyChart.UseVisualStyleBackColor = false;
   this.buttonCopyChart.Click += new System.EventHandler(this.buttonCopyChart_Click);

   this.chart.BorderlineColor = System.Drawing.Color.Black;
   this.chart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;

   chartArea.AxisX.IsLabelAutoFit = false;
   chartArea.AxisX.TitleFont = new System.Drawing.Font(Localizer.cfy(""), 3.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
   chartArea.Name = Localizer.cfy("");
   this.chart.ChartAreas.Add(chartArea);
   this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
   legend.Name = Localizer.cfy("");
   legend.Title = Localizer.cfy("");
   this.chart.Legends.Add(legend);
   this.chart.Location = new System.Drawing.Point(0, 0);
   this.chart.Name = Localizer.cfy("");
   this.chart.Size = new System.Drawing.Size(899, 374);
   this.chart.TabIndex = 1;

   titleMain.Font = new System.Drawing.Font(Localizer.cfy(""), 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
   titleMain.Name = Localizer.cfy("");
   titleMain.Text = Localizer.cfy("");
   titleMain.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
   titleMain.TextStyle = System.Windows.Forms.DataVisualization.Charting.TextStyle.Shadow;

   titleBottom.Alignment = System.Drawing.ContentAlignment.TopCenter;
   titleBottom.DockedToChartArea = Localizer.cfy("");
   titleBottom.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
   titleBottom.DockingOffset = 10;
   titleBottom.Name = Localizer.cfy("");
   titleBottom.Text = Localizer.cfy("");
   titleBottom.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
   titleBottom.TextStyle = System.Windows.Forms.DataVisualization.Charting.TextStyle.Shadow;

   titleLeft.Alignment = System.Drawing.ContentAlignment.TopCenter;
   titleLeft.DockedToChartArea = Localizer.cfy("");
   titleLeft.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
   titleLeft.DockingOffset = -9;
   titleLeft.Name = Localizer.cfy("");
   titleLeft.Text = Localizer.cfy("");
   this.chart.Titles.Add(titleMain);
   this.chart.Titles.Add(titleBottom);
   this.chart.Titles.Add(titleLeft);

   this.groupOptions.Controls.Add(this.tabControl);
   this.groupOptions.Controls.Add(this.numericArea);
   this.groupOptions.Controls.Add(this.listSeries);
   this.groupOptions.Controls.Add(this.labelStation);
   this.groupOptions.Controls.Add(this.comboStations);
   this.groupOptions.Dock = System.Windows.Forms.DockStyle.Fill;
   this.groupOptions.Location = new System.Drawing.Point(0, 0);
   this.groupOptions.Name = Localizer.cfy("");
   this.groupOptions.Size = new System.Drawing.Size(248, 659);
   this.groupOptions.TabIndex = 0;
   this.groupOptions.TabStop = false;
   this.groupOptions.Enter += new System.EventHandler(this.groupOptions_Enter);
   this.tabControl.Controls.Add(this.tabOptions);
   this.tabControl.Location = new System.Drawing.Point(0, 102);
   this.tabControl.Name = Localizer.cfy("");
   this.tabControl.SelectedIndex = 0;
   this.tabControl.Size = new System.Drawing.Size(247, 557);
   this.tabControl.TabIndex = 24;

   this.tabOptions.Controls.Add(this.groupMethod);
   this.tabOptions.Controls.Add(this.groupUnits);
   this.tabOptions.Controls.Add(this.groupQuery);
   this.tabOptions.Controls.Add(this.checkOptionB);
   this.tabOptions.Controls.Add(this.groupSummary);
   this.tabOptions.Controls.Add(this.checkOptionA);
   this.tabOptions.Controls.Add(this.buttonPlot);
   this.tabOptions.Controls.Add(this.buttonArealReduction);
   this.tabOptions.Controls.Add(this.groupScaleA);
   this.tabOptions.Controls.Add(this.groupScaleB);
   this.tabOptions.Location = new System.Drawing.Point(4, 22);
   this.tabOptions.Name = Localizer.cfy("");
   this.tabOptions.Padding = new System.Windows.Forms.Padding(3);
   this.tabOptions.Size = new System.Drawing.Size(239, 531);
   this.tabOptions.TabIndex = 0;
   this.tabOptions.Text = Localizer.cfy("");
   this.tabOptions.UseVisualStyleBackColor = true;

   this.groupMethod.Controls.Add(this.radioModelEK);
   this.groupMethod.Controls.Add(this.radioCheng);
   this.groupMethod.Controls.Add(this.radioBell);
   this.groupMethod.Controls.Add(this.radioPotential);
   this.groupMethod.Location = new System.Drawing.Point(9, 6);
   this.groupMethod.Name = Localizer.cfy("");
   this.groupMethod.Size = new System.Drawing.Size(223, 101);
   this.groupMethod.TabIndex = 9;
   this.groupMethod.TabStop = false;
   this.groupMethod.Text = Localizer.cfy("");

   this.radioModelEK.AutoSize = true;
   this.radioModelEK.Location = new System.Drawing.Point(6, 77);
   this.radioModelEK.Name = Localizer.cfy("");
   this.radioModelEK.Size = new System.Drawing.Size(127, 17);
   this.radioModelEK.TabIndex = 3;
   this.radioModelEK.Text = Localizer.cfy("");
   this.radioModelEK.UseVisualStyleBackColor = true;

   this.radioCheng.AutoSize = true;
   this.radioCheng.Location = new System.Drawing.Point(6, 58);
   this.radioCheng.Name = Localizer.cfy("");
   this.radioCheng.Size = new System.Drawing.Size(130, 17);
   this.radioCheng.TabIndex = 2;
   this.radioCheng.Text = Localizer.cfy("");
   this.radioCheng.UseVisualStyleBackColor = true;

   this.radioBell.AutoSize = true;
   this.radioBell.Location = new System.Drawing.Point(6, 39);
   this.radioBell.Name = Localizer.cfy("");
   this.radioBell.Size = new System.Drawing.Size(42, 17);
   this.radioBell.TabIndex = 1;
   this.radioBell.Text = Localizer.cfy("");
   this.radioBell.UseVisualStyleBackColor = true;

   this.radioPotential.AutoSize = true;
   this.radioPotential.Checked = true;
   this.radioPotential.Location = new System.Drawing.Point(5, 19);
   this.radioPotential.Name = Localizer.cfy("");
   this.radioPotential.Size = new System.Drawing.Size(86, 17);
   this.radioPotential.TabIndex = 0;
   this.radioPotential.TabStop = true;
   this.radioPotential.Text = Localizer.cfy("");
   this.radioPotential.UseVisualStyleBackColor = true;

   this.groupUnits.Controls.Add(this.radioUnitB);
   this.groupUnits.Controls.Add(this.radioUnitA);
   this.groupUnits.Location = new System.Drawing.Point(10, 108);
   this.groupUnits.Name = Localizer.cfy("");
   this.groupUnits.Size = new System.Drawing.Size(221, 31);
   this.groupUnits.TabIndex = 10;
   this.groupUnits.TabStop = false;
   this.groupUnits.Text = Localizer.cfy("");

   this.radioUnitB.AutoSize = true;
   this.radioUnitB.Location = new System.Drawing.Point(111, 10);
   this.radioUnitB.Name = Localizer.cfy("");
   this.radioUnitB.Size = new System.Drawing.Size(52, 17);
   this.radioUnitB.TabIndex = 1;
   this.radioUnitB.Text = Localizer.cfy("");
   this.radioUnitB.UseVisualStyleBackColor = true;

   this.radioUnitA.AutoSize = true;
   this.radioUnitA.Checked = true;
   this.radioUnitA.Location = new System.Drawing.Point(25, 12);
   this.radioUnitA.Name = Localizer.cfy("");
   this.radioUnitA.Size = new System.Drawing.Size(52, 17);
   this.radioUnitA.TabIndex = 0;
   this.radioUnitA.TabStop = true;
   this.radioUnitA.Text = Localizer.cfy("");
   this.radioUnitA.UseVisualStyleBackColor = true;

   this.groupQuery.Controls.Add(this.labelReturnPeriod);
   this.groupQuery.Controls.Add(this.comboReturnPeriods);
   this.groupQuery.Controls.Add(this.buttonCalculate);
   this.groupQuery.Controls.Add(this.labelResult);
   this.groupQuery.Controls.Add(this.textResult);
   this.groupQuery.Controls.Add(this.labelDuration);
   this.groupQuery.Controls.Add(this.numericDuration);
   this.groupQuery.Location = new System.Drawing.Point(10, 243);
   this.groupQuery.Name = Localizer.cfy("");
   this.groupQuery.Size = new System.Drawing.Size(221, 94);
   this.groupQuery.TabIndex = 13;
   this.groupQuery.TabStop = false;
   this.groupQuery.Text = Localizer.cfy("");

   this.labelReturnPeriod.AutoSize = true;
   this.labelReturnPeriod.Location = new System.Drawing.Point(30, 16);
   this.labelReturnPeriod.Name = Localizer.cfy("");
   this.labelReturnPeriod.Size = new System.Drawing.Size(17, 13);
   this.labelReturnPeriod.TabIndex = 21;
   this.labelReturnPeriod.Text = Localizer.cfy("");

   this.comboReturnPeriods.FormattingEnabled = true;
   this.comboReturnPeriods.Location = new System.Drawing.Point(117, 11);
   this.comboReturnPeriods.Name = Localizer.cfy("");
   this.comboReturnPeriods.Size = new System.Drawing.Size(80, 21);
   this.comboReturnPeriods.TabIndex = 20;

   this.buttonCalculate.Location = new System.Drawing.Point(15, 66);
   this.buttonCalculate.Name = Localizer.cfy("");
   this.buttonCalculate.Size = new System.Drawing.Size(59, 19);
   this.buttonCalculate.TabIndex = 19;
   this.buttonCalculate.Text = Localizer.cfy("");
   this.buttonCalculate.UseVisualStyleBackColor = true;
   this.buttonCalculate.Click += new System.EventHandler(this.buttonCalculate_Click);

   this.labelResult.AutoSize = true;
   this.labelResult.Location = new System.Drawing.Point(73, 69);
   this.labelResult.Name = Localizer.cfy("");
   this.labelResult.Size = new System.Drawing.Size(68, 13);
   this.labelResult.TabIndex = 3;
   this.labelResult.Text = Localizer.cfy("");

   this.textResult.Location = new System.Drawing.Point(145, 66);
   this.textResult.Name = Localizer.cfy("");
   this.textResult.ReadOnly = true;
   this.textResult.Size = new System.Drawing.Size(68, 20);
   this.textResult.TabIndex = 2;

   this.labelDuration.AutoSize = true;
   this.labelDuration.Location = new System.Drawing.Point(26, 38);
   this.labelDuration.Name = Localizer.cfy("");
   this.labelDuration.Size = new System.Drawing.Size(72, 13);
   this.labelDuration.TabIndex = 1;
   this.labelDuration.Text = Localizer.cfy("");

   this.numericDuration.Location = new System.Drawing.Point(117, 36);
   this.numericDuration.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
   this.numericDuration.Name = Localizer.cfy("");
   this.numericDuration.Size = new System.Drawing.Size(80, 20);
   this.numericDuration.TabIndex = 0;
   this.numericDuration.Value = new decimal(new int[] { 60, 0, 0, 0 });

   this.checkOptionB.AutoSize = true;
   this.checkOptionB.Location = new System.Drawing.Point(138, 506);
   this.checkOptionB.Name = Localizer.cfy("");
   this.checkOptionB.Size = new System.Drawing.Size(76, 17);
   this.checkOptionB.TabIndex = 13;
   this.checkOptionB.Text = Localizer.cfy("");
   this.checkOptionB.UseVisualStyleBackColor = true;
   this.checkOptionB.Visible = false;

   this.groupSummary.Controls.Add(this.gridSummary);
   this.groupSummary.Location = new System.Drawing.Point(10, 343);
   this.groupSummary.Name = Localizer.cfy("");
   this.groupSummary.Size = new System.Drawing.Size(222, 157);
   this.groupSummary.TabIndex = 13;
   this.groupSummary.TabStop = false;
   this.groupSummary.Text = Localizer.cfy("");

   this.gridSummary.AllowUserToAddRows = false;
   this.gridSummary.AllowUserToDeleteRows = false;
   this.gridSummary.AllowUserToResizeRows = false;
   gridCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
   gridCellStyle.BackColor = System.Drawing.SystemColors.Window;
   gridCellStyle.Font = new System.Drawing.Font(Localizer.cfy(""), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
   gridCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
   gridCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
   gridCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
   gridCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
   this.gridSummary.AlternatingRowsDefaultCellStyle = gridCellStyle;
   this.gridSummary.BackgroundColor = System.Drawing.Color.White;
   this.gridSummary.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
   this.gridSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
   this.gridSummary.GridColor = System.Drawing.Color.Black;
   this.gridSummary.Isformatiable = true;
   this.gridSummary.IsSorteable = true;
   this.gridSummary.Location = new System.Drawing.Point(10, 16);
   this.gridSummary.Name = Localizer.cfy("");
   this.gridSummary.Presicion = 12;
   this.gridSummary.ReadOnly = true;
   this.gridSummary.RowHeadersVisible = false;
   this.gridSummary.RowHeadersWidth = 15;
   this.gridSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
   this.gridSummary.ShowCellErrors = false;
   this.gridSummary.ShowCellToolTips = false;
   this.gridSummary.ShowEditingIcon = false;
   this.gridSummary.ShowRowErrors = false;
   this.gridSummary.Size = new System.Drawing.Size(206, 135);
   this.gridSummary.TabIndex = 15;

   this.checkOptionA.AutoSize = true;
   this.checkOptionA.Location = new System.Drawing.Point(20, 506);
   this.checkOptionA.Name = Localizer.cfy("");
   this.checkOptionA.Size = new System.Drawing.Size(111, 17);
   this.checkOptionA.TabIndex = 12;
   this.checkOptionA.Text = Localizer.cfy("");
   this.checkOptionA.UseVisualStyleBackColor = true;
   this.checkOptionA.Visible = false;

   this.buttonPlot.Location = new System.Drawing.Point(137, 219);
   this.buttonPlot.Name = Localizer.cfy("");
   this.buttonPlot.Size = new System.Drawing.Size(75, 23);
   this.buttonPlot.TabIndex = 5;
   this.buttonPlot.Text = Localizer.cfy("");
   this.buttonPlot.UseVisualStyleBackColor = true;
   this.buttonPlot.Click += new System.EventHandler(this.buttonPlot_Click);

   this.buttonArealReduction.Location = new System.Drawing.Point(26, 219);
   this.buttonArealReduction.Name = Localizer.cfy("");
   this.buttonArealReduction.Size = new System.Drawing.Size(98, 23);
   this.buttonArealReduction.TabIndex = 16;
   this.buttonArealReduction.Text = Localizer.cfy("");
   this.buttonArealReduction.UseVisualStyleBackColor = true;
   this.buttonArealReduction.Click += new System.EventHandler(this.buttonArealReduction_Click);

   this.groupScaleA.Controls.Add(this.radioScaleA2);
   this.groupScaleA.Controls.Add(this.radioScaleA1);
   this.groupScaleA.Location = new System.Drawing.Point(9, 141);
   this.groupScaleA.Name = Localizer.cfy("");
   this.groupScaleA.Size = new System.Drawing.Size(222, 35);
   this.groupScaleA.TabIndex = 11;
   this.groupScaleA.TabStop = false;
   this.groupScaleA.Text = Localizer.cfy("");

   this.radioScaleA2.AutoSize = true;
   this.radioScaleA2.Checked = true;
   this.radioScaleA2.Location = new System.Drawing.Point(101, 13);
   this.radioScaleA2.Name = Localizer.cfy("");
   this.radioScaleA2.Size = new System.Drawing.Size(79, 17);
   this.radioScaleA2.TabIndex = 1;
   this.radioScaleA2.TabStop = true;
   this.radioScaleA2.Text = Localizer.cfy("");
   this.radioScaleA2.UseVisualStyleBackColor = true;

   this.radioScaleA1.AutoSize = true;
   this.radioScaleA1.Location = new System.Drawing.Point(10, 13);
   this.radioScaleA1.Name = Localizer.cfy("");
   this.radioScaleA1.Size = new System.Drawing.Size(71, 17);
   this.radioScaleA1.TabIndex = 0;
   this.radioScaleA1.Text = Localizer.cfy("");
   this.radioScaleA1.UseVisualStyleBackColor = true;

   this.groupScaleB.Controls.Add(this.radioScaleB2);
   this.groupScaleB.Controls.Add(this.radioScaleB1);
   this.groupScaleB.Location = new System.Drawing.Point(9, 182);
   this.groupScaleB.Name = Localizer.cfy("");
   this.groupScaleB.Size = new System.Drawing.Size(222, 34);
   this.groupScaleB.TabIndex = 12;
   this.groupScaleB.TabStop = false;
   this.groupScaleB.Text = Localizer.cfy("");

   this.radioScaleB2.AutoSize = true;
   this.radioScaleB2.Checked = true;
   this.radioScaleB2.Location = new System.Drawing.Point(101, 11);
   this.radioScaleB2.Name = Localizer.cfy("");
   this.radioScaleB2.Size = new System.Drawing.Size(67, 17);
   this.radioScaleB2.TabIndex = 1;
   this.radioScaleB2.TabStop = true;
   this.radioScaleB2.Text = Localizer.cfy("");
   this.radioScaleB2.UseVisualStyleBackColor = true;

   this.radioScaleB1.AutoSize = true;
   this.radioScaleB1.Location = new System.Drawing.Point(10, 11);
   this.radioScaleB1.Name = Localizer.cfy("");
   this.radioScaleB1.Size = new System.Drawing.Size(62, 17);
   this.radioScaleB1.TabIndex = 0;
   this.radioScaleB1.Text = Localizer.cfy("");
   this.radioScaleB1.UseVisualStyleBackColor = true;

   this.numericArea.Location = new System.Drawing.Point(228, 85);
   this.numericArea.Maximum = new decimal(new int[] { -1530494976, 232830, 0, 0 });
   this.numericArea.Name = Localizer.cfy("");
   this.numericArea.Size = new System.Drawing.Size(120, 20);
   this.numericArea.TabIndex = 17;
   this.numericArea.Visible = false;

   this.listSeries.FormattingEnabled = true;
   this.listSeries.Location = new System.Drawing.Point(36, 40);
   this.listSeries.Name = Localizer.cfy("");
   this.listSeries.Size = new System.Drawing.Size(186, 56);
   this.listSeries.TabIndex = 14;
   this.listSeries.SelectedIndexChanged += new System.EventHandler(this.listSeries_SelectedIndexChanged);

   this.labelStation.AutoSize = true;
   this.labelStation.Location = new System.Drawing.Point(33, 16);
   this.labelStation.Name = Localizer.cfy("");
   this.labelStation.Size = new System.Drawing.Size(48, 13);
   this.labelStation.TabIndex = 3;
   this.labelStation.Text = Localizer.cfy("");

   this.comboStations.FormattingEnabled = true;
   this.comboStations.Location = new System.Drawing.Point(101, 13);
   this.comboStations.Name = Localizer.cfy("");
   this.comboStations.Size = new System.Drawing.Size(121, 21);
   this.comboStations.TabIndex = 2;
   this.comboStations.SelectedIndexChanged += new System.EventHandler(this.comboStations_SelectedIndexChanged);


   this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.BackColor = System.Drawing.SystemColors.Control;
   this.ClientSize = new System.Drawing.Size(1151, 659);
   this.Controls.Add(this.splitMain);
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
   this.MaximizeBox = false;
   this.MinimizeBox = false;
   this.Name = Localizer.cfy("");
   this.ShowIcon = false;
   this.ShowInTaskbar = false;
   this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
   this.Text = Localizer.cfy("");
   this.Load += new System.EventHandler(this.IdfForm_Load);
   this.splitMain.Panel1.ResumeLayout(false);
   this.splitMain.Panel2.ResumeLayout(false);
   ((ISupportInitialize) this.splitMain).EndInit();
   this.splitMain.ResumeLayout(false);
   this.splitLeft.Panel1.ResumeLayout(false);
   this.splitLeft.Panel2.ResumeLayout(false);
   ((ISupportInitialize) this.splitLeft).EndInit();
   this.splitLeft.ResumeLayout(false);
   ((ISupportInitialize) this.tableResults).EndInit();
   ((ISupportInitialize) this.chart).EndInit();
   this.groupOptions.ResumeLayout(false);
   this.groupOptions.PerformLayout();
   this.tabControl.ResumeLayout(false);
   this.tabOptions.ResumeLayout(false);
   this.tabOptions.PerformLayout();
   this.groupMethod.ResumeLayout(false);
   this.groupMethod.PerformLayout();
   this.groupUnits.ResumeLayout(false);
   this.groupUnits.PerformLayout();
   this.groupQuery.ResumeLayout(false);
   this.groupQuery.PerformLayout();
   ((ISupportInitialize) this.numericDuration).EndInit();
   this.groupSummary.ResumeLayout(false);
   ((ISupportInitialize) this.gridSummary).EndInit();
   this.groupScaleA.ResumeLayout(false);
   this.groupScaleA.PerformLayout();
   this.groupScaleB.ResumeLayout(false);
   this.groupScaleB.PerformLayout();
   ((ISupportInitialize) this.numericArea).EndInit();
   this.ResumeLayout(false);
  }

  /// <summary>
  /// Holds the two predicates that split a station's series: daily-maximum and hourly-maximum
  /// precipitation.
  /// </summary>
  [Serializable]
  private sealed class SeriesFilters
  {
   public static Func<Serie, bool> TypeEightFilter;
   public static Func<Serie, bool> TypeNineFilter;
   /// <summary>
   /// The single instance whose methods back the cached delegates.
   /// </summary>
   public static readonly SeriesFilters Instance = new SeriesFilters();

   public SeriesFilters()
   {
   }

   internal bool IsTypeEight(Serie serie)
   {
    return serie.parametro == Parametro.Precipitacion && serie.TipoS == Tipo.MaximaDiaria;
   }

   internal bool IsTypeNine(Serie serie)
   {
    return serie.parametro == Parametro.Precipitacion && serie.TipoS == Tipo.MaximaHoraria;
   }
  }
 }
}
