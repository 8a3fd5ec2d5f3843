/*
 * Fills the form's charts for one return period, picked by an index c into the parallel lists
 * Hyetographs, Hydrographs, Transits and ReturnPeriods. Rainfall depth per duration interval goes
 * on inflowChart, either as stepped area curves or as labelled columns. Flow against time for the
 * current hydrograph goes on FlowChart, and the outflow through a given structure goes on
 * outflowChart. ShowRoutedOutflow and ShowRainfallCurves store the selected items in the Current*
 * fields, which ShowHydrographCurve then reads, so one of them must run before that curve is
 * drawn. Each method catches any exception and shows a message box instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace MapEditor
{
    public partial class HydrographForm : Form
    {
        /// <summary>
        /// Returns without drawing when Transits and Hydrographs differ in length, because the same
        /// index c must address both lists.
        /// </summary>
        public void ShowRoutedOutflow(int c, belvito.vertedor s)
        {
            try
            {
                if (Transits.Count != Hydrographs.Count) return;
                CurrentHydrograph = Hydrographs[c];
                CurrentTransit = Transits[c];

                if (s == null)
                {
                    MessageBox.Show(TextResources.cfy("w\b\u0010\u001dI\b\u001b\u0012E\r\u0011\u001aM\\\u0015\u001e\f\\\u000e\u0015\u001a_[\u000e\u0013\b\fY\u0004\u001c"));
                    return;
                }
                // SetQ takes the transit's times and elevations, and s.hidrograma_s is read
                // afterwards for flow values, so this call has to come before the plotting below.
                s.SetQ(CurrentTransit.tiempos, CurrentTransit.elevaciones);

                outflowChart.Series.Clear();
                outflowChart.Titles[0].Text = s.nombre + TextResources.cfy("%Őɱ̿С") + ReturnPeriods[c];
                outflowChart.ChartAreas[0].AxisX.Title = TextResources.cfy("Ι\u001dï");
                outflowChart.Series.Add(TextResources.cfy("Ο") + s.nombre);
                outflowChart.Series[0].ChartType = SeriesChartType.Spline;
                outflowChart.Series[0].Color = Color.Blue;
                outflowChart.ChartAreas[0].AxisY.Title = TextResources.cfy("Ι\u001dİ") + UnitLabel + TextResources.cfy(",űȨ");
                // Adds one point per transit time, with the y value from GetGasto evaluated at
                // that same time.
                for (int i = 0; i < CurrentTransit.tiempos.Count; i++) outflowChart.Series[0].Points.AddXY(CurrentTransit.tiempos[i], s.hidrograma_s.GetGasto(CurrentTransit.tiempos[i]));
                inflowChart.ChartAreas[0].RecalculateAxesScale();
                outflowChart.ChartAreas[0].Position.Auto = true;

                // Of the three charts, only outflowChart is left visible.
                inflowChart.Visible = false;
                outflowChart.Visible = true;
                MainChart.Visible = false;
                double core = s.hidrograma_s.GastoPico;
                // When the peak is zero or negative, the axes keep whatever limits they already
                // had.
                if (core > 0)
                {
                    // The Y ceiling is the peak plus 2%, rounded at a scale of tens, then rounded
                    // up to whole units above 1 and to tens above 10. With a peak of 47.3 and
                    // DecimalPlaces 2: 48.246/10 rounds to 4.82, giving 48.2, then 49, then 50.
                    double corf = Math.Round(s.hidrograma_s.GastoPico * 1.02 / 10, DecimalPlaces) * 10;
                    if (corf > 1) corf = Math.Ceiling(corf / 1) * 1;
                    if (corf > 10) corf = Math.Ceiling(corf / 10) * 10;
                    // The fixed zero minima and explicit maxima are set only when the X axis is
                    // linear.
                    if (!outflowChart.ChartAreas[0].AxisX.IsLogarithmic)
                    {
                        outflowChart.ChartAreas[0].AxisX.Minimum = 0;
                        outflowChart.ChartAreas[0].AxisY.Minimum = 0;
                        // X runs from 0 to the hydrograph's simulated duration.
                        outflowChart.ChartAreas[0].AxisX.Maximum = Math.Round(CurrentHydrograph.DuracionSimula, DecimalPlaces);
                        outflowChart.ChartAreas[0].AxisY.Maximum = Math.Round(corf, DecimalPlaces);
                        // The secondary Y axis repeats the primary range and takes FlowChart's Y
                        // title, so both sides read the same scale.
                        outflowChart.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
                        outflowChart.ChartAreas[0].AxisY2.Minimum = 0;
                        outflowChart.ChartAreas[0].AxisY2.Maximum = Math.Round(corf, DecimalPlaces);
                        outflowChart.ChartAreas[0].AxisY2.Title = FlowChart.ChartAreas[0].AxisY.Title;
                    }
                }
            }
            catch { MessageBox.Show(TextResources.cfy("w\b\u0010\u001dI\b\u001b\u0012E\r\u0011\u001aM\\\u0015\u001e\f\\\u000e\u0015\u001a_[\u000e\u0013\b\fY\u0004\u001c")); }
        }

        /// <summary>
        /// Draws the hyetograph for index c as stepped areas. For non-bimodal hydrographs, a second
        /// series shows total depth minus effective depth for each interval.
        /// </summary>
        public void ShowRainfallCurves(int c)
        {
            try
            {
                inflowChart.Series.Clear();

                CurrentHyetograph = Hyetographs[c];
                CurrentHydrograph = Hydrographs[c];

                int tmm = CurrentHyetograph.duraciones.Count;
                inflowChart.Titles[0].Text = TextResources.cfy("×Ï\u001f") + ReturnPeriods[c];
                inflowChart.ChartAreas[0].AxisX.Title = TextResources.cfy("Ι\u001dį");
                inflowChart.Series.Add(TextResources.cfy("Ι\u001dį"));
                inflowChart.Series[0].ChartType = SeriesChartType.Area;
                inflowChart.ChartAreas[0].AxisY.Title = TextResources.cfy("Ι\u001d");
                inflowChart.ChartAreas[0].AxisY2.Title = TextResources.cfy("Ι\u001d");
                // Bimodal hydrographs get a single series, and the loop tests the same condition,
                // so Series[1] is only used when it exists.
                if (CurrentHydrograph.tipo != belvito.HidrogramaUnitario.TipoHid.Bimodal)
                {
                    inflowChart.Series.Add(TextResources.cfy("Ι\u001dİ"));
                    inflowChart.Series[1].ChartType = SeriesChartType.Area;
                    inflowChart.Series[1].Color = Color.RoyalBlue;
                }
                int n = 0;
                double b, a1 = 0;
                // An empty duration list throws here, which ends in the catch message.
                b = CurrentHyetograph.duraciones[0];
                string z = TextResources.cfy("čúýȮ");
                double a = 0;
                // Each interval adds two points with the same depth, one at the previous end a1
                // and one at its own end a, which gives flat steps. For durations [1,2] and depths
                // [5,3] the points are (0,5), (1,5), (1,3), (2,3). LaminasEfectivas must be at
                // least as long as duraciones.
                while (n < tmm)
                {
                    a = CurrentHyetograph.duraciones[n];
                    inflowChart.Series[0].Points.AddXY(a1, Math.Round(CurrentHyetograph.laminas[n], 2));
                    inflowChart.Series[0].Points.AddXY(a, Math.Round(CurrentHyetograph.laminas[n], 2));
                    if (CurrentHydrograph.tipo != belvito.HidrogramaUnitario.TipoHid.Bimodal)
                    {
                        inflowChart.Series[1].Points.AddXY(a1, Math.Round(CurrentHyetograph.laminas[n] - CurrentHydrograph.LaminasEfectivas[n], 2));
                        inflowChart.Series[1].Points.AddXY(a, Math.Round(CurrentHyetograph.laminas[n] - CurrentHydrograph.LaminasEfectivas[n], 2));
                    }
                    a1 = a;
                    n += 1;
                }
                inflowChart.ChartAreas[0].RecalculateAxesScale();
                inflowChart.Series[0].Color = Color.Firebrick;
            }
            catch { MessageBox.Show(TextResources.cfy("@Ŷɱͭѳ")); }
        }

        /// <summary>
        /// Draws the hyetograph for index c as columns, each labelled with its interval.
        /// inflowChart must have at least three titles.
        /// </summary>
        public void ShowRainfallBars(int c)
        {
            try
            {
                CurrentHyetograph = Hyetographs[c];
                inflowChart.Series.Clear();

                int tmm = CurrentHyetograph.duraciones.Count;
                inflowChart.Titles[0].Text = TextResources.cfy("×Ï\u001f") + ReturnPeriods[c];
                inflowChart.Titles[1].Text = TextResources.cfy("");
                inflowChart.Series.Add(TextResources.cfy("Ó\u001aı1"));
                inflowChart.Series[0].ChartType = SeriesChartType.Column;
                inflowChart.Titles[2].Text = TextResources.cfy("");
                int n = 0;
                string z = TextResources.cfy("ď");
                double a = 0;
                while (n < tmm)
                {
                    // The label joins the previous end a, which starts at 0, and this interval's
                    // end, both rounded to two decimals. For durations 0.5 and 1 this gives 0 to
                    // 0.5 and then 0.5 to 1.
                    z = Math.Round(a, 2) + TextResources.cfy(",") + Math.Round(CurrentHyetograph.duraciones[n], 2);
                    // Unlike the area curves, depths are plotted here without rounding.
                    inflowChart.Series[0].Points.AddXY(z, CurrentHyetograph.laminas[n]);
                    a = CurrentHyetograph.duraciones[n];
                    n += 1;
                }
                inflowChart.ChartAreas[0].RecalculateAxesScale();
            }
            catch { MessageBox.Show(TextResources.cfy("@Ŷɱͭѳ")); }
        }

        /// <summary>
        /// Plots CurrentHydrograph's Gasto against tiempo as a spline, using whatever hydrograph an
        /// earlier Show call selected. A null current hydrograph, or a Gasto list shorter than
        /// tiempo, ends in the catch message.
        /// </summary>
        public void ShowHydrographCurve()
        {
            try
            {
                FlowChart.Series.Clear();

                FlowChart.Visible = true;
                int tmm = CurrentHydrograph.tiempo.Count;
                FlowChart.Titles[0].Text = TextResources.cfy("Ι\u001f");
                FlowChart.ChartAreas[0].AxisX.Title = TextResources.cfy("Ι\u001dï");
                FlowChart.Series.Add(TextResources.cfy("Ι\u001dİ"));
                FlowChart.Series[0].ChartType = SeriesChartType.Spline;
                FlowChart.ChartAreas[0].AxisY.Title = TextResources.cfy("ķúȎ");
                int n = 0;
                while (n < tmm)
                {
                    FlowChart.Series[0].Points.AddXY(CurrentHydrograph.tiempo[n], CurrentHydrograph.Gasto[n]);
                    n += 1;
                }
                FlowChart.ChartAreas[0].RecalculateAxesScale();
            }
            catch { MessageBox.Show(TextResources.cfy("@Ŷɱͭѳ")); }
        }
    }
}
