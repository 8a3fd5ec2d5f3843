/*
 * Builds a per-series statistics table for a WinForms dialog. It gathers every series from the
 * stations of the record selected by Startup.RetryCount and keeps those whose parameter, type and
 * temporality match the three combo boxes. It then fills a DataTable, one row per series, and
 * binds it to basicTable1. The combo handlers store the current choices in fields, and Calcular
 * reads those fields, so a selection must raise its handler before a recalculation. The check box
 * decides whether statistics use the whole series or only the span between the two date controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brisato;
using exartimata;
using MathLib;

namespace MapEditor
{
    public class SeriesStatsForm : Form
    {
        /// <summary>
        /// Filter state written by the combo handlers and read by AplicaSerieFiltro and Calcular; a
        /// change only takes effect on the next Calcular.
        /// </summary>
        private Parametro parametro;
        private Temporalidad temporalidad;
        private Tipo tipo;
        private List<Serie> series;
        /// <summary>
        /// Number of decimals passed to every Math.Round in Calcular, copied at load from the same
        /// record that supplies the stations.
        /// </summary>
        private int Presicion;

        private SplitContainer splitContainer1;
        private GroupBox groupBox1;
        private ComboBox cmbParametro;
        private Label label3;
        private Label label1;
        private ComboBox cmbTemporalidad;
        private ComboBox cmbTipo;
        private Label label2;
        private Button button2;
        private Label label5;
        private ComboBox cmbOrdenMensual;
        private GroupBox groupBox2;
        private CheckBox checkBox1;
        private ControlFecha controlFecha1;
        private ControlFecha controlFecha2;
        private BasicTable basicTable1;
        private IContainer components = null;

        public SeriesStatsForm()
        {
            InitializeComponent();
        }

        #region EVENTOS FORMA

        /// <summary>
        /// Setting each SelectedIndex away from its initial -1 raises the matching
        /// SelectedIndexChanged handler, so the filter fields are set before the first Calcular
        /// runs. Because checkBox1 starts checked, that first run uses whole series and ignores
        /// controlFecha2's date. Any exception shows a message and sets DialogResult, which closes
        /// the form when it is shown modally.
        /// </summary>
        private void SeriesStatsForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The grid and the form keep separate copies of the precision; both are set from
                // the same value.
                basicTable1.Presicion = Startup.Records[Startup.RetryCount].nc;
                Presicion = Startup.Records[Startup.RetryCount].nc;

                cmbParametro.SelectedIndex = 0;
                cmbTemporalidad.SelectedIndex = 1;
                cmbTipo.SelectedIndex = 0;
                cmbOrdenMensual.SelectedIndex = 0;
                Calcular();
                controlFecha2.SetFecha(1900, 1, 1);
            }
            catch
            {
                MessageBox.Show(UTF8Decoder.flgy(new byte[] { 67, 111, 110, 118, 101, 114, 115, 105, unchecked((byte)997), 110, 32, 59, 41, 102, 106, 58, 40, 43, 62, 35, 32, 66, 42, 54, 33, 118, 77, 46, 57, 121, 97, 59, 33, 102, 106, 44, 33, 121, 81, 32, 59, 41, 102, 106, 58, 40, 43, 62, 35, 38, 61, 56, 52, 44, 116, 64, 33, 46, 40, 32, 56, 61, 37, 55, 39, 42, 60, 101, 53, 102, 48, 32, 102, 99, 62, 49, 102, 41, 32, 39, 41, 51, 51, 57, 57, 56, 60, 116, 33, 62, 102, 32, 60, 36, 32, 40, 75, 78 }));
                DialogResult = DialogResult.OK;
            }
        }

        private void cmbParametro_SelectedIndexChanged(object sender, EventArgs e)
        {
            parametro = (Parametro)cmbParametro.SelectedIndex;
        }

        private void cmbTemporalidad_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The enum value is offset by one from the list position, so list index 0 maps to enum
            // value 1. The month selector is enabled only for Decada, the only case where Calcular
            // reads it.
            temporalidad = (Temporalidad)(cmbTemporalidad.SelectedIndex + 1);
            if (temporalidad == Temporalidad.Decada)
            {
                cmbOrdenMensual.Enabled = true;
                label5.Enabled = true;
            }
            else
            {
                label5.Enabled = false;
                cmbOrdenMensual.Enabled = false;
            }
        }

        private void cmbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            tipo = (Tipo)cmbTipo.SelectedIndex;

        }

        private void button2_Click(object sender, EventArgs e)
        {
            Calcular();
        }

        #endregion

        #region METODOS


        /// <summary>
        /// Rebuilds the whole table from scratch on each call. The column layout depends on
        /// temporalidad and the month selector, and the cells are filled by fixed positions that
        /// must match that layout.
        /// </summary>
        private void Calcular()
        {
            // Selector index 0 means all twelve months; index n from 1 to 12 means the single
            // month n, whose Meses value is n - 1.
            int i = cmbOrdenMensual.SelectedIndex;
            series = new List<Serie>();
            // Collects every series of every station in EstacionesT before filtering, so the table
            // can hold series from many stations.
            foreach (Estacion es in Startup.Records[Startup.RetryCount].mw.EstacionesT)
            {
                foreach (Serie s in es.Series)
                {
                    series.Add(s);
                }
            }

            // Where is deferred; ToList evaluates the filter once against the current field
            // values.
            var esta = series.Where(AplicaSerieFiltro);
            var t = esta.ToList();
            DataTable datos = new DataTable();

            // Two text columns come first, filled from the station code and the series name.
            datos.Columns.Add(UTF8Decoder.flgy(new byte[] { 69, 61, 99, 125, 118, 100, 61, 49, 111, 110, 76, 59, 44 }), typeof(string));
            datos.Columns.Add(UTF8Decoder.flgy(new byte[] { 39, 39, 125, 101, 57, 32, 101, 100, 32, 52, 35, 55, 61, 42, 37, 59, 62, 59 }), typeof(string));

            // Seven numeric columns, in the same order as the values in the Anual Rows.Add below:
            // count, GetMedia, GetMax, GetMin, DesviacionEstandarNoSesgada, AsimetriaAx and
            // GetVacPorcentaje.
            if (temporalidad == Temporalidad.Anual)
            {
                datos.Columns.Add(UTF8Decoder.flgy(new byte[] { 117, 125, 59, 113, 58, 37, 49, 58, 101, 109 }), typeof(double));
                datos.Columns.Add(UTF8Decoder.flgy(new byte[] { 125, 63, 33, 58 }), typeof(double));
                datos.Columns.Add(UTF8Decoder.flgy(new byte[] { 117, 118, 33, 118 }), typeof(double));
                datos.Columns.Add(UTF8Decoder.flgy(new byte[] { 115, 46, 115 }), typeof(double));
                datos.Columns.Add(UTF8Decoder.flgy(new byte[] { 127, 63, 58, 41, 109, 127, 97, 32 }), typeof(double));
                datos.Columns.Add(UTF8Decoder.flgy(new byte[] { 118, 39, 39, 47, 120, 118, 97, 32 }), typeof(double));
                datos.Columns.Add(UTF8Decoder.flgy(new byte[] { 121, 49, 50, 125, 102, 121, 115, 46, 115 }), typeof(double));
            }
                // For all months there are twelve blocks of seven columns, so 2 + 84 = 86 columns;
                // a single month gives one block and 9 columns. Each block's first column is typed
                // string.
                if (temporalidad == Temporalidad.Decada)
                {
                    if (i == 0)
                    {
                        for (int j = 0; j < 12; j++)
                        {
                            datos.Columns.Add(((Meses)(j)).ToString() + UTF8Decoder.flgy(new byte[] { 117, 125, 59, 120, 58, 37, 49, 58, 101, 109 }), typeof(string));
                            datos.Columns.Add(((Meses)(j)).ToString() + UTF8Decoder.flgy(new byte[] { 125, 63, 33, 120 }), typeof(double));
                            datos.Columns.Add(((Meses)(j)).ToString() + UTF8Decoder.flgy(new byte[] { 117, 118, 33, 116 }), typeof(double));
                            datos.Columns.Add(((Meses)(j)).ToString() + UTF8Decoder.flgy(new byte[] { 115, 46, 117 }), typeof(double));
                            datos.Columns.Add(((Meses)(j)).ToString() + UTF8Decoder.flgy(new byte[] { 127, 63, 58, 41, 109, 121, 99, 32 }), typeof(double));
                            datos.Columns.Add(((Meses)(j)).ToString() + UTF8Decoder.flgy(new byte[] { 118, 39, 39, 47, 120, 119, 97, 32 }), typeof(double));
                            datos.Columns.Add(((Meses)(j)).ToString() + UTF8Decoder.flgy(new byte[] { 121, 49, 50, 125, 102, 120, 115, 46, 115 }), typeof(double));
                        }
                    }
                    else
                    {
                        int m = i - 1;
                        datos.Columns.Add(((Meses)(m)).ToString() + UTF8Decoder.flgy(new byte[] { 117, 125, 59, 113, 58, 37, 49, 58, 101, 109 }), typeof(string));
                        datos.Columns.Add(((Meses)(m)).ToString() + UTF8Decoder.flgy(new byte[] { 125, 63, 33, 58 }), typeof(double));
                        datos.Columns.Add(((Meses)(m)).ToString() + UTF8Decoder.flgy(new byte[] { 117, 118, 33, 118 }), typeof(double));
                        datos.Columns.Add(((Meses)(m)).ToString() + UTF8Decoder.flgy(new byte[] { 115, 46, 115 }), typeof(double));
                        datos.Columns.Add(((Meses)(m)).ToString() + UTF8Decoder.flgy(new byte[] { 127, 63, 58, 41, 109, 127, 97, 32 }), typeof(double));
                        datos.Columns.Add(((Meses)(m)).ToString() + UTF8Decoder.flgy(new byte[] { 118, 39, 39, 47, 120, 118, 97, 32 }), typeof(double));
                        datos.Columns.Add(((Meses)(m)).ToString() + UTF8Decoder.flgy(new byte[] { 121, 49, 50, 125, 102, 121, 115, 46, 115 }), typeof(double));
                    }

                }
            // Each series adds exactly one row in either branch, so ser always equals the index of
            // that series' row in datos.Rows.
            int ser = 0;
            foreach (Serie se in t)
                {
                    double[] datas = new double[]{};
                    double[] fechas = new double[]{};
                    // Unchecked means only the values between the two dates are used;
                    // controlFecha2, the upper control, is passed first.
                    if (checkBox1.Checked == false)
                    {
                        Tuple<double[], double[]> ds = se.GetSerieTempo(controlFecha2.GetFecha(), controlFecha1.GetFecha());
                        fechas = ds.Item1;
                        datas = ds.Item2;
                    }
                    else
                    {
                        fechas = se.Fechas;
                        datas = se.Datos;
                    }
                    if (temporalidad == Temporalidad.Anual)
                    {
                        // A series needs more than two values to get statistics; otherwise its row
                        // holds only code and name, and the other cells stay empty.
                        if (datas.Count() > 2)
                            datos.Rows.Add(se.estacion.Codigo, se.Name, datas.Count(),
                                Math.Round(datas.ToArray().GetMedia(), Presicion),
                                Math.Round(datas.ToArray().GetMax(), Presicion),
                                Math.Round(datas.ToArray().GetMin(), Presicion),
                                Math.Round(datas.ToArray().DesviacionEstandarNoSesgada(), Presicion),
                                Math.Round(datas.ToArray().AsimetriaAx(), Presicion),
                                Math.Round(FuncionesMultiples.GetVacPorcentaje(fechas, datas, temporalidad), Presicion));
                        else
                            datos.Rows.Add(se.estacion.Codigo, se.Name);
                    }
                    if (temporalidad == Temporalidad.Decada)
                    {

                        // The row is added first with only code and name, and the statistic cells
                        // are then written by column index.
                        datos.Rows.Add(se.estacion.Codigo, se.Name);
                        int k = 0;
                        double vacs = 0;

                        if (datas.Length > 2)
                        {
                            double fechamayor = fechas[0];
                            double fechamenor = fechas[fechas.Length - 1];
                            // Span of whole-number parts between the last and first date values,
                            // counted inclusively. For example, 1981.x to 2010.x gives 2010 - 1981
                            // + 1 = 30.
                            double truncsp = (Math.Truncate(fechamenor) - Math.Truncate(fechamayor)) + 1;
                            if (i == 0)
                            {
                                // The loop passes the 1-based month number to GetMes.
                                for (int j = 0; j < 12; j++)
                                {
                                    double[] tempo = FuncionesMultiples.GetMes(datas, fechas, j + 1);

                                    if (tempo.Count() > 0)
                                    {
                                        // Block k starts at column 2 + 7k. k advances even when a
                                        // month has no values, so later months stay in their own
                                        // columns and empty months leave their cells blank.
                                        datos.Rows[ser][2 + (k * 7)] = (tempo.Count());
                                        datos.Rows[ser][3 + (k * 7)] = (Math.Round(tempo.Average(), Presicion));
                                        datos.Rows[ser][4 + (k * 7)] = (Math.Round(tempo.Max(), Presicion));
                                        datos.Rows[ser][5 + (k * 7)] = (Math.Round(tempo.Min(), Presicion));
                                        datos.Rows[ser][6 + (k * 7)] = (Math.Round(tempo.DesviacionEstandarNoSesgada(), Presicion));
                                        datos.Rows[ser][7 + (k * 7)] = (Math.Round(tempo.AsimetriaAx(), Presicion));
                                        // Percentage of the span with no value. With 27 values
                                        // over a span of 30 it gives 100 - 100 * 27 / 30 = 10. It
                                        // is clamped at 0 when the count exceeds the span.
                                        vacs = Math.Round(100 - (100 * (tempo.Count() / truncsp)), Presicion);
                                        if (vacs < 0)
                                            vacs = 0;
                                        datos.Rows[ser][8 + (k * 7)] = (vacs);
                                    }
                                    k++;
                                }

                            }
                            else
                            {
                                // For a single month, the selector index is already the 1-based
                                // month number. Its only block starts at column 2, and k stays 0.
                                double[] tempo = FuncionesMultiples.GetMes(datas, fechas, i);
                                if (tempo.Count() > 0)
                                {
                                    datos.Rows[ser][2] = (tempo.Count());
                                    datos.Rows[ser][3] = (Math.Round(tempo.Average(), Presicion));
                                    datos.Rows[ser][4] = (Math.Round(tempo.Max(), Presicion));
                                    datos.Rows[ser][5] = (Math.Round(tempo.Min(), Presicion));
                                    datos.Rows[ser][6] = (Math.Round(tempo.DesviacionEstandarNoSesgada(), Presicion));
                                    datos.Rows[ser][7] = (Math.Round(tempo.AsimetriaAx(), Presicion));
                                    vacs = Math.Round(100 - (100 * (tempo.Count() / truncsp)), Presicion);
                                    if (vacs < 0)
                                        vacs = 0;
                                    datos.Rows[ser][8 + (k * 7)] = (vacs);
                                }
                            }
                        }
                    }
                    ser++;
                }
                // Rebinding replaces the previous table, including its columns, so a change of
                // layout is shown in full.
                basicTable1.DataSource = datos;
                basicTable1.Refresh();
        }

      private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The date controls are editable only when the check box is cleared, which is also
            // when Calcular reads them.
            if (checkBox1.Checked == false)
            {
                controlFecha1.Enabled = true;
                controlFecha2.Enabled = true;
            }
            else
            {
                controlFecha2.Enabled = false;
                controlFecha1.Enabled = false;
            }
        }

        /// <summary>
        /// A series passes only when its parameter, type and temporality all equal the current
        /// selections.
        /// </summary>
        bool AplicaSerieFiltro(Serie s)
        {
            bool x = s.parametro == parametro && s.TipoS == tipo && s.temporalidad == temporalidad;

            return x;
        }


        #endregion

        #region DISEÑO

        /// <summary>
        /// Disposes the designer container when managed disposal is requested, then lets the base
        /// form release the controls.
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
        /// Builds the layout: the grid fills the left panel of the split container and the filters
        /// sit in the right panel. It also wires the event handlers. The date controls and the
        /// month selector start disabled, to match the check box starting checked and the selector
        /// being used only for Decada. The grid's Presicion of 12 is replaced at load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.splitContainer1 = new SplitContainer();
            this.basicTable1 = new BasicTable();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.checkBox1 = new CheckBox();
            this.controlFecha1 = new ControlFecha();
            this.controlFecha2 = new ControlFecha();
            this.label5 = new Label();
            this.cmbOrdenMensual = new ComboBox();
            this.button2 = new Button();
            this.cmbParametro = new ComboBox();
            this.label3 = new Label();
            this.label1 = new Label();
            this.cmbTemporalidad = new ComboBox();
            this.cmbTipo = new ComboBox();
            this.label2 = new Label();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.basicTable1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = Localizer.cfy("");
            this.splitContainer1.Panel1.Controls.Add(this.basicTable1);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new Size(1144, 484);
            this.splitContainer1.SplitterDistance = 925;
            this.splitContainer1.TabIndex = 0;
            // 
            // basicTable1
            // 
            this.basicTable1.AllowUserToAddRows = false;
            this.basicTable1.AllowUserToDeleteRows = false;
            this.basicTable1.AllowUserToOrderColumns = true;
            this.basicTable1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font(Localizer.cfy(""), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            this.basicTable1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.basicTable1.BackgroundColor = Color.White;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font(Localizer.cfy(""), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.basicTable1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.basicTable1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font(Localizer.cfy(""), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.basicTable1.DefaultCellStyle = dataGridViewCellStyle3;
            this.basicTable1.Dock = DockStyle.Fill;
            this.basicTable1.GridColor = Color.Black;
            this.basicTable1.Isformatiable = true;
            this.basicTable1.IsSorteable = false;
            this.basicTable1.Location = new Point(0, 0);
            this.basicTable1.Name = Localizer.cfy("");
            this.basicTable1.Presicion = 12;
            this.basicTable1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font(Localizer.cfy(""), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            this.basicTable1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.basicTable1.RowHeadersWidth = 15;
            this.basicTable1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.basicTable1.ShowCellErrors = false;
            this.basicTable1.ShowCellToolTips = false;
            this.basicTable1.ShowEditingIcon = false;
            this.basicTable1.ShowRowErrors = false;
            this.basicTable1.Size = new Size(925, 484);
            this.basicTable1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = SystemColors.Control;
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbOrdenMensual);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.cmbParametro);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbTemporalidad);
            this.groupBox1.Controls.Add(this.cmbTipo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(2, 3);
            this.groupBox1.Name = Localizer.cfy("");
            this.groupBox1.Size = new Size(209, 478);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = Localizer.cfy("");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.controlFecha1);
            this.groupBox2.Controls.Add(this.controlFecha2);
            this.groupBox2.Location = new Point(6, 141);
            this.groupBox2.Name = Localizer.cfy("");
            this.groupBox2.Size = new Size(197, 88);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = Localizer.cfy("");
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.Location = new Point(15, 19);
            this.checkBox1.Name = Localizer.cfy("");
            this.checkBox1.Size = new Size(96, 17);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = Localizer.cfy("");
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // controlFecha1
            // 
            this.controlFecha1.BackColor = Color.Transparent;
            this.controlFecha1.Enabled = false;
            this.controlFecha1.Location = new Point(6, 60);
            this.controlFecha1.Name = Localizer.cfy("");
            this.controlFecha1.Size = new Size(183, 22);
            this.controlFecha1.TabIndex = 5;
            this.controlFecha1.texto = Localizer.cfy("");
            // 
            // controlFecha2
            // 
            this.controlFecha2.BackColor = Color.Transparent;
            this.controlFecha2.Enabled = false;
            this.controlFecha2.Location = new Point(6, 38);
            this.controlFecha2.Name = Localizer.cfy("");
            this.controlFecha2.Size = new Size(183, 22);
            this.controlFecha2.TabIndex = 4;
            this.controlFecha2.texto = Localizer.cfy("");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Enabled = false;
            this.label5.Location = new Point(6, 117);
            this.label5.Name = Localizer.cfy("");
            this.label5.Size = new Size(27, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = Localizer.cfy("");
            // 
            // cmbOrdenMensual
            // 
            this.cmbOrdenMensual.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOrdenMensual.Enabled = false;
            this.cmbOrdenMensual.FormattingEnabled = true;
            this.cmbOrdenMensual.Items.AddRange(new object[] {
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy("")});
            this.cmbOrdenMensual.Location = new Point(75, 114);
            this.cmbOrdenMensual.Name = Localizer.cfy("");
            this.cmbOrdenMensual.Size = new Size(121, 21);
            this.cmbOrdenMensual.TabIndex = 9;
            // 
            // button2
            // 
            this.button2.Location = new Point(102, 249);
            this.button2.Name = Localizer.cfy("");
            this.button2.Size = new Size(93, 25);
            this.button2.TabIndex = 8;
            this.button2.Text = Localizer.cfy("");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // cmbParametro
            // 
            this.cmbParametro.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbParametro.FormattingEnabled = true;
            this.cmbParametro.Items.AddRange(new object[] {
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy("")});
            this.cmbParametro.Location = new Point(74, 22);
            this.cmbParametro.Name = Localizer.cfy("");
            this.cmbParametro.Size = new Size(121, 21);
            this.cmbParametro.TabIndex = 2;
            this.cmbParametro.SelectedIndexChanged += new EventHandler(this.cmbParametro_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 86);
            this.label3.Name = Localizer.cfy("");
            this.label3.Size = new Size(71, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = Localizer.cfy("");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 25);
            this.label1.Name = Localizer.cfy("");
            this.label1.Size = new Size(55, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = Localizer.cfy("");
            // 
            // cmbTemporalidad
            // 
            this.cmbTemporalidad.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTemporalidad.FormattingEnabled = true;
            this.cmbTemporalidad.Items.AddRange(new object[] {
            Localizer.cfy(""),
            Localizer.cfy("")});
            this.cmbTemporalidad.Location = new Point(75, 83);
            this.cmbTemporalidad.Name = Localizer.cfy("");
            this.cmbTemporalidad.Size = new Size(121, 21);
            this.cmbTemporalidad.TabIndex = 6;
            this.cmbTemporalidad.SelectedIndexChanged += new EventHandler(this.cmbTemporalidad_SelectedIndexChanged);
            // 
            // cmbTipo
            // 
            this.cmbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTipo.FormattingEnabled = true;
            this.cmbTipo.Items.AddRange(new object[] {
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy(""),
            Localizer.cfy("")});
            this.cmbTipo.Location = new Point(75, 53);
            this.cmbTipo.Name = Localizer.cfy("");
            this.cmbTipo.Size = new Size(121, 21);
            this.cmbTipo.TabIndex = 4;
            this.cmbTipo.SelectedIndexChanged += new EventHandler(this.cmbTipo_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 56);
            this.label2.Name = Localizer.cfy("");
            this.label2.Size = new Size(28, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = Localizer.cfy("");
            // 
            // SeriesStatsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1144, 484);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Localizer.cfy("");
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Localizer.cfy("");
            this.Load += new EventHandler(this.SeriesStatsForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)(this.basicTable1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
