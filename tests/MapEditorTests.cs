using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MapEditor;
using ShapeRW;
using Xunit;

// MapEditor behind the licence: MainForm is created directly, and its dialogs are answered as a user would answer them
// (a timer on the test's thread finds each open dialog and fills it in). Station databases: data/15.EST, written here.
[Collection("MapEditor")]
public class MapEditorTests : IDisposable
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    static readonly Type Startup = typeof(MainForm).Assembly.GetType("MapEditor.Startup");
    static List<AnalysisSettings> Records => (List<AnalysisSettings>)Startup.GetField("Records").GetValue(null);
    readonly string dir = Path.Combine(Path.GetTempPath(), "mapeditor_" + Path.GetRandomFileName());
    readonly string stationFile = Path.Combine(Application.StartupPath, "data", "15.EST");
    readonly Queue<string> files = new Queue<string>();            // answers of the file dialogs, in order
    readonly Queue<(string type, Action<Form> answer)> dialogs = new Queue<(string, Action<Form>)>(); // the program's own dialogs
    readonly List<string> shown = new List<string>();               // the dialogs answered
    DialogResult messageAnswer = DialogResult.OK;
    readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };
    MainForm form;

    public MapEditorTests()
    {
        Directory.CreateDirectory(dir);
        answerer.Tick += (s, e) => Answer();
        answerer.Start();
        Records.Clear(); // Startup's type initializer shows an empty message box: answered
        Startup.GetField("RetryCount").SetValue(null, 0);
    }

    public void Dispose()
    {
        if (form != null) { messageAnswer = DialogResult.No; EndExporter(form); Dialogs.Settle(() => Saved); form.Close(); form.Dispose(); }
        answerer.Stop();
        File.Delete(stationFile);
        try { Directory.Delete(dir, true); } catch { }
    }

    // The exporter's progress loop sees IsBusy within 0.7 s and ends 0.3 s later: it is given that time before the form goes.
    internal static void EndExporter(MainForm form) { form.Exporter.IsBusy = false; Dialogs.Settle(() => false, 1200); }

    void Answer()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (!f.Visible || f.Tag as string == "answered") continue;
            string type = f.GetType().FullName;
            if (type.EndsWith("MessageBoxForm")) { f.Tag = "answered"; shown.Add("MessageBox"); var r = messageAnswer; f.BeginInvoke((MethodInvoker)(() => f.DialogResult = r)); }
            else if (type.EndsWith("+DialogForm"))
            {
                var dialog = (FileDialog)f.GetType().GetField("owner", Any).GetValue(f);
                if (!Dialogs.ThumbnailsStopped(dialog)) continue;
                f.Tag = "answered";
                shown.Add(dialog.GetType().Name);
                string path = files.Dequeue();
                f.BeginInvoke((MethodInvoker)delegate
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(dialog, new object[] { null, EventArgs.Empty });
                });
            }
            else if (f.Modal && dialogs.Count > 0 && dialogs.Peek().type == f.GetType().Name) { f.Tag = "answered"; shown.Add(f.GetType().Name); var act = dialogs.Dequeue().answer; f.BeginInvoke((MethodInvoker)(() => act(f))); }
        }
    }

    bool Pump(Func<bool> done, int ms = 30000)
    {
        var end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end)
        {
            if (Dialogs.OtherThreadsBoxes().Length > 0) Answer(); // and no pumping meanwhile: see Dialogs.Pump
            else Application.DoEvents();
            if (done()) return true;
            Thread.Sleep(20);
        }
        return done();
    }

    static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
    void Click(string handler) => typeof(MainForm).GetMethod(handler, Any).Invoke(form, new object[] { form, EventArgs.Empty });
    MapWindow Map => form.mapHost;
    List<selroria.MapaF.MapLayer> Layers => Map.MapView.SelectedMap.Layers;
    AnalysisSettings Project => Records[0];
    bool Idle => !form.Exporter.IsBusy && form.Enabled;
    bool Saved => Get<Thread>(form, "BackgroundThread")?.IsAlive != true; // SaveMapFile's thread has ended

    static string Shapefile(string path, Shape_Tipo tipo, params PointF[][] partes)
    {
        var t = new DataTable();
        t.Columns.Add("NOMBRE", typeof(string));
        var all = partes.SelectMany(p => p).ToList();
        var capas = partes.Select((p, i) => { t.Rows.Add("f" + i); return p.Length == 1 ? new Layer(tipo, p[0]) : new Layer(tipo, p); }).ToArray();
        crear.shapefile(path, t, tipo, new bounding(all.Min(p => p.X), all.Max(p => p.X), all.Min(p => p.Y), all.Max(p => p.Y)), capas);
        return path;
    }

    static PointF[] Square(float x, float y, float side) => new[] { new PointF(x - side, y - side), new PointF(x - side, y + side), new PointF(x + side, y + side), new PointF(x + side, y - side), new PointF(x - side, y - side) };

    // Nine stations within 10 km of (100.5 W, 20.5 N), on a 0.06 degree grid, and one 50 km away; two years of daily rain, on
    // odd days only, whose amount grows northwards (means near 10, 20 and 30 mm by row).
    static readonly string[] Near = Enumerable.Range(1, 9).Select(i => "1500" + i).ToArray();
    void Stations()
    {
        var text = new StringBuilder();
        for (int s = 0; s < 10; s++)
        {
            string code = s < 9 ? Near[s] : "15099";
            double lon = s < 9 ? 100.56 - 0.06 * (s % 3) : 100, lat = s < 9 ? 20.44 + 0.06 * (s / 3) : 20.5;
            text.AppendLine($"E;{code};Estacion {s};{lon:0.00};{lat:0.00};2200;OPERANDO");
            for (var d = new DateTime(2000, 1, 1); d.Year < 2002; d = d.AddDays(1))
                text.AppendLine($"D;{code};0;{d:yyyy-MM-dd};{20 * (1 + s / 3) * (d.Day % 2)}");
        }
        Directory.CreateDirectory(Path.GetDirectoryName(stationFile));
        File.WriteAllText(stationFile, text.ToString().Replace(',', '.'));
    }

    void Open()
    {
        form = new MainForm();
        bool shownDone = false;
        form.Shown += (s, e) => shownDone = true;
        form.Show();
        Assert.True(Pump(() => shownDone));
    }

    // New project over a basin layer: File > New, Map > Add layer, Tools > Project settings.
    void NewProject()
    {
        Open();
        Click("HandleRefresh");
        Assert.True(Map.Visible && Map.MdiParent == form);
        files.Enqueue(Shapefile(Path.Combine(dir, "cuenca.shp"), Shape_Tipo.Poligono, Square(-100.5f, 20.5f, 0.1f)));
        Click("OnLoadMapClick");
        Assert.True(Pump(() => Layers.Count == 1 && Idle), "basin layer");
        dialogs.Enqueue(("StationSettingsForm", f =>
        {
            Get<TextBox>(f, "projectPathBox").Text = Path.Combine(dir, "proyecto.kpc");
            Get<ComboBox>(f, "layerCombo").SelectedIndex = 0;
            Get<NumericUpDown>(f, "decimalPlacesUpDown").Value = 14;
            Get<Button>(f, "acceptButton").PerformClick();
        }));
        Click("ShowPreferences");
        Assert.True(Project.IsEnabled && Project.StartYear == 0 && Project.EndYear == -1 && Project.DecimalPlaces == 14);
    }

    void SearchStations()
    {
        Stations();
        Get<NumericUpDown>(form, "scaleSelector").Value = 20000;
        Click("HandleScaleChanged");
        Assert.True(Pump(() => Layers.Count == 2 && Idle), "stations layer " + string.Join(",", shown));
    }

    [Fact]
    public void StartStopsAtTheRegistrationDialog()
    {
        // StartProbe.exe runs Startup.Main in a process of its own and prints the open forms; it is ended here by its id.
        var info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StartProbe.exe") + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
        using (Process start = Process.Start(info))
        using (var seen = new ManualResetEventSlim())
        {
            string line = null;
            start.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("UpdateForm")) { line = e.Data; seen.Set(); } };
            start.BeginOutputReadLine();
            try { seen.Wait(60000); }
            finally { start.Kill(); start.WaitForExit(); }
            Assert.Equal("UpdateForm;True", line);
        }
        Assert.False(new LicenseChecker().IsLicensed);
    }

    [Fact]
    public void SettingsAcceptedAgainKeepTheUtmZoneOfAGeographicProject()
    {
        NewProject();
        foreach (int? zone in new int?[] { 15, null }) // zone 15, then the dialog accepted untouched
        {
            dialogs.Enqueue(("StationSettingsForm", f => { if (zone != null) Get<NumericUpDown>(f, "decimalPlacesUpDown").Value = zone.Value; Get<Button>(f, "acceptButton").PerformClick(); }));
            Click("ShowPreferences");
        }
        Assert.Equal((MathLib.SistemaReferencia.Geografico, 15), (Project.ReferenceSystem, Project.DecimalPlaces));
    }

    [Fact]
    public void ProjectSavedAsAndOpenedReadsBackEqual()
    {
        NewProject();
        Project.Offset = 0;
        Get<NumericUpDown>(form, "scaleSelector").Value = 1500;
        files.Enqueue(Path.Combine(dir, "copia.kpc"));
        Click("OnSaveMapAsClick");
        string saved = Path.Combine(dir, "copia" + StringDecoder.Decode("*ŦɯͲ")); // the extension SaveMapFile writes
        Assert.True(Pump(() => File.Exists(saved) && Saved));
        Click("OnLoadLayersClick"); // save again: the first copy becomes the backup
        Assert.True(Pump(() => File.Exists(saved + StringDecoder.Decode("*šɣͪ")) && Saved)); // the project is only cleared once written

        var before = Project;
        Records.Clear();
        form.Dispose();
        Open();
        files.Enqueue(saved);
        Click("OnRefreshClick"); // open
        Assert.True(Pump(() => Records.Count == 1 && Project.IsEnabled && Layers.Count == 1 && Idle), string.Join(",", shown));
        Assert.Equal(new object[] { "copia", dir, 0, -1, 1500.0, 14, 4 },
            new object[] { Project.Description, Project.Label, Project.StartYear, Project.EndYear, Project.Offset, Project.DecimalPlaces, Project.Option });
        Assert.Equal(before.ReturnPeriods, Project.ReturnPeriods);
        Assert.Equal(before.ValidityFlags, Project.ValidityFlags);
        Assert.Equal(Path.Combine(dir, "cuenca.shp"), Layers[0].Path);
        Assert.Equal(1500m, Get<NumericUpDown>(form, "scaleSelector").Value);
    }

    [Fact]
    public void LayersAddRemoveOrderLabelsPartsAndImage()
    {
        NewProject();
        string rios = Shapefile(Path.Combine(dir, "rios.shp"), Shape_Tipo.Poligono, Square(-100.55f, 20.5f, 0.01f), Square(-100.45f, 20.5f, 0.01f), Square(-100.5f, 20.55f, 0.01f));
        files.Enqueue(rios);
        Click("OnImportMapClick");
        Assert.True(Pump(() => Layers.Count == 2 && Idle));
        Assert.Equal(1, Project.StartYear); // the basin moved down one place

        var tree = Map.LayerTabs.TreeLayers;
        tree.SelectedNode = tree.Nodes[0].Nodes[1];
        int selected = Map.MapView.GetLayer_byOrder(1);
        Click("ShiftLayerIndices"); // up one place in the drawing order
        Assert.Equal(selected, Map.MapView.GetLayer_byOrder(0));

        Map.MapView.SelectedMap.SelectedLayer = Layers.Single(l => l.Path == rios);
        Map.MapView.SelectedMap.SelectedLayer.SelectedParts.AddRange(new[] { 2, 0 });
        files.Enqueue(Path.Combine(dir, "parte.shp"));
        Click("OnSaveSelectedPartsClick");
        Assert.True(Pump(() => Layers.Count == 3 && Idle));
        var parte = new ShapeRW.Shapefile(Path.Combine(dir, "parte.shp"));
        Assert.Equal(new[] { "f0", "f2" }, parte.Table.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());

        int basin = Project.StartYear.Value;
        var alineacion = selroria.TagAling.Aleatorio;
        dialogs.Enqueue(("Ftag", f =>
        {
            var tags = (selroria.Ftag)f;
            tags.aleatorio.Checked = true; // random, then custom again: the bottom box it shows is the alignment
            tags.personalisado.Checked = true;
            alineacion = Get<selroria.TagAling>(tags, "aling");
            tags.resultado = Tuple.Create(basin, 0, "", Color.Black, 8, selroria.TagAling.Aleatorio);
            f.DialogResult = DialogResult.OK;
        }));
        Click("OnTagsClick"); // labels: the basin's NOMBRE
        Assert.Equal(selroria.TagAling.Abajo, alineacion);
        Assert.Equal("f0", Layers[basin].tags.Single().Text);
        Map.MapView.SelectedMap.SelectedLayer = Layers[basin];
        Click("OnClearTagsClick");
        Assert.Empty(Layers[basin].tags);

        files.Enqueue(Path.Combine(dir, "mapa.jpg"));
        Click("OnSaveImageClick");
        Assert.True(new FileInfo(Path.Combine(dir, "mapa.jpg")).Length > 0);
        int messages = shown.Count(d => d == "MessageBox");
        Click("CopyMap");
        Assert.Equal(messages, shown.Count(d => d == "MessageBox"));

        tree.SelectedNode = tree.Nodes[0].Nodes[Map.MapView.GetOrderLayer(Project.StartYear.Value)];
        Click("OnAdjustLayerIndexClick"); // the basin layer is refused
        Assert.Equal(3, Layers.Count);
        tree.SelectedNode = tree.Nodes[0].Nodes[Map.MapView.GetOrderLayer(Layers.FindIndex(l => l.Path == rios))];
        Click("OnAdjustLayerIndexClick");
        Assert.Equal(2, Layers.Count);
        Assert.DoesNotContain(Layers, l => l.Path == rios);
        Assert.Equal(Path.Combine(dir, "cuenca.shp"), Layers[Project.StartYear.Value].Path);
    }

    [Theory]
    [InlineData(".csv")]
    [InlineData(".txt")]
    [InlineData(".dbf")]
    public void PointTableImportedAsLayer(string extension)
    {
        NewProject();
        string table = Path.Combine(dir, "puntos" + extension);
        if (extension == ".dbf") // the table of a shapefile
        {
            var t = new DataTable();
            t.Columns.Add("NOMBRE", typeof(string)); t.Columns.Add("ESTE", typeof(double)); t.Columns.Add("NORTE", typeof(double));
            t.Rows.Add("a", -99.02, 19.01); t.Rows.Add("b", -98.97, 18.99);
            crear.shapefile(Path.ChangeExtension(table, ".shp"), t, Shape_Tipo.Punto, new bounding(0, 1, 0, 1), new[] { new Layer(Shape_Tipo.Punto, new PointF(0, 0)), new Layer(Shape_Tipo.Punto, new PointF(1, 1)) });
        }
        else File.WriteAllText(table, "NOMBRE,ESTE,NORTE\na,-99.02,19.01\nb,-98.97,18.99\n");
        files.Enqueue(table);
        files.Enqueue(Path.Combine(dir, "importado.shp"));
        dialogs.Enqueue(("ShapeImportExportForm", f =>
        {
            Get<Button>(f, "browseButton").PerformClick();
            Get<ComboBox>(f, "firstColumnComboBox").SelectedIndex = 1;  // beside the label that reads X
            Get<ComboBox>(f, "secondColumnComboBox").SelectedIndex = 2; // beside the label that reads Y
            Get<Button>(f, "exportButton").PerformClick();
        }));
        Click("OnOpenFileClick");
        Assert.True(Pump(() => Layers.Count == 2 && Idle), string.Join(",", shown));
        var points = new ShapeRW.Shapefile(Path.Combine(dir, "importado.shp"));
        Assert.Equal(Shape_Tipo.Point, points.Tipo);
        Assert.Equal(-99.02, points.Layers[0].punto.X, 4);
        Assert.Equal(18.99, points.Layers[1].punto.Y, 4);
    }

    [Fact]
    public void StationSearchAroundTheBasinMakesTheStationsLayer()
    {
        NewProject();
        SearchStations();
        Assert.Equal(Near, Project.Stations.EstacionesT.Select(e => e.Codigo).ToArray());
        Assert.Equal(0, Project.EndYear);
        Assert.Equal(1, Project.StartYear);
        Assert.Equal(Path.Combine(dir, "estacion.shp"), Layers[0].Path.Replace('\\', '/'));
        Assert.Equal(9, new ShapeRW.Shapefile(Path.Combine(dir, "estacion.shp")).Layers.Length);
    }

    [Fact]
    public void IsolinesOfTheStationMeans()
    {
        NewProject();
        SearchStations();
        string isolines = Path.Combine(dir, "isolineas.shp");
        dialogs.Enqueue(("ExportOptionsForm", f => { files.Enqueue(isolines); Get<NumericUpDown>(f, "limitUpDown").Value = 4; Get<Button>(f, "loadButton").PerformClick(); }));
        Click("OnCreateContourClick");
        Assert.True(Pump(() => Layers.Count == 4 && Idle), string.Join(",", shown));
        Assert.True(File.Exists(isolines));
        Assert.All(new ShapeRW.Shapefile(isolines).Table.Rows.Cast<DataRow>(), r => Assert.Equal(0, Convert.ToDouble(r["Valor"]) % 4, 6)); // levels 4 apart
        var puntos = new ShapeRW.Shapefile(Path.Combine(dir, "isolineas-puntos.shp"));
        var rows = puntos.Table.Rows.Cast<DataRow>().ToDictionary(r => r["Codigo"].ToString().Trim(), r => Convert.ToDouble(r["Valor"]));
        var means = Project.Stations.EstacionesT.ToDictionary(e => e.Codigo, e => e.Series.Single(s => s.Variable == "P_DIA").Datos.Average());
        foreach (var m in means) Assert.Equal(m.Value, rows[m.Key], 3);
    }

    [Fact]
    public void SeriesExportedToTextAndExcel()
    {
        NewProject();
        SearchStations();
        foreach (string name in new[] { "series.srf", "series.shp" })
        {
            files.Enqueue(Path.Combine(dir, name));
            dialogs.Enqueue(("ParameterFilterForm", f => { Get<CheckBox>(f, "LimpiarCheckBox").Checked = false; Get<Button>(f, "AceptarButton").PerformClick(); }));
            Click("OnRunExportClick");
            Assert.True(Pump(() => File.Exists(Path.Combine(dir, name)) && Idle), string.Join(",", shown));
            string text = File.ReadAllText(Path.Combine(dir, name));
            foreach (string code in Near) Assert.Contains(code, text);
        }
    }

    [Fact]
    public void ClosingAsksToSave()
    {
        NewProject();
        messageAnswer = DialogResult.Cancel;
        form.Close();
        Assert.True(form.Visible);
        messageAnswer = DialogResult.Yes;
        form.Close();
        Assert.True(File.Exists(Path.Combine(dir, "proyecto" + StringDecoder.Decode("*ŦɯͲ"))));
        Assert.True(form.IsDisposed);
        form = null;
    }
}
