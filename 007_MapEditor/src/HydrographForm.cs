/*
 * Builds the design-storm inputs for the current record in Startup.Records[Startup.RetryCount]: on
 * load it fills the station and option controls and derives the catchment area from a map layer.
 * Choosing a station fills FilteredSeries, whose order matches SeriesListBox, and BuildIdfCurve
 * turns the selected series into IdfCurve. DrawIdfChart charts that curve, and GetIntensityValue
 * reads depths from it, so both need BuildIdfCurve to have run first. GenerateHyetograph asks a
 * dialog for a return period, duration and block count, then builds CurrentHyetograph by the
 * method chosen with the radio buttons. OnCalibrateClick recomputes RunoffCoefficient, which later
 * IdfModel constructions receive.
 */
using System;
using System.Drawing;
using System.Text;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Resources;
using Brisato;
using Excel = Microsoft.Office.Interop.Excel;
using belvito;
using MathLib;
using GeoTools;
using selroria;

namespace MapEditor
{
    public partial class HydrographForm : Form
    {
        public ProgressController MainWindow;
        
        public Estaciones Stations;
        public Serie SelectedSeries;
        public bool IsBusy;
        
        public List<vertedor> Spillways,SecondarySpillways;
        public List<Serie> FilteredSeries,AlternateSeries;
        public MapaF Map;
        public Curva_Area_Elev AreaElevationCurve;
        public Curva_Vol_Elev VolumeElevationCurve;
        
