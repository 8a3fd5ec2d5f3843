/*
 * Menu and button handlers on the main form for exporting series data, saving the current map
 * record, opening station dialogs, building contour layers and saving selected shape parts. The
 * current record is always Startup.Records[Startup.RetryCount], and most handlers read it or write
 * to it. New files reach the map by setting Exporter.Message to a path and then calling
 * Exporter.ApplyLayerChanges, so those two calls must stay in that order. Longer work runs on
 * threads started here, either Exporter.RunWorkerLoop and an ExportJob save method, or
 * Exporter.SaveMapFile on the BackgroundThread field. Every handler catches all exceptions and
 * shows one fixed message for each.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

namespace MapEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs two modal dialogs in turn: the parameter filter, then the save dialog. It copies
        /// their choices into an ExportContext wrapped by an ExportJob, starts one save thread
        /// chosen by the file extension, disables the form and then starts the exporter's worker
        /// loop.
        /// </summary>
        void RunExport()
        {
            try
            {
                ParameterFilterForm filterForm = new ParameterFilterForm();
                filterForm.ShowDialog();
                // DialogResult is read after ShowDialog returns, so it holds the button the user
                // closed the filter form with.
                if (filterForm.DialogResult == DialogResult.OK)
                {
                    var context = new ExportContext();
                    context.Form = this;
                    context.Timeframe = filterForm.SelectedTemporality;
                    context.SerieType = filterForm.SelectedType;
                    context.Parameter = filterForm.SelectedParameter;
                    context.SaveDialog = (new SaveFileDialog() { Filter = ("Shapefile de tipo polígono|*.shp"), Title = ("Guardar Arcio") });
                    if (context.SaveDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The job carries the context plus the date range and the IncludeAll flag,
                        // and the save thread methods read these from it.
                        var job = new ExportJob() { State = context, RangeEnd = filterForm.EndDate, RangeStart = filterForm.StartDate, Option = filterForm.IncludeAll };
                        mapHost.CloneSelectionTable.Refresh();
                        // The worker thread is only created here; it starts at the end, after
                        // IsBusy is set, the save thread has started and the form is disabled.
                        Thread worker = new Thread(this.Exporter.RunWorkerLoop);
                        worker.Priority = ThreadPriority.Normal;
                        Exporter.IsBusy = true;
                        // FileInfo.Extension includes the leading dot and the string comparison is
                        // case-sensitive. A name ending in ".SHP" matches neither branch, so no
                        // save thread starts, but the form is still disabled and the worker still
                        // starts.
                        if ((new System.IO.FileInfo(job.State.SaveDialog.FileName).Extension) == (".shp"))
                        {
                            // When UseDateRange is true the plain SaveSeriesTable runs; when it is
                            // false the thread is replaced by one running SaveSeriesTableRange
                            // before starting.
                            Thread saveThread = new Thread(job.SaveSeriesTable);
                            if (filterForm.UseDateRange) saveThread.Start();
                            else
                            {
                                saveThread = new Thread(job.SaveSeriesTableRange);
                                saveThread.Start();
                            }
                        }
                        else if ((new System.IO.FileInfo(job.State.SaveDialog.FileName).Extension) == (".srf"))
                        {
                            // Same selection for the alternate format: SaveSeriesTableAlt when
                            // UseDateRange is true, otherwise SaveSeriesTableAltRange.
                            Thread saveThread = new Thread(job.SaveSeriesTableAlt);
                            if (filterForm.UseDateRange)
                            {
                                saveThread.Start();
                            }
                            else
                            {
                                saveThread = new Thread(job.SaveSeriesTableAltRange);
                                saveThread.Start();
                            }
                        }
                        // Disabling the form blocks user input on the main window while the
                        // threads run.
                        Enabled = false;
                        worker.Start();
                    }
                }
            }
            catch
            {
                // Only exceptions raised on this thread land here; anything thrown inside the
                // started threads is not caught by this handler.
                MessageBox.Show("Error, al exportar la grilla");
            }
        }

        void OnRunExportClick(object sender, EventArgs e)
        {
            RunExport();
        }

        /// <summary>
        /// Saves the current record's layer setup after two checks: that a record exists and that
        /// it is enabled. The layer order goes into StationCodes, and each layer's path and name go
        /// into StationNames and VariableNames in the same enumeration order, so the two lists stay
        /// index-aligned. Exporter.SaveMapFile then runs on BackgroundThread.
        /// </summary>
        private void OnLoadLayersClick(object sender, EventArgs e)
        {
            try
            {
                if (Startup.Records.Count > 0)
                {
                    if (Startup.Records[Startup.RetryCount].IsEnabled == true)
                    {
                        // The thread is created before the lists are filled but started only after
                        // the loop, so SaveMapFile runs once the lists are complete.
                        this.BackgroundThread = new Thread(Exporter.SaveMapFile);
                        Startup.Records[Startup.RetryCount].StationCodes = this.mapHost.MapView.SelectedMap.OrderLayers;
                        // Fresh lists replace any earlier ones, so repeated saves do not append
                        // duplicate entries.
                        Startup.Records[Startup.RetryCount].StationNames = new List<string>();
                        Startup.Records[Startup.RetryCount].VariableNames = new List<string>();
                        foreach (selroria.MapaF.MapLayer layer in this.mapHost.MapView.SelectedMap.Layers)
                        {
                            Startup.Records[Startup.RetryCount].StationNames.Add(layer.Path.ToString());
                            Startup.Records[Startup.RetryCount].VariableNames.Add(layer.Name.ToString());
                        }
                        this.BackgroundThread.Start();
                    }
                    else
                        MessageBox.Show("No existe ninguna cuenca seleccionada");
                }
                else
                    MessageBox.Show("No existe ninguna cuenca seleccionada");
            }
            catch
            {
                MessageBox.Show("Error al guardar un polígono como cuenca");
            }
        }

        public void ResetView()
        {
        }

        /// <summary>
        /// Opens the series editor modally, handing it the map view. Failures such as a missing
        /// record or station container end in the catch message.
        /// </summary>
        private void OnStationsEditClick(object sender, EventArgs e)
        {
            try
            {
                // Indexing Records with RetryCount throws when the index is out of range, which
                // leads to the catch below.
                AnalysisSettings settings = Startup.Records[Startup.RetryCount];
                int count = settings.Stations.EstacionesT.Count;
                if (settings.Stations.EstacionesT == null)
                {
                    MessageBox.Show("Aún no existen estaciones en la lista");
                    return;
                }
                SeriesEditorForm editor = new SeriesEditorForm();
                editor.Map = this.mapHost.MapView;
                editor.ShowDialog();
            }
            catch
            {
                MessageBox.Show("Error en el administrador de estaciones");
            }
        }

        /// <summary>
        /// Opens the statistics form modally, but only when the current record has at least one
        /// station; with zero stations it shows a notice and returns.
        /// </summary>
        private void OnStationsListClick(object sender, EventArgs e)
        {
            try
            {

                AnalysisSettings settings = Startup.Records[Startup.RetryCount];
                SeriesStatsForm statsForm;
                int i = settings.Stations.EstacionesT.Count;
                if (i == 0)
                {
                    MessageBox.Show("Aún no existen estaciones en la lista");
                    return;
                }
                statsForm = new SeriesStatsForm();
                statsForm.ShowDialog();
            }
            catch
            {
                MessageBox.Show("Error al ejecutar la opción de análisis de datos");
            }
        }

        /// <summary>
        /// Same zero-station guard as the statistics handler, then opens the chart form modally.
        /// </summary>
        private void OnStationInfoClick(object sender, EventArgs e)
        {
            try
            {
                AnalysisSettings settings = Startup.Records[Startup.RetryCount];
                SeriesChartForm chartForm;
                int i = settings.Stations.EstacionesT.Count;
                if (i == 0)
                {
                    MessageBox.Show("Aún no existen estaciones en la lista");
                    return;
                }
                chartForm = new SeriesChartForm();
                chartForm.ShowDialog();
            }
            catch
            {
                MessageBox.Show("Error al ejecutar la opción de Análisis frecuencial");
            }
        }

        /// <summary>
        /// Delegates to OpenDataFile, the same call the refresh handler makes.
        /// </summary>
        void OnRebuildClick(object sender, EventArgs e)
        {
            OpenDataFile();
        }

        /// <summary>
        /// Starts the help file found in the "manuales" folder under Startup.License.bcl, passing
        /// the second string as the process arguments. Any failure to start it, such as a missing
        /// file, shows the message.
        /// </summary>
        void OpenHelp(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Startup.License.bcl + "\\manuales\\Ayuda.chm", "/hhobjects/uxguide/uxfeat_5peh.htm");
            }
            catch
            {
                MessageBox.Show("El archivo \"ayuda.chm\" ha estado deshabilitado");
            }
        }
        /// <summary>
        /// Builds contour layers from one averaged series per station. Each station contributes its
        /// "P_DIA" series, or "P_MES" when the monthly timeframe is chosen; the user picks when
        /// there are several. Station positions become points in UTM, and the series means become
        /// their values. With more than two points, a contour theme is created and loaded, and then
        /// a point shapefile of the same stations is written next to the project and loaded too.
        /// </summary>
        void OnCreateContourClick(object sender, EventArgs e)
        {
            try
            {
                System.Collections.Generic.List<Brisato.Serie> selectedSeries = new List<Brisato.Serie>();
                int i = 0;
                ExportOptionsForm options = new ExportOptionsForm();
                if (options.ShowDialog() == DialogResult.OK)
                {
                    double ratio = options.Ratio;
                    int limit = options.Limit;
                    while (i < Startup.Records[Startup.RetryCount].Stations.EstacionesT.Count)
                    {
                        var candidates = from serie in Startup.Records[Startup.RetryCount].Stations.EstacionesT[i].Series
                                  where serie.Variable=="P_DIA"
                                  select serie;
                        // The monthly query replaces the daily one before anything is enumerated;
                        // both queries are deferred until ToList runs.
                        if (options.Timeframe == Brisato.Temporalidad.mensual)
                            candidates = from serie in Startup.Records[Startup.RetryCount].Stations.EstacionesT[i].Series
                                      where serie.Variable == "P_MES"
                                      select serie;
                        var candidateList = candidates.ToList();
                        int chosen = 0;
                        if (candidateList.Count > 1)
                        {
                            ItemPickerForm picker = new ItemPickerForm();
                            // The picker is filled by enumerating the same query again, in the
                            // same order as candidateList, so ChosenIndex indexes candidateList
                            // directly. For example, with three matching series, index 2 picks the
                            // third.
                            foreach (Brisato.Serie serie in candidates)
                                picker.ItemList.Items.Add(serie.Name);
                            picker.ShowDialog();
                            chosen = picker.ChosenIndex;
                        }
                        // A station with no matching series adds nothing; with exactly one, chosen
                        // stays 0 and that series is taken without asking.
                        if (candidateList.Count > 0)
                            selectedSeries.Add(candidateList[chosen]);
                        i += 1;
                    }
                    var points = new List<PointF>();
                    var values = new List<double>();
                    var codes = new List<string>();
                    foreach (Brisato.Serie serie in selectedSeries)
                    {
                        // Each series' Datos mean becomes the value of its point.
                        var average = serie.Datos.Average();
                        if (Startup.Records[Startup.RetryCount].ReferenceSystem == MathLib.SistemaReferencia.utm)
                        {
                            PointF location = new PointF((float)serie.estacion.CoorUTM.X, (float)serie.estacion.CoorUTM.Y);
                            
                            // IndexOf and Exists both use PointF equality, so only stations with
                            // exactly equal float X and Y count as duplicates. When exists is
                            // true, existingIndex is a valid index into all three lists.
                            int existingIndex = points.IndexOf(location);
                            bool exists = points.Exists(_x => _x == location);
                            if (exists)
                            {
                                ItemPickerForm picker = new ItemPickerForm();
                                picker.Text = "Coordenadas de estaciones igúales";
                                picker.ItemList.Items.Add(codes[existingIndex]);
                                picker.ItemList.Items.Add(serie.estacion.Codigo);
                                picker.ShowDialog();
                                int option = picker.ItemList.SelectedIndex;
                                // A selected index of 0 keeps the earlier station; any other value
                                // removes the earlier entry and appends the new station. The
                                // replacement moves to the end of all three lists at once, so
                                // points, values and codes stay aligned.
                                if (option != 0)
                                {
                                    points.RemoveAt(existingIndex);
                                    values.RemoveAt(existingIndex);
                                    codes.RemoveAt(existingIndex);
                                    points.Add(location);
                                    values.Add(average);
                                    codes.Add(serie.estacion.Codigo);
                                }
                            }
                            else
                            {
                                points.Add(location);
                                values.Add(average);
                                codes.Add(serie.estacion.Codigo);
                            }
                        }
                        else if (Startup.Records[Startup.RetryCount].ReferenceSystem == MathLib.SistemaReferencia.Stereo16s)
                        {
                            // In this branch the geographic X is negated before converting to UTM
                            // with the argument 14. No duplicate-coordinate check is made here.
                            points.Add(MathLib.proyeccion.ToUTM(MathLib.SistemaReferencia.Stereo16s, new PointF((float)-1.0 * (float)serie.estacion.CoorGeo.X, (float)serie.estacion.CoorGeo.Y), 14));
                            values.Add(average);
                            codes.Add(serie.estacion.Codigo);
                        }
                    }
                    // Fewer than three points skips contour creation. In that case the notice at
                    // the else and the completion message are both shown.
                    if (points.Count > 2)
                    {
                        bool created = false;
                        if (Startup.Records[Startup.RetryCount].ReferenceSystem == MathLib.SistemaReferencia.utm)
                        {
                            // Without details, the SP variant is called without limit and ratio;
                            // with details, both options are passed. The Stereo16s calls add true
                            // and 14.
                            if (!options.IncludeDetails)
                                created = mapHost.MapView.CreateContourThemeSP(points, values, options.PeriodValue, options.FileName);
                            else
                                created = mapHost.MapView.CreateContourTheme(points, values, options.PeriodValue, limit, ratio, options.FileName);
                        }
                        else if (Startup.Records[Startup.RetryCount].ReferenceSystem == MathLib.SistemaReferencia.Stereo16s)
                        {
                            if (!options.IncludeDetails)
                                created = mapHost.MapView.CreateContourThemeSP(points, values, options.PeriodValue, options.FileName, true, 14);
                            else
                                created = mapHost.MapView.CreateContourTheme(points, values, options.PeriodValue, limit, ratio, options.FileName, true, 14);
                        }

                        // A failed creation returns early, so the point shapefile is not written
                        // and the completion message is not shown.
                        if (!created)
                        {
                            MessageBox.Show("Error al crear Isolineas");
                            return;
                        }
                        // The contour file path is handed to the exporter before ApplyLayerChanges
                        // loads it.
                        Exporter.Message = options.FileName;
                        Exporter.ApplyLayerChanges();
                        ShapeRW.bounding bounds = new ShapeRW.bounding();
                        ShapeRW.Layer[] layers = new ShapeRW.Layer[points.Count];
                        int index = 0;
                        System.Data.DataTable table = new System.Data.DataTable();
                        table.Columns.Add("Codigo", typeof(string));
                        table.Columns.Add("X", typeof(double));
                        table.Columns.Add("Y", typeof(double));
                        table.Columns.Add("Valor", typeof(double));
                        List<double> xs = new List<double>();
                        List<double> ys = new List<double>();
                        // UTM points are used as they are. Other points are converted back with
                        // togeo and written back into points, so the table rows and point layers
                        // store the converted coordinates. Each point adds one row (code, X, Y,
                        // value) and one point layer at the same index.
                        while (index < points.Count)
                        {
                            if (Startup.Records[Startup.RetryCount].ReferenceSystem == MathLib.SistemaReferencia.utm)
                            {
                                xs.Add(points[index].X);
                                ys.Add(points[index].Y);
                            }
                            else
                            {
                                PointF geo = MathLib.proyeccion.togeo(MathLib.SistemaReferencia.utm, points[index], 14);
                                points[index] = geo;
                                xs.Add(geo.X);
                                ys.Add(geo.Y);
                            }
                            table.Rows.Add(codes[index], points[index].X, points[index].Y, values[index]);
                            layers[index] = new ShapeRW.Layer(ShapeRW.Shape_Tipo.Punto, points[index]);
                            index++;
                        }
                        // Min and Max are safe here because points.Count is at least 3, so xs and
                        // ys are never empty.
                        bounds = new ShapeRW.bounding(xs.Min(), xs.Max(), ys.Min(), ys.Max());
                        // The output name is the record's Label folder, plus the contour file name
                        // without its extension, plus "-puntos.shp". For example, Label "D:\proj"
                        // and FileName "C:\t\iso.shp" give "D:\proj\iso-puntos.shp".
                        ShapeRW.crear.shapefile(Startup.Records[Startup.RetryCount].Label + "\\" + Path.GetFileNameWithoutExtension(options.FileName) + "-puntos" + ".shp", table, ShapeRW.Shape_Tipo.Punto, bounds, layers);
                        Exporter.Message = Startup.Records[Startup.RetryCount].Label + "\\" + Path.GetFileNameWithoutExtension(options.FileName) + "-puntos" +".shp";
                        Exporter.ApplyLayerChanges();
                    }
                    else
                        MessageBox.Show("No exíste suficientes estaciones respecto de la memoria aún");
                    MessageBox.Show("Proceso de isolíneas terminado");
                }
            }
            catch
            {
                MessageBox.Show("Error al abrir la ventana de IDW");
            }
        }

        /// <summary>
        /// Writes the selected parts of the selected layer to a new shapefile. The part indexes are
        /// sorted first, so the output follows the source order; selection [5, 2] writes part 2 and
        /// then part 5.
        /// </summary>
        void OnSaveSelectedPartsClick(object sender, EventArgs e)
        {
            try
            {
                ShapeRW.Shapefile shapefile;
                shapefile = this.mapHost.MapView.SelectedMap.SelectedLayer.ShapeFile;
                List<int> selectedParts;
                selectedParts = this.mapHost.MapView.SelectedMap.SelectedLayer.SelectedParts;
                List<int> sortedParts = selectedParts.OrderBy(x => x).ToList();
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "Shapefile de tipo polígono|*.shp";
                dialog.Title = "Guardar segmento seleccionado como shapefile";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    System.Data.DataTable table = new System.Data.DataTable();
                    // Clone copies only the table's schema, not its rows, so the loop adds just
                    // the selected records.
                    table = shapefile.Table.Clone();
                    int i = 0;
                    List<ShapeRW.Layer> layers = new List<ShapeRW.Layer>();
                    while (i < sortedParts.Count)
                    {
                        // The row and the layer are taken from the same index, keeping record i
                        // paired with shape i. A duplicated index would be copied twice.
                        table.Rows.Add(shapefile.Table.Rows[sortedParts[i]].ItemArray);
                        layers.Add(shapefile.Layers[sortedParts[i]]);
                        i++;
                    }
                    // The source file's whole bounding box is reused rather than computed from the
                    // chosen parts. An empty selection passes an empty table and array.
                    ShapeRW.crear.shapefile(dialog.FileName, table, shapefile.Tipo, shapefile.Box, layers.ToArray());
                    this.Exporter.Message = dialog.FileName;
                    Exporter.ApplyLayerChanges();
                }
            }
            catch
            {
                MessageBox.Show("No se puede escribir el archivo de destino");
            }
        }

        /// <summary>
        /// Performs the same layer capture and SaveMapFile start as OnLoadLayersClick but without
        /// the Records.Count check. An empty Records list throws on indexing and shows the catch
        /// message.
        /// </summary>
        public void LoadLayers()
        {
            try
            {
                if (Startup.Records[Startup.RetryCount].IsEnabled == true)
                {
                    this.BackgroundThread = new Thread(Exporter.SaveMapFile);
                    Startup.Records[Startup.RetryCount].StationCodes = this.mapHost.MapView.SelectedMap.OrderLayers;
                    Startup.Records[Startup.RetryCount].StationNames = new List<string>();
                    Startup.Records[Startup.RetryCount].VariableNames = new List<string>();
                    foreach (selroria.MapaF.MapLayer layer in this.mapHost.MapView.SelectedMap.Layers)
                    {
                        Startup.Records[Startup.RetryCount].StationNames.Add(layer.Path.ToString());
                        Startup.Records[Startup.RetryCount].VariableNames.Add(layer.Name.ToString());
                    }
                    this.BackgroundThread.Start();
                }
                else
                    MessageBox.Show("No existe ninguna cuenca seleccionada");
            }
            catch
            {
                MessageBox.Show("Error al generar la nueva cuenca");
            }
        }

        /// <summary>
        /// Same capture and save as LoadLayers, with its own error message.
        /// </summary>
        private void OnLoadLayersMenuClick(object sender, EventArgs e)
        {
            try
            {
                if (Startup.Records[Startup.RetryCount].IsEnabled == true)
                {

                    this.BackgroundThread = new Thread(Exporter.SaveMapFile);
                    Startup.Records[Startup.RetryCount].StationCodes = this.mapHost.MapView.SelectedMap.OrderLayers;
                    Startup.Records[Startup.RetryCount].StationNames = new List<string>();
                    Startup.Records[Startup.RetryCount].VariableNames = new List<string>();
                    foreach (selroria.MapaF.MapLayer layer in this.mapHost.MapView.SelectedMap.Layers)
                    {
                        Startup.Records[Startup.RetryCount].StationNames.Add(layer.Path.ToString());
                        Startup.Records[Startup.RetryCount].VariableNames.Add(layer.Name.ToString());
                    }
                    this.BackgroundThread.Start();
                }
                else
                    MessageBox.Show("No existe ninguna cuenca seleccionada");
            }
            catch
            {
                MessageBox.Show("Error al crear un nuevo mapa");
            }
        }

        /// <summary>
        /// Saves the current record under a new project file. The record's Label becomes the file's
        /// directory, and its Description becomes the file name minus its last four characters. For
        /// example, "C:\maps\cuenca.kpc" gives Label "C:\maps" and Description "cuenca".
        /// </summary>
        private void OnSaveMapAsClick(object sender, EventArgs e)
        {
            try
            {
                if (Startup.Records.Count > 0)
                {
                    SaveFileDialog dialog = new SaveFileDialog();
                    dialog.Filter = "Archivo de Mapa Selroria|*.kpc";
                    dialog.FilterIndex = 1;
                    dialog.Title = "GuarderaEserc como proyecto Selroria";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {

                        // Label and Description are assigned before the IsEnabled check, so they
                        // change even when the save is refused.
                        Startup.Records[Startup.RetryCount].Label = (new System.IO.FileInfo(dialog.FileName)).DirectoryName;
                        Startup.Records[Startup.RetryCount].Description = new System.IO.FileInfo(dialog.FileName).Name.Remove(new System.IO.FileInfo(dialog.FileName).Name.Length - 4);

                        if (Startup.Records[Startup.RetryCount].IsEnabled == true)
                        {
                            this.BackgroundThread = new Thread(Exporter.SaveMapFile);
                            Startup.Records[Startup.RetryCount].StationCodes = this.mapHost.MapView.SelectedMap.OrderLayers;
                            Startup.Records[Startup.RetryCount].StationNames = new List<string>();
                            Startup.Records[Startup.RetryCount].VariableNames = new List<string>();
                            foreach (selroria.MapaF.MapLayer layer in this.mapHost.MapView.SelectedMap.Layers)
                            {
                                Startup.Records[Startup.RetryCount].StationNames.Add(layer.Path.ToString());
                                Startup.Records[Startup.RetryCount].VariableNames.Add(layer.Name.ToString());
                            }
                            this.BackgroundThread.Start();
                            // The map is renamed right after the save thread starts, without
                            // waiting for it to finish.
                            this.mapHost.MapView.SetMapName(0, Startup.Records[Startup.RetryCount].Description);
                        }
                        else
                            MessageBox.Show("No existe ninguna cuenca seleccionada");
                    }
                }
                else
                    MessageBox.Show("No existe ninguan mapa en la memoria");
            }
            catch
            {
                MessageBox.Show("Error al guardar el mapa como Selroria");
            }
        }

        /// <summary>
        /// Runs the shapefile import/export dialog and, on OK, hands its OutputPath to the exporter
        /// to load.
        /// </summary>
        private void OnOpenFileClick(object sender, EventArgs e)
        {
            try
            {
                ShapeImportExportForm importForm = new ShapeImportExportForm();
                if (importForm.ShowDialog() == DialogResult.OK)
                {
                    Exporter.Message = importForm.OutputPath;
                    Exporter.ApplyLayerChanges();
                }
            }
            catch
            {
                MessageBox.Show("Error al cargar un shapefile");
            }
        }

        /// <summary>
        /// Opens the layer selection form modally, with the current map view.
        /// </summary>
        private void OnShowOptionsClick(object sender, EventArgs e)
        {
            try
            {
                MapLayerSelectForm layerSelectForm = new MapLayerSelectForm();
                layerSelectForm.Map = this.mapHost.MapView;
                layerSelectForm.ShowDialog();
            }
            catch
            {
                MessageBox.Show("Error en el registro de formularios");
            }
        }

        /// <summary>
        /// Same as the rebuild handler: reloads through OpenDataFile.
        /// </summary>
        private void OnRefreshClick(object sender, EventArgs e)
        {
            OpenDataFile();
        }
    }
}
