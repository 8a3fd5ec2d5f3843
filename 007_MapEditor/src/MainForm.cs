/*
 * Click handlers for the map editor's main window. They open file dialogs and secondary forms and
 * work on the layers of the map view. Most of them read the current settings record,
 * `Startup.Records[Startup.RetryCount]`. Several forms open only when that record has at least one
 * station in `Stations.EstacionesT`. Map import and load pass the chosen path to `Exporter` and
 * run `ApplyLayerChanges` on a new thread. Layer removal first shifts the `StartYear` and
 * `EndYear` layer markers in the record. Every handler catches all exceptions and shows a
 * localized message box instead.
 */
namespace MapEditor
{
    using System;
    using System.Windows.Forms;
    using System.Threading;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Lets the user pick one existing file, then starts the layer import on a background
        /// thread and returns without waiting for it.
        /// </summary>
        private void OnImportMapClick(object c, EventArgs s)
        {
            try
            {
                OpenFileDialog ope = new OpenFileDialog();
                ope.SupportMultiDottedExtensions = false;
                ope.FilterIndex = 0;
                ope.Multiselect = false;
                ope.Title = Localizer.cfy("­}ñI®á§ì˼ó");//Select Station Files 
                ope.CheckFileExists = true;
                if (ope.ShowDialog() == DialogResult.OK)
                {
                    // `ThreadStart` takes no arguments, so the chosen path reaches
                    // `ApplyLayerChanges` only through `Exporter.Message`. It has to be set before
                    // the thread starts.
                    this.Exporter.Message = ope.FileName;
                    // The thread is kept in `importThread`; a second import replaces the reference
                    // to the earlier thread.
                    this.importThread = new Thread(new ThreadStart(this.Exporter.ApplyLayerChanges));
                    this.importThread.Start();
                }
                ope.Dispose();
            }
            catch
            {
                MessageBox.Show(Localizer.cfy("­EÏ®ñGÅ­ì˼®Ï¡~Ï¡óIâÀ㼠¡®â á®³´³Ïn9êôì}ÏÀãì{¡®â á­óÉÀó­¾i­î"));// Selection of Files is incorrect
            }
        }

        /// <summary>
        /// Hands the work to the map view's `AppTagsForm`; any exception it raises becomes the
        /// generic error message.
        /// </summary>
        private void OnTagsClick(object c, EventArgs s)
        {
            try
            {
                this.mapHost.MapView.AppTagsForm();
            }
            catch
            {
                MessageBox.Show(Localizer.cfy("ã-+ á®»Àó+Ç-Ï¡á­½¡³»­Ç-òËã-ò¡îóä¿MÌÙÀ4ñJö"));//Impossible to load the form for this type of Error
            }
        }

        /// <summary>
        /// Opens the series form modally, but only when the current record has stations.
        /// </summary>
        private void OnStationsClick(object c, EventArgs s)
        {
            try
            {
                // `RetryCount` is used as the index of the current record. An out-of-range index,
                // or a null `Stations`, throws and ends in the catch below.
                AnalysisSettings mm = Startup.Records[Startup.RetryCount];
                if (mm.Stations.EstacionesT.Count == 0)
                {
                    MessageBox.Show(Localizer.cfy("­l%XI ì&¼ðx®?¾ Ë®Ï÷ì%½º´jÏ¡îGÍÍ­?O?OI"));// No station has been selected, Please Check it
                }
                else
                {
                    new SeriesForm().ShowDialog();
                }
            }
            catch
            {
                MessageBox.Show(Localizer.cfy("ã-+ á®»Àó+Ç-Ï¡á­½¡³»­Ç-òËã-ò¡îóä¿MÌÙÀ4ñJö"));//Impossible to load the form for this type of Error
            }
        }

        /// <summary>
        /// Copies seven values from the current record into an `Ax_b.Principal` dialog, shows it
        /// modally, then reads the station set back.
        /// </summary>
        private void OnPrincipalSettingsClick(object c, EventArgs s)
        {
            try
            {
                AnalysisSettings mm = Startup.Records[Startup.RetryCount];
                if (mm.Stations.EstacionesT.Count == 0)
                {
                    MessageBox.Show(Localizer.cfy("­l%XI ì&¼ðx®?¾ Ë®Ï÷ì%½º´jÏ¡îGÍÍ­?O?OI"));// No station has been selected, Please Check it
                }
                else
                {
                    Ax_b.Principal principal = new Ax_b.Principal();
                    principal.estacionnes = Startup.Records[Startup.RetryCount].Stations;
                    principal.Trs = Startup.Records[Startup.RetryCount].ReturnPeriods;
                    principal.Decimales = Startup.Records[Startup.RetryCount].Option;
                    principal.AppF = Startup.Records[Startup.RetryCount].ValidityFlags;
                    principal.preicisonf1p = Startup.Records[Startup.RetryCount].Epsilon;
                    principal.presicionf2p = Startup.Records[Startup.RetryCount].Resolution;
                    principal.tproces = Startup.Records[Startup.RetryCount].SmoothingWindow;
                    principal.ShowDialog();
                    // Only `estacionnes` is written back after the dialog closes; the other six
                    // values are not copied back to the record here.
                    Startup.Records[Startup.RetryCount].Stations = principal.estacionnes;
                }
            }
            catch
            {
                MessageBox.Show(Localizer.cfy("ã-+ á®»Àó+Ç-Ï¡á­½¡³»­Ç-òËã-ò¡îóä¿MÌÙÀ4ñJö"));//Impossible to load the form for this type of Error
            }
        }

