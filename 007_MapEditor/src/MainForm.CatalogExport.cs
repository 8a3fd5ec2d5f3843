/*
 * Builds and exports station data for the record at Startup.Records[Startup.RetryCount], working
 * on the form that Owner refers to. BuildShapefile builds an Estaciones set from the record's
 * settings and a map layer's centroid, stores it on the record, writes it as a point shapefile and
 * adds it to the viewer. ExportExcel and ExportText read the Stations stored on that record and
 * write its grid and per-series tables to an Excel workbook or a UTF-8 text file. Work on the
 * form's controls goes through Owner.Invoke, which runs each delegate on the form's UI thread and
 * blocks until it returns. Shared objects (ExportState, SeriesCursor, CatalogExporter,
 * CatalogLoader) carry values between this code and those delegates.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Brisato;
using ShapeRW;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Text;

namespace MapEditor
{

    public partial class MainForm : Form
    {
        public partial class ExcelExporter
        {
            /// <summary>
            /// Builds the record's station catalog, writes it as a point shapefile and shows it on
            /// the map; any exception raised in the try block is caught, reported in a message box,
            /// and clears IsBusy.
            /// </summary>
            public void BuildShapefile()
            {
                try
                {
                    // StartYear is used as an index into the selected map's layers, so without a
                    // value the method reports it, clears IsBusy and stops before touching the
                    // map.
                    if (!Startup.Records[Startup.RetryCount].StartYear.HasValue) { MessageBox.Show(Localizer.Get("25>þÿ6öû02Ðûé\0ÐûüþÐûÿó5ÐüÿèöÐüÿÿöÐýþüöÐýÿþõÐýÿþöÐýÿÿ7Ðþÿøð,Ð")); IsBusy = false; return ; }
                    // The centroid of the layer at index StartYear, cast to float, becomes the
                    // reference point handed to the Estaciones constructor along with the record's
                    // other settings.
                    System.Drawing.PointF p = new System.Drawing.PointF(
                        (float)Owner.mapHost.Viewer.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].ShapeFile.centroide.X,
                        (float)Owner.mapHost.Viewer.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].ShapeFile.centroide.Y);
                    Startup.Records[Startup.RetryCount].Stations = new Estaciones(
                        Startup.Records[Startup.RetryCount].EnabledStatistics, Startup.Records[Startup.RetryCount].Option, p, Startup.Records[Startup.RetryCount].ReferenceSystem, Startup.Records[Startup.RetryCount].DecimalPlaces, Startup.Records[Startup.RetryCount].Threshold, Startup.Records[Startup.RetryCount].Label);
                    // The same layer's bounding box is passed on as the extent of the new
                    // shapefile.
                    bounding box = Owner.mapHost.Viewer.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].BoudingBox;
                    // One Layer slot is created per catalog row, so an empty catalog yields an
                    // empty array.
                    Layer[] tra = new Layer[Startup.Records[Startup.RetryCount].Stations.Catalogo.Rows.Count];
                    // The shapefile name is the record's Label plus a fixed suffix; the same
                    // expression is used when the layer is added below, so the two must stay
                    // identical.
                    crear.shapefile(
                        Startup.Records[Startup.RetryCount].Label + Localizer.Get("С"),
                        Startup.Records[Startup.RetryCount].Stations.Catalogo,
                        Shape_Tipo.Puntos,
                        box,
                        tra);
                    // An EndYear other than -1 is read as a layer index: the new layer joins the
                    // selected map and the layer at EndYear is reloaded; -1 takes the else branch.
                    if (Startup.Records[Startup.RetryCount].EndYear != -1)
                    {
                        Owner.Invoke(new MethodInvoker(delegate ()
                        {
                            Owner.mapHost.Viewer.SelectedMap.AddLayer(Startup.Records[Startup.RetryCount].Label + Localizer.Get("С"));
                        }));
                        Owner.Invoke(new MethodInvoker(delegate ()
                        {
                            Owner.mapHost.Viewer.ReloadLayer(Startup.Records[Startup.RetryCount].EndYear.Value);
                        }));
                    }
                    else
                    {
                        Owner.Invoke(new MethodInvoker(delegate ()
                        {
                            Owner.mapHost.Viewer.AddLayer(Startup.Records[Startup.RetryCount].Label + Localizer.Get("С"));
                        }));
                        // After adding the layer straight to the viewer, EndYear becomes 0 and
                        // StartYear moves up by one, so with StartYear 2 a later call on this
                        // record reads layer 3 and, since EndYear is no longer -1, takes the first
                        // branch.
                        Startup.Records[Startup.RetryCount].EndYear = 0;
                        if (Startup.Records[Startup.RetryCount].StartYear != null) { Startup.Records[Startup.RetryCount].StartYear = Startup.Records[Startup.RetryCount].StartYear + 1; }
                    }
                    // The viewer reload, the canvas Refresh and Update, and RefreshMapView run as
                    // four separate blocking Invoke calls in this order.
                    Owner.Invoke(new MethodInvoker(delegate ()
                    {
                        Owner.mapHost.Viewer.Reload();
                    }));
                    Owner.Invoke(new MethodInvoker(delegate ()
                    {
                        Owner.mapHost.Canvas.Refresh();
                    }));
                    Owner.Invoke(new MethodInvoker(delegate ()
                    {
                        Owner.mapHost.Canvas.Update();
                    }));
                    Owner.Invoke(new MethodInvoker(RefreshMapView));
                    // IsBusy is cleared only after all the redraw calls have returned.
                    IsBusy = false;
                }
                catch
                {
                    MessageBox.Show(Localizer.Get(";\u001fþû6ï6üÿú6öþ6üÿþû6÷ûí5àíÿ6òû 7åíÿ6ñÿ2åíÿ0âðü6úÿ3üô3õô1÷ð.èüé1÷ô3ÿ6Ò5ÿ6üþ6òûô5úüûä6úüÿÒù0ÿéÿù1ÿ6ÿ6òûì0óôüùÿö6øû25úÿ÷6     6÷ôøúÿ6ÿþÐÐÐø1ð/÷ÿ6þû6ù1÷þõÿõ6÷ñôüÿ6üû6õ0úÿô÷ÿÿ6ÿ0ÿìùÝ"));
                    IsBusy = false;
                }
            }
            /// <summary>
            /// Saves the record's station grid and one table per series into a new workbook at path
            /// c, moving data by clipboard: the grid is copied on the UI thread and Excel pastes
            /// it. s, u and v choose the series and are written as a label; x equal to 0.0 selects
            /// the plain table conversion, any other x passes x and y on; w opens the saved file
            /// afterwards.
            /// </summary>
            public void ExportExcel(string c, Parametro s, Tipo u, Temporalidad v, bool w, double x, double y)
            {
                object missing = System.Reflection.Missing.Value;
                // Excel and the workbook are created before the try block so that the catch can
                // close the workbook and quit Excel; a failure here reaches the caller instead.
                Excel.Application ex = new Excel.ApplicationClass();
                Excel.Workbook wb = ex.Workbooks.Add(missing);
                try
                {
                    // ExportState holds the stations, the hidden column list and the series tables
                    // that its methods, run through Invoke, work with.
                    ExportState state = new ExportState();
                    state.Owner = this;
                    state.Stations = Startup.Records[Startup.RetryCount].Stations;
                    // The first worksheet is renamed and given a title in C3, and the range
                    // between the two localized cell references is merged, centered and framed
                    // with a medium border.
                    Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets.get_Item(1);
                    ws.Name = Localizer.Get(">0öþö6, Ðÿ9ö,06Ø,0.0ñ0,.-");
                    ws.Cells[2, 3] = Localizer.Get("&>ƐǕȕŐǑñ&ŐĐŢĥƃŔưŜ");
                    ws.get_Range(Localizer.Get("@ĳ"), Localizer.Get("Lĳ")).Merge(true);
                    ws.get_Range(Localizer.Get("@ĳ"), Localizer.Get("Lĳ")).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    ws.get_Range(Localizer.Get("@ĳ"), Localizer.Get("Lĳ")).BorderAround(
                        Excel.XlLineStyle.xlContinuous,
                        Excel.XlBorderWeight.xlMedium,
                        Excel.XlColorIndex.xlColorIndexAutomatic,
                        Excel.XlColorIndex.xlColorIndexAutomatic);
                    ws.Cells[4, 2] = Localizer.Get("&*ƐǕȕŐǑñŐĻťƂňźŔưŜ");
                    // The numeric value of s picks which block of four columns stays visible in
                    // the grid.
                    int gett = (int)s;
                    Owner.Invoke(new MethodInvoker(state.BindStations));
                    Owner.Invoke(new MethodInvoker(SelectAllRows));
                    state.HiddenColumns = new List<int>();
                    int del_index = 9;
                    // Columns from 9 up are hidden unless they lie between del_last and del_nstaff
                    // inclusive. With gett 1, del_last is 13 and del_nstaff is 17, so columns 9 to
                    // 12 and 18 onward are hidden and 13 to 17 stay.
                    int del_last = 9 + 4 * gett;
                    int del_nstaff = 9 + 4 * (gett + 1);
                    for (int i = del_index; i < Owner.dataTable.Columns.Count; i++)
                    {
                        if (i < del_last) { state.HiddenColumns.Add(i); }
                        if (i > del_nstaff) { state.HiddenColumns.Add(i); }
                    }
                    // These run in order on the UI thread: the hidden columns are applied, then
                    // the grid is copied to the clipboard, then the station catalog is loaded.
                    Owner.Invoke(new MethodInvoker(state.HideColumns));
                    Owner.Invoke(new MethodInvoker(CopyGridToClipboard));
                    Owner.Invoke(new MethodInvoker(state.LoadStationCatalog));
                    ws.Cells[5, 1] = Localizer.Get("&&.0");
                    // Selecting B5 makes it the paste target, since Paste is called without a
                    // destination.
                    Excel.Range cab = (Excel.Range)ws.Cells[5, 2];
                    cab.Select();
                    ws.Select(Type.Missing);
                    try
                    {
                        // A failed paste is tried once more; if the retry also fails, the
                        // clipboard is cleared, a message is shown, and the workbook and Excel are
                        // closed and released before returning.
                        ws.Paste(Type.Missing, Type.Missing);
                    }
                    catch
                    {
                        try
                        {
                            ws.Paste(Type.Missing, Type.Missing);
                        }
                        catch
                        {
                            Owner.Invoke(new MethodInvoker(CachedInvokers.Instance.ClearClipboardOne));
                            MessageBox.Show(Localizer.Get("&&.0¿ÿ®ÐïõþûÑ6ø0ÿþõþ»Ð¯0úÿïÐÿÐø ÿõü6åú6õü0øõÿìûÝþÐþøÿø ø0þøøõþû÷Ð5ÔÿüÿÔÿü4ô òÐÿ57øõÿ6ßñ®"));
                            wb.Close(true, missing, missing);
                            ex.Quit();
                            if (Marshal.IsComObject(ex)) Marshal.ReleaseComObject(ex);
                            return;
                        }
                    }
                    // Without a Before or After argument Excel inserts the new sheet before the
                    // active one, so it becomes Worksheets[1] and is picked up on the next line.
                    wb.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Excel.Worksheet wssr = (Excel.Worksheet)wb.Worksheets[1];
                    wssr.Activate();
                    wssr.Select(Type.Missing);
                    wssr.Name = Localizer.Get("&0÷ï-ÿ0؆Ďğø");
                    List<Serie> serie = state.Stations.GetSeries(s, u, v);
                    int nrow = 1;
                    state.Tables = new List<DataTable>();
                    // The loop counter lives on the cursor so that LoadTable, run through Invoke,
                    // can tell which series is current.
                    SeriesCursor cursor = new SeriesCursor();
                    cursor.Binder = state;
                    for (cursor.TableIndex = 0; cursor.TableIndex < serie.Count; cursor.TableIndex++)
                    {
                        // A conversion is chosen for each series in turn, and every table is
                        // appended to state.Tables, so the index of a table matches the index of
                        // its series.
                        if (x == 0.0)
                        {
                            state.Tables.Add(serie[cursor.TableIndex].SerieToTable());
                        }
                        else
                        {
                            state.Tables.Add(serie[cursor.TableIndex].SerieToTable(x, y));
                        }
                        int row = nrow;
                        int serieindex = cursor.TableIndex;
                        // Each series block starts with four label and value rows: station code,
                        // station name, series name, and s, u and v joined by a separator.
                        wssr.Cells[row, 1] = Localizer.Get("&0÷ï1-ÿ0öï./î.");
                        wssr.Cells[row, 2] = serie[serieindex].estacion.Codigo.ToString();
                        wssr.Cells[(row + 1), 1] = Localizer.Get("&0÷ï1-ÿ0øý.-");
                        wssr.Cells[(row + 1), 2] = serie[serieindex].estacion.Name.ToString();
                        wssr.Cells[(row + 2), 1] = Localizer.Get("&0÷ï1-ÿ0üô.1àáÿáå05î.");
                        wssr.Cells[(row + 2), 2] = serie[serieindex].Name.ToString();
                        wssr.Cells[(row + 3), 1] = Localizer.Get("&0÷ï1-ÿ0÷ï.-üÿü");
                        wssr.Cells[(row + 3), 2] = s.ToString() + Localizer.Get("!") + u.ToString() + Localizer.Get("!") + v.ToString();
                        // The table goes five rows below the block start, leaving one blank row
                        // under the labels.
                        row = row + 5;
                        Owner.Invoke(new MethodInvoker(cursor.LoadTable));
                        wssr.Select(Type.Missing);
                        Excel.Range ra = wssr.get_Range(Localizer.Get("@") + row.ToString(), Type.Missing);
                        ra.Select();
                        try
                        {
                            wssr.Select(Type.Missing);
                            // PasteSpecial is tried first and plain Paste into the selected cell
                            // second; if both fail, the message names the station code before the
                            // workbook and Excel are shut down.
                            ra.PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);
                        }
                        catch
                        {
                            try
                            {
                                wssr.Select(Type.Missing);
                                wssr.Paste(Type.Missing, Type.Missing);
                            }
                            catch
                            {
                                Owner.Invoke(new MethodInvoker(CachedInvokers.Instance.ClearClipboardTwo));
                                MessageBox.Show(Localizer.Get("ժՉկ0øÿ÷øðùïöùþÿþøúùÿÐúÐúüúÐõóÐóïñîûÐó6ôÐûÿþú6÷òÿøÿ ðïþ ø0üþõøþõæÔ6óÿøÿõü þÐÿÐõ00üÿýÐÿïÐúÿý0ÿýÐÐÿò6êúøú50öúÿœ") + serie[serieindex].estacion.Codigo.ToString());
                                wb.Close(true, missing, missing);
                                ex.Quit();
                                if (Marshal.IsComObject(ex)) Marshal.ReleaseComObject(ex);
                                return;
                            }
                        }
                        // The next block starts after five header rows, the table's rows and a gap
                        // of three rows: a first series with 12 rows moves nrow from 1 to 21.
                        nrow = nrow + 5 + state.Tables[serieindex].Rows.Count + 3;
                    }
                    // Both sheets are left with the same localized cell selected before the
                    // workbook is saved.
                    wssr.Select(Type.Missing);
                    wssr.get_Range(Localizer.Get("Cİ"), Type.Missing).Select();
                    ws.Select(Type.Missing);
                    ws.get_Range(Localizer.Get("Cİ"), Type.Missing).Select();
                    // The workbook is saved to c in xlWorkbookNormal format before it is closed
                    // and Excel is quit and released.
                    wb.SaveAs(c, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing,
                                Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    wb.Close(true, missing, missing);
                    ex.Quit();
                    if (Marshal.IsComObject(ex)) Marshal.ReleaseComObject(ex);
                    // The clipboard is cleared once Excel is released, followed by a one second
                    // pause before the file is optionally opened.
                    Owner.Invoke(new MethodInvoker(CachedInvokers.Instance.ClearClipboardThree));
                    Thread.Sleep(1000);
                    if (w)
                    {
                        ProcessStartInfo ini = new ProcessStartInfo();
                        ini.FileName = c;
                        Process p = new Process();
                        p.StartInfo = ini;
                        p.Start();
                    }
                    buf = Localizer.Get("þû0û+ú9þ üñ0ú10þ");
                    MessageBox.Show(Localizer.Get("â0ÿõ0ýÔÿýþûÐö 4õû6ùöÿð6õü6öøúú6ÿú5ðóÿøÿ0úÿ0÷æÐØÐ·Ï4ï0øü àÐøÿÿõúüÿèúöÿÝ"));
                    IsBusy = false;
                }
                catch
                {
                    // On any other failure the clipboard is cleared, a message is shown, Excel is
                    // closed and released, and IsBusy is cleared.
                    Owner.Invoke(new MethodInvoker(CachedInvokers.Instance.ClearClipboardFour));
                    MessageBox.Show(Localizer.Get("òþÿøþÿ_øÞ"));
                    wb.Close(true, missing, missing);
                    ex.Quit();
                    if (Marshal.IsComObject(ex)) Marshal.ReleaseComObject(ex);
                    IsBusy = false;
                }
            }
            /// <summary>
            /// Writes the same data as ExportExcel as a UTF-8 text file at c: a header, the catalog
            /// text, a line naming s, u and v, then a block per series. Text produced by methods
            /// run on the UI thread comes back through exporter.ExportedText.
            /// </summary>
            public void ExportText(string c, Parametro s, Tipo u, Temporalidad v, bool w, double x, double y)
            {
                try
                {
                    CatalogExporter exporter = new CatalogExporter();
                    exporter.Owner = this;
                    buf = Localizer.Get("þû0û+ú9þ þÿ 7ú /ÐñûÐø þûø/+ú8þ");
                    Estaciones tra = Startup.Records[Startup.RetryCount].Stations;
                    StringBuilder str = new StringBuilder();
                    str.Append(Localizer.Get("<<՞ė6>ÿɔƗÙ6,ñȔɕ#Ż"));
                    str.Append(Localizer.Get("<<9|;00|2 06<,ԕ,2ƖȔɕ#Ż"));
                    // ExportedText is reset before ExportCatalog runs and is read only after the
                    // blocking Invoke returns, so the catalog text is complete when it is
                    // appended.
                    exporter.ExportedText = Localizer.Get("");
                    Owner.Invoke(new MethodInvoker(exporter.ExportCatalog));
                    str.Append(Localizer.Get("\u000B"));
                    str.Append(exporter.ExportedText + Localizer.Get("\"ċ"));
                    str.Append(Localizer.Get("\u000B"));
                    str.Append(Localizer.Get("\u000B"));
                    str.Append(Localizer.Get("\u000B"));
                    str.Append(Localizer.Get(""));
                    str.Append(Localizer.Get(""));
                    str.Append(Localizer.Get(""));
                    str.Append(Localizer.Get("üÿ0þúü6ù0ÿþõÿ6úÿ0üô4££÷úÿõ00üô.0àáÿáå05î/&üÿüà÷ôÿ0è0üô.-üÿüà÷ôÿ0ü0ùø0") + s.ToString() + Localizer.Get("!") + u.ToString() + Localizer.Get("!") + v.ToString() + Localizer.Get("\u000B"));
                    str.Append(Localizer.Get("\u000B"));
                    str.Append(Localizer.Get("\u000B"));
                    // Series are fetched from the stations on the record, as set by BuildShapefile
                    // or elsewhere, using the same s, u and v that the header line names.
                    List<Serie> serie = tra.GetSeries(s, u, v);
                    exporter.Tables = new List<DataTable>();
                    CatalogLoader loader = new CatalogLoader();
                    loader.Exporter = exporter;
                    // As in ExportExcel, x equal to 0.0 selects the plain table conversion; the
                    // index on loader tells ExportTable which table in exporter.Tables to render.
                    for (loader.TableIndex = 0; loader.TableIndex < serie.Count; loader.TableIndex++)
                    {
                        if (x == 0.0)
                        {
                            exporter.Tables.Add(serie[loader.TableIndex].SerieToTable());
                        }
                        else
                        {
                            exporter.Tables.Add(serie[loader.TableIndex].SerieToTable(x, y));
                        }
                        int nindex = loader.TableIndex;
                        // Each block lists the station code, the station name and the series name,
                        // one per line, then the table text read right after the blocking
                        // ExportTable call.
                        str.Append(Localizer.Get(">> ") + serie[nindex].estacion.Codigo.ToString() + Localizer.Get("\u000B"));
                        str.Append(Localizer.Get(">> ") + serie[nindex].estacion.Name.ToString() + Localizer.Get("\u000B"));
                        str.Append(Localizer.Get(">> ") + serie[nindex].Name.ToString() + Localizer.Get("\u000B"));
                        str.Append(Localizer.Get("\u000B"));
                        Owner.Invoke(new MethodInvoker(loader.ExportTable));
                        str.Append(exporter.ExportedText + Localizer.Get("\u000B"));
                    }
                    // Any existing file at c is deleted first, then the whole text is written in
                    // one call with UTF-8 encoding.
                    if (System.IO.File.Exists(c))
                    {
                        System.IO.File.Delete(c);
                    }
                    System.IO.File.WriteAllText(c, str.ToString(), System.Text.Encoding.UTF8);
                    Owner.Invoke(new MethodInvoker(CachedInvokers.Instance.ClearClipboardFive));
                    Thread.Sleep(1000);
                    if (w)
                    {
                        ProcessStartInfo ini = new ProcessStartInfo();
                        ini.FileName = c;
                        Process p = new Process();
                        p.StartInfo = ini;
                        p.Start();
                    }
                    buf = Localizer.Get("üÿ0þúü6ùÿôôúùÿú#ÿ0ÿþð0øúü6øðõî");
                    MessageBox.Show(Localizer.Get("üÿ0þúü6ù0ÿþõÿ6úÿ0þðÿýëúÿýÐÿþû0üÿùðõÿû0:;;$%$$)÷ðøþû6þû0üÿúÿü4Ðõ0üÿù£+!'&!©5"));
                    IsBusy = false;
                }
                catch
                {
                    // On failure the clipboard is cleared and a message is shown, then the
                    // application exits instead of clearing IsBusy.
                    Owner.Invoke(new MethodInvoker(CachedInvokers.Instance.ClearClipboardSix));
                    MessageBox.Show(Localizer.Get("òþþÿÞøÞ"));
                    Application.Exit();
                }
            }
        }
    }
}
