using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using exartimata;

namespace MapEditor
{
	public partial class HydrographForm : Form
	{
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(HydrographForm));
			ChartArea chartArea = new ChartArea();
			Legend legend = new Legend();
			Title title = new Title();
			ChartArea chartArea2 = new ChartArea();
			Legend legend2 = new Legend();
			Title title2 = new Title();
			ChartArea chartArea3 = new ChartArea();
			Legend legend3 = new Legend();
			Title title3 = new Title();
			ChartArea chartArea4 = new ChartArea();
			Legend legend4 = new Legend();
			Title title4 = new Title();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			TreeNode treeNode = new TreeNode(Localizer.TranslateString(""));
			this.MainSplitter = new SplitContainer();
			this.SideSplitter = new SplitContainer();
			this.ExportButton = new Button();
			this.inflowChart = new Chart();
			this.outflowChart = new Chart();
			this.MainChart = new Chart();
			this.AddSeriesButton = new Button();
			this.FlowChart = new Chart();
			this.SeriesGroupBox = new GroupBox();
			this.ChartSplitter = new SplitContainer();
			this.StationComboBox = new ComboBox();
			this.StationLabel = new Label();
			this.SeriesListBox = new ListBox();
			this.DataSplitter = new SplitContainer();
			this.MainTabControl = new TabControl();
			this.InputTabPage = new TabPage();
			this.ResetButton = new Button();
			this.BrowseButton = new Button();
			this.PreviewButton = new Button();
			this.ParameterGroupBox = new GroupBox();
			this.MaximumLabel = new Label();
			this.StatusLabel = new Label();
			this.OutputPathTextBox = new TextBox();
			this.MinimumLabel = new Label();
			this.HuffQuartileLabel = new Label();
			this.HuffQuartileComboBox = new ComboBox();
			this.CalculateButton = new Button();
			this.NameLabel = new Label();
			this.resultTextBox = new TextBox();
			this.StepLabel = new Label();
			this.StepNumeric = new NumericUpDown();
			this.UnitsComboBox = new ComboBox();
			this.UnitsLabel = new Label();
			this.TimeModeComboBox = new ComboBox();
			this.TimeModeLabel = new Label();
			this.ModalityComboBox = new ComboBox();
			this.ModalityLabel = new Label();
			this.IdfTypeComboBox = new ComboBox();
			this.IdfTypeLabel = new Label();
			this.ExportToExcelCheckBox = new CheckBox();
			this.ShowAllCheckBox = new CheckBox();
			this.ChartTabPage = new TabPage();
			this.ExportGroupBox = new GroupBox();
			this.ChartTypeComboBox = new ComboBox();
			this.ParameterNumeric = new NumericUpDown();
			this.ParameterLabel = new Label();
			this.ParameterUnitLabel = new Label();
			this.ParametersTabPage = new TabPage();
			this.ModeComboBox = new ComboBox();
			this.AreaLabel = new Label();
			this.MethodGroupBox = new GroupBox();
			this.ShowGridCheckBox = new CheckBox();
			this.MaxDurationNumeric = new NumericUpDown();
			this.RectangularRadioButton = new RadioButton();
			this.MinDurationNumeric = new NumericUpDown();
			this.StatusMessageLabel = new Label();
			this.AlternatingBlockRadioButton = new RadioButton();
			this.ScsTypeComboBox = new ComboBox();
			this.ValueLabel = new Label();
			this.DurationUnitComboBox = new ComboBox();
			this.HuffRadioButton = new RadioButton();
			this.ScsRadioButton = new RadioButton();
			this.ResultsTabPage = new TabPage();
			this.ReturnPeriodNumeric = new NumericUpDown();
			this.ChartTitleLabel = new Label();
			this.TimeStepLabel = new Label();
			this.ReturnPeriodLabel = new Label();
			this.TimeStepNumeric = new NumericUpDown();
			this.DurationLabel = new Label();
			this.AreaNumeric = new NumericUpDown();
			this.DurationNumeric = new NumericUpDown();
			this.HydrographTabPage = new TabPage();
			this.LogScaleCheckBox = new CheckBox();
			this.ResultsGrid = new DataGridView();
			this.AxisGroupBox = new GroupBox();
			this.HydrographGrid = new DataGridView();
			this.TimeColumn = new DataGridViewTextBoxColumn();
			this.EditColumn = new DataGridViewButtonColumn();
			this.ViewColumn = new DataGridViewButtonColumn();
			this.ExportHydrographButton = new Button();
			this.ChartOptionsGroupBox = new GroupBox();
			this.AxisLabel = new Label();
			this.AxisNumeric = new NumericUpDown();
			this.ChartButton = new Button();
			this.ChartSeriesComboBox = new ComboBox();
			this.ChartSeriesLabel = new Label();
			this.ResultsTabControl = new TabControl();
			this.TableTabPage = new TabPage();
			this.resultsTree = new Treenodnoexpad();
			this.NotesTextBox = new TextBox();
			this.RainButton = new Button();
			this.LoadStationsButton = new Button();
			this.ExportProgressBar = new ProgressBar();
			((ISupportInitialize)this.MainSplitter).BeginInit();
			this.MainSplitter.Panel1.SuspendLayout();
			this.MainSplitter.Panel2.SuspendLayout();
			this.MainSplitter.SuspendLayout();
			((ISupportInitialize)this.SideSplitter).BeginInit();
			this.SideSplitter.Panel1.SuspendLayout();
			this.SideSplitter.Panel2.SuspendLayout();
			this.SideSplitter.SuspendLayout();
			((ISupportInitialize)this.inflowChart).BeginInit();
			((ISupportInitialize)this.outflowChart).BeginInit();
			((ISupportInitialize)this.MainChart).BeginInit();
			((ISupportInitialize)this.FlowChart).BeginInit();
			this.SeriesGroupBox.SuspendLayout();
			((ISupportInitialize)this.ChartSplitter).BeginInit();
			this.ChartSplitter.Panel1.SuspendLayout();
			this.ChartSplitter.Panel2.SuspendLayout();
			this.ChartSplitter.SuspendLayout();
			((ISupportInitialize)this.DataSplitter).BeginInit();
			this.DataSplitter.Panel1.SuspendLayout();
			this.DataSplitter.Panel2.SuspendLayout();
			this.DataSplitter.SuspendLayout();
			this.MainTabControl.SuspendLayout();
			this.InputTabPage.SuspendLayout();
			this.ParameterGroupBox.SuspendLayout();
			((ISupportInitialize)this.StepNumeric).BeginInit();
			this.ChartTabPage.SuspendLayout();
			this.ExportGroupBox.SuspendLayout();
			((ISupportInitialize)this.ParameterNumeric).BeginInit();
			this.ParametersTabPage.SuspendLayout();
			this.MethodGroupBox.SuspendLayout();
			((ISupportInitialize)this.MaxDurationNumeric).BeginInit();
			((ISupportInitialize)this.MinDurationNumeric).BeginInit();
			this.ResultsTabPage.SuspendLayout();
			((ISupportInitialize)this.ReturnPeriodNumeric).BeginInit();
			((ISupportInitialize)this.TimeStepNumeric).BeginInit();
			((ISupportInitialize)this.AreaNumeric).BeginInit();
			((ISupportInitialize)this.DurationNumeric).BeginInit();
			this.HydrographTabPage.SuspendLayout();
			((ISupportInitialize)this.ResultsGrid).BeginInit();
			this.AxisGroupBox.SuspendLayout();
			((ISupportInitialize)this.HydrographGrid).BeginInit();
			this.ChartOptionsGroupBox.SuspendLayout();
			((ISupportInitialize)this.AxisNumeric).BeginInit();
			this.ResultsTabControl.SuspendLayout();
			this.TableTabPage.SuspendLayout();
			base.SuspendLayout();
			this.MainSplitter.Dock = DockStyle.Fill;
			this.MainSplitter.IsSplitterFixed = true;
			this.MainSplitter.Location = new Point(0, 0);
			this.MainSplitter.Name = Localizer.TranslateString("");
			this.MainSplitter.Panel1.Controls.Add(this.SideSplitter);
			this.MainSplitter.Panel2.Controls.Add(this.SeriesGroupBox);
			this.MainSplitter.Size = new Size(1222, 697);
			this.MainSplitter.SplitterDistance = 951;
			this.MainSplitter.TabIndex = 0;
			this.SideSplitter.Dock = DockStyle.Fill;
			this.SideSplitter.Location = new Point(0, 0);
			this.SideSplitter.Name = Localizer.TranslateString("");
			this.SideSplitter.Orientation = Orientation.Horizontal;
			this.SideSplitter.Panel1.Controls.Add(this.ExportButton);
			this.SideSplitter.Panel1.Controls.Add(this.inflowChart);
			this.SideSplitter.Panel1.Controls.Add(this.outflowChart);
			this.SideSplitter.Panel1.Controls.Add(this.MainChart);
			this.SideSplitter.Panel2.Controls.Add(this.AddSeriesButton);
			this.SideSplitter.Panel2.Controls.Add(this.FlowChart);
			this.SideSplitter.Size = new Size(951, 697);
			this.SideSplitter.SplitterDistance = 296;
			this.SideSplitter.TabIndex = 0;
			this.ExportButton.BackColor = Color.White;
			this.ExportButton.Image = (Image)componentResourceManager.GetObject(Localizer.TranslateString(""));
			this.ExportButton.Location = new Point(908, 5);
			this.ExportButton.Name = Localizer.TranslateString("");
			this.ExportButton.Size = new Size(27, 27);
			this.ExportButton.TabIndex = 8;
			this.ExportButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.ExportButton.UseVisualStyleBackColor = true;
			this.ExportButton.Click += new EventHandler(this.CopyAllCharts);
			this.inflowChart.BorderlineColor = Color.Black;
			this.inflowChart.BorderlineDashStyle = ChartDashStyle.Solid;
			chartArea.AxisX.IsLabelAutoFit = false;
			chartArea.AxisX.LabelStyle.Font = new Font(Localizer.TranslateString(""), 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chartArea.AxisX.LineDashStyle = ChartDashStyle.Dot;
			chartArea.AxisX.TitleFont = new Font(Localizer.TranslateString(""), 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chartArea.AxisY.IsLabelAutoFit = false;
			chartArea.AxisY.LabelStyle.Font = new Font(Localizer.TranslateString(""), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chartArea.AxisY2.IsLabelAutoFit = false;
			chartArea.AxisY2.LabelStyle.Font = new Font(Localizer.TranslateString(""), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chartArea.Name = Localizer.TranslateString("");
			this.inflowChart.ChartAreas.Add(chartArea);
			this.inflowChart.Dock = DockStyle.Fill;
			legend.BackColor = Color.White;
			legend.BorderColor = Color.Black;
			legend.DockedToChartArea = Localizer.TranslateString("");
			legend.HeaderSeparator = LegendSeparatorStyle.DashLine;
			legend.ItemColumnSpacing = 25;
			legend.LegendStyle = LegendStyle.Column;
			legend.Name = Localizer.TranslateString("");
			legend.TextWrapThreshold = 20;
			legend.Title = Localizer.TranslateString("");
			this.inflowChart.Legends.Add(legend);
			this.inflowChart.Location = new Point(0, 0);
			this.inflowChart.Margin = new Padding(1);
			this.inflowChart.Name = Localizer.TranslateString("");
			this.inflowChart.Size = new Size(951, 296);
			this.inflowChart.TabIndex = 18;
			title.BackColor = Color.White;
			title.BorderDashStyle = ChartDashStyle.NotSet;
			title.Font = new Font(Localizer.TranslateString(""), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			title.Name = Localizer.TranslateString("");
			title.Text = Localizer.TranslateString("");
			title.TextOrientation = TextOrientation.Horizontal;
			this.inflowChart.Titles.Add(title);
			this.outflowChart.BorderlineColor = Color.Black;
			this.outflowChart.BorderlineDashStyle = ChartDashStyle.Solid;
			chartArea2.AxisX.IsLabelAutoFit = false;
			chartArea2.AxisX.LabelStyle.Font = new Font(Localizer.TranslateString(""), 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chartArea2.AxisX.LineDashStyle = ChartDashStyle.Dot;
			chartArea2.AxisX.TitleFont = new Font(Localizer.TranslateString(""), 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chartArea2.AxisY.IsLabelAutoFit = false;
			chartArea2.AxisY.LabelStyle.Font = new Font(Localizer.TranslateString(""), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chartArea2.AxisY2.IsLabelAutoFit = false;
			chartArea2.AxisY2.LabelStyle.Font = new Font(Localizer.TranslateString(""), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chartArea2.Name = Localizer.TranslateString("");
			this.outflowChart.ChartAreas.Add(chartArea2);
			this.outflowChart.Dock = DockStyle.Fill;
			legend2.BackColor = Color.White;
			legend2.BorderColor = Color.Black;
			legend2.DockedToChartArea = Localizer.TranslateString("");
			legend2.HeaderSeparator = LegendSeparatorStyle.DashLine;
			legend2.ItemColumnSpacing = 25;
			legend2.LegendStyle = LegendStyle.Column;
			legend2.Name = Localizer.TranslateString("");
			legend2.TextWrapThreshold = 20;
			legend2.Title = Localizer.TranslateString("");
			this.outflowChart.Legends.Add(legend2);
			this.outflowChart.Location = new Point(0, 0);
			this.outflowChart.Margin = new Padding(1);
			this.outflowChart.Name = Localizer.TranslateString("");
			this.outflowChart.Size = new Size(951, 296);
			this.outflowChart.TabIndex = 19;
			title2.BackColor = Color.White;
			title2.BorderDashStyle = ChartDashStyle.NotSet;
			title2.Font = new Font(Localizer.TranslateString(""), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			title2.Name = Localizer.TranslateString("");
			title2.Text = Localizer.TranslateString("");
			title2.TextOrientation = TextOrientation.Horizontal;
			this.outflowChart.Titles.Add(title2);
			this.MainChart.BorderlineColor = Color.Black;
			this.MainChart.BorderlineDashStyle = ChartDashStyle.Solid;
			chartArea3.AxisX.IsLabelAutoFit = false;
			chartArea3.AxisX.LineDashStyle = ChartDashStyle.Dot;
			chartArea3.AxisX.TitleFont = new Font(Localizer.TranslateString(""), 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chartArea3.AxisY.IsLabelAutoFit = false;
			chartArea3.AxisY.LabelStyle.Font = new Font(Localizer.TranslateString(""), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chartArea3.AxisY2.IsLabelAutoFit = false;
			chartArea3.AxisY2.LabelStyle.Font = new Font(Localizer.TranslateString(""), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chartArea3.Name = Localizer.TranslateString("");
			this.MainChart.ChartAreas.Add(chartArea3);
			this.MainChart.Dock = DockStyle.Fill;
			legend3.BackColor = Color.White;
			legend3.BorderColor = Color.Black;
			legend3.DockedToChartArea = Localizer.TranslateString("");
			legend3.HeaderSeparator = LegendSeparatorStyle.DashLine;
			legend3.IsDockedInsideChartArea = false;
			legend3.ItemColumnSpacing = 25;
			legend3.LegendStyle = LegendStyle.Column;
			legend3.Name = Localizer.TranslateString("");
			legend3.TextWrapThreshold = 20;
			legend3.Title = Localizer.TranslateString("");
			this.MainChart.Legends.Add(legend3);
			this.MainChart.Location = new Point(0, 0);
			this.MainChart.Margin = new Padding(1);
			this.MainChart.Name = Localizer.TranslateString("");
			this.MainChart.Size = new Size(951, 296);
			this.MainChart.TabIndex = 17;
			title3.BackColor = Color.White;
			title3.BorderDashStyle = ChartDashStyle.NotSet;
			title3.Font = new Font(Localizer.TranslateString(""), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			title3.Name = Localizer.TranslateString("");
			title3.Text = Localizer.TranslateString("");
			title3.TextOrientation = TextOrientation.Horizontal;
			this.MainChart.Titles.Add(title3);
			this.AddSeriesButton.BackColor = Color.White;
			this.AddSeriesButton.Image = (Image)componentResourceManager.GetObject(Localizer.TranslateString(""));
			this.AddSeriesButton.Location = new Point(908, 6);
			this.AddSeriesButton.Name = Localizer.TranslateString("");
			this.AddSeriesButton.Size = new Size(27, 27);
			this.AddSeriesButton.TabIndex = 4;
			this.AddSeriesButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.AddSeriesButton.UseVisualStyleBackColor = true;
			this.AddSeriesButton.Click += new EventHandler(this.OnCopyChartClick);
			this.FlowChart.BorderlineColor = Color.Black;
			this.FlowChart.BorderlineDashStyle = ChartDashStyle.Solid;
			chartArea4.AxisX.IsLabelAutoFit = false;
			chartArea4.AxisX.LabelStyle.Font = new Font(Localizer.TranslateString(""), 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chartArea4.AxisX.LineDashStyle = ChartDashStyle.Dot;
			chartArea4.AxisX.TitleFont = new Font(Localizer.TranslateString(""), 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chartArea4.AxisY.IsLabelAutoFit = false;
			chartArea4.AxisY.LabelStyle.Font = new Font(Localizer.TranslateString(""), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chartArea4.AxisY2.IsLabelAutoFit = false;
			chartArea4.AxisY2.LabelStyle.Font = new Font(Localizer.TranslateString(""), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			chartArea4.Name = Localizer.TranslateString("");
			this.FlowChart.ChartAreas.Add(chartArea4);
			this.FlowChart.Dock = DockStyle.Fill;
			legend4.BackColor = Color.White;
			legend4.BorderColor = Color.Black;
			legend4.DockedToChartArea = Localizer.TranslateString("");
			legend4.HeaderSeparator = LegendSeparatorStyle.DashLine;
			legend4.ItemColumnSpacing = 25;
			legend4.LegendStyle = LegendStyle.Column;
			legend4.Name = Localizer.TranslateString("");
			legend4.TextWrapThreshold = 20;
			legend4.Title = Localizer.TranslateString("");
			this.FlowChart.Legends.Add(legend4);
			this.FlowChart.Location = new Point(0, 0);
			this.FlowChart.Margin = new Padding(1);
			this.FlowChart.Name = Localizer.TranslateString("");
			this.FlowChart.Size = new Size(951, 397);
			this.FlowChart.TabIndex = 15;
			title4.BackColor = Color.White;
			title4.BorderDashStyle = ChartDashStyle.NotSet;
			title4.Font = new Font(Localizer.TranslateString(""), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			title4.Name = Localizer.TranslateString("");
			title4.Text = Localizer.TranslateString("");
			title4.TextOrientation = TextOrientation.Horizontal;
			this.FlowChart.Titles.Add(title4);
			this.SeriesGroupBox.BackColor = Color.White;
			this.SeriesGroupBox.Controls.Add(this.ChartSplitter);
			this.SeriesGroupBox.Controls.Add(this.ExportProgressBar);
			this.SeriesGroupBox.Dock = DockStyle.Fill;
			this.SeriesGroupBox.Location = new Point(0, 0);
			this.SeriesGroupBox.Name = Localizer.TranslateString("");
			this.SeriesGroupBox.Size = new Size(267, 697);
			this.SeriesGroupBox.TabIndex = 0;
			this.SeriesGroupBox.TabStop = false;
			this.SeriesGroupBox.Text = Localizer.TranslateString("");
			this.ChartSplitter.Dock = DockStyle.Fill;
			this.ChartSplitter.IsSplitterFixed = true;
			this.ChartSplitter.Location = new Point(3, 16);
			this.ChartSplitter.Name = Localizer.TranslateString("");
			this.ChartSplitter.Orientation = Orientation.Horizontal;
			this.ChartSplitter.Panel1.Controls.Add(this.StationComboBox);
			this.ChartSplitter.Panel1.Controls.Add(this.StationLabel);
			this.ChartSplitter.Panel1.Controls.Add(this.SeriesListBox);
			this.ChartSplitter.Panel2.Controls.Add(this.DataSplitter);
			this.ChartSplitter.Size = new Size(261, 655);
			this.ChartSplitter.SplitterDistance = 80;
			this.ChartSplitter.SplitterWidth = 1;
			this.ChartSplitter.TabIndex = 28;
			this.StationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.StationComboBox.FormattingEnabled = true;
			this.StationComboBox.Location = new Point(107, 5);
			this.StationComboBox.Name = Localizer.TranslateString("");
			this.StationComboBox.Size = new Size(121, 21);
			this.StationComboBox.TabIndex = 2;
			this.StationComboBox.SelectedIndexChanged += new EventHandler(this.OnStationChanged);
			this.StationLabel.AutoSize = true;
			this.StationLabel.Location = new Point(27, 8);
			this.StationLabel.Name = Localizer.TranslateString("");
			this.StationLabel.Size = new Size(74, 13);
			this.StationLabel.TabIndex = 3;
			this.StationLabel.Text = Localizer.TranslateString("");
			this.SeriesListBox.Dock = DockStyle.Bottom;
			this.SeriesListBox.FormattingEnabled = true;
			this.SeriesListBox.Location = new Point(0, 37);
			this.SeriesListBox.Name = Localizer.TranslateString("");
			this.SeriesListBox.Size = new Size(261, 43);
			this.SeriesListBox.TabIndex = 14;
			this.SeriesListBox.SelectedIndexChanged += new EventHandler(this.OnCalibrateClick);
			this.DataSplitter.Dock = DockStyle.Fill;
			this.DataSplitter.IsSplitterFixed = true;
			this.DataSplitter.Location = new Point(0, 0);
			this.DataSplitter.Name = Localizer.TranslateString("");
			this.DataSplitter.Orientation = Orientation.Horizontal;
			this.DataSplitter.Panel1.Controls.Add(this.MainTabControl);
			this.DataSplitter.Panel1.Controls.Add(this.ResultsTabControl);
			this.DataSplitter.Panel2.Controls.Add(this.RainButton);
			this.DataSplitter.Panel2.Controls.Add(this.LoadStationsButton);
			this.DataSplitter.Size = new Size(261, 574);
			this.DataSplitter.SplitterDistance = 537;
			this.DataSplitter.SplitterWidth = 1;
			this.DataSplitter.TabIndex = 0;
			this.MainTabControl.Controls.Add(this.InputTabPage);
			this.MainTabControl.Controls.Add(this.ChartTabPage);
			this.MainTabControl.Controls.Add(this.ParametersTabPage);
			this.MainTabControl.Controls.Add(this.ResultsTabPage);
			this.MainTabControl.Controls.Add(this.HydrographTabPage);
			this.MainTabControl.Dock = DockStyle.Fill;
			this.MainTabControl.Location = new Point(0, 0);
			this.MainTabControl.Multiline = true;
			this.MainTabControl.Name = Localizer.TranslateString("");
			this.MainTabControl.Padding = new Point(2, 2);
			this.MainTabControl.SelectedIndex = 0;
			this.MainTabControl.Size = new Size(261, 242);
			this.MainTabControl.SizeMode = TabSizeMode.FillToRight;
			this.MainTabControl.TabIndex = 24;
			this.InputTabPage.Controls.Add(this.ResetButton);
			this.InputTabPage.Controls.Add(this.BrowseButton);
			this.InputTabPage.Controls.Add(this.PreviewButton);
			this.InputTabPage.Controls.Add(this.ParameterGroupBox);
			this.InputTabPage.Controls.Add(this.UnitsComboBox);
			this.InputTabPage.Controls.Add(this.UnitsLabel);
			this.InputTabPage.Controls.Add(this.TimeModeComboBox);
			this.InputTabPage.Controls.Add(this.TimeModeLabel);
			this.InputTabPage.Controls.Add(this.ModalityComboBox);
			this.InputTabPage.Controls.Add(this.ModalityLabel);
			this.InputTabPage.Controls.Add(this.IdfTypeComboBox);
			this.InputTabPage.Controls.Add(this.IdfTypeLabel);
			this.InputTabPage.Controls.Add(this.ExportToExcelCheckBox);
			this.InputTabPage.Controls.Add(this.ShowAllCheckBox);
			this.InputTabPage.Location = new Point(4, 20);
			this.InputTabPage.Name = Localizer.TranslateString("");
			this.InputTabPage.Padding = new Padding(3);
			this.InputTabPage.Size = new Size(253, 218);
			this.InputTabPage.TabIndex = 0;
			this.InputTabPage.Text = Localizer.TranslateString("");
			this.InputTabPage.UseVisualStyleBackColor = true;
			this.ResetButton.Font = new Font(Localizer.TranslateString(""), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.ResetButton.Location = new Point(170, 83);
			this.ResetButton.Name = Localizer.TranslateString("");
			this.ResetButton.Size = new Size(58, 19);
			this.ResetButton.TabIndex = 6;
			this.ResetButton.Text = Localizer.TranslateString("");
			this.ResetButton.TextAlign = ContentAlignment.TopCenter;
			this.ResetButton.UseVisualStyleBackColor = true;
			this.ResetButton.Click += new EventHandler(this.OnEditBoundsClick);
			this.BrowseButton.Font = new Font(Localizer.TranslateString(""), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.BrowseButton.Location = new Point(170, 59);
			this.BrowseButton.Name = Localizer.TranslateString("");
			this.BrowseButton.Size = new Size(58, 19);
			this.BrowseButton.TabIndex = 4;
			this.BrowseButton.Text = Localizer.TranslateString("");
			this.BrowseButton.TextAlign = ContentAlignment.TopCenter;
			this.BrowseButton.UseVisualStyleBackColor = true;
			this.BrowseButton.Click += new EventHandler(this.OnEditRangeClick);
			this.PreviewButton.Font = new Font(Localizer.TranslateString(""), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.PreviewButton.Location = new Point(170, 110);
			this.PreviewButton.Name = Localizer.TranslateString("");
			this.PreviewButton.Size = new Size(59, 19);
			this.PreviewButton.TabIndex = 8;
			this.PreviewButton.Text = Localizer.TranslateString("");
			this.PreviewButton.UseVisualStyleBackColor = true;
			this.PreviewButton.Click += new EventHandler(this.OnRunClick);
			this.ParameterGroupBox.Controls.Add(this.MaximumLabel);
			this.ParameterGroupBox.Controls.Add(this.StatusLabel);
			this.ParameterGroupBox.Controls.Add(this.OutputPathTextBox);
			this.ParameterGroupBox.Controls.Add(this.MinimumLabel);
			this.ParameterGroupBox.Controls.Add(this.HuffQuartileLabel);
			this.ParameterGroupBox.Controls.Add(this.HuffQuartileComboBox);
			this.ParameterGroupBox.Controls.Add(this.CalculateButton);
			this.ParameterGroupBox.Controls.Add(this.NameLabel);
			this.ParameterGroupBox.Controls.Add(this.resultTextBox);
			this.ParameterGroupBox.Controls.Add(this.StepLabel);
			this.ParameterGroupBox.Controls.Add(this.StepNumeric);
			this.ParameterGroupBox.Location = new Point(8, 133);
			this.ParameterGroupBox.Name = Localizer.TranslateString("");
			this.ParameterGroupBox.Size = new Size(221, 84);
			this.ParameterGroupBox.TabIndex = 35;
			this.ParameterGroupBox.TabStop = false;
			this.ParameterGroupBox.Text = Localizer.TranslateString("");
			this.MaximumLabel.AutoSize = true;
			this.MaximumLabel.Location = new Point(84, 64);
			this.MaximumLabel.Name = Localizer.TranslateString("");
			this.MaximumLabel.Size = new Size(43, 13);
			this.MaximumLabel.TabIndex = 25;
			this.MaximumLabel.Text = Localizer.TranslateString("");
			this.StatusLabel.AutoSize = true;
			this.StatusLabel.Font = new Font(Localizer.TranslateString(""), 9f, FontStyle.Italic, GraphicsUnit.Point, 0);
			this.StatusLabel.Location = new Point(9, 63);
			this.StatusLabel.Name = Localizer.TranslateString("");
			this.StatusLabel.Size = new Size(10, 16);
			this.StatusLabel.TabIndex = 24;
			this.StatusLabel.Text = Localizer.TranslateString("");
			this.OutputPathTextBox.Location = new Point(24, 61);
			this.OutputPathTextBox.Name = Localizer.TranslateString("");
			this.OutputPathTextBox.ReadOnly = true;
			this.OutputPathTextBox.Size = new Size(56, 20);
			this.OutputPathTextBox.TabIndex = 12;
			this.MinimumLabel.AutoSize = true;
			this.MinimumLabel.Location = new Point(80, 42);
			this.MinimumLabel.Name = Localizer.TranslateString("");
			this.MinimumLabel.Size = new Size(23, 13);
			this.MinimumLabel.TabIndex = 22;
			this.MinimumLabel.Text = Localizer.TranslateString("");
			this.HuffQuartileLabel.AutoSize = true;
			this.HuffQuartileLabel.Location = new Point(4, 19);
			this.HuffQuartileLabel.Name = Localizer.TranslateString("");
			this.HuffQuartileLabel.Size = new Size(17, 13);
			this.HuffQuartileLabel.TabIndex = 21;
			this.HuffQuartileLabel.Text = Localizer.TranslateString("");
			this.HuffQuartileComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.HuffQuartileComboBox.FormattingEnabled = true;
			this.HuffQuartileComboBox.Location = new Point(22, 15);
			this.HuffQuartileComboBox.Name = Localizer.TranslateString("");
			this.HuffQuartileComboBox.Size = new Size(58, 21);
			this.HuffQuartileComboBox.TabIndex = 9;
			this.CalculateButton.Location = new Point(151, 42);
			this.CalculateButton.Name = Localizer.TranslateString("");
			this.CalculateButton.Size = new Size(59, 19);
			this.CalculateButton.TabIndex = 13;
			this.CalculateButton.Text = Localizer.TranslateString("");
			this.CalculateButton.UseVisualStyleBackColor = true;
			this.CalculateButton.Click += new EventHandler(this.OnCalculateClick);
			this.NameLabel.AutoSize = true;
			this.NameLabel.Location = new Point(1, 42);
			this.NameLabel.Name = Localizer.TranslateString("");
			this.NameLabel.Size = new Size(21, 13);
			this.NameLabel.TabIndex = 3;
			this.NameLabel.Text = Localizer.TranslateString("");
			this.resultTextBox.Location = new Point(23, 39);
			this.resultTextBox.Name = Localizer.TranslateString("");
			this.resultTextBox.ReadOnly = true;
			this.resultTextBox.Size = new Size(56, 20);
			this.resultTextBox.TabIndex = 11;
			this.StepLabel.AutoSize = true;
			this.StepLabel.Location = new Point(100, 19);
			this.StepLabel.Name = Localizer.TranslateString("");
			this.StepLabel.Size = new Size(40, 13);
			this.StepLabel.TabIndex = 1;
			this.StepLabel.Text = Localizer.TranslateString("");
			this.StepNumeric.Location = new Point(146, 16);
			this.StepNumeric.Maximum = new decimal(new int[]
			{
				10000,
				0,
				0,
				0
			});
			this.StepNumeric.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.StepNumeric.Name = Localizer.TranslateString("");
			this.StepNumeric.Size = new Size(64, 20);
			this.StepNumeric.TabIndex = 10;
			this.StepNumeric.TextAlign = HorizontalAlignment.Right;
			this.StepNumeric.Value = new decimal(new int[]
			{
				60,
				0,
				0,
				0
			});
			this.UnitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.UnitsComboBox.FormattingEnabled = true;
			this.UnitsComboBox.Items.AddRange(new object[]
			{
				Localizer.TranslateString(""),
				Localizer.TranslateString("")
			});
			this.UnitsComboBox.Location = new Point(87, 83);
			this.UnitsComboBox.Name = Localizer.TranslateString("");
			this.UnitsComboBox.Size = new Size(77, 21);
			this.UnitsComboBox.TabIndex = 5;
			this.UnitsLabel.AutoSize = true;
			this.UnitsLabel.Location = new Point(6, 86);
			this.UnitsLabel.Name = Localizer.TranslateString("");
			this.UnitsLabel.Size = new Size(52, 13);
			this.UnitsLabel.TabIndex = 34;
			this.UnitsLabel.Text = Localizer.TranslateString("");
			this.TimeModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.TimeModeComboBox.FormattingEnabled = true;
			this.TimeModeComboBox.Items.AddRange(new object[]
			{
				Localizer.TranslateString(""),
				Localizer.TranslateString("")
			});
			this.TimeModeComboBox.Location = new Point(87, 59);
			this.TimeModeComboBox.Name = Localizer.TranslateString("");
			this.TimeModeComboBox.Size = new Size(77, 21);
			this.TimeModeComboBox.TabIndex = 3;
			this.TimeModeLabel.AutoSize = true;
			this.TimeModeLabel.Location = new Point(6, 62);
			this.TimeModeLabel.Name = Localizer.TranslateString("");
			this.TimeModeLabel.Size = new Size(82, 13);
			this.TimeModeLabel.TabIndex = 32;
			this.TimeModeLabel.Text = Localizer.TranslateString("");
			this.ModalityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ModalityComboBox.FormattingEnabled = true;
			this.ModalityComboBox.Items.AddRange(new object[]
			{
				Localizer.TranslateString(""),
				Localizer.TranslateString("")
			});
			this.ModalityComboBox.Location = new Point(87, 35);
			this.ModalityComboBox.Name = Localizer.TranslateString("");
			this.ModalityComboBox.Size = new Size(142, 21);
			this.ModalityComboBox.TabIndex = 2;
			this.ModalityLabel.AutoSize = true;
			this.ModalityLabel.Location = new Point(6, 38);
			this.ModalityLabel.Name = Localizer.TranslateString("");
			this.ModalityLabel.Size = new Size(56, 13);
			this.ModalityLabel.TabIndex = 30;
			this.ModalityLabel.Text = Localizer.TranslateString("");
			this.IdfTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.IdfTypeComboBox.FormattingEnabled = true;
			this.IdfTypeComboBox.Items.AddRange(new object[]
			{
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString("")
			});
			this.IdfTypeComboBox.Location = new Point(87, 11);
			this.IdfTypeComboBox.Name = Localizer.TranslateString("");
			this.IdfTypeComboBox.Size = new Size(143, 21);
			this.IdfTypeComboBox.TabIndex = 1;
			this.IdfTypeLabel.AutoSize = true;
			this.IdfTypeLabel.Location = new Point(6, 14);
			this.IdfTypeLabel.Name = Localizer.TranslateString("");
			this.IdfTypeLabel.Size = new Size(42, 13);
			this.IdfTypeLabel.TabIndex = 28;
			this.IdfTypeLabel.Text = Localizer.TranslateString("");
			this.ExportToExcelCheckBox.AutoSize = true;
			this.ExportToExcelCheckBox.Location = new Point(9, 110);
			this.ExportToExcelCheckBox.Name = Localizer.TranslateString("");
			this.ExportToExcelCheckBox.Size = new Size(103, 17);
			this.ExportToExcelCheckBox.TabIndex = 7;
			this.ExportToExcelCheckBox.Text = Localizer.TranslateString("");
			this.ExportToExcelCheckBox.UseVisualStyleBackColor = true;
			this.ShowAllCheckBox.AutoSize = true;
			this.ShowAllCheckBox.Location = new Point(138, 506);
			this.ShowAllCheckBox.Name = Localizer.TranslateString("");
			this.ShowAllCheckBox.Size = new Size(76, 17);
			this.ShowAllCheckBox.TabIndex = 13;
			this.ShowAllCheckBox.Text = Localizer.TranslateString("");
			this.ShowAllCheckBox.UseVisualStyleBackColor = true;
			this.ShowAllCheckBox.Visible = false;
			this.ChartTabPage.Controls.Add(this.ExportGroupBox);
			this.ChartTabPage.Location = new Point(4, 20);
			this.ChartTabPage.Name = Localizer.TranslateString("");
			this.ChartTabPage.Size = new Size(252, 218);
			this.ChartTabPage.TabIndex = 5;
			this.ChartTabPage.Text = Localizer.TranslateString("");
			this.ChartTabPage.UseVisualStyleBackColor = true;
			this.ExportGroupBox.Controls.Add(this.ChartTypeComboBox);
			this.ExportGroupBox.Controls.Add(this.ParameterNumeric);
			this.ExportGroupBox.Controls.Add(this.ParameterLabel);
			this.ExportGroupBox.Controls.Add(this.ParameterUnitLabel);
			this.ExportGroupBox.Location = new Point(7, 3);
			this.ExportGroupBox.Name = Localizer.TranslateString("");
			this.ExportGroupBox.Size = new Size(225, 66);
			this.ExportGroupBox.TabIndex = 22;
			this.ExportGroupBox.TabStop = false;
			this.ExportGroupBox.Text = Localizer.TranslateString("");
			this.ChartTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ChartTypeComboBox.FormattingEnabled = true;
			this.ChartTypeComboBox.Items.AddRange(new object[]
			{
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString("")
			});
			this.ChartTypeComboBox.Location = new Point(98, 38);
			this.ChartTypeComboBox.Name = Localizer.TranslateString("");
			this.ChartTypeComboBox.Size = new Size(121, 21);
			this.ChartTypeComboBox.TabIndex = 29;
			this.ChartTypeComboBox.SelectedIndexChanged += new EventHandler(this.OnIntervalChanged);
			this.ParameterNumeric.DecimalPlaces = 2;
			this.ParameterNumeric.Location = new Point(159, 12);
			this.ParameterNumeric.Maximum = new decimal(new int[]
			{
				10000,
				0,
				0,
				0
			});
			this.ParameterNumeric.Minimum = new decimal(new int[]
			{
				5,
				0,
				0,
				65536
			});
			this.ParameterNumeric.Name = Localizer.TranslateString("");
			this.ParameterNumeric.Size = new Size(61, 20);
			this.ParameterNumeric.TabIndex = 9;
			this.ParameterNumeric.TextAlign = HorizontalAlignment.Right;
			this.ParameterNumeric.Value = new decimal(new int[]
			{
				24,
				0,
				0,
				0
			});
			this.ParameterLabel.AutoSize = true;
			this.ParameterLabel.Location = new Point(0, 40);
			this.ParameterLabel.Name = Localizer.TranslateString("");
			this.ParameterLabel.Size = new Size(48, 13);
			this.ParameterLabel.TabIndex = 10;
			this.ParameterLabel.Text = Localizer.TranslateString("");
			this.ParameterUnitLabel.AutoSize = true;
			this.ParameterUnitLabel.Location = new Point(0, 16);
			this.ParameterUnitLabel.Name = Localizer.TranslateString("");
			this.ParameterUnitLabel.Size = new Size(143, 13);
			this.ParameterUnitLabel.TabIndex = 8;
			this.ParameterUnitLabel.Text = Localizer.TranslateString("");
			this.ParametersTabPage.Controls.Add(this.ModeComboBox);
			this.ParametersTabPage.Controls.Add(this.AreaLabel);
			this.ParametersTabPage.Controls.Add(this.MethodGroupBox);
			this.ParametersTabPage.Location = new Point(4, 20);
			this.ParametersTabPage.Name = Localizer.TranslateString("");
			this.ParametersTabPage.Padding = new Padding(3);
			this.ParametersTabPage.Size = new Size(252, 218);
			this.ParametersTabPage.TabIndex = 1;
			this.ParametersTabPage.Text = Localizer.TranslateString("");
			this.ParametersTabPage.UseVisualStyleBackColor = true;
			this.ModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ModeComboBox.Font = new Font(Localizer.TranslateString(""), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.ModeComboBox.FormattingEnabled = true;
			this.ModeComboBox.Items.AddRange(new object[]
			{
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString("")
			});
			this.ModeComboBox.Location = new Point(11, 19);
			this.ModeComboBox.Name = Localizer.TranslateString("");
			this.ModeComboBox.Size = new Size(220, 20);
			this.ModeComboBox.TabIndex = 3;
			this.ModeComboBox.SelectedIndexChanged += new EventHandler(this.OnHydrographTypeChanged);
			this.AreaLabel.AutoSize = true;
			this.AreaLabel.Location = new Point(8, 3);
			this.AreaLabel.Name = Localizer.TranslateString("");
			this.AreaLabel.Size = new Size(98, 13);
			this.AreaLabel.TabIndex = 0;
			this.AreaLabel.Text = Localizer.TranslateString("");
			this.MethodGroupBox.Controls.Add(this.ShowGridCheckBox);
			this.MethodGroupBox.Controls.Add(this.MaxDurationNumeric);
			this.MethodGroupBox.Controls.Add(this.RectangularRadioButton);
			this.MethodGroupBox.Controls.Add(this.MinDurationNumeric);
			this.MethodGroupBox.Controls.Add(this.StatusMessageLabel);
			this.MethodGroupBox.Controls.Add(this.AlternatingBlockRadioButton);
			this.MethodGroupBox.Controls.Add(this.ScsTypeComboBox);
			this.MethodGroupBox.Controls.Add(this.ValueLabel);
			this.MethodGroupBox.Controls.Add(this.DurationUnitComboBox);
			this.MethodGroupBox.Controls.Add(this.HuffRadioButton);
			this.MethodGroupBox.Controls.Add(this.ScsRadioButton);
			this.MethodGroupBox.Location = new Point(8, 41);
			this.MethodGroupBox.Name = Localizer.TranslateString("");
			this.MethodGroupBox.Size = new Size(224, 173);
			this.MethodGroupBox.TabIndex = 13;
			this.MethodGroupBox.TabStop = false;
			this.MethodGroupBox.Text = Localizer.TranslateString("");
			this.ShowGridCheckBox.AutoSize = true;
			this.ShowGridCheckBox.Font = new Font(Localizer.TranslateString(""), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.ShowGridCheckBox.Location = new Point(6, 150);
			this.ShowGridCheckBox.Name = Localizer.TranslateString("");
			this.ShowGridCheckBox.Size = new Size(115, 17);
			this.ShowGridCheckBox.TabIndex = 12;
			this.ShowGridCheckBox.Text = Localizer.TranslateString("");
			this.ShowGridCheckBox.UseVisualStyleBackColor = true;
			this.MaxDurationNumeric.Enabled = false;
			this.MaxDurationNumeric.Location = new Point(144, 127);
			this.MaxDurationNumeric.Maximum = new decimal(new int[]
			{
				50000,
				0,
				0,
				0
			});
			this.MaxDurationNumeric.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.MaxDurationNumeric.Name = Localizer.TranslateString("");
			this.MaxDurationNumeric.Size = new Size(76, 20);
			this.MaxDurationNumeric.TabIndex = 17;
			this.MaxDurationNumeric.TextAlign = HorizontalAlignment.Right;
			this.MaxDurationNumeric.Value = new decimal(new int[]
			{
				24,
				0,
				0,
				0
			});
			this.RectangularRadioButton.AutoSize = true;
			this.RectangularRadioButton.Location = new Point(12, 11);
			this.RectangularRadioButton.Name = Localizer.TranslateString("");
			this.RectangularRadioButton.Size = new Size(115, 17);
			this.RectangularRadioButton.TabIndex = 4;
			this.RectangularRadioButton.Text = Localizer.TranslateString("");
			this.RectangularRadioButton.UseVisualStyleBackColor = true;
			this.MinDurationNumeric.DecimalPlaces = 2;
			this.MinDurationNumeric.Increment = new decimal(new int[]
			{
				6,
				0,
				0,
				0
			});
			this.MinDurationNumeric.Location = new Point(144, 102);
			this.MinDurationNumeric.Maximum = new decimal(new int[]
			{
				10000,
				0,
				0,
				0
			});
			this.MinDurationNumeric.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.MinDurationNumeric.Name = Localizer.TranslateString("");
			this.MinDurationNumeric.Size = new Size(76, 20);
			this.MinDurationNumeric.TabIndex = 15;
			this.MinDurationNumeric.TextAlign = HorizontalAlignment.Right;
			this.MinDurationNumeric.Value = new decimal(new int[]
			{
				24,
				0,
				0,
				0
			});
			this.StatusMessageLabel.AutoSize = true;
			this.StatusMessageLabel.Enabled = false;
			this.StatusMessageLabel.Location = new Point(6, 129);
			this.StatusMessageLabel.Name = Localizer.TranslateString("");
			this.StatusMessageLabel.Size = new Size(53, 13);
			this.StatusMessageLabel.TabIndex = 16;
			this.StatusMessageLabel.Text = Localizer.TranslateString("");
			this.AlternatingBlockRadioButton.AutoSize = true;
			this.AlternatingBlockRadioButton.Checked = true;
			this.AlternatingBlockRadioButton.Location = new Point(12, 76);
			this.AlternatingBlockRadioButton.Name = Localizer.TranslateString("");
			this.AlternatingBlockRadioButton.Size = new Size(136, 17);
			this.AlternatingBlockRadioButton.TabIndex = 7;
			this.AlternatingBlockRadioButton.TabStop = true;
			this.AlternatingBlockRadioButton.Text = Localizer.TranslateString("");
			this.AlternatingBlockRadioButton.UseVisualStyleBackColor = true;
			this.AlternatingBlockRadioButton.CheckedChanged += new EventHandler(this.OnManualToggled);
			this.ScsTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ScsTypeComboBox.FormattingEnabled = true;
			this.ScsTypeComboBox.Items.AddRange(new object[]
			{
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString("")
			});
			this.ScsTypeComboBox.Location = new Point(83, 28);
			this.ScsTypeComboBox.Name = Localizer.TranslateString("");
			this.ScsTypeComboBox.Size = new Size(133, 21);
			this.ScsTypeComboBox.TabIndex = 8;
			this.ValueLabel.AutoSize = true;
			this.ValueLabel.Location = new Point(5, 105);
			this.ValueLabel.Name = Localizer.TranslateString("");
			this.ValueLabel.Size = new Size(135, 13);
			this.ValueLabel.TabIndex = 14;
			this.ValueLabel.Text = Localizer.TranslateString("");
			this.DurationUnitComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.DurationUnitComboBox.FormattingEnabled = true;
			this.DurationUnitComboBox.Items.AddRange(new object[]
			{
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString(""),
				Localizer.TranslateString("")
			});
			this.DurationUnitComboBox.Location = new Point(83, 52);
			this.DurationUnitComboBox.Name = Localizer.TranslateString("");
			this.DurationUnitComboBox.Size = new Size(133, 21);
			this.DurationUnitComboBox.TabIndex = 9;
			this.HuffRadioButton.AutoSize = true;
			this.HuffRadioButton.Location = new Point(12, 56);
			this.HuffRadioButton.Name = Localizer.TranslateString("");
			this.HuffRadioButton.Size = new Size(53, 17);
			this.HuffRadioButton.TabIndex = 6;
			this.HuffRadioButton.Text = Localizer.TranslateString("");
			this.HuffRadioButton.UseVisualStyleBackColor = true;
			this.ScsRadioButton.AutoSize = true;
			this.ScsRadioButton.Location = new Point(12, 32);
			this.ScsRadioButton.Name = Localizer.TranslateString("");
			this.ScsRadioButton.Size = new Size(46, 17);
			this.ScsRadioButton.TabIndex = 5;
			this.ScsRadioButton.Text = Localizer.TranslateString("");
			this.ScsRadioButton.UseVisualStyleBackColor = true;
			this.ResultsTabPage.Controls.Add(this.ReturnPeriodNumeric);
			this.ResultsTabPage.Controls.Add(this.ChartTitleLabel);
			this.ResultsTabPage.Controls.Add(this.TimeStepLabel);
			this.ResultsTabPage.Controls.Add(this.ReturnPeriodLabel);
			this.ResultsTabPage.Controls.Add(this.TimeStepNumeric);
			this.ResultsTabPage.Controls.Add(this.DurationLabel);
			this.ResultsTabPage.Controls.Add(this.AreaNumeric);
			this.ResultsTabPage.Controls.Add(this.DurationNumeric);
			this.ResultsTabPage.Location = new Point(4, 20);
			this.ResultsTabPage.Name = Localizer.TranslateString("");
			this.ResultsTabPage.Size = new Size(252, 218);
			this.ResultsTabPage.TabIndex = 3;
			this.ResultsTabPage.Text = Localizer.TranslateString("");
			this.ResultsTabPage.UseVisualStyleBackColor = true;
			this.ReturnPeriodNumeric.DecimalPlaces = 2;
			this.ReturnPeriodNumeric.Increment = new decimal(new int[]
			{
				5,
				0,
				0,
				0
			});
			this.ReturnPeriodNumeric.Location = new Point(171, 102);
			this.ReturnPeriodNumeric.Name = Localizer.TranslateString("");
			this.ReturnPeriodNumeric.Size = new Size(61, 20);
			this.ReturnPeriodNumeric.TabIndex = 4;
			this.ReturnPeriodNumeric.TextAlign = HorizontalAlignment.Right;
			this.ChartTitleLabel.AutoSize = true;
			this.ChartTitleLabel.Location = new Point(15, 19);
			this.ChartTitleLabel.Name = Localizer.TranslateString("");
			this.ChartTitleLabel.Size = new Size(61, 13);
			this.ChartTitleLabel.TabIndex = 4;
			this.ChartTitleLabel.Text = Localizer.TranslateString("");
			this.TimeStepLabel.AutoSize = true;
			this.TimeStepLabel.Location = new Point(15, 50);
			this.TimeStepLabel.Name = Localizer.TranslateString("");
			this.TimeStepLabel.Size = new Size(124, 13);
			this.TimeStepLabel.TabIndex = 0;
			this.TimeStepLabel.Text = Localizer.TranslateString("");
			this.ReturnPeriodLabel.AutoSize = true;
			this.ReturnPeriodLabel.Location = new Point(15, 106);
			this.ReturnPeriodLabel.Name = Localizer.TranslateString("");
			this.ReturnPeriodLabel.Size = new Size(116, 13);
			this.ReturnPeriodLabel.TabIndex = 6;
			this.ReturnPeriodLabel.Text = Localizer.TranslateString("");
			this.TimeStepNumeric.DecimalPlaces = 2;
			this.TimeStepNumeric.Location = new Point(170, 48);
			this.TimeStepNumeric.Minimum = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.TimeStepNumeric.Name = Localizer.TranslateString("");
			this.TimeStepNumeric.Size = new Size(61, 20);
			this.TimeStepNumeric.TabIndex = 2;
			this.TimeStepNumeric.TextAlign = HorizontalAlignment.Right;
			this.TimeStepNumeric.Value = new decimal(new int[]
			{
				60,
				0,
				0,
				0
			});
			this.DurationLabel.AutoSize = true;
			this.DurationLabel.Location = new Point(15, 76);
			this.DurationLabel.Name = Localizer.TranslateString("");
			this.DurationLabel.Size = new Size(143, 13);
			this.DurationLabel.TabIndex = 2;
			this.DurationLabel.Text = Localizer.TranslateString("");
			this.AreaNumeric.DecimalPlaces = 2;
			this.AreaNumeric.Location = new Point(142, 17);
			this.AreaNumeric.Maximum = new decimal(new int[]
			{
				276447232,
				23283,
				0,
				0
			});
			this.AreaNumeric.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				131072
			});
			this.AreaNumeric.Name = Localizer.TranslateString("");
			this.AreaNumeric.Size = new Size(89, 20);
			this.AreaNumeric.TabIndex = 1;
			this.AreaNumeric.TextAlign = HorizontalAlignment.Right;
			this.AreaNumeric.Value = new decimal(new int[]
			{
				80,
				0,
				0,
				0
			});
			this.DurationNumeric.DecimalPlaces = 2;
			this.DurationNumeric.Location = new Point(170, 74);
			this.DurationNumeric.Minimum = new decimal(new int[]
			{
				5,
				0,
				0,
				131072
			});
			this.DurationNumeric.Name = Localizer.TranslateString("");
			this.DurationNumeric.Size = new Size(61, 20);
			this.DurationNumeric.TabIndex = 3;
			this.DurationNumeric.TextAlign = HorizontalAlignment.Right;
			this.DurationNumeric.Value = new decimal(new int[]
			{
				35,
				0,
				0,
				65536
			});
			this.HydrographTabPage.Controls.Add(this.LogScaleCheckBox);
			this.HydrographTabPage.Controls.Add(this.ResultsGrid);
			this.HydrographTabPage.Controls.Add(this.AxisGroupBox);
			this.HydrographTabPage.Controls.Add(this.ChartOptionsGroupBox);
			this.HydrographTabPage.Location = new Point(4, 20);
			this.HydrographTabPage.Name = Localizer.TranslateString("");
			this.HydrographTabPage.Size = new Size(252, 218);
			this.HydrographTabPage.TabIndex = 4;
			this.HydrographTabPage.Text = Localizer.TranslateString("");
			this.HydrographTabPage.UseVisualStyleBackColor = true;
			this.LogScaleCheckBox.AutoSize = true;
			this.LogScaleCheckBox.Location = new Point(7, 3);
			this.LogScaleCheckBox.Name = Localizer.TranslateString("");
			this.LogScaleCheckBox.Size = new Size(174, 17);
			this.LogScaleCheckBox.TabIndex = 30;
			this.LogScaleCheckBox.Text = Localizer.TranslateString("");
			this.LogScaleCheckBox.UseVisualStyleBackColor = true;
			this.ResultsGrid.AllowUserToAddRows = false;
			this.ResultsGrid.AllowUserToDeleteRows = false;
			this.ResultsGrid.AllowUserToResizeColumns = false;
			this.ResultsGrid.AllowUserToResizeRows = false;
			this.ResultsGrid.BackgroundColor = Color.White;
			this.ResultsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.ResultsGrid.Location = new Point(10, 220);
			this.ResultsGrid.Name = Localizer.TranslateString("");
			this.ResultsGrid.RowHeadersWidth = 15;
			this.ResultsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.ResultsGrid.ShowCellErrors = false;
			this.ResultsGrid.ShowCellToolTips = false;
			this.ResultsGrid.ShowEditingIcon = false;
			this.ResultsGrid.ShowRowErrors = false;
			this.ResultsGrid.Size = new Size(10, 11);
			this.ResultsGrid.TabIndex = 28;
			this.ResultsGrid.Visible = false;
			this.AxisGroupBox.Controls.Add(this.HydrographGrid);
			this.AxisGroupBox.Controls.Add(this.ExportHydrographButton);
			this.AxisGroupBox.Location = new Point(4, 84);
			this.AxisGroupBox.Name = Localizer.TranslateString("");
			this.AxisGroupBox.Size = new Size(231, 132);
			this.AxisGroupBox.TabIndex = 4;
			this.AxisGroupBox.TabStop = false;
			this.AxisGroupBox.Text = Localizer.TranslateString("");
			this.HydrographGrid.AllowUserToAddRows = false;
			this.HydrographGrid.AllowUserToDeleteRows = false;
			this.HydrographGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.HydrographGrid.BackgroundColor = Color.White;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = SystemColors.Control;
			dataGridViewCellStyle.Font = new Font(Localizer.TranslateString(""), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = Color.White;
			dataGridViewCellStyle.SelectionForeColor = Color.Black;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.HydrographGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.HydrographGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.HydrographGrid.Columns.AddRange(new DataGridViewColumn[]
			{
				this.TimeColumn,
				this.EditColumn,
				this.ViewColumn
			});
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font(Localizer.TranslateString(""), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.GradientInactiveCaption;
			dataGridViewCellStyle2.SelectionForeColor = Color.Black;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.HydrographGrid.DefaultCellStyle = dataGridViewCellStyle2;
			this.HydrographGrid.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.HydrographGrid.GridColor = Color.Black;
			this.HydrographGrid.Location = new Point(8, 31);
			this.HydrographGrid.Name = Localizer.TranslateString("");
			this.HydrographGrid.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new Font(Localizer.TranslateString(""), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.GradientInactiveCaption;
			dataGridViewCellStyle3.SelectionForeColor = Color.Black;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.HydrographGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.HydrographGrid.RowHeadersVisible = false;
			this.HydrographGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.HydrographGrid.Size = new Size(217, 98);
			this.HydrographGrid.TabIndex = 1;
			this.HydrographGrid.CellContentClick += new DataGridViewCellEventHandler(this.OnWeirGridCellClick);
			this.HydrographGrid.KeyUp += new KeyEventHandler(this.OnWeirGridKeyDown);
			this.TimeColumn.FillWeight = 81.97452f;
			this.TimeColumn.HeaderText = Localizer.TranslateString("");
			this.TimeColumn.Name = Localizer.TranslateString("");
			this.TimeColumn.ReadOnly = true;
			this.EditColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.EditColumn.HeaderText = Localizer.TranslateString("");
			this.EditColumn.Name = Localizer.TranslateString("");
			this.EditColumn.ReadOnly = true;
			this.EditColumn.Width = 40;
			this.ViewColumn.FillWeight = 28.02548f;
			this.ViewColumn.HeaderText = Localizer.TranslateString("");
			this.ViewColumn.Name = Localizer.TranslateString("");
			this.ViewColumn.ReadOnly = true;
			this.ExportHydrographButton.Font = new Font(Localizer.TranslateString(""), 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.ExportHydrographButton.Location = new Point(199, 8);
			this.ExportHydrographButton.Name = Localizer.TranslateString("");
			this.ExportHydrographButton.Size = new Size(23, 23);
			this.ExportHydrographButton.TabIndex = 2;
			this.ExportHydrographButton.Text = Localizer.TranslateString("");
			this.ExportHydrographButton.UseVisualStyleBackColor = true;
			this.ExportHydrographButton.Click += new EventHandler(this.OnAddWeirClick);
			this.ChartOptionsGroupBox.Controls.Add(this.AxisLabel);
			this.ChartOptionsGroupBox.Controls.Add(this.AxisNumeric);
			this.ChartOptionsGroupBox.Controls.Add(this.ChartButton);
			this.ChartOptionsGroupBox.Controls.Add(this.ChartSeriesComboBox);
			this.ChartOptionsGroupBox.Controls.Add(this.ChartSeriesLabel);
			this.ChartOptionsGroupBox.Location = new Point(3, 20);
			this.ChartOptionsGroupBox.Name = Localizer.TranslateString("");
			this.ChartOptionsGroupBox.Size = new Size(233, 63);
			this.ChartOptionsGroupBox.TabIndex = 3;
			this.ChartOptionsGroupBox.TabStop = false;
			this.ChartOptionsGroupBox.Text = Localizer.TranslateString("");
			this.AxisLabel.AutoSize = true;
			this.AxisLabel.Location = new Point(2, 43);
			this.AxisLabel.Name = Localizer.TranslateString("");
			this.AxisLabel.Size = new Size(119, 13);
			this.AxisLabel.TabIndex = 5;
			this.AxisLabel.Text = Localizer.TranslateString("");
			this.AxisNumeric.DecimalPlaces = 3;
			this.AxisNumeric.Location = new Point(148, 39);
			this.AxisNumeric.Maximum = new decimal(new int[]
			{
				100000000,
				0,
				0,
				0
			});
			this.AxisNumeric.Minimum = new decimal(new int[]
			{
				20000,
				0,
				0,
				-2147483648
			});
			this.AxisNumeric.Name = Localizer.TranslateString("");
			this.AxisNumeric.Size = new Size(80, 20);
			this.AxisNumeric.TabIndex = 4;
			this.AxisNumeric.TextAlign = HorizontalAlignment.Right;
			this.AxisNumeric.Value = new decimal(new int[]
			{
				1735,
				0,
				0,
				0
			});
			this.ChartButton.Location = new Point(209, 13);
			this.ChartButton.Name = Localizer.TranslateString("");
			this.ChartButton.Size = new Size(21, 21);
			this.ChartButton.TabIndex = 3;
			this.ChartButton.Text = Localizer.TranslateString("");
			this.ChartButton.UseVisualStyleBackColor = true;
			this.ChartButton.Click += new EventHandler(this.OnLoadCurveClick);
			this.ChartSeriesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ChartSeriesComboBox.FormattingEnabled = true;
			this.ChartSeriesComboBox.Location = new Point(116, 13);
			this.ChartSeriesComboBox.Name = Localizer.TranslateString("");
			this.ChartSeriesComboBox.Size = new Size(90, 21);
			this.ChartSeriesComboBox.TabIndex = 1;
			this.ChartSeriesLabel.AutoSize = true;
			this.ChartSeriesLabel.Location = new Point(1, 16);
			this.ChartSeriesLabel.Name = Localizer.TranslateString("");
			this.ChartSeriesLabel.Size = new Size(113, 13);
			this.ChartSeriesLabel.TabIndex = 0;
			this.ChartSeriesLabel.Text = Localizer.TranslateString("");
			this.ResultsTabControl.Controls.Add(this.TableTabPage);
			this.ResultsTabControl.Dock = DockStyle.Bottom;
			this.ResultsTabControl.Location = new Point(0, 242);
			this.ResultsTabControl.Name = Localizer.TranslateString("");
			this.ResultsTabControl.SelectedIndex = 0;
			this.ResultsTabControl.Size = new Size(261, 295);
			this.ResultsTabControl.TabIndex = 25;
			this.TableTabPage.Controls.Add(this.resultsTree);
			this.TableTabPage.Controls.Add(this.NotesTextBox);
			this.TableTabPage.Location = new Point(4, 22);
			this.TableTabPage.Name = Localizer.TranslateString("");
			this.TableTabPage.Padding = new Padding(3);
			this.TableTabPage.Size = new Size(253, 269);
			this.TableTabPage.TabIndex = 0;
			this.TableTabPage.Text = Localizer.TranslateString("");
			this.TableTabPage.UseVisualStyleBackColor = true;
			((TreeView)this.resultsTree).BorderStyle = BorderStyle.FixedSingle;
			((Control)this.resultsTree).Dock = DockStyle.Fill;
			((TreeView)this.resultsTree).FullRowSelect = true;
			((TreeView)this.resultsTree).HideSelection = false;
			((Control)this.resultsTree).Location = new Point(3, 3);
			((Control)this.resultsTree).Name = Localizer.TranslateString("");
			treeNode.Name = Localizer.TranslateString("");
			treeNode.Text = Localizer.TranslateString("");
			((TreeView)this.resultsTree).Nodes.AddRange(new TreeNode[]
			{
				treeNode
			});
			((Control)this.resultsTree).Size = new Size(247, 172);
			((Control)this.resultsTree).TabIndex = 10;
			((TreeView)this.resultsTree).AfterSelect += new TreeViewEventHandler(this.OnTreeViewAfterSelect);
			((TreeView)this.resultsTree).NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.OnTreeNodeMouseClick);
			this.NotesTextBox.BackColor = Color.White;
			this.NotesTextBox.BorderStyle = BorderStyle.FixedSingle;
			this.NotesTextBox.Dock = DockStyle.Bottom;
			this.NotesTextBox.Location = new Point(3, 175);
			this.NotesTextBox.Multiline = true;
			this.NotesTextBox.Name = Localizer.TranslateString("");
			this.NotesTextBox.ReadOnly = true;
			this.NotesTextBox.ScrollBars = ScrollBars.Vertical;
			this.NotesTextBox.Size = new Size(247, 91);
			this.NotesTextBox.TabIndex = 9;
			this.RainButton.Location = new Point(14, 5);
			this.RainButton.Name = Localizer.TranslateString("");
			this.RainButton.Size = new Size(119, 23);
			this.RainButton.TabIndex = 23;
			this.RainButton.Text = Localizer.TranslateString("");
			this.RainButton.UseVisualStyleBackColor = true;
			this.RainButton.Click += new EventHandler(this.RunAnalysis);
			this.LoadStationsButton.Enabled = false;
			this.LoadStationsButton.Location = new Point(139, 5);
			this.LoadStationsButton.Name = Localizer.TranslateString("");
			this.LoadStationsButton.Size = new Size(110, 23);
			this.LoadStationsButton.TabIndex = 24;
			this.LoadStationsButton.Text = Localizer.TranslateString("");
			this.LoadStationsButton.UseVisualStyleBackColor = true;
			this.LoadStationsButton.Click += new EventHandler(this.ExportButton_Click);
			this.ExportProgressBar.Dock = DockStyle.Bottom;
			this.ExportProgressBar.Location = new Point(3, 671);
			this.ExportProgressBar.Name = Localizer.TranslateString("");
			this.ExportProgressBar.Size = new Size(261, 23);
			this.ExportProgressBar.TabIndex = 27;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			base.ClientSize = new Size(1222, 697);
			base.Controls.Add(this.MainSplitter);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = Localizer.TranslateString("");
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.SizeGripStyle = SizeGripStyle.Hide;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = Localizer.TranslateString("");
			base.Load += new EventHandler(this.OnFormLoad);
			this.MainSplitter.Panel1.ResumeLayout(false);
			this.MainSplitter.Panel2.ResumeLayout(false);
			((ISupportInitialize)this.MainSplitter).EndInit();
			this.MainSplitter.ResumeLayout(false);
			this.SideSplitter.Panel1.ResumeLayout(false);
			this.SideSplitter.Panel2.ResumeLayout(false);
			((ISupportInitialize)this.SideSplitter).EndInit();
			this.SideSplitter.ResumeLayout(false);
			((ISupportInitialize)this.inflowChart).EndInit();
			((ISupportInitialize)this.outflowChart).EndInit();
			((ISupportInitialize)this.MainChart).EndInit();
			((ISupportInitialize)this.FlowChart).EndInit();
			this.SeriesGroupBox.ResumeLayout(false);
			this.ChartSplitter.Panel1.ResumeLayout(false);
			this.ChartSplitter.Panel1.PerformLayout();
			this.ChartSplitter.Panel2.ResumeLayout(false);
			((ISupportInitialize)this.ChartSplitter).EndInit();
			this.ChartSplitter.ResumeLayout(false);
			this.DataSplitter.Panel1.ResumeLayout(false);
			this.DataSplitter.Panel2.ResumeLayout(false);
			((ISupportInitialize)this.DataSplitter).EndInit();
			this.DataSplitter.ResumeLayout(false);
			this.MainTabControl.ResumeLayout(false);
			this.InputTabPage.ResumeLayout(false);
			this.InputTabPage.PerformLayout();
			this.ParameterGroupBox.ResumeLayout(false);
			this.ParameterGroupBox.PerformLayout();
			((ISupportInitialize)this.StepNumeric).EndInit();
			this.ChartTabPage.ResumeLayout(false);
			this.ExportGroupBox.ResumeLayout(false);
			this.ExportGroupBox.PerformLayout();
			((ISupportInitialize)this.ParameterNumeric).EndInit();
			this.ParametersTabPage.ResumeLayout(false);
			this.ParametersTabPage.PerformLayout();
			this.MethodGroupBox.ResumeLayout(false);
			this.MethodGroupBox.PerformLayout();
			((ISupportInitialize)this.MaxDurationNumeric).EndInit();
			((ISupportInitialize)this.MinDurationNumeric).EndInit();
			this.ResultsTabPage.ResumeLayout(false);
			this.ResultsTabPage.PerformLayout();
			((ISupportInitialize)this.ReturnPeriodNumeric).EndInit();
			((ISupportInitialize)this.TimeStepNumeric).EndInit();
			((ISupportInitialize)this.AreaNumeric).EndInit();
			((ISupportInitialize)this.DurationNumeric).EndInit();
			this.HydrographTabPage.ResumeLayout(false);
			this.HydrographTabPage.PerformLayout();
			((ISupportInitialize)this.ResultsGrid).EndInit();
			this.AxisGroupBox.ResumeLayout(false);
			((ISupportInitialize)this.HydrographGrid).EndInit();
			this.ChartOptionsGroupBox.ResumeLayout(false);
			this.ChartOptionsGroupBox.PerformLayout();
			((ISupportInitialize)this.AxisNumeric).EndInit();
			this.ResultsTabControl.ResumeLayout(false);
			this.TableTabPage.ResumeLayout(false);
			this.TableTabPage.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
