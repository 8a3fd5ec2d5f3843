/*
 * Builds a contour map from annual maximum precipitation series. On load it gathers every such
 * series from the current project record, computes one conversion factor per series, and fills the
 * return-period list. The user moves series between the available and selected lists and can edit
 * the factors in a separate dialog. CreateTheme builds an IdfModel for each selected series, reads
 * one value at the chosen return period and duration, and passes the station points and values to
 * the map to draw contours. It then writes a point shapefile of the nodes and loads each output
 * file into the project's exporter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using ShapeRW;
using selroria;
using MathLib;
using System.Data;
using GeoTools;
using Brisato;
using belvito;

namespace MapEditor
{
    public class ContourThemeForm : Form
    {
        /// <summary>
        /// Map layer that draws the contours in CreateTheme; the caller must set it before the
        /// button is pressed.
        /// </summary>
        public MapaF Map;
        /// <summary>
        /// Paths written by the last CreateTheme run: the contour shapefile first, then the node
        /// shapefile. It is reset at the start of each run.
        /// </summary>
        public List<string> OutputFiles;
        Estaciones estacionesProyecto;
        List<Serie> seriesMaximas;
        /// <summary>
        /// Holds one factor per entry of seriesMaximas, in the same order; CreateTheme finds a
        /// series' factor with seriesMaximas.IndexOf.
        /// </summary>
        List<double> factores;
        /// <summary>
        /// Holds one flag per series, kept in step with factores and passed to the factor dialog.
        /// </summary>
        List<bool> indicadores;

        /// <summary>
        /// seriesSeleccionadas and seriesDisponibles split the series between the two list boxes;
        /// list box indexes match list positions because RefreshLists rebuilds both boxes in list
        /// order.
        /// </summary>
        List<Serie> seriesSeleccionadas;
        List<Serie> seriesDisponibles;
        public int SampleCount;
        /// <summary>
        /// Its Exporter loads each file in OutputFiles once a theme has been created.
        /// </summary>
        public MainForm Project;

        private GroupBox grupoSeries;
        private ListBox listaSeleccionadas;
        private Button botonTodas;
        private Button botonQuitar;
        private Button botonAnadir;
        private ListBox listaDisponibles;
        private GroupBox grupoParametros;
        private Button botonFactores;
        private ComboBox comboUnidades;
        private Label etiquetaUnidades;
        private ComboBox comboModalidad;
        private Label etiquetaModalidad;
        private ComboBox comboTipo;
        private Label etiquetaTipo;
        private TextBox textoInfo;
        private NumericUpDown numIntervalo;
        private NumericUpDown numDuracion;
        private Label etiquetaIntervalo;
        private Label etiquetaDuracion;
        private CheckBox checkAvanzado;
        private Button botonCrear;
        private ComboBox comboPeriodo;
        private Label etiquetaPeriodo;
        private NumericUpDown numFactor;
        private Label etiquetaFactor;
        private NumericUpDown numDivisiones;
        private Label etiquetaDivisiones;
        private System.ComponentModel.IContainer components = null;

        public ContourThemeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The record at Startup.RetryCount supplies the stations, sample size and return periods;
        /// any failure shows an error and sets DialogResult to Abort, which closes the dialog.
        /// </summary>
        private void ContourThemeForm_Load(object c, EventArgs s)
        {
            try
            {
                OutputFiles = new List<string>();
                seriesSeleccionadas = new List<Serie>();
                estacionesProyecto = Startup.Records[Startup.RetryCount].Stations;
                seriesMaximas = new List<Serie>();

                // Keeps only series that are precipitation, of maximum type and annual.
                foreach (Estacion estacion in estacionesProyecto.EstacionesT)
                    seriesMaximas.AddRange(estacion.Series.Where(x => x.parametro == Parametro.Precipitacion && x.TipoS == Tipo.Maxima && x.temporalidad == Temporalidad.Anual).ToList());

                seriesDisponibles = new List<Serie>(seriesMaximas);

                RefreshLists();

                comboTipo.SelectedIndex = 0;
                comboModalidad.SelectedIndex = 0;
                comboUnidades.SelectedIndex = 0;
                factores = new List<double>();
                indicadores = new List<bool>();

                foreach (Serie pe in seriesMaximas)
                {
                    int tanteo = Estadistica.GetIndex(pe.Fechas.ToArray(), 2.0);
                    Tuple<double, bool> datos;
                    try { datos = Startup.Tracker.GetData(pe.estacion.ntconv, pe.NMediaPre); }
                    catch (ArgumentOutOfRangeException) { datos = Tuple.Create(0.6 * pe.Datos[tanteo], true); } // no P(Tr2,1h) table: HydrographForm's default factor, flagged
                    double valorconvfondo = datos.Item1;

                    indicadores.Add(datos.Item2);

                    // For example, if the fallback applies and pe.Datos[tanteo] is 50,
                    // valorconvfondo is 30, so the factor is 30 / 50 = 0.6.
                    double parametro = valorconvfondo / pe.Datos[tanteo];

                    factores.Add(parametro);
                }


                SampleCount = Startup.Records[Startup.RetryCount].SampleSize;
                List<double> lista = Startup.Records[Startup.RetryCount].ReturnPeriods;
                foreach (double d in lista)
                    comboPeriodo.Items.Add((int)d);
                if (comboPeriodo.Items.Count > 0)
                    comboPeriodo.SelectedIndex = 0;
            }
            catch
            {
                MessageBox.Show("Error interno de la aplicación");
                DialogResult = DialogResult.Abort;
            }
        }

        /// <summary>
        /// Moves the highlighted available series to the selected list; nothing happens when no row
        /// is highlighted.
        /// </summary>
        private void ChNT(object c, EventArgs s)
        {
            if (listaDisponibles.SelectedIndex > -1)
            {
                seriesSeleccionadas.Add(seriesDisponibles[listaDisponibles.SelectedIndex]);
                seriesDisponibles.RemoveAt(listaDisponibles.SelectedIndex);
                RefreshLists();
            }

        }

        /// <summary>
        /// Rebuilds both list boxes, showing each series as station code, "]", then series name.
        /// </summary>
        private void RefreshLists()
        {
            listaDisponibles.Items.Clear();
            listaSeleccionadas.Items.Clear();

            foreach (Serie s in seriesDisponibles)
                listaDisponibles.Items.Add(s.estacion.Codigo + "]" + s.Name);

            foreach (Serie s in seriesSeleccionadas)
                listaSeleccionadas.Items.Add(s.estacion.Codigo + "]" + s.Name);

        }

        /// <summary>
        /// Moves the highlighted selected series back to the available list, appending it at the
        /// end.
        /// </summary>
        private void DelNT(object c, EventArgs s)
        {
            if (listaSeleccionadas.SelectedIndex > -1)
            {
                seriesDisponibles.Add(seriesSeleccionadas[listaSeleccionadas.SelectedIndex]);
                seriesSeleccionadas.RemoveAt(listaSeleccionadas.SelectedIndex);
                RefreshLists();
            }

        }
        /// <summary>
        /// Selects every series in seriesMaximas order and empties the available list.
        /// </summary>
        private void SelectAll(object c, EventArgs s)
        {

            try
            {
                seriesDisponibles = new List<Serie>();
                seriesSeleccionadas = new List<Serie>(seriesMaximas);

                RefreshLists();
            }
            catch
            {

                MessageBox.Show("Error interno del la aplicación");
            }
        }

        /// <summary>
        /// Opens SeriesForm2 on the full series list with the current factors and flags; only an OK
        /// result replaces factores with the dialog's list.
        /// </summary>
        private void UNT(object c, EventArgs s)
        {

                try
                {

                    SeriesForm2 ct = new SeriesForm2();
                    ct.Series = seriesMaximas;
                    ct.SeriesValues = factores;
                    ct.SeriesFlags = indicadores;

                    ct.ShowDialog();

                    if (ct.DialogResult == DialogResult.OK)
                        factores = ct.SeriesValues;
                }
                catch
                {
                    MessageBox.Show("Error interno del la aplicación");
                    DialogResult = DialogResult.Abort;

                }
                
        }


        private void CreateTheme(object c, EventArgs s)
        {

            try
            {
                OutputFiles = new List<string>();
                double duracion = (double)numDuracion.Value;
                double intervalo = (double)numIntervalo.Value;
                // With the default numFactor value of 5, factor is 5 / 25 = 0.2; it is used only
                // on the advanced path.
                double factor = (double)numFactor.Value / 25.0;
                int divisiones = (int)numDivisiones.Value;

                Estaciones estaciones = estacionesProyecto;
                List<Ubicacion> listaubicaciones = new List<Ubicacion>();

                List<Serie> series = seriesSeleccionadas;
                int indice = 0;
                List<string> codigos = new List<string>();


                // This counts every station in the project, not only the selected series.
                if (estaciones.EstacionesT.Count < 3)
                {
                    MessageBox.Show("El número de nodos debe ser superior o igual a 3 para poder invertir");
                    return;
                }
                foreach (var serie in series)
                {
                    // Each station may supply only one series, because its code becomes the key of
                    // its node row.
                    if (codigos.Any(p => p == serie.estacion.Codigo))
                    {
                        MessageBox.Show("Existe mas de un máximo seleccionado para la estación " + serie.estacion.Codigo + " ,en la serie " + serie.Name);
                        return;
                    }
                    else codigos.Add(serie.estacion.Codigo);

                }

                indice = 0;
                DataTable tablapuntos = new DataTable();
                ShapeRW.bounding limites = new bounding();
                List<PointF> listapuntosutm = new List<PointF>();
                tablapuntos.Columns.Add("cod", typeof(string));

                bool primeravez = false;

                Layer[] capas = new ShapeRW.Layer[listapuntosutm.Count()];

                if (series.Count < 2)
                {
                    MessageBox.Show("Debe existir como mínimo 2 series para realizar la interpolaciòn");
                    return;
                }

                // Each combo's selected index is cast straight to its enum, so item order must
                // match enum order.
                IdfModel.CurveKind tipoIdf = (IdfModel.CurveKind)comboTipo.SelectedIndex;

                IdfModel.Modalidad modalidad = (IdfModel.Modalidad)comboModalidad.SelectedIndex;

                IdfModel.UnidadesIDTR unidades = (IdfModel.UnidadesIDTR)comboUnidades.SelectedIndex;

                indice = comboPeriodo.SelectedIndex;
                // The period comes from the first selected series' Fechas at the combo's index. It
                // names the column and the files and is cast to int for GetDatoII.
                double periodo = series[0].Fechas[indice];

                indice = 0;
                tablapuntos.Columns.Add(periodo.ToString(), typeof(double));

                // Default name, e.g. BasePath "P", period 10 and duration 1.5 with a point decimal
                // separator give "P_años10_1_5min.shp".
                string nombreArchivo = Startup.Records[Startup.RetryCount].BasePath + "_años" + periodo.ToString() + "_" + duracion.ToString().Replace('.', '_') + "min.shp";

                listapuntosutm = new List<PointF>();
                List<double> valores = new List<double>();

                foreach (var serie in series)
                {
               
                    // A point is added only when the reference system is UTM23 or ED50; for ED50
                    // the geographic X is negated before projecting to UTM.
                    if (Startup.Records[Startup.RetryCount].ReferenceSystem == SistemaReferencia.UTM23)
                       listapuntosutm.Add(new PointF((float)serie.estacion.CoorUTM.X, (float)serie.estacion.CoorUTM.Y));
                    else if (Startup.Records[Startup.RetryCount].ReferenceSystem == SistemaReferencia.ED50)

                        listapuntosutm.Add(proyeccion.ToUTM(SistemaReferencia.ED50, new PointF(-1*(float)serie.estacion.CoorGeo.X, (float)serie.estacion.CoorGeo.Y),14));

                    double valor = 0;

                    // Duration is entered in hours and converted to minutes, so the default of 1
                    // asks the model for 60.
                    var idf = new IdfModel(tipoIdf, false, 1.0, serie, factores[seriesMaximas.IndexOf(serie)], modalidad, unidades, SampleCount, 5.0, 24*60);

                    valor = idf.GetDatoII((int)periodo, duracion*60.0, unidades, modalidad);

                    valores.Add(valor);

                    indice++;
                }
                // Interpolation needs at least three points in listapuntosutm.
                if (listapuntosutm.Count >= 3)
                {

                    SaveFileDialog dialogo = new SaveFileDialog();

                    dialogo.Title = "Guardar como";

                    dialogo.Filter = "Shapefiles(*.shp)|*.shp";

                    // The chosen path replaces the default name for the contour file only;
                    // cancelling stops without writing anything.
                    if (dialogo.ShowDialog() == DialogResult.OK)
                        nombreArchivo = dialogo.FileName;
                    else return;

                    bool creado = false;

                    // Unchecked uses the simple contour call; checked also passes divisiones and
                    // factor. The ED50 branch passes true and 14 to both calls.
                    if (Startup.Records[Startup.RetryCount].ReferenceSystem == SistemaReferencia.UTM23)
                    {
                        if (checkAvanzado.Checked == false)
                            creado = Map.CreateContourThemeSP(listapuntosutm, valores, intervalo, nombreArchivo);
                        else creado = Map.CreateContourTheme(listapuntosutm, valores, intervalo, divisiones, factor, nombreArchivo);
                    }
                    else if (Startup.Records[Startup.RetryCount].ReferenceSystem == SistemaReferencia.ED50)
                    {
                        if (checkAvanzado.Checked == false)
                            creado = Map.CreateContourThemeSP(listapuntosutm, valores, intervalo, nombreArchivo,true,14);
                        else creado = Map.CreateContourTheme(listapuntosutm, valores, intervalo, divisiones, factor, nombreArchivo , true , 14);

                        // After contouring, the ED50 points are converted back from UTM, so the
                        // node file holds geographic coordinates.
                        listapuntosutm = transforma_UTM.TranformaPuntosUTMGeo(listapuntosutm, 14);
                    }

                    if (creado == false)
                    {
                        MessageBox.Show("Error al crear el archivo");
                        return;
                    }

                    OutputFiles.Add(nombreArchivo);


                    // The node file gets one row per point with station code, X, Y and
                    // interpolated value, plus a bounding box grown from the first point.
                    ShapeRW.bounding limites2 = new ShapeRW.bounding();
                    var ubicaciones = Startup.Records[Startup.RetryCount].Stations.Ubicaciones.Select(u => u.ToPointF()).ToArray();
                    Layer[] capas2 = new ShapeRW.Layer[listapuntosutm.Count()];
                    int nodo = 0;

                    DataTable tablaNodos = new DataTable();

                    tablaNodos.Columns.Add("PK", typeof(string));
                    tablaNodos.Columns.Add("X", typeof(double));
                    tablaNodos.Columns.Add("Y", typeof(double));
                    tablaNodos.Columns.Add("Intensidad", typeof(double));

                    limites2.Xmin = listapuntosutm[0].X;
                    limites2.Xmax = listapuntosutm[0].X;
                    limites2.Ymin = listapuntosutm[0].Y;
                    limites2.Ymax = listapuntosutm[0].Y;

                    while (nodo < listapuntosutm.Count)
                    {
                        // codigos, listapuntosutm and valores were all filled in series order, so
                        // the same index names the same station.
                        tablaNodos.Rows.Add(codigos[nodo], listapuntosutm[nodo].X, listapuntosutm[nodo].Y, valores[nodo]);

                        // primeravez is never set to true here, so each node adds a new row to
                        // tablapuntos.
                        if (primeravez == false)
                            tablapuntos.Rows.Add(codigos[nodo], valores[nodo]);
                        else tablapuntos.Rows[nodo][tablapuntos.Columns.Count - 1] = valores[nodo];

                        capas2[nodo] = new ShapeRW.Layer(ShapeRW.Shape_Tipo.POINT, listapuntosutm[nodo]);

                        if (listapuntosutm[nodo].X < limites2.Xmin) limites2.Xmin = listapuntosutm[nodo].X;
                        if (listapuntosutm[nodo].X > limites2.Xmax) limites2.Xmax = listapuntosutm[nodo].X;

                        if (listapuntosutm[nodo].Y < limites2.Ymin) limites2.Ymin = listapuntosutm[nodo].Y;
                        if (listapuntosutm[nodo].Y > limites2.Ymax) limites2.Ymax = listapuntosutm[nodo].Y;

                        nodo++;

                    }

                    // The node shapefile is always written under the default name from BasePath,
                    // not the path picked in the dialog.
                    ShapeRW.crear.shapefile(Startup.Records[Startup.RetryCount].BasePath + "_años" + periodo.ToString() + "_" + duracion.ToString().Replace('.', '_') + "min.shp", tablaNodos, ShapeRW.Shape_Tipo.POINT, limites2, capas2);

                    OutputFiles.Add(Startup.Records[Startup.RetryCount].BasePath + "_años" + periodo.ToString() + "_" + duracion.ToString().Replace('.', '_') + "min.shp");

                    limites = limites2;
                    capas = capas2;

                    foreach (string archivo in OutputFiles)
                    {
                        // Loads the contour file and then the node file through the shared
                        // exporter, one after the other.
                        Project.Exporter.ShapePath = archivo;
                        Project.Exporter.LoadShape();
                    }


                }
                else MessageBox.Show("Debe existir al menos 3 nodos para interpolar");


                // Shown after a successful run and also after the node-count message, since that
                // branch does not return.
                MessageBox.Show("Fin de operación, se recomienda guardar el proyecto y exportar a excel los nodos");


            }
            catch
            {
                MessageBox.Show("Error interno de la aplicación");

            }
        }

        /// <summary>
        /// The factor and division inputs are enabled only when the advanced option is checked, the
        /// only case in which CreateTheme reads them.
        /// </summary>
        private void checkAvanzado_CheckedChanged(object sender, EventArgs e)
        {
            if (checkAvanzado.Checked == true)
            {
                numFactor.Enabled = true;
                numDivisiones.Enabled = true;
            }
            else
            {
                numFactor.Enabled = false;
                numDivisiones.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and handler wiring. numDivisiones has a minimum of 5 and a default of
        /// 25, and numFactor runs up to 10 in steps of 0.1 with a default of 5; both start
        /// disabled. comboTipo has five items and comboModalidad and comboUnidades two each,
        /// matching the enum casts in CreateTheme.
        /// </summary>
        private void InitializeComponent()
        {
            this.grupoSeries = new System.Windows.Forms.GroupBox();
            this.listaSeleccionadas = new System.Windows.Forms.ListBox();
            this.botonTodas = new System.Windows.Forms.Button();
            this.botonQuitar = new System.Windows.Forms.Button();
            this.botonAnadir = new System.Windows.Forms.Button();
            this.listaDisponibles = new System.Windows.Forms.ListBox();
            this.grupoParametros = new System.Windows.Forms.GroupBox();
            this.numDivisiones = new System.Windows.Forms.NumericUpDown();
            this.etiquetaDivisiones = new System.Windows.Forms.Label();
            this.numFactor = new System.Windows.Forms.NumericUpDown();
            this.etiquetaFactor = new System.Windows.Forms.Label();
            this.etiquetaDuracion = new System.Windows.Forms.Label();
            this.numIntervalo = new System.Windows.Forms.NumericUpDown();
            this.comboPeriodo = new System.Windows.Forms.ComboBox();
            this.etiquetaIntervalo = new System.Windows.Forms.Label();
            this.etiquetaPeriodo = new System.Windows.Forms.Label();
            this.numDuracion = new System.Windows.Forms.NumericUpDown();
            this.botonFactores = new System.Windows.Forms.Button();
            this.comboUnidades = new System.Windows.Forms.ComboBox();
            this.etiquetaUnidades = new System.Windows.Forms.Label();
            this.comboModalidad = new System.Windows.Forms.ComboBox();
            this.etiquetaModalidad = new System.Windows.Forms.Label();
            this.comboTipo = new System.Windows.Forms.ComboBox();
            this.etiquetaTipo = new System.Windows.Forms.Label();
            this.textoInfo = new System.Windows.Forms.TextBox();
            this.checkAvanzado = new System.Windows.Forms.CheckBox();
            this.botonCrear = new System.Windows.Forms.Button();
            this.grupoSeries.SuspendLayout();
            this.grupoParametros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDivisiones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIntervalo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDuracion)).BeginInit();
            this.SuspendLayout();
            // 
            // grupoSeries
            // 
            this.grupoSeries.Controls.Add(this.listaSeleccionadas);
            this.grupoSeries.Controls.Add(this.botonTodas);
            this.grupoSeries.Controls.Add(this.botonQuitar);
            this.grupoSeries.Controls.Add(this.botonAnadir);
            this.grupoSeries.Controls.Add(this.listaDisponibles);
            this.grupoSeries.Location = new System.Drawing.Point(10, 2);
            this.grupoSeries.Name = "grupoSeries";
            this.grupoSeries.Size = new System.Drawing.Size(316, 165);
            this.grupoSeries.TabIndex = 0;
            this.grupoSeries.TabStop = false;
            this.grupoSeries.Text = "";
            // 
            // listaSeleccionadas
            // 
            this.listaSeleccionadas.FormattingEnabled = true;
            this.listaSeleccionadas.Location = new System.Drawing.Point(181, 19);
            this.listaSeleccionadas.Name = "listaSeleccionadas";
            this.listaSeleccionadas.Size = new System.Drawing.Size(129, 134);
            this.listaSeleccionadas.TabIndex = 15;
            // 
            // botonTodas
            // 
            this.botonTodas.Location = new System.Drawing.Point(144, 103);
            this.botonTodas.Name = "botonTodas";
            this.botonTodas.Size = new System.Drawing.Size(31, 23);
            this.botonTodas.TabIndex = 14;
            this.botonTodas.Text = "";
            this.botonTodas.UseVisualStyleBackColor = true;
            this.botonTodas.Click += new System.EventHandler(this.SelectAll);
            // 
            // botonQuitar
            // 
            this.botonQuitar.Location = new System.Drawing.Point(144, 74);
            this.botonQuitar.Name = "botonQuitar";
            this.botonQuitar.Size = new System.Drawing.Size(31, 23);
            this.botonQuitar.TabIndex = 13;
            this.botonQuitar.Text = "";
            this.botonQuitar.UseVisualStyleBackColor = true;
            this.botonQuitar.Click += new System.EventHandler(this.DelNT);
            // 
            // botonAnadir
            // 
            this.botonAnadir.Location = new System.Drawing.Point(144, 45);
            this.botonAnadir.Name = "botonAnadir";
            this.botonAnadir.Size = new System.Drawing.Size(31, 23);
            this.botonAnadir.TabIndex = 12;
            this.botonAnadir.Text = "";
            this.botonAnadir.UseVisualStyleBackColor = true;
            this.botonAnadir.Click += new System.EventHandler(this.ChNT);
            // 
            // listaDisponibles
            // 
            this.listaDisponibles.FormattingEnabled = true;
            this.listaDisponibles.Location = new System.Drawing.Point(6, 19);
            this.listaDisponibles.Name = "listaDisponibles";
            this.listaDisponibles.Size = new System.Drawing.Size(132, 134);
            this.listaDisponibles.TabIndex = 10;
            // 
            // grupoParametros
            // 
            this.grupoParametros.Controls.Add(this.numDivisiones);
            this.grupoParametros.Controls.Add(this.etiquetaDivisiones);
            this.grupoParametros.Controls.Add(this.numFactor);
            this.grupoParametros.Controls.Add(this.etiquetaFactor);
            this.grupoParametros.Controls.Add(this.etiquetaDuracion);
            this.grupoParametros.Controls.Add(this.numIntervalo);
            this.grupoParametros.Controls.Add(this.comboPeriodo);
            this.grupoParametros.Controls.Add(this.etiquetaIntervalo);
            this.grupoParametros.Controls.Add(this.etiquetaPeriodo);
            this.grupoParametros.Controls.Add(this.numDuracion);
            this.grupoParametros.Controls.Add(this.botonFactores);
            this.grupoParametros.Controls.Add(this.comboUnidades);
            this.grupoParametros.Controls.Add(this.etiquetaUnidades);
            this.grupoParametros.Controls.Add(this.comboModalidad);
            this.grupoParametros.Controls.Add(this.etiquetaModalidad);
            this.grupoParametros.Controls.Add(this.comboTipo);
            this.grupoParametros.Controls.Add(this.etiquetaTipo);
            this.grupoParametros.Location = new System.Drawing.Point(11, 173);
            this.grupoParametros.Name = "grupoParametros";
            this.grupoParametros.Size = new System.Drawing.Size(316, 223);
            this.grupoParametros.TabIndex = 1;
            this.grupoParametros.TabStop = false;
            this.grupoParametros.Text = "";
            // 
            // numDivisiones
            // 
            this.numDivisiones.Enabled = false;
            this.numDivisiones.Location = new System.Drawing.Point(212, 194);
            this.numDivisiones.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numDivisiones.Name = "numDivisiones";
            this.numDivisiones.Size = new System.Drawing.Size(98, 20);
            this.numDivisiones.TabIndex = 54;
            this.numDivisiones.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDivisiones.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // etiquetaDivisiones
            // 
            this.etiquetaDivisiones.AutoSize = true;
            this.etiquetaDivisiones.Location = new System.Drawing.Point(6, 195);
            this.etiquetaDivisiones.Name = "etiquetaDivisiones";
            this.etiquetaDivisiones.Size = new System.Drawing.Size(130, 13);
            this.etiquetaDivisiones.TabIndex = 53;
            this.etiquetaDivisiones.Text = "";
            // 
            // numFactor
            // 
            this.numFactor.DecimalPlaces = 2;
            this.numFactor.Enabled = false;
            this.numFactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numFactor.Location = new System.Drawing.Point(212, 168);
            this.numFactor.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numFactor.Name = "numFactor";
            this.numFactor.Size = new System.Drawing.Size(98, 20);
            this.numFactor.TabIndex = 52;
            this.numFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFactor.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // etiquetaFactor
            // 
            this.etiquetaFactor.AutoSize = true;
            this.etiquetaFactor.Location = new System.Drawing.Point(6, 169);
            this.etiquetaFactor.Name = "etiquetaFactor";
            this.etiquetaFactor.Size = new System.Drawing.Size(129, 13);
            this.etiquetaFactor.TabIndex = 51;
            this.etiquetaFactor.Text = "";
            // 
            // etiquetaDuracion
            // 
            this.etiquetaDuracion.AutoSize = true;
            this.etiquetaDuracion.Location = new System.Drawing.Point(6, 118);
            this.etiquetaDuracion.Name = "etiquetaDuracion";
            this.etiquetaDuracion.Size = new System.Drawing.Size(76, 13);
            this.etiquetaDuracion.TabIndex = 44;
            this.etiquetaDuracion.Text = "";
            // 
            // numIntervalo
            // 
            this.numIntervalo.DecimalPlaces = 2;
            this.numIntervalo.Location = new System.Drawing.Point(212, 143);
            this.numIntervalo.Name = "numIntervalo";
            this.numIntervalo.Size = new System.Drawing.Size(98, 20);
            this.numIntervalo.TabIndex = 47;
            this.numIntervalo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numIntervalo.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // comboPeriodo
            // 
            this.comboPeriodo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPeriodo.FormattingEnabled = true;
            this.comboPeriodo.Location = new System.Drawing.Point(165, 91);
            this.comboPeriodo.Name = "comboPeriodo";
            this.comboPeriodo.Size = new System.Drawing.Size(64, 21);
            this.comboPeriodo.TabIndex = 48;
            // 
            // etiquetaIntervalo
            // 
            this.etiquetaIntervalo.AutoSize = true;
            this.etiquetaIntervalo.Location = new System.Drawing.Point(6, 144);
            this.etiquetaIntervalo.Name = "etiquetaIntervalo";
            this.etiquetaIntervalo.Size = new System.Drawing.Size(151, 13);
            this.etiquetaIntervalo.TabIndex = 45;
            this.etiquetaIntervalo.Text = "";
            // 
            // etiquetaPeriodo
            // 
            this.etiquetaPeriodo.AutoSize = true;
            this.etiquetaPeriodo.Location = new System.Drawing.Point(6, 91);
            this.etiquetaPeriodo.Name = "etiquetaPeriodo";
            this.etiquetaPeriodo.Size = new System.Drawing.Size(94, 13);
            this.etiquetaPeriodo.TabIndex = 49;
            this.etiquetaPeriodo.Text = "";
            // 
            // numDuracion
            // 
            this.numDuracion.DecimalPlaces = 2;
            this.numDuracion.Location = new System.Drawing.Point(212, 118);
            this.numDuracion.Name = "numDuracion";
            this.numDuracion.Size = new System.Drawing.Size(98, 20);
            this.numDuracion.TabIndex = 46;
            this.numDuracion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDuracion.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // botonFactores
            // 
            this.botonFactores.Location = new System.Drawing.Point(235, 91);
            this.botonFactores.Name = "botonFactores";
            this.botonFactores.Size = new System.Drawing.Size(75, 23);
            this.botonFactores.TabIndex = 43;
            this.botonFactores.Text = "";
            this.botonFactores.UseVisualStyleBackColor = true;
            this.botonFactores.Click += new System.EventHandler(this.UNT);
            // 
            // comboUnidades
            // 
            this.comboUnidades.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUnidades.FormattingEnabled = true;
            this.comboUnidades.Items.AddRange(new object[] {
            "",
            ""});
            this.comboUnidades.Location = new System.Drawing.Point(165, 64);
            this.comboUnidades.Name = "comboUnidades";
            this.comboUnidades.Size = new System.Drawing.Size(145, 21);
            this.comboUnidades.TabIndex = 41;
            // 
            // etiquetaUnidades
            // 
            this.etiquetaUnidades.AutoSize = true;
            this.etiquetaUnidades.Location = new System.Drawing.Point(6, 65);
            this.etiquetaUnidades.Name = "etiquetaUnidades";
            this.etiquetaUnidades.Size = new System.Drawing.Size(52, 13);
            this.etiquetaUnidades.TabIndex = 42;
            this.etiquetaUnidades.Text = "";
            // 
            // comboModalidad
            // 
            this.comboModalidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboModalidad.FormattingEnabled = true;
            this.comboModalidad.Items.AddRange(new object[] {
            "",
            ""});
            this.comboModalidad.Location = new System.Drawing.Point(165, 39);
            this.comboModalidad.Name = "comboModalidad";
            this.comboModalidad.Size = new System.Drawing.Size(145, 21);
            this.comboModalidad.TabIndex = 37;
            // 
            // etiquetaModalidad
            // 
            this.etiquetaModalidad.AutoSize = true;
            this.etiquetaModalidad.Location = new System.Drawing.Point(6, 39);
            this.etiquetaModalidad.Name = "etiquetaModalidad";
            this.etiquetaModalidad.Size = new System.Drawing.Size(56, 13);
            this.etiquetaModalidad.TabIndex = 38;
            this.etiquetaModalidad.Text = "";
            // 
            // comboTipo
            // 
            this.comboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTipo.FormattingEnabled = true;
            this.comboTipo.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            ""});
            this.comboTipo.Location = new System.Drawing.Point(165, 15);
            this.comboTipo.Name = "comboTipo";
            this.comboTipo.Size = new System.Drawing.Size(145, 21);
            this.comboTipo.TabIndex = 35;
            // 
            // etiquetaTipo
            // 
            this.etiquetaTipo.AutoSize = true;
            this.etiquetaTipo.Location = new System.Drawing.Point(6, 15);
            this.etiquetaTipo.Name = "etiquetaTipo";
            this.etiquetaTipo.Size = new System.Drawing.Size(42, 13);
            this.etiquetaTipo.TabIndex = 36;
            this.etiquetaTipo.Text = "";
            // 
            // textoInfo
            // 
            this.textoInfo.BackColor = System.Drawing.Color.White;
            this.textoInfo.Enabled = false;
            this.textoInfo.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textoInfo.ForeColor = System.Drawing.Color.Black;
            this.textoInfo.Location = new System.Drawing.Point(6, 432);
            this.textoInfo.Multiline = true;
            this.textoInfo.Name = "textoInfo";
            this.textoInfo.ReadOnly = true;
            this.textoInfo.Size = new System.Drawing.Size(316, 31);
            this.textoInfo.TabIndex = 10;
            this.textoInfo.Text = "";
            this.textoInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // checkAvanzado
            // 
            this.checkAvanzado.AutoSize = true;
            this.checkAvanzado.Location = new System.Drawing.Point(10, 406);
            this.checkAvanzado.Name = "checkAvanzado";
            this.checkAvanzado.Size = new System.Drawing.Size(102, 17);
            this.checkAvanzado.TabIndex = 55;
            this.checkAvanzado.Text = "";
            this.checkAvanzado.UseVisualStyleBackColor = true;
            this.checkAvanzado.CheckedChanged += new System.EventHandler(this.checkAvanzado_CheckedChanged);
            // 
            // botonCrear
            // 
            this.botonCrear.Location = new System.Drawing.Point(243, 402);
            this.botonCrear.Name = "botonCrear";
            this.botonCrear.Size = new System.Drawing.Size(75, 23);
            this.botonCrear.TabIndex = 56;
            this.botonCrear.Text = "";
            this.botonCrear.UseVisualStyleBackColor = true;
            this.botonCrear.Click += new System.EventHandler(this.CreateTheme);
            // 
            // ContourThemeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 471);
            this.Controls.Add(this.botonCrear);
            this.Controls.Add(this.checkAvanzado);
            this.Controls.Add(this.textoInfo);
            this.Controls.Add(this.grupoParametros);
            this.Controls.Add(this.grupoSeries);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContourThemeForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.ContourThemeForm_Load);
            this.grupoSeries.ResumeLayout(false);
            this.grupoParametros.ResumeLayout(false);
            this.grupoParametros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDivisiones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIntervalo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDuracion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