        public List<double> Increments;
        public hietograma CurrentHyetograph;
        public hidrograma CurrentHydrograph;
        HidrogramaUnitario.TipoHid HydrographType;
        public List<hidrograma> Hydrographs;
        public List<double> ReturnPeriods;
        public List<hietograma> Hyetographs;
        public Excel.Workbook ExcelWorkbook;
        public Excel.Worksheet ExcelWorksheet;
        public Excel.Application ExcelApp;
        public List<hidrograma> HydrographSet;
        public List<Transito> Transits;
        Transito CurrentTransit;
        hidrograma TransitHydrograph;
        /// <summary>
        /// Digits used to round intensities in GetIntensityValue; the default of 3 is replaced on
        /// load by the record's Option value.
        /// </summary>
        int DecimalPlaces = 3;
        double EndTime =24, MinimumRatio=0.25;
        DataTable ResultsTable;
        bool UseTimeBase;
        IdfModel IdfCurve;
        double CatchmentArea;
        /// <summary>
        /// DefaultLimit, MinutesPerDay and RunoffCoefficient go into every IdfModel built by
        /// BuildIdfCurve. OnCalibrateClick overwrites RunoffCoefficient, ConversionFactor and
        /// ReferenceValue.
        /// </summary>
        double DefaultLimit = 20,MinutesPerDay = 1440,InitialPercentage=50,RunoffCoefficient=0.6,ConversionFactor=50,ReferenceValue=50;
        /// <summary>
        /// These superscript characters are turned into AreaUnitLabel and UnitLabel on load and
        /// appended to unit captions.
        /// </summary>
        char SquareSymbol = '²';
        char CubeSymbol = '³';
        string AreaUnitLabel;
        string UnitLabel;
        /// <summary>
        /// MeanPrecipitation keeps its default of 50 until OnCalibrateClick reads the selected
        /// series' NMediaPre.
        /// </summary>
        double MeanPrecipitation = 50,DefaultScale = 1;
        private System.ComponentModel.IContainer Components = null;
        SplitContainer MainSplitter;
        private SplitContainer SideSplitter;
        private GroupBox SeriesGroupBox;
        public bool IsCalculating = false;
        private Label StationLabel;
        private ComboBox StationComboBox;
        private CheckBox ShowAllCheckBox;
        private ListBox SeriesListBox;
        private Button AddSeriesButton;
        private GroupBox MethodGroupBox;
        private RadioButton HuffRadioButton;
        private RadioButton ScsRadioButton;
        private ComboBox DurationUnitComboBox;
        private ComboBox ScsTypeComboBox;
        private RadioButton RectangularRadioButton;
        private RadioButton AlternatingBlockRadioButton;
        private Button RainButton;
        private TabControl MainTabControl;
        private TabPage InputTabPage;
        private TabPage ParametersTabPage;
        private ComboBox ModeComboBox;
        private Label AreaLabel;
        private NumericUpDown AreaNumeric;
        private Label ChartTitleLabel;
        private NumericUpDown DurationNumeric;
        private Label DurationLabel;
        private NumericUpDown TimeStepNumeric;
        private Label TimeStepLabel;
        private NumericUpDown ReturnPeriodNumeric;
        private Label ReturnPeriodLabel;
        private Label ParameterLabel;
        private NumericUpDown ParameterNumeric;
        private Label ParameterUnitLabel;
        private TabPage ResultsTabPage;
        private TabControl ResultsTabControl;
        private TabPage TableTabPage;
        private GroupBox ExportGroupBox;
        private Button ExportButton;
        private CheckBox ExportToExcelCheckBox;
        public ProgressBar ExportProgressBar;
        private DataGridView ResultsGrid;
        private TabPage HydrographTabPage;
        private Button ExportHydrographButton;
        private DataGridView HydrographGrid;
        private GroupBox ChartOptionsGroupBox;
        private Button ChartButton;
        private ComboBox ChartSeriesComboBox;
        private Label ChartSeriesLabel;
        private GroupBox AxisGroupBox;
        private Label AxisLabel;
        private NumericUpDown AxisNumeric;
        private CheckBox LogScaleCheckBox;
        private DataGridViewTextBoxColumn TimeColumn;
        private DataGridViewButtonColumn EditColumn;
        private DataGridViewButtonColumn ViewColumn;
        private TextBox NotesTextBox;
        private Chart MainChart;
        private Chart FlowChart;
        private exartimata.Treenodnoexpad resultsTree;
        private Button LoadStationsButton;
        private ComboBox IdfTypeComboBox;
        private Label IdfTypeLabel;
        private ComboBox ModalityComboBox;
        private Label ModalityLabel;
        private ComboBox UnitsComboBox;
        private Label UnitsLabel;
        private ComboBox TimeModeComboBox;
        private Label TimeModeLabel;
        private GroupBox ParameterGroupBox;
        private Label HuffQuartileLabel;
        private ComboBox HuffQuartileComboBox;
        private Button CalculateButton;
        private Label NameLabel;
        private TextBox resultTextBox;
        private Label StepLabel;
        private NumericUpDown StepNumeric;
        private Button PreviewButton;
        private Label MinimumLabel;
        private Label MaximumLabel;
        private Label StatusLabel;
        private TextBox OutputPathTextBox;
        private Button BrowseButton;
        private Button ResetButton;
        private CheckBox ShowGridCheckBox;
        private TabPage ChartTabPage;
        private ComboBox ChartTypeComboBox;
        public NumericUpDown MaxDurationNumeric;
        private NumericUpDown MinDurationNumeric;
        public Label StatusMessageLabel;
        private Label ValueLabel;
        private Chart inflowChart;
        private Chart outflowChart;
        private SplitContainer ChartSplitter;
        private SplitContainer DataSplitter;
        ///<summary>
        /// Initializes a new instance of the HydrographForm class
        /// </summary>
        public HydrographForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Every setup step runs inside one try block. Any exception, such as an empty station list
        /// or a bad map layer index, shows a message and sets DialogResult to Cancel, which closes
        /// the form when it was opened with ShowDialog.
        /// </summary>
        void OnFormLoad(object c, EventArgs s)
        {
            try
            {
                AreaUnitLabel = SquareSymbol.ToString();
                UnitLabel = CubeSymbol.ToString();
                ResetCharts();
                DecimalPlaces = Startup.Records[Startup.RetryCount].Option;
                Spillways = new List<vertedor>();
                SecondarySpillways = new List<vertedor>();
                ModeComboBox.SelectedIndex = 0;
                ScsTypeComboBox.SelectedIndex = 0;
                DurationUnitComboBox.SelectedIndex = 0;
                
                double area;

                // The layer index comes from the record's StartYear. The shapefile area is divided
                // by 1,000,000, so 25,000,000 becomes 25. When the reference system is not
                // Latitud_Longitud, the area is recomputed through GetAreaGeoToUTM instead. Any
                // failure here leaves the area at 0 and does not abort the load.
                try { area = Map.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].ShapeFile.Area / 1000000; if (Startup.Records[Startup.RetryCount].ReferenceSystem != SistemaReferencia.Latitud_Longitud) area = transforma_UTM.GetAreaGeoToUTM(Map.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].ShapeFile) / 1000000; } catch {area = 0;}
                // The area is rounded to two decimals before it is converted to decimal. A value
                // outside the control's Minimum/Maximum range throws, and the outer catch handles
                // it.
                AreaNumeric.Value = (decimal)Math.Round(area, 2);
                Increments = new List<double>();
                Stations = Startup.Records[Startup.RetryCount].Stations;
                foreach (Estacion station in Startup.Records[Startup.RetryCount].Stations.EstacionesT) StationComboBox.Items.Add(station.Codigo);
                // Selecting index 0 needs at least one station; with none, the assignment throws
                // and the form is cancelled. Stations is assigned again just below with the same
                // record value.
                StationComboBox.SelectedIndex = 0;
                Stations = Startup.Records[Startup.RetryCount].Stations;
                // The record's return periods fill HuffQuartileComboBox. Unlike the station list,
                // this list may be empty, which is why the selection below is guarded.
                foreach (double returnPeriod in Startup.Records[Startup.RetryCount].ReturnPeriods) HuffQuartileComboBox.Items.Add(returnPeriod);
                if (HuffQuartileComboBox.Items.Count > 0) HuffQuartileComboBox.SelectedIndex = 0;
                IdfTypeComboBox.SelectedIndex = 0;
                TimeModeComboBox.SelectedIndex = 0;
                ModalityComboBox.SelectedIndex = 0;
                UnitsComboBox.SelectedIndex = 0;
                ChartTitleLabel.Text = Localizer.GetString("ÉŵɣͤФԫ٩ݬ") + AreaUnitLabel + Localizer.GetString("(");
                ChartTypeComboBox.SelectedIndex = 7;
                // ModeComboBox is set to 0 earlier in this method and ends at index 1 here.
                ModeComboBox.SelectedIndex = 1;
            }
            catch
            {
                MessageBox.Show(Localizer.GetString("@Ŷɱͭѳ"));
                this.DialogResult = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Each combo box index is cast straight to an enum, so the order of the combo items must
        /// match the enum declaration order. TimeModeComboBox index 0 sets UseTimeBase, which makes
        /// DrawIdfChart use log-log axes. A station series must be selected, because
        /// SeriesListBox.SelectedIndex is used to index FilteredSeries.
        /// </summary>
        void BuildIdfCurve()
        {
            IdfModel.CurveKind idfType = (IdfModel.CurveKind)IdfTypeComboBox.SelectedIndex;
            IdfModel.Modalidad modality = (IdfModel.Modalidad)ModalityComboBox.SelectedIndex;
            if (TimeModeComboBox.SelectedIndex == 0) UseTimeBase = true; else UseTimeBase = false;
            IdfModel.UnidadesIDTR units = (IdfModel.UnidadesIDTR)UnitsComboBox.SelectedIndex;
            bool exportToExcel = ExportToExcelCheckBox.Checked;
            CatchmentArea = (double)AreaNumeric.Value;
            IdfCurve = new IdfModel(idfType, exportToExcel, CatchmentArea, FilteredSeries[SeriesListBox.SelectedIndex], RunoffCoefficient, modality, units, DecimalPlaces, DefaultLimit, MinutesPerDay);

        }
        /// <summary>
        /// With no IdfCurve, the method shows a message and leaves the chart untouched. Otherwise
        /// it clears all series and rebuilds the axes, titles and one line per return period.
        /// </summary>
        void DrawIdfChart()
        {
            if (IdfCurve == null) { MessageBox.Show(Localizer.GetString("")); return; }
            MainChart.ResetAutoValues();
            MainChart.Series.Clear();
            if (UseTimeBase)
            {
                // Axis bounds come from RedondeaBase10, called with false for the minimums and
                // true for the maximums. The Y range takes its minimum from the first ValoresIDT
                // row and its maximum from the last row, so those rows are expected to hold the
                // smallest and largest values.
                MainChart.ChartAreas[0].AxisX.Minimum = MathLib.Funciones.RedondeaBase10(IdfCurve.TiemposI.Min(), false);
                MainChart.ChartAreas[0].AxisY.Minimum = MathLib.Funciones.RedondeaBase10(IdfCurve.ValoresIDT[0].Min(), false);
                MainChart.ChartAreas[0].AxisX.Maximum = MathLib.Funciones.RedondeaBase10(IdfCurve.TiemposI.Max(), true);
                MainChart.ChartAreas[0].AxisY.Maximum = MathLib.Funciones.RedondeaBase10(IdfCurve.ValoresIDT[IdfCurve.ValoresIDT.Length - 1].Max(), true);
                MainChart.ChartAreas[0].AxisX.IsLogarithmic = true;
                MainChart.ChartAreas[0].AxisY.IsLogarithmic = true;
            }
            else
            {
                // On linear axes both ranges start at zero. The maxima are rounded to whole
                // numbers with banker's rounding, so 12.5 gives 12 and 13.5 gives 14.
                MainChart.ChartAreas[0].AxisX.IsLogarithmic = false;
                MainChart.ChartAreas[0].AxisY.IsLogarithmic = false;
                MainChart.ChartAreas[0].AxisX.Minimum = 0;
                MainChart.ChartAreas[0].AxisY.Minimum = 0;
                MainChart.ChartAreas[0].AxisX.Maximum = Math.Round(IdfCurve.TiemposI.Max(), 0, MidpointRounding.ToEven);
                MainChart.ChartAreas[0].AxisY.Maximum = Math.Round(IdfCurve.ValoresIDT[IdfCurve.ValoresIDT.Length - 1].Max(), 0, MidpointRounding.ToEven);
            }
            List<Series>series = new List<Series>();
            // The title and axis captions are chosen from the curve's modality and units, giving
            // four combinations.
            if (IdfCurve.modalidad == IdfModel.Modalidad.Sintetico)
            {
                MainChart.Titles[0].Text = Localizer.GetString("") + IdfCurve.SerieName + Localizer.GetString("(");
                if (IdfCurve.unidades == IdfModel.UnidadesIDTR.Milimetros)
                {
                    MainChart.ChartAreas[0].AxisX.Title = Localizer.GetString("");
                    MainChart.ChartAreas[0].AxisY.Title = Localizer.GetString("");
                }
                else
                {
                    MainChart.ChartAreas[0].AxisX.Title = Localizer.GetString("");
                    MainChart.ChartAreas[0].AxisY.Title = Localizer.GetString("");
                }
            }
            else
            {
                MainChart.Titles[0].Text = Localizer.GetString("") + IdfCurve.SerieName + Localizer.GetString("(");
                if (IdfCurve.unidades == IdfModel.UnidadesIDTR.Milimetros)
                {
                    MainChart.ChartAreas[0].AxisX.Title = Localizer.GetString("");
                    MainChart.ChartAreas[0].AxisY.Title = Localizer.GetString("");
                }
                else
                {
                    MainChart.ChartAreas[0].AxisX.Title = Localizer.GetString("");
                    MainChart.ChartAreas[0].AxisY.Title = Localizer.GetString("");
                }
            }
            int index = 0;
            // Row index of ValoresIDT follows the order of IdfCurve.ReturnPeriods. Within a row,
            // each value is paired by position with the same entry of TiemposI, so every row needs
            // at least as many times as values.
            foreach(double returnPeriod in IdfCurve.ReturnPeriods)
            {
                series.Add(new Series());
            //Designing The lines.
                series[index].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                series[index].Name = returnPeriod.ToString();
                series[index].BorderWidth = 1;
            //Drawing
                Thread.Sleep(100);
                Color color = CreateRandomColor();
                series[index].Color = color;
                int pointIndex = 0;
                foreach (double value in IdfCurve.ValoresIDT[index])
                {
                    series[index].Points.AddXY(IdfCurve.TiemposI[pointIndex], value);
                    pointIndex++;
                }
                MainChart.Series.Add(series[index]);
                index++;
            }

        }
        /// <summary>
        /// The selected station's series are split by type. Max24H series are listed and kept in
        /// FilteredSeries in the same order, so list positions index FilteredSeries directly. Max1H
        /// series go to AlternateSeries and are not listed. When no Max24H series exist, the list
        /// stays empty with no selection.
        /// </summary>
        void OnStationChanged(object c, EventArgs s)
        {
            FilteredSeries = Stations.EstacionesT[StationComboBox.SelectedIndex].Series.Where(serie => serie.TipoS == Tipo.Max24H).ToList();
            AlternateSeries = Stations.EstacionesT[StationComboBox.SelectedIndex].Series.Where(serie => serie.TipoS == Tipo.Max1H).ToList();
            SeriesListBox.Items.Clear();
            foreach (Serie serie in FilteredSeries) SeriesListBox.Items.Add(serie.Name);
            if (SeriesListBox.Items.Count <= 0) return;
            SeriesListBox.SelectedIndex = 0;
        }
        /// <summary>
        /// The seed is the first seven decimal digits found in a new Guid's text, at most
        /// 9,999,999, which fits in an int. If the Guid text has fewer than seven decimal digits,
        /// Substring throws. Random.Next(0, 255) excludes 255, so each channel ranges from 0 to
        /// 254.
        /// </summary>
        Color CreateRandomColor()
        {
            Guid guid =  Guid.NewGuid();
            string digits = new string(guid.ToString().Where(char.IsDigit).ToArray());
            int seed = int.Parse(digits.Substring(0, 7));
            Random random = new Random(seed);
            return Color.FromArgb(random.Next(0, 255), random.Next(0, 255), random.Next(0, 255));
        }
        /// <summary>
        /// Values below 30 gain 5, values from 30 up to 60 become 60, values from 60 up to 120
        /// become 120, and larger values gain 60. For example, 20 gives 25, 30 gives 60, 90 gives
        /// 120 and 150 gives 210.
        /// </summary>
        public double AdjustTimeOfConcentration(double c)
        {
            if (c < 30d) c += 5d; else if (c < 60d) c = 60d; else if (c < 120d) c = 120d; else c += 60d;
            return c;
        }
        /// <summary>
        /// Clears the clipboard, then places a bitmap of FlowChart at its current on-screen size
        /// there.
        /// </summary>
        void OnCopyChartClick(object c, EventArgs s)
        {
            Clipboard.Clear();
            Bitmap bitmap = new Bitmap(FlowChart.Width, FlowChart.Height);
            FlowChart.DrawToBitmap(bitmap, new Rectangle(0, 0, FlowChart.Width, FlowChart.Height));
            Clipboard.SetData(DataFormats.Bitmap, bitmap);
        }
        
        /// <summary>
        /// Reads the selected series' station ntconv, the data value at the index GetIndex returns
        /// for the series dates with argument 2, and NMediaPre. It passes the first and third to
        /// Tracker.GetData, then sets RunoffCoefficient to the returned value divided by that data
        /// value, so 60 over 50 gives 1.2. A reference value of 0 yields infinity or NaN rather
        /// than an exception. If a later step throws, fields assigned before it keep their new
        /// values while RunoffCoefficient stays unchanged.
        /// </summary>
        void OnCalibrateClick(object c, EventArgs s)
        {
            try
            {
                int index = Estadistica.GetIndex(FilteredSeries[SeriesListBox.SelectedIndex].Fechas.ToArray(), 2);
                ConversionFactor = FilteredSeries[SeriesListBox.SelectedIndex].estacion.ntconv;
                ReferenceValue = FilteredSeries[SeriesListBox.SelectedIndex].Datos[index];
                MeanPrecipitation = FilteredSeries[SeriesListBox.SelectedIndex].NMediaPre;
                Tuple<double, bool> result = Startup.Tracker.GetData(ConversionFactor, MeanPrecipitation);
                double value = result.Item1;
                RunoffCoefficient = value / ReferenceValue;
            }
            catch
            {
                MessageBox.Show(Localizer.GetString(""));
            }
        }
        /// <summary>
        /// The c argument is a duration (callers pass time × 60), and s is a return period whose
        /// position in ReturnPeriods picks the curve row. The depth is always requested in
        /// Milimetros with Empirico modality, whatever the combo boxes say. The result is rounded
        /// to DecimalPlaces, and 0 is returned when no IdfCurve exists.
        /// </summary>
        double GetIntensityValue(double c,double s)
        {
            if (IdfCurve != null) return System.Math.Round(IdfCurve.GetDato(MathLib.Estadistica.GetIndex(this.ReturnPeriods.ToArray(), s), c, IdfModel.UnidadesIDTR.Milimetros, IdfModel.Modalidad.Empirico),DecimalPlaces); else return 0;
        }
        /// <summary>
        /// Only the first checked radio button is handled. Each branch calls ShowRainfallCurves(0)
        /// and returns, even when the dialog is cancelled and CurrentHyetograph is unchanged. The
        /// durations and depths lists are filled but are local to this method. Any exception shows
        /// a message.
        /// </summary>
        void GenerateHyetograph(object c, EventArgs s)
        {
            try
            {
                List<double> durations = new List<double>(), depths = new List<double>(),
    times = new List<double>(), increments = new List<double>();
                double duration = 0; int count = 0;
                ValueInputDialog dialog = new ValueInputDialog();
                dialog.Values = Startup.Records[Startup.RetryCount].ReturnPeriods;
                if (AlternatingBlockRadioButton.Checked)
                {
                    dialog.ShowDialog();
                    if (dialog.DialogResult == DialogResult.OK)
                    {
                        double returnPeriod = dialog.SecondaryValue;
                        duration = dialog.InputValue;
                        count = dialog.InputCount;
                        double time = 0;
                        // The duration is cut into 24 steps. Sample times are steps 1 through 6,
                        // then 12, then 24, so a 24-unit storm is sampled at 1, 2, 3, 4, 5, 6, 12
                        // and 24, giving eight blocks.
                        double step = duration / 24;
                        time = step;

                        for (int i = 1; i <= 6; i++)
                        {
                            time = i * step;
                            times.Add(time);
                            // Each block is the cumulative depth at its time minus the blocks
                            // already added, so the blocks always sum to the cumulative depth at
                            // the latest time. The first block is the full depth at one step.
                            if (increments.Count > 0) increments.Add(GetIntensityValue(time * 60, returnPeriod) - increments.Sum()); else increments.Add(GetIntensityValue(time * 60, returnPeriod));
                        }
                        time += 6 * step;
                        times.Add(time);
                        increments.Add(GetIntensityValue(time * 60, returnPeriod) - increments.Sum());
                        time += 12 * step;
                        times.Add(time);
                        increments.Add(GetIntensityValue(time * 60, returnPeriod) - increments.Sum());
                        CurrentHyetograph = new hietograma(increments, times, hietograma.tipo.Chicago);
                        // The count of 8 matches the eight sample times built above.
                        for (int i = 0; i < 8; i++) { durations.Add(CurrentHyetograph.duraciones[i]); depths.Add(CurrentHyetograph.laminas[i]); }
                    }
                    ShowRainfallCurves(0);
                    return;
                }
                if (RectangularRadioButton.Checked)
                {
                    dialog.ShowDialog();
                    if (dialog.DialogResult == DialogResult.OK)
                    {
                        double returnPeriod = dialog.SecondaryValue;
                        duration = dialog.InputValue;
                        count = dialog.InputCount;
                        double time = 0;
                        // With a duration of 6 and a count of 12, the step is 0.5 and the times
                        // are 0.5, 1.0, … 6.0. Times grow by repeated addition, so rounding error
                        // can accumulate, and a count of 0 produces no blocks.
                        double step = duration / count;
                        time = step;
                        while(times.Count<count)
                        {
                            times.Add(time);
                            if(increments.Count > 0) increments.Add(GetIntensityValue(time*60, returnPeriod)-increments.Sum());else increments.Add(GetIntensityValue(time*60,returnPeriod));
                            time += step;
                        }
                        // This constructor receives the incremental depths and the total duration
                        // rather than the sample times.
                        CurrentHyetograph = new hietograma(increments, duration, hietograma.tipo.Bloques_alternos);
                        for (int i = 0; i < count; i++) { durations.Add(CurrentHyetograph.duraciones[i]); depths.Add(CurrentHyetograph.laminas[i]); }
                    }
                    ShowRainfallCurves(0);
                    return;
                }
                if (ScsRadioButton.Checked)
                {
                    dialog.ShowDialog();
                    if (dialog.DialogResult == DialogResult.OK)
                    {
                        double returnPeriod = dialog.SecondaryValue;
                        duration = dialog.InputValue;
                        count = dialog.InputCount;
                        // The whole-storm depth is read once for the full duration. The SCS
                        // distribution type follows the order of ScsTypeComboBox, and the time
                        // step is duration divided by the block count.
                        double totalDepth = GetIntensityValue(duration*60, returnPeriod);
                        SSC.tipo scsType = (SSC.tipo)ScsTypeComboBox.SelectedIndex;
                        double step = duration / count;
                        CurrentHyetograph = new hietograma(totalDepth, duration, step,scsType);
                        for (int i = 0; i < count; i++) { durations.Add(CurrentHyetograph.duraciones[i]); depths.Add(CurrentHyetograph.laminas[i]); }
                    }
                    ShowRainfallCurves(0);
                    return;
                }
                if (HuffRadioButton.Checked)
                {
                    dialog.ShowDialog();
                    if (dialog.DialogResult == DialogResult.OK)
                    {
                        double returnPeriod = dialog.SecondaryValue;
                        duration = dialog.InputValue;
                        count = dialog.InputCount;
                        double totalDepth = GetIntensityValue(duration*60, returnPeriod);
                        // The Huff quartile is taken from DurationUnitComboBox's index. The block
                        // count is passed to the constructor as a double.
                        Huff.cuartil quartile = (Huff.cuartil)DurationUnitComboBox.SelectedIndex;
                        CurrentHyetograph = new hietograma(totalDepth, duration, (double)count, quartile);
                        for (int i = 0; i < count; i++) { durations.Add(CurrentHyetograph.duraciones[i]); depths.Add(CurrentHyetograph.laminas[i]); }
                    }
                    ShowRainfallCurves(0);
                    return;
                }
                // Reached only when none of the four method buttons is checked, in which case
                // nothing is built.
                return;
            }
            catch
            {
                MessageBox.Show(Localizer.GetString("@Ŷɱͭѳ")); return;
            }
        }
    }
}
