using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using App.Distributions;
using Brisato;
using Xunit;

// AppDistributions' MainForm created directly (behind the licence check), on a one-column file the test writes.
// Dialogs (AxbTests.cs) answers the windows each job opens.
public class AppDistributionsTests : IDisposable
{
    static readonly Type Program = typeof(MainForm).Assembly.GetType("App.Distributions.Program");
    static readonly double[] Caudales = { 312, 285, 410, 198, 356, 275, 502, 233, 389, 301, 265, 447, 219, 338, 292, 371,
        254, 426, 309, 281, 398, 243, 355, 318 };
    readonly Dialogs dialogs = new Dialogs();
    readonly object settings = Activator.CreateInstance(Program.GetNestedType("LicenseSettings"));
    readonly string dir = Path.Combine(Path.GetTempPath(), "appdist_" + Path.GetRandomFileName());
    readonly MainForm form;

    public AppDistributionsTests()
    {
        Directory.CreateDirectory(dir);
        bool[] flags = (bool[])Dialogs.Get(settings, "enabledFlags");
        flags[(int)Distribuciones.Normal] = flags[(int)Distribuciones.LogNormal_2p] = flags[(int)Distribuciones.Gumbel] = false;
        Program.GetField("settings").SetValue(null, settings);
        form = new MainForm();
        form.Show();
        Application.DoEvents();
    }

    public void Dispose()
    {
        Dialogs.Set(Dialogs.Get(form, "worker"), "keepRunning", false); // a progress loop left by a failed job ends before its form goes
        Dialogs.Settle(() => Idle);
        form.Dispose();
        dialogs.Dispose();
        Directory.Delete(dir, true);
    }

    AplicaDistribucionF Service => (AplicaDistribucionF)Dialogs.Get(form, "distributionService");
    DataGridView Grid(string name) => (DataGridView)Dialogs.Get(form, name);
    Chart Chart => (Chart)Dialogs.Get(form, "chart");
    bool Idle => form.Enabled && (Dialogs.Get(form, "workerThread") as Thread)?.IsAlive != true;

    void OpenAndFit()
    {
        dialogs.File = Path.Combine(dir, "Serie.txt");
        File.WriteAllLines(dialogs.File, Caudales.Select(q => q.ToString()));
        Dialogs.Click(form, "OnOpenFileClick");
        Dialogs.WaitFor(() => Service != null && Grid("distributionGrid").Rows.Count > 0 && Idle);
    }

    static double[] Ys(Series s) => s.Points.Select(p => ((double[])Dialogs.Get(p, "YValues"))[0]).ToArray();

    [Fact]
    public void OpensTheFileFitsAndChartsEachSelectedDistribution()
    {
        OpenAndFit();
        AplicaDistribucionF s = Service;
        Assert.Equal(Caudales.OrderBy(q => q), s.SerieT.Datos.OrderBy(q => q));
        Assert.Equal(26, s.FDistribuciones.Count); // the three switched off are not fitted
        Assert.Equal(s.FDistribuciones.Count, Grid("distributionGrid").Rows.Count);
        Assert.Same(s.SerieT.Estadisticos, Grid("statisticsGrid").DataSource);
        // the observed points, then one curve per fitted distribution with its own values
        Assert.Equal(s.FDistribuciones.Select(d => AplicaDistribucionF.GetNameDi(d.Tipo).ToString()), Chart.Series.Skip(1).Select(c => c.Name));
        for (int k = 0; k < s.FDistribuciones.Count; k++)
            Assert.Equal(s.FDistribuciones[k].Calculado.Where(c => c > 0).Select(c => Math.Round(c, form.Precision)), Ys(Chart.Series[k + 1]));
    }

