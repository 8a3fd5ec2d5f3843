/*
 * Rebuilds the chart from the current data series and its fitted distributions, then fixes the
 * axis ranges. The single method picks one of four layouts from autoRefresh and individualView.
 * autoRefresh chooses between every flagged distribution and only the grid-selected one, and
 * individualView chooses between the Trs values and 1 minus ProbReal on the X axis. Each layout
 * adds its series, collects the minimum and maximum of each plotted distribution's Calculado
 * values, and then one shared block sets the Y range: by order of magnitude when isLoaded turns on
 * logarithmic axes, and by the spread of the values otherwise.
 */
namespace App.Distributions {
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms.DataVisualization.Charting;
    
    
    public partial class MainForm : Form {
        
        /// <summary>
        /// Reads distributionService, Flags, Precision, autoRefresh, individualView, isLoaded and
        /// distributionGrid, and writes only chart state and, when nothing is selected, the grid
        /// selection. In every layout the observed values are a red point series, each flagged
        /// distribution is a spline, and a distribution point is added only where its Calculado
        /// value is positive.
        /// </summary>
        private void fx() {
            // The position in SerieT.Datos. Each layout increments it once per data value, so
            // every Trs, ProbReal and Calculado array it reads must be at least as long as Datos.
            int index = 0;
            // These lists gather candidate Y bounds from the distributions' Calculado arrays. The
            // observed Datos values are never added, so the Y range follows the fitted curves
            // only.
            List<double> MinYvalue = new List<double>();
            List<double> Maxyvalue = new List<double>();
            
            // Any exception, such as an index past an array's end or Min on an empty list, ends
            // the redraw and leaves the chart as far as it was built.
            try {
                // With no data values nothing is redrawn and no axis is touched.
                if (distributionService.SerieT.Datos.Count > 0) {
                    if (autoRefresh) {
                        // This layout shows all flagged distributions against the first
                        // distribution's Trs values.
                        if (!individualView) {
                            chart.Series.Clear();
                            chart.ChartAreas[0].AxisX.Title = StringDecoder.Decode("");
                            chart.ChartAreas[0].AxisY.Title = StringDecoder.Decode("Sťɯͭѳ");
                            chart.Legends[0].IsTextAutoFit = true;
                            chart.Legends[0].LegendItemOrder = LegendItemOrder.Auto;
                            // Adds one spline per flagged distribution, in FDistribuciones order.
                            // Flags is indexed by the integer value of Tipo, so it needs an entry
                            // for every type that can occur.
                            foreach (Brisato.Distribucion calculadora in distributionService.FDistribuciones) {
                                if (Flags[(int)calculadora.Tipo]) {
                                    chart.Series.Add(Brisato.AplicaDistribucionF.GetNameDi(calculadora.Tipo).ToString());
                                    chart.Series[chart.Series.Count - 1].ChartType = SeriesChartType.Spline;
                                }
                            }
                            // The point series is added last, so its index is Count - 1 and the
                            // splines keep the indices 0 to k - 1, which PosicionDi relies on
                            // below.
                            chart.Series.Add(StringDecoder.Decode(""));
                            chart.Series[chart.Series.Count - 1].ChartType = SeriesChartType.Point;
                            chart.Series[chart.Series.Count - 1].Color = System.Drawing.Color.Red;
                            foreach (double serie in distributionService.SerieT.Datos) {
                                // Every series takes its X from FDistribuciones[0].Trs, rounded to
                                // Precision digits, so all curves share the first distribution's X
                                // values and FDistribuciones must not be empty.
                                chart.Series[chart.Series.Count - 1].Points.AddXY(Math.Round(distributionService.FDistribuciones[0].Trs[index], Precision), serie);
                                int PosicionDi;
                                PosicionDi = 0;
                                // PosicionDi advances only for flagged distributions, in the same
                                // order the splines were created, so it always names the matching
                                // series. The flags and the list must not change between the two
                                // loops.
                                foreach (Brisato.Distribucion di in distributionService.FDistribuciones) {
                                    // Bounds are added for every distribution, flagged or not, and
                                    // again on each data value. The repeats do not change the
                                    // final Min or Max.
                                    MinYvalue.Add(di.Calculado.Min());
                                    Maxyvalue.Add(di.Calculado.Max());
                                    if (Flags[(int)di.Tipo]) {
                                        // Zero or negative fitted values are skipped, which also
                                        // keeps them off the Y axis when it is logarithmic.
                                        if (di.Calculado[index] > 0) {
                                            chart.Series[PosicionDi].Points.AddXY(Math.Round(distributionService.FDistribuciones[0].Trs[index], Precision), Math.Round(di.Calculado[index], Precision));
                                        }
                                        PosicionDi++;
                                    }
                                }
                                index++;
                            }
                            // Example: Trs running from 1.7 to 48.3 gives an X range of
                            // Truncate(1.7) = 1 to Round(49.3) = 49.
                            chart.ChartAreas[0].AxisX.Minimum = Math.Truncate(distributionService.FDistribuciones[0].Trs.Min());
                            chart.ChartAreas[0].AxisX.IsLogarithmic = false;
                            chart.ChartAreas[0].AxisX.Maximum = Math.Round((distributionService.FDistribuciones[0].Trs.Max() + 1));
                            chart.ChartAreas[0].RecalculateAxesScale();
                            // The logarithmic flags are applied after the scale has been
                            // recomputed on linear axes. When isLoaded is set, the later block
                            // replaces these X bounds.
                            if (isLoaded) {
                                chart.ChartAreas[0].AxisX.IsLogarithmic = true;
                                chart.ChartAreas[0].AxisY.IsLogarithmic = true;
                            }
                            else {
                                chart.ChartAreas[0].AxisX.IsLogarithmic = false;
                                chart.ChartAreas[0].AxisY.IsLogarithmic = false;
                            }
                        }
                        else {
                            // Only this layout clears the chart's automatic values before
                            // rebuilding.
                            chart.ResetAutoValues();
                            chart.Series.Clear();
                            chart.ChartAreas[0].AxisX.Title = StringDecoder.Decode("");
                            chart.ChartAreas[0].AxisY.Title = StringDecoder.Decode("Sťɯͭѳ");
                            chart.Legends[0].IsTextAutoFit = true;
                            chart.Legends[0].LegendItemOrder = LegendItemOrder.Auto;
                            foreach (Brisato.Distribucion calculadora in distributionService.FDistribuciones) {
                                if (Flags[(int)calculadora.Tipo]) {
                                    chart.Series.Add(Brisato.AplicaDistribucionF.GetNameDi(calculadora.Tipo).ToString());
                                    chart.Series[chart.Series.Count - 1].ChartType = SeriesChartType.Spline;
                                }
                            }
                            chart.Series.Add(StringDecoder.Decode(""));
                            chart.Series[chart.Series.Count - 1].ChartType = SeriesChartType.Point;
                            chart.Series[chart.Series.Count - 1].Color = System.Drawing.Color.Red;
                            foreach (double serie in distributionService.SerieT.Datos) {
                                // X is 1 minus the first distribution's ProbReal rounded to
                                // Precision, so the subtraction happens after rounding. For
                                // example, 0.8765 at Precision 2 becomes 1 - 0.88 = 0.12.
                                chart.Series[chart.Series.Count - 1].Points.AddXY((1 - Math.Round(distributionService.FDistribuciones[0].ProbReal[index], Precision)), serie);
                                int PosicionDi;
                                PosicionDi = 0;
                                foreach (Brisato.Distribucion di in distributionService.FDistribuciones) {
                                    MinYvalue.Add(di.Calculado.Min());
                                    Maxyvalue.Add(di.Calculado.Max());
                                    if (Flags[(int)di.Tipo]) {
                                        if (di.Calculado[index] > 0) {
                                            chart.Series[PosicionDi].Points.AddXY((1 - Math.Round(distributionService.FDistribuciones[0].ProbReal[index], Precision)), Math.Round(di.Calculado[index], Precision));
                                        }
                                        PosicionDi++;
                                    }
                                }
                                index++;
                            }
                            // The X axis is fixed at 0 to 1 because its values are probabilities.
                            chart.ChartAreas[0].AxisX.Minimum = 0;
                            chart.ChartAreas[0].AxisX.IsLogarithmic = false;
                            chart.ChartAreas[0].AxisX.Maximum = 1;
                            chart.ChartAreas[0].RecalculateAxesScale();
                            // Only the Y axis becomes logarithmic here, and the probability axis
                            // stays linear.
                            if (isLoaded) {
                                chart.ChartAreas[0].AxisY.IsLogarithmic = true;
                            }
                            else {
                                chart.ChartAreas[0].AxisY.IsLogarithmic = false;
                            }
                        }
                    }
                    else {
                        if (!individualView) {
                            // Falls back to the first row when nothing is selected. A grid with no
                            // rows throws here, and the catch handles it.
                            if (distributionGrid.SelectedRows.Count == 0) {
                                distributionGrid.Rows[0].Selected = true;
                            }
                            // The selected row's index is used directly as an FDistribuciones
                            // index, so the grid rows must keep the list's order.
                            Brisato.Distribucion Di = distributionService.FDistribuciones[distributionGrid.SelectedRows[0].Index];
                            chart.Series.Clear();
                            // In the single-distribution layouts the point series is index 0 and
                            // the optional spline is index 1, the reverse of the
                            // multi-distribution layout.
                            chart.Series.Add(StringDecoder.Decode(""));
                            chart.ChartAreas[0].AxisX.Title = StringDecoder.Decode("");
                            chart.ChartAreas[0].AxisY.Title = StringDecoder.Decode("Sťɯͭѳ");
                            chart.Series[0].ChartType = SeriesChartType.Point;
                            chart.Series[0].Color = System.Drawing.Color.Red;
                            chart.Legends[0].IsTextAutoFit = true;
                            chart.Legends[0].LegendItemOrder = LegendItemOrder.Auto;
                            if (Flags[(int)Di.Tipo]) {
                                chart.Series.Add(Brisato.AplicaDistribucionF.GetNameDi(Di.Tipo).ToString());
                                chart.Series[chart.Series.Count - 1].ChartType = SeriesChartType.Spline;
                                // The spline gets a new random colour on every redraw.
                                chart.Series[chart.Series.Count - 1].Color = CreateRandomColor();
                            }
                            foreach (double serie in distributionService.SerieT.Datos) {
                                chart.Series[0].Points.AddXY(Math.Round(Di.Trs[index], Precision), serie);
                                int PosicionDj;
                                PosicionDj = 0;
                                // PosicionDj is always 0 at this point, so the spline is always
                                // series 1. The Flags check here matches the one that created that
                                // series.
                                if (distributionGrid.SelectedRows.Count > 0) {
                                    if (Flags[(int)Di.Tipo]) {
                                        if (Di.Calculado[index] > 0) {
                                            chart.Series[(PosicionDj + 1)].Points.AddXY(Math.Round(Di.Trs[index], Precision), Math.Round(Di.Calculado[index], Precision));
                                        }
                                        PosicionDj++;
                                    }
                                }
                                index++;
                            }
                            // Only the selected distribution contributes Y bounds, and it adds
                            // them even when its flag is off.
                            MinYvalue.Add(Di.Calculado.Min());
                            Maxyvalue.Add(Di.Calculado.Max());
                            // Legend wrapping and auto size are set only in the
                            // single-distribution layouts. The multi-distribution layouts leave
                            // whatever values were last set.
                            chart.Legends[0].TextWrapThreshold = 8;
                            chart.ChartAreas[0].AxisX.Minimum = Math.Truncate(Di.Trs.Min());
                            chart.ChartAreas[0].AxisX.IsLogarithmic = false;
                            chart.ChartAreas[0].AxisX.Maximum = Math.Round((Di.Trs.Max() + 1));
                            chart.ChartAreas[0].RecalculateAxesScale();
                            chart.Legends[0].MaximumAutoSize = 20;
                            chart.Legends[0].TextWrapThreshold = 8;
                            if (isLoaded) {
                                chart.ChartAreas[0].AxisX.IsLogarithmic = true;
                                chart.ChartAreas[0].AxisY.IsLogarithmic = true;
                            }
                            else {
                                chart.ChartAreas[0].AxisX.IsLogarithmic = false;
                                chart.ChartAreas[0].AxisY.IsLogarithmic = false;
                            }
                        }
                        else {
                            chart.Series.Clear();
                            chart.Series.Add(StringDecoder.Decode(""));
                            chart.ChartAreas[0].AxisX.Title = StringDecoder.Decode("");
                            chart.ChartAreas[0].AxisY.Title = StringDecoder.Decode("Sťɯͭѳ");
                            chart.Series[0].ChartType = SeriesChartType.Point;
                            chart.Series[0].Color = System.Drawing.Color.Red;
                            if (distributionGrid.SelectedRows.Count == 0) {
                                distributionGrid.Rows[0].Selected = true;
                            }
                            Brisato.Distribucion Di = distributionService.FDistribuciones[distributionGrid.SelectedRows[0].Index];
                            MinYvalue.Add(Di.Calculado.Min());
                            Maxyvalue.Add(Di.Calculado.Max());
                            if (Flags[(int)Di.Tipo]) {
                                // This series is named by Tipo's ToString rather than GetNameDi,
                                // unlike the other three layouts.
                                chart.Series.Add(Di.Tipo.ToString());
                                chart.Series[chart.Series.Count - 1].ChartType = SeriesChartType.Spline;
                                chart.Series[chart.Series.Count - 1].Color = CreateRandomColor();
                            }
                            foreach (double Serie in distributionService.SerieT.Datos) {
                                // X is 1 minus the selected distribution's own ProbReal, not that
                                // of the first distribution.
                                chart.Series[0].Points.AddXY((1 - Math.Round(Di.ProbReal[index], Precision)), Serie);
                                int PosicionDj;
                                PosicionDj = 0;
                                if (distributionGrid.SelectedRows.Count > 0) {
                                    if (Flags[(int)Di.Tipo]) {
                                        if (Di.Calculado[index] > 0) {
                                            chart.Series[(PosicionDj + 1)].Points.AddXY((1 - Math.Round(Di.ProbReal[index], Precision)), Math.Round(Di.Calculado[index], Precision));
                                        }
                                        PosicionDj++;
                                    }
                                }
                                index++;
                            }
                            chart.Legends[0].TextWrapThreshold = 8;
                            chart.ChartAreas[0].AxisX.Minimum = 0;
                            chart.ChartAreas[0].AxisX.IsLogarithmic = false;
                            chart.ChartAreas[0].AxisX.Maximum = 1;
                            chart.ChartAreas[0].RecalculateAxesScale();
                            // The legend's auto-size limit here is 17, against 20 in the Trs-based
                            // single view.
                            chart.Legends[0].MaximumAutoSize = 17;
                            chart.Legends[0].TextWrapThreshold = 8;
                            if (isLoaded) {
                                chart.ChartAreas[0].AxisY.IsLogarithmic = true;
                            }
                            else {
                                chart.ChartAreas[0].AxisY.IsLogarithmic = false;
                            }
                        }
                    }
                    // For logarithmic axes the Y bounds are rounded to a step picked by the size
                    // of the largest value, not by the range.
                    if (isLoaded) {
                        double Minimo;
                        double Maximo;
                        // Min and Max over the collected lists. They throw if no distribution
                        // added bounds, for example when FDistribuciones is empty.
                        Minimo = MinYvalue.Min();
                        Maximo = Maxyvalue.Max();
                        double Minvalue;
                        double MaxValue;
                        double RangoY;
                        Minvalue = Minimo;
                        MaxValue = Maximo;
                        RangoY = (Maximo - Minimo);
                        // Each branch uses Ceiling(x / s) * s - s for the lower bound, a multiple
                        // of s below the minimum. An exact multiple still drops a full step: 20
                        // with s = 5 gives 15. Example with s = 1: Minimo 2.4 and Maximo 8.6 give
                        // 2 and 9.
                        if (MaxValue <= 10) {
                            Minvalue = (Math.Ceiling((Minimo / 1)) * 1 - 1);
                            MaxValue = Math.Ceiling((Maximo / 1)) * 1;
                        }
                        else {
                            if (MaxValue <= 100) {
                                // Values up to 100 use a step of 100. Minimo 3.2 and Maximo 57.8
                                // give Ceiling(0.032) * 100 - 100 = 0 and Ceiling(0.578) * 100 =
                                // 100.
                                Minvalue = (Math.Ceiling((Minimo / 100)) * 100 - 100);
                                MaxValue = Math.Ceiling((Maximo / 100)) * 100;
                            }
                            else {
                                if (MaxValue <= 1000) {
                                    Minvalue = (Math.Ceiling((Minimo / 1000)) * 1000 - 1000);
                                    MaxValue = Math.Ceiling((Maximo / 1000)) * 1000;
                                }
                                else {
                                    if (MaxValue <= 10000) {
                                        Minvalue = (Math.Ceiling((Minimo / 10000)) * 10000 - 10000);
                                        MaxValue = Math.Ceiling((Maximo / 10000)) * 10000;
                                    }
                                    else {
                                        if (MaxValue <= 100000) {
                                            Minvalue = (Math.Ceiling((Minimo / 100000)) * 100000 - 100000);
                                            MaxValue = Math.Ceiling((Maximo / 100000)) * 100000;
                                        }
                                        else {
                                            // Above 1,000,000 no branch matches, and the raw
                                            // minimum and maximum are used unchanged.
                                            if (MaxValue <= 1000000) {
                                                Minvalue = (Math.Ceiling((Minimo / 1000000)) * 1000000 - 1000000);
                                                MaxValue = Math.Ceiling((Maximo / 1000000)) * 1000000;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Stepping down a full step can push the lower bound below zero when the
                        // data are all non-negative, so it is clamped back to 0.
                        if (Minimo >= 0) {
                            if (Minvalue < 0) {
                                Minvalue = 0;
                            }
                        }
                        // For a spread greater than 1 the bounds are cut to whole numbers and the
                        // Y labels are set to truncate. A narrower spread keeps its fractional
                        // bounds.
                        if (RangoY > 1) {
                            Minvalue = Math.Truncate(Minvalue);
                            MaxValue = Math.Truncate(MaxValue);
                            chart.ChartAreas[0].AxisY.LabelStyle.TruncatedLabels = true;
                        }
                        else {
                            chart.ChartAreas[0].AxisY.LabelStyle.TruncatedLabels = false;
                        }
                        // Setting the bounds explicitly overrides the automatic Y range computed
                        // earlier.
                        chart.ChartAreas[0].AxisY.Minimum = Minvalue;
                        chart.ChartAreas[0].AxisY.Maximum = MaxValue;
                        chart.ChartAreas[0].AxisY.MinorGrid.Enabled = false;
                        // In the Trs-based log layouts X starts at 1 and ends at the first power
                        // of ten at or above the number of data values. This replaces the
                        // Trs-based bounds set earlier. Example: 37 values give an X maximum of
                        // 100.
                        if (!individualView) {
                            chart.ChartAreas[0].AxisX.Minimum = 1;
                            if (distributionService.SerieT.Datos.Count <= 10) {
                                chart.ChartAreas[0].AxisX.Maximum = 10;
                            }
                            else {
                                if (distributionService.SerieT.Datos.Count <= 100) {
                                    chart.ChartAreas[0].AxisX.Maximum = 100;
                                }
                                else {
                                    if (distributionService.SerieT.Datos.Count <= 1000) {
                                        chart.ChartAreas[0].AxisX.Maximum = 1000;
                                    }
                                    else {
                                        if (distributionService.SerieT.Datos.Count <= 10000) {
                                            chart.ChartAreas[0].AxisX.Maximum = 10000;
                                        }
                                        else {
                                            if (distributionService.SerieT.Datos.Count <= 100000) {
                                                chart.ChartAreas[0].AxisX.Maximum = 100000;
                                            }
                                            else {
                                                // With more than 1,000,000 values the earlier X
                                                // maximum stays.
                                                if (distributionService.SerieT.Datos.Count <= 1000000) {
                                                    chart.ChartAreas[0].AxisX.Maximum = 1000000;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // For linear axes the step is chosen from the spread of the values,
                        // RangoY, and the same floor-minus-one-step formula is used.
                        double Minimo;
                        double Maximo;
                        Minimo = MinYvalue.Min();
                        Maximo = Maxyvalue.Max();
                        double Minvalue;
                        double MaxValue;
                        double RangoY;
                        Minvalue = Minimo;
                        MaxValue = Maximo;
                        RangoY = (Maximo - Minimo);
                        // Example: a spread of 6.2 from 2.4 to 8.6 uses step 1 and gives bounds of
                        // 2 and 9.
                        if (RangoY <= 10) {
                            Minvalue = (Math.Ceiling((Minimo / 1)) * 1 - 1);
                            MaxValue = Math.Ceiling((Maximo / 1)) * 1;
                        }
                        else {
                            if (RangoY <= 25) {
                                Minvalue = (Math.Ceiling((Minimo / 5)) * 5 - 5);
                                MaxValue = Math.Ceiling((Maximo / 5)) * 5;
                            }
                            else {
                                if (RangoY <= 100) {
                                    Minvalue = (Math.Ceiling((Minimo / 10)) * 10 - 10);
                                    MaxValue = Math.Ceiling((Maximo / 10)) * 10;
                                }
                                else {
                                    if (RangoY <= 150) {
                                        Minvalue = (Math.Ceiling((Minimo / 25)) * 25 - 25);
                                        MaxValue = Math.Ceiling((Maximo / 25)) * 25;
                                    }
                                    else {
                                        // Example: Minimo 12.3 and Maximo 187.9 have a spread of
                                        // 175.6, so the step is 50. The lower bound is
                                        // Ceiling(0.246) * 50 - 50 = 0 and the upper bound is
                                        // Ceiling(3.758) * 50 = 200.
                                        if (RangoY <= 250) {
                                            Minvalue = (Math.Ceiling((Minimo / 50)) * 50 - 50);
                                            MaxValue = Math.Ceiling((Maximo / 50)) * 50;
                                        }
                                        else {
                                            if (RangoY <= 500) {
                                                Minvalue = (Math.Ceiling((Minimo / 100)) * 100 - 100);
                                                MaxValue = Math.Ceiling((Maximo / 100)) * 100;
                                            }
                                            else {
                                                if (RangoY <= 1000) {
                                                    Minvalue = (Math.Ceiling((Minimo / 200)) * 200 - 200);
                                                    MaxValue = Math.Ceiling((Maximo / 200)) * 200;
                                                }
                                                else {
                                                    // Spreads above 10,000 match no branch and keep the
                                                    // raw minimum and maximum.
                                                    if (RangoY <= 10000) {
                                                        Minvalue = (Math.Ceiling((Minimo / 1000)) * 1000 - 1000);
                                                        MaxValue = Math.Ceiling((Maximo / 1000)) * 1000;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The same clamp as the logarithmic path keeps a non-negative data set
                        // from getting a negative lower bound.
                        if (Minimo >= 0) {
                            if (Minvalue < 0) {
                                Minvalue = 0;
                            }
                        }
                        if (RangoY > 1) {
                            Minvalue = Math.Truncate(Minvalue);
                            MaxValue = Math.Truncate(MaxValue);
                            chart.ChartAreas[0].AxisY.LabelStyle.TruncatedLabels = true;
                        }
                        else {
                            chart.ChartAreas[0].AxisY.LabelStyle.TruncatedLabels = false;
                        }
                        // In the linear path the X bounds set by each layout are left in place,
                        // and only Y is fixed here.
                        chart.ChartAreas[0].AxisY.Minimum = Minvalue;
                        chart.ChartAreas[0].AxisY.Maximum = MaxValue;
                    }
                }
            }
            catch {
                // The exception is discarded and a single message from StringDecoder.Decode is
                // shown instead, so the cause is not reported.
                System.Windows.Forms.MessageBox.Show(StringDecoder.Decode(""));
            }
        }
    }
}
