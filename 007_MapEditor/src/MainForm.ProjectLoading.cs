/*
 * Reads a binary project file and rebuilds the current analysis record, the map layers and the
 * station set from it, sending every screen change to the UI thread through Invoke. LoadMapFile
 * reads a length-prefixed tag and picks one of four record layouts; each layout reads its fields
 * in a fixed order, passes the layer block to LoadLayers, sets the layer drawing order, and builds
 * the stations from the last block. CheckLength tests every length prefix against the bytes left
 * in the stream, so a bad prefix ends in a catch instead of a huge allocation. The record being
 * filled is Startup.Records[Startup.RetryCount], which the rest of the program shares, and the
 * layer indexed by EndYear supplies the station catalogue and bounds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MathLib;
using Brisato;
using ShapeRW;
using lanlemex;
using basesclimatologicas;

namespace MapEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Loads the project at path ParaM, doing all UI work through Invoke, which blocks until
        /// the UI thread has run each delegate. On success it marks the record enabled and clears
        /// Exporter.IsBusy. An exception from the reads, from CheckLength or from the layer
        /// indexing below goes to the outer catch, which shows a message and exits the application.
        /// Errors inside LoadLayers are caught there instead, and loading carries on.
        /// </summary>
        public void LoadMapFile(string ParaM)
        {
            //thread
            this.Invoke(new MethodInvoker(DisableForm));
            try
            {
                int ocDM = 0;
                // The stream stays open through all the branches and is disposed after the final
                // window steps.
                FileStream fsSrc = new FileStream(ParaM, FileMode.Open);
                byte[] bbb = new byte[4];
                // Read the source file into a byte array.
                fsSrc.Read(bbb, ocDM, 4);
                // ocDM counts the header bytes consumed: 4 for the prefix, then the tag length is
                // added below.
                ocDM = 4;
                // The first 4 bytes are the tag length, decoded with orden.AB. CheckLength rejects
                // it unless it fits in what is left: for a 10-byte file, after the 4 prefix bytes
                // the tag can be at most 6 bytes.
                int sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                bbb = new byte[sz];
                fsSrc.Read(bbb, 0, sz);
                // The decoded tag picks the record layout. It is compared against four translated
                // strings, and any other tag falls through to the message at the end of the chain.
                string tp = BitWorker.ToString(bbb);
                ocDM += sz;
                if (tp == Localizer.Translate("{969086086064511670739632180355363634363041831716619001692100}"))
                {
                    // First layout: return periods are stored as doubles, and only Offset follows
                    // the flag block. If there are no records yet, one new AnalysisSettings is
                    // added and RetryCount is reset to 0 so the index below is valid. Otherwise
                    // the record at RetryCount is overwritten in place.
                    if (Startup.Records.Count < 1)
                    {
                        Startup.Records.Add(new AnalysisSettings());
                        Startup.RetryCount = 0;
                    }
                    // Label comes from the directory that holds the project file, not from the
                    // file contents.
                    Startup.Records[Startup.RetryCount].Label = new FileInfo(ParaM).DirectoryName;
                    //Nombre Proyecto
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    // Description is a length-prefixed string. Every variable-size block in this
                    // file uses the same steps: read a 4-byte prefix, run CheckLength, then size
                    // the buffer.
                    Startup.Records[Startup.RetryCount].Description = BitWorker.ToString(bbb);
                    //nlayer , nplayer
                    bbb = new byte[8];
                    fsSrc.Read(bbb, 0, 8);
                    // These 8 bytes hold two 32-bit ints. The first becomes StartYear and the
                    // second EndYear, and EndYear is later used as an index into the map's layers.
                    int[] mapLs = BitWorker.ToInt32(bbb, orden.AB);
                    Startup.Records[Startup.RetryCount].EndYear = mapLs[1];
                    Startup.Records[Startup.RetryCount].StartYear = mapLs[0];
                    //Coeficiente 
                    fsSrc.Read(bbb, 0, 8);
                    // The 8-byte buffer left over from the year pair is reused, so this double
                    // comes from the next 8 bytes of the stream.
                    Startup.Records[Startup.RetryCount].Threshold = BitWorker.ToDouble(bbb, 0, orden.AB);
                    bbb = new byte[24];
                    fsSrc.Read(bbb, 0, 24);
                    // 24 bytes give six ints, cast in order to reference system, decimal places,
                    // units, option, database and data source. A C# cast to an enum does not check
                    // its range, so an undeclared number is stored as is.
                    mapLs = BitWorker.ToInt32(bbb, orden.AB);
                    Startup.Records[Startup.RetryCount].ReferenceSystem = (SistemaReferencia)mapLs[0];
                    Startup.Records[Startup.RetryCount].DecimalPlaces = mapLs[1];
                    Startup.Records[Startup.RetryCount].Units = (Unidades)mapLs[2];
                    // Option stays a plain int and is later passed to the Estaciones constructor
                    // together with the station bytes.
                    Startup.Records[Startup.RetryCount].Option = mapLs[3];
                    Startup.Records[Startup.RetryCount].Database = (BasesDatos)mapLs[4];
                    Startup.Records[Startup.RetryCount].DataSource = (FuenteDatos)mapLs[5];
                    bbb = new byte[11];
                    fsSrc.Read(bbb, 0, 11);
                    // A fixed 11-byte block, with no length prefix, is decoded by
                    // BitWorker.ToBoolean into EnabledStatistics.
                    Startup.Records[Startup.RetryCount].EnabledStatistics = BitWorker.ToBoolean(bbb, orden.AB);
                    bbb = new byte[48];
                    fsSrc.Read(bbb, 0, 48);
                    // 48 bytes are twelve 32-bit ints, stored as MonthlyThresholds.
                    Startup.Records[Startup.RetryCount].MonthlyThresholds = BitWorker.ToInt32(bbb, orden.AB);
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    Startup.Records[Startup.RetryCount].ReturnPeriods = new List<double>();
                    // In this layout the return periods are read as doubles. The list is created
                    // anew first, so values from an earlier load do not carry over.
                    Startup.Records[Startup.RetryCount].ReturnPeriods.AddRange(BitWorker.ToDouble(bbb, orden.AB));
                    bbb = new byte[8];
                    // Only the first 4 bytes of this 8-byte buffer are filled, and the length is
                    // decoded from offset 0, so the rest are never read.
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    Startup.Records[Startup.RetryCount].ValidityFlags = new bool[29];
                    // The flag block has a length prefix, so the number of ValidityFlags is set by
                    // the file's byte count, not by a fixed size.
                    Startup.Records[Startup.RetryCount].ValidityFlags = BitWorker.ToBoolean(bbb, orden.AB);
                    bbb = new byte[8];
                    fsSrc.Read(bbb, 0, 8);
                    // Offset is the last fixed field of this layout. The scale display is
                    // refreshed right after, once all numeric settings are in place.
                    Startup.Records[Startup.RetryCount].Offset = BitWorker.ToDouble(bbb, 0, orden.AB);
                    this.Invoke(new MethodInvoker(ShowCurrentScale));
                    //layerORden
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    // The layer block must load before the order list and the station catalogue,
                    // because both refer to layers by index. A bad layer block is reported inside
                    // LoadLayers, and reading goes on with the next block.
                    LoadLayers(bbb);
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    int[] ass = BitWorker.ToInt32(bbb, orden.AB);
                    // The order block is a list of 32-bit layer indexes, copied into OrderLayers
                    // in the order read.
                    mapHost.MapView.SelectedMap.OrderLayers = ass.ToList();
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    // The last block is the raw station data, passed to Estaciones with Option.
                    // Catalogo is then taken from the attribute table of the layer at index
                    // EndYear, with no check for -1 in this layout.
                    Startup.Records[Startup.RetryCount].Stations = new Estaciones(bbb, Startup.Records[Startup.RetryCount].Option);
                    Startup.Records[Startup.RetryCount].Stations.Catalogo = mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].AtribTable;
                    //Load Canvas
                    this.Invoke(new MethodInvoker(EnableScale));
                    // Menus and window state change on the UI thread in this fixed sequence: the
                    // map window is minimized, the form and map window maximized, and the form
                    // enabled again.
                    this.Invoke(new MethodInvoker(HideMenuClose));
                    this.Invoke(new MethodInvoker(ShowMenuOpen));
                    this.Invoke(new MethodInvoker(ShowMenuExport));
                    this.Invoke(new MethodInvoker(ShowMenuStations));
                    this.Invoke(new MethodInvoker(EnableMenuStations));
                    this.Invoke(new MethodInvoker(SetMapNameFromStation));
                    this.Invoke(new MethodInvoker(MinimizeMapWindow));
                    this.Invoke(new MethodInvoker(MaximizeForm));
                    this.Invoke(new MethodInvoker(MaximizeMapWindow));
                    this.Invoke(new MethodInvoker(ClearMapSelection));
                    this.Invoke(new MethodInvoker(EnableForm));
                    this.Invoke(new MethodInvoker(UpdateStationCentroid));
                    // The station bounds p1b and p2b are the minimum and maximum corners of the
                    // EndYear layer's bounding box, cut down to float; for example, an Xmin of
                    // 123.456789 becomes about 123.45679f.
                    Startup.Records[Startup.RetryCount].Stations.p1b = new PointF((float)mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].BoudingBox.Xmin, (float)mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].BoudingBox.Ymin);
                    Startup.Records[Startup.RetryCount].Stations.p2b = new PointF((float)mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].BoudingBox.Xmax, (float)mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].BoudingBox.Ymax);
                    Startup.Records[Startup.RetryCount].Stations.Catalogo = mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].AtribTable;
                }
                else if (tp == Localizer.Translate("5ĭȱ̱"))
                {
                    // Second layout: return periods are stored as 32-bit ints and turned into
                    // doubles. An int SmoothingWindow and the Epsilon and Resolution doubles sit
                    // between the flags and Offset. The record is created or reused exactly as in
                    // the first layout.
                    if (Startup.Records.Count < 1)
                    {
                        Startup.Records.Add(new AnalysisSettings());
                        Startup.RetryCount = 0;
                    }
                    Startup.Records[Startup.RetryCount].Label = new FileInfo(ParaM).DirectoryName;
                    //Nombre
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    Startup.Records[Startup.RetryCount].Description = BitWorker.ToString(bbb);
                    //  nlayer , nplayer
                    bbb = new byte[8];
                    fsSrc.Read(bbb, 0, 8);
                    int[] mapLs = BitWorker.ToInt32(bbb, orden.AB);
                    Startup.Records[Startup.RetryCount].EndYear = mapLs[1];
                    Startup.Records[Startup.RetryCount].StartYear = mapLs[0];
                    //Coeficiente 
                    fsSrc.Read(bbb, 0, 8);
                    Startup.Records[Startup.RetryCount].Threshold = BitWorker.ToDouble(bbb, 0, orden.AB);
                    bbb = new byte[24];
                    fsSrc.Read(bbb, 0, 24);
                    mapLs = BitWorker.ToInt32(bbb, orden.AB);
                    Startup.Records[Startup.RetryCount].ReferenceSystem = (SistemaReferencia)mapLs[0];
                    Startup.Records[Startup.RetryCount].DecimalPlaces = mapLs[1];
                    Startup.Records[Startup.RetryCount].Units = (Unidades)mapLs[2];
                    Startup.Records[Startup.RetryCount].Option = mapLs[3];
                    Startup.Records[Startup.RetryCount].Database = (BasesDatos)mapLs[4];
                    Startup.Records[Startup.RetryCount].DataSource = (FuenteDatos)mapLs[5];
                    bbb = new byte[11];
                    fsSrc.Read(bbb, 0, 11);
                    Startup.Records[Startup.RetryCount].EnabledStatistics = BitWorker.ToBoolean(bbb, orden.AB);
                    bbb = new byte[48];
                    fsSrc.Read(bbb, 0, 48);
                    Startup.Records[Startup.RetryCount].MonthlyThresholds = BitWorker.ToInt32(bbb, orden.AB);
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    // The ints are read into a list and passed through Funciones.ListIntToDouble
                    // before being added, so this layout's block is 4 bytes per period, not 8.
                    Startup.Records[Startup.RetryCount].ReturnPeriods = new List<double>(); var Temptal = BitWorker.ToInt32(bbb, orden.AB).ToList();
                    Startup.Records[Startup.RetryCount].ReturnPeriods.AddRange(Funciones.ListIntToDouble(Temptal));
                    bbb = new byte[8];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    Startup.Records[Startup.RetryCount].ValidityFlags = new bool[29];
                    Startup.Records[Startup.RetryCount].ValidityFlags = BitWorker.ToBoolean(bbb, orden.AB);
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    // SmoothingWindow is a bare 4-byte int with no length prefix.
                    Startup.Records[Startup.RetryCount].SmoothingWindow = BitWorker.ToInt32(bbb, 0, orden.AB);
                    bbb = new byte[8];
                    fsSrc.Read(bbb, 0, 8);
                    Startup.Records[Startup.RetryCount].Epsilon = BitWorker.ToDouble(bbb, 0, orden.AB);
                    // The 8-byte buffer used for Epsilon is refilled from the next 8 bytes for
                    // Resolution.
                    fsSrc.Read(bbb, 0, 8);
                    Startup.Records[Startup.RetryCount].Resolution = BitWorker.ToDouble(bbb, 0, orden.AB);
                    bbb = new byte[8];
                    fsSrc.Read(bbb, 0, 8);
                    Startup.Records[Startup.RetryCount].Offset = BitWorker.ToDouble(bbb, 0, orden.AB);
                    // This layout has its own scale refresh, run once Offset is known.
                    this.Invoke(new MethodInvoker(ShowCurrentScale2));
                    //layerORden
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    LoadLayers(bbb);
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    int[] corden = BitWorker.ToInt32(bbb, orden.AB);
                    mapHost.MapView.SelectedMap.OrderLayers = corden.ToList();
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    Startup.Records[Startup.RetryCount].Stations = new Estaciones(bbb, Startup.Records[Startup.RetryCount].Option);
                    // An EndYear of -1 skips the catalogue lookup, so a project with no chosen
                    // layer never indexes Layers at -1.
                    if (Startup.Records[Startup.RetryCount].EndYear.Value != -1)
                        Startup.Records[Startup.RetryCount].Stations.Catalogo = mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].AtribTable;
                    // Unlike the first layout, this branch leaves the menu changes and station
                    // bounds to the relocate block after the chain.
                    this.Invoke(new MethodInvoker(EnableScale2));
                    this.Invoke(new MethodInvoker(SetMapNameFromStation2));
                    this.Invoke(new MethodInvoker(MinimizeMapWindow2));
                    this.Invoke(new MethodInvoker(MaximizeForm2));
                    this.Invoke(new MethodInvoker(MaximizeMapWindow2));
                    this.Invoke(new MethodInvoker(ClearMapSelection2));
                    this.Invoke(new MethodInvoker(EnableForm2));
                }
                else if (tp == Localizer.Translate("5ĭȷ̱"))
                {
                    // Third layout: same field order as the second. The only difference is that
                    // Estaciones gets a third argument of true.
                    if (Startup.Records.Count < 1)
                    {
                        Startup.Records.Add(new AnalysisSettings());
                        Startup.RetryCount = 0;
                    }
                    Startup.Records[Startup.RetryCount].Label = new FileInfo(ParaM).DirectoryName;
                    //Nombre
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    Startup.Records[Startup.RetryCount].Description = BitWorker.ToString(bbb);
                    //nlayer , nplayer
                    bbb = new byte[8];
                    fsSrc.Read(bbb, 0, 8);
                    int[] mapLs = BitWorker.ToInt32(bbb, orden.AB);
                    Startup.Records[Startup.RetryCount].EndYear = mapLs[1];
                    Startup.Records[Startup.RetryCount].StartYear = mapLs[0];
                    //Coeficiente 
                    fsSrc.Read(bbb, 0, 8);
                    Startup.Records[Startup.RetryCount].Threshold = BitWorker.ToDouble(bbb, 0, orden.AB);
                    bbb = new byte[24];
                    fsSrc.Read(bbb, 0, 24);
                    mapLs = BitWorker.ToInt32(bbb, orden.AB);
                    Startup.Records[Startup.RetryCount].ReferenceSystem = (SistemaReferencia)mapLs[0];
                    Startup.Records[Startup.RetryCount].DecimalPlaces = mapLs[1];
                    Startup.Records[Startup.RetryCount].Units = (Unidades)mapLs[2];
                    Startup.Records[Startup.RetryCount].Option = mapLs[3];
                    Startup.Records[Startup.RetryCount].Database = (BasesDatos)mapLs[4];
                    Startup.Records[Startup.RetryCount].DataSource = (FuenteDatos)mapLs[5];
                    bbb = new byte[11];
                    fsSrc.Read(bbb, 0, 11);
                    Startup.Records[Startup.RetryCount].EnabledStatistics = BitWorker.ToBoolean(bbb, orden.AB);
                    bbb = new byte[48];
                    fsSrc.Read(bbb, 0, 48);
                    Startup.Records[Startup.RetryCount].MonthlyThresholds = BitWorker.ToInt32(bbb, orden.AB);
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    // As in the second layout, return periods are stored as 4-byte ints and turned
                    // into doubles.
                    Startup.Records[Startup.RetryCount].ReturnPeriods = new List<double>();  var temp = BitWorker.ToInt32(bbb, orden.AB).ToList();
                    Startup.Records[Startup.RetryCount].ReturnPeriods.AddRange(Funciones.ListIntToDouble(temp));
                    bbb = new byte[8];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    Startup.Records[Startup.RetryCount].ValidityFlags = new bool[29];
                    Startup.Records[Startup.RetryCount].ValidityFlags = BitWorker.ToBoolean(bbb, orden.AB);

                    bbb = new byte[4];// tipo int tam 4 bytes
                    fsSrc.Read(bbb, 0, 4);
                    // Smoothing, epsilon, resolution and offset follow in the same order and
                    // widths as in the second layout: 4, 8, 8 and 8 bytes.
                    Startup.Records[Startup.RetryCount].SmoothingWindow = BitWorker.ToInt32(bbb, 0, orden.AB);
                    bbb = new byte[8];
                    fsSrc.Read(bbb, 0, 8);
                    Startup.Records[Startup.RetryCount].Epsilon = BitWorker.ToDouble(bbb, 0, orden.AB);
                    fsSrc.Read(bbb, 0, 8);
                    Startup.Records[Startup.RetryCount].Resolution = BitWorker.ToDouble(bbb, 0, orden.AB);
                    bbb = new byte[8];
                    fsSrc.Read(bbb, 0, 8);
                    Startup.Records[Startup.RetryCount].Offset = BitWorker.ToDouble(bbb, 0, orden.AB);
                    this.Invoke(new MethodInvoker(ShowCurrentScale3));

                    //layerORden
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    LoadLayers(bbb);
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    int[] almapO = BitWorker.ToInt32(bbb, orden.AB);
                    mapHost.MapView.SelectedMap.OrderLayers = almapO.ToList();
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    // The extra true argument is this layout's only change in how station data is
                    // handed over.
                    Startup.Records[Startup.RetryCount].Stations = new Estaciones(bbb, Startup.Records[Startup.RetryCount].Option, true);
                    if (Startup.Records[Startup.RetryCount].EndYear.Value != -1)
                        Startup.Records[Startup.RetryCount].Stations.Catalogo = mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].AtribTable;
                    this.Invoke(new MethodInvoker(EnableScale3));
                    this.Invoke(new MethodInvoker(SetMapNameFromStation3));
                    this.Invoke(new MethodInvoker(MinimizeMapWindow3));
                    this.Invoke(new MethodInvoker(MaximizeForm3));
                    this.Invoke(new MethodInvoker(MaximizeMapWindow3));
                    this.Invoke(new MethodInvoker(ClearMapSelection3));
                    this.Invoke(new MethodInvoker(EnableForm3));
                }
                else if (tp == Localizer.Translate("5ĭȷ̷"))
                {
                    // Fourth layout: return periods are doubles, as in the first, while the
                    // smoothing, epsilon and resolution fields and the true station argument match
                    // the third.
                    if (Startup.Records.Count < 1)
                    {
                        Startup.Records.Add(new AnalysisSettings());
                        Startup.RetryCount = 0;
                    }
                    Startup.Records[Startup.RetryCount].Label = new FileInfo(ParaM).DirectoryName;
                    //Nombre
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    Startup.Records[Startup.RetryCount].Description = BitWorker.ToString(bbb);
                    //nlayer , nplayer
                    bbb = new byte[8];
                    fsSrc.Read(bbb, 0, 8);
                    int[] mapLs = BitWorker.ToInt32(bbb, orden.AB);
                    Startup.Records[Startup.RetryCount].EndYear = mapLs[1];
                    Startup.Records[Startup.RetryCount].StartYear = mapLs[0];
                    //Coeficiente 
                    fsSrc.Read(bbb, 0, 8);
                    Startup.Records[Startup.RetryCount].Threshold = BitWorker.ToDouble(bbb, 0, orden.AB);
                    bbb = new byte[24];
                    fsSrc.Read(bbb, 0, 24);
                    mapLs = BitWorker.ToInt32(bbb, orden.AB);
                    Startup.Records[Startup.RetryCount].ReferenceSystem = (SistemaReferencia)mapLs[0];
                    Startup.Records[Startup.RetryCount].DecimalPlaces = mapLs[1];
                    Startup.Records[Startup.RetryCount].Units = (Unidades)mapLs[2];
                    Startup.Records[Startup.RetryCount].Option = mapLs[3];
                    Startup.Records[Startup.RetryCount].Database = (BasesDatos)mapLs[4];
                    Startup.Records[Startup.RetryCount].DataSource = (FuenteDatos)mapLs[5];
                    bbb = new byte[11];
                    fsSrc.Read(bbb, 0, 11);
                    Startup.Records[Startup.RetryCount].EnabledStatistics = BitWorker.ToBoolean(bbb, orden.AB);
                    bbb = new byte[48];
                    fsSrc.Read(bbb, 0, 48);
                    Startup.Records[Startup.RetryCount].MonthlyThresholds = BitWorker.ToInt32(bbb, orden.AB);
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    // Here the decoded doubles replace ReturnPeriods directly, without first
                    // creating an empty list.
                    Startup.Records[Startup.RetryCount].ReturnPeriods = BitWorker.ToDouble(bbb, orden.AB).ToList();
                    bbb = new byte[8];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    Startup.Records[Startup.RetryCount].ValidityFlags = new bool[29];
                    Startup.Records[Startup.RetryCount].ValidityFlags = BitWorker.ToBoolean(bbb, orden.AB);
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    Startup.Records[Startup.RetryCount].SmoothingWindow = BitWorker.ToInt32(bbb, 0, orden.AB);
                    bbb = new byte[8];
                    fsSrc.Read(bbb, 0, 8);
                    Startup.Records[Startup.RetryCount].Epsilon = BitWorker.ToDouble(bbb, 0, orden.AB);
                    fsSrc.Read(bbb, 0, 8);
                    Startup.Records[Startup.RetryCount].Resolution = BitWorker.ToDouble(bbb, 0, orden.AB);
                    bbb = new byte[8];
                    fsSrc.Read(bbb, 0, 8);
                    Startup.Records[Startup.RetryCount].Offset = BitWorker.ToDouble(bbb, 0, orden.AB);
                    // The scale refresh uses this layout's own handler, run after Offset is read.
                    this.Invoke(new MethodInvoker(ShowCurrentScale4));
                    //layerORden
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    LoadLayers(bbb);
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    int[] lOrden = BitWorker.ToInt32(bbb, orden.AB);
                    mapHost.MapView.SelectedMap.OrderLayers = lOrden.ToList();
                    bbb = new byte[4];
                    fsSrc.Read(bbb, 0, 4);
                    sz = CheckLength(fsSrc, BitWorker.ToInt32(bbb, 0, orden.AB));
                    bbb = new byte[sz];
                    fsSrc.Read(bbb, 0, sz);
                    // Stations get the same three-argument call as in the third layout.
                    Startup.Records[Startup.RetryCount].Stations = new Estaciones(bbb, Startup.Records[Startup.RetryCount].Option, true);
                    if (Startup.Records[Startup.RetryCount].EndYear.Value != -1)
                        Startup.Records[Startup.RetryCount].Stations.Catalogo = mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].AtribTable;
                    this.Invoke(new MethodInvoker(EnableScale4));
                    this.Invoke(new MethodInvoker(SetMapNameFromStation4));
                    this.Invoke(new MethodInvoker(MinimizeMapWindow4));
                    this.Invoke(new MethodInvoker(MaximizeForm4));
                    this.Invoke(new MethodInvoker(MaximizeMapWindow4));
                    this.Invoke(new MethodInvoker(ClearMapSelection4));
                    this.Invoke(new MethodInvoker(EnableForm4));
                }
                else
                    MessageBox.Show(Localizer.Translate("?"));
                //******Relocate Stations
                if (Startup.Records[Startup.RetryCount].Stations != null)
                {
                    // Stations are positioned only when the record has stations and an EndYear
                    // other than -1; for the first layout this sets again the bounds and catalogue
                    // it already set. An unrecognised tag adds no record, so if Records is empty,
                    // indexing it here throws and the outer catch exits the application.
                    if (Startup.Records[Startup.RetryCount].EndYear.HasValue && Startup.Records[Startup.RetryCount].EndYear.Value != -1)
                    {
                        //threadd
                        this.Invoke(new MethodInvoker(UpdateStationCentroid2));
                        // Same bound rule as in the first layout: the minimum and maximum corners
                        // of the EndYear layer's box, as floats.
                        Startup.Records[Startup.RetryCount].Stations.p1b = new PointF((float)mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].BoudingBox.Xmin, (float)mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].BoudingBox.Ymin);
                        Startup.Records[Startup.RetryCount].Stations.p2b = new PointF((float)mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].BoudingBox.Xmax, (float)mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].BoudingBox.Ymax);
                        Startup.Records[Startup.RetryCount].Stations.Catalogo = mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].AtribTable;
                        // These menu updates run only when the stations were positioned, so a
                        // project with EndYear -1 keeps the menus it already had.
                        this.Invoke(new MethodInvoker(HideMenuClose2));
                        this.Invoke(new MethodInvoker(ShowMenuOpen2));
                        this.Invoke(new MethodInvoker(ShowMenuExport2));
                        this.Invoke(new MethodInvoker(ShowMenuStations2));
                        this.Invoke(new MethodInvoker(EnableMenuStations2));
                    }
                }
                // Sleep pauses the calling thread for 1000 ms before the final window changes.
                Thread.Sleep(1000);
                this.Invoke(new MethodInvoker(MaximizeMapWindow5));
                this.Invoke(new MethodInvoker(EnterFullScreen));
                // IsEnabled is set and Exporter.IsBusy cleared only after every step above has
                // worked; on an exception the catch exits instead of reaching these lines.
                Startup.Records[Startup.RetryCount].IsEnabled = true;
                fsSrc.Dispose();
                Exporter.IsBusy = false;
            }
            catch
            {
                // Any exception caught here, such as an InvalidDataException from CheckLength or
                // an out-of-range layer index, shows a translated message and closes the
                // application, so no partly loaded project stays open.
                MessageBox.Show(Localizer.Translate("{966066084065191732046170760423198373043372161120156551343753}"));
                Application.Exit();
            }

        }
        /// <summary>
        /// Returns length unchanged when it lies between 0 and the bytes left after the current
        /// position; otherwise it throws InvalidDataException. For a 100-byte stream at position 8,
        /// 92 passes and 93 throws. Callers size their buffers only after this check.
        /// </summary>
        private static int CheckLength(Stream src, int length)
        {
            if (length < 0 || length > src.Length - src.Position)
                throw new InvalidDataException();
            return length;
        }
        /// <summary>
        /// Parses the layer block as repeated pairs of length-prefixed strings: the first of each
        /// pair is the source passed to AddLayer, the second its display name. It then adds the
        /// layers from the last pair to the first. Errors are caught and reported here, so
        /// LoadMapFile keeps reading the blocks that follow.
        /// </summary>
        private void LoadLayers(byte[] SrcBt)
        {
            try
            {
                // ibmcl is the read offset into SrcBt, and XM holds the length of the string being
                // read.
                int ibmcl = 0;
                int XM = 0;
                List<string> ba = new List<string>();
                List<string> ASA = new List<string>();
                while (ibmcl < SrcBt.Length)
                {
                    XM = BitWorker.ToInt32(SrcBt, ibmcl, orden.AB);
                    // Each prefix must leave room for its string after the 4 prefix bytes: with 20
                    // bytes at offset 0, lengths up to 16 pass and 17 throws.
                    if (XM < 0 || XM > SrcBt.Length - ibmcl - 4)
                        throw new InvalidDataException();
                    // The third argument passed is an end offset, the start plus XM, not a count.
                    string VALORaab = BitWorker.ToString(SrcBt, ibmcl + 4, XM + ibmcl + 4);
                    // The offset moves past the prefix and the string, so the name prefix is read
                    // straight after the source string.
                    ba.Add(VALORaab); ibmcl = ibmcl + 4 + XM;
                    XM = BitWorker.ToInt32(SrcBt, ibmcl, orden.AB);
                    // The name is checked the same way, against the bytes left from the new
                    // offset.
                    if (XM < 0 || XM > SrcBt.Length - ibmcl - 4)
                        throw new InvalidDataException();
                    ASA.Add(BitWorker.ToString(SrcBt, ibmcl + 4, XM + ibmcl + 4));
                    // After each pair the offset moves on, and the loop stops once it reaches the
                    // block's length.
                    ibmcl = ibmcl + 4 + XM;
                }
                //load map
                ibmcl = ba.Count - 1;
                // Layers are added in reverse file order. After each AddLayer the name is written
                // to Layers[0], so each name lands on the right layer only if AddLayer puts the
                // new layer at index 0.
                while (ibmcl >= 0)
                {
                    mapHost.MapView.SelectedMap.AddLayer(ba[ibmcl]);
                    // A 200 ms pause follows every AddLayer, so ten layers add two seconds to the
                    // load.
                    Thread.Sleep(200);
                    mapHost.MapView.SelectedMap.Layers[0].Name = ASA[ibmcl];
                    ibmcl--;
                }
            }
            catch
            {
                // A failure here only shows the message: layers added before the error stay on the
                // map, and the caller goes on to the order block.
                MessageBox.Show(Localizer.Translate("{966066084065191732046170760423198373043372161120156551343753}"));
            }
        }
    }
}
