/*
 * Plots the hydrograph at the given index on three charts and scales their axes to fit.
 * Hydrographs, Transits and ReturnPeriods are read with the same index, so they are treated as
 * parallel lists. FlowChart gets the hydrograph's flows against time and, when a transit exists,
 * the transit's flows as a second series. outflowChart gets the transit's elevaciones on the
 * primary Y axis and volumenes divided by 1000 on the secondary one. All three charts then share
 * one X range, tick interval, label formats and fonts; any exception ends in a message box and an
 * Abort dialog result.
 */
namespace MapEditor
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using belvito;

    public partial class HydrographForm : Form
    {
        public void ShowHydrograph(int index) {
            try {
                // The code below reaches series by position (Series[0], Series[1]) right after
                // adding them, so it relies on each chart having no series left when ResetCharts
                // returns.
                ResetCharts();

                CurrentHydrograph = this.Hydrographs[index];
                ShowRainfallCurves(index);

                // Both fonts use a localized family name at 7 points; they are applied to axis
                // titles and labels near the end of the method.
                Font titleFont = new Font(Localizer.GetText(""), (float)7f, FontStyle.Regular);
                Font labelFont = new Font(Localizer.GetText(""), (float)7f, FontStyle.Regular);
                // CurrentTransit is assigned only when Transits has entries, and every transit
                // branch below tests CurrentTransit for null rather than Transits.
                if ((this.Transits != null) && (this.Transits.Count > 0)) {
                    this.CurrentTransit = this.Transits[index];
                    // Wrapping the transit's tiempos and gastos_transitados in a hidrograma gives
                    // the later code tiempo, Gasto and GastoPico for the transited curve.
                    this.TransitHydrograph = new hidrograma(this.CurrentTransit.tiempos, this.CurrentTransit.gastos_transitados);
                }
                this.FlowChart.ChartAreas[0].AxisX.IsLogarithmic = false;
                this.FlowChart.ChartAreas[0].AxisY.IsLogarithmic = false;
                this.outflowChart.ChartAreas[0].AxisY.Title = Localizer.GetText("");
                this.outflowChart.ChartAreas[0].AxisX.Title = Localizer.GetText("");
                // The unit label is placed between localized pieces of the secondary Y title.
                this.outflowChart.ChartAreas[0].AxisY2.Title = Localizer.GetText("") + this.UnitLabel + Localizer.GetText("(");
                this.FlowChart.Titles[0].Text = Localizer.GetText("") + this.ReturnPeriods[index].ToString();
                this.outflowChart.Titles[0].Text = Localizer.GetText("") + this.ReturnPeriods[index].ToString();
                this.FlowChart.ChartAreas[0].AxisX.Title = Localizer.GetText("");
                this.outflowChart.Series.Add(Localizer.GetText(""));
                this.outflowChart.Series.Add(Localizer.GetText(""));
                this.FlowChart.Series.Add(Localizer.GetText(""));
                this.outflowChart.Series[0].ChartType = SeriesChartType.Spline;
                this.outflowChart.Series[0].Color = Color.Blue;
                this.outflowChart.Series[0].MarkerSize = 1;
                this.outflowChart.Series[0].BorderWidth = 1;
                
                this.outflowChart.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
                this.FlowChart.ChartAreas[0].AxisY2.Enabled = AxisEnabled.Auto;
                this.inflowChart.ChartAreas[0].AxisY2.Enabled = AxisEnabled.Auto;
                this.outflowChart.Series[1].ChartType = SeriesChartType.Spline;
                this.outflowChart.Series[1].Color = Color.OrangeRed;
                this.outflowChart.Series[1].MarkerSize = 1;
                this.outflowChart.Series[1].BorderWidth = 1;
                this.FlowChart.Series[0].Color = Color.Blue;
                this.FlowChart.Series[0].MarkerSize = 1;
                this.FlowChart.Series[0].BorderWidth = 1;
                this.FlowChart.ChartAreas[0].AxisY.Title = Localizer.GetText("") + this.UnitLabel + Localizer.GetText(",űȨ");
                this.outflowChart.ChartAreas[0].BorderColor = Color.Gray;
                this.outflowChart.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
                // Hydrographs of type NumMuestral are drawn as straight segments between points;
                // every other type gets a smoothed spline.
                if (CurrentHydrograph.tipo == HidrogramaUnitario.TipoHid.NumMuestral)
                    this.FlowChart.Series[0].ChartType = SeriesChartType.Line;
                else
                    this.FlowChart.Series[0].ChartType = SeriesChartType.Spline;

                this.outflowChart.ChartAreas[0].BorderWidth = 1;
                // The transit series is added only when there is a transit, so FlowChart.Series[1]
                // exists only in that case.
                if (this.CurrentTransit != null)
                {
                    this.FlowChart.Series.Add(Localizer.GetText(""));
                    this.FlowChart.Series[1].ChartType = SeriesChartType.Spline;
                    this.FlowChart.Series[1].Color = Color.Red;
                    this.FlowChart.Series[1].MarkerSize = 1;
                    this.FlowChart.Series[1].BorderWidth = 1;
                }
                int i = 1;
                double time = 0.0;
                // The counter runs from 1 to Count and reads index i - 1, so every sample is
                // visited once. Each flow comes from GetGasto at that time, not from the Gasto
                // list, and is rounded to DecimalPlaces while time is rounded to 2 places.
                while (i <= this.CurrentHydrograph.tiempo.Count)
                {
                    time = this.CurrentHydrograph.tiempo[i - 1];
                    this.FlowChart.Series[0].Points.AddXY(Math.Round(time, 2), Math.Round(this.CurrentHydrograph.GetGasto(time), this.DecimalPlaces));
                    i++;
                }
                i = 1;
                if (this.CurrentTransit != null)
                {
                    // One pass fills all three transit series at the same times, so elevaciones
                    // and volumenes are expected to have at least as many entries as
                    // TransitHydrograph.tiempo.
                    while (i <= this.TransitHydrograph.tiempo.Count)
                    {
                        this.FlowChart.Series[1].Points.AddXY(Math.Round(this.TransitHydrograph.tiempo[i - 1], 2), Math.Round(this.TransitHydrograph.Gasto[i - 1], this.DecimalPlaces));
                        this.outflowChart.Series[0].Points.AddXY(Math.Round(this.TransitHydrograph.tiempo[i - 1], 2), Math.Round(this.CurrentTransit.elevaciones[i - 1], this.DecimalPlaces));
                        // Volumes are divided by 1000 here, matching the AxisY2 bounds set from
                        // volumenes / 1000 further down.
                        this.outflowChart.Series[1].Points.AddXY(Math.Round(this.TransitHydrograph.tiempo[i - 1], 2), Math.Round(this.CurrentTransit.volumenes[i - 1] / 1000.0, this.DecimalPlaces));
                        i++;
                    }
                }

                // The Y maximum is the peak flow plus 5 percent, rounded at the tens scale.
                // Example with DecimalPlaces 2 and peak 123.4: 123.4 * 1.05 = 129.57, / 10 =
                // 12.957, rounded 12.96, * 10 = 129.6, and the ceiling below makes it 130. Max
                // throws on an empty Gasto list, which ends in the catch.
                double axisMax = Math.Round((double)((this.CurrentHydrograph.Gasto.Max() * 1.05) / 10.0), this.DecimalPlaces) * 10.0;
                if (this.CurrentTransit != null)
                {
                    // When the transited peak is higher than the inflow peak, it sets the Y range
                    // instead, so both curves fit.
                    if (this.TransitHydrograph.GastoPico > this.CurrentHydrograph.Gasto.Max())
                        axisMax = Math.Round((double)((this.TransitHydrograph.GastoPico * 1.05) / 10.0), this.DecimalPlaces) * 10.0;
                }
                if (axisMax > 1.0)
                    axisMax = Math.Ceiling(axisMax / 1.0) * 1.0;
                else if (axisMax > 10.0)
                    axisMax = Math.Ceiling(axisMax / 10.0) * 10.0;

                this.FlowChart.ChartAreas[0].AxisX.Minimum = 0.0;
                this.FlowChart.ChartAreas[0].AxisY.Minimum = 0.0;
                if (this.CurrentHydrograph.DuracionSimula > 0.5)
                    this.FlowChart.ChartAreas[0].AxisX.Maximum = Math.Round(this.CurrentHydrograph.DuracionSimula,this.DecimalPlaces);
                else
                    this.FlowChart.ChartAreas[0].AxisX.Maximum = 1.0;
                // A maximum of 0.1 or less, as with all-zero flows, falls back to 1.0 so the axis
                // keeps a visible height.
                if (axisMax > 0.1)
                    this.FlowChart.ChartAreas[0].AxisY.Maximum = Math.Round(axisMax, this.DecimalPlaces);
                else
                    this.FlowChart.ChartAreas[0].AxisY.Maximum = 1.0;
                this.FlowChart.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
                this.FlowChart.ChartAreas[0].AxisY2.Minimum = 0.0;
                // The secondary Y axis copies the primary bounds and title, so both sides of
                // FlowChart show the same flow scale.
                if (axisMax > 0.1)
                    this.FlowChart.ChartAreas[0].AxisY2.Maximum = Math.Round(axisMax, this.DecimalPlaces);
                else
                    this.FlowChart.ChartAreas[0].AxisY2.Maximum = 1.0;
                this.FlowChart.ChartAreas[0].AxisY2.Title = this.FlowChart.ChartAreas[0].AxisY.Title;

                this.inflowChart.ChartAreas[0].AxisX.Minimum = 0.0;
                this.inflowChart.ChartAreas[0].AxisY.Minimum = 0.0;
                this.inflowChart.ChartAreas[0].AxisX.Maximum = Math.Round(this.CurrentHydrograph.DuracionSimula, this.DecimalPlaces);

                double volumeMax = 0.0;
                if (this.CurrentTransit != null)
                {
                    // axisMax is reused for the elevation axis: the highest elevation plus 5
                    // percent of the elevation span. Example: min 100, max 110 gives 110 + 10 *
                    // 0.05 = 110.5.
                    axisMax = Math.Round(((this.CurrentTransit.elevaciones.Max() + ((this.CurrentTransit.elevaciones.Max() - this.CurrentTransit.elevaciones.Min()) * 0.05))), this.DecimalPlaces);
                    
                    // Same 5 percent rounding as for flow. Example: peak volume 50000 gives 52500,
                    // which both ceilings keep at 52500, and the secondary axis maximum becomes
                    // 52.5 after the division by 1000.
                    volumeMax = Math.Round((double)((this.CurrentTransit.volumenes.Max() * 1.05) / 10.0), this.DecimalPlaces) * 10.0;
                    if (volumeMax > 1.0)
                        volumeMax = Math.Ceiling(volumeMax/1.0) * 1.0;
                    if (volumeMax>10.0)
                        volumeMax = Math.Ceiling(volumeMax / 10.0) * 10.0;

                    if (this.CurrentTransit != null)
                    {
                        // Putting the volume series on the secondary axis lets volumes and
                        // elevations use separate scales in one chart area.
                        this.outflowChart.Series[1].YAxisType = AxisType.Secondary;
                        this.outflowChart.ChartAreas[0].AxisX.Minimum = 0.0;
                        // The elevation axis starts at the lowest elevation, not at zero, so small
                        // changes in level stay visible.
                        this.outflowChart.ChartAreas[0].AxisY.Minimum = Math.Round(this.CurrentTransit.elevaciones.Min(), this.DecimalPlaces);
                        this.outflowChart.ChartAreas[0].AxisX.Maximum = this.CurrentHydrograph.DuracionSimula;
                        this.outflowChart.ChartAreas[0].AxisY.Maximum = Math.Round(axisMax, this.DecimalPlaces);
                        this.outflowChart.ChartAreas[0].AxisY2.Minimum = Math.Round(this.CurrentTransit.volumenes.Min() / 1000.0, this.DecimalPlaces);
                        this.outflowChart.ChartAreas[0].AxisY2.Maximum = Math.Round(volumeMax / 1000.0, this.DecimalPlaces);
                        this.outflowChart.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
                    }
                }
                // The loop appends the same localized piece twice to the base string; the result
                // becomes the Y label format for every chart.
                string format = Localizer.GetText("2į");
                int digit = 0;
                while (digit < 2)
                {
                    format = format + Localizer.GetText("1");
                    digit++;
                }
                double interval = 1.0;
                double axisLength = this.CurrentHydrograph.DuracionSimula;
                // The tick interval grows in steps with DuracionSimula. Above 20000 it is a tenth
                // of the duration, giving about ten ticks.
                if (this.CurrentHydrograph.DuracionSimula < 4.0)
                    interval = 0.25;
                else if (this.CurrentHydrograph.DuracionSimula < 24.0)
                    interval = 1.0;
                else if (this.CurrentHydrograph.DuracionSimula < 48.0)
                    interval = 2.0;
                else if (this.CurrentHydrograph.DuracionSimula < 100.0)
                    interval = 5.0;
                else if (this.CurrentHydrograph.DuracionSimula < 200.0)
                    interval = 10.0;
                else if (this.CurrentHydrograph.DuracionSimula < 400.0)
                    interval = 20.0;
                else if (this.CurrentHydrograph.DuracionSimula < 1000.0)
                    interval = 100.0;
                else if (this.CurrentHydrograph.DuracionSimula < 2500.0)
                    interval = 150.0;
                else if (this.CurrentHydrograph.DuracionSimula < 7500.0)
                    interval = 500.0;
                else if (this.CurrentHydrograph.DuracionSimula < 10000.0)
                    interval = 750.0;
                else if (this.CurrentHydrograph.DuracionSimula < 20000.0)
                    interval = 1000.0;
                else
                    interval = this.CurrentHydrograph.DuracionSimula / 10.0;
                // The X length is rounded up to a whole number of intervals. Example: duration 31
                // with interval 2 gives 15 * 2 = 30, which is below 31, so it becomes 32; duration
                // 30 stays 30.
                axisLength = ((int)(axisLength / interval)) * interval;
                if (axisLength < this.CurrentHydrograph.DuracionSimula)
                    axisLength += interval;
                // All three charts get the same X maximum, interval and minimum, so their time
                // axes line up.
                this.outflowChart.ChartAreas[0].AxisX.Maximum = axisLength;
                this.inflowChart.ChartAreas[0].AxisX.Maximum = axisLength;
                this.FlowChart.ChartAreas[0].AxisX.Maximum = axisLength;
                this.outflowChart.ChartAreas[0].AxisX.Interval = interval;
                this.inflowChart.ChartAreas[0].AxisX.Interval = interval;
                this.FlowChart.ChartAreas[0].AxisX.Interval = interval;
                this.outflowChart.ChartAreas[0].AxisX.Minimum = 0.0;
                this.inflowChart.ChartAreas[0].AxisX.Minimum = 0.0;
                this.FlowChart.ChartAreas[0].AxisX.Minimum = 0.0;
                // Axes[0] is the X axis of each chart area.
                this.outflowChart.ChartAreas[0].Axes[0].IsStartedFromZero = true;
                this.inflowChart.ChartAreas[0].Axes[0].IsStartedFromZero = true;
                this.FlowChart.ChartAreas[0].Axes[0].IsStartedFromZero = true;
                this.outflowChart.ChartAreas[0].AxisX.LabelStyle.Format = Localizer.GetText("5Ĵȭ̲б");
                this.inflowChart.ChartAreas[0].AxisX.LabelStyle.Format = Localizer.GetText("5Ĵȭ̲б");
                this.FlowChart.ChartAreas[0].AxisX.LabelStyle.Format = Localizer.GetText("5Ĵȭ̲б");
                this.outflowChart.ChartAreas[0].AxisY.LabelStyle.Format = format;
                this.outflowChart.ChartAreas[0].AxisY2.LabelStyle.Format = format;
                this.FlowChart.ChartAreas[0].AxisY.LabelStyle.Format = format;
                this.FlowChart.ChartAreas[0].AxisY2.LabelStyle.Format = format;
                this.inflowChart.ChartAreas[0].AxisY.LabelStyle.Format = format;
                this.inflowChart.ChartAreas[0].AxisY2.LabelStyle.Format = format;
                this.FlowChart.ChartAreas[0].IsSameFontSizeForAllAxes = true;
                this.outflowChart.ChartAreas[0].IsSameFontSizeForAllAxes = true;
                this.FlowChart.ChartAreas[0].IsSameFontSizeForAllAxes = true;
                this.inflowChart.ChartAreas[0].Visible = true;
                this.FlowChart.ChartAreas[0].Position.Auto = true;
                this.outflowChart.ChartAreas[0].Position.Auto = true;
                this.inflowChart.ChartAreas[0].Position.Auto = true;
                this.outflowChart.ChartAreas[0].AxisX.TitleFont = titleFont;
                this.FlowChart.ChartAreas[0].AxisX.TitleFont = titleFont;
                this.inflowChart.ChartAreas[0].AxisX.TitleFont = titleFont;
                this.outflowChart.ChartAreas[0].AxisY.TitleFont = titleFont;
                this.FlowChart.ChartAreas[0].AxisY.TitleFont = titleFont;
                this.inflowChart.ChartAreas[0].AxisY.TitleFont = titleFont;
                this.outflowChart.ChartAreas[0].AxisX.LabelStyle.Font = labelFont;
                this.FlowChart.ChartAreas[0].AxisX.LabelStyle.Font = labelFont;
                this.inflowChart.ChartAreas[0].AxisX.LabelStyle.Font = labelFont;
                this.outflowChart.ChartAreas[0].AxisY.LabelStyle.Font = labelFont;
                this.FlowChart.ChartAreas[0].AxisY.LabelStyle.Font = labelFont;
                this.inflowChart.ChartAreas[0].AxisY.LabelStyle.Font = labelFont;
                this.outflowChart.ChartAreas[0].AxisY2.LabelStyle.Font = labelFont;
                this.FlowChart.ChartAreas[0].AxisY2.LabelStyle.Font = labelFont;
                this.inflowChart.ChartAreas[0].AxisY2.LabelStyle.Font = labelFont;

                // Without a transit, the secondary Y axes are hidden and FlowChart takes
                // inflowChart's area position. With a transit, FlowChart and inflowChart take
                // outflowChart's position, so the plot areas line up with the chart that carries
                // two Y axes.
                if (CurrentTransit == null)
                {
                    this.FlowChart.ChartAreas[0].AxisY2.Enabled = AxisEnabled.False;
                    this.inflowChart.ChartAreas[0].AxisY2.Enabled = AxisEnabled.False;
                    this.FlowChart.ChartAreas[0].Position = this.inflowChart.ChartAreas[0].Position;
                }
                else
                {
                    this.FlowChart.ChartAreas[0].Position = this.outflowChart.ChartAreas[0].Position;
                    this.inflowChart.ChartAreas[0].Position = this.outflowChart.ChartAreas[0].Position;
                    this.FlowChart.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
                    this.inflowChart.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
                }
            }
            catch {
                // Any exception in the method lands here, including a bad index or an empty list
                // passed to Max. The user sees a localized message, and DialogResult is set to
                // Abort.
                MessageBox.Show(Localizer.GetText(""));
                this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            }
        }
    }
}
