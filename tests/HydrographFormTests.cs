using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using belvito;
using Brisato;
using MapEditor;
using Xunit;

// HydrographForm and IdfForm as MainForm opens them, in the project MapEditorTests makes (its NewProject:
// MainForm behind the licence, a basin layer around 99 W 19 N); from then on the dialogs are answered here, with
// AxbTests' Dialogs. The station 98001 at the basin's centre comes from a station file written here (20 years of daily
// rain); the test adds its 24-hour and 1-hour maxima by return period, the series the IDF jobs read.
[Collection("MapEditor")]
public class HydrographFormTests : IDisposable
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    static readonly string StationFile = Path.Combine(Application.StartupPath, "data", "98HIDRO.EST");
    static readonly double[] Trs = { 1.5, 2, 5, 10, 25, 50, 100 };
    static readonly double[] Maxima = { 104, 95, 137, 66, 119, 92, 167, 78, 130, 100, 88, 149, 73, 113, 97, 124, 85, 142, 103, 94 };
    static double P24(double tr) => Math.Round(60 + 20 * Math.Log(tr), 2);
    static double P1(double tr) => Math.Round(0.45 * P24(tr), 2);

    readonly MapEditorTests shell = new MapEditorTests();
    readonly MainForm main;
    readonly Dialogs dialogs;
    readonly Dictionary<Type, Action<Form>> answers = new Dictionary<Type, Action<Form>>();
    readonly string dir = Path.Combine(Path.GetTempPath(), "hydro_" + Path.GetRandomFileName());
    Exception failure;

    static AnalysisSettings Project => ((List<AnalysisSettings>)typeof(MainForm).Assembly.GetType("MapEditor.Startup").GetField("Records").GetValue(null))[0];
    Estacion Station => Project.Stations.EstacionesT[0];

    public HydrographFormTests()
    {
        Directory.CreateDirectory(dir);
        shell.GetType().GetMethod("NewProject", Any).Invoke(shell, null);
        main = (MainForm)Get(shell, "form");
        Get<System.Windows.Forms.Timer>(shell, "answerer").Stop(); // from here on the dialogs are answered here
        dialogs = new Dialogs { Answer = f => answers.TryGetValue(f.GetType(), out var a) && Answered(f, a) };

        var text = new StringBuilder("E;98001;Presa;99.00;19.00;2300;OPERANDO\n");
        for (var d = new DateTime(1990, 1, 1); d.Year < 2010; d = d.AddDays(1))
            text.AppendFormat(CultureInfo.InvariantCulture, "D;98001;0;{0:yyyy-MM-dd};{1}\n", d,
                d.Month == 7 && d.Day == 10 ? Maxima[d.Year - 1990] : d.Day % 3 == 0 ? 5 : 0);
        Directory.CreateDirectory(Path.GetDirectoryName(StationFile));
        File.WriteAllText(StationFile, text.ToString());
        Project.Stations = new Estaciones(new PointF(-99f, 19f), 5000, Project.EnabledStatistics, MathLib.SistemaReferencia.Geo, 14, BasesDatos.Primaria,
            basesclimatologicas.FuenteDatos.Local, 0, MathLib.Unidades.Metros, Project.MonthlyThresholds, 2, "");
        Project.ReturnPeriods = Trs.ToList();
        Station.Series.Add(new Serie("P24", Station, Trs, Trs.Select(P24).ToArray(), Parametro.Precipitacion, Tipo.Max24H, Temporalidad.Anual));
        Station.Series.Add(new Serie("P1", Station, Trs, Trs.Select(P1).ToArray(), Parametro.Precipitacion, Tipo.Max1H, Temporalidad.Anual));
    }

    public void Dispose()
    {
        dialogs.Dispose();
        Get<System.Windows.Forms.Timer>(shell, "answerer").Start();
        shell.Dispose();
        File.Delete(StationFile);
        try { Directory.Delete(dir, true); } catch { }
    }

    static object Get(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, Any);
            if (f != null) return f.GetValue(o);
        }
        return o.GetType().GetProperty(name, Any).GetValue(o);
    }
    static T Get<T>(object o, string name) => (T)Get(o, name);
    static void Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any).Invoke(o, args);
    static void Click(object o, string handler) => Call(o, handler, o, EventArgs.Empty);
    static void Pick(Form f, string combo, int index) => Get<ComboBox>(f, combo).SelectedIndex = index;
    static void Set(Form f, string numeric, decimal value) => Get<NumericUpDown>(f, numeric).Value = value;
    static double Y(DataPoint p) => Get<double[]>(p, "YValues")[0]; // the chart stand-in keeps it internal
    static double Number(Form f, string box) => double.Parse(Get<TextBox>(f, box).Text);

    // A form is answered once its Load is over, that is, when no message (one Load shows) is open.
    static bool Answered(Form f, Action<Form> a)
    {
        if (Application.OpenForms.Cast<Form>().Any(o => o.Visible && o.GetType().Name == "MessageBoxForm")) return false;
        f.BeginInvoke((MethodInvoker)(() => a(f)));
        return true;
    }

    void On<T>(Action<T> answer) where T : Form => answers[typeof(T)] = f => answer((T)f);

    // Opens a form through MainForm's handler and runs job on it while it is shown; the form is closed after.
    void With<T>(string handler, Action<T> job) where T : Form
    {
        failure = null;
        On<T>(f =>
        {
            try { job(f); } catch (Exception e) { failure = e; }
            finally { f.Close(); }
        });
        Click(main, handler);
        if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
    }

    static void WaitFor(Func<bool> done, string what)
    {
        try { Dialogs.WaitFor(done); } catch (Exception e) { throw new Exception(what, e); }
    }

    // RainButton: the design storm and hydrograph of every return period, on the form's threads.
    static void Run(HydrographForm f)
    {
        Click(f, "RunAnalysis");
        WaitFor(() => f.Enabled && Get<Button>(f, "LoadStationsButton").Enabled && !Get<ProgressController>(f, "MainWindow").Stopped, "run");
    }

    sealed class Close : IEqualityComparer<double>
    {
        public bool Equals(double a, double b) => Math.Abs(a - b) < 1e-6;
        public int GetHashCode(double a) => 0;
    }

    static List<hidrograma> Hydrographs(HydrographForm f) => Get<List<hidrograma>>(f, "Hydrographs");
    static List<hietograma> Hyetographs(HydrographForm f) => Get<List<hietograma>>(f, "Hyetographs");

    [Fact]
    public void IdfCurvesOfTheStationsMaxima()
    {
        With<HydrographForm>("OnMapSettingsClick", f =>
        {
            Assert.Equal(new[] { "P24" }, Get<ListBox>(f, "SeriesListBox").Items.Cast<string>());
            Click(f, "OnRunClick"); // power law through P1h = R·P24 and P24, R = 0.6 while the P(1h, Tr 2) table is missing
            var idf = Get<IdfModel>(f, "IdfCurve");
            Assert.Equal(Trs, idf.TablaIDT.Rows.Cast<DataRow>().Select(r => (double)r[0]));
            Assert.Equal(0.6 * P24(10), Convert.ToDouble(idf.TablaIDT.Rows[3]["1"]), 3); // mm/h for one hour
            var chart = Get<Chart>(f, "MainChart");
            Assert.Equal(Trs.Select(t => t.ToString()), chart.Series.Select(s => s.Name));
            Assert.All(chart.Series, s => Assert.Equal(idf.TiemposI.Count, s.Points.Count));

            DataTable shown = null;
            On<TableViewerForm>(v => { shown = (DataTable)v.FirstTable.DataSource; v.Close(); });
            var tree = Get<TreeView>(f, "resultsTree");
            Call(f, "OnTreeNodeMouseClick", tree, new TreeNodeMouseClickEventArgs(tree.Nodes[0].Nodes[0], MouseButtons.Left, 2, 0, 0));
            Assert.Same(idf.TablaIDT, shown);

            // depth and intensity at Tr 10 for a duration, by each model (the Tr combo of the query, the minutes of StepNumeric)
            On<EKParmForm>(e => e.DialogResult = DialogResult.OK); // exponent 0.75
            var day = new List<double>();
            for (int kind = 0; kind < 5; kind++)
            {
                Pick(f, "IdfTypeComboBox", kind);
                Click(f, "OnRunClick");
                Pick(f, "HuffQuartileComboBox", 3);
                Set(f, "StepNumeric", 1440);
                Click(f, "OnCalculateClick");
                day.Add(Number(f, "resultTextBox"));
                Assert.Equal(day[kind] / 1440, Number(f, "OutputPathTextBox"), 4); // mm/min with mm/h curves
            }
            Assert.Equal(P24(10), day[0], 3); // power law
            Assert.Equal(P24(10), day[3], 2); // Chen, calibrated to P24(Tr 10)
            Assert.Equal(P24(10), day[4], 3); // EK
            Pick(f, "IdfTypeComboBox", 1); // Bell: P(60 min, Tr 2) = R·P24(Tr 2)
            Click(f, "OnRunClick");
            Assert.Equal(new MathLib.AjusteCurvas.Bell(0.6 * P24(2)).GetValue(2, 60), Convert.ToDouble(Get<IdfModel>(f, "IdfCurve").TablaIDT.Rows[1]["1"]), 3);
        });
    }

    [Fact]
    public void DesignStormHydrographsOfEveryTypeAndPattern()
    {
        With<HydrographForm>("OnMapSettingsClick", f =>
        {
            Click(f, "OnRunClick");
            var idf = Get<IdfModel>(f, "IdfCurve");
            Assert.InRange(Get<NumericUpDown>(f, "AreaNumeric").Value, 455, 475); // the basin, 0.2 x 0.2 degrees at 19 N, in km2
            Set(f, "AreaNumeric", 50);
            Set(f, "MinDurationNumeric", 6);  // storm of 6 h ...
            Set(f, "ParameterNumeric", 48);   // ... simulated for 48 h, every 15 min
            Pick(f, "ScsTypeComboBox", 2);    // SCS type II
            Pick(f, "DurationUnitComboBox", 3); // Huff, fourth quartile
            foreach (int mode in new[] { 0, 1 }) // triangular unit hydrograph; SCS dimensionless
                foreach (string pattern in new[] { "AlternatingBlock", "Rectangular", "Scs", "Huff" })
                {
                    Pick(f, "ModeComboBox", mode);
                    Get<RadioButton>(f, pattern + "RadioButton").Checked = true;
                    Run(f);
                    Assert.Equal(Trs.Length, Hydrographs(f).Count);
                    for (int i = 0; i < Trs.Length; i++)
                    {
                        hietograma storm = Hyetographs(f)[i];
                        hidrograma q = Hydrographs(f)[i];
                        double total = storm.laminas.Sum(), ia = 5080 / 60.0 - 50.8; // CN 60, no further loss
                        Assert.Equal(idf.GetDato(i, 360, IdfModel.UnidadesIDTR.mmMin, IdfModel.Modalidad.PartialDuration), total, 3); // depths rounded to the project's decimals
                        Assert.Equal(pattern == "AlternatingBlock" ? 8 : 24, storm.laminas.Count);
                        if (pattern == "Scs") Assert.Equal(new hietograma(total, 6, 0.25, SSC.tipo.II).laminas, storm.laminas, new Close());
                        if (pattern == "Huff") Assert.Equal(new hietograma(total, 6, 24, Huff.cuartil.Cuarto).laminas, storm.laminas, new Close());
                        Assert.Equal((total - ia) * (total - ia) / (total + 4 * ia), q.LaminasEfectivas.Sum(), 6);
                        Assert.Equal(q.LaminasEfectivas.Sum() * 50 * 1000, q.Volumen, 0.001 * q.Volumen); // m3 over 50 km2
                        if (i > 0) Assert.True(q.GastoPico > Hydrographs(f)[i - 1].GastoPico);
                    }
                }
            Set(f, "MaxDurationNumeric", 13); // 13 uniform blocks, whose sum of steps passes 6 h by rounding
            Get<RadioButton>(f, "RectangularRadioButton").Checked = true;
            Run(f);
            for (int i = 0; i < Trs.Length; i++)
            {
                Assert.Equal(13, Hyetographs(f)[i].laminas.Count);
                Assert.Equal(idf.GetDato(i, 360, IdfModel.UnidadesIDTR.mmMin, IdfModel.Modalidad.PartialDuration), Hyetographs(f)[i].laminas.Sum(), 3);
            }

            Pick(f, "ModeComboBox", 2); // rational: C 0.5, rain as long as Tc (1 h), one block of the 1-hour depth
            Set(f, "DurationNumeric", 1);
            Set(f, "ReturnPeriodNumeric", 1);
            Run(f);
            for (int i = 0; i < Trs.Length; i++)
            {
                double p = Hyetographs(f)[i].laminas.Single();
                hidrograma q = Hydrographs(f)[i];
                Assert.Equal(idf.GetDato(i, 60, IdfModel.UnidadesIDTR.mmMin, IdfModel.Modalidad.PartialDuration), p, 3);
                Assert.Equal(0.5 * p * 50 / 3.6, q.GastoPico, 6);
                Assert.Equal(0.5 * p * 50 * 1000, q.Volumen, 0.001 * q.Volumen);
            }
        });
    }

    // A run as in DesignStormHydrographs: 50 km2, a 6-hour storm, 48 hours simulated.
    static void Storm(HydrographForm f)
    {
        Click(f, "OnRunClick");
        Set(f, "AreaNumeric", 50);
        Set(f, "MinDurationNumeric", 6);
        Set(f, "ParameterNumeric", 48);
    }

    [Fact]
    public void ReservoirRoutingThroughTheElevationAreaCurve()
    {
        string curve = Path.Combine(dir, "vaso.csv"), gate = Path.Combine(dir, "compuerta.csv");
        File.WriteAllText(curve, "elevacion,area\n1730,100000\n1731,50000\n"); // an area that falls: refused
        File.WriteAllText(gate, "abertura,coeficiente\n0,1.5\n10,1.5\n");
        var edits = new Queue<Action<vertedorcaracteriz>>(new Action<vertedorcaracteriz>[]
        {
            v => { Get<TextBox>(v, "tbxNombre").Text = "Libre"; Set(v, "numLong", 20); },  // crest at the initial level
            v => // gated crest whose coefficient comes from a gate curve file
            {
                Pick(v, "cmbtipo", 1); Set(v, "numLong", 10); Set(v, "numelev", 1735.5m);
                dialogs.File = gate;
                Get<CheckBox>(v, "checkAbierto").Checked = true;
            },
        });
        On<vertedorcaracteriz>(v => { edits.Dequeue()(v); Get<Button>(v, "btnAceptar").PerformClick(); });
        With<HydrographForm>("OnMapSettingsClick", f =>
        {
            Storm(f);
            Set(f, "AxisNumeric", 1735); // initial pool level
            dialogs.File = curve;
            Click(f, "OnLoadCurveClick");
            Assert.Contains("Formato incorrecto de la curva de alturas - área", dialogs.Messages);
            File.WriteAllText(curve, "elevacion,area\n" + string.Join("\n", Enumerable.Range(0, 11).Select(k => (1730 + k) + "," + (100000 + 50000 * k)))); // the file is free again
            Click(f, "OnLoadCurveClick");
            var grid = Get<DataGridView>(f, "HydrographGrid");
            for (int row = 0; row < 2; row++)
            {
                Click(f, "OnAddWeirClick");
                Call(f, "OnWeirGridCellClick", grid, new DataGridViewCellEventArgs(1, row)); // the edit button
            }
            var spillways = Get<List<vertedor>>(f, "Spillways");
            Assert.Equal("Libre", grid.Rows[0].Cells[0].Value);
            Assert.Equal((vertedor.Tipo_elem.Rectangular, 20.0, 2.0, 1735.0), (spillways[0].Tipo_estructura, spillways[0].Longitud, spillways[0].DischargeCoeff, spillways[0].elev));
            Assert.Equal(1.5 * 10 * Math.Pow(0.5, 1.5), spillways[1].GetQ(1736), 9);

            Get<CheckBox>(f, "LogScaleCheckBox").Checked = true; // route through the reservoir
            Run(f);
            var transits = Get<List<Transito>>(f, "Transits");
            Assert.Equal(Trs.Length, transits.Count);
            for (int i = 0; i < Trs.Length; i++)
            {
                Transito t = transits[i];
                hidrograma q = Hydrographs(f)[i];
                Assert.True(t.isok && t.GastoPico > 0 && t.GastoPico < q.GastoPico && t.Tmax > q.TiempoPico); // attenuated and delayed
                Assert.Equal(t.volumentotale, t.volumentotals + t.volumenes.Last() - t.volumenes[0], 0.01 * t.volumentotale); // mass balance
                for (int k = 0; k < t.tiempos.Count; k++)
                    Assert.Equal(spillways.Sum(v => v.GetQ(t.elevaciones[k])), t.gastos_transitados[k], 9);
            }
            // the exported table of every hydrograph: each return period's routing in its own columns
            var table = (DataTable)f.GetType().GetMethod("BuildTimeSeriesTable", Any).Invoke(f, null);
            int columnas = 4 + spillways.Count, ultima = 1 + (Trs.Length - 1) * columnas;
            Assert.Equal(1 + Trs.Length * columnas, table.Columns.Count);
            Assert.Equal(Math.Round(transits.Last().elevaciones.Max(), Project.Option), table.Rows.Cast<DataRow>().Where(r => r[ultima + 1] != DBNull.Value).Max(r => (double)r[ultima + 1]));
            var tree = Get<TreeView>(f, "resultsTree");
            tree.SelectedNode = tree.Nodes[0].Nodes[4].Nodes[1]; // Tr 10: routed hydrograph and summary
            Assert.Contains("Minuto de máximo nivel:" + MathLib.tiempo.HorasAHHMM(transits[3].Tmax), Get<TextBox>(f, "NotesTextBox").Text);
            foreach (vertedor v in spillways) // each spillway's peak in this return period's own routing
                Assert.Contains(" " + v.nombre + " _Q: " + Math.Round(transits[3].elevaciones.Max(v.GetQ), Project.Option) + " ", Get<TextBox>(f, "NotesTextBox").Text);
            Assert.Equal(transits[3].elevaciones.Count, Get<Chart>(f, "outflowChart").Series[0].Points.Count);
        });
    }

    [Fact]
    public void ResultsExportedAndChartsCopied()
    {
        With<HydrographForm>("OnMapSettingsClick", f =>
        {
            Storm(f);
            Run(f);
            foreach (string name in new[] { "resultados.xls", "resultados.txt" }) // the Excel stand-in; the text report
            {
                dialogs.File = Path.Combine(dir, name);
                Click(f, "ExportButton_Click");
                WaitFor(() => File.Exists(dialogs.File) && f.Enabled && !Get<ProgressController>(f, "MainWindow").Stopped, name);
                string text = File.ReadAllText(dialogs.File);
                foreach (hidrograma q in Hydrographs(f)) Assert.Contains(Math.Round(q.GastoPico, Project.Option).ToString(), text);
                if (name.EndsWith(".xls")) // sheets: summary, IDF table and parameters, rain, one per return period
                    Assert.Equal(3 + Trs.Length, text.Replace("\r\n", "\n").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries).Length);
                else
                    foreach (string section in new[] { "++SihiExpmax", "++FicheroIDF", "++Parametros", "++CalculosIDF", "++IDFExp" }) Assert.Contains(section, text);
            }
            foreach (string copy in new[] { "CopyAllCharts", "OnCopyChartClick" })
            {
                Clipboard.Clear();
                Click(f, copy);
                Assert.True(Clipboard.ContainsImage(), copy);
            }
        });
    }

    [Fact]
    public void PointIdfCalculator()
    {
        With<IdfForm>("ShowMapSettings", f =>
        {
            Assert.Equal(new[] { "P24" }, Get<ListBox>(f, "listSeries").Items.Cast<string>());
            Func<int, string, double> cell = (row, minutes) => Convert.ToDouble(((DataTable)Get<DataGridView>(f, "tableResults").DataSource).Rows[row][minutes]);
            Func<double> query = () => { Click(f, "buttonCalculate_Click"); return Number(f, "textResult"); };
            Click(f, "buttonPlot_Click"); // power law through the 1-hour and 24-hour depths
            var table = (DataTable)Get<DataGridView>(f, "tableResults").DataSource;
            Assert.Equal(Trs, table.Rows.Cast<DataRow>().Select(r => (double)r[0]));
            Assert.Equal(new[] { 20.0, 25, 30, 60 }.Concat(Enumerable.Range(2, 23).Select(h => 60.0 * h)), table.Columns.Cast<DataColumn>().Skip(1).Select(c => double.Parse(c.ColumnName)));
            Assert.Equal(P1(10), cell(3, "60"), 3);
            Assert.Equal(P24(10), cell(3, "1440"), 3);
            var chart = Get<Chart>(f, "chart");
            Assert.Equal(Trs.Select(t => t.ToString()), chart.Series.Select(s => s.Name));
            Assert.Equal(P1(10), Y(chart.Series[3].Points[3]), 3);

            Pick(f, "comboReturnPeriods", 3);
            Set(f, "numericDuration", 60);
            Assert.Equal(P1(10), query(), 1e-3);
            Get<RadioButton>(f, "radioBell").Checked = true; // Bell on P(60 min, Tr 2)
            Pick(f, "comboReturnPeriods", 1);
            Assert.Equal(new MathLib.AjusteCurvas.Bell(P1(2)).GetValue(2, 60), query(), 1e-3);
            Get<RadioButton>(f, "radioCheng").Checked = true; // Chen, calibrated to P24(Tr 10)
            Pick(f, "comboReturnPeriods", 3);
            Set(f, "numericDuration", 1440);
            Assert.Equal(P24(10), query(), 1);
            Get<RadioButton>(f, "radioModelEK").Checked = true; // EK: its exponent asked when plotting
            On<EKParmForm>(e => e.DialogResult = DialogResult.OK);
            Click(f, "buttonPlot_Click");
            Set(f, "numericDuration", 60);
            Assert.Equal(new MathLib.AjusteCurvas.ModeloEK(P24(10), 0.75).GetValue(60), query(), 1e-3);
            Assert.Equal(query(), cell(3, "60"), 1e-3);

            Get<RadioButton>(f, "radioPotential").Checked = true; // areal reduction for 100 km2
            Click(f, "buttonPlot_Click");
            Set(f, "numericArea", 100);
            Click(f, "buttonArealReduction_Click");
            double factor = 1 - 0.3549 * (1 - Math.Exp(-0.5794));
            Assert.Equal(P1(10) * factor, cell(3, "60"), 1e-3);
            Assert.Equal(P1(10) * factor, Y(chart.Series[3].Points[3]), 1e-3);
        });
    }
}
