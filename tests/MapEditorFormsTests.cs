using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Brisato;
using MapEditor;
using ShapeRW;
using Xunit;

// The analysis forms as MainForm's menus open them, on a project made the way a user makes one: File > New, a basin
// layer, Tools > Project settings, and the station search, over four stations the test writes in data/96FORMAS.EST
// (1990-2001, or from 1980 for Ax_b, daily rain on odd days; station k's rain is K[k] times one pattern, so all are proportional;
// 96004 lacks June 1995). Dialogs (AxbTests.cs) answers message boxes and file dialogs; each form is driven by
// the test while it is shown, then closed.
[Collection("MapEditor")]
public class MapEditorFormsTests : IDisposable
{
    static readonly Type Startup = typeof(MainForm).Assembly.GetType("MapEditor.Startup");
    static List<AnalysisSettings> Records => (List<AnalysisSettings>)Startup.GetField("Records").GetValue(null);
    static AnalysisSettings Project => Records[0];
    static readonly string StationFile = Path.Combine(Application.StartupPath, "data", "96FORMAS.EST");
    static readonly string[] Codes = { "96001", "96002", "96003", "96004" };
    static readonly int[] K = { 2, 3, 4, 5, 6, 7, 8, 9, 10 };
    // Five more stations, written for the isolines so that they cross enough triangles.
    static readonly PointF[] Extra = { new PointF(105.05f, 25.08f), new PointF(104.98f, 25.09f), new PointF(104.90f, 25.07f), new PointF(105.06f, 24.92f), new PointF(104.97f, 24.91f) };
    static string Code(int k) => k < 4 ? Codes[k] : "9601" + (k - 4);
    readonly string dir = Path.Combine(Path.GetTempPath(), "forms_" + Path.GetRandomFileName());
    readonly Dialogs dialogs = new Dialogs();
    readonly Dictionary<Type, Action<Form>> answers = new Dictionary<Type, Action<Form>>();
    readonly MainForm main;
    Exception failure;

    static double Rain(int k, DateTime d) => d.Day % 2 == 0 ? 0 : K[k] * d.Month * (1 + d.Day % 3) * (1 + d.Year * 7 % 5);
    static bool Lacks(int k, DateTime d) => k == 3 && d.Year == 1995 && d.Month == 6;
    static IEnumerable<DateTime> Days(int year) { for (var d = new DateTime(year, 1, 1); d.Year == year; d = d.AddDays(1)) yield return d; }
    static double Month(int k, int y, int m) => Days(y).Where(d => d.Month == m && !Lacks(k, d)).Sum(d => Rain(k, d));
    static double Year(int k, int y) => Days(y).Where(d => !Lacks(k, d)).Sum(d => Rain(k, d));
    Estacion Station(int k) => Project.Stations.EstacionesT.Single(e => e.Codigo == Code(k));
    static Serie Of(Estacion e, Tipo t, Temporalidad tm) => Of(e.Series, t, tm);
    static Serie Of(IEnumerable<Serie> series, Tipo t, Temporalidad tm) => series.First(s => s.parametro == Parametro.Precipitacion && s.TipoS == t && s.temporalidad == tm);
    List<selroria.MapaF.MapLayer> Layers => main.mapHost.MapView.SelectedMap.Layers;
    bool Idle => !main.Exporter.IsBusy && main.Enabled;

    readonly CultureInfo culture = CultureInfo.CurrentCulture;

    public MapEditorFormsTests()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture; // the forms parse and print dates with the current culture
        Directory.CreateDirectory(dir);
        WriteStations(1990);
        Records.Clear();
        Startup.GetField("RetryCount").SetValue(null, 0);
        dialogs.Answer = f => answers.TryGetValue(f.GetType(), out var a) && Answered(f, a);

