using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ax_b;
using Brisato;
using Xunit;

// Answers the modal windows a job opens, from a timer on the test thread: a file dialog gets File typed in and
// accepted, a message box is closed (its text kept in Messages), any other modal form goes to Answer.
public sealed class Dialogs : IDisposable
{
    public const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    public readonly List<string> Messages = new List<string>();
    public string File;
    public Func<Form, bool> Answer = f => false;
    readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
    static readonly HashSet<Form> done = new HashSet<Form>();
    static Dialogs current;

    public Dialogs()
    {
        current = this;
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!f.Visible || !f.Modal || done.Contains(f)) continue;
                if (f.GetType().Name == "MessageBoxForm") Close(f);
                else if (f.GetType().Name == "DialogForm" && Get(f, "owner") is FileDialog fd)
                {
                    if (!ThumbnailsStopped(fd)) continue;
                    done.Add(f);
                    ((ComboBox)Get(fd, "fileNameComboBox")).Text = File;
                    ((Button)Get(fd, "openSaveButton")).PerformClick();
                }
                else if (Answer(f)) done.Add(f);
            }
        };
        timer.Start();
    }

    public void Dispose() => timer.Dispose();

    static void Close(Form box)
    {
        done.Add(box);
        if (current != null && box.GetType().Name == "MessageBoxForm") lock (current.Messages) current.Messages.Add((string)Get(box, "msgbox_text"));
        box.BeginInvoke(new MethodInvoker(box.Close));
    }

    // A program's message box or other dialog on one of its worker threads runs a second X message loop: the two loops
    // took each other's X events (a window of the test thread then waited for ever). While one is open the test thread
    // pumps nothing and closes it from here, also one that no test expects (the station search's list of unread
    // stations, left open by a test that timed out on it, hung the next test's window).
    public static Form[] OtherThreadsBoxes() =>
        Application.OpenForms.Cast<Form>().Where(f => f.InvokeRequired && f.Modal).ToArray();

    static void Pump()
    {
        Form[] boxes = OtherThreadsBoxes();
        if (boxes.Length == 0) Application.DoEvents();
        foreach (Form f in boxes) if (f.Visible && !done.Contains(f)) Close(f);
    }

    // Mono's file dialog draws its image thumbnails on a thread that Invokes into the dialog while it holds a lock, and
    // closing the dialog waits for that lock: a dialog answered meanwhile never closes. Its thumbnails are stopped first,
    // from another thread, and the dialog is answered once they are.
    public static bool ThumbnailsStopped(FileDialog dialog)
    {
        object creator = Get(Get(dialog, "mwfFileView"), "thumbCreator");
        if (creator == null || (bool)Get(creator, "stopped")) return true;
        ThreadPool.QueueUserWorkItem(_ => creator.GetType().GetMethod("Stop").Invoke(creator, null));
        return false;
    }

    public static object Get(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, Any);
            if (f != null) return f.GetValue(o);
        }
        return o.GetType().GetProperty(name, Any).GetValue(o);
    }

    public static void Set(object o, string name, object value) => o.GetType().GetField(name, Any).SetValue(o, value);

    public static object Call(object o, string name, params object[] args) =>
        o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);

    public static void Click(object o, string handler) => Call(o, handler, o, EventArgs.Empty);

    // Pumps, at most ms and asserting nothing, until a job's progress loop has ended: a test's form goes only then.
    public static void Settle(Func<bool> done, int ms = 10000) { for (int i = 0; i < ms / 20 && !done(); i++) { Pump(); Thread.Sleep(20); } }

    // Pumps the test thread's messages until done() holds (the jobs' threads Invoke into it).
    public static void WaitFor(Func<bool> done, int seconds = 120)
    {
        var sw = Stopwatch.StartNew();
        while (!done() && sw.Elapsed.TotalSeconds < seconds) { Pump(); Thread.Sleep(20); }
        Assert.True(done(), "timed out" + string.Join("|", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Enabled)));
        for (int i = 0; i < 10; i++) { Pump(); Thread.Sleep(10); }
    }
}