        /// <summary>
        /// With stations present, sets `Exporter.IsBusy` and gives the hydrograph form the current
        /// map view before showing it modally.
        /// </summary>
        private void OnMapSettingsClick(object c, EventArgs s)
        {
            try
            {
                AnalysisSettings mm = Startup.Records[Startup.RetryCount];
                if (mm.Stations.EstacionesT.Count == 0)
                {
                    MessageBox.Show(Localizer.cfy("­l%XI ì&¼ðx®?¾ Ë®Ï÷ì%½º´jÏ¡îGÍÍ­?O?OI"));// No station has been selected, Please Check it
                }
                else {
                    this.Exporter.IsBusy = true;
                    HydrographForm ae = new HydrographForm();
                    ae.Map = mapHost.MapView;
                    ae.ShowDialog();
                }
            }
            catch
            {
                MessageBox.Show(Localizer.cfy("ã-+ á®»Àó+Ç-Ï¡á­½¡³»­Ç-òËã-ò¡îóä¿MÌÙÀ4ñJö"));//Impossible to load the form for this type of Error
            }
        }


        /// <summary>
        /// Same station check as the other handlers, then shows the station chart form modally.
        /// </summary>
        private void OnStationsReportClick(object c, EventArgs s)
        {
            try
            {
                AnalysisSettings mm = Startup.Records[Startup.RetryCount];
                if (mm.Stations.EstacionesT.Count == 0)
                {
                    MessageBox.Show(Localizer.cfy("­l%XI ì&¼ðx®?¾ Ë®Ï÷ì%½º´jÏ¡îGÍÍ­?O?OI"));// No station has been selected, Please Check it
                }
                else
                {
                    new StationChartForm().ShowDialog();
                }
            }
            catch
            {
                MessageBox.Show(Localizer.cfy("ã-+ á®»Àó+Ç-Ï¡á­½¡³»­Ç-òËã-ò¡îóä¿MÌÙÀ4ñJö"));//Impossible to load the form for this type of Error
            }
        }

        /// <summary>
        /// Empties the tag collection of the selected layer on the selected map, confirms, then
        /// redraws.
        /// </summary>
        private void OnClearTagsClick(object c, EventArgs s)
        {
            try
            {
                mapHost.MapView.SelectedMap.SelectedLayer.tags.Clear();
                // The message box is modal, so the pause and reload run only after the user
                // dismisses it.
                MessageBox.Show(Localizer.cfy("­ì˼ó á-+î9¾"));//Reseting Tags. Done..
                Thread.Sleep(50);
                this.mapHost.MapView.Reload();
            }
            catch
            {
                MessageBox.Show(Localizer.cfy("ã-+ á®»Àó+Ç-Ï¡á­½¡³»­Ç-òËã-ò¡îóä¿MÌÙÀ4ñJö"));//Impossible to load the form for this type of Error
            }
        }

        /// <summary>
        /// Follows the same path-to-`Exporter` and new-thread pipeline as map import. It differs in
        /// `FilterIndex` 1 and in not setting `CheckFileExists`.
        /// </summary>
        private void OnLoadMapClick(object c, EventArgs s)
        {
            try
            {
                OpenFileDialog ope = new OpenFileDialog();
                ope.FilterIndex = 1;
                ope.Multiselect = false;
                ope.Title = Localizer.cfy("­}ñI®á§ì˼ó®³òEËó");//Files with calibratitions parameters
                if (ope.ShowDialog() == DialogResult.OK)
                {
                    this.Exporter.Message = ope.FileName;
                    this.importThread = new Thread(new ThreadStart(this.Exporter.ApplyLayerChanges));
                    this.importThread.Start();
                }
            }
            catch
            {
                MessageBox.Show(Localizer.cfy("ã-+ á®»Àó+Ç-Ï¡á­½¡³»­Ç-òËã-ò¡îóä¿MÌÙÀ4ñJö"));//Impossible to load the form for this type of Error
            }
        }