    [Fact]
    public void ShowsTheSelectedDistributionSortsAndChangesTheChart()
    {
        OpenAndFit();
        DataGridView grid = Grid("distributionGrid");
        grid.ClearSelection();
        grid.Rows[3].Selected = true;
        Assert.Same(Service.FDistribuciones[3].Parametros, Grid("parametersGrid").DataSource);
        Assert.Same(Service.FDistribuciones[3].Tabla, Grid("columnsGrid").DataSource);

        Dialogs.Click(form, "OnSortCriterionOne"); // Kolmogorov-Smirnov
        Assert.Equal(Service.FDistribuciones.OrderBy(d => Math.Abs(d.KolmogorovD)).Select(d => d.Tipo), Service.FDistribuciones.Select(d => d.Tipo));
        ((ToolStripMenuItem)Dialogs.Get(form, "criterionItemSix")).PerformClick(); // Anderson-Darling: the smallest, the best, first
        Assert.Equal(Service.FDistribuciones.OrderBy(d => d.AndersonD).Select(d => d.Tipo), Service.FDistribuciones.Select(d => d.Tipo));
        Assert.Same(Service.Resumen, grid.DataSource);
        grid.Rows[1].Selected = true;

        ((ToolStripButton)Dialogs.Get(form, "exportButton")).Checked = true; // X = 1 - P
        Assert.Equal((0d, 1d), (Chart.ChartAreas[0].AxisX.Minimum, Chart.ChartAreas[0].AxisX.Maximum));
        ((ToolStripButton)Dialogs.Get(form, "chartButton")).Checked = true;
        Assert.True(Chart.ChartAreas[0].AxisY.IsLogarithmic);
        ((ToolStripButton)Dialogs.Get(form, "printButton")).Checked = true; // the selected distribution only
        Distribucion selected = Service.FDistribuciones[grid.SelectedRows[0].Index];
        Assert.Equal(2, Chart.Series.Count);
        Assert.Equal(selected.Calculado.Where(c => c > 0).Select(c => Math.Round(c, form.Precision)), Ys(Chart.Series[1]));

        var track = (TrackBar)Dialogs.Get(form, "confidenceTrackBar");
        track.Value = 90;
        Dialogs.Call(form, "OnConfidenceScroll", track, EventArgs.Empty);
        Dialogs.Click(form, "OnCalculateClick");
        double p = new SerieData(Caudales, 4, 0.9).p;
        Dialogs.WaitFor(() => Service.SerieT.p == p && Idle);
        Assert.Equal(((int)(p * 100)).ToString(), ((ToolStripTextBox)Dialogs.Get(form, "confidenceTextBox")).Text);
    }

    [Fact]
    public void ARefusedFileLeavesTheLoadedSeries()
    {
        OpenAndFit();
        AplicaDistribucionF fitted = Service;
        dialogs.File = Path.Combine(dir, "Corta.txt");
        File.WriteAllLines(dialogs.File, new[] { "1", "2", "3" }); // fewer than 6 values: refused
        Dialogs.Click(form, "OnOpenFileClick");
        Assert.Single(dialogs.Messages);
        File.WriteAllLines(dialogs.File, Caudales.Select(q => q.ToString()).Concat(new[] { "" })); // a blank last line: refused too
        Dialogs.Click(form, "OnOpenFileClick");
        Assert.Equal(2, dialogs.Messages.Count);
        Assert.True(form.Visible); // the program goes on
        Dialogs.Click(form, "OnCalculateClick");
        Dialogs.WaitFor(() => Service != fitted && Idle);
        Assert.Equal(Caudales.OrderBy(q => q), Service.SerieT.Datos.OrderBy(q => q));
    }

    [Fact]
    public void ExportToAnExtensionItDoesNotWriteStopsItsProgress()
    {
        OpenAndFit();
        dialogs.File = Path.Combine(dir, "Resultados.xlsx"); // the dialog's first filter; the code writes its two own extensions
        Dialogs.Click(form, "HandleSaveClick");
        Dialogs.WaitFor(() => dialogs.Messages.Count == 1 && Idle, 20);
        Assert.False(File.Exists(dialogs.File));
    }

    [Fact]
    public void ExtrapolatesTheSelectedDistributionToTheReturnPeriods()
    {
        OpenAndFit();
        Distribucion selected = Service.FDistribuciones[Grid("distributionGrid").SelectedRows[0].Index];
        DataTable shown = null;
        dialogs.Answer = f =>
        {
            if (!(f is TableSettingsForm t)) return false;
            shown = (DataTable)t.Table.DataSource;
            t.Close();
            return true;
        };
        Dialogs.Click(form, "OnExtrapolateClick");
        Assert.Equal(new[] { "2", "5", "10", "20", "25", "50", "100", "200", "500", "1000", "2000", "5000", "10000" },
            shown.Rows.Cast<DataRow>().Select(r => (string)r[0]));
        Assert.Equal(new[] { 2d, 5, 10 }.Select(t => Math.Round(selected.GetExtrapol(t), 4)), shown.Rows.Cast<DataRow>().Take(3).Select(r => (double)r[1]));
    }