// Ax_b.Principal as MapEditor opens it, on two stations whose annual series the test builds.
public class AxbTests : IDisposable
{
    readonly Dialogs dialogs = new Dialogs();
    readonly Principal form;
    readonly Estacion first, second;
    readonly string dir = Path.Combine(Path.GetTempPath(), "axb_" + Path.GetRandomFileName());

    static readonly double[] Caudales = { 312, 285, 410, 198, 356, 275, 502, 233, 389, 301, 265, 447, 219, 338, 292, 371,
        254, 426, 309, 281, 398, 243, 355, 318 };

    public AxbTests()
    {
        Directory.CreateDirectory(dir);
        first = Station("15001", "Toluca", Caudales);
        second = Station("15002", "Lerma", Caudales.Select(q => q * 1.5).ToArray());
        var stations = (Estaciones)FormatterServices.GetUninitializedObject(typeof(Estaciones));
        stations.EstacionesT = new List<Estacion> { first, second };
        form = new Principal
        {
            estacionnes = stations,
            Trs = new List<double> { 2, 5, 10, 50, 100 },
            Decimales = 3,
            AppF = Enumerable.Repeat(true, 29).ToArray(),
        };
        form.Show();
        Application.DoEvents();
    }

    public void Dispose()
    {
        Dialogs.Set(Dialogs.Get(form, "steph"), "CorreProgess", false); // a progress loop left by a failed job ends
        Dialogs.Settle(() => (Dialogs.Get(form, "T1") as Thread)?.IsAlive != true);
        form.Dispose();
        dialogs.Dispose();
        Directory.Delete(dir, true);
    }

    static Estacion Station(string code, string name, double[] q)
    {
        var e = new Estacion { Codigo = code, Name = name, Series = new List<Serie>() };
        double[] years = Enumerable.Range(1980, q.Length).Select(y => (double)y).ToArray();
        e.Series.Add(new Serie(name + " Qmax", e, years, q, Parametro.QMED, Tipo.Diaria, Temporalidad.Anual));
        e.Series.Add(new Serie(name + " Qmed", e, years, q, Parametro.QMED, Tipo.Media, Temporalidad.Anual));
        e.Series.Add(new Serie(name + " Evap", e, years, q, Parametro.Evaporacion, Tipo.Diaria, Temporalidad.Anual));
        return e;
    }

    AplicaDistribucionF Service => (AplicaDistribucionF)Dialogs.Get(form, "Distribuciones");
    DataGridView Grid(string name) => (DataGridView)Dialogs.Get(form, name);
    Chart Chart2 => (Chart)Dialogs.Get(form, "Chart2");

    void Fit()
    {
        Dialogs.Click(form, "BCorrelate_Click");
        Dialogs.WaitFor(() => Service != null && Grid("TabResumen").Rows.Count > 0 && form.Enabled
            && !((Thread)Dialogs.Get(form, "T1")).IsAlive);
    }

    [Fact]
    public void ListsTheSelectedStationsMaximumAnnualSeries()
    {
        var series = (ListBox)Dialogs.Get(form, "DistribucionesPro");
        Assert.Equal(new[] { "Toluca Qmax" }, series.Items.Cast<string>());
        ((ComboBox)Dialogs.Get(form, "estaciones")).SelectedIndex = 1;
        Assert.Equal(new[] { "Lerma Qmax" }, series.Items.Cast<string>());
    }

