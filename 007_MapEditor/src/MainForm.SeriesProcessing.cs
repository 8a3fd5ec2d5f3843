/*
 * Handlers behind the main form's menu commands: opening a project file, showing analysis and
 * chart dialogs, opening help pages, copying the map and extrapolating station series. Most
 * handlers read the current analysis settings from Startup.Records[Startup.RetryCount], and many
 * index map layers by that record's StartYear.Value. Exceptions inside most handlers are caught
 * and reported with a message box instead of being rethrown. ProcessSeries spreads the
 * extrapolation of the selected series over four worker-thread slots. ExtrapolateSeries does the
 * per-series work and adds two FrecuenciaExcedencia series to the series' station.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using ShapeRW;
using Surface;
using MathLib;
using Brisato;
using System.Threading;



namespace MapEditor
{
    public partial class MainForm : Form
    {
        public void OpenDataFile()
        {
            // Exporter is marked busy and its worker-loop thread is created before the dialog
            // opens, but that thread is started only in the branch that opens the file in this
            // process.
            FileOpenContext c = new FileOpenContext();
            c.Owner = this;
            Exporter.IsBusy = true;
            this.primaryThread = new Thread(new ThreadStart(Exporter.RunWorkerLoop));
            c.OpenDialog = new OpenFileDialog();
            c.OpenDialog.SupportMultiDottedExtensions = false;
            c.OpenDialog.FilterIndex = 0;
            c.OpenDialog.Multiselect = false;
            c.OpenDialog.Title = TextResources.cfy("");
            c.OpenDialog.CheckFileExists = true;
            var resp = c.OpenDialog.ShowDialog();
            // A cancelled dialog returns here, leaving the created worker thread unstarted.
            if (resp != DialogResult.OK) { return; }

            // Only the extension of the chosen file is compared; any other extension ends in the
            // message box in the else branch.
            if (new FileInfo(c.OpenDialog.FileName).Extension == Localizer.Decode("*ŦɯͲ")) //Opción de abrir una base de datos
            {
                // When the map host is already showing, the file is not loaded into this window.
                if (!mapHost.Visible)
                {
                    // StartUpdate runs before the background loader, so the form is in its update
                    // state when OpenSelectedFile begins.
                    this.StartUpdate();
                    Thread th = new Thread(new ThreadStart(c.OpenSelectedFile));
                    th.Start();
                    c.OpenDialog.Dispose();
                    this.primaryThread.Start();
                }
                else
                {
                    // Starts a second copy of this executable with the chosen path as its
                    // argument; the path is quoted so spaces in it stay one argument.
                    string cadenaEjecucion = Application.ExecutablePath;

                    System.Diagnostics.Process.Start(cadenaEjecucion, "\"" + c.OpenDialog.FileName + "\"");
                }
            }
            else
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }




        /// <summary>
        /// Opens the series chart modally, using as its scale the area of the layer selected by the
        /// current record's StartYear; a null StartYear or an out-of-range layer index ends in the
        /// catch.
        /// </summary>
        private void ShowAreaDialog(object c, EventArgs s)
        {
            try
            {
                SeriesChartForm2 vpe = new SeriesChartForm2();
                vpe.Scale = this.mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].ShapeFile.Area;
                vpe.ShowDialog();
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }


        private void BuildTriangulation(object c, EventArgs s)
        {
            try
            {
                // pareciera que no usa nada de esto
                areaInput.Value = (decimal)mapHost.MapView.SelectedMap.SelectedLayer.ShapeFile.Area; ;
                // Takes the points of the first polygon of the selected layer's shape file; an
                // empty Layers list raises an exception that the catch reports.
                List<PointF> puntos = this.mapHost.MapView.SelectedMap.SelectedLayer.ShapeFile.Layers[0].poligono.Puntos.ToList<PointF>();
                List<Punto3D> puntos1 = new List<Punto3D>();
                int num = 0;
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add(TextResources.cfy(""), typeof(int));
                dataTable.Columns.Add(TextResources.cfy(""), typeof(double));
                // Each 2-D point becomes a 3-D point with a Z of zero, so the triangulation sees
                // only the plane coordinates.
                foreach (PointF punto in puntos)
                {
                    puntos1.Add(new Punto3D(punto.X, punto.Y, 0f));
                    num++;
                }
                // asigana a Triangulacion de Surface.dll
                TriangulacionDelaunay triangulacionDelaunay = new TriangulacionDelaunay(puntos1);
                List<Triangulacion> triangulacions = triangulacionDelaunay.Triangular();
                List<PointF> items = new List<PointF>();
                List<Layer> layers = new List<Layer>();
                DataTable dataTable1 = new DataTable();
                dataTable1.Columns.Add(TextResources.cfy(""));
                using (List<Triangulacion>.Enumerator enumerator = triangulacions.GetEnumerator())
                {
                    // One polygon Layer is built per triangle, and all triangle vertices are
                    // concatenated into items in triangle order, so shared vertices appear once
                    // per triangle.
                    while (enumerator.MoveNext())
                    {
                        Triangulacion current = enumerator.Current;
                        dataTable1.Rows.Add(new object[0]);
                        layers.Add(new Layer(Shape_Tipo.Poligono, current.ToPointsF().ToArray()));
                        items = items.Concat<PointF>(current.ToPointsF().ToArray()).ToList<PointF>();
                    }
                }
                List<double> nums = new List<double>();
                List<double> nums1 = new List<double>();
                foreach (PointF item in items)
                {
                    nums.Add((double)item.X);
                    nums1.Add((double)item.Y);
                }
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }



        /// <summary>
        /// Builds the address from Startup.License.bcl plus a resource string and hands it to the
        /// shell; failures to launch are reported in the catch.
        /// </summary>
        private void OpenManual(object c, EventArgs s)
        {
            try
            {
                string str = Startup.License.bcl + TextResources.cfy("");
                System.Diagnostics.Process.Start(str);
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }


        /// <summary>
        /// Same pattern as OpenManual, with a different resource string appended to
        /// Startup.License.bcl.
        /// </summary>
        private void OpenSupport(object c, EventArgs s)
        {
            try
            {
                string str = Startup.License.bcl + TextResources.cfy("");
                System.Diagnostics.Process.Start(str);
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }


        /// <summary>
        /// Opens a fixed web address through the shell's default handler.
        /// </summary>
        private void OpenHomepage(object c, EventArgs s)
        {
            try
            {
                System.Diagnostics.Process.Start("https://smn1.dalnolio.gob.mx/emas/?pagelayout=resumen");
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }


        private void StartHighPriorityWorker(object c, EventArgs s)
        {
            // Replaces primaryThread with a new Exporter worker loop at highest priority;
            // RunAndReportTime then runs on its own thread alongside it.
            this.primaryThread = new Thread(new ThreadStart(this.Exporter.RunWorkerLoop));
            this.primaryThread.Priority = System.Threading.ThreadPriority.Highest;
            this.primaryThread.Start();
            Exporter.IsBusy = true;

            Thread th = new Thread(new ThreadStart(RunAndReportTime));
            th.Start();
        }
        private void ProcessSeries()
        {
            ScaleIndex scale = new ScaleIndex();

            // Gathers every series of every station in the current record into one flat list.
            List<Serie> series = new List<Serie>();
            foreach (Estacion estacione in Startup.Records[Startup.RetryCount].Stations.EstacionesT)
            {
                foreach (var serie in estacione.Series)
                {
                    series.Add(serie);
                }
            }
            // Keeps only the series whose EliminadaManual flag is true and whose
            // EliminadaAutomatica flag is false.
            IEnumerable<Serie> series1 = series.Where<Serie>((Serie x) => {
                if (!x.EliminadaManual)
                {
                    return false;
                }
                return !x.EliminadaAutomatica;
            });
            List<Serie> series2 = series1.ToList<Serie>();
            List<bool> bools = new List<bool>();
            foreach (Serie serie1 in series2)
            {
                bools.Add(false);
            }
            double[] array = Startup.Records[Startup.RetryCount].ReturnPeriods.ToArray();
            // The position found in the return-period array is shared through scale with every job
            // and with ExtrapolateSeries, which uses it to index the extrapolated rows.
            scale.Position = Estadistica.GetIndex(array, 2);
            // A position at or past the end of the array means no usable entry, so the method
            // stops before any series is processed.
            if (scale.Position >= (int)array.Length)
            {
                MessageBox.Show(TextResources.cfy("ߠβⴤ婦뻪넬涮啰妲"));
                return;
            }
            // These placeholders start in the Unstarted state, which lets the first check of each
            // slot below start its first job.
            Thread thread = new Thread(new ThreadStart(() => { }));
            Thread thread1 = new Thread(new ThreadStart(() => { }));
            Thread thread2 = new Thread(new ThreadStart(() => { }));
            Thread thread3 = new Thread(new ThreadStart(() => { }));
            Thread thread5 = new Thread(new ThreadStart(() => { }));
            int num = 0;
            int num1 = 0;
            // Each series goes to the first slot that is free. A slot that has never run gets its
            // odd-numbered job (One, Three, Five, Seven); a slot whose thread has stopped gets its
            // even-numbered job (Two, Four, Six, Eight). If every slot is busy, the series is
            // processed inline on this thread. For example, with five series and slow jobs, series
            // 1 to 4 start jobs One, Three, Five and Seven, and series 5 runs inline.
            foreach (Serie serie2 in series2)
            {
                num++;
                num1++;
                // Progress text shows the running count, the total number of selected series and
                // the current series name.
                this.messageLabel.Text = string.Concat(num1.ToString(), TextResources.cfy("淠ⴢ栤鴦簨ꐪ륬럮允빰έᤲ㈴"), series2.Count.ToString(), TextResources.cfy("ꈠ"), serie2.Name);
                if (thread.ThreadState == System.Threading.ThreadState.Unstarted)
                {
                    ExtrapolationJobOne job1 = new ExtrapolationJobOne();
                    job1.Scale = scale;
                    job1.SourceSeries = serie2;
                    thread = new Thread(new ThreadStart(job1.Execute));
                    thread.Start();
                    continue;
                }
                if (thread.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    ExtrapolationJobTwo job2 = new ExtrapolationJobTwo();
                    job2.Scale = scale;
                    job2.SourceSeries = serie2;
                    thread = new Thread(new ThreadStart(job2.Execute));
                    thread.Start();
                    continue;
                }
                if (thread1.ThreadState == System.Threading.ThreadState.Unstarted)
                {
                    ExtrapolationJobThree job3 = new ExtrapolationJobThree();
                    job3.Scale = scale;
                    job3.SourceSeries = serie2;
                    thread1 = new Thread(new ThreadStart(job3.Execute));
                    thread1.Start();
                    continue;
                }
                if (thread1.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    ExtrapolationJobFour job4 = new ExtrapolationJobFour();
                    job4.Scale = scale;
                    job4.SourceSeries = serie2;
                    thread1 = new Thread(new ThreadStart(job4.Execute));
                    thread1.Start();
                    continue;
                }
                if (thread2.ThreadState == System.Threading.ThreadState.Unstarted)
                {
                    ExtrapolationJobFive job5 = new ExtrapolationJobFive();
                    job5.Scale = scale;
                    job5.SourceSeries = serie2;
                    thread2 = new Thread(new ThreadStart(job5.Execute));
                    thread2.Start();
                    continue;
                }
                if (thread2.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    ExtrapolationJobSix job6 = new ExtrapolationJobSix();
                    job6.Scale = scale;
                    job6.SourceSeries = serie2;
                    thread2 = new Thread(new ThreadStart(job6.Execute));
                    thread2.Start();
                    continue;
                }
                if (thread3.ThreadState == System.Threading.ThreadState.Unstarted)
                {
                    ExtrapolationJobSeven job7 = new ExtrapolationJobSeven();
                    job7.Scale = scale;
                    job7.SourceSeries = serie2;
                    thread3 = new Thread(new ThreadStart(job7.Execute));
                    thread3.Start();
                    continue;
                }
                if (thread3.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    ExtrapolationJobEight job8 = new ExtrapolationJobEight();
                    job8.Scale = scale;
                    job8.SourceSeries = serie2;
                    thread3 = new Thread(new ThreadStart(job8.Execute));
                    thread3.Start();
                    continue;
                }
                // Reached only when no slot is Unstarted or Stopped, for example while all four
                // threads are still running.
                ExtrapolateSeries(serie2, scale);
            }
            // Polls each slot's ThreadState until it is no longer Running, so the method returns
            // only after the started jobs have left that state.
            while (thread.ThreadState == System.Threading.ThreadState.Running)
            {
            }
            while (thread1.ThreadState == System.Threading.ThreadState.Running)
            {
            }
            while (thread2.ThreadState == System.Threading.ThreadState.Running)
            {
            }
            while (thread3.ThreadState == System.Threading.ThreadState.Running)
            {
            }
            while (thread5.ThreadState == System.Threading.ThreadState.Running)
            {
            }
        }

        /// <summary>
        /// Extrapolates one series to the project's return periods and adds its two FrecuenciaExcedencia series to its
        /// station: ProcessSeries runs it inline when its threads are busy, the extrapolation jobs on their threads.
        /// </summary>
        internal static void ExtrapolateSeries(Serie serie3, ScaleIndex scale)
        {
            List<double> nums = serie3.Datos.ToList<double>();
            // Builds the distribution fit from a copy of the series data and the current record's
            // validity flags; the fit is optimised before Extrapola is called.
            AplicaDistribucionF aplicaDistribucionF = new AplicaDistribucionF(nums.ToArray(), 5, 0.8, default(CriterioBAj), Startup.Records[Startup.RetryCount].ValidityFlags);
            aplicaDistribucionF.OptimizaDosP(0.65, 0.98);
            // The returned table is read by column position: column 0 feeds the abscissas of both
            // new series and column 1 their values.
            DataTable dataTable = aplicaDistribucionF.Extrapola(Startup.Records[Startup.RetryCount].ReturnPeriods.ToArray(), 0);
            List<double> nums1 = new List<double>();
            List<double> nums2 = new List<double>();
            List<double> nums3 = new List<double>();
            // Takes the first precipitation series of the same station; if the station has none,
            // series4[0] throws, and nothing here catches it.
            IEnumerable<Serie> series3 = serie3.estacion.Series.Where<Serie>((Serie x) => x.parametro == Parametro.Precipitacion);
            List<Serie> series4 = series3.ToList<Serie>();
            double p602 = FuncionesMultiples.GetP602(serie3.Datos.Average(), series4[0].Datos.Average());
            double num2 = 0;
            foreach (DataRow dataRow in dataTable.Rows)
            {
                nums1.Add(Convert.ToDouble(dataRow.ItemArray[0]));
                // The Observado values are column 1 multiplied by 1.13.
                nums2.Add(1.13 * Convert.ToDouble(dataRow.ItemArray[1]));
            }
            // The factor scales column 1 so that the Svt value at scale.Position equals p602 /
            // 1.13. For example, with column 1 equal to 50 at that row, nums2 there is 56.5; with
            // p602 = 113 the factor is 2, so nums3 there is 100.
            num2 = p602 / nums2[scale.Position];
            foreach (DataRow dataRow1 in dataTable.Rows)
            {
                // The Svt series multiplies the raw column 1 values, not the 1.13-scaled ones, by
                // the factor.
                nums3.Add(num2 * Convert.ToDouble(dataRow1.ItemArray[1]));
            }
            // Both new series reuse the source series' name and station and share the same
            // abscissas; they differ only in values and Tipo.
            serie3.estacion.Series.Add(new Serie(serie3.Name, serie3.estacion, nums1.ToArray(), nums2.ToArray(), Parametro.FrecuenciaExcedencia, Tipo.Observado, Temporalidad.Simultanea));
            serie3.estacion.Series.Add(new Serie(serie3.Name, serie3.estacion, nums1.ToArray(), nums3.ToArray(), Parametro.FrecuenciaExcedencia, Tipo.Svt, Temporalidad.Simultanea));
        }

        /// <summary>
        /// Shows the IDF form modally, bound to the current map view.
        /// </summary>
        private void ShowMapSettings2(object c, EventArgs s)
        {
            try
            {
                IdfForm idfForm = new IdfForm();
                idfForm.Map = this.mapHost.MapView;
                idfForm.ShowDialog();
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }

        /// <summary>
        /// Shows the series chart using the area of the layer selected by the current record's
        /// StartYear; a record without stations first shows a message.
        /// </summary>
        private void ShowAreaDialogChecked(object c, EventArgs s)
        {
            try
            {
                AnalysisSettings mcs = Startup.Records[Startup.RetryCount];
                int i = mcs.Stations.EstacionesT.Count;
                if (i == 0)
                {
                    MessageBox.Show(TextResources.cfy(""));
                    this.DialogResult = DialogResult.Cancel;
                }
                SeriesChartForm2 chart = new SeriesChartForm2();
                chart.Scale = this.mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].ShapeFile.Area;
                chart.ShowDialog();
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }

        private void CopyMap(object c, EventArgs s)
        {
            try
            {
                mapHost.MapView.CopyToClipboard();
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }

        /// <summary>
        /// Opens the series fill editor only when the current record has at least one station;
        /// otherwise a message is shown and the method returns.
        /// </summary>
        private void ShowInfoDialog2(object c, EventArgs s)
        {
            try
            {
                AnalysisSettings mcs = Startup.Records[Startup.RetryCount];
                int i = mcs.Stations.EstacionesT.Count;
                if (i == 0) { MessageBox.Show(TextResources.cfy("")); return; }

                SeriesFillForm editor = new SeriesFillForm();
                editor.ShowDialog();
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }


        /// <summary>
        /// Same as ShowAreaDialogChecked, except that outside cartesian units the chart scale is
        /// recomputed from the shape file through the geographic-to-UTM area conversion.
        /// </summary>
        private void ShowAreaDialogRetry(object c, EventArgs s)
        {
            try
            {
                AnalysisSettings mcs = Startup.Records[Startup.RetryCount];
                int i = mcs.Stations.EstacionesT.Count;
                if (i == 0)
                {
                    MessageBox.Show(TextResources.cfy(""));
                    this.DialogResult = DialogResult.Cancel;
                }
                SeriesChartForm2 chart = new SeriesChartForm2();
                chart.Scale = this.mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].ShapeFile.Area;
                if (Startup.Records[Startup.RetryCount].ReferenceSystem != SistemaReferencia.UnidadesCartesianas) chart.Scale = GeoTools.transforma_UTM.GetAreaGeoToUTM(this.mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].ShapeFile);
                chart.ShowDialog();
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }
        /// <summary>
        /// A failed version report, or any answer other than Yes, ends the method before the form
        /// is disabled.
        /// </summary>
        private void ConfirmAndRestart(object c, EventArgs s)
        {
            try
            {
                bool resp = UpdateService.SendVersionReport();
                if (!resp) { MessageBox.Show(TextResources.cfy("")); return; }

                DialogResult dialogResult = MessageBox.Show(TextResources.cfy(""), TextResources.cfy(""), MessageBoxButtons.YesNo);
                if (dialogResult != DialogResult.Yes) { return; }

                Exporter.IsBusy = true;
                // The worker thread is created and the form disabled before the address is opened.
                ThreadStart ts = new ThreadStart(Exporter.RunWorkerLoop);
                Thread t = new Thread(ts);
                this.Enabled = false;
                this.statusLabel.Text = TextResources.cfy("");
                try
                {
                    string address = Startup.License.bcl + TextResources.cfy("");
                    System.Diagnostics.Process.Start(address);
                    // The worker loop starts only if Process.Start returned without throwing; a
                    // launch failure is reported by the inner catch and leaves the form disabled.
                    t.Start();
                }
                catch
                {
                    MessageBox.Show(TextResources.cfy(""));
                }
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }


        /// <summary>
        /// Opens the curve fit form modally, only when the current record has at least one station.
        /// </summary>
        private void ShowResultDialog(object c, EventArgs s)
        {
            try
            {
                AnalysisSettings mcs = Startup.Records[Startup.RetryCount];
                int i = mcs.Stations.EstacionesT.Count;
                if (i == 0) { MessageBox.Show(TextResources.cfy("")); return; }

                CurveFitForm curveFit = new CurveFitForm();
                curveFit.ShowDialog();
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }

        /// <summary>
        /// Opens the contour theme form modelessly, bound to the map view and to this form as its
        /// project, so the main form stays usable.
        /// </summary>
        private void ShowViewer(object c, EventArgs s)
        {
            try
            {
                ContourThemeForm theme = new ContourThemeForm();
                theme.Map = this.mapHost.MapView;
                theme.Project = this;
                theme.Show();
            }
            catch
            {
                MessageBox.Show(TextResources.cfy(""));
            }
        }

    }
}