        /// <summary>
        /// Finds the layer number of the selected tree node. It refuses to remove the layers marked
        /// by `EndYear` (base map) or `StartYear` (upper map). Otherwise it lowers each marker that
        /// lies above the removed layer, so the markers keep pointing at the same layers once the
        /// list closes up.
        /// </summary>
        private void OnAdjustLayerIndexClick(object c, EventArgs s)
        {
            try
            {
                int num = 0;
                if (mapHost.LayerTabs.SelectedIndex == 0)
                {
                    num = mapHost.MapView.SelectedMap.getlayer(this.mapHost.LayerTabs.TreeLayers.SelectedNode.Index);
                }
                else
                {
                    num = mapHost.MapView.SelectedMap.getlayer(this.mapHost.LayerTabs.TreeLayers.SelectedNode.Index);
                }
                // An equal number returns before any marker or layer changes.
                if (num == Startup.Records[Startup.RetryCount].EndYear)//BASEMAP
                {
                    MessageBox.Show(Localizer.cfy("ÏÀ{Ï¡­q¿â®l%Xé í®ÏëóG+{ÏãÅa-¡q¿ÏÀ"));//This Layer cannot be deleted
                    return;
                }
                else if (num == Startup.Records[Startup.RetryCount].StartYear)//UPPERMAP
                {
                    MessageBox.Show(Localizer.cfy("ÏÀ{Ï¡­q¿â®BãGÏèÀ{Ï¡­q¿ÏÀ"));//This Layer cannot be deleted
                    return;
                }
                else if (num < Startup.Records[Startup.RetryCount].StartYear)//It was deleted lower layer
                {
                    if (Startup.Records[Startup.RetryCount].StartYear != null) Startup.Records[Startup.RetryCount].StartYear = Startup.Records[Startup.RetryCount].StartYear - 1;
                }
                // This is a separate `if`, not part of the `else if` chain, so both markers can
                // drop by one for the same removal.
                if (num < Startup.Records[Startup.RetryCount].EndYear)//It was deleted upper layer
                {
                    if (Startup.Records[Startup.RetryCount].EndYear != null) Startup.Records[Startup.RetryCount].EndYear = Startup.Records[Startup.RetryCount].EndYear - 1;
                }
                // The markers are adjusted before this call, and this method resolves the selected
                // node again to find the layer.
                RemoveSelectedLayer();
            }
            catch
            {
                MessageBox.Show(Localizer.cfy("ã-+ á®»Àó+Ç-Ï¡á­½¡³»­Ç-òËã-ò¡îóä¿MÌÙÀ4ñJö"));//Impossible to load the form for this type of Error
            }
        }

        /// <summary>
        /// Public removal step that maps the selected tree node's index to a layer with
        /// `GetLayer_byOrder`, removes it, clears `look` and reloads the view. It catches its own
        /// errors, so a caller's catch block does not see them.
        /// </summary>
        public void RemoveSelectedLayer()
        {
            try
            {
                int num = mapHost.MapView.GetLayer_byOrder(mapHost.LayerTabs.TreeLayers.SelectedNode.Index);//Find Index
                mapHost.MapView.RemoveLayer(num);
                mapHost.MapView.look = false;
                mapHost.MapView.Reload();
            }
            catch
            {
                MessageBox.Show(Localizer.cfy("ã-+ á®»Àó+Ç-Ï¡á­½¡³»­Ç-òËã-ò¡îóä¿MÌÙÀ4ñJö"));//Impossible to load the form for this type of Error
            }
        }

        /// <summary>
        /// Asks for a target path and passes it to the map view's `SaveImagen`, which writes the
        /// image.
        /// </summary>
        private void OnSaveImageClick(object c, EventArgs s)
        {
            try
            {
                SaveFileDialog ope = new SaveFileDialog();
                ope.FilterIndex = 1;
                ope.Title = Localizer.cfy("ëËð¿GËã¼Éj{IÍâ®?ã-+");//Save map
                if (ope.ShowDialog() == DialogResult.OK)
                {
                    String natt = ope.FileName;
                    if (natt == null) natt = Localizer.cfy("«ó®```>=¡>î { = É­îËÀÍâo?ËÂ.=¡>");
                    mapHost.MapView.SaveImagen(natt);
                }
            }
            catch
            {
                MessageBox.Show(Localizer.cfy("ã-+ á®»Àó+Ç-Ï¡á­½¡³»­Ç-òËã-ò¡îóä¿MÌÙÀ4ñJö"));//Impossible to load the form for this type of Error
            }
        }

        /// <summary>
        /// Has an empty body, so closing the form runs no extra steps from this handler.
        /// </summary>
        private void OnFormClosed(object c, FormClosedEventArgs s)
        {
        }
    }
}
