/*
 * Shows a dialog that runs consistency tests on station data series and lets the user browse and
 * export the results. Load checks that the current Startup record has stations in EstacionesT and
 * takes the display precision from that record. The analyze button then starts two threads: one
 * animates the progress bar through ProgressWorker, and the other builds a ConsistenciaSeries from
 * the selected parameter, series type and temporality and binds its Resumen table to ResultTable.
 * Each test menu item shows, for the selected summary row, that test's detail table and its result
 * text. Saving writes every result to an HTML file on a background thread, and the shared IsBusy
 * flag stops the progress animation.
 */
namespace MapEditor
{
    using Brisato;
    using exartimata;
    using MathLib;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class ConsistencyForm : Form
    {
        /// <summary>
        /// Number of decimals used when rounding test statistics and building detail tables. It
        /// starts at 1 and Load replaces it with the Option of the current Startup record.
        /// </summary>
        private int precision = 1;
        /// <summary>
        /// The three selections below are cast straight from combo box indexes, so the order of
        /// each combo box's items must match the order of the enum values.
        /// </summary>
        private Parametro parameter;
        private Temporalidad temporality;
        private Tipo seriesType;
        private List<Serie> series;
        /// <summary>
        /// Set by LoadConsistency on the analysis thread. It stays null until an analysis has run,
        /// so the test handlers and SaveHtml depend on that having happened first.
        /// </summary>
        public ConsistenciaSeries Consistency;
        /// <summary>
        /// A new instance is created for each analysis. SaveHtmlMenuItem_Click reuses it, which
        /// works because the save item is only enabled after an analysis has created it.
        /// </summary>
        public ConsistencyForm.ProgressWorker Worker;
        private IContainer components = null;
        private SplitContainer mainSplit;
        private SplitContainer tablesSplit;
        private StatusStrip toolStatusStrip;
        private ToolStripDropDownButton testsDropDown;
        private ToolStripMenuItem helmartMenuItem;
        private ToolStripMenuItem sequencesMenuItem;
        private ToolStripMenuItem kendallMenuItem;
        private ToolStripMenuItem studentMenuItem;
        private ToolStripMenuItem cramerMenuItem;
        private ToolStripMenuItem andersonMenuItem;
        private ToolStripComboBox parameterComboBox;
        private ToolStripComboBox periodComboBox;
        private ToolStripComboBox seriesTypeComboBox;
        private ToolStripMenuItem analyzeMenuItem;
        private StatusStrip resultStatusStrip;
        private ToolStripStatusLabel progressLabel;
        private ToolStripProgressBar progressBar;
        private ToolStripStatusLabel resultCaptionLabel;
        private ToolStripStatusLabel resultLabel;
        public BasicTable ResultTable;
        public BasicTable DetailTable;
        private ToolStripMenuItem saveHtmlMenuItem;

        public ConsistencyForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The record used throughout the form is Startup.Records indexed by Startup.RetryCount.
        /// </summary>
        private void ConsistencyForm_Load(object c, EventArgs s)
        {
            try
            {
                AnalysisSettings settings1 = Startup.Records[Startup.RetryCount];
                int num1 = settings1.Stations.EstacionesT.Count;
                if (num1 == 0)
                {
                    MessageBox.Show(@"No existen estaciones tratadas.");
                    // Setting DialogResult on a form shown modally closes it once this handler
                    // returns. The remaining setup below still runs before that happens.
                    this.DialogResult = DialogResult.Cancel;
                }
                this.parameterComboBox.SelectedIndex = 0;
                this.periodComboBox.SelectedIndex = 1;
                this.seriesTypeComboBox.SelectedIndex = 0;
                this.parameter = (Parametro)this.parameterComboBox.SelectedIndex;
                // The period enum is offset by one from the combo index. For example, index 1
                // ("Anuales") becomes Temporalidad value 2.
                this.temporality = (Temporalidad)(this.periodComboBox.SelectedIndex + 1);
                this.seriesType = (Tipo)this.seriesTypeComboBox.SelectedIndex;
                this.precision = Startup.Records[Startup.RetryCount].Option;
                // Both grids get the same decimal count as the form's precision field, so grid
                // values and status-strip numbers round alike.
                this.ResultTable.Presicion = Startup.Records[Startup.RetryCount].Option;
                this.DetailTable.Presicion = Startup.Records[Startup.RetryCount].Option;
            }
            catch
            {
                MessageBox.Show(@"Erro al Iniciar los parámetros.");
                // On any failure during setup, the form reports it and closes with OK rather than
                // Cancel.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// The six test handlers share one pattern: the current row of ResultTable is used directly
        /// as an index into Consistency.consistencias, so summary rows must stay in the same order
        /// as that list. Any exception inside, for example from a null CurrentRow or a null
        /// Consistency, is caught and shown as a generic error.
        /// </summary>
        private void HelmartMenuItem_Click(object c, EventArgs s)
        {
            try
            {
                int num1 = this.ResultTable.Rows.Count;
                if (num1 >= 0)
                {
                    int num2 = this.ResultTable.CurrentRow.Index;
                    if (num2 >= 0)
                    {
                        // An empty resultado means the test produced no result for this station.
                        // In that case only the label is cleared and DetailTable keeps whatever it
                        // showed before.
                        if (this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].HelmartAn.resultado != "")
                        {
                            this.DetailTable.DataSource = this.Consistency.GetTableTest(this.ResultTable.CurrentRow.Index, Consistencia.Test.Helmart, this.precision);
                            // The label reads as the result followed by the run length and
                            // positive count. For example, with result R, RunLength 5 and
                            // PositiveCount 3, it shows "R   s=5 c=3".
                            string text1 = string.Concat(new object[] { this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].HelmartAn.resultado, "   s=", this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].HelmartAn.RunLength, " c=", this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].HelmartAn.PositiveCount });
                            this.resultLabel.Text = text1;
                        }
                        else
                        {
                            this.resultLabel.Text = this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].HelmartAn.resultado;
                        }
                        return;
                    }
                    MessageBox.Show(@"Seleccione una fila de la primera tabla.");
                    return;
                }
                MessageBox.Show(@"Seleccione Consistencia.");
            }
            catch
            {
                MessageBox.Show(@"Error.");
            }
        }

        private void SequencesMenuItem_Click(object c, EventArgs s)
        {
            try
            {
                int num1 = this.ResultTable.Rows.Count;
                if (num1 >= 0)
                {
                    int num2 = this.ResultTable.CurrentRow.Index;
                    if (num2 >= 0)
                    {
                        if (this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].SecuenciasA.resultado != "")
                        {
                            this.DetailTable.DataSource = this.Consistency.GetTableTest(this.ResultTable.CurrentRow.Index, Consistencia.Test.Secuencias, this.precision);
                            // The label shows the run count and the min and max values as they are
                            // stored, without rounding.
                            string text1 = this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].SecuenciasA.resultado + "   u=" + this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].SecuenciasA.RunCount + "  min=" + this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].SecuenciasA.min + "  max=" + this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].SecuenciasA.max;
                            this.resultLabel.Text = text1;
                            return;
                        }
                        this.resultLabel.Text = this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].SecuenciasA.resultado;
                        return;
                    }
                    MessageBox.Show(@"Seleccione una fila de la primera tabla.");
                    return;
                }
                MessageBox.Show(@"Seleccione Consistencia.");
            }
            catch
            {
                MessageBox.Show(@"Error.");
            }
        }

        private void KendallMenuItem_Click(object c, EventArgs s)
        {
            try
            {
                int num1 = this.ResultTable.Rows.Count;
                if (num1 >= 0)
                {
                    int num2 = this.ResultTable.CurrentRow.Index;
                    if (num2 >= 0)
                    {
                        if (this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].TKendall.resultado != "")
                        {
                            this.DetailTable.DataSource = this.Consistency.GetTableTest(this.ResultTable.CurrentRow.Index, Consistencia.Test.Kendall, this.precision);
                            // All four Kendall figures are rounded to the form's precision. For
                            // example, with precision 2, a ZScore of 1.23456 shows as 1.23.
                            string text1 = this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].TKendall.resultado + "   S=" + Math.Round(this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].TKendall.SignSum, this.precision) + "  VarS=" + Math.Round(this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].TKendall.VarS, this.precision) + "  Zs=" + Math.Round(this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].TKendall.ZScore, this.precision) + "  Zc=" + Math.Round(this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].TKendall.CriticalZ, this.precision);
                            this.resultLabel.Text = text1;
                            return;
                        }
                        this.resultLabel.Text = this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].TKendall.resultado;
                        return;
                    }
                    MessageBox.Show(@"Seleccione una fila de la primera tabla.");
                    return;
                }
                MessageBox.Show(@"Seleccione Consistencia.");
            }
            catch
            {
                MessageBox.Show(@"Error.");
            }
        }

        private void AndersonMenuItem_Click(object c, EventArgs s)
        {
            try
            {
                int num1 = this.ResultTable.Rows.Count;
                if (num1 >= 0)
                {
                    int num2 = this.ResultTable.CurrentRow.Index;
                    if (num2 >= 0)
                    {
                        if (this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].TAnderson.resultado != "")
                        {
                            this.DetailTable.DataSource = this.Consistency.GetTableTest(this.ResultTable.CurrentRow.Index, Consistencia.Test.Anderson, this.precision);
                            // Appends the errores value as stored, with no rounding.
                            string text1 = this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].TAnderson.resultado + "   errores[ptx]=" + this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].TAnderson.errores;
                            this.resultLabel.Text = text1;
                            return;
                        }
                        this.resultLabel.Text = this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].TAnderson.resultado;
                        return;
                    }
                    MessageBox.Show(@"Seleccione una fila de la primera tabla.");
                    return;
                }
                MessageBox.Show(@"Seleccione Consistencia.");
            }
            catch
            {
                MessageBox.Show(@"Error.");
            }
        }

        private void StudentMenuItem_Click(object c, EventArgs s)
        {
            try
            {
                int num1 = this.ResultTable.Rows.Count;
                if (num1 >= 0)
                {
                    int num2 = this.ResultTable.CurrentRow.Index;
                    if (num2 >= 0)
                    {
                        if (this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].Tstudent.resultado != "")
                        {
                            this.DetailTable.DataSource = this.Consistency.GetTableTest(this.ResultTable.CurrentRow.Index, Consistencia.Test.Student, this.precision);
                            // Shows the t statistic and the two-tailed Student limit, both rounded
                            // to the form's precision.
                            string text1 = this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].Tstudent.resultado + "   Td=" + Math.Round(this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].Tstudent.TStatistic, this.precision) + "   tL'_(n-1)=" + Math.Round(this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].Tstudent.LimStudentDobleCola, this.precision);
                            this.resultLabel.Text = text1;
                            return;
                        }
                        this.resultLabel.Text = this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].Tstudent.resultado;
                        return;
                    }
                    MessageBox.Show(@"Seleccione una fila de la primera tabla.");
                    return;
                }
                MessageBox.Show(@"Seleccione Consistencia.");
            }
            catch
            {
                MessageBox.Show(@"Error.");
            }
        }

        private void CramerMenuItem_Click(object c, EventArgs s)
        {
            try
            {
                int num1 = this.ResultTable.Rows.Count;
                if (num1 >= 0)
                {
                    int num2 = this.ResultTable.CurrentRow.Index;
                    if (num2 >= 0)
                    {
                        if (this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].TCramer.resultado != "")
                        {
                            this.DetailTable.DataSource = this.Consistency.GetTableTest(this.ResultTable.CurrentRow.Index, Consistencia.Test.Cramer, this.precision);
                            // Cramer adds nothing beyond resultado, so both branches put the same
                            // text in the label. The only difference is whether DetailTable is
                            // refreshed.
                            string text1 = this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].TCramer.resultado;
                            this.resultLabel.Text = text1;
                            return;
                        }
                        this.resultLabel.Text = this.Consistency.consistencias[this.ResultTable.CurrentRow.Index].TCramer.resultado;
                        return;
                    }
                    MessageBox.Show(@"Seleccione una fila de la primera tabla.");
                    return;
                }
                MessageBox.Show(@"Seleccione Consistencia.");
            }
            catch
            {
                MessageBox.Show(@"Error.");
            }
        }

        private void ParameterComboBox_SelectedIndexChanged(object c, EventArgs s)
        {
            this.parameter = (Parametro)this.parameterComboBox.SelectedIndex;
        }

        /// <summary>
        /// Wired to Click rather than SelectedIndexChanged, so temporality is read from whatever
        /// index is selected at the moment of the click, using the same +1 offset as Load.
        /// </summary>
        private void PeriodComboBox_Click(object c, EventArgs s)
        {
            this.temporality = (Temporalidad)(this.periodComboBox.SelectedIndex + 1);
        }

        private void SeriesTypeComboBox_SelectedIndexChanged(object c, EventArgs s)
        {
            this.seriesType = (Tipo)this.seriesTypeComboBox.SelectedIndex;
        }

        /// <summary>
        /// Starts the progress thread before the analysis thread. The analysis thread clears IsBusy
        /// when it finishes, and that ends the progress loop.
        /// </summary>
        private void AnalyzeMenuItem_Click(object c, EventArgs s)
        {
            try
            {
                this.Worker = new ConsistencyForm.ProgressWorker(this);
                Thread thread1 = new Thread(this.Worker.Run);
                // Highest priority helps the animation thread keep running while the analysis
                // thread does its work.
                thread1.Priority = ThreadPriority.Highest;
                thread1.Start();
                this.Worker.IsBusy = true;
                Thread thread2 = new Thread(this.RunAnalysis);
                thread2.Start();
            }
            catch
            {
                MessageBox.Show(@"Error al cargar el análisis.");
            }
        }

        /// <summary>
        /// Runs on the analysis thread. The series lookup and ConsistenciaSeries construction
        /// happen off the UI thread. Only the grid binding is marshalled with Invoke, because
        /// controls may only be touched on the thread that created them.
        /// </summary>
        private void LoadConsistency()
        {
            try
            {
                // The series are chosen from the form's current parameter, series type and
                // temporality. Those values come from Load and the combo box handlers, so they
                // must be set before Analyze is clicked.
                this.series = Startup.Records[Startup.RetryCount].Stations.GetSeries(this.parameter, this.seriesType, this.temporality);
                this.Consistency = new ConsistenciaSeries(this.series);
                base.Invoke(new MethodInvoker(delegate { this.ResultTable.DataSource = this.Consistency.Resumen; }));
            }
            catch
            {
                MessageBox.Show(@"Error al inicializar el análisis de consistencia.");
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// The file dialog runs on the UI thread. After OK, progress animation and report writing
        /// each get a new thread, and SaveExporter.WriteReport clears IsBusy once SaveHtml returns.
        /// </summary>
        private void SaveHtmlMenuItem_Click(object c, EventArgs s)
        {
            ConsistencyForm.SaveExporter exporter1 = new ConsistencyForm.SaveExporter();
            exporter1.Owner = this;
            exporter1.SaveDialog = new SaveFileDialog();
            exporter1.SaveDialog.Filter = @"HTML files (*.html)|*.html";
            exporter1.SaveDialog.Title = "Guardar Resumen en html";
            if (exporter1.SaveDialog.ShowDialog() == DialogResult.OK)
            {
                Thread thread0 = new Thread(this.Worker.Run);
                thread0.Priority = ThreadPriority.Highest;
                thread0.Start();
                this.Worker.IsBusy = true;
                Thread thread1 = new Thread(exporter1.WriteReport);
                thread1.Start();
            }
        }

        /// <summary>
        /// Produces plain text lines, not an HTML table. Header names are followed by 25 spaces
        /// each, then &lt;br&gt;. Each row joins its values with 25 spaces and ends with
        /// &lt;br&gt;. For example, columns A,B and one row 1,2 give "A" + 25 spaces + "B" + 25
        /// spaces + "&lt;br&gt;1" + 25 spaces + "2&lt;br&gt;". A browser collapses each run of
        /// spaces into one space. A table with no rows yields only the header line.
        /// </summary>
        private string TableToHtml(DataTable c)
        {
            StringBuilder builder1 = new StringBuilder();
            for (int num1 = 0; num1 < c.Columns.Count; ++num1)
            {
                builder1.Append(c.Columns[num1].ColumnName + "                         ");
            }
            builder1.Append("<br>");
            foreach (DataRow row1 in c.Rows)
            {
                for (int num2 = 0; num2 < row1.ItemArray.Length; ++num2)
                {
                    if (num2 == (row1.ItemArray.Length - 1))
                    {
                        // Only the last value of a row gets <br> instead of the spacer. Header
                        // lines keep a trailing spacer after their last column; row lines do not.
                        builder1.Append(row1.ItemArray[num2] + "<br>");
                    }
                    else
                    {
                        builder1.Append(row1.ItemArray[num2] + "                         ");
                    }
                }
            }
            string text1 = builder1.ToString();
            return text1;
        }

        /// <summary>
        /// Runs on the report thread through SaveExporter.WriteReport. The page starts with the
        /// summary table, then has one section per entry in consistencias. Each section covers
        /// Helmart, sequences, Kendall, Student, Cramer and Anderson in that order. A test with a
        /// non-empty resultado contributes its detail table; otherwise a heading says it was not
        /// configured.
        /// </summary>
        private void SaveHtml(string c)
        {
            try
            {
                StringBuilder builder1 = new StringBuilder();
                builder1.Append("<html>");
                builder1.Append("<body>");
                builder1.Append("<h1>Consistencia Helmart, Kendall, Cramer, Student</h1>");
                DataTable table1 = this.Consistency.Resumen;
                string text1 = this.TableToHtml(table1);
                builder1.Append(text1);
                builder1.Append("<br>");
                builder1.Append("<br>");
                int num1 = 0;
                while (num1 < this.Consistency.consistencias.Count)
                {
                    builder1.Append("<h1>Análisis de la Estación " + this.Consistency.consistencias[num1].CodEstación + "</h1>");
                    builder1.Append("<br>");
                    builder1.Append("<br>");
                    string text2;
                    if (this.Consistency.consistencias[num1].HelmartAn.resultado != "")
                    {
                        table1 = this.Consistency.GetTableTest(num1, Consistencia.Test.Helmart, this.precision);
                        text1 = this.TableToHtml(table1);
                        builder1.Append(text1 + "<br>");
                    }
                    else
                    {
                        builder1.Append("<h2>Helmart no ha sido configurado para realizarse </h2>");
                        builder1.Append("<br>");
                        builder1.Append("<br>");
                    }
                    builder1.Append("<br>");
                    if (this.Consistency.consistencias[num1].SecuenciasA.resultado != "")
                    {
                        table1 = this.Consistency.GetTableTest(num1, Consistencia.Test.Secuencias, this.precision);
                        text1 = this.TableToHtml(table1);
                        builder1.Append(text1 + "<br>");
                    }
                    else
                    {
                        builder1.Append("<h2>Prueba de secuenciales no ha sido configurado para realizarse </h2>");
                        builder1.Append("<br>");
                        builder1.Append("<br>");
                    }
                    builder1.Append("<br>");
                    if (this.Consistency.consistencias[num1].TKendall.resultado != "")
                    {
                        table1 = this.Consistency.GetTableTest(num1, Consistencia.Test.Kendall, this.precision);
                        // Unlike the label in KendallMenuItem_Click, this line also includes
                        // SampleCount. It rounds to the Option of Startup.Records[0], not to the
                        // form's precision field.
                        text2 = this.Consistency.consistencias[num1].TKendall.resultado + "   N=" + this.Consistency.consistencias[num1].TKendall.SampleCount + "   S=" + Math.Round(this.Consistency.consistencias[num1].TKendall.SignSum, Startup.Records[0].Option) + "   VarS=" + Math.Round(this.Consistency.consistencias[num1].TKendall.VarS, Startup.Records[0].Option) + "   Zs=" + Math.Round(this.Consistency.consistencias[num1].TKendall.ZScore, Startup.Records[0].Option) + "   Zc=" + Math.Round(this.Consistency.consistencias[num1].TKendall.CriticalZ, Startup.Records[0].Option);
                        text1 = this.TableToHtml(table1);
                        builder1.Append(text1);
                        builder1.Append(text2 + "<br>");
                    }
                    else
                    {
                        builder1.Append("<h2>Prueba con Tau de Kendall no ha sido configurado para realizarse </h2>");
                        builder1.Append("<br>");
                        builder1.Append("<br>");
                    }
                    builder1.Append("<br>");
                    if (this.Consistency.consistencias[num1].Tstudent.resultado != "")
                    {
                        table1 = this.Consistency.GetTableTest(num1, Consistencia.Test.Student, this.precision);
                        text2 = this.Consistency.consistencias[num1].Tstudent.resultado;
                        text1 = this.TableToHtml(table1);
                        builder1.Append(text1 + "<br>");
                    }
                    else
                    {
                        builder1.Append("<h2>Prueba con T-Student no ha sido configurado para realizarse </h2>");
                        builder1.Append("<br>");
                        builder1.Append("<br>");
                    }
                    builder1.Append("<br>");
                    if (this.Consistency.consistencias[num1].TCramer.resultado != "")
                    {
                        table1 = this.Consistency.GetTableTest(num1, Consistencia.Test.Cramer, this.precision);
                        text2 = this.Consistency.consistencias[num1].TCramer.resultado;
                        text1 = this.TableToHtml(table1);
                        builder1.Append(text1 + "<br>");
                    }
                    else
                    {
                        builder1.Append("<h2>Prueba con T-Cramer no ha sido configurado para realizarse </h2>");
                        builder1.Append("<br>");
                        builder1.Append("<br>");
                    }
                    builder1.Append("<br>");
                    if (this.Consistency.consistencias[num1].TAnderson.resultado != "")
                    {
                        table1 = this.Consistency.GetTableTest(num1, Consistencia.Test.Anderson, this.precision);
                        // Anderson is the only test besides Kendall whose summary line is written
                        // after its table.
                        text2 = this.Consistency.consistencias[num1].TAnderson.resultado + "   errores[ptx]=" + this.Consistency.consistencias[num1].TAnderson.errores;
                        text1 = this.TableToHtml(table1);
                        builder1.Append(text1 + "<br>");
                        builder1.Append(text2 + "<br>");
                    }
                    else
                    {
                        builder1.Append("<h2>Prueba con T-Anderson no ha sido configurado para realizarse </h2>");
                        builder1.Append("<br>");
                        builder1.Append("<br>");
                    }
                    builder1.Append("<br>");
                    builder1.Append("<br>");
                    builder1.Append("<br>");
                    num1++;
                }
                string text3 = builder1.ToString();
                // Overwrites any existing file at the chosen path, encoding the text as UTF-8.
                File.WriteAllText(c, text3, Encoding.UTF8);
                ProcessStartInfo info1 = new ProcessStartInfo();
                info1.FileName = c;
                Process process1 = new Process();
                process1.StartInfo = info1;
                // Starts a process whose FileName is the saved document path, so the report is
                // opened right after it is written.
                process1.Start();
                MessageBox.Show("Se guardo exitosamente el archivo en: " + c);
            }
            catch
            {
                MessageBox.Show(@"No se puede guardar el resumen en html.");
            }
        }

        /// <summary>
        /// Standard designer disposal: the components container is only disposed on explicit
        /// disposal. The base class is called in both cases.
        /// </summary>
        protected override void Dispose(bool c)
        {
            if (c)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(c);
        }

        /// <summary>
        /// Designer layout. ResultTable and its tool strip sit in the top pane of tablesSplit, and
        /// DetailTable and the result strip in the bottom pane. The tests drop-down, the save item
        /// and all three combo boxes start disabled. RunAnalysis enables the tests drop-down and
        /// the save item after an analysis.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager1 = new ComponentResourceManager(typeof(ConsistencyForm));
            DataGridViewCellStyle style1 = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            DataGridViewCellStyle style7 = new DataGridViewCellStyle();
            DataGridViewCellStyle style8 = new DataGridViewCellStyle();
            this.mainSplit = new SplitContainer();
            this.tablesSplit = new SplitContainer();
            this.toolStatusStrip = new StatusStrip();
            this.testsDropDown = new ToolStripDropDownButton();
            this.helmartMenuItem = new ToolStripMenuItem();
            this.sequencesMenuItem = new ToolStripMenuItem();
            this.kendallMenuItem = new ToolStripMenuItem();
            this.studentMenuItem = new ToolStripMenuItem();
            this.cramerMenuItem = new ToolStripMenuItem();
            this.andersonMenuItem = new ToolStripMenuItem();
            this.parameterComboBox = new ToolStripComboBox();
            this.periodComboBox = new ToolStripComboBox();
            this.seriesTypeComboBox = new ToolStripComboBox();
            this.analyzeMenuItem = new ToolStripMenuItem();
            this.saveHtmlMenuItem = new ToolStripMenuItem();
            this.resultStatusStrip = new StatusStrip();
            this.progressLabel = new ToolStripStatusLabel();
            this.progressBar = new ToolStripProgressBar();
            this.resultCaptionLabel = new ToolStripStatusLabel();
            this.resultLabel = new ToolStripStatusLabel();
            this.ResultTable = new BasicTable();
            this.DetailTable = new BasicTable();
            ((ISupportInitialize)this.mainSplit).BeginInit();
            this.mainSplit.Panel1.SuspendLayout();
            this.mainSplit.SuspendLayout();
            ((ISupportInitialize)this.tablesSplit).BeginInit();
            this.tablesSplit.Panel1.SuspendLayout();
            this.tablesSplit.Panel2.SuspendLayout();
            this.tablesSplit.SuspendLayout();
            this.toolStatusStrip.SuspendLayout();
            this.resultStatusStrip.SuspendLayout();
            ((ISupportInitialize)this.ResultTable).BeginInit();
            ((ISupportInitialize)this.DetailTable).BeginInit();
            base.SuspendLayout();
            this.mainSplit.Dock = DockStyle.Fill;
            this.mainSplit.Location = new Point(0, 0);
            this.mainSplit.Name = "oc";
            this.mainSplit.Panel1.Controls.Add(this.tablesSplit);
            this.mainSplit.Panel2Collapsed = true;
            this.mainSplit.Size = new Size(0x418, 0x256);
            this.mainSplit.SplitterDistance = 0x339;
            this.mainSplit.TabIndex = 0;
            this.tablesSplit.Dock = DockStyle.Fill;
            this.tablesSplit.Location = new Point(0, 0);
            this.tablesSplit.Name = "od";
            this.tablesSplit.Orientation = Orientation.Horizontal;
            this.tablesSplit.Panel1.Controls.Add(this.ResultTable);
            this.tablesSplit.Panel1.Controls.Add(this.toolStatusStrip);
            this.tablesSplit.Panel2.Controls.Add(this.DetailTable);
            this.tablesSplit.Panel2.Controls.Add(this.resultStatusStrip);
            this.tablesSplit.Size = new Size(0x418, 0x256);
            this.tablesSplit.SplitterDistance = 0x10d;
            this.tablesSplit.TabIndex = 1;
            this.toolStatusStrip.BackColor = SystemColors.Control;
            this.toolStatusStrip.Items.AddRange(new ToolStripItem[] { this.testsDropDown, this.parameterComboBox, this.periodComboBox, this.seriesTypeComboBox, this.analyzeMenuItem, this.saveHtmlMenuItem });
            this.toolStatusStrip.Location = new Point(0, 0xf6);
            this.toolStatusStrip.Name = "oe";
            this.toolStatusStrip.Size = new Size(0x418, 0x17);
            this.toolStatusStrip.SizingGrip = false;
            this.toolStatusStrip.TabIndex = 0;
            this.toolStatusStrip.Text = "statusStrips3";
            this.testsDropDown.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.testsDropDown.DropDownItems.AddRange(new ToolStripItem[] { this.helmartMenuItem, this.sequencesMenuItem, this.kendallMenuItem, this.studentMenuItem, this.cramerMenuItem, this.andersonMenuItem });
            this.testsDropDown.Enabled = false;
            this.testsDropDown.Image = (Image)manager1.GetObject("toolStripDropDownButton1.Image");
            this.testsDropDown.ImageTransparentColor = Color.Magenta;
            this.testsDropDown.Name = "toolStripDropDownButton1";
            this.testsDropDown.Size = new Size(0x3e, 0x15);
            this.testsDropDown.Text = "Consistencia";
            this.helmartMenuItem.Name = "helmartToolStripMenuItem";
            this.helmartMenuItem.Size = new Size(180, 0x16);
            this.helmartMenuItem.Text = "Helmart";
            this.helmartMenuItem.Click += new EventHandler(this.HelmartMenuItem_Click);
            this.sequencesMenuItem.Name = "secuenciales";
            this.sequencesMenuItem.Size = new Size(180, 0x16);
            this.sequencesMenuItem.Text = "Secuenciales";
            this.sequencesMenuItem.Click += new EventHandler(this.SequencesMenuItem_Click);
            this.kendallMenuItem.Name = "kendall";
            this.kendallMenuItem.Size = new Size(180, 0x16);
            this.kendallMenuItem.Text = "Kendall";
            this.kendallMenuItem.Click += new EventHandler(this.KendallMenuItem_Click);
            this.studentMenuItem.Name = "student";
            this.studentMenuItem.Size = new Size(180, 0x16);
            this.studentMenuItem.Text = "Student";
            this.studentMenuItem.Click += new EventHandler(this.StudentMenuItem_Click);
            this.cramerMenuItem.Name = "cramer";
            this.cramerMenuItem.Size = new Size(180, 0x16);
            this.cramerMenuItem.Text = "Cramer";
            this.cramerMenuItem.Click += new EventHandler(this.CramerMenuItem_Click);
            this.andersonMenuItem.Name = "anderson";
            this.andersonMenuItem.Size = new Size(180, 0x16);
            this.andersonMenuItem.Text = "Anderson";
            this.andersonMenuItem.Click += new EventHandler(this.AndersonMenuItem_Click);
            this.parameterComboBox.AutoSize = false;
            this.parameterComboBox.DropDownHeight = 90;
            this.parameterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.parameterComboBox.DropDownWidth = 100;
            this.parameterComboBox.Enabled = false;
            this.parameterComboBox.FlatStyle = FlatStyle.Standard;
            this.parameterComboBox.IntegralHeight = false;
            this.parameterComboBox.Items.AddRange(new object[] { "PrecipitaciónMensual", "PrecipitaciónMaxAnual", "TempMediaMensual", "TempMinimasMensual", "TempMaximasMensual", "TempMediaAnual", "PresionMediaMensual", "EvaporaciónMensual", "EvapoTransMensual" });
            this.parameterComboBox.Name = "toolStripComboBoxParams";
            this.parameterComboBox.Size = new Size(120, 0x17);
            this.parameterComboBox.SelectedIndexChanged += new EventHandler(this.ParameterComboBox_SelectedIndexChanged);
            this.periodComboBox.AutoSize = false;
            this.periodComboBox.DropDownHeight = 90;
            this.periodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.periodComboBox.DropDownWidth = 100;
            this.periodComboBox.Enabled = false;
            this.periodComboBox.FlatStyle = FlatStyle.Standard;
            this.periodComboBox.IntegralHeight = false;
            this.periodComboBox.Items.AddRange(new object[] { "Mensuales", "Anuales" });
            this.periodComboBox.Name = "toolStripComboBoxParams2";
            this.periodComboBox.Size = new Size(120, 0x17);
            this.periodComboBox.Click += new EventHandler(this.PeriodComboBox_Click);
            this.seriesTypeComboBox.AutoSize = false;
            this.seriesTypeComboBox.DropDownHeight = 90;
            this.seriesTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.seriesTypeComboBox.DropDownWidth = 100;
            this.seriesTypeComboBox.Enabled = false;
            this.seriesTypeComboBox.FlatStyle = FlatStyle.Standard;
            this.seriesTypeComboBox.IntegralHeight = false;
            this.seriesTypeComboBox.Items.AddRange(new object[] { "  original", "  naturalizado", "  relleno", "  relleno naturalizado" });
            this.seriesTypeComboBox.Name = "toolStripComboBoxParams3";
            this.seriesTypeComboBox.Size = new Size(120, 0x17);
            this.seriesTypeComboBox.SelectedIndexChanged += new EventHandler(this.SeriesTypeComboBox_SelectedIndexChanged);
            this.analyzeMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.analyzeMenuItem.Image = (Image)manager1.GetObject("toolStripMenuItem1.Image");
            this.analyzeMenuItem.Name = "toolStripMenuItem1";
            this.analyzeMenuItem.Size = new Size(0x1c, 0x17);
            this.analyzeMenuItem.Text = "Analizar Consistencia";
            this.analyzeMenuItem.Click += new EventHandler(this.AnalyzeMenuItem_Click);
            this.saveHtmlMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.saveHtmlMenuItem.Enabled = false;
            this.saveHtmlMenuItem.Image = (Image)manager1.GetObject("toolStripMenuItem2.Image");
            this.saveHtmlMenuItem.Name = "toolStripMenuItem2";
            this.saveHtmlMenuItem.Size = new Size(0x1c, 0x17);
            this.saveHtmlMenuItem.Text = "Guardar el resumen en HTML";
            this.saveHtmlMenuItem.ToolTipText = "En HTML";
            this.saveHtmlMenuItem.Click += new EventHandler(this.SaveHtmlMenuItem_Click);
            this.resultStatusStrip.Items.AddRange(new ToolStripItem[] { this.progressLabel, this.progressBar, this.resultCaptionLabel, this.resultLabel });
            this.resultStatusStrip.Location = new Point(0, 0x12f);
            this.resultStatusStrip.Name = "os";
            this.resultStatusStrip.Size = new Size(0x418, 0x16);
            this.resultStatusStrip.SizingGrip = false;
            this.resultStatusStrip.TabIndex = 1;
            this.progressLabel.Name = "toolStripStatusLabel1";
            this.progressLabel.Size = new Size(0x36, 0x11);
            this.progressLabel.Text = "Progreso:";
            this.progressBar.Alignment = ToolStripItemAlignment.Right;
            this.progressBar.Name = "toolStripProgressBar1";
            this.progressBar.RightToLeft = RightToLeft.No;
            this.progressBar.Size = new Size(0x12c, 0x10);
            this.resultCaptionLabel.Name = "toolStripStatusLabel2";
            this.resultCaptionLabel.Size = new Size(0x3e, 0x11);
            this.resultCaptionLabel.Text = "Resultado:";
            this.resultLabel.Name = "toolStripStatusLabel3";
            this.resultLabel.Size = new Size(0x19, 0x11);
            this.resultLabel.Text = "Res";
            this.ResultTable.AllowUserToAddRows = false;
            this.ResultTable.AllowUserToDeleteRows = false;
            this.ResultTable.AllowUserToOrderColumns = true;
            this.ResultTable.AllowUserToResizeRows = false;
            style1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style1.BackColor = SystemColors.Window;
            style1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style1.ForeColor = SystemColors.ControlText;
            style1.SelectionBackColor = SystemColors.GradientInactiveCaption;
            style1.SelectionForeColor = Color.Black;
            style1.WrapMode = DataGridViewTriState.False;
            this.ResultTable.AlternatingRowsDefaultCellStyle = style1;
            this.ResultTable.BackgroundColor = Color.White;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Control;
            style2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.GradientInactiveCaption;
            style2.SelectionForeColor = Color.Black;
            style2.WrapMode = DataGridViewTriState.True;
            this.ResultTable.ColumnHeadersDefaultCellStyle = style2;
            this.ResultTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = SystemColors.Window;
            style3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style3.ForeColor = SystemColors.ControlText;
            style3.SelectionBackColor = SystemColors.GradientInactiveCaption;
            style3.SelectionForeColor = Color.Black;
            style3.WrapMode = DataGridViewTriState.False;
            this.ResultTable.DefaultCellStyle = style3;
            this.ResultTable.Dock = DockStyle.Fill;
            this.ResultTable.GridColor = Color.Black;
            this.ResultTable.Isformatiable = true;
            this.ResultTable.IsSorteable = false;
            this.ResultTable.Location = new Point(0, 0);
            this.ResultTable.Name = "$this.BasicTableConsitencia";
            this.ResultTable.Presicion = 12;
            this.ResultTable.ReadOnly = true;
            style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style4.BackColor = SystemColors.Control;
            style4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style4.ForeColor = SystemColors.WindowText;
            style4.SelectionBackColor = SystemColors.GradientInactiveCaption;
            style4.SelectionForeColor = Color.Black;
            style4.WrapMode = DataGridViewTriState.True;
            this.ResultTable.RowHeadersDefaultCellStyle = style4;
            this.ResultTable.RowHeadersWidth = 15;
            this.ResultTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ResultTable.ShowCellErrors = false;
            this.ResultTable.ShowCellToolTips = false;
            this.ResultTable.ShowEditingIcon = false;
            this.ResultTable.ShowRowErrors = false;
            this.ResultTable.Size = new Size(0x418, 0xf6);
            this.ResultTable.TabIndex = 1;
            this.DetailTable.AllowUserToAddRows = false;
            this.DetailTable.AllowUserToDeleteRows = false;
            this.DetailTable.AllowUserToOrderColumns = true;
            this.DetailTable.AllowUserToResizeRows = false;
            style5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style5.BackColor = SystemColors.Window;
            style5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style5.ForeColor = SystemColors.ControlText;
            style5.SelectionBackColor = SystemColors.GradientInactiveCaption;
            style5.SelectionForeColor = Color.Black;
            style5.WrapMode = DataGridViewTriState.False;
            this.DetailTable.AlternatingRowsDefaultCellStyle = style5;
            this.DetailTable.BackgroundColor = Color.White;
            style6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style6.BackColor = SystemColors.Control;
            style6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style6.ForeColor = SystemColors.WindowText;
            style6.SelectionBackColor = SystemColors.GradientInactiveCaption;
            style6.SelectionForeColor = Color.Black;
            style6.WrapMode = DataGridViewTriState.True;
            this.DetailTable.ColumnHeadersDefaultCellStyle = style6;
            this.DetailTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            style7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style7.BackColor = SystemColors.Window;
            style7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style7.ForeColor = SystemColors.ControlText;
            style7.SelectionBackColor = SystemColors.GradientInactiveCaption;
            style7.SelectionForeColor = Color.Black;
            style7.WrapMode = DataGridViewTriState.False;
            this.DetailTable.DefaultCellStyle = style7;
            this.DetailTable.Dock = DockStyle.Fill;
            this.DetailTable.GridColor = Color.Black;
            this.DetailTable.Isformatiable = true;
            this.DetailTable.IsSorteable = false;
            this.DetailTable.Location = new Point(0, 0);
            this.DetailTable.Name = "$this.BasicTableCalculos";
            this.DetailTable.Presicion = 12;
            this.DetailTable.ReadOnly = true;
            style8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style8.BackColor = SystemColors.Control;
            style8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style8.ForeColor = SystemColors.WindowText;
            style8.SelectionBackColor = SystemColors.GradientInactiveCaption;
            style8.SelectionForeColor = Color.Black;
            style8.WrapMode = DataGridViewTriState.True;
            this.DetailTable.RowHeadersDefaultCellStyle = style8;
            this.DetailTable.RowHeadersWidth = 15;
            this.DetailTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DetailTable.ShowCellErrors = false;
            this.DetailTable.ShowCellToolTips = false;
            this.DetailTable.ShowEditingIcon = false;
            this.DetailTable.ShowRowErrors = false;
            this.DetailTable.Size = new Size(0x418, 0x12f);
            this.DetailTable.TabIndex = 2;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x418, 0x256);
            base.Controls.Add(this.mainSplit);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "Consistenciaform";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Consistencia de Precipitación Mensual";
            base.Load += new EventHandler(this.ConsistencyForm_Load);
            this.mainSplit.Panel1.ResumeLayout(false);
            ((ISupportInitialize)this.mainSplit).EndInit();
            this.mainSplit.ResumeLayout(false);
            this.tablesSplit.Panel1.ResumeLayout(false);
            this.tablesSplit.Panel1.PerformLayout();
            this.tablesSplit.Panel2.ResumeLayout(false);
            this.tablesSplit.Panel2.PerformLayout();
            ((ISupportInitialize)this.tablesSplit).EndInit();
            this.tablesSplit.ResumeLayout(false);
            this.toolStatusStrip.ResumeLayout(false);
            this.toolStatusStrip.PerformLayout();
            this.resultStatusStrip.ResumeLayout(false);
            this.resultStatusStrip.PerformLayout();
            ((ISupportInitialize)this.ResultTable).EndInit();
            ((ISupportInitialize)this.DetailTable).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Runs on its own thread. Clearing IsBusy after LoadConsistency lets the progress loop
        /// end. The save and test controls are enabled through Invoke either way, because
        /// LoadConsistency catches its own failures and returns normally.
        /// </summary>
        private void RunAnalysis()
        {
            this.LoadConsistency();
            this.Worker.IsBusy = false;
            base.Invoke(new MethodInvoker(this.EnableSave));
            base.Invoke(new MethodInvoker(this.EnableTests));
        }

        private void EnableSave()
        {
            this.saveHtmlMenuItem.Enabled = true;
        }

        private void EnableTests()
        {
            this.testsDropDown.Enabled = true;
        }

        public partial class ProgressWorker
        {
            /// <summary>
            /// Drives the progress bar from a background thread. Every control change is marshalled
            /// to Owner through Invoke, which blocks until the UI thread has run it.
            /// </summary>
            public ConsistencyForm Owner;
            /// <summary>
            /// Read by Run between animation steps. RunAnalysis and SaveExporter.WriteReport set it
            /// to false to stop the animation.
            /// </summary>
            public bool IsBusy;
            public string Caption;
            public string Detail;

            public ProgressWorker(ConsistencyForm c)
            {
                this.Owner = c;
                this.IsBusy = false;
            }

            /// <summary>
            /// Disables the owner form, then cycles the bar through 0, 30, 60, 90 and 100 with
            /// pauses of 500, 300, 300, 300 and 700 ms, about 2.1 s per cycle. IsBusy is checked
            /// after each step, so the animation stops within one pause of the flag being cleared.
            /// </summary>
            public void Run()
            {
                this.Owner.Invoke(new MethodInvoker(this.DisableOwner));
                while (this.IsBusy)
                {
                    this.Owner.Invoke(new MethodInvoker(this.SetStep0));
                    if (!this.IsBusy)
                    {
                        // Stopping mid-cycle goes through Finish, which briefly shows a full bar
                        // before resetting.
                        this.Finish();
                        return;
                    }
                    Thread.Sleep(500);
                    this.Owner.Invoke(new MethodInvoker(this.SetStep30));
                    if (!this.IsBusy)
                    {
                        this.Finish();
                        return;
                    }
                    Thread.Sleep(300);
                    this.Owner.Invoke(new MethodInvoker(this.SetStep60));
                    if (!this.IsBusy)
                    {
                        this.Finish();
                        return;
                    }
                    Thread.Sleep(300);
                    this.Owner.Invoke(new MethodInvoker(this.SetStep90));
                    if (!this.IsBusy)
                    {
                        this.Finish();
                        return;
                    }
                    Thread.Sleep(300);
                    this.Owner.Invoke(new MethodInvoker(this.SetStep100));
                    if (!this.IsBusy)
                    {
                        this.Finish();
                        return;
                    }
                    Thread.Sleep(700);
                }
                // Reached only when IsBusy is already false at the top of a cycle. The bar is
                // reset without the 100% flash that Finish shows.
                this.Owner.Invoke(new MethodInvoker(this.ResetProgress));
                this.Owner.Invoke(new MethodInvoker(this.EnableOwnerAfterRun));
            }

            /// <summary>
            /// Shows 100%, holds it for 300 ms so it is visible, then clears the bar and re-enables
            /// the owner form that Run disabled.
            /// </summary>
            private void Finish()
            {
                this.Owner.Invoke(new MethodInvoker(this.ShowComplete));
                Thread.Sleep(300);
                this.Owner.Invoke(new MethodInvoker(this.ClearProgress));
                this.Owner.Invoke(new MethodInvoker(this.EnableOwner));
            }

            private void ShowComplete()
            {
                this.Owner.progressBar.Value = 100;
            }

            private void ClearProgress()
            {
                this.Owner.progressBar.Value = 0;
            }

            private void EnableOwner()
            {
                this.Owner.Enabled = true;
            }

            private void DisableOwner()
            {
                this.Owner.Enabled = false;
            }

            private void SetStep0()
            {
                this.Owner.progressBar.Value = 0;
            }

            private void SetStep30()
            {
                this.Owner.progressBar.Value = 30;
            }

            private void SetStep60()
            {
                this.Owner.progressBar.Value = 60;
            }

            private void SetStep90()
            {
                this.Owner.progressBar.Value = 90;
            }

            private void SetStep100()
            {
                this.Owner.progressBar.Value = 100;
            }

            private void ResetProgress()
            {
                this.Owner.progressBar.Value = 0;
            }

            private void EnableOwnerAfterRun()
            {
                this.Owner.Enabled = true;
            }
        }

        /// <summary>
        /// Carries the chosen file path and the owning form to the report thread, since the thread
        /// entry point takes no arguments.
        /// </summary>
        private sealed class SaveExporter
        {
            public ConsistencyForm Owner;
            public SaveFileDialog SaveDialog;

            internal void WriteReport()
            {
                // SaveHtml catches its own failures, so IsBusy is cleared and the progress
                // animation ends whether or not the file was written.
                this.Owner.SaveHtml(this.SaveDialog.FileName);
                this.Owner.Worker.IsBusy = false;
            }
        }
    }
}
