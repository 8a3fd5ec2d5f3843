/*
 * Handles the main form's events and draws the fitted distributions on the chart. RefreshChart
 * reads the observed series and the fitted distributions from distributionService and builds the
 * chart series along one of four paths. autoRefresh chooses between all enabled fits and only the
 * fit in the selected grid row. individualView chooses between time values and one minus the real
 * probability on the X axis. Flags is filled from the settings at load or from the settings
 * dialog, is indexed by distribution type, and decides which fits get a curve. The sort handlers
 * set criterion and call RefreshGrids, which passes it to Ordena before rebinding the grids.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App.Distributions
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Métodos

        // ------------------------------------------
        private void RefreshChart()
        {
            // i is the shared row index: each pass over SerieT.Datos uses the same i into Trs,
            // ProbReal and Calculado, so those arrays need at least as many elements as Datos; a
            // shorter one throws and ends in the catch below.
            int i = 0;
            try
            {
                // With no observed data the chart is left as it was and no message is shown.
                if (this.distributionService.SerieT.Datos.Count > 0)
                {
                    // autoRefresh true draws every enabled distribution; false draws only the one
                    // in the selected grid row.
                    if (this.autoRefresh == true)// Función distribución 
                    {
                        // individualView false puts the Trs values on the X axis; the else branch
                        // uses one minus the real probability instead.
                        if (this.individualView == false)// Todas las basamentales 
                        {
                            // Clearing first makes series 0 the observed points and series 1 to n
                            // the enabled fits, in FDistribuciones order.
                            chart.Series.Clear();
                            chart.Series.Add(StringDecoder.Decode(@"Serie Telescópica St"));
                            chart.ChartAreas[0].AxisX.Title = StringDecoder.Decode("Tiempo de reclamación T");
                            chart.ChartAreas[0].AxisY.Title = StringDecoder.Decode("Sťɯͭѳ");
                            chart.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                            chart.Series[0].Color = System.Drawing.Color.Red;
                            chart.Legends[0].IsTextAutoFit = true;
                            chart.Legends[0].LegendItemOrder = System.Windows.Forms.DataVisualization.Charting.LegendItemOrder.Auto;
                            // A fit gets a spline only if Flags, indexed by the numeric value of
                            // its type, is true; the point loop below applies the same test in the
                            // same order to find each fit's series.
                            foreach (Brisato.Distribucion d in distributionService.FDistribuciones)
                            {
                                if (this.Flags[(int)d.Tipo])
                                {
                                    chart.Series.Add(Brisato.AplicaDistribucionF.GetNameDi(d.Tipo).ToString());
                                    chart.Series[chart.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                                }
                            }
                            foreach (double xS in distributionService.SerieT.Datos)
                            {
                                // X always comes from FDistribuciones[0].Trs, so every curve
                                // shares the first distribution's time grid; it is rounded to
                                // Precision digits, e.g. 12.3456 with Precision 2 gives 12.35.
                                chart.Series[0].Points.AddXY(Math.Round(distributionService.FDistribuciones[0].Trs[i], this.Precision), xS);
                                // x counts only enabled fits, so series x + 1 is the one added for
                                // this fit in the loop above.
                                int x = 0;
                                foreach (Brisato.Distribucion d_ in distributionService.FDistribuciones)
                                {
                                    if (this.Flags[(int)d_.Tipo])
                                    {
                                        // Only positive fitted values are plotted, which keeps the
                                        // curves drawable once the axes become logarithmic below.
                                        if (d_.Calculado[i] > 0)
                                        {
                                            chart.Series[x + 1].Points.AddXY(Math.Round(distributionService.FDistribuciones[0].Trs[i], this.Precision), Math.Round(d_.Calculado[i], this.Precision));
                                        }
                                        x++;
                                    }
                                }
                                i++;
                            }
                            // The minimum is the truncated smallest Trs and the maximum is the
                            // largest Trs plus one, rounded; Trs from 1.7 to 98.3 gives an axis
                            // from 1 to 99.
                            chart.ChartAreas[0].AxisX.Minimum = Math.Truncate(this.distributionService.FDistribuciones[0].Trs.Min());
                            // Logarithmic scaling is switched off before RecalculateAxesScale so
                            // the scale is computed from these linear bounds; isLoaded then
                            // decides the final scaling.
                            chart.ChartAreas[0].AxisX.IsLogarithmic = false;
                            chart.ChartAreas[0].AxisX.Maximum = Math.Round(this.distributionService.FDistribuciones[0].Trs.Max() + 1);
                            chart.ChartAreas[0].RecalculateAxesScale();
                            //Logaritmicos
                            if (this.isLoaded == true) { chart.ChartAreas[0].AxisX.IsLogarithmic = true; chart.ChartAreas[0].AxisY.IsLogarithmic = true; }
                            else { chart.ChartAreas[0].AxisX.IsLogarithmic = false; chart.ChartAreas[0].AxisY.IsLogarithmic = false; }
                        }
                        else // todas las repartciones
                        {
                            // Automatic axis values left by an earlier drawing are reset before
                            // the X axis changes to the 0 to 1 probability range.
                            chart.ResetAutoValues();
                            chart.Series.Clear();
                            chart.ChartAreas[0].AxisX.Title = StringDecoder.Decode("Reparticiones T");
                            chart.ChartAreas[0].AxisY.Title = StringDecoder.Decode("@Ţɶͮ");
                            chart.Series.Add(StringDecoder.Decode("Serie Telescópica St"));
                            chart.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                            chart.Series[0].Color = System.Drawing.Color.Red;
                            chart.Legends[0].IsTextAutoFit = true;
                            chart.Legends[0].LegendItemOrder = System.Windows.Forms.DataVisualization.Charting.LegendItemOrder.Auto;
                            foreach (Brisato.Distribucion d in distributionService.FDistribuciones)
                            {
                                if (this.Flags[(int)d.Tipo])
                                {
                                    chart.Series.Add(Brisato.AplicaDistribucionF.GetNameDi(d.Tipo).ToString());
                                    chart.Series[chart.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                                }

                            }
                            foreach (double xS in distributionService.SerieT.Datos)
                            {
                                // X is one minus the rounded real probability of the first
                                // distribution; ProbReal 0.1234 with Precision 2 rounds to 0.12
                                // and plots at 0.88.
                                chart.Series[0].Points.AddXY(1 - Math.Round(this.distributionService.FDistribuciones[0].ProbReal[i], this.Precision), xS);
                                int x = 0;
                                foreach (Brisato.Distribucion d_ in distributionService.FDistribuciones)
                                {
                                    if (this.Flags[(int)d_.Tipo])
                                    {
                                        if (d_.Calculado[i] > 0)
                                        {
                                            chart.Series[x + 1].Points.AddXY(1 - Math.Round(this.distributionService.FDistribuciones[0].ProbReal[i], this.Precision), Math.Round(d_.Calculado[i], this.Precision));
                                        }
                                        x++;
                                    }
                                }
                                i++;
                            }
                            // The probability axis stays linear from 0 to 1; only Y can become
                            // logarithmic in this view.
                            chart.ChartAreas[0].AxisX.Minimum = 0;
                            chart.ChartAreas[0].AxisX.IsLogarithmic = false;
                            chart.ChartAreas[0].AxisX.Maximum = 1;
                            chart.ChartAreas[0].RecalculateAxesScale();
                            //Logaritmicos
                            if (this.isLoaded == true) { chart.ChartAreas[0].AxisY.IsLogarithmic = true; }
                            else { chart.ChartAreas[0].AxisY.IsLogarithmic = false; }
                        }
                    }
                    else// función supervivencia
                    {
                        if (this.individualView == false) // Distribución seleccionada
                        {
                            // With no row selected, the first row is selected so that a
                            // distribution can be drawn; an empty grid throws here and reaches the
                            // catch.
                            if (this.distributionGrid.SelectedRows.Count == 0) this.distributionGrid.Rows[0].Selected = true;
                            // The grid row index is used directly as an index into
                            // FDistribuciones, so the grid rows must stay in the same order as
                            // that list.
                            Brisato.Distribucion d = distributionService.FDistribuciones[this.distributionGrid.SelectedRows[0].Index];
                            chart.Series.Clear();
                            chart.Series.Add(StringDecoder.Decode("Serie Telescópica"));
                            chart.ChartAreas[0].AxisX.Title = StringDecoder.Decode("Tiempo de reclamación T");
                            chart.ChartAreas[0].AxisY.Title = StringDecoder.Decode("Sťɯͭѳ");
                            chart.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                            chart.Series[0].Color = System.Drawing.Color.Red;
                            chart.Legends[0].IsTextAutoFit = true;
                            chart.Legends[0].LegendItemOrder = System.Windows.Forms.DataVisualization.Charting.LegendItemOrder.Auto;
                            // If the selected fit's flag is off, only the observed points are
                            // drawn.
                            if (this.Flags[(int)d.Tipo])
                            {
                                chart.Series.Add(Brisato.AplicaDistribucionF.GetNameDi(d.Tipo).ToString());
                                chart.Series[chart.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                                // Each redraw gives the curve a new random colour.
                                chart.Series[chart.Series.Count - 1].Color = CreateRandomColor();

                            }
                            foreach (double xS in distributionService.SerieT.Datos)
                            {
                                // Here X uses the selected distribution's own Trs rather than
                                // those of the first distribution.
                                chart.Series[0].Points.AddXY(Math.Round(d.Trs[i], this.Precision), xS);
                                int x = 0;
                                // x never changes, so the single fitted curve is always series 1.
                                if (this.distributionGrid.SelectedRows.Count > 0)
                                {
                                    if (this.Flags[(int)d.Tipo])
                                    {
                                        if (d.Calculado[i] > 0)
                                        {
                                            chart.Series[x + 1].Points.AddXY(Math.Round(d.Trs[i], this.Precision), Math.Round(d.Calculado[i], this.Precision));
                                        }
                                    }
                                }
                                i++;
                            }
                            chart.Legends[0].TextWrapThreshold = 8;
                            // The bounds follow the same rule as the all-distributions view, but
                            // use the selected distribution's Trs.
                            chart.ChartAreas[0].AxisX.Minimum = Math.Truncate(d.Trs.Min());
                            chart.ChartAreas[0].AxisX.IsLogarithmic = false;
                            chart.ChartAreas[0].AxisX.Maximum = Math.Round(d.Trs.Max() + 1);
                            chart.ChartAreas[0].RecalculateAxesScale();
                            chart.Legends[0].MaximumAutoSize = 20;
                            chart.Legends[0].TextWrapThreshold = 8;
                            //Logaritmicos
                            if (this.isLoaded == true) { chart.ChartAreas[0].AxisX.IsLogarithmic = true; chart.ChartAreas[0].AxisY.IsLogarithmic = true; }
                            else { chart.ChartAreas[0].AxisX.IsLogarithmic = false; chart.ChartAreas[0].AxisY.IsLogarithmic = false; }
                        }
                        else // Repartición seleccionada 
                        {
                            chart.Series.Clear();
                            chart.Series.Add(StringDecoder.Decode("Serie Telescópica St"));
                            chart.ChartAreas[0].AxisX.Title = StringDecoder.Decode("Reparticiones T");
                            chart.ChartAreas[0].AxisY.Title = StringDecoder.Decode("Sťɯͭѳ");
                            chart.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                            chart.Series[0].Color = System.Drawing.Color.Red;
                            if (this.distributionGrid.SelectedRows.Count == 0) this.distributionGrid.Rows[0].Selected = true;
                            Brisato.Distribucion d = distributionService.FDistribuciones[this.distributionGrid.SelectedRows[0].Index];
                            if (this.Flags[(int)d.Tipo])
                            {
                                // This series is named by the type's ToString rather than by
                                // GetNameDi as in the other views.
                                chart.Series.Add(d.Tipo.ToString());
                                chart.Series[chart.Series.Count - 1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                                chart.Series[chart.Series.Count - 1].Color = CreateRandomColor();
                            }
                            foreach (double xT in distributionService.SerieT.Datos)
                            {
                                // X is one minus the selected distribution's rounded real
                                // probability, traced as in the all-distributions probability
                                // view.
                                chart.Series[0].Points.AddXY(1 - Math.Round(d.ProbReal[i], this.Precision), xT);
                                int x = 0;
                                if (this.distributionGrid.SelectedRows.Count > 0)
                                {
                                    if (this.Flags[(int)d.Tipo])
                                    {
                                        if (d.Calculado[i] > 0)
                                        {
                                            chart.Series[x + 1].Points.AddXY(1 - Math.Round(d.ProbReal[i], this.Precision), Math.Round(d.Calculado[i], this.Precision));
                                        }
                                    }
                                }
                                i++;
                            }
                            chart.Legends[0].TextWrapThreshold = 8;
                            // The probability axis is fixed from 0 to 1 and stays linear; only Y
                            // follows isLoaded.
                            chart.ChartAreas[0].AxisX.Minimum = 0;
                            chart.ChartAreas[0].AxisX.IsLogarithmic = false;
                            chart.ChartAreas[0].AxisX.Maximum = 1;
                            chart.ChartAreas[0].RecalculateAxesScale();
                            chart.Legends[0].MaximumAutoSize = 20;
                            chart.Legends[0].TextWrapThreshold = 8;
                            //Logaritmicos
                            if (this.isLoaded == true) { chart.ChartAreas[0].AxisY.IsLogarithmic = true; }
                            else { chart.ChartAreas[0].AxisY.IsLogarithmic = false; }
                        }
                    }
                }
            }
            catch
            {
                // Any exception, such as an empty grid or a short array, ends here, and the chart
                // may be left partly rebuilt.
                MessageBox.Show(StringDecoder.Decode("No hay Análisis Disponible"));
            }
        }
        // ----------------------------
        private Color CreateRandomColor()
        {
            Random rd = new Random();
            // Random.Next excludes its upper bound, so each channel falls between 0 and 254; the
            // three-argument FromArgb gives an opaque colour.
            Color c = Color.FromArgb(rd.Next(0, 255), rd.Next(0, 255), rd.Next(0, 255));
            return c;
        }
        //------------------------
        private void OnDistributionSelectionChanged(object sE, EventArgs e)
        {
            try
            {
                // The grids are rebound only while a row is selected; without a selection they
                // keep their previous content.
                if (this.distributionGrid.SelectedRows.Count > 0)
                {
                    //Parámetros
                    this.parametersGrid.DataSource = this.distributionService.FDistribuciones[this.distributionGrid.SelectedRows[0].Index].Parametros;
                    this.parametersGrid.Refresh();
                    //Tabla 
                    this.columnsGrid.DataSource = this.distributionService.FDistribuciones[this.distributionGrid.SelectedRows[0].Index].Tabla;
                    this.columnsGrid.Refresh();
                    // In single-distribution mode the chart depends on the selected row, so the
                    // view is updated; in all-distributions mode a selection change leaves the
                    // chart alone.
                    if (this.autoRefresh == false) this.UpdateView();
                }
            }
            catch
            {
                MessageBox.Show(StringDecoder.Decode("No hay resultados para mostrar"));
            }
        }
        //------------------------
        private void OnCalculateClick(object sE, EventArgs e)
        {
            // Calculation runs through StartWorkers; any exception it raises is caught and
            // reported here.
            try { this.StartWorkers(); }
            catch { MessageBox.Show(StringDecoder.Decode("Se ha producido un error al cambiar de tipo de Gráfico")); }
        }
        //------------------------
        private void OnExtrapolateClick(object sE, EventArgs e)
        {
            this.ShowExtrapolation();
        }
        // ------------------
        private void ShowExtrapolation()
        {
            try
            {
                TableSettingsForm Ex = new TableSettingsForm();
                Ex.DefaultPrecision = this.Precision;
                // The setting values are cast to double and passed with the selected row index;
                // with no selected row the index access throws and the catch reports it.
                Ex.Table.DataSource = this.distributionService.Extrapola(Program.settings.Values.Select(v => (double)v).ToArray(), this.distributionGrid.SelectedRows[0].Index);
                Ex.ShowDialog();
            }
            catch { MessageBox.Show(StringDecoder.Decode("No se pudo realizar la proyección")); }
        }
        // ------------------
        private void OnFormLoad(object sE, EventArgs e)
        {
            try
            {
                if (Program.isLicensed == true)
                {
                    this.statusLabel.Text = StringDecoder.Decode("Font: Selnovex");
                }
                //----------------------------------
                // Construimos el objeto temporal
                this.worker = new CalculationWorker(this);
                //Cargamos las variables globales a las locales.
                this.Precision = Program.settings.Precision;
                //Fijando las propiedades al dataGridViewResult.
                this.distributionGrid.AllowUserToOrderColumns = false;
                //Asigna la precisión.
                this.ActiveGrid.Presicion = Precision;
                // Every grid gets the same precision so that all of them round numbers alike.
                this.distributionGrid.Presicion = Precision;
                this.columnsGrid.Presicion = Precision;
                this.statisticsGrid.Presicion = Precision;
                this.parametersGrid.Presicion = Precision;
                this.ActiveGrid.Presicion = Precision;
                this.distributionGrid.Presicion = Precision;
                // BinFlags holds the active-distribution flags from the settings; Flags is built
                // from it below.
                this.BinFlags = Program.settings.ActiveFlags;
                //Inicializa la lista para tomar las distribuciones seleccionadas.
                int cont = 0;
                // Flags is appended to, not replaced, so position k holds the flag for
                // distribution type value k, as RefreshChart reads it; this relies on Flags being
                // empty when the form loads.
                while (cont < this.BinFlags.Length) { Flags.Add(this.BinFlags[cont]); cont++; }
            }
            catch
            {
                MessageBox.Show(StringDecoder.Decode("No pudo cargar las configuraciones"));
                // A settings failure marks the form's result as Abort.
                this.DialogResult = DialogResult.Abort;
            }
        }
        //------------------------
        private void OnSettingsClick(object sE, EventArgs e)
        {
            // The dialog is filled from the current settings so that it opens with the values in
            // use.
            DistributionDialog Pt = new DistributionDialog();
            Pt.Values = Program.settings.Values;
            Pt.Quantity = Program.settings.Precision;
            Pt.DistributionCount = Program.settings.DistributionCount;
            Pt.ActiveFlags = Program.settings.ActiveFlags;
            Pt.ShowDialog();
            // Closing the dialog any other way leaves the settings and the form unchanged.
            if (Pt.DialogResult == DialogResult.OK)
            {
                try
                {
                    // The new values go into the shared settings object in memory, where
                    // ShowExtrapolation reads them.
                    Program.settings.Values = Pt.Values;
                    this.Precision = Pt.Quantity;
                    this.BinFlags = Pt.ActiveFlags;
                    // Here Flags is rebuilt from the new array instead of appended to, so its
                    // length always matches the dialog's flag array.
                    this.Flags = this.BinFlags.ToList();
                    this.ActiveGrid.Presicion = Precision;
                    this.columnsGrid.Presicion = Precision;
                    this.statisticsGrid.Presicion = Precision;
                    this.parametersGrid.Presicion = Precision;
                    this.distributionGrid.Presicion = Precision;
                    this.ActiveGrid.Presicion = Precision;
                    // The settings are written out only when the persist box is checked; otherwise
                    // the changes last only while the program runs.
                    if (Pt.PersistCheckBox.Checked == true) Program.settings.Save();
                }
                catch
                {
                    MessageBox.Show(StringDecoder.Decode("No se pudo grabar la configuración"));
                }
            }
        }
        //----------------------
        private void OnSortCriterionZero(object sE, EventArgs e)
        {
            // The criterion menu items act as a radio group: each handler checks its own item and
            // clears the others.
            this.criterionItemZero.Checked = true; this.criterionItemOne.Checked = false;
            this.criterionItemTwo.Checked = false; this.criterionItemThree.Checked = false;
            this.criterionItemFive.Checked = false; this.criterionItemSix.Checked = false; this.criterionItemFour.Checked = false;
            // AICc becomes the ranking criterion, and the grids are re-sorted right away.
            this.criterion = Brisato.CriterioBAj.AICc;
            this.RefreshGrids();
        }
        //-------------------
        private void RefreshGrids()
        {
            // Before any calculation exists there is no service, and nothing is refreshed.
            if (distributionService != null)
            {
                // Ordena runs before the binding so the distribution grid shows Resumen in the new
                // order, and the view update that follows draws from that order.
                distributionService.Ordena(this.criterion); this.distributionGrid.DataSource = distributionService.Resumen; this.UpdateView();
                this.statisticsGrid.DataSource = distributionService.SerieT.Estadisticos;
                // Selecting row 0 assumes that Estadisticos has at least one row.
                this.statisticsGrid.Rows[0].Selected = true;
            }
        }
        //-------------------
        private void OnSortCriterionOne(object sE, EventArgs e)
        {
            this.criterionItemZero.Checked = false; this.criterionItemOne.Checked = true;
            this.criterionItemTwo.Checked = false; this.criterionItemThree.Checked = false;
            this.criterionItemFive.Checked = false; this.criterionItemSix.Checked = false; this.criterionItemFour.Checked = false;
            this.criterion = Brisato.CriterioBAj.Log;
            RefreshGrids();
        }
        //------------------
        private void OnSortCriterionTwo(object sE, EventArgs e)
        {
            this.criterionItemZero.Checked = false; this.criterionItemOne.Checked = false;
            this.criterionItemTwo.Checked = true; this.criterionItemThree.Checked = false;
            this.criterionItemFive.Checked = false; this.criterionItemSix.Checked = false; this.criterionItemFour.Checked = false;
            this.criterion = Brisato.CriterioBAj.BIC;
            RefreshGrids();
        }
        //------------------
        private void OnFreezeFirstColumn(object sE, EventArgs e)
        {
            // The first column stays in view while the grid scrolls horizontally.
            this.distributionGrid.Columns[0].Frozen = true;
        }
        //------------------
        private void OnSortCriterionThree(object sE, EventArgs e)
        {
            this.criterionItemZero.Checked = false; this.criterionItemOne.Checked = false;
            this.criterionItemTwo.Checked = false; this.criterionItemThree.Checked = true;
            this.criterionItemFive.Checked = false; this.criterionItemSix.Checked = false; this.criterionItemFour.Checked = false;
            this.criterion = Brisato.CriterioBAj.LogLog;
            RefreshGrids();
        }
        //----------------
        private void OnSortCriterionFour(object sE, EventArgs e)
        {
            this.criterionItemZero.Checked = false; this.criterionItemOne.Checked = false;
            this.criterionItemTwo.Checked = false; this.criterionItemThree.Checked = false;
            this.criterionItemFive.Checked = false; this.criterionItemSix.Checked = false; this.criterionItemFour.Checked = true;
            this.criterion = Brisato.CriterioBAj.ParamK;
            RefreshGrids();
        }
        //------
        private void OnSortCriterionFive(object sE, EventArgs e)
        {
            this.criterionItemZero.Checked = false; this.criterionItemOne.Checked = false;
            this.criterionItemTwo.Checked = false; this.criterionItemThree.Checked = false;
            this.criterionItemFive.Checked = true; this.criterionItemSix.Checked = false; this.criterionItemFour.Checked = false;
            this.criterion = Brisato.CriterioBAj.Sigma1;
            RefreshGrids();
        }

        private void OnToggleSingleMode(object sE, EventArgs e)
        {
            // When printButton is checked the chart shows only the selected distribution;
            // otherwise it shows all enabled ones, and either way it is redrawn at once.
            if (this.printButton.Checked == true)
            {
                this.autoRefresh = false;
                this.UpdateView();
            }
            else { this.autoRefresh = true; this.UpdateView(); }
        }
        #endregion
    }
}