    [Fact]
    public void FitsSortsAndChartsTheSeries()
    {
        Fit();
        AplicaDistribucionF s = Service;
        Assert.Equal(Caudales.OrderBy(q => q), s.SerieT.Datos.OrderBy(q => q));
        Assert.Equal(s.FDistribuciones.Count, Grid("TabResumen").Rows.Count);
        Assert.Same(s.SerieT.Estadisticos, Grid("TabParametros").DataSource);
        Assert.Equal(s.FDistribuciones.Count + 1, Chart2.Series.Count); // one curve per distribution, then the data

        Grid("TabResumen").ClearSelection();
        Grid("TabResumen").Rows[2].Selected = true;
        Assert.Same(s.FDistribuciones[2].Parametros, Grid("TabAppParametros").DataSource);
        Assert.Same(s.FDistribuciones[2].Tabla, Grid("TabPer").DataSource);

        Dialogs.Click(form, "CBProb_Click"); // Kolmogorov-Smirnov
        Assert.Equal(s.FDistribuciones.OrderBy(d => Math.Abs(d.KolmogorovD)).Select(d => d.Tipo), s.FDistribuciones.Select(d => d.Tipo));
        Assert.True(((ToolStripMenuItem)Dialogs.Get(form, "CBProb")).Checked);

        ((ToolStripButton)Dialogs.Get(form, "BGrafico")).Checked = true; // selected distribution only
        Assert.Equal(2, Chart2.Series.Count);
        ((ToolStripButton)Dialogs.Get(form, "Logson")).Checked = true; // X = 1 - P
        Assert.Equal(1, Chart2.ChartAreas[0].AxisX.Maximum);
        ((ToolStripButton)Dialogs.Get(form, "Logscale")).Checked = true;
        Assert.True(Chart2.ChartAreas[0].AxisY.IsLogarithmic);
        Assert.False(Chart2.ChartAreas[0].AxisY.Minimum <= 0); // a logarithmic axis takes no minimum of 0 (NaN: automatic)

        var track = (TrackBar)Dialogs.Get(form, "Tspeash");
        track.Value = 90;
        Dialogs.Call(form, "Tspeash_Scroll", track, EventArgs.Empty);
        Fit();
        Assert.Equal(new SerieData(Caudales, 3, 0.9).p, Service.SerieT.p);

        double[] leidos = Caudales.Select(q => 2 * q).ToArray(); // a series opened from a file is the one fitted
        dialogs.File = Path.Combine(dir, "Serie.txt");
        File.WriteAllLines(dialogs.File, leidos.Select(q => q.ToString()));
        Dialogs.Click(form, "BaserDatos_Click");
        Dialogs.WaitFor(() => Service.SerieT.Datos.Max() == leidos.Max() && form.Enabled && !((Thread)Dialogs.Get(form, "T1")).IsAlive);
        Assert.Equal(leidos.OrderBy(q => q), Service.SerieT.Datos.OrderBy(q => q));
    }

    [Fact]
    public void OptimisesTheTwoPartDistributions()
    {
        Fit();
        var before = Service.FDistribuciones.ToList();
        dialogs.Answer = f =>
        {
            if (!(f is optimizaf o)) return false;
            ((Button)Dialogs.Get(o, "BAceptar")).PerformClick();
            return true;
        };
        Dialogs.Click(form, "FAcercaDe_Click");
        Dialogs.WaitFor(() => dialogs.Messages.Contains("Proceso Exitoso!") && form.Enabled && !((Thread)Dialogs.Get(form, "T1")).IsAlive);
        Assert.Same(Service.Resumen, Grid("TabResumen").DataSource);
        Distribucion fitted = before.Single(d => d.Tipo == Distribuciones.Gumbel_Doble_Momentos), optimised = Service.FDistribuciones.Single(d => d.Tipo == fitted.Tipo);
        Assert.True(optimised.Error <= fitted.Error, $"{optimised.Error} > {fitted.Error}");
        Assert.InRange(optimised.Sdata.p, 0.70, 0.95); // the dialog's own 70 % and 95 %
    }

    [Theory]
    [InlineData("Resultados.csv")]
    [InlineData("Resultados.xls")]
    public void ExportsTheResultsAndCopiesTheChart(string name)
    {
        Fit();
        dialogs.File = Path.Combine(dir, name);
        Dialogs.Click(form, "NExpo_Click");
        Dialogs.WaitFor(() => File.Exists(dialogs.File) && form.Enabled && !((Thread)Dialogs.Get(form, "T1")).IsAlive);
        string text = File.ReadAllText(dialogs.File);
        foreach (Distribucion d in Service.FDistribuciones)
            Assert.Contains(AplicaDistribucionF.GetNameDi(d.Tipo), text);
        Assert.Contains(name.EndsWith(".csv") ? "Distribucion,Error" : "Distribucion\tError", text);

        Dialogs.Click(form, "UICopyButton_Click");
        Assert.True(Clipboard.ContainsImage()); // Mono's clipboard does not hand the bitmap back in-process
    }
}