        main = new MainForm();
        try { Open(); } catch { Dispose(); throw; } // xunit disposes no test whose constructor failed: its windows go here
    }

    void Open()
    {
        bool shown = false;
        main.Shown += (s, e) => shown = true;
        main.Show();
        Dialogs.WaitFor(() => shown);
        Dialogs.Click(main, "HandleRefresh"); // File > New
        var t = new DataTable();
        t.Columns.Add("NOMBRE", typeof(string));
        t.Rows.Add("cuenca");
        var basin = new[] { new PointF(-105.1f, 24.9f), new PointF(-105.1f, 25.1f), new PointF(-104.9f, 25.1f), new PointF(-104.9f, 24.9f), new PointF(-105.1f, 24.9f) };
        dialogs.File = Path.Combine(dir, "cuenca.shp");
        crear.shapefile(dialogs.File, t, Shape_Tipo.Poligono, new bounding(-105.1, -104.9, 24.9, 25.1), new[] { new Layer(Shape_Tipo.Poligono, basin) });
        Dialogs.Click(main, "OnLoadMapClick"); // Map > Add layer
        Dialogs.WaitFor(() => Layers.Count == 1 && Idle);
        With<StationSettingsForm>("ShowPreferences", f => // Tools > Project settings
        {
            Get<TextBox>(f, "projectPathBox").Text = Path.Combine(dir, "proyecto.kpc");
            Get<ComboBox>(f, "layerCombo").SelectedIndex = 0;
            Get<NumericUpDown>(f, "decimalPlacesUpDown").Value = 13;
            Get<Button>(f, "acceptButton").PerformClick();
        }, close: false);
        SearchStations();
    }

    static void WriteStations(int firstYear, int count = 4)
    {
        var text = new StringBuilder();
        for (int k = 0; k < count; k++)
        {
            text.AppendFormat(CultureInfo.InvariantCulture, "E;{0};Estacion {1};{2};{3};1500;OPERANDO\n", Code(k), k,
                k < 4 ? 105.03 - 0.06 * (k % 2) - 0.01 * k : Extra[k - 4].X, k < 4 ? 25.03 - 0.05 * (k / 2) : Extra[k - 4].Y);
            for (int y = firstYear; y <= 2001; y++)
                foreach (DateTime d in Days(y).Where(d => !Lacks(k, d)))
                    text.AppendFormat(CultureInfo.InvariantCulture, "D;{0};0;{1:yyyy-MM-dd};{2}\n", Code(k), d, Rain(k, d));
        }
        Directory.CreateDirectory(Path.GetDirectoryName(StationFile));
        File.WriteAllText(StationFile, text.ToString());
    }

    void SearchStations(int count = 4)
    {
        var before = Project.Stations;
        Get<NumericUpDown>(main, "scaleSelector").Value = 20000;
        Dialogs.Click(main, "HandleScaleChanged"); // station search around the basin
        Dialogs.WaitFor(() => Project.Stations != before && Project.Stations.EstacionesT.Count == count && Idle);
    }

    public void Dispose()
    {
        MapEditorTests.EndExporter(main);
        main.Dispose();
        CultureInfo.CurrentCulture = culture;
        dialogs.Dispose();
        File.Delete(StationFile);
        try { Directory.Delete(dir, true); } catch { }
    }

    static T Get<T>(object o, string name) => (T)Dialogs.Get(o, name);
    static bool Answered(Form f, Action<Form> a) { f.BeginInvoke((MethodInvoker)(() => a(f))); return true; }
    void On<T>(Action<T> answer) where T : Form => answers[typeof(T)] = f => answer((T)f);

    // Opens a form through MainForm's handler and runs job on it while it is shown; then it is closed.
    void With<T>(string handler, Action<T> job, bool close = true) where T : Form
    {
        failure = null;
        On<T>(f =>
        {
            try { job(f); } catch (Exception e) { failure = e; }
            finally { if (close || failure != null) f.Close(); }
        });
        Dialogs.Click(main, handler);
        if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
    }

    static object[] Row(DataTable t, int i) => t.Rows[i].ItemArray;
    void Wait(Func<bool> done) { try { Dialogs.WaitFor(done, 60); } catch (Exception e) { throw new Exception("messages: " + string.Join("|", dialogs.Messages), e); } }
    static double Y(DataPoint p) => Get<double[]>(p, "YValues")[0]; // the chart stand-in keeps it internal

    [Fact]
    public void ProjectSettingsAndStationSearch()
    {
        Assert.Equal(new object[] { dir, "proyecto", 1, 0, 13, true }, new object[] { Project.Label, Project.Description, Project.StartYear, Project.EndYear, Project.DecimalPlaces, Project.IsEnabled });
        Assert.Equal(Codes, Project.Stations.EstacionesT.Select(e => e.Codigo));
        Assert.InRange(Project.Tolerance / (22.26e3 * 20.18e3), 0.98, 1.02); // the basin's area in m2
        Assert.Equal(Month(0, 1990, 3), Of(Station(0), Tipo.Totales, Temporalidad.Mensual).Datos[2]);
        With<StationSettingsForm>("ShowMapProperties", f => // again, from the toolbar: a return period more, a threshold
        {
            Assert.Equal(Path.Combine(dir, "proyecto") + ".hkm", Get<TextBox>(f, "projectPathBox").Text.Replace('\\', '/'));
            var box = Get<TextBox>(f, "newPeriodBox");
            box.Text = "tres"; // not a number: refused, the dialog and its other settings stay
            Dialogs.Call(f, "OnNewPeriodKeyUp", box, new KeyEventArgs(Keys.Return));
            Assert.Equal(DialogResult.None, f.DialogResult);
            box.Text = "3";
            Dialogs.Call(f, "OnNewPeriodKeyUp", box, new KeyEventArgs(Keys.Return));
            Get<NumericUpDown>(f, "annualThreshold1").Value = 70;
            Get<Button>(f, "acceptButton").PerformClick();
        }, close: false);
        Assert.Equal(new double[] { 2, 3, 5, 10, 20, 25, 50, 100, 500, 1000, 2000, 10000 }, Project.ReturnPeriods);
        Assert.Equal((70, "proyecto", 1), (Project.MonthlyThresholds[0], Project.Description, Project.StartYear));
        With<StationSettingsForm>("ShowMapProperties", f => // a period more, then Cancel: the project keeps its periods
        {
            var box = Get<TextBox>(f, "newPeriodBox");
            box.Text = "4";
            Dialogs.Call(f, "OnNewPeriodKeyUp", box, new KeyEventArgs(Keys.Return));
            Get<Button>(f, "cancelButton").PerformClick();
        }, close: false);
        Assert.Equal(new double[] { 2, 3, 5, 10, 20, 25, 50, 100, 500, 1000, 2000, 10000 }, Project.ReturnPeriods);
    }

    [Fact]
    public void SeriesViewerShowsTheCatalogueAndASeries()
    {
        With<SeriesForm>("OnStationsClick", f =>
        {
            var table = Get<DataGridView>(f, "ContenedorTabla");
            Assert.Equal(4, ((DataTable)table.DataSource).Rows.Count); // the catalogue
            Get<RadioButton>(f, "CatalogoEstacionesRadioButton").Checked = true;
            Get<ComboBox>(f, "EstacionesComboBox").SelectedIndex = 1;
            Get<ComboBox>(f, "TemporalidadComboBox").SelectedIndex = 1; // monthly
            Get<CheckBox>(f, "AplicarLimitesLetrasCheckBox").Checked = true; // whole series
            Get<RadioButton>(f, "NoRegularRadioButton").Checked = true;
            Get<Button>(f, "AceptarBoton").PerformClick();
            var rows = (DataTable)table.DataSource;
            Assert.Equal(144, rows.Rows.Count);
            Assert.Equal(Month(1, 1991, 5), Convert.ToDouble(Row(rows, 16).Last()));
            Get<CheckBox>(f, "AplicarLimitesLetrasCheckBox").Checked = false;
            Get<ControlFecha>(f, "cmbFechaInicial").SetFecha(1991.01);
            Get<ControlFecha>(f, "cmbFechaFinal").SetFecha(1991.12);
            Get<Button>(f, "AceptarBoton").PerformClick();
            Assert.Equal(12, ((DataTable)table.DataSource).Rows.Count);
        });
    }

    [Fact]
    public void StatisticsTableOfTheAnnualAndMonthlySeries()
    {
        With<SeriesStatsForm>("OnStationsListClick", f =>
        {
            Get<CheckBox>(f, "checkBox1").Checked = true; // whole period
            Get<Button>(f, "button2").PerformClick(); // annual (the default)
            var table = (DataTable)Get<DataGridView>(f, "basicTable1").DataSource;
            var years = Enumerable.Range(1990, 12).Select(y => Year(2, y)).ToArray();
            Assert.Equal(new object[] { Codes[2], Codes[2], 12.0, Math.Round(years.Average(), 4), years.Max(), years.Min() }, Row(table, 2).Take(6));
            Get<ComboBox>(f, "cmbTemporalidad").SelectedIndex = 0; // monthly, every month
            Get<Button>(f, "button2").PerformClick();
            table = (DataTable)Get<DataGridView>(f, "basicTable1").DataSource;
            var june = Enumerable.Range(1990, 12).Where(y => y != 1995).Select(y => Month(3, y, 6)).ToArray();
            Assert.Equal(new object[] { "11", Math.Round(june.Average(), 4), june.Max() }, Row(table, 3).Skip(2 + 5 * 7).Take(3));
        });
    }

    [Fact]
    public void SeriesChartAndMonthlyMeans()
    {
        With<SeriesChartForm>("OnStationInfoClick", f =>
        {
            var chart = Get<Chart>(f, "chartHistorico");
            Get<CheckBox>(f, "Check_Fecha").Checked = true; // whole series
            Get<ComboBox>(f, "entradaMedia").SelectedIndex = 1; // monthly
            Get<Button>(f, "Boton_grafico_global").PerformClick();
            Assert.Equal(144, chart.Series[0].Points.Count);
            Assert.Equal(Month(0, 1990, 2), Y(chart.Series[0].Points[1]));
            Get<ComboBox>(f, "entradaMedia").SelectedIndex = 0; // daily: the mean of each month
            Get<Button>(f, "Boton_grafico_global").PerformClick();
            var march = Enumerable.Range(1990, 12).SelectMany(y => Days(y)).Where(d => d.Month == 3).Select(d => Rain(0, d)).Average();
            Assert.Equal(12, chart.Series[0].Points.Count);
            Assert.Equal(march, Y(chart.Series[0].Points[2]), 6);
            Get<Button>(f, "Boton_Copiar").PerformClick(); // the twelve means to the clipboard
            Assert.StartsWith("Serie de datos ha sido", dialogs.Messages.Last());
        });
    }

    [Fact]
    public void DoubleMassAndMovingAverageCharts()
    {
        var meses = Enumerable.Range(0, 180).Select(i => 1980 + i / 12 + (i % 12 + 1) / 100.0).ToArray(); // 15 years of monthly totals
        Station(0).Series.Add(new Serie("larga", Station(0), meses, meses.Select((m, i) => 10.0 + i * 7 % 13).ToArray(), Parametro.Precipitacion, Tipo.Totales, Temporalidad.Mensual));
        With<StationChartForm>("OnStationsReportClick", f =>
        {
            var chart = Get<Chart>(f, "chart");
            Get<ListBox>(f, "lv_series").SelectedIndex = 1; // the long one: 59 lags, the X axis by tens up to 60
            Get<RadioButton>(f, "rb_anderson").Checked = true;
            Dialogs.Click(f, "Graficar");
            Assert.Equal((10.0, 60.0), (chart.ChartAreas[0].AxisX.Interval, chart.ChartAreas[0].AxisX.Maximum));
            Get<ComboBox>(f, "cm_temporalidad").SelectedIndex = 1; // annual
            Get<RadioButton>(f, "rb_anderson").Checked = true;
            Dialogs.Click(f, "Graficar");
            var annual = Of(Station(0), Tipo.Totales, Temporalidad.Anual);
            var expected = MathLib.Consistencia.AndersonTable(annual.Fechas, annual.Datos);
            Assert.Equal(expected.Rows.Count + 1, chart.Series[0].Points.Count);
            Assert.Equal(Convert.ToDouble(expected.Rows[1][1]), Y(chart.Series[0].Points[2])); // Anderson's autocorrelation
            Get<RadioButton>(f, "rb_med").Checked = true; // the series and its 5-year moving average
            Dialogs.Click(f, "Graficar");
            Assert.Equal(12, chart.Series[0].Points.Count);
            Assert.Equal(Math.Round(annual.Datos.Take(5).Average(), 2), Y(chart.Series[1].Points[3]));
            Dialogs.Click(f, "bt_copiardatos_Click");
            Assert.Equal("Datos copiados al portapapeles", dialogs.Messages.Last());
        });
    }

    [Fact]
    public void DoubleMassCurveWithLinearFit()
    {
        With<CurveFitForm>("ShowResultDialog", f =>
        {
            Dialogs.Click(f, "TodosConjunto_Click"); // every other station's monthly totals
            Assert.Equal(3, Get<ListBox>(f, "LBSeleccionadas").Items.Count);
            Dialogs.Click(f, "btCalculaLineal_Click");
            var cmd = Get<CurvaMasaDoble>(f, "cmd");
            double total = Of(Station(0), Tipo.Totales, Temporalidad.Mensual).Datos.Sum() - Month(0, 1995, 6); // months all four have
            Assert.Equal(new[] { total, 2 * total }, new[] { cmd.Yvalues.Last(), cmd.Xvalues.Last() }); // the others' mean is K = 4
            Assert.Equal(cmd.Xvalues.Count, Get<Chart>(f, "chart1").Series[1].Points.Count);
            Assert.EndsWith("1", Get<TextBox>(f, "tbCorrelacion").Text); // proportional stations: r = 1
        });
    }

    [Fact]
    public void RunoffVolumeByCoefficientSavedAsSeries()
    {
        With<SeriesChartForm2>("ShowAreaDialogRetry", f =>
        {
            Assert.InRange((double)Get<NumericUpDown>(f, "areaNumeric").Value, 440, 460); // the basin, km2
            Get<NumericUpDown>(f, "areaNumeric").Value = 450;
            Get<NumericUpDown>(f, "kNumeric").Value = 0.2m;
            Get<Button>(f, "calculateButton").PerformClick(); // annual (the default)
            var table = (DataTable)Get<DataGridView>(f, "resultTable").DataSource;
            double p = Year(0, 1991), ce = Math.Round((p - 250) * 0.2 / 2000 + 0.05 / 1.5, 4);
            Assert.Equal(13, table.Rows.Count);
            Assert.Equal(new object[] { "1991", p, ce, Math.Round(450e6 * ce * p / 1000 / 1000, 4) }, Row(table, 1));
            Get<Button>(f, "saveButton").PerformClick();
            var saved = Station(0).Series.Last();
            Assert.Equal((Parametro.Vol_Esc, Temporalidad.Anual, 12), (saved.parametro, saved.temporalidad, saved.Datos.Length));
            Assert.Equal(Row(table, 1)[3], saved.Datos[1]);

            Get<ComboBox>(f, "temporalityCombo").SelectedIndex = 0; // monthly, with the coefficient itself
            Get<NumericUpDown>(f, "coefficientNumeric").Value = 0.3m;
            Get<Button>(f, "calculateButton").PerformClick();
            table = (DataTable)Get<DataGridView>(f, "resultTable").DataSource;
            double january = Enumerable.Range(1990, 12).Average(y => Month(0, y, 1));
            Assert.Equal(new object[] { january, 0.3, Math.Round(450e3 * 0.3 * january / 1000, 4) }, Row(table, 0).Skip(1));
            Get<Button>(f, "saveButton").PerformClick(); // the volume of every month, and its yearly totals
            var monthly = Station(0).Series[Station(0).Series.Count - 2];
            var yearly = Station(0).Series.Last();
            Assert.Equal((Temporalidad.Mensual, 144, Temporalidad.Anual), (monthly.temporalidad, monthly.Datos.Length, yearly.temporalidad));
            Assert.Equal(Math.Round(450e3 * 0.3 * Month(0, 1990, 2) / 1000, 4), monthly.Datos[1]);
            Assert.Equal(monthly.Datos.Take(12).Sum(), yearly.Datos[0], 4);
        });
    }

    [Fact]
    public void StationAndSeriesEditor()
    {
        string estacion = Path.Combine(dir, "estacion.shp");
        With<SeriesEditorForm>("OnStationsEditClick", f =>
        {
            Get<TextBox>(f, "codigoEstacion").Text = "96005";
            Get<TextBox>(f, "nombreEstacion").Text = "Nueva";
            Get<TextBox>(f, "Xutm").Text = "-105.05"; // geographic: the second reference system
            Get<TextBox>(f, "Yutm").Text = "24.95";
            Get<Button>(f, "positionBttn").PerformClick();
            var nueva = Project.Stations.EstacionesT.Last();
            Assert.Equal(("96005", -105.05, 5), (nueva.Codigo, nueva.CoorGeo.X, new ShapeRW.Shapefile(estacion).Layers.Length));
            Assert.Equal(MathLib.proyeccion.ToUTM(MathLib.SistemaReferencia.Geo, new PointF(-105.05f, 24.95f), 13).X, nueva.CoorUTM.X, 0);
            Assert.Equal(5, Layers[Project.EndYear.Value].ShapeFile.Layers.Length); // the stations layer, reloaded

            Get<ComboBox>(f, "MetaEst").SelectedIndex = 4;
            Get<TextBox>(f, "nombreSerie").Text = "Diaria";
            dialogs.File = Path.Combine(dir, "diaria.csv"); // a daily series, January and February 1990
            File.WriteAllText(dialogs.File, "fecha,dato\n" + string.Concat(Days(1990).Take(59).Select(d => $"{d.Year}.{d:MMdd},{d.Day}\n")));
            Get<Button>(f, "AnadirSerie").PerformClick();
            var diaria = nueva.Series.Where(x => x.Name == "Diaria").ToList(); // the series and its monthly and annual ones
            Assert.Equal(17, diaria.Count);
            Assert.Equal(new[] { 496.0, 406 }, Of(diaria, Tipo.Totales, Temporalidad.Mensual).Datos);

            Get<ComboBox>(f, "comboTemporalidad").SelectedIndex = 1; // a monthly series of means
            Get<ComboBox>(f, "comboTipo").SelectedIndex = 2;
            Get<TextBox>(f, "nombreSerie").Text = "Medias";
            dialogs.File = Path.Combine(dir, "medias.csv");
            File.WriteAllText(dialogs.File, "fecha,dato\n" + string.Concat(Enumerable.Range(1, 24).Select(i => $"{1990 + (i - 1) / 12}.{(i - 1) % 12 + 1:00},{i}\n")));
            Get<Button>(f, "AnadirSerie").PerformClick();
            Assert.Equal(new[] { 6.5, 18.5 }, Of(nueva.Series.Where(x => x.Name == "Medias"), Tipo.Media, Temporalidad.Anual).Datos); // each year's mean
            Assert.Equal(new[] { "96005", "Diaria", "Medias" }, Get<ComboBox>(f, "SeriesSelect").Items.Cast<string>());
            Get<ComboBox>(f, "SeriesSelect").SelectedIndex = 2;
            Get<Button>(f, "RemoverSerie").PerformClick();
            Assert.DoesNotContain(nueva.Series, x => x.Name == "Medias" && x.temporalidad == Temporalidad.Mensual);

            Get<ComboBox>(f, "MetaEst").SelectedIndex = 4;
            Get<Button>(f, "RemoverEstacion").PerformClick();
            Assert.Equal(Codes, Project.Stations.EstacionesT.Select(e => e.Codigo));
            Assert.Equal(4, new ShapeRW.Shapefile(estacion).Layers.Length);
        });
    }

    [Fact]
    public void GapFillingFromNeighbours()
    {
        var target = Of(Station(3), Tipo.Totales, Temporalidad.Mensual);
        double june = Month(0, 1995, 6);
        With<SeriesFillForm>("ShowInfoDialog2", f =>
        {
            Get<ComboBox>(f, "stationComboBox").SelectedIndex = 3;
            Get<ComboBox>(f, "temporalityComboBox").SelectedIndex = 1; // monthly totals of 96004, which lack June 1995
            Get<ComboBox>(f, "orderComboBox").SelectedIndex = 0;
            var candidates = Get<ListView>(f, "candidatesListView");
            Assert.Equal(new[] { Codes[0], Codes[1], Codes[2] }, candidates.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal("1", candidates.Items[0].SubItems[1].Text); // correlation
            candidates.Items[0].Selected = true;
            Get<Button>(f, "selectButton").PerformClick();
            Get<RadioButton>(f, "farthestRadio").Checked = true; // simple linear regression
            Get<Button>(f, "fillSeriesButton").PerformClick();
            Assert.Equal("Se han completado 1 datos", dialogs.Messages.Last());
            var filled = Station(3).Series.Last(x => x.temporalidad == Temporalidad.Mensual && x.TipoS == Tipo.Totales);
            Assert.Equal((144, 2.5 * june), (filled.Datos.Length, filled.Datos[Array.IndexOf(filled.Fechas, 1995.06)]));
            Assert.Equal(Year(0, 1995) * 2.5, Station(3).Series.Last().Datos[5]); // its yearly totals

            candidates.Items[0].Selected = true; // a new neighbour, 96002, for the next fill, which takes it alone
            Get<Button>(f, "selectButton").PerformClick();
            Get<Button>(f, "generalAverageButton").PerformClick(); // the mean of what three methods give: inverse distance, two regressions
            Assert.Equal("Se han completado 1 datos", dialogs.Messages.Last());
            filled = Station(3).Series.Last(x => x.temporalidad == Temporalidad.Mensual && x.TipoS == Tipo.Totales);
            var helper = new List<Serie> { Of(Station(1), Tipo.Totales, Temporalidad.Mensual) };
            var values = Enumerable.Range(0, 3).Select(m => Series_Llenado.CompletaSerie(target, helper, (Series_Llenado.Metodo)m, 1990.01, 2001.12))
                .Where(r => r.Item1.Contains(1995.06)).Select(r => r.Item2[Array.IndexOf(r.Item1, 1995.06)]).ToList();
            Assert.Equal(2, values.Count); // inverse distance needs two neighbours
            Assert.Equal((144, Math.Round(values.Average(), 2)), (filled.Datos.Length, filled.Datos[Array.IndexOf(filled.Fechas, 1995.06)]));

            Get<ListBox>(f, "seriesListBox").SelectedIndex = 0; // the series again, and two neighbours
            foreach (int i in new[] { 0, 0 }) { candidates.Items[i].Selected = true; Get<Button>(f, "selectButton").PerformClick(); }
            DataTable years = null; // right click on the series: its table, a year a row
            On<PresetTableForm>(t => { years = (DataTable)t.dataTable.DataSource; t.Close(); });
            f.OnShowSeriesTable(f, EventArgs.Empty);
            Assert.Equal(new object[] { Month(3, 1995, 5), DBNull.Value }, new[] { years.Rows[5]["Mayo"], years.Rows[5]["Junio"] });
            On<SplitDialog>(d => Get<Button>(d, "buttonComputeControlLimits").PerformClick()); // weights: an even split
            Get<RadioButton>(f, "byLengthRadio").Checked = true;
            Get<Button>(f, "fillSeriesButton").PerformClick();
            helper.Insert(0, Of(Station(0), Tipo.Totales, Temporalidad.Mensual));
            var weighted = Series_Llenado.CompletaSerie(target, helper, Series_Llenado.Metodo.Pesos, new List<double> { 50, 50 }, 1990.01, 2001.12);
            filled = Station(3).Series.Last(x => x.temporalidad == Temporalidad.Mensual && x.TipoS == Tipo.Totales);
            Assert.Equal(144, weighted.Item1.Length);
            Assert.Equal(weighted.Item2, filled.Datos);
        });
    }

    [Fact]
    public void HomogeneityTestsAndTheirHtmlReport()
    {
        With<ConsistencyForm>("ShowStationsDialog", f =>
        {
            Control.CheckForIllegalCrossThreadCalls = true; // the analysis thread hands its table to the form's thread
            try
            {
                Dialogs.Click(f, "AnalyzeMenuItem_Click"); // annual precipitation totals (the defaults)
                Dialogs.WaitFor(() => Get<ToolStripMenuItem>(f, "saveHtmlMenuItem").Enabled && f.Enabled);
            }
            finally { Control.CheckForIllegalCrossThreadCalls = false; }
            Assert.Equal(4, f.Consistency.consistencias.Count);
            Assert.Equal(4, f.ResultTable.Rows.Count);
            f.ResultTable.CurrentCell = f.ResultTable.Rows[2].Cells[0];
            Dialogs.Click(f, "HelmartMenuItem_Click");
            Assert.StartsWith(f.Consistency.consistencias[2].HelmartAn.resultado, Get<ToolStripStatusLabel>(f, "resultLabel").Text);
            Assert.NotNull(f.DetailTable.DataSource);
            dialogs.File = Path.Combine(dir, "resumen.html");
            Dialogs.Click(f, "SaveHtmlMenuItem_Click");
            Dialogs.WaitFor(() => File.Exists(dialogs.File) && !f.Worker.IsBusy && f.Enabled);
            string html = File.ReadAllText(dialogs.File);
            foreach (string code in Codes) Assert.Contains("Análisis de la Estación " + code, html);
        });
    }

    [Fact]
    public void CorrelationAndDistanceMatrices()
    {
        var monthly = Of(Station(0), Tipo.Totales, Temporalidad.Mensual);
        Station(0).Series.Add(new Serie("copia", Station(0), monthly.Fechas, monthly.Datos, Parametro.Precipitacion, Tipo.Totales, Temporalidad.Mensual));
        With<MatrixForm>("ShowStationEditor", f =>
        {
            var correlation = Get<DataGridView>(f, "correlationTable");
            var distance = Get<DataGridView>(f, "distanceTable");
            Assert.Equal(5, ((DataTable)correlation.DataSource).Rows.Count); // on opening, the monthly series the combo shows (with the copy)
            Assert.Equal(Row(Project.Stations.CalculaMatDistEuclidiana(MathLib.Unidades.Metros), 2), Row((DataTable)distance.DataSource, 2));
            Dialogs.Click(f, "calculateMenuItem_Click"); // monthly totals, as the combo shows
            var expected = Project.Stations.CalculaMatCorr(Parametro.Precipitacion, Tipo.Totales, Temporalidad.Mensual);
            Assert.Equal(Row(expected, 1), Row((DataTable)correlation.DataSource, 1));
            Assert.Equal(1.0, (double)Row(expected, 1)[3], 6); // proportional stations
            Get<ToolStripComboBox>(f, "distanceComboBox").SelectedIndex = 1;
            Assert.Equal(Row(Project.Stations.CalculaMatDist2D(MathLib.Unidades.Metros), 3), Row((DataTable)distance.DataSource, 3));
        });
    }

    [Fact]
    public void ExtrapolationOfTheMarkedSeriesToTheReturnPeriods()
    {
        foreach (Estacion e in Project.Stations.EstacionesT) Of(e, Tipo.Maximos, Temporalidad.Anual).EliminadaManual = true; // the series marked for it
        Dialogs.Click(main, "ShowMapsDialog");
        Dialogs.WaitFor(() => dialogs.Messages.Any(m => m.StartsWith("tiempo:")) && Idle
            && Project.Stations.EstacionesT.All(e => e.Series.Count(x => x.temporalidad == Temporalidad.Simultanea) == 2));
        foreach (Estacion e in Project.Stations.EstacionesT)
        {
            var pair = e.Series.Where(x => x.temporalidad == Temporalidad.Simultanea).ToList();
            Assert.Equal(new[] { (int)Tipo.HMaxxseries, (int)Tipo.HMaxxxaj }, pair.Select(x => (int)x.TipoS)); // Tipo's aliases upset xunit's enum comparison
            Assert.Equal(Project.ReturnPeriods, pair[0].Fechas);
            var maxima = Of(e, Tipo.Maximos, Temporalidad.Anual).Datos;
            Assert.InRange(pair[0].Datos[0] / 1.13, maxima.Min(), maxima.Max()); // Tr = 2 lies within the observed maxima
            Assert.Equal(FuncionesMultiples.GetP602(maxima.Average(), e.Series[0].Datos.Average()) / 1.13, pair[1].Datos[0], 6);
        }
    }

    // The station search from 1980 on (Ax_b fits series of more than 15 years), then Ax_b.Principal through its menu: the
    // annual maxima of the first stations fitted, the first distribution's 24-hour depths by return period saved into
    // each. Returns the saved series.
    List<Serie> SaveFromAxb(int stations)
    {
        WriteStations(1980, Math.Max(4, stations));
        SearchStations(Math.Max(4, stations));
        var saved = new List<Serie>();
        With<Ax_b.Principal>("OnPrincipalSettingsClick", p =>
        {
            for (int k = 0; k < stations; k++)
            {
                Get<ComboBox>(p, "estaciones").SelectedIndex = k;
                var fitted = Get<AplicaDistribucionF>(p, "Distribuciones");
                Dialogs.Click(p, "BCorrelate_Click");
                Wait(() => Get<AplicaDistribucionF>(p, "Distribuciones") != fitted && Get<DataGridView>(p, "TabResumen").Rows.Count > 0 && p.Enabled && Get<System.Threading.Thread>(p, "T1")?.IsAlive != true);
                Get<DataGridView>(p, "TabResumen").Rows[0].Selected = true;
                Distribucion chosen = Get<AplicaDistribucionF>(p, "Distribuciones").FDistribuciones[0];
                On<Ax_b.extrapol>(x => { x.textBox1.Text = "P24"; Get<Button>(x, "BAceptar").PerformClick(); });
                Dialogs.Click(p, "Asistente_Click");
                saved.Add(Station(k).Series.Last());
                Assert.Equal(("P24", Tipo.Max24H), (saved.Last().Name, saved.Last().TipoS));
                Assert.Equal(Project.ReturnPeriods, saved.Last().Fechas);
                Assert.Equal(Project.ReturnPeriods.Select(t => Math.Round(chosen.GetExtrapol(t), Project.Option)), saved.Last().Datos);
            }
        });
        return saved;
    }

    [Fact]
    public void PointIdfTableWithoutOneHourSeries()
    {
        Serie p24 = SaveFromAxb(1)[0];
        With<IdfForm>("ShowMapSettings", f =>
        {
            Assert.InRange(Get<NumericUpDown>(f, "numericArea").Value, 440, 455); // the basin, 0.2 x 0.2 degrees at 25 N, in km2
            int messages = dialogs.Messages.Count;
            Dialogs.Click(f, "buttonPlot_Click"); // power law through the 1-hour depth (0.6 P24, no 1-hour series) and P24
            var table = (DataTable)Get<DataGridView>(f, "tableResults").DataSource;
            Assert.Equal(Project.ReturnPeriods, table.Rows.Cast<DataRow>().Select(r => (double)r[0]));
            for (int i = 0; i < p24.Datos.Length; i++)
            {
                Assert.Equal(0.6 * p24.Datos[i], (double)table.Rows[i]["60"], 1e-3);
                Assert.Equal(p24.Datos[i], (double)table.Rows[i]["1440"], 1e-3);
            }
            Assert.Equal(messages, dialogs.Messages.Count);
        });
    }

    [Fact]
    public void IdfIsolinesWithoutTheP1hTable()
    {
        List<Serie> p24 = SaveFromAxb(9);
        p24[0].NMediaPre = 50; // a mean the factor editor's box takes (0 to 200)
        Dialogs.Click(main, "ShowViewer");
        var form = Application.OpenForms.OfType<ContourThemeForm>().Single();
        Assert.Equal(Enumerable.Repeat(0.6, 9), Get<List<double>>(form, "factores")); // the table gives nothing: the default factor ...
        Assert.Equal(Enumerable.Repeat(true, 9), Get<List<bool>>(form, "indicadores")); // ... flagged
        string[] listed = null;
        On<SeriesForm2>(f => // the factor editor lists them
        {
            try
            {
                Get<Button>(f, "recalculateButton").PerformClick(); // before any station is picked: nothing changes
                var list = Get<ListView>(f, "stationsListView");
                list.Items[0].Focused = list.Items[0].Selected = true; // a station picked keeps its own factor
                Get<Button>(f, "recalculateButton").PerformClick();
                listed = Get<ListView>(f, "stationsListView").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[2].Text).ToArray();
            }
            finally { Get<Button>(f, "acceptButton").PerformClick(); }
        });
        Dialogs.Click(form, "UNT");
        Assert.Equal(p24.Select(c => c.estacion.Codigo + " " + 0.6), listed);
        var factors = Get<List<double>>(form, "factores");
        Dialogs.Click(form, "SelectAll");
        Get<NumericUpDown>(form, "numDuracion").Value = 2; // hours
        Get<NumericUpDown>(form, "numIntervalo").Value = 1;
        dialogs.File = Path.Combine(dir, "isolineas.shp");
        int layers = Layers.Count;
        Dialogs.Click(form, "CreateTheme");
        Wait(() => Layers.Count == layers + 2 && Idle); // the isolines and their nodes
        form.Close();
        Assert.True(File.Exists(dialogs.File));
        var nodes = new ShapeRW.Shapefile(Path.Combine(dir, "proyecto_años2_2min.shp"));
        for (int i = 0; i < 9; i++)
        {
            var row = nodes.Table.Rows[i];
            int k = p24.FindIndex(x => x.estacion.Codigo == row["PK"].ToString().Trim());
            var idf = new belvito.IdfModel(0, false, 1.0, p24[k], factors[k], 0, 0, Project.Option, 5.0, 24 * 60);
            Assert.Equal(idf.GetDatoII(2, 120, 0, 0), Convert.ToDouble(row["Intensidad"]), 4);
        }
    }

    // The P(Tr 2, 1 h) table by convective storms and mean rain that Startup.Tracker reads: its file's name is erased, so
    // the test supplies one.
    static void WithTrackerTable(Action<belvito.Encuentra_P_Tr2_1h> job)
    {
        var tracker = (belvito.Encuentra_P_Tr2_1h)Startup.GetField("Tracker").GetValue(null);
        tracker.Xval = new List<double> { 0, 100, 200 };
        for (int j = 0; j < tracker.Yval.Length; j++) tracker.Yval[j] = new List<double> { 10 + 3 * j, 30 + 5 * j, 50 + 7 * j };
        try { job(tracker); } finally { tracker.Xval = new List<double>(); foreach (var y in tracker.Yval) y.Clear(); }
    }

    [Fact]
    public void FactorAndIntervalDialogsOfTheHydrographForm() => WithTrackerTable(tracker =>
    {
        var p24 = Project.ReturnPeriods.Select(t => 50 + 20 * Math.Log(t)).ToArray();
        Station(0).Series.Add(new Serie("P24", Station(0), Project.ReturnPeriods.ToArray(), p24, Parametro.Precipitacion, Tipo.Max24H, Temporalidad.Anual));
        With<HydrographForm>("OnMapSettingsClick", f =>
        {
            Get<ListBox>(f, "SeriesListBox").SelectedIndex = 0;
            decimal shown = 0;
            On<CalculatorDialog>(d =>
            {
                shown = Get<NumericUpDown>(d, "exhaustTemperatureInput").Value;
                Get<NumericUpDown>(d, "biomassTemperatureInput").Value = 30; // convective storms
                Get<Button>(d, "assumeButton").PerformClick();
            });
            Dialogs.Click(f, "OnEditBoundsClick");
            Assert.Equal(Math.Round(p24[0], 2), (double)Math.Round(shown, 2)); // P(Tr 2, 24 h)
            Assert.Equal(30.0, Get<double>(f, "ConversionFactor"));
            Assert.Equal(tracker.GetData(30, 50).Item1 / p24[0], Get<double>(f, "RunoffCoefficient"), 4); // P1h / P24h
            On<IntervalPickerDialog>(d =>
            {
                Get<NumericUpDown>(d, "firstNumeric").Value = 30;
                Get<Button>(d, "okButton").PerformClick();
            });
            Dialogs.Click(f, "OnEditRangeClick");
            Assert.Equal(30.0, Get<double>(f, "DefaultLimit"));
        });
        using (var scale = new ScaleForm()) // the scale dialog's Cancel answers Cancel
        {
            scale.Show();
            Get<Button>(scale, "cancelButton").PerformClick();
            Assert.Equal(DialogResult.Cancel, scale.DialogResult);
        }
    });
}
