/*
 * A dialog that lists the series of one station matching a chosen parameter, temporality and type,
 * and plots the selected series on a chart. On Load it reads the stations from Startup.Records at
 * index Startup.RetryCount and fills the station combo. Any change in the four combos rebuilds the
 * Series list, which stays in the same order as lv_series so the list box index picks the series
 * to plot. Graficar either plots the AndersonTable result or plots the raw data with a five-point
 * moving average, and stores the table in ResultTable. The copy-data button reads ResultTable, and
 * the copy-image button renders the chart to the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using exartimata;
using Brisato;
using MathLib;


namespace MapEditor
{
    public class StationChartForm : Form
    {

        /// <summary>
        /// Current filter values, written only by the combo handlers and read by RefreshSeries and
        /// Graficar.
        /// </summary>
        Parametro P;
        Temporalidad T;
        Tipo Ty;

        /// <summary>
        /// Station collection read on Load; cm_estacion holds its codes in the same order, so a
        /// combo index is also an index into E.EstacionesT.
        /// </summary>
        Estaciones E;

        /// <summary>
        /// Last plot kind: 0 means nothing has been plotted yet, 1 means the AndersonTable plot and
        /// 2 means the moving-average plot. It is never reset to 0, and the copy-data button
        /// requires it to be above 0.
        /// </summary>
        int Graf = 0;

        /// <summary>
        /// Series of the selected station that pass the P/T/Ty filter, kept parallel to lv_series
        /// items.
        /// </summary>
        List<Serie> Series;

        /// <summary>
        /// Table from the last plot: AndersonTable output or PromedMoviles output. The copy-data
        /// button sends it to the clipboard.
        /// </summary>
        public DataTable ResultTable;

        private System.ComponentModel.IContainer components = null;

        private SplitContainer sc_contenedor;
        private GroupBox gb_series;
        private Label lb_estacion;
        private ComboBox cm_estacion;
        private ComboBox cm_parametro;
        private Label lb_temporalidad;
        private Label lb_parametro;
        private ComboBox cm_temporalidad;
        private ComboBox cm_tipo;
        private Label lb_tipo;
        private GroupBox gb_analisis;
        private RadioButton rb_anderson;
        private RadioButton rb_med;
        private ListBox lv_series;
        private Chart chart;
        private Button bt_graficar;
        private Button bt_copiarimagen;
        private Button bt_copiardatos;

        
        public StationChartForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filling the combos and setting their SelectedIndex fires the SelectedIndexChanged
        /// handlers, so RefreshSeries runs once per combo as each value is set.
        /// </summary>
        private void StationChartForm_Load(object sender, EventArgs e)
        {

            try
            {


                // If the records collection or the index does not fit, the exception lands in the
                // catch below.
                AnalysisSettings Map = Startup.Records[Startup.RetryCount];
                    foreach (Estacion l in Map.Stations.EstacionesT)
                        {
                            cm_estacion.Items.Add(l.Codigo);
                        }

                        // E must be assigned before SelectedIndex is set below. Adding items does
                        // not raise SelectedIndexChanged, but setting the index does, and
                        // RefreshSeries dereferences E.
                        E = Startup.Records[Startup.RetryCount].Stations;


                        // Throws if no station was added, and the catch then reports the error.
                        // When the station combo fires first, T and Ty still hold their defaults
                        // until their own combos are set on the following lines.
                        cm_estacion.SelectedIndex = 0;
                        cm_temporalidad.SelectedIndex = 0;
                        cm_parametro.SelectedIndex = 0;
                        cm_tipo.SelectedIndex = 0;
            }catch
            {
                
                MessageBox.Show("Se han producido errores al cargar los datos del formulario.");
                // Setting DialogResult on a form shown with ShowDialog closes it, so a failed load
                // dismisses the dialog.
                this.DialogResult = DialogResult.OK;

            }


        }

        /// <summary>
        /// Rebuilds the filtered series list for the selected station and repopulates lv_series. It
        /// selects the first entry when there is one, and otherwise leaves the list box empty with
        /// no selection.
        /// </summary>
        public void RefreshSeries()
        {

            this.Series = new List<Serie>();

            Estacion Est = E.EstacionesT[cm_estacion.SelectedIndex];

         // A series is kept only when its parameter, temporality and type all equal the current
         // filter values.
         var li = from a in Est.Series
                      where a.parametro == this.P && a.temporalidad == this.T && a.TipoS == this.Ty 
                      select a;


         var litemp = li.ToList();

            // Series was just set to an empty list, so this concatenation is simply the filtered
            // series as a new list.
            this.Series = Series.Concat(litemp).ToList();

            lv_series.Items.Clear();

            foreach (Serie l in Series)
                {
                    lv_series.Items.Add( l.Name);
                }

                if (lv_series.Items.Count <= 0) return;

                lv_series.SelectedIndex = 0;
        }

        private void cm_parametro_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The combo position is cast directly to the enum, so the order of cm_parametro items
            // must match the Parametro values starting at 0.
            P = (Parametro)cm_parametro.SelectedIndex;
            RefreshSeries();
        }

        private void cm_temporalidad_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast applies before the addition, so position 0 maps to Temporalidad value 1 and
            // position 1 to value 2.
            T = (Temporalidad)cm_temporalidad.SelectedIndex + 1;
            RefreshSeries();


        }

        private void cm_tipo_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The combo position is cast directly to Tipo, so item order must match the enum
            // values from 0.
            Ty = (Tipo)cm_tipo.SelectedIndex;

            RefreshSeries();
            

        }

        private void cm_estacion_SelectedIndexChanged(object sender, EventArgs e)
        {

            RefreshSeries();



        }



        /// <summary>
        /// Plots the series selected in lv_series according to the checked radio button, then fits
        /// the X axis. riny and rinx carry the first and last X values into the axis fit at the
        /// end. Any exception shows a message and sets DialogResult to Abort.
        /// </summary>
        private void Graficar(object sender, EventArgs e)
        {


            try { 
                    if (lv_series.SelectedIndex >= 0)
                             {

                                 double riny = 0, rinx = 0;
                              
                                    // Removes the designer placeholder series and any previous
                                    // plot before Series[0..2] are recreated by index.
                                    chart.Series.Clear();


                                       if ( Convert.ToBoolean(rb_anderson.Checked) == true)
                                       {

                                                    // Fewer than four dates is rejected before
                                                    // AndersonTable is called.
                                                    if (Series[lv_series.SelectedIndex].Fechas.Count() < 4)
                                                    {
                                                        MessageBox.Show ( "No se puede graficar la serie seleccionada debido a que posee pocos datos para poder graficar la curva");
                                                        return;
                                                    }

                                                    List<PointF> prom = new List<PointF>();
                                                    List<PointF> prom5 = new List<PointF>();

                                                    List<PointF> param = new List<PointF>();



                                                    // The loop below reads columns 0 to 3 of each row:
                                                    // column 0 is X, column 1 is the selected series,
                                                    // and columns 2 and 3 are the two blue lines.
                                                    this.ResultTable = MathLib.Consistencia.AndersonTable(Series[lv_series.SelectedIndex].Fechas, Series[lv_series.SelectedIndex].Datos);

                                                    double X = 0, Y = 0;

                                                    int a = 0;

                                                    chart.Titles[0].Text = "Gráfico de doble masa Estación " + Series[lv_series.SelectedIndex].estacion.Codigo;
                                                    chart.Titles[1].Text = "Año";
                                                    chart.Titles[2].Text = "";

                                                    chart.Series.Add(Series[lv_series.SelectedIndex].Name);
                                                    chart.Titles[2].DockingOffset = -7;
                                                    chart.Series[0].ChartType = SeriesChartType.Line;
                                                    chart.Series[0].Color = Color.Red;

                                                    chart.Series.Add("Promedio Movil"); chart.Series[1].ChartType = SeriesChartType.Line; chart.Series[1].Color = Color.Blue;
                                                    chart.Series.Add("Prom Movil 5"); chart.Series[2].ChartType = SeriesChartType.Line; chart.Series[2].Color = Color.Blue;
                                            

                                                    // The point (0, 1) is drawn ahead of the table rows,
                                                    // so the red line always starts there. riny stays 0
                                                    // in this branch, so the axis fit starts at 0.
                                                    param.Add(new PointF(0, 1));
                                                    chart.Series[0].Points.AddXY(0d , 1d);

                                                    
                                                    chart.ChartAreas[0].AxisX.Minimum = 0;
                                                    chart.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.FixedCount;

                                                    

                                                    while (a<this.ResultTable.Rows.Count)
                                                    {

                                                        X = Convert.ToDouble( this.ResultTable.Rows[a][0].ToString() );
                                                        Y = Convert.ToDouble(this.ResultTable.Rows[a][1].ToString());

                                                        chart.Series[0].Points.AddXY(X, Y);
                                                        
                                                        Y = Convert.ToDouble(this.ResultTable.Rows[a][2].ToString());

                                                        chart.Series[1].Points.AddXY(X, Y);

                                                        Y = Convert.ToDouble(this.ResultTable.Rows[a][3].ToString());
                                                        chart.Series[2].Points.AddXY(X, Y);
                                                    
                                                        a++;
                                                    }

                                                    // After the loop, X holds column 0 of the last row
                                                    // and becomes the right end of the axis fit. With no
                                                    // rows it stays 0, and the axis fit is skipped.
                                                    rinx = X;

                                                   


                                                    // The tick interval grows with the row count. The
                                                    // >800 test must come before >200 and >100, or large
                                                    // tables would get a smaller step. For example, 15
                                                    // rows give 2, 150 give 30, 250 give 50 and 900 give
                                                    // 100. Every count falls into one branch, so
                                                    // Interval is never left unset here.
                                                    if(this.ResultTable.Rows.Count < 10)
                                                    {  chart.ChartAreas[0].AxisX.Interval = 1; }
                                                       else if(this.ResultTable.Rows.Count < 20)
                                                      {  chart.ChartAreas[0].AxisX.Interval = 2; }
                                                else if (this.ResultTable.Rows.Count < 50) { chart.ChartAreas[0].AxisX.Interval = 5; }
                                                else if (this.ResultTable.Rows.Count <= 100) { chart.ChartAreas[0].AxisX.Interval = 10; }
                                                else if (this.ResultTable.Rows.Count > 800) { chart.ChartAreas[0].AxisX.Interval = 100; }
                                                else if (this.ResultTable.Rows.Count > 200) { chart.ChartAreas[0].AxisX.Interval = 50; }
                                                else if(this.ResultTable.Rows.Count > 100) { chart.ChartAreas[0].AxisX.Interval = 30; }

                                                   

                                                    Graf = 1;

                                               }else if(Convert.ToBoolean(rb_med.Checked) == true)
                                               {

                                                   // Daily series are refused before any data is read.
                                                   if (T == Temporalidad.Diaria) { MessageBox.Show("Análisis de cuvas doble masa no existe para temporalidad diaria "); return; }

                                                   if (Series[lv_series.SelectedIndex].Datos.Count() > 5)
                                                   {

                                                      
                                                        if (Series[lv_series.SelectedIndex].Fechas.Count() < 5)
                                                        { MessageBox.Show("No se puede calcular el promedio movil debido a una cantidad incorrecta de datos"); return; }

                                            // Item1 holds the X positions and Item2 the values of
                                            // the five-point moving average that is plotted as the
                                            // blue line.
                                            var tup =  MathLib.Consistencia.PromMoviles(Series[lv_series.SelectedIndex].Fechas, Series[lv_series.SelectedIndex].Datos, 5);


                                            // This table is not plotted; it is only kept for the
                                            // copy-data button.
                                            this.ResultTable = MathLib.Consistencia.PromedMoviles(Series[lv_series.SelectedIndex].Fechas, Series[lv_series.SelectedIndex].Datos, 5);

                                            List<PointF> prom = new List<PointF>();
                                            List<PointF> prom5 = new List<PointF>();

                                            int lvidx = lv_series.SelectedIndex;

                                            double X = 0, Y = 0;

                                            int a = 0;

                                            chart.Titles[0].Text = "Gráfico de Series Mensuales Estación " + Series[lv_series.SelectedIndex].estacion.Codigo;
                                            chart.Titles[1].Text = "";
                                            chart.Titles[2].Text = P.ToString();
                                            

                                            chart.Series.Add(Series[lv_series.SelectedIndex].Name);
                                            chart.Series[0].ChartType = SeriesChartType.Line;
                                            chart.Series[0].Color = Color.Red;

                                            chart.Series.Add("Promedio Movil"); chart.Series[1].ChartType = SeriesChartType.Line; chart.Series[1].Color = Color.Blue;

                                            chart.Series[1].XValueType = ChartValueType.Double;

                                            chart.Series[0].XValueType = ChartValueType.Double;
                                            
                                            // The first date, rounded to two decimals, becomes the
                                            // left edge of the axis fit below.
                                            riny = Math.Round( Series[lvidx].Fechas[a],2 );

                                            // The loop runs to the Datos count but also indexes
                                            // Fechas, so Fechas must have at least as many entries
                                            // as Datos.
                                            while(a<Series[lvidx].Datos.Count())
                                            {

                                                X = Math.Round( Series[lvidx].Fechas[a],2);
                                                Y = Series[lvidx].Datos[a];




                                                chart.Series[0].Points.AddXY(Math.Round ( X,2 ), Math.Round ( Y,2));
                                                a++;
                                            }

                                            rinx = X;

                                            a = 0;
                                            var proms = tup.Item1;
                                            var val = tup.Item2;

                                               while ( a < proms.Count() )
                                              {

                                                X = Math.Round(proms[a], 2);
                                                Y = val[a];

                                                chart.Series[1].Points.AddXY(Math.Round(X, 2), Math.Round(Y, 2));
                                                a++;


                                            }

                                            chart.ChartAreas[0].AxisX.Interval = 5;

                                            // When the last date is above 0, the axis fit below
                                            // replaces this minimum with riny, the rounded first
                                            // date.
                                            chart.ChartAreas[0].AxisX.Minimum = Math.Truncate( Series[lvidx].Fechas[0]);

                                           }
                                              else
                                              {
                                                  MessageBox.Show("No se puede graficar la serie seleccionada debido a que no posee los datos necesarios");
                                              }

                                            // This runs after the inner if/else, so Graf becomes 2
                                            // even when the insufficient-data message was shown.
                                            Graf = 2;
                                          
                                        }
                                           
                                        

                                    // Sets the axis from riny and extends the maximum to a whole
                                    // number of intervals that covers rinx. For example, riny
                                    // 1990.5, rinx 2013.25 and interval 5 give (int)22.75 = 22,
                                    // and 22/5 truncates to 4, so the maximum is 2010.5. That is
                                    // below 2013.25, so it becomes 2015.5.
                                    if(rinx>0 )
                                    {

                                        chart.ChartAreas[0].AxisX.Minimum = riny;
                                        chart.ChartAreas[0].AxisX.Maximum = riny + (int)((int)(rinx - riny) / chart.ChartAreas[0].AxisX.Interval) * chart.ChartAreas[0].AxisX.Interval;

                                        if (chart.ChartAreas[0].AxisX.Maximum < rinx)
                                        {
                                            chart.ChartAreas[0].AxisX.Maximum = chart.ChartAreas[0].AxisX.Maximum + chart.ChartAreas[0].AxisX.Interval;
                                        }

                                          }
                                             }

                
                                      }
                                           catch
                                                 {
                                                    MessageBox.Show("No se puede realizar la acción asociada debido a un error en la ejecución del comando ");
                                                    DialogResult = DialogResult.Abort;
                                                 }
        }


        /// <summary>
        /// Renders the chart at its current pixel size into a bitmap and places that bitmap on the
        /// clipboard.
        /// </summary>
        private void Copiar_imagen(object sender, EventArgs e)
        {

            try
            {
                Clipboard.Clear();

                System.Drawing.Bitmap g = new System.Drawing.Bitmap(chart.Width, chart.Height);

                chart.DrawToBitmap(g, new Rectangle(0, 0, chart.Width, chart.Height));

                Clipboard.SetData(System.Windows.Forms.DataFormats.Bitmap, g);
            }
            catch
            {
                MessageBox.Show("No se puede realizar la acción asociada debido a un error en la ejecución del comando ");
            }

        }

        private void bt_copiardatos_Click(object sender, EventArgs e)
        {
            try
            {
                // Graf above 0 means a plot set ResultTable, so there is a table to copy.
                if (Graf > 0)
                {

                exartimata.Funciones_plus_componentes.CopyDataToClipboard(this.ResultTable);
                MessageBox.Show("Datos copiados al portapapeles");
                }else { MessageBox.Show("No se posee datos graficados para poder exportar"); return; }

            }
            catch
            {
                MessageBox.Show("No se puede realizar la acción asociada debido a un error en la ejecución del comando ");
            }

        }

        /// <summary>
        /// Disposes the designer component container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a fixed split with the chart and two copy buttons on the left, and
        /// the filter and analysis groups on the right. The chart has three titles: top, bottom and
        /// left. Graficar writes them by index 0, 1 and 2, so their order here must not change. The
        /// three-point design series is only a placeholder that Graficar clears. rb_med starts
        /// checked, so the moving-average plot is the default. The combos hold 9 parameter, 2
        /// temporality and 6 type entries, and their positions are cast to enums by the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StationChartForm));
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            DataPoint dataPoint1 = new DataPoint(0d, 0d);
            DataPoint dataPoint2 = new DataPoint(1d, 0d);
            DataPoint dataPoint3 = new DataPoint(0d, 1d);
            Title title1 = new Title();
            Title title2 = new Title();
            Title title3 = new Title();
            this.sc_contenedor = new SplitContainer();
            this.bt_copiardatos = new Button();
            this.bt_copiarimagen = new Button();
            this.chart = new Chart();
            this.gb_analisis = new GroupBox();
            this.bt_graficar = new Button();
            this.rb_anderson = new RadioButton();
            this.rb_med = new RadioButton();
            this.gb_series = new GroupBox();
            this.lv_series = new ListBox();
            this.lb_estacion = new Label();
            this.cm_estacion = new ComboBox();
            this.cm_parametro = new ComboBox();
            this.lb_temporalidad = new Label();
            this.lb_parametro = new Label();
            this.cm_temporalidad = new ComboBox();
            this.cm_tipo = new ComboBox();
            this.lb_tipo = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.sc_contenedor)).BeginInit();
            this.sc_contenedor.Panel1.SuspendLayout();
            this.sc_contenedor.Panel2.SuspendLayout();
            this.sc_contenedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.gb_analisis.SuspendLayout();
            this.gb_series.SuspendLayout();
            this.SuspendLayout();
            // 
            // sc_contenedor
            // 
            this.sc_contenedor.Dock = DockStyle.Fill;
            this.sc_contenedor.IsSplitterFixed = true;
            this.sc_contenedor.Location = new Point(0, 0);
            this.sc_contenedor.Name = "sc_contenedor";
            this.sc_contenedor.Panel1.Controls.Add(this.bt_copiardatos);
            this.sc_contenedor.Panel1.Controls.Add(this.bt_copiarimagen);
            this.sc_contenedor.Panel1.Controls.Add(this.chart);
            this.sc_contenedor.Panel2.BackColor = Color.White;
            this.sc_contenedor.Panel2.Controls.Add(this.gb_analisis);
            this.sc_contenedor.Panel2.Controls.Add(this.gb_series);
            this.sc_contenedor.Size = new Size(1066, 438);
            this.sc_contenedor.SplitterDistance = 856;
            this.sc_contenedor.SplitterWidth = 1;
            this.sc_contenedor.TabIndex = 0;
            // 
            // bt_copiardatos
            // 
            this.bt_copiardatos.BackColor = Color.White;
            this.bt_copiardatos.FlatStyle = FlatStyle.Popup;
            this.bt_copiardatos.Image = ((Image)(resources.GetObject("bt_copiardatos.Image")));
            this.bt_copiardatos.Location = new Point(790, 3);
            this.bt_copiardatos.Name = "bt_copiardatos";
            this.bt_copiardatos.Size = new Size(29, 26);
            this.bt_copiardatos.TabIndex = 21;
            this.bt_copiardatos.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bt_copiardatos.UseVisualStyleBackColor = true;
            this.bt_copiardatos.Click += new EventHandler(this.bt_copiardatos_Click);
            // 
            // bt_copiarimagen
            // 
            this.bt_copiarimagen.BackColor = Color.White;
            this.bt_copiarimagen.FlatStyle = FlatStyle.Popup;
            this.bt_copiarimagen.Image = ((Image)(resources.GetObject("bt_copiarimagen.Image")));
            this.bt_copiarimagen.Location = new Point(823, 3);
            this.bt_copiarimagen.Name = "bt_copiarimagen";
            this.bt_copiarimagen.Size = new Size(29, 26);
            this.bt_copiarimagen.TabIndex = 3;
            this.bt_copiarimagen.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bt_copiarimagen.UseVisualStyleBackColor = false;
            this.bt_copiarimagen.Click += new EventHandler(this.Copiar_imagen);
            // 
            // chart
            // 
            this.chart.BorderlineColor = Color.Black;
            this.chart.BorderlineDashStyle = ChartDashStyle.Solid;
            chartArea1.AlignmentOrientation = AreaAlignmentOrientations.All;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Font = new Font("", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new Font("", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            chartArea1.BackColor = Color.White;
            chartArea1.BackSecondaryColor = Color.Black;
            chartArea1.BorderDashStyle = ChartDashStyle.Solid;
            chartArea1.IsSameFontSizeForAllAxes = true;
            chartArea1.Name = "";
            chartArea1.ShadowColor = Color.White;
            this.chart.ChartAreas.Add(chartArea1);
            this.chart.Dock = DockStyle.Fill;
            legend1.BackColor = Color.White;
            legend1.BorderColor = Color.Black;
            legend1.Name = "";
            legend1.Title = "";
            this.chart.Legends.Add(legend1);
            this.chart.Location = new Point(0, 0);
            this.chart.Name = "chart";
            series1.BackSecondaryColor = Color.Black;
            series1.ChartArea = "";
            series1.ChartType = SeriesChartType.Line;
            series1.Color = Color.White;
            series1.IsXValueIndexed = true;
            series1.Legend = "";
            series1.Name = "";
            dataPoint1.LabelFormat = "";
            dataPoint1.LegendText = "";
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series1.Points.Add(dataPoint3);
            series1.XValueType = ChartValueType.Double;
            this.chart.Series.Add(series1);
            this.chart.Size = new Size(856, 438);
            this.chart.TabIndex = 1;
            title1.Font = new Font("", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "";
            title1.Text = "";
            title1.TextOrientation = TextOrientation.Horizontal;
            title2.BorderDashStyle = ChartDashStyle.NotSet;
            title2.DockedToChartArea = "";
            title2.Docking = Docking.Bottom;
            title2.DockingOffset = 12;
            title2.Font = new Font("", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            title2.Name = "";
            title2.Text = "";
            title2.TextOrientation = TextOrientation.Horizontal;
            title3.Alignment = ContentAlignment.TopCenter;
            title3.DockedToChartArea = "";
            title3.Docking = Docking.Left;
            title3.DockingOffset = -10;
            title3.Name = "";
            title3.Text = "";
            this.chart.Titles.Add(title1);
            this.chart.Titles.Add(title2);
            this.chart.Titles.Add(title3);
            // 
            // gb_analisis
            // 
            this.gb_analisis.Controls.Add(this.bt_graficar);
            this.gb_analisis.Controls.Add(this.rb_anderson);
            this.gb_analisis.Controls.Add(this.rb_med);
            this.gb_analisis.Location = new Point(3, 247);
            this.gb_analisis.Name = "gb_analisis";
            this.gb_analisis.Size = new Size(197, 102);
            this.gb_analisis.TabIndex = 1;
            this.gb_analisis.TabStop = false;
            this.gb_analisis.Text = "";
            // 
            // bt_graficar
            // 
            this.bt_graficar.Location = new Point(120, 73);
            this.bt_graficar.Name = "bt_graficar";
            this.bt_graficar.Size = new Size(75, 23);
            this.bt_graficar.TabIndex = 2;
            this.bt_graficar.Text = "";
            this.bt_graficar.UseVisualStyleBackColor = true;
            this.bt_graficar.Click += new EventHandler(this.Graficar);
            // 
            // rb_anderson
            // 
            this.rb_anderson.AutoSize = true;
            this.rb_anderson.Location = new Point(23, 41);
            this.rb_anderson.Name = "rb_anderson";
            this.rb_anderson.Size = new Size(108, 17);
            this.rb_anderson.TabIndex = 1;
            this.rb_anderson.Text = "";
            this.rb_anderson.UseVisualStyleBackColor = true;
            // 
            // rb_med
            // 
            this.rb_med.AutoSize = true;
            this.rb_med.Checked = true;
            this.rb_med.Location = new Point(23, 19);
            this.rb_med.Name = "rb_med";
            this.rb_med.Size = new Size(154, 17);
            this.rb_med.TabIndex = 0;
            this.rb_med.TabStop = true;
            this.rb_med.Text = "";
            this.rb_med.UseVisualStyleBackColor = true;
            // 
            // gb_series
            // 
            this.gb_series.Controls.Add(this.lv_series);
            this.gb_series.Controls.Add(this.lb_estacion);
            this.gb_series.Controls.Add(this.cm_estacion);
            this.gb_series.Controls.Add(this.cm_parametro);
            this.gb_series.Controls.Add(this.lb_temporalidad);
            this.gb_series.Controls.Add(this.lb_parametro);
            this.gb_series.Controls.Add(this.cm_temporalidad);
            this.gb_series.Controls.Add(this.cm_tipo);
            this.gb_series.Controls.Add(this.lb_tipo);
            this.gb_series.Location = new Point(2, 3);
            this.gb_series.Name = "gb_series";
            this.gb_series.Size = new Size(200, 242);
            this.gb_series.TabIndex = 0;
            this.gb_series.TabStop = false;
            this.gb_series.Text = "";
            // 
            // lv_series
            // 
            this.lv_series.FormattingEnabled = true;
            this.lv_series.Location = new Point(3, 130);
            this.lv_series.Name = "lv_series";
            this.lv_series.Size = new Size(197, 108);
            this.lv_series.TabIndex = 16;
            // 
            // lb_estacion
            // 
            this.lb_estacion.AutoSize = true;
            this.lb_estacion.Location = new Point(4, 25);
            this.lb_estacion.Name = "lb_estacion";
            this.lb_estacion.Size = new Size(59, 13);
            this.lb_estacion.TabIndex = 9;
            this.lb_estacion.Text = "";
            // 
            // cm_estacion
            // 
            this.cm_estacion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cm_estacion.FormattingEnabled = true;
            this.cm_estacion.Location = new Point(74, 22);
            this.cm_estacion.Name = "cm_estacion";
            this.cm_estacion.Size = new Size(121, 21);
            this.cm_estacion.TabIndex = 8;
            this.cm_estacion.SelectedIndexChanged += new EventHandler(this.cm_estacion_SelectedIndexChanged);
            // 
            // cm_parametro
            // 
            this.cm_parametro.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cm_parametro.FormattingEnabled = true;
            this.cm_parametro.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.cm_parametro.Location = new Point(73, 49);
            this.cm_parametro.Name = "cm_parametro";
            this.cm_parametro.Size = new Size(121, 21);
            this.cm_parametro.TabIndex = 10;
            this.cm_parametro.SelectedIndexChanged += new EventHandler(this.cm_parametro_SelectedIndexChanged);
            // 
            // lb_temporalidad
            // 
            this.lb_temporalidad.AutoSize = true;
            this.lb_temporalidad.Location = new Point(2, 79);
            this.lb_temporalidad.Name = "lb_temporalidad";
            this.lb_temporalidad.Size = new Size(71, 13);
            this.lb_temporalidad.TabIndex = 15;
            this.lb_temporalidad.Text = "";
            // 
            // lb_parametro
            // 
            this.lb_parametro.AutoSize = true;
            this.lb_parametro.Location = new Point(3, 52);
            this.lb_parametro.Name = "lb_parametro";
            this.lb_parametro.Size = new Size(55, 13);
            this.lb_parametro.TabIndex = 11;
            this.lb_parametro.Text = "";
            // 
            // cm_temporalidad
            // 
            this.cm_temporalidad.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cm_temporalidad.FormattingEnabled = true;
            this.cm_temporalidad.Items.AddRange(new object[] {
            "",
            ""});
            this.cm_temporalidad.Location = new Point(74, 76);
            this.cm_temporalidad.Name = "cm_temporalidad";
            this.cm_temporalidad.Size = new Size(121, 21);
            this.cm_temporalidad.TabIndex = 14;
            this.cm_temporalidad.SelectedIndexChanged += new EventHandler(this.cm_temporalidad_SelectedIndexChanged);
            // 
            // cm_tipo
            // 
            this.cm_tipo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cm_tipo.FormattingEnabled = true;
            this.cm_tipo.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            ""});
            this.cm_tipo.Location = new Point(74, 103);
            this.cm_tipo.Name = "cm_tipo";
            this.cm_tipo.Size = new Size(121, 21);
            this.cm_tipo.TabIndex = 12;
            this.cm_tipo.SelectedIndexChanged += new EventHandler(this.cm_tipo_SelectedIndexChanged);
            // 
            // lb_tipo
            // 
            this.lb_tipo.AutoSize = true;
            this.lb_tipo.Location = new Point(4, 106);
            this.lb_tipo.Name = "lb_tipo";
            this.lb_tipo.Size = new Size(28, 13);
            this.lb_tipo.TabIndex = 13;
            this.lb_tipo.Text = "";
            // 
            // StationChartForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1066, 438);
            this.Controls.Add(this.sc_contenedor);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StationChartForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new EventHandler(this.StationChartForm_Load);
            this.sc_contenedor.Panel1.ResumeLayout(false);
            this.sc_contenedor.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sc_contenedor)).EndInit();
            this.sc_contenedor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.gb_analisis.ResumeLayout(false);
            this.gb_analisis.PerformLayout();
            this.gb_series.ResumeLayout(false);
            this.gb_series.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
