/*
 * Loads a text file of numbers, one per line, and hands them to background work whose results are
 * later bound to the grids. OnOpenFileClick parses every line to a double, rejects files with
 * fewer than six values, stores the list in values, then calls StartWorkers and enables the run,
 * save and save-as buttons. StartWorkers raises worker.keepRunning and starts one thread on
 * worker.RunWorkflow and another on Mostrado. BindResults lowers that flag, binds
 * distributionService results to the grids and copies its confidence level back into the slider
 * and text box.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Brisato;
#endregion

namespace App.Distributions
{
    public partial class MainForm : Form
    {
        #region Campos y Propiedades

        /// <summary>
        /// Holds the numbers from the last accepted file; it is replaced only after a file passes
        /// parsing and the six-value check.
        /// </summary>
        List<double> values;

        AplicaDistribucionF distributionService;

        /// <summary>
        /// BinFlags below is also sized 29.
        /// </summary>
        const int BinCount = 29;
        CalculationWorker worker;
        Thread workerThread;

        MenuStrip mainMenu;
        ToolStripMenuItem fileMenuItem;
        ToolStripMenuItem openMenuItem;
        ToolStripMenuItem exitMenuItem;
        ToolStripMenuItem aboutMenuItem;
        ToolStripMenuItem settingsMenuItem;
        ToolStripMenuItem viewMenuItem;

        Panel chartPanel;
        SplitContainer mainSplit, leftSplit, rightSplit;
        ToolStrip mainToolStrip;
        ToolStripButton runButton;
        ToolStripSeparator firstSeparator;
        ToolStripButton saveButton;
        ToolStripSeparator secondSeparator;
        ToolStripLabel valueLabel;
        GroupBox inputGroup;
        SplitContainer innerSplit;
        GroupBox resultsGroup, sliderGroup;
        TrackBar confidenceTrackBar;
        ToolStripTextBox confidenceTextBox;
        GroupBox chartGroup;

        ToolStripSplitButton exportSplitButton;
        ToolStripSeparator exportSeparator;

        ToolStripMenuItem criterionItemZero, criterionItemOne, criterionItemTwo;
        ReadOnlyGridView distributionGrid, statisticsGrid, parametersGrid, columnsGrid;
        ToolStripMenuItem criterionItemThree, criterionItemFour, criterionItemFive;
        ToolStripButton printButton;
        ToolStripButton chartButton;
        ToolStripSeparator thirdSeparator;
        ToolStripMenuItem chartMenuItem;
        ToolStripButton exportButton;
        Button refreshButton;
        ToolStripMenuItem toolsMenuItem, optionsMenuItem, reportMenuItem;
        ToolStripMenuItem criterionItemSix;
        ToolStripMenuItem filterMenuItem, sortMenuItem, compareMenuItem, statisticsMenuItem, resultsMenuItem;

        public ReadOnlyGridView ActiveGrid;
        ToolStripButton saveAsButton;
        ToolStripSeparator fourthSeparator;
        Chart chart;
        Chart curveChart;
        ToolStripMenuItem windowMenu;
        Panel chartHostPanel;
        StatusStrip statusStrip;
        SplitContainer bottomSplit;

        public ToolStripProgressBar ProgressBar;
        public ToolStripStatusLabel statusLabel;

        public int Precision = 4;
        /// <summary>
        /// Kept as a fraction from 0 to 1, while the track bar and text box show it as a whole
        /// percentage.
        /// </summary>
        double confidenceLevel = 0.8;
        bool autoRefresh = true;
        bool individualView = false;
        bool isLoaded = false;
        public List<bool> Flags = new List<bool>();
        public bool[] BinFlags = new bool[29];
        CriterioBAj criterion = default(CriterioBAj);
        IContainer components = null;
        #endregion

        public MainForm()
        {
            InitializeComponent();
        }

        private void OnAboutClick(object sender, EventArgs e)
        {
            AboutForm about = new AboutForm();
            about.ShowDialog();
        }

        private void OnConfidenceScroll(object sender, EventArgs e)
        {
            // For example, a track bar value of 95 shows "95" and sets confidenceLevel to 0.95.
            confidenceTextBox.Text = confidenceTrackBar.Value.ToString();
            confidenceLevel = confidenceTrackBar.Value / 100d;
        }

        private void OnOpenFileClick(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = StringDecoder.Decode("");
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                // Values are collected in a local list so that a failed parse leaves the current
                // values untouched.
                List<double> read = new List<double>();
                StreamReader reader = new StreamReader(dialog.FileName);
                string line = reader.ReadLine();
                while (line != null)
                {
                    read.Add(Convert.ToDouble(line));
                    line = reader.ReadLine();
                }
                // A file with fewer than six numbers is refused before values or any control is
                // changed.
                if (read.Count < 6)
                {
                    reader.Close();
                    MessageBox.Show(StringDecoder.Decode(""));
                    return;
                }
                values = read;
                StartWorkers();
                // These controls become usable only after a file has loaded.
                runButton.Enabled = true;
                saveButton.Enabled = true;
                saveAsButton.Enabled = true;
                resultsMenuItem.Visible = true;
                reader.Close();
                this.Text = StringDecoder.Decode("DżȨ̀њ") + dialog.FileName + StringDecoder.Decode("\\");
            }
            catch
            {
                MessageBox.Show(StringDecoder.Decode(""));
            }
        }

        private void StartWorkers()
        {
            try
            {
                // The flag is raised before the thread starts; BindResults lowers it again.
                worker.keepRunning = true;
                workerThread = new Thread(worker.RunWorkflow);
                workerThread.Start();
                // Mostrado runs on its own thread beside the workflow thread, and neither thread
                // is joined here.
                Thread p = new Thread(Mostrado);
                p.Start();
            }
            catch
            {
                MessageBox.Show(StringDecoder.Decode(""));
            }
        }

        private void BindResults()
        {
            try
            {
                // Lowering keepRunning comes first, before the grids are rebound to the results.
                worker.keepRunning = false;
                ((DataGridView)distributionGrid).DataSource = distributionService.Resumen;
                ConfigureResultsGrid();
                ((DataGridView)statisticsGrid).DataSource = distributionService.SerieT.Estadisticos;
                // The level read from SerieT replaces whatever the slider had set.
                confidenceLevel = distributionService.SerieT.p;
                // The cast truncates, so a level of 0.957 shows as 95. A percentage outside the
                // track bar's range makes setting Value throw, which ends in the message below.
                confidenceTextBox.Text = ((int)(confidenceLevel * 100d)).ToString();
                confidenceTrackBar.Value = (int)(confidenceLevel * 100d);
                ((DataGridView)distributionGrid).Rows[0].Selected = true;
            }
            catch
            {
                MessageBox.Show(StringDecoder.Decode(""));
            }
        }
    }
}
