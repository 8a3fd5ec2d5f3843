using System;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace MapEditor
{
    /// <summary>
    /// Handlers MainForm.InitializeComponent.cs wires and the helpers the other parts call.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shown: maximize; with a project on the command line, open it the way OpenDataFile does.
        /// </summary>
        private void HandleMaximize(object c, EventArgs s)
        {
            WindowState = FormWindowState.Maximized;
            if (HasInputFile)
            {
                Exporter.IsBusy = true;
                this.primaryThread = new Thread(new ThreadStart(Exporter.RunWorkerLoop));
                this.StartUpdate();
                Thread th = new Thread(new ThreadStart(OpenFirstFile));
                th.Start();
                this.primaryThread.Start();
            }
        }

        /// <summary>
        /// Prepares the window for a project: record, map window and the buttons and menus of a project.
        /// </summary>
        public void StartUpdate()
        {
            Exporter.LoadStations();
        }

        // New project (File menu, Ctrl+N)
        private void HandleRefresh(object c, EventArgs s)
        {
            StartUpdate();
        }

        // New project (toolbar)
        private void OpenHelpFile(object c, EventArgs s)
        {
            StartUpdate();
        }

        // Project settings (Tools menu)
        private void ShowPreferences(object c, EventArgs s)
        {
            try
            {
                StationSettingsForm settingsForm = new StationSettingsForm();
                settingsForm.MapView = this.mapHost.MapView;
                settingsForm.ShowDialog();
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }

        // Project settings (toolbar)
        private void ShowMapProperties(object c, EventArgs s)
        {
            ShowPreferences(c, s);
        }

        // Point IDF calculator (Map menu)
        private void ShowMapSettings(object c, EventArgs s)
        {
            ShowMapSettings2(c, s);
        }

        // Layer personalization: colour, name and sizes (Map menu)
        private void ShowLayerPersonalization(object c, EventArgs s)
        {
            try
            {
                this.mapHost.LayerTabs.TreeLayers.FormPersonalizaShow();
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }

        // Moves the selected layer one place up in the drawing order (toolbar)
        private void ShiftLayerIndices(object c, EventArgs s)
        {
            try
            {
                int index = this.mapHost.LayerTabs.TreeLayers.SelectedNode.Index;
                if (index > 0)
                {
                    this.mapHost.LayerTabs.TreeLayers.MoverNodo(index, index - 1);
                }
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }

        // Station search within the radius of scaleSelector (toolbar button)
        private void HandleScaleChanged(object c, EventArgs s)
        {
            try
            {
                Exporter.IsBusy = true;
                Thread workerThread = new Thread(new ThreadStart(Exporter.RunWorkerLoop));
                Thread searchThread = new Thread(new ThreadStart(Exporter.BuildStationData));
                workerThread.Start();
                searchThread.Start();
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }

        // Enter in scaleSelector: the same search
        private void HandleEnterKey(object c, KeyEventArgs s)
        {
            if (s.KeyCode == Keys.Enter)
            {
                HandleScaleChanged(c, s);
            }
        }

        // Web page (toolbar)
        private void OpenWebsite(object c, EventArgs s)
        {
            OpenHomepage(c, s);
        }

        // Correlation and distance matrices (stations menu)
        private void ShowStationEditor(object c, EventArgs s)
        {
            try
            {
                AnalysisSettings mcs = Startup.Records[Startup.RetryCount];
                if (mcs.Stations.EstacionesT.Count == 0) { MessageBox.Show(TextResources.cfy("")); return; }
                new MatrixForm().ShowDialog();
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }

        // Homogeneity tests (stations menu, consistency submenu)
        private void ShowStationsDialog(object c, EventArgs s)
        {
            try
            {
                AnalysisSettings mcs = Startup.Records[Startup.RetryCount];
                if (mcs.Stations.EstacionesT.Count == 0) { MessageBox.Show(TextResources.cfy("")); return; }
                new ConsistencyForm().ShowDialog();
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }

        // Extrapolation of every series to the return periods (stations menu)
        private void ShowMapsDialog(object c, EventArgs s)
        {
            try
            {
                AnalysisSettings mcs = Startup.Records[Startup.RetryCount];
                if (mcs.Stations.EstacionesT.Count == 0) { MessageBox.Show(TextResources.cfy("")); return; }
                StartHighPriorityWorker(c, s);
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }

        // Top-level menu item: nothing in the tree is its dialog
        private void ShowInfoDialog(object c, EventArgs s)
        {
        }

        /// <summary>
        /// Copies a table to the clipboard as tab-separated text (what the Excel paste takes).
        /// </summary>
        public void CopyTableToClipboard(DataTable table)
        {
            exartimata.Funciones_plus_componentes.CopyDataToClipboard(table);
        }

        /// <summary>
        /// A table as text: values separated by dashes, one row a line, header first.
        /// </summary>
        public string CopyTableAsDashes(DataTable table)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < table.Columns.Count; i++)
            {
                text.Append(table.Columns[i].ColumnName + "-");
            }
            text.Append("\n");
            foreach (DataRow row in table.Rows)
            {
                for (int j = 0; j < row.ItemArray.Length; j++)
                {
                    text.Append(row.ItemArray[j].ToString() + (j == row.ItemArray.Length - 1 ? "\n" : "-"));
                }
            }
            return text.ToString();
        }

        public partial class ExcelExporter
        {
            public string buf;

            // Names ContourThemeForm uses for Message and ApplyLayerChanges
            public string ShapePath { get { return Message; } set { Message = value; } }

            public void LoadShape()
            {
                ApplyLayerChanges();
            }

            private void RefreshMapView()
            {
                Owner.mapHost.Refresh();
            }
        }
    }
}
