/*
 * Builds storm hyetographs from an intensity-duration relation, validates inputs, and runs a
 * hydrograph analysis for the form, along with resetting and exporting its charts.
 * GetIntensityValue supplies cumulative depths, and BuildHyetograph and ComputeAlternatingBlocks
 * turn them into per-interval increments. RunAnalysis resets charts and cached results, checks
 * reservoir data when that mode is on, then hands a SimulationJob and a progress sequence to two
 * background threads and returns at once. ClearResults nulls the shared result fields, so anything
 * that adds to those lists needs them reassigned first. The copy and export handlers pass chart
 * images through the system clipboard.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belvito;
using Brisato;
using Excel = Microsoft.Office.Interop.Excel;

namespace MapEditor
{
  public partial class HydrographForm : Form
  {
    #region Methods
    /// <summary>
    /// Samples cumulative depth at multiples of duration/steps strictly below duration, so duration
    /// 10 and steps 5 give times 2, 4, 6, 8. Each increment is the difference from the previous
    /// sample. The first increment is the first sample itself. Negative increments are dropped, so
    /// blocks can be shorter than times.
    /// </summary>
    System.Tuple<List<double>, List<double>> ComputeAlternatingBlocks(double duration, int steps, int returnPeriod, List<double> source)
    {
      List<double> cumulative = new List<double>();
      List<double> times = new List<double>();
      List<double> increments = new List<double>();
      List<double> blocks = new List<double>();
      double interval = duration / steps;
      double time = interval;
      int index = 0;
      for (; time < duration; )
      {
        times.Add(time);
        cumulative.Add(GetIntensityValue(time, returnPeriod));
        if (index > 0)
        {
          increments.Add(cumulative[index] - cumulative[index - 1]);
        }
        else
        {
          increments.Add(cumulative[index]);
        }
        time += interval;
        index++;
      }
      // Blocks are placed from smallest to largest, each at the middle of what is already placed.
      // Example: sorted 1, 2, 3, 4 gives [1], then [2,1], then [2,3,1], then [2,4,3,1].
      List<double> sorted = increments.Where(q => q >= 0).OrderBy(q => q).ToList();
      int removeIndex = 0;
      int insertIndex = 0;
      for (; sorted.Count > 0; )
      {
        blocks.Insert(insertIndex, sorted[0]);
        sorted.RemoveAt(removeIndex);
        // Recomputed after each insert so the next value goes at the current midpoint. Index 0
        // stays valid for the first insert into the empty list.
        insertIndex = blocks.Count / 2;
      }
      return new Tuple<List<double>, List<double>>(times, blocks);
    }

    private void OnDepthInputChanged(object sender, EventArgs e)
    {
      // The return period comes from the active record's list, picked by the combo's selected
      // index. That index must be within the list or the lookup throws.
      double returnPeriod = Startup.Records[Startup.RetryCount].ReturnPeriods[HuffQuartileComboBox.SelectedIndex];
      double duration = (double)StepNumeric.Value;
      double intensity = GetIntensityValue(duration, returnPeriod);
      // The result is rounded to the record's configured number of decimals before display.
      resultTextBox.Text = System.Math.Round(intensity, Startup.Records[Startup.RetryCount].Decimals).ToString();
    }

    public void ResetCharts()
    {
      // Clears every series, restores titles and auto-scaling, and turns off logarithmic axes and
      // secondary Y axes on all four charts. Any failure shows a message and marks the dialog
      // result as Abort.
      try
      {
        outflowChart.Series.Clear();
        FlowChart.Series.Clear();
        inflowChart.Series.Clear();
        MainChart.ChartAreas[0].AxisX.IsLogarithmic = false;
        MainChart.ChartAreas[0].AxisY.IsLogarithmic = false;
        MainChart.Series.Clear();
        outflowChart.Titles[0].Text = Localizer.Translate(HydrographForm.Messages.ChartTitle);
        FlowChart.Titles[0].Text = Localizer.Translate(HydrographForm.Messages.ChartTitle);
        inflowChart.Titles[0].Text = Localizer.Translate(HydrographForm.Messages.ChartTitle);
        MainChart.Titles[0].Text = Localizer.Translate(HydrographForm.Messages.MainChartTitle);
        outflowChart.ResetAutoValues();
        FlowChart.ResetAutoValues();
        inflowChart.ResetAutoValues();
        MainChart.ResetAutoValues();
        outflowChart.ChartAreas[0].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
        FlowChart.ChartAreas[0].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
        inflowChart.ChartAreas[0].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
        MainChart.ChartAreas[0].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
        outflowChart.ChartAreas[0].AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
        FlowChart.ChartAreas[0].AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
        inflowChart.ChartAreas[0].AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
        MainChart.ChartAreas[0].AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
      }
      catch
      {
        System.Windows.Forms.MessageBox.Show(Localizer.Translate("Los datos ingresados no pueden graficarse. Es posible que el histograma ingresado no contenga \r\nvalores, o bien que los valores sean del tipo cero. 200"));
        this.DialogResult = System.Windows.Forms.DialogResult.Abort;
      }
    }

    public void ClearResults()
    {
      // Only drops references and resets flags. Setting the Excel fields to null does not close or
      // quit any Excel instance. Because Hyetographs becomes null, it must be given a new list
      // before BuildHyetograph adds to it, otherwise Add throws and that method's catch shows its
      // message.
      NotesTextBox.Text = Localizer.Translate(HydrographForm.Messages.NotesPlaceholder);
      IsBusy = false;
      CurrentHyetograph = null;
      CurrentHydrograph = null;
      Hydrographs = null;
      Hyetographs = null;
      ExcelWorkbook = null;
      ExcelWorksheet = null;
      ExcelApp = null;
      HydrographSet = null;
      Transits = null;
      CurrentTransit = null;
      TransitHydrograph = null;
      ResultsTable = null;
      LoadStationsButton.Enabled = false;
    }

    private void RunAnalysis(object sender, EventArgs e)
    {
      // Without a selected series nothing is reset and no threads start.
      if (SeriesListBox.SelectedIndex < 0)
      {
        MessageBox.Show(Localizer.Translate(HydrographForm.Messages.NoSeriesSelected));
        return;
      }
      MainWindow = new ProgressController(this);
      try
      {
        HydrographForm.RunParameters parameters = new HydrographForm.RunParameters();
        parameters.Owner = this;
        ResetCharts(); //Gráficos iniciales.
        // Called before validation so a rejected run leaves no stale results. Each failed check
        // below calls it again before returning.
        ClearResults();
        resultsTree.Nodes[0].Nodes.Clear();
        parameters.FirstValue = (double)AreaNumeric.Value;
        parameters.SecondValue = (double)TimeStepNumeric.Value;
        parameters.ThirdValue = (double)DurationNumeric.Value;

        parameters.FourthValue = (double)ReturnPeriodNumeric.Value;
        parameters.TransitLimit = (double)AxisNumeric.Value;
        parameters.FifthValue = (double)ParameterNumeric.Value;
        parameters.Step = DefaultScale;

        // In this mode the run needs at least one spillway, a volume-elevation curve with volumes,
        // and a TransitLimit inside the curve's elevation range. For example, elevations 100 to
        // 120 accept 110 but reject 125 and 95.
        if (LogScaleCheckBox.Checked)
        {
          if (Spillways == null)
          {
            ClearResults();
            MessageBox.Show(Localizer.Translate(HydrographForm.Messages.MissingSpillways));
            return;
          }
          if (Spillways.Count == 0)
          {
            ClearResults();
            MessageBox.Show(Localizer.Translate(HydrographForm.Messages.MissingSpillways));
            return;
          }
          if (VolumeElevationCurve == null)
          {
            ClearResults();
            MessageBox.Show(Localizer.Translate(HydrographForm.Messages.MissingVolumeCurve));
            return;
          }
          if (VolumeElevationCurve.Volumenes.Count == 0)
          {
            ClearResults();
            MessageBox.Show(Localizer.Translate(HydrographForm.Messages.MissingVolumeCurve));
            return;
          }

          // If Elevaciones is empty, Max throws and the outer catch reports a general analysis
          // error instead.
          if (VolumeElevationCurve.Elevaciones.Max() < parameters.TransitLimit)
          {
            ClearResults();
            MessageBox.Show(Localizer.Translate(HydrographForm.Messages.ElevationAboveCurve));
            return;
          }

          if (VolumeElevationCurve.Elevaciones.Min() > parameters.TransitLimit)
          {
            ClearResults();
            MessageBox.Show(Localizer.Translate(HydrographForm.Messages.ElevationBelowCurve));
            return;
          }
        }
        parameters.RequiresDivision = ShowGridCheckBox.Checked;
        inflowChart.ChartAreas[0].Visible = false;
        Transits = new List<Transito>();
        CurrentTransit = null;
        HydrographSet = new List<hidrograma>();
        Hydrographs = new List<hidrograma>();
        // Invoke runs the node clearing synchronously here because RunAnalysis is already on the
        // UI thread.
        this.Invoke(new MethodInvoker(ClearRootNodes));
        HydrographForm.SimulationJob job = new HydrographForm.SimulationJob();
        job.Parameters = parameters;
        job.Scale = (double)MinDurationNumeric.Value;
        job.Count = (int)MaxDurationNumeric.Value;
        // Set before either thread starts, so the progress sequence and the simulation see the
        // flag from their first step.
        MainWindow.Stopped = true;
        EndTime = (double)ParameterNumeric.Value;
        MinimumRatio = DefaultScale;
        // Neither thread is joined. RunAnalysis returns right after starting them, and exceptions
        // inside the threads are not caught by this method's catch.
        System.Threading.Thread progressThread = new System.Threading.Thread(new System.Threading.ThreadStart(MainWindow.RunProgressSequence));
        progressThread.Start();
        System.Threading.Thread simulationThread = new System.Threading.Thread(new System.Threading.ThreadStart(job.RunSimulation));
        simulationThread.Start();
      }
      catch
      {
        ClearResults();
        this.Invoke(new MethodInvoker(ClearNodesAtStart));
        System.Windows.Forms.MessageBox.Show(Localizer.Translate(HydrographForm.Messages.AnalysisError));
      }
    }

    private void CopyInflowChart(object sender, EventArgs e)
    {
      try
      {
        // Clearing first means a failed draw leaves the clipboard empty rather than holding an
        // older image.
        Clipboard.Clear();
        Bitmap bitmap = new Bitmap(inflowChart.Width, inflowChart.Height);
        inflowChart.DrawToBitmap(bitmap, new Rectangle(0, 0, inflowChart.Width, inflowChart.Height));
        Clipboard.SetData(DataFormats.Bitmap, bitmap);
      }
      catch
      {
        MessageBox.Show(Localizer.Translate(HydrographForm.Messages.CopyChartError));
      }
    }

    private void OnHydrographTypeChanged(object sender, EventArgs e)
    {
      // A selected index of -1 changes neither the type nor the controls.
      if (ModeComboBox.SelectedIndex >= 0)
      {
        // The combo order must match the enum's order, because the index is cast directly.
        HydrographType = (HidrogramaUnitario.TipoHid)ModeComboBox.SelectedIndex;
      }
      if (ModeComboBox.SelectedIndex == 2)
      {
        TimeStepLabel.Text = Localizer.Translate(HydrographForm.Messages.TimeStepAltText);
        ReturnPeriodLabel.Text = Localizer.Translate(HydrographForm.Messages.ReturnPeriodAltLabel);
        // The order matters. Maximum set to 1 first pulls a large Value down to 1, and Value 0.5
        // is assigned only once the 0.01 to 1 range holds it. Assigning 0.5 while the minimum is
        // still 10 would throw.
        TimeStepNumeric.Maximum = 1;
        TimeStepNumeric.Minimum = 0.01M;
        TimeStepNumeric.Value = 0.5M;
        ReturnPeriodNumeric.Value = 1;
        ReturnPeriodNumeric.Minimum = 0.05M;
        MethodGroupBox.Enabled = false;
        MaxDurationNumeric.Visible = false;
        StatusMessageLabel.Visible = false;
        ShowGridCheckBox.Checked = false;
      }
      else if (ModeComboBox.SelectedIndex >= 0)
      {
        MaxDurationNumeric.Visible = true;
        StatusMessageLabel.Visible = true;
        TimeStepLabel.Text = Localizer.Translate(HydrographForm.Messages.TimeStepText);
        ReturnPeriodLabel.Text = Localizer.Translate(HydrographForm.Messages.ReturnPeriodText);
        MethodGroupBox.Enabled = true;
        ExportGroupBox.Enabled = true;
        ReturnPeriodLabel.Visible = true;
        ReturnPeriodNumeric.Visible = true;
        // Raising Maximum before Minimum keeps the range valid. When Minimum rises to 10,
        // NumericUpDown lifts a small Value up to 10, which the check below then resets to 70.
        TimeStepNumeric.Maximum = 100;
        TimeStepNumeric.Minimum = 10;
        if ((double)TimeStepNumeric.Value < 50)
        {
          TimeStepNumeric.Value = 70;
        }
        // Minimum must drop to 0 before Value is set to 0. Otherwise a leftover minimum of 0.05
        // makes the assignment throw.
        ReturnPeriodNumeric.Minimum = 0;
        ReturnPeriodNumeric.Value = 0;
      }
    }

    private void ExportToExcel(object sender, EventArgs e)
    {
      try
      {
        // The flow chart image is put on the clipboard first because the worksheet Paste below
        // reads it from there. If the dialog is cancelled, the image stays on the clipboard.
        System.Windows.Forms.Clipboard.Clear();
        Bitmap bitmap = new Bitmap(FlowChart.Width, FlowChart.Height);
        FlowChart.DrawToBitmap(bitmap, new Rectangle(0, 0, FlowChart.Width, FlowChart.Height));
        System.Windows.Forms.Clipboard.SetData(System.Windows.Forms.DataFormats.Bitmap, bitmap);
        SaveFileDialog dialog = new SaveFileDialog();
        dialog.Filter = Localizer.Translate(HydrographForm.Messages.ExcelFileFilter);
        dialog.Title = Localizer.Translate(HydrographForm.Messages.ExportDialogTitle);
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          Excel.Application excelApp;
          Excel.Workbook workbook;
          Excel.Worksheet worksheet;
          object missing = System.Reflection.Missing.Value;
          excelApp = new Excel.ApplicationClass();
          workbook = excelApp.Workbooks.Add(Type.Missing);
          worksheet = (Excel.Worksheet)workbook.Worksheets.get_Item(1);
          // Pastes at row 5 of the first worksheet of a new workbook.
          worksheet.Paste(worksheet.Rows[5, 5], Type.Missing);
          worksheet.Activate();
          workbook.SaveAs(dialog.FileName, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
          workbook.Close(true, missing, missing);
          excelApp.Quit();
          // The COM reference is released after Quit so the Excel process is not kept alive by
          // this object.
          if (System.Runtime.InteropServices.Marshal.IsComObject(excelApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(excelApp);
          System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
          startInfo.FileName = dialog.FileName;
          System.Diagnostics.Process process = new System.Diagnostics.Process();
          process.StartInfo = startInfo;
          // Opens the saved workbook with whatever the system associates with its file type.
          process.Start();
        }
      }
      catch
      {
        MessageBox.Show(Localizer.Translate(HydrographForm.Messages.ExportError));
      }
    }

    private void BuildHyetograph(double returnPeriod, double duration, int steps)
    {
      // Without an IDF curve nothing is added to Hyetographs.
      if (IdfCurve == null)
      {
        MessageBox.Show(Localizer.Translate(HydrographForm.Messages.MissingIdfCurve));
        return;
      }
      try
      {
        List<double> times = new List<double>();
        List<double> depths = new List<double>();
        // Every branch except SCSALT converts cumulative depths from GetIntensityValue into
        // increments. Times are multiplied by 60 before being passed in.
        if (HydrographType != HidrogramaUnitario.TipoHid.SCSALT)
        {
          if (AlternatingBlockRadioButton.Checked)
          {
            double time = 0;
            // Splits the duration into 24 parts and samples at parts 1 to 6, then 12, then 24.
            // Duration 24 gives times 1, 2, 3, 4, 5, 6, 12, 24, and the last sample falls exactly
            // at the duration.
            double step = duration / 24;
            time = step;
            for (int i = 1; i <= 6; i++)
            {
              time = i * step;
              times.Add(time);
              if (depths.Count > 0)
              {
                // Subtracting the sum of earlier increments turns the cumulative depth at this
                // time into the depth for this interval only.
                depths.Add(GetIntensityValue(time * 60, returnPeriod) - depths.Sum());
              }
              else
              {
                depths.Add(GetIntensityValue(time * 60, returnPeriod));
              }
            }
            time = time + 6 * step;
            times.Add(time);
            depths.Add(GetIntensityValue(time * 60, returnPeriod) - depths.Sum());

            time = time + 12 * step;
            times.Add(time);
            depths.Add(GetIntensityValue(time * 60, returnPeriod) - depths.Sum());

            CurrentHyetograph = new hietograma(depths, times, hietograma.tipo.Signo);
            Hyetographs.Add(CurrentHyetograph);
          }
          else if (RectangularRadioButton.Checked)
          {
            double current = 0;
            double interval = duration / steps;
            current = interval;
            // Produces exactly steps samples at interval, 2·interval, and so on, so the last one
            // lands on the duration. Duration 60 and steps 4 give 15, 30, 45, 60.
            for (; times.Count < steps;)
            {
              times.Add(current);
              if (depths.Count > 0)
              {
                depths.Add(GetIntensityValue(current * 60, returnPeriod) - depths.Sum());
              }
              else
              {
                depths.Add(GetIntensityValue(current * 60, returnPeriod));
              }
              current = current + interval;
            }
            CurrentHyetograph = new hietograma(depths, duration, hietograma.tipo.Unico);
            Hyetographs.Add(CurrentHyetograph);

          }
          else if (ScsRadioButton.Checked)
          {
            // SCS and Huff start from the total depth over the whole duration and let hietograma
            // distribute it. Both read their curve variant from a combo's selected index cast to
            // the enum.
            double totalDepth = GetIntensityValue(duration * 60, returnPeriod);
            SSC.tipo scsType = (SSC.tipo)ScsTypeComboBox.SelectedIndex;
            double stepDuration = duration / steps;
            CurrentHyetograph = new hietograma(totalDepth, duration, stepDuration, scsType);
            Hyetographs.Add(CurrentHyetograph);
          }
          else if (HuffRadioButton.Checked)
          {
            double totalDepth = GetIntensityValue(duration * 60, returnPeriod);
            Huff.cuartil quartile = (Huff.cuartil)DurationUnitComboBox.SelectedIndex;
            CurrentHyetograph = new hietograma(totalDepth, duration, steps, quartile);
            Hyetographs.Add(CurrentHyetograph);
          }
          else
          {
            // No distribution radio button is checked, so no hyetograph is built.
            return;
          }
        }
        else
        {
          // In SCSALT mode a single time is taken from ReturnPeriodNumeric, with its depth,
          // forming a one-entry hyetograph.
          times.Add((double)ReturnPeriodNumeric.Value);
          depths.Add(GetIntensityValue((double)ReturnPeriodNumeric.Value * 60, returnPeriod));
          CurrentHyetograph = new hietograma(times[0], depths[0], hietograma.tipo.DX);
          Hyetographs.Add(CurrentHyetograph);
        }
      }
      catch
      {
        MessageBox.Show(Localizer.Translate(HydrographForm.Messages.ChartTitle));
      }
    }

    private void CopyAllCharts(object sender, EventArgs e)
    {
      try
      {
        System.Windows.Forms.Clipboard.Clear();
        // Only the first visible chart is copied, checked in the order inflow, outflow, main. If
        // none is visible, the clipboard is left cleared.
        if (inflowChart.Visible)
        {
          Bitmap bitmap = new Bitmap(inflowChart.Width, inflowChart.Height);
          inflowChart.DrawToBitmap(bitmap, new Rectangle(0, 0, inflowChart.Width, inflowChart.Height));
          System.Windows.Forms.Clipboard.SetData(System.Windows.Forms.DataFormats.Bitmap, bitmap);
        }
        else if (outflowChart.Visible)
        {
          Bitmap outflowBitmap = new Bitmap(outflowChart.Width, outflowChart.Height);
          outflowChart.DrawToBitmap(outflowBitmap, new Rectangle(0, 0, outflowChart.Width, outflowChart.Height));
          System.Windows.Forms.Clipboard.SetData(System.Windows.Forms.DataFormats.Bitmap, outflowBitmap);
        }
        else if (MainChart.Visible)
        {
          Bitmap mainBitmap = new Bitmap(MainChart.Width, MainChart.Height);
          MainChart.DrawToBitmap(mainBitmap, new Rectangle(0, 0, MainChart.Width, MainChart.Height));
          System.Windows.Forms.Clipboard.SetData(System.Windows.Forms.DataFormats.Bitmap, mainBitmap);
        }
      }
      catch
      {
        MessageBox.Show(Localizer.Translate(HydrographForm.Messages.NotesPlaceholder));
      }
    }

    #endregion Methods
  }
}
