/*
 * Handles the main window's user actions: switching chart view modes, copying the chart image,
 * launching background calculation and export jobs, opening external links, resetting a criterion
 * choice and rebuilding the curve chart from the distribution service's data. The toggle handlers
 * store a flag and call RefreshChart, and RedrawChart later reads those flags together with Flags,
 * Precision and the grid selection to rebuild series and axes. Running and saving both set
 * worker.keepRunning to true, start worker.RunWorkflow on a new thread kept in workerThread, and
 * then start the job's own method on a second thread, so the two run concurrently while the UI
 * thread returns at once. Several handlers catch every exception and report it in a message box
 * instead of letting it propagate.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace App.Distributions
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Copies the checked state of exportButton into individualView. RedrawChart uses this flag
        /// to plot against 1 minus ProbReal on a fixed 0 to 1 X axis instead of against the Trs
        /// values.
        /// </summary>
        private void HandleIndividualViewChanged(object p, EventArgs e)
        {
            bool isChecked = this.exportButton.Checked;
            if (isChecked)
            {
                this.individualView = true;
            }
            else
            {
                this.individualView = false;
            }
            // The chart is rebuilt at once so the new view mode shows without another user action.
            this.RefreshChart();
        }

        /// <summary>
        /// Copies the checked state of chartButton into isLoaded. RedrawChart treats that flag as
        /// the logarithmic switch: both axes become logarithmic in the Trs view, but only the Y
        /// axis does in the probability view.
        /// </summary>
        private void HandleLogAxisChanged(object p, EventArgs e)
        {
            bool isChecked = this.chartButton.Checked;
            if (isChecked)
            {
                this.isLoaded = true;
            }
            else
            {
                this.isLoaded = false;
            }
            this.RefreshChart();
        }

        /// <summary>
        /// Renders the chart at its current pixel size into a bitmap and puts it on the clipboard
        /// under the "Bitmap" format. Any failure in these steps is reported in a message box
        /// rather than thrown.
        /// </summary>
        private void CopyChartToClipboard(object p, EventArgs e)
        {
            try
            {
                // Because the clipboard is cleared first, a failure in the later steps leaves it
                // empty rather than holding its earlier content.
                Clipboard.Clear();
                Bitmap bitmap = new Bitmap(this.chart.Width, this.chart.Height);
                this.chart.DrawToBitmap(bitmap, new Rectangle(0, 0, this.chart.Width, this.chart.Height));
                Clipboard.SetData("Bitmap", bitmap);
            }
            catch
            {
                MessageBox.Show("Error en el copiado");
            }
        }

        /// <summary>
        /// DialogResult is set to Cancel before exiting, so any code that reads the form's result
        /// sees a cancellation; Application.Exit then closes the application's forms.
        /// </summary>
        private void ExitApplication(object p, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            Application.Exit();
        }

        /// <summary>
        /// Any exception raised while showing the range dialog or starting the threads ends up in
        /// the same fixed message, whatever its real cause.
        /// </summary>
        private void HandleRunClick(object p, EventArgs e)
        {
            try
            {
                this.ShowParametersAndStart();
            }
            catch
            {
                MessageBox.Show("No se pudo cargar un archivo xls(x) de los empleados");
            }
        }

        /// <summary>
        /// Needs distributionService to be set; otherwise only a message box is shown and no thread
        /// is started.
        /// </summary>
        private void ShowParametersAndStart()
        {
            if (this.distributionService != null)
            {
                RangeInputForm inputForm = new RangeInputForm();
                // The dialog is modal, so the threads below start only after the user closes it,
                // and only when it was confirmed with OK.
                inputForm.ShowDialog();
                if (inputForm.DialogResult == DialogResult.OK)
                {
                    MainForm.CalculationJob job = new MainForm.CalculationJob();
                    // Both inputs are entered as percentages and stored as fractions, so a lower
                    // input of 25 becomes 0.25 and an upper input of 80 becomes 0.8.
                    job.primaryValue = (double)inputForm.LowerInput.Value / 100.0;
                    job.secondaryValue = (double)inputForm.UpperInput.Value / 100.0;
                    job.owner = this;
                    // keepRunning is set before the worker thread starts, so RunWorkflow sees true
                    // from its first check.
                    this.worker.keepRunning = true;
                    this.workerThread = new Thread(new ThreadStart(this.worker.RunWorkflow));
                    this.workerThread.Start();
                    // The validation job runs on its own thread alongside the worker; nothing here
                    // joins or waits on either thread.
                    Thread thread = new Thread(new ThreadStart(job.ValidateOptimization));
                    thread.Start();
                }
            }
            else
            {
                DialogResult dialogResult = MessageBox.Show("");
            }
        }

        /// <summary>
        /// Any exception from Process.Start is caught and shown as a message box, so a failed
        /// launch never reaches the caller.
        /// </summary>
        private void OpenManualLink(object p, EventArgs e)
        {
            try
            {
                Process.Start("");
            }
            catch
            {
                MessageBox.Show("No se pudo conectar con soporte@distribuciones.example, abre tu gestor de correos y envíanos un correo");
            }
        }

        /// <summary>
        /// Follows the same pattern as OpenManualLink: a failed launch only shows a message box.
        /// </summary>
        private void OpenSupportLink(object p, EventArgs e)
        {
            try
            {
                Process.Start("");
            }
            catch
            {
                MessageBox.Show("No se pudo abrir el navegador y conectarse a https://descargas.example/lista");
            }
        }

        /// <summary>
        /// Unchecks the other six criterion menu items and checks criterionItemSix. The menu state
        /// and the criterion field are not linked automatically, so both are set here together.
        /// </summary>
        private void ResetCriterionSelection(object p, EventArgs e)
        {
            this.criterionItemZero.Checked = false;
            this.criterionItemTwo.Checked = false;
            this.criterionItemOne.Checked = false;
            this.criterionItemThree.Checked = false;
            this.criterionItemFive.Checked = false;
            this.criterionItemFour.Checked = false;
            this.criterionItemSix.Checked = true;
            this.criterion = Brisato.CriterioBAj.Mixto;
            // The grids are refreshed so their contents reflect the reset criterion.
            this.RefreshGrids();
        }

        /// <summary>
        /// Follows the same pattern as the other link handlers: a failed launch only shows a
        /// message box.
        /// </summary>
        private void OpenWebsiteLink(object p, EventArgs e)
        {
            try
            {
                Process.Start("");
            }
            catch
            {
                MessageBox.Show("No se pudo abrir el navegador");
            }
        }

        /// <summary>
        /// The refresh button does nothing but restart the background workers through StartWorkers.
        /// </summary>
        private void HandleRefreshClick(object p, EventArgs e)
        {
            this.StartWorkers();
        }

        /// <summary>
        /// Rebuilds curveChart from scratch. Series 0 is a red point series of the observed
        /// SerieT.Datos values, and each distribution whose Flags entry is true gets a spline
        /// series. When i is 0, every flagged distribution is drawn; when i is above 0, only one
        /// distribution is drawn. The Trs, ProbReal and Calculado arrays must hold at least as many
        /// entries as Datos. If they do not, the index error is caught below, reported as a chart
        /// error, and the chart is left partly drawn.
        /// </summary>
        private void RedrawChart(int i)
        {
            // pointIndex advances in step with k, so it indexes the distribution arrays in
            // parallel with the observed values.
            int pointIndex = 0;
            try
            {
                // When there are no observed values, the chart is left exactly as it was.
                if (this.distributionService.SerieT.Datos.Count > 0)
                {
                    if (i == 0)
                    {
                        if (!this.individualView)
                        {
                            this.curveChart.Series.Clear();
                            this.curveChart.Series.Add(StringDecoder.Decode("AťɷͭѲ"));
                            this.curveChart.Titles[1].Text = StringDecoder.Decode("Vų");
                            this.curveChart.Series[0].ChartType = SeriesChartType.Point;
                            this.curveChart.Series[0].Color = Color.Red;
                            // A spline series is added only for a flagged distribution. In the
                            // loop below, seriesIndex also advances only for flagged
                            // distributions, so series seriesIndex+1 belongs to the matching
                            // visible distribution. For example, with only distributions 0 and 2
                            // flagged, series 1 is distribution 0 and series 2 is distribution 2,
                            // and distribution 1 is skipped without moving seriesIndex.
                            Brisato.Distribucion[] distributions = this.distributionService.FDistribuciones.ToArray();
                            for (int j = 0; j < distributions.Length; j++)
                            {
                                Brisato.Distribucion distribution = distributions[j];
                                bool isVisible = this.Flags[(int)distribution.Tipo];
                                if (isVisible)
                                {
                                    this.curveChart.Series.Add(distribution.Tipo.ToString());
                                    this.curveChart.Series[this.curveChart.Series.Count - 1].ChartType = SeriesChartType.Spline;
                                }
                            }
                            double[] values = this.distributionService.SerieT.Datos.ToArray();
                            for (int k = 0; k < values.Length; k++)
                            {
                                double value = values[k];
                                // In this view every series takes its X from
                                // FDistribuciones[0].Trs, so all curves share the first
                                // distribution's X values, rounded to Precision decimal places.
                                this.curveChart.Series[0].Points.AddXY(Math.Round(this.distributionService.FDistribuciones[0].Trs[pointIndex], this.Precision), value);
                                int seriesIndex = 0;
                                Brisato.Distribucion[] currentDistributions = this.distributionService.FDistribuciones.ToArray();
                                for (int j = 0; j < currentDistributions.Length; j++)
                                {
                                    bool isSeriesVisible = this.Flags[(int)currentDistributions[j].Tipo];
                                    if (isSeriesVisible)
                                    {
                                        // Computed values of zero or below are not plotted, which
                                        // leaves gaps in a curve and keeps non-positive values off
                                        // a logarithmic Y axis.
                                        bool hasValue = currentDistributions[j].Calculado[pointIndex] > 0.0;
                                        if (hasValue)
                                        {
                                            this.curveChart.Series[seriesIndex + 1].Points.AddXY(Math.Round(this.distributionService.FDistribuciones[0].Trs[pointIndex], this.Precision), Math.Round(currentDistributions[j].Calculado[pointIndex], this.Precision));
                                        }
                                        seriesIndex++;
                                    }
                                }
                                pointIndex++;
                            }
                            // The X range runs from the truncated minimum of Trs to the rounded
                            // maximum plus one. For example, Trs values from 2.7 to 49.3 give
                            // Minimum 2 and Maximum Math.Round(50.3) = 50.
                            this.curveChart.ChartAreas[0].AxisX.Minimum = Math.Truncate(this.distributionService.FDistribuciones[0].Trs.Min());
                            // The logarithmic setting is turned off while the new range is applied
                            // and the scale is recalculated; the final setting then comes from
                            // isLoaded.
                            this.curveChart.ChartAreas[0].AxisX.IsLogarithmic = false;
                            this.curveChart.ChartAreas[0].AxisX.Maximum = Math.Round(this.distributionService.FDistribuciones[0].Trs.Max() + 1.0);
                            this.curveChart.ChartAreas[0].RecalculateAxesScale();
                            if (this.isLoaded)
                            {
                                this.curveChart.ChartAreas[0].AxisX.IsLogarithmic = true;
                                this.curveChart.ChartAreas[0].AxisY.IsLogarithmic = true;
                            }
                            else
                            {
                                this.curveChart.ChartAreas[0].AxisX.IsLogarithmic = false;
                                this.curveChart.ChartAreas[0].AxisY.IsLogarithmic = false;
                            }
                        }
                        else
                        {
                            // Only this branch resets the chart's automatic values, and it clears
                            // the second title instead of setting it.
                            this.curveChart.ResetAutoValues();
                            this.curveChart.Series.Clear();
                            this.curveChart.Titles[1].Text = "";
                            this.curveChart.Series.Add(StringDecoder.Decode("AťɷͭѲ"));
                            this.curveChart.Series[0].ChartType = SeriesChartType.Point;
                            this.curveChart.Series[0].Color = Color.Red;
                            Brisato.Distribucion[] distributions = this.distributionService.FDistribuciones.ToArray();
                            for (int j = 0; j < distributions.Length; j++)
                            {
                                Brisato.Distribucion distribution = distributions[j];
                                bool isVisible = this.Flags[(int)distribution.Tipo];
                                if (isVisible)
                                {
                                    this.curveChart.Series.Add(distribution.Tipo.ToString());
                                    this.curveChart.Series[this.curveChart.Series.Count - 1].ChartType = SeriesChartType.Spline;
                                }
                            }
                            double[] values = this.distributionService.SerieT.Datos.ToArray();
                            for (int k = 0; k < values.Length; k++)
                            {
                                double value = values[k];
                                // X is 1 minus the rounded first-distribution ProbReal. With
                                // Precision 2, a ProbReal of 0.123 rounds to 0.12 and is plotted
                                // at X 0.88.
                                this.curveChart.Series[0].Points.AddXY(1.0 - Math.Round(this.distributionService.FDistribuciones[0].ProbReal[pointIndex], this.Precision), value);
                                int seriesIndex = 0;
                                Brisato.Distribucion[] currentDistributions = this.distributionService.FDistribuciones.ToArray();
                                for (int j = 0; j < currentDistributions.Length; j++)
                                {
                                    bool isSeriesVisible = this.Flags[(int)currentDistributions[j].Tipo];
                                    if (isSeriesVisible)
                                    {
                                        bool hasValue = currentDistributions[j].Calculado[pointIndex] > 0.0;
                                        if (hasValue)
                                        {
                                            this.curveChart.Series[seriesIndex + 1].Points.AddXY(1.0 - Math.Round(this.distributionService.FDistribuciones[0].ProbReal[pointIndex], this.Precision), Math.Round(currentDistributions[j].Calculado[pointIndex], this.Precision));
                                        }
                                        seriesIndex++;
                                    }
                                }
                                pointIndex++;
                            }
                            // The X axis is fixed to the 0 to 1 probability range and stays
                            // linear; isLoaded affects only the Y axis here.
                            this.curveChart.ChartAreas[0].AxisX.Minimum = 0.0;
                            this.curveChart.ChartAreas[0].AxisX.IsLogarithmic = false;
                            this.curveChart.ChartAreas[0].AxisX.Maximum = 1.0;
                            this.curveChart.ChartAreas[0].RecalculateAxesScale();
                            if (this.isLoaded)
                            {
                                this.curveChart.ChartAreas[0].AxisY.IsLogarithmic = true;
                            }
                            else
                            {
                                this.curveChart.ChartAreas[0].AxisY.IsLogarithmic = false;
                            }
                        }
                    }
                    else
                    {
                        if (!this.individualView)
                        {
                            // Here i counts from one, so i = 1 selects FDistribuciones[0].
                            Brisato.Distribucion distribution = this.distributionService.FDistribuciones[i - 1];
                            this.curveChart.Series.Clear();
                            this.curveChart.Series.Add(StringDecoder.Decode("AťɷͭѲ"));
                            this.curveChart.Titles[1].Text = StringDecoder.Decode("Vų");
                            this.curveChart.Series[0].ChartType = SeriesChartType.Point;
                            this.curveChart.Series[0].Color = Color.Red;
                            bool isVisible = this.Flags[(int)distribution.Tipo];
                            if (isVisible)
                            {
                                this.curveChart.Series.Add(distribution.Tipo.ToString());
                                this.curveChart.Series[this.curveChart.Series.Count - 1].ChartType = SeriesChartType.Spline;
                                // The curve gets a fresh random color on every redraw, so its
                                // color changes each time the chart refreshes.
                                this.curveChart.Series[this.curveChart.Series.Count - 1].Color = this.CreateRandomColor();
                            }
                            double[] values = this.distributionService.SerieT.Datos.ToArray();
                            for (int k = 0; k < values.Length; k++)
                            {
                                double value = values[k];
                                this.curveChart.Series[0].Points.AddXY(Math.Round(distribution.Trs[pointIndex], this.Precision), value);
                                int seriesIndex = 0;
                                // Spline points are added only while the grid has a selected row;
                                // without one, only the observed point series is drawn.
                                bool hasSelection = this.distributionGrid.SelectedRows.Count > 0;
                                if (hasSelection)
                                {
                                    bool isSeriesVisible = this.Flags[(int)distribution.Tipo];
                                    if (isSeriesVisible)
                                    {
                                        bool hasValue = distribution.Calculado[pointIndex] > 0.0;
                                        if (hasValue)
                                        {
                                            this.curveChart.Series[seriesIndex + 1].Points.AddXY(Math.Round(distribution.Trs[pointIndex], this.Precision), Math.Round(distribution.Calculado[pointIndex], this.Precision));
                                        }
                                        seriesIndex++;
                                    }
                                }
                                pointIndex++;
                            }
                            // The legend size and wrapping settings are applied only in the
                            // single-distribution views.
                            this.curveChart.Legends[0].TextWrapThreshold = 8;
                            // Uses the same truncate and round-plus-one range rule as the
                            // all-distributions view, but based on this distribution's own Trs.
                            this.curveChart.ChartAreas[0].AxisX.Minimum = Math.Truncate(distribution.Trs.Min());
                            this.curveChart.ChartAreas[0].AxisX.IsLogarithmic = false;
                            this.curveChart.ChartAreas[0].AxisX.Maximum = Math.Round(distribution.Trs.Max() + 1.0);
                            this.curveChart.ChartAreas[0].RecalculateAxesScale();
                            this.curveChart.Legends[0].MaximumAutoSize = 20f;
                            this.curveChart.Legends[0].TextWrapThreshold = 8;
                            if (this.isLoaded)
                            {
                                this.curveChart.ChartAreas[0].AxisX.IsLogarithmic = true;
                                this.curveChart.ChartAreas[0].AxisY.IsLogarithmic = true;
                            }
                            else
                            {
                                this.curveChart.ChartAreas[0].AxisX.IsLogarithmic = false;
                                this.curveChart.ChartAreas[0].AxisY.IsLogarithmic = false;
                            }
                        }
                        else
                        {
                            this.curveChart.Series.Clear();
                            this.curveChart.Series.Add(StringDecoder.Decode("AťɷͭѲ"));
                            this.curveChart.Titles[1].Text = "";
                            this.curveChart.Series[0].ChartType = SeriesChartType.Point;
                            this.curveChart.Series[0].Color = Color.Red;
                            // This branch ignores i and takes the distribution at the first
                            // selected grid row's index, which assumes grid rows follow
                            // FDistribuciones order. With no row selected, SelectedRows[0] throws,
                            // and the catch below reports a chart error.
                            Brisato.Distribucion distribution = this.distributionService.FDistribuciones[this.distributionGrid.SelectedRows[0].Index];
                            bool isVisible = this.Flags[(int)distribution.Tipo];
                            if (isVisible)
                            {
                                this.curveChart.Series.Add(distribution.Tipo.ToString());
                                this.curveChart.Series[this.curveChart.Series.Count - 1].ChartType = SeriesChartType.Spline;
                                this.curveChart.Series[this.curveChart.Series.Count - 1].Color = this.CreateRandomColor();
                            }
                            double[] values = this.distributionService.SerieT.Datos.ToArray();
                            for (int k = 0; k < values.Length; k++)
                            {
                                double value = values[k];
                                // X is 1 minus this distribution's rounded ProbReal, the same
                                // mapping as in the all-distributions probability view.
                                this.curveChart.Series[0].Points.AddXY(1.0 - Math.Round(distribution.ProbReal[pointIndex], this.Precision), value);
                                int seriesIndex = 0;
                                bool hasSelection = this.distributionGrid.SelectedRows.Count > 0;
                                if (hasSelection)
                                {
                                    bool isSeriesVisible = this.Flags[(int)distribution.Tipo];
                                    if (isSeriesVisible)
                                    {
                                        bool hasValue = distribution.Calculado[pointIndex] > 0.0;
                                        if (hasValue)
                                        {
                                            this.curveChart.Series[seriesIndex + 1].Points.AddXY(1.0 - Math.Round(distribution.ProbReal[pointIndex], this.Precision), Math.Round(distribution.Calculado[pointIndex], this.Precision));
                                        }
                                        seriesIndex++;
                                    }
                                }
                                pointIndex++;
                            }
                            this.curveChart.Legends[0].TextWrapThreshold = 8;
                            this.curveChart.ChartAreas[0].AxisX.Minimum = 0.0;
                            this.curveChart.ChartAreas[0].AxisX.IsLogarithmic = false;
                            this.curveChart.ChartAreas[0].AxisX.Maximum = 1.0;
                            this.curveChart.ChartAreas[0].RecalculateAxesScale();
                            this.curveChart.Legends[0].MaximumAutoSize = 20f;
                            this.curveChart.Legends[0].TextWrapThreshold = 8;
                            if (this.isLoaded)
                            {
                                this.curveChart.ChartAreas[0].AxisY.IsLogarithmic = true;
                            }
                            else
                            {
                                this.curveChart.ChartAreas[0].AxisY.IsLogarithmic = false;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception anywhere in the redraw ends it here, and whatever series were
                // already added stay on the chart.
                MessageBox.Show("Error de gráfico");
            }
        }

        /// <summary>
        /// Sets the app domain's principal policy so that Thread.CurrentPrincipal is a
        /// WindowsPrincipal for the current Windows identity, which the cast below relies on. It
        /// then checks membership in the built-in Administrators role. The policy change applies to
        /// the whole app domain, not just this call.
        /// </summary>
        private bool IsAdministrator()
        {
            Thread.GetDomain().SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsPrincipal windowsPrincipal = (WindowsPrincipal)Thread.CurrentPrincipal;
            return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// The save button simply delegates to SaveResults.
        /// </summary>
        private void HandleSaveClick(object p, EventArgs e)
        {
            this.SaveResults();
        }

        /// <summary>
        /// Asks for a target file and starts the export on background threads. The extension of the
        /// chosen name decides which export action runs.
        /// </summary>
        private void SaveResults()
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Fichero Excel 2010|*.xlsx|Fichero Excel 97-2003|*.xls";
                saveFileDialog.Title = "Save File";
                bool flag = saveFileDialog.ShowDialog() == DialogResult.OK;
                if (flag)
                {
                    // The job carries the chosen path and a reference back to this form.
                    MainForm.ExportJob exportJob = new MainForm.ExportJob();
                    exportJob.filePath = saveFileDialog.FileName;
                    exportJob.owner = this;
                    // The worker thread starts before the extension is checked, so the branch that
                    // rejects the format must clear keepRunning again to stop it.
                    this.worker.keepRunning = true;
                    // FileInfo.Extension includes the leading dot. The comparisons below use
                    // ordinary string equality, which is ordinal and case-sensitive.
                    string extension = new FileInfo(saveFileDialog.FileName).Extension;
                    this.workerThread = new Thread(new ThreadStart(this.worker.RunWorkflow));
                    this.workerThread.Start();
                    bool isNewFormat = extension == StringDecoder.Decode("*Šɱͷ");
                    if (isNewFormat)
                    {
                        // A name whose extension matches the first decoded string runs
                        // RunPrimaryAction on its own thread.
                        Thread thread = new Thread(new ThreadStart(exportJob.RunPrimaryAction));
                        thread.Start();
                    }
                    else
                    {
                        bool isOldFormat = extension == StringDecoder.Decode("*ŻɮͲ");
                        if (isOldFormat)
                        {
                            // A name whose extension matches the second decoded string runs
                            // RunSecondaryAction instead.
                            Thread thread2 = new Thread(new ThreadStart(exportJob.RunSecondaryAction));
                            thread2.Start();
                        }
                        else
                        {
                            MessageBox.Show("Guardado del resultado. Existe algún problema con el archivo seleccionado en el formato de archivo. Proceso de guardado incorrecto");
                            // Clearing keepRunning tells the worker loop already started above to
                            // stop, since no export will run.
                            this.worker.keepRunning = false;
                        }
                    }
                }
            }
            catch
            {
                // An exception after the worker thread has started would leave it running, so
                // keepRunning is cleared here as well.
                MessageBox.Show("No se  ha podido realizar el volcado de datos al archivo indicado,intente cambiar de extensión");
                this.worker.keepRunning = false;
            }
        }
    }
}