    [Fact]
    public void OptimisesTheTwoPartDistributions()
    {
        OpenAndFit();
        var before = Service.FDistribuciones.ToList();
        dialogs.Answer = f =>
        {
            if (!(f is RangeInputForm r)) return false;
            r.LowerInput.Value = 70;
            r.UpperInput.Value = 95;
            ((Button)Dialogs.Get(r, "okButton")).PerformClick();
            return true;
        };
        Dialogs.Click(form, "OnRefreshClick");
        Dialogs.WaitFor(() => Idle && Service.FDistribuciones.Any(d => d.Tipo == Distribuciones.Gumbel_Doble_Momentos && !before.Contains(d))); // the list only once the job has left it
        Assert.Same(Service.Resumen, Grid("distributionGrid").DataSource);
        Distribucion fitted = before.Single(d => d.Tipo == Distribuciones.Gumbel_Doble_Momentos), optimised = Service.FDistribuciones.Single(d => d.Tipo == fitted.Tipo);
        Assert.True(optimised.Error <= fitted.Error, $"{optimised.Error} > {fitted.Error}");
        Assert.InRange(optimised.Sdata.p, 0.70, 0.95);
        Assert.Empty(dialogs.Messages);
    }

    [Fact]
    public void SettingsAreAppliedSavedAndReadBack()
    {
        string file = Path.Combine(dir, "ajustes.bin");
        Dialogs.Set(settings, "settingsFile", file); // the program's own name for it is erased
        DialogResult typed = DialogResult.Abort;
        dialogs.Answer = f =>
        {
            if (!(f is DistributionDialog d)) return false;
            d.BeginInvoke(new MethodInvoker(() => // after this answer: the message box it opens is answered meanwhile
            {
                var nuevo = (TextBox)Dialogs.Get(d, "newValueTextBox");
                nuevo.Text = "diez"; // not a number: refused, the dialog and its edits stay
                Dialogs.Call(d, "newValueTextBox_KeyUp", nuevo, new KeyEventArgs(Keys.Return));
                typed = d.DialogResult;
                ((NumericUpDown)Dialogs.Get(d, "maxDistributionsNumeric")).Value = 3;
                ((NumericUpDown)Dialogs.Get(d, "minimumNumeric")).Value = 0.0005m;
                ((NumericUpDown)Dialogs.Get(d, "precisionNumeric")).Value = 1500;
                ((CheckedListBox)Dialogs.Get(d, "distributionsCheckedList")).SetItemChecked((int)Distribuciones.Frechet, false);
                d.PersistCheckBox.Checked = true;
                ((Button)Dialogs.Get(d, "acceptButton")).PerformClick();
            }));
            return true;
        };
        Dialogs.Click(form, "OnSettingsClick");
        Assert.Equal((DialogResult.None, 1), (typed, dialogs.Messages.Count));
        Assert.Equal(3, form.Precision);
        Assert.False(form.Flags[(int)Distribuciones.Frechet]);

        object read = Activator.CreateInstance(settings.GetType());
        Dialogs.Set(read, "settingsFile", file);
        Dialogs.Call(read, "Load");
        foreach (string name in new[] { "enabledFlags", "quantityOptions", "primaryCount", "iterationLimit", "tolerance", "minimumError" })
            Assert.Equal(Dialogs.Get(settings, name), Dialogs.Get(read, name));
        Assert.Equal((3, 1500, 0.0005), ((int)Dialogs.Get(read, "primaryCount"), (int)Dialogs.Get(read, "iterationLimit"), (double)Dialogs.Get(read, "tolerance")));
    }

    [Theory]
    [InlineData("Resultados.csv", "<html>")]
    [InlineData("Resultados.xls", "RESUMEN")]
    public void ExportsTheResultsAndCopiesTheChart(string name, string start)
    {
        OpenAndFit();
        dialogs.File = Path.Combine(dir, name);
        Dialogs.Click(form, "HandleSaveClick");
        Dialogs.WaitFor(() => File.Exists(dialogs.File) && Idle && dialogs.Messages.Count > 0, 20);
        string text = File.ReadAllText(dialogs.File);
        Assert.Contains(start, text);
        foreach (Distribucion d in Service.FDistribuciones)
            Assert.Contains(AplicaDistribucionF.GetNameDi(d.Tipo), text);

        Dialogs.Click(form, "CopyChartToClipboard");
        Assert.True(Clipboard.ContainsImage()); // Mono's clipboard does not hand the bitmap back in-process
    }
}
