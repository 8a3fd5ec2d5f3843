/*
 * Lets the user check one monthly total precipitation series of a station against series from the
 * other stations, by building a double mass curve, fitting a straight line to it and charting
 * both. On load the form collects every station's monthly total precipitation series into
 * lsCorrelacionTotal. Choosing a station lists its series, and choosing one of those makes it the
 * base, seBase, and refills the candidate list. The user then moves candidates into the selected
 * list, and the Correlación button plots the selected series against the base. The two list boxes
 * in groupBox3 always mirror lsCorrelacionadas and lsSeleccionadas in the same order, so a
 * list-box index is used directly as a list index.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Brisato;
using System.Linq;
using MathLib;
using System.Windows.Forms.DataVisualization.Charting;
namespace MapEditor
{
    public class CurveFitForm: System.Windows.Forms.Form
    {
        /// <summary>
        /// Double mass curve from the last Correlación run; it stays null until a run gets past the
        /// length and count checks, and the copy-values button depends on that.
        /// </summary>
        private CurvaMasaDoble cmd;
        /// <summary>
        /// Straight-line fit over the double mass curve points, used to draw the fitted line
        /// between the first and last X.
        /// </summary>
        private MathLib.AjusteCurvas.AjusteLineal Recta;
        /// <summary>
        /// Stations of the active analysis set; the combo box was filled in the same order, so a
        /// combo index is also an index into EstacionesT.
        /// </summary>
        private Estaciones estaciones;
        private List<Serie> lsLisEstFiltradas; //lista de las series filtradas de la estacion elegida
        private Serie seBase;//Serie totalizada de la estacion seleccionada como BASE
        private List<Serie> lsCorrelacionadas;//Series para comparar la estacion base
        private List<Serie> lsSeleccionadas; //Series seleccionadas para comparar la estacion base
        /// <summary>
        /// Monthly total precipitation series of every station, including the base station;
        /// filtro1, filtro2 and filtro3 remove the base station's own series later.
        /// </summary>
        private List<Serie> lsCorrelacionTotal;//Series total para acumular antes de filtrar
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListBox LBSeleccionadas;
        private System.Windows.Forms.ListBox LBCorrelacionadas;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox LBParControlar;
        private System.Windows.Forms.Button btCalculaLinea;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxEstacionesCorrelacion;
        private System.Windows.Forms.NumericUpDown udFilterMinLenght;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button rmv;
        private System.Windows.Forms.Button add;
        private System.Windows.Forms.Button btnMasivo;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.TextBox tbCorrelacion;
        private System.Windows.Forms.Button btCopiarNo;
        private System.Windows.Forms.Button btCopiarI;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Inicializar
        /// </summary>
        public CurveFitForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// carga los datos al formulario 
        /// </summary>
        /// <param name="sender">objeto que envia</param>
        /// <param name="e">argumentos del evento</param>
        private void Args_Load(System.Object sender, System.EventArgs e)
        {
            // Any exception while loading shows a message and sets DialogResult to Cancel, which
            // closes the form when it is shown modally.
            try {
                lsCorrelacionTotal = new List<Serie>();//tomamos en el formulario las series correlacionadas
                // The analysis set is picked by the current Startup.RetryCount, so it must be a
                // valid index into Startup.Records before the form loads.
                AnalysisSettings conjunto = Startup.Records[Startup.RetryCount]; //tomamos uno de los conjuntos
                int tC = conjunto.Stations.EstacionesT.Count;
                switch (tC) {
                    // With no stations there is nothing to correlate, so the form cancels instead
                    // of leaving an empty combo box.
                    case 0:
                        System.Windows.Forms.MessageBox.Show(Localizer.GetString("")); //si no existen estaciones se avisa
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel; //y se cierra el formulario
                        break;
                    default:
                        foreach (Estacion et in conjunto.Stations.EstacionesT) {
                            cbxEstacionesCorrelacion.Items.Add(et.Codigo);
                            // The same parameter, type and temporality filter is used in
                            // RefreshStationSeries, so candidates and base series are always
                            // monthly total precipitation.
                            lsCorrelacionTotal.AddRange(et.Series.Where(x => x.parametro == Parametro.P && x.TipoS == Tipo.Total && x.temporalidad == Temporalidad.M).ToList());
                        }
                        // estaciones must be set before the next line, because selecting index 0
                        // raises SelectedIndexChanged, which calls RefreshStationSeries, and that
                        // indexes into estaciones.
                        estaciones = Startup.Records[Startup.RetryCount].Stations;
                        cbxEstacionesCorrelacion.SelectedIndex = 0;
                        break;
                }
            } catch {
                System.Windows.Forms.MessageBox.Show(Localizer.GetString(""));
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }
        }
        /// <summary>
        /// Carga las series mensuales de precipitacion total de la estacion seleccionada
        /// </summary>
        public void RefreshStationSeries()
        {
            // A failure here only shows a message and leaves the previous lists and base series in
            // place.
            try {
                lsLisEstFiltradas = new List<Serie>();//Guarda las series de la estacion seleccionada
                // Works only because the combo items were added in EstacionesT order during load.
                Estacion est = estaciones.EstacionesT[cbxEstacionesCorrelacion.SelectedIndex];
                IEnumerable<Serie> filterSeries = est.Series.Where(x => x.parametro == Parametro.P && x.TipoS == Tipo.Total && x.temporalidad == Temporalidad.M); //filtro de parametro mensual
                List<Serie> filtSerieL = filterSeries.ToList();
                lsLisEstFiltradas = lsLisEstFiltradas.Concat(filtSerieL).ToList();
                LBParControlar.Items.Clear();
                foreach (Serie s in lsLisEstFiltradas) {
                    LBParControlar.Items.Add(s.Name);
                }
                // Items.Clear leaves no selection, so assigning 0 raises SelectedIndexChanged and
                // picks the first series as the new base. If the station has no matching series,
                // the index stays -1 and the previous base is kept.
                LBParControlar.SelectedIndex = LBParControlar.Items.Count > 0 ? 0 : LBParControlar.SelectedIndex; // si existe alguna serie se selecciona la primera
            } catch {
                System.Windows.Forms.MessageBox.Show(Localizer.GetString(""));
            }
        }
        /// <summary>
        /// Runs on every station change, including the first one forced by Args_Load.
        /// </summary>
        private void cbxEstacionesCorrelacion_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshStationSeries();
        }
        /// <summary>
        /// Toma la serie seleccionada como base y carga las series con las que se va a correlacionar
        /// </summary>
        /// <param name="sender">objeto a enviar</param>
        /// <param name="e">argumentos del evento</param>
        private void LBSeleccionadas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler is wired to LBParControlar (the base series list), not to
            // LBSeleccionadas.
            bool tieneL = LBParControlar.SelectedIndex > -1;
            if (tieneL) {
                // seBase must be assigned before filtro1 runs on the line below, because the
                // filter compares each candidate's station with seBase.estacion.
                seBase = lsLisEstFiltradas[LBParControlar.SelectedIndex]; // tome la lista y la muestre
                // Choosing a new base discards any series the user had already moved to the
                // selected list.
                lsSeleccionadas = new List<Serie>();
                lsCorrelacionadas = lsCorrelacionTotal.Where(x => filtro1(x)).ToList();
                rellenaListaCorrelacionadas();
            } else {
                return;
            }
        }
        /// <summary>
        /// Moves the highlighted candidate to the end of the selected list, then redraws both list
        /// boxes from the lists.
        /// </summary>
        private void add_Click(object sender, EventArgs e)
        {
            if (LBCorrelacionadas.SelectedIndex > -1) {
                lsSeleccionadas.Add(lsCorrelacionadas[LBCorrelacionadas.SelectedIndex]);
                // The list box has not been refilled yet, so SelectedIndex still points at the
                // same element that was just copied.
                lsCorrelacionadas.RemoveAt(LBCorrelacionadas.SelectedIndex);//Le indico cual indice debe remover
                rellenaListaCorrelacionadas();
            }
        }
        /// <summary>
        /// Does the reverse of add_Click. The series goes back to the end of the candidate list, so
        /// it may appear in a new position.
        /// </summary>
        private void rmv_Click(object sender, EventArgs e)
        {
            if (LBSeleccionadas.SelectedIndex > -1) {
                lsCorrelacionadas.Add(lsSeleccionadas[LBSeleccionadas.SelectedIndex]);
                lsSeleccionadas.RemoveAt(LBSeleccionadas.SelectedIndex);
                rellenaListaCorrelacionadas();
            }
        }
        /// <summary>
        /// Rellena las listas de series correlacionadas y seleccionadas
        /// </summary>
        public void rellenaListaCorrelacionadas()
        {
            // Both boxes are rebuilt from scratch, which keeps each list-box index equal to the
            // matching list index.
            LBCorrelacionadas.Items.Clear();
            LBSeleccionadas.Items.Clear();
            foreach (Serie s in lsCorrelacionadas) {
                LBCorrelacionadas.Items.Add(s.Name);
            }
            foreach (Serie s in lsSeleccionadas) {
                LBSeleccionadas.Items.Add(s.Name);
            }
        }
        /// <summary>
        /// Hace la grafica segun la estacion con la que se va a hacer la correlacion
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCalculaLineal_Click(object sender, EventArgs e) // Graficador
        {
            try {
                // Needs at least five values in the base series. With no base chosen, seBase is
                // null, so the exception is caught and the form is cancelled.
                if (seBase.Datos.Length < 5) {
                    System.Windows.Forms.MessageBox.Show(Localizer.GetString(""));
                    return;
                }
                // At least two series must be selected before the double mass curve is built.
                if (lsSeleccionadas.Count < 2) {
                    System.Windows.Forms.MessageBox.Show(Localizer.GetString(""));
                    return;
                }
                //curva de masa doble y ajuste lineal
                cmd = new CurvaMasaDoble(seBase, lsSeleccionadas);
                // The fit is made on the same X and Y lists that are plotted, so the fitted line
                // matches the points shown.
                Recta = new MathLib.AjusteCurvas.AjusteLineal(cmd.Xvalues, cmd.Yvalues);
                double correlacion = MathLib.CalculaCorrelacionL.CalculaCorrelacionAp(cmd.Xvalues.ToArray(), cmd.Yvalues.ToArray());
                // The coefficient is shown with three decimals, for example 0.98765 becomes 0.988.
                tbCorrelacion.Text = Localizer.GetString("") + System.Math.Round(correlacion, 3).ToString();
                chart1.Titles[0].Text = Localizer.GetString("") + seBase.estacion.Codigo;
                chart1.ChartAreas[0].AxisX.Title = Localizer.GetString("");
                chart1.ChartAreas[0].AxisY.Title = Localizer.GetString("") + seBase.Name + Localizer.GetString("");
                chart1.ChartAreas[0].AxisX.LabelStyle.Format = Localizer.GetString("");
                chart1.ChartAreas[0].AxisY.LabelStyle.Format = Localizer.GetString("");
                // descFont is only a template. Each axis gets a regular 8.5-point copy in the text
                // box's font family, so the bold, italic and underline are never shown.
                FontFamily ff = tbCorrelacion.Font.FontFamily;  //estilo de los ejes
                Font descFont = new Font(ff, 8.5f, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
                chart1.ChartAreas[0].AxisY.LabelStyle.Font = new Font(descFont, FontStyle.Regular);
                chart1.ChartAreas[0].AxisX.LabelStyle.Font = new Font(descFont, FontStyle.Regular);
                chart1.ChartAreas[0].AxisX.TitleFont = new Font(descFont, FontStyle.Regular);
                chart1.ChartAreas[0].AxisY.TitleFont = new Font(descFont, FontStyle.Regular);
                chart1.Legends[0].Docking = Docking.Top;
                // Clearing first keeps repeated clicks from stacking series; the code below then
                // relies on the add order, with index 0 as the line, 1 as the points and 2 as the
                // fit.
                chart1.Series.Clear();
                chart1.Series.Add(Localizer.GetString(""));
                chart1.Series[0].ChartArea = chart1.ChartAreas[0].Name;
                chart1.Series[0].ChartType = SeriesChartType.Line;
                chart1.Series[0].MarkerColor = System.Drawing.Color.Blue;
                chart1.Series[0].MarkerSize = 1;
                chart1.Series[0].BorderWidth = 2;
                chart1.Series[0].MarkerSize = 6;
                chart1.Series.Add(Localizer.GetString(""));
                chart1.Series[1].ChartArea = chart1.ChartAreas[0].Name;
                chart1.Series[1].ChartType = SeriesChartType.Point;
                chart1.Series[1].MarkerColor = System.Drawing.Color.Red;
                chart1.Series[1].MarkerSize = 1;
                chart1.Series[1].BorderWidth = 1;
                chart1.Series[1].MarkerSize = 4;
                //recta de ajuste
                chart1.Series.Add(Localizer.GetString(""));
                chart1.Series[2].ChartArea = chart1.ChartAreas[0].Name;
                chart1.Series[2].ChartType = SeriesChartType.Line;
                chart1.Series[2].Color = System.Drawing.Color.OrangeRed;
                chart1.Series[2].MarkerSize = 1;
                chart1.Series[2].BorderWidth = 2;
                chart1.Series[2].MarkerSize = 4;
                // After the loop, i equals the number of points, which the fitted line below uses
                // as the last index plus one.
                int i = 0;
                //genera las lineas(puntos) de las correlaciones
                foreach (double d in cmd.Xvalues) {
                    chart1.Series[0].Points.AddXY(cmd.Xvalues[i], cmd.Yvalues[i]);
                    chart1.Series[1].Points.AddXY(cmd.Xvalues[i], cmd.Yvalues[i]);
                    i++;
                }
                // A straight line needs only its two ends, so the fit is drawn from the first X to
                // the last X. An empty curve makes Xvalues[0] throw, which ends in the catch
                // below.
                chart1.Series[2].Points.AddXY(cmd.Xvalues[0], Recta.GetValue(cmd.Xvalues[0]));
                chart1.Series[2].Points.AddXY(cmd.Xvalues[i - 1], Recta.GetValue(cmd.Xvalues[i - 1]));
                chart1.ChartAreas[0].RecalculateAxesScale();
                //ajuste en los ejes
                chart1.ChartAreas[0].AxisX.Minimum = 0;
                // The X axis runs to 10% above the largest X, rounded to a whole number; for
                // example a maximum of 1234 gives 1357.4, which rounds to 1357.
                chart1.ChartAreas[0].AxisX.Maximum = System.Math.Round(cmd.Xvalues.Max() * 1.1, 0);
                chart1.ChartAreas[0].AxisY.Minimum = 0;
                // The Y axis gets 15% headroom instead of 10%, for example 800 gives an upper
                // limit of 920.
                chart1.ChartAreas[0].AxisY.Maximum = System.Math.Round(cmd.Yvalues.Max() * 1.15, 0);
                chart1.ChartAreas[0].Position.Auto = true;
            } catch {
                System.Windows.Forms.MessageBox.Show(Localizer.GetString(""));
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Pasa a las series seleccionadas todas las series del conjunto que cumplen la longitud minima de datos
        /// </summary>
        /// <param name="sender">Objeto a enviar</param>
        /// <param name="e">Datos relevantes</param>
        void TodosConjunto_Click(System.Object sender, System.EventArgs e)
        {
            // Needs a base series, because filtro3 reads seBase; without one the exception only
            // shows a message.
            try {
                //vacio las correlacionadas
                lsCorrelacionadas = new List<Serie>();
                // Every candidate that passes the length filter goes straight to the selected
                // list, and the candidate list is left empty.
                lsSeleccionadas = lsCorrelacionTotal.Where(x => filtro3(x)).ToList();
                rellenaListaCorrelacionadas();
            } catch {
                System.Windows.Forms.MessageBox.Show(Localizer.GetString(""));
            }
        }
        /// <summary>
        /// Copia la grafica en el portapapeles
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // Captures the chart as it is currently drawn on screen, at its current pixel size.
            try {
                // Clear the content of the Clipboard.
                Clipboard.Clear();
                // Copies the chart a a bitmap
                Bitmap bitmap = new Bitmap(chart1.Width, chart1.Height);
                // Clipboard.SetData on the next line can only run on an STA thread, which is where
                // a Windows Forms UI thread runs.
                chart1.DrawToBitmap(bitmap, new Rectangle(0, 0, chart1.Width, chart1.Height));
                // Copy bitmap object to clipboard
                Clipboard.SetData(DataFormats.Bitmap, bitmap);
            } catch {
                System.Windows.Forms.MessageBox.Show(Localizer.GetString(""));
            }
        }
        private void btnCopiarI_Click(object sender, EventArgs e)
        {
            try {
                // cmd is set only by Correlación, so before any run the user gets a message
                // instead of a copy.
                if (cmd != null) {
                    cmd.CopyToClipboard();
                } else {
                    System.Windows.Forms.MessageBox.Show(Localizer.GetString(""));
                }
            } catch {
                System.Windows.Forms.MessageBox.Show(Localizer.GetString(""));
            }
        }
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">true para liberar los componentes</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; the chart and other controls are
            // released by base.Dispose through the form's control tree.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Metodo Private 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurveFitForm));
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Title title1 = new Title();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btCopiarNo = new System.Windows.Forms.Button();
            this.udFilterMinLenght = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rmv = new System.Windows.Forms.Button();
            this.add = new System.Windows.Forms.Button();
            this.LBSeleccionadas = new System.Windows.Forms.ListBox();
            this.LBCorrelacionadas = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxEstacionesCorrelacion = new System.Windows.Forms.ComboBox();
            this.LBParControlar = new System.Windows.Forms.ListBox();
            this.btCalculaLinea = new System.Windows.Forms.Button();
            this.btnMasivo = new System.Windows.Forms.Button();
            this.btCopiarI = new System.Windows.Forms.Button();
            this.tbCorrelacion = new System.Windows.Forms.TextBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udFilterMinLenght)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.btCalculaLinea);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnMasivo);
            this.splitContainer1.Panel2.Controls.Add(this.btCopiarI);
            this.splitContainer1.Panel2.Controls.Add(this.tbCorrelacion);
            this.splitContainer1.Panel2.Controls.Add(this.chart1);
            this.splitContainer1.Size = new System.Drawing.Size(1028, 396);
            this.splitContainer1.SplitterDistance = 218;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btCopiarNo);
            this.groupBox3.Controls.Add(this.udFilterMinLenght);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.rmv);
            this.groupBox3.Controls.Add(this.add);
            this.groupBox3.Controls.Add(this.LBSeleccionadas);
            this.groupBox3.Controls.Add(this.LBCorrelacionadas);
            this.groupBox3.Location = new System.Drawing.Point(3, 121);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(210, 169);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "groupBox3";
            // 
            // btCopiarNo
            // 
            this.btCopiarNo.Location = new System.Drawing.Point(90, 123);
            this.btCopiarNo.Name = "btCopiarNo";
            this.btCopiarNo.Size = new System.Drawing.Size(31, 23);
            this.btCopiarNo.TabIndex = 9;
            this.btCopiarNo.Text = "A=";
            this.btCopiarNo.UseVisualStyleBackColor = true;
            this.btCopiarNo.Click += new System.EventHandler(this.TodosConjunto_Click);
            // 
            // udFilterMinLenght
            // 
            this.udFilterMinLenght.Location = new System.Drawing.Point(130, 32);
            this.udFilterMinLenght.Name = "udFilterMinLenght";
            this.udFilterMinLenght.Size = new System.Drawing.Size(69, 20);
            this.udFilterMinLenght.TabIndex = 8;
            this.udFilterMinLenght.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udFilterMinLenght.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.udFilterMinLenght.ValueChanged += new System.EventHandler(this.udFilterMinLenght_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Total";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Longitud de los datos";
            // 
            // rmv
            // 
            this.rmv.Location = new System.Drawing.Point(90, 94);
            this.rmv.Name = "rmv";
            this.rmv.Size = new System.Drawing.Size(31, 23);
            this.rmv.TabIndex = 5;
            this.rmv.Text = "<--";
            this.rmv.UseVisualStyleBackColor = true;
            this.rmv.Click += new System.EventHandler(this.rmv_Click);
            // 
            // add
            // 
            this.add.Location = new System.Drawing.Point(90, 65);
            this.add.Name = "add";
            this.add.Size = new System.Drawing.Size(31, 23);
            this.add.TabIndex = 4;
            this.add.Text = "-->";
            this.add.UseVisualStyleBackColor = true;
            this.add.Click += new System.EventHandler(this.add_Click);
            // 
            // LBSeleccionadas
            // 
            this.LBSeleccionadas.FormattingEnabled = true;
            this.LBSeleccionadas.Location = new System.Drawing.Point(122, 58);
            this.LBSeleccionadas.Name = "LBSeleccionadas";
            this.LBSeleccionadas.Size = new System.Drawing.Size(85, 95);
            this.LBSeleccionadas.TabIndex = 3;
            // 
            // LBCorrelacionadas
            // 
            this.LBCorrelacionadas.FormattingEnabled = true;
            this.LBCorrelacionadas.Location = new System.Drawing.Point(5, 58);
            this.LBCorrelacionadas.Name = "LBCorrelacionadas";
            this.LBCorrelacionadas.Size = new System.Drawing.Size(85, 95);
            this.LBCorrelacionadas.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbxEstacionesCorrelacion);
            this.groupBox1.Controls.Add(this.LBParControlar);
            this.groupBox1.Location = new System.Drawing.Point(3, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(209, 110);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Estaciones";
            // 
            // cbxEstacionesCorrelacion
            // 
            this.cbxEstacionesCorrelacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEstacionesCorrelacion.FormattingEnabled = true;
            this.cbxEstacionesCorrelacion.Location = new System.Drawing.Point(80, 14);
            this.cbxEstacionesCorrelacion.Name = "cbxEstacionesCorrelacion";
            this.cbxEstacionesCorrelacion.Size = new System.Drawing.Size(121, 21);
            this.cbxEstacionesCorrelacion.TabIndex = 0;
            this.cbxEstacionesCorrelacion.SelectedIndexChanged += new System.EventHandler(this.cbxEstacionesCorrelacion_SelectedIndexChanged);
            // 
            // LBParControlar
            // 
            this.LBParControlar.FormattingEnabled = true;
            this.LBParControlar.Location = new System.Drawing.Point(6, 41);
            this.LBParControlar.Name = "LBParControlar";
            this.LBParControlar.Size = new System.Drawing.Size(197, 56);
            this.LBParControlar.TabIndex = 1;
            this.LBParControlar.SelectedIndexChanged += new System.EventHandler(this.LBSeleccionadas_SelectedIndexChanged);
            // 
            // btCalculaLinea
            // 
            this.btCalculaLinea.Location = new System.Drawing.Point(137, 296);
            this.btCalculaLinea.Name = "btCalculaLinea";
            this.btCalculaLinea.Size = new System.Drawing.Size(75, 23);
            this.btCalculaLinea.TabIndex = 3;
            this.btCalculaLinea.Text = "Correlación";
            this.btCalculaLinea.UseVisualStyleBackColor = true;
            this.btCalculaLinea.Click += new System.EventHandler(this.btCalculaLineal_Click);
            // 
            // btnMasivo
            // 
            this.btnMasivo.BackColor = System.Drawing.Color.White;
            this.btnMasivo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMasivo.Image = ((System.Drawing.Image)(resources.GetObject("btnMasivo.Image")));
            this.btnMasivo.Location = new System.Drawing.Point(736, 6);
            this.btnMasivo.Name = "btnMasivo";
            this.btnMasivo.Size = new System.Drawing.Size(28, 28);
            this.btnMasivo.TabIndex = 19;
            this.btnMasivo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnMasivo.UseVisualStyleBackColor = true;
            this.btnMasivo.Click += new System.EventHandler(this.btnCopiarI_Click);
            // 
            // btCopiarI
            // 
            this.btCopiarI.BackColor = System.Drawing.Color.White;
            this.btCopiarI.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btCopiarI.Image = ((System.Drawing.Image)(resources.GetObject("btCopiarI.Image")));
            this.btCopiarI.Location = new System.Drawing.Point(770, 6);
            this.btCopiarI.Name = "btCopiarI";
            this.btCopiarI.Size = new System.Drawing.Size(28, 28);
            this.btCopiarI.TabIndex = 18;
            this.btCopiarI.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btCopiarI.UseVisualStyleBackColor = true;
            this.btCopiarI.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // tbCorrelacion
            // 
            this.tbCorrelacion.BackColor = System.Drawing.Color.White;
            this.tbCorrelacion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCorrelacion.Location = new System.Drawing.Point(3, 3);
            this.tbCorrelacion.Multiline = true;
            this.tbCorrelacion.Name = "tbCorrelacion";
            this.tbCorrelacion.ReadOnly = true;
            this.tbCorrelacion.Size = new System.Drawing.Size(69, 23);
            this.tbCorrelacion.TabIndex = 17;
            // 
            // chart1
            // 
            this.chart1.BorderlineColor = System.Drawing.Color.Black;
            this.chart1.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.AxisY2.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.Name = "Default";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            legend1.DockedToChartArea = "Default";
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend1.HeaderSeparator = System.Windows.Forms.DataVisualization.Charting.LegendSeparatorStyle.DashLine;
            legend1.IsTextAutoFit = false;
            legend1.ItemColumnSpacing = 25;
            legend1.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Column;
            legend1.Name = "Default";
            legend1.TextWrapThreshold = 20;
            legend1.Title = "Legend";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Margin = new System.Windows.Forms.Padding(1);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(806, 396);
            this.chart1.TabIndex = 16;
            title1.BackColor = System.Drawing.Color.White;
            title1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "Title1";
            title1.Text = "Resultados correlación de estaciones";
            title1.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            this.chart1.Titles.Add(title1);
            // 
            // Correlacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 396);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Correlacion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Correlation Stations";
            this.Load += new System.EventHandler(this.Args_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udFilterMinLenght)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Keeps a series only if it belongs to another station than the base and has at least as
        /// many values as the length box shows; with the default of 30, a series with 29 values is
        /// dropped.
        /// </summary>
        private bool filtro1(Serie x)
        {
            Estacion filterX = x.estacion;
            Estacion estBase = seBase.estacion;
            bool PruebaSerie = false;
            // The station check stops the base series, and any other series of the base station,
            // from being compared with itself.
            if (filterX != estBase) {
                // The int length is widened to decimal to compare with NumericUpDown.Value, so the
                // limit includes its own value.
                PruebaSerie = x.Datos.Length >= udFilterMinLenght.Value; //process lenght filter
            }
            return PruebaSerie;
        }
        /// <summary>
        /// Same test as filtro1, used when the length limit changes.
        /// </summary>
        private bool filtro2(Serie x)
        {
            Estacion filterX = x.estacion;
            Estacion estBase = seBase.estacion;
            bool PruebaSerie = false;
            if (filterX != estBase) {
                PruebaSerie = x.Datos.Length >= udFilterMinLenght.Value; //process lenght filter
            }
            return PruebaSerie;
        }
        /// <summary>
        /// Same test as filtro1, used by the select-all button.
        /// </summary>
        private bool filtro3(Serie x)
        {
            Estacion filterX = x.estacion;
            Estacion estBase = seBase.estacion;
            bool PruebaSerie = false;
            if (filterX != estBase) {
                PruebaSerie = x.Datos.Length >= udFilterMinLenght.Value;
            }
            return PruebaSerie;
        }
        /// <summary>
        /// Evento que se ejecuta al momento de cambiar la longitud de los datos disponibles
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void udFilterMinLenght_ValueChanged(object sender, EventArgs e)
        {
            // Before any base series has been chosen, the lists and the index are not usable, so
            // the call throws and the catch shows the message.
            try {
                lsSeleccionadas.Clear();
                // The base is read again from the list selection so the filter below compares
                // against the series currently highlighted.
                seBase = lsLisEstFiltradas[LBParControlar.SelectedIndex];
                lsSeleccionadas = new List<Serie>();
                // Raising or lowering the limit rebuilds the candidates from the full set and
                // drops any selection the user had made.
                lsCorrelacionadas = lsCorrelacionTotal.Where(x => filtro2(x)).ToList();
                rellenaListaCorrelacionadas();
            } catch {
                System.Windows.Forms.MessageBox.Show(Localizer.GetString(""));
            }
        }
    }
}
