/*
 * Exports the fitted distributions held by distributionService either to an Excel workbook through
 * COM interop or to an HTML-tagged text file, and handles the menu clicks that start that work on
 * a separate thread. The export methods reach UI-bound helpers (ShowSummary, ResultDisplay,
 * CsvContext, DetailLoader) through Invoke. The Excel path then pastes whatever the clipboard
 * holds into the selected cell, so each Invoke must finish before its paste. The click handlers
 * set worker.keepRunning to true and disable the form before starting worker.RunWorkflow. Each
 * exit path of the export methods sets keepRunning back to false.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using System.Reflection;

using System.Runtime.InteropServices;
using System.Threading;
using Brisato;

namespace App.Distributions
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Builds a "RESUMEN" sheet with two title cells and a pasted summary at B4. It then builds
        /// one sheet per distribution, with its name in A1, parameters pasted at B2 and table
        /// pasted at B4. Finally it saves to p and opens the file. Sheets.Add with no position
        /// inserts before the active sheet, so later distributions end up to the left of earlier
        /// ones and RESUMEN ends up last.
        /// </summary>
        private void ExportToExcel(String p)
        {
            // Declared outside the try so the outer catch can close whatever was created; both
            // stay null if Excel fails to start.
            Excel.Application Appexl = null;
            Excel.Workbook Libroexl = null;
            try
            {
                statusLabel.Text = "PROCESANDO LAS DISTRIBUCIONES . . .";
                // The form stays disabled until one of the three exit paths below re-enables it.
                this.Enabled = false;

                #region EXCEL

                Excel.Worksheet Hojaexl;
                Excel.Range objRange;
                // Missing.Value fills the optional COM parameters that are left at Excel's
                // defaults.
                Object Nothing = System.Reflection.Missing.Value;

                Appexl = new Excel.Application();
                Libroexl = Appexl.Workbooks.Add(Nothing);
                Hojaexl = (Excel.Worksheet)Libroexl.Worksheets.get_Item(1);
                Hojaexl.Name = "RESUMEN";
                Hojaexl.Cells[2, 2] = "AJUSTE DE DISTRIBUCIONES";
                Hojaexl.Cells[3, 2] = "RESULTADOS DE Χ2";
                #region Settings
                this.Invoke(new MethodInvoker(ShowSummary));
                // Worksheet.Paste without a destination pastes at the current selection, so B4 is
                // selected first.
                objRange = (Excel.Range)Hojaexl.Cells[4, 2];
                objRange.Select();
                Hojaexl.Select(Type.Missing);
                Hojaexl.Paste(Type.Missing, Type.Missing);
                #endregion
                objRange = (Excel.Range)Hojaexl.Cells[1, 1];
                objRange.Select();
                foreach (Distribucion di in distributionService.FDistribuciones)
                {
                    ResultDisplay display = new ResultDisplay();
                    display.owner = this;
                    display.distribution = di;
                    // The active sheet is always at index 1 here (the summary sheet on the first
                    // pass, the previous new sheet afterwards), so get_Item(1) returns the sheet
                    // just added.
                    Libroexl.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Excel.Worksheet Hojaexl3 = (Excel.Worksheet)Libroexl.Worksheets.get_Item(1);
                    // If two distributions share a Tipo, this assignment throws because Excel
                    // sheet names must be unique, and the outer catch aborts the whole export.
                    Hojaexl3.Name = di.Tipo.ToString();
                    Hojaexl3.Cells[1, 1] = AplicaDistribucionF.GetNameDi(di.Tipo);

                    this.Invoke(new MethodInvoker(display.ShowParameters));

                    Hojaexl3.Select(Type.Missing);
                    objRange = (Excel.Range)Hojaexl3.Cells[2, 2];
                    objRange.Select();
                    Hojaexl3.Select(Type.Missing);
                    // A failed paste is retried once after 50 ms; a second failure propagates to
                    // the outer catch.
                    try
                    {
                        Hojaexl3.Paste(Type.Missing, Type.Missing);
                    }
                    catch
                    {
                        Thread.Sleep(50);
                        Hojaexl3.Paste(Type.Missing, Type.Missing);
                    }
                    this.Invoke(new MethodInvoker(display.ShowTable));

                    objRange = (Excel.Range)Hojaexl3.Cells[4, 2];
                    objRange.Select();
                    Hojaexl3.Select(Type.Missing);
                    try
                    {
                        Hojaexl3.Paste(Type.Missing, Type.Missing);
                    }
                    catch
                    {
                        Thread.Sleep(50);
                        Hojaexl3.Paste(Type.Missing, Type.Missing);
                    }

                    objRange = (Excel.Range)Hojaexl3.Cells[1, 1];
                    objRange.Select();
                }
                this.Invoke(new MethodInvoker(setAutoKSD));
                Hojaexl.Select(Type.Missing);
                // Leaves a range on the summary sheet selected so that sheet is active when the
                // saved workbook opens.
                Hojaexl.get_Range(StringDecoder.Decode("Cİ"), Type.Missing).Select();

                try
                {
                    // The path is used as given, so its extension is up to the caller, while the
                    // format is always xlWorkbookNormal.
                    Libroexl.SaveAs(p, Excel.XlFileFormat.xlWorkbookNormal, Nothing, Nothing, Nothing, Nothing, Excel.XlSaveAsAccessMode.xlExclusive, Nothing, Nothing, Nothing, Nothing, Nothing);
                    Libroexl.Close(true, Nothing, Nothing);
                    Appexl.Quit();
                    // Only the Application reference is released here.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(Appexl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(Appexl);
                    // Nulling both lets the outer catch skip a second Close and Quit if opening
                    // the file below throws.
                    Libroexl = null; Appexl = null;
                }
                catch
                {
                    // The save failed, so the workbook is closed without saving, and the early
                    // return keeps the unsaved path from being opened.
                    Libroexl.Close(false, Nothing, Nothing);
                    Appexl.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(Appexl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(Appexl);
                    MessageBox.Show("ERROR AL TRATAR DE GUARDAR EN EXCEL");
                    statusLabel.Text = "...";
                    this.Enabled = true;
                    worker.keepRunning = false;
                    return;
                }

                #endregion

                // Hands the saved path to Process.Start so it opens in whatever program is
                // associated with it.
                ProcessStartInfo si = new ProcessStartInfo();
                si.FileName = p;
                Process pp = new Process();
                pp.StartInfo = si;
                pp.Start();

                MessageBox.Show("PROCESO FINALIZADO");
                statusLabel.Text = "...";
                this.Enabled = true;
                worker.keepRunning = false;
            }
            catch
            {
                // Reached on any failure before or after saving, including Excel startup.
                if (Libroexl != null) Libroexl.Close(false, Type.Missing, Type.Missing);
                if (Appexl != null) { Appexl.Quit(); if (System.Runtime.InteropServices.Marshal.IsComObject(Appexl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(Appexl); }
                this.Invoke(new MethodInvoker(CopyAlert));
                MessageBox.Show("NO ES POSIBLE PROCESAR LAS DISTRIBUCIONES");
                this.Enabled = true;
                worker.keepRunning = false;
            }
        }
        /// <summary>
        /// Writes the table as text to the clipboard and returns the same text. A separator goes
        /// after every header cell, including the last, and then a row terminator. In data rows,
        /// the last cell gets the terminator instead of a separator. For columns A,B and one row
        /// (1,2) the output is A sep B sep term 1 sep 2 term. A table with no rows yields only the
        /// header line.
        /// </summary>
        public String CopyTableToClipboard(DataTable table)
        {
            // Clipboard calls need an STA thread such as the UI thread.
            System.Windows.Forms.Clipboard.Clear();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < table.Columns.Count; i++)
            {
                sb.Append(table.Columns[i].ColumnName + StringDecoder.Decode("\x0008"));
            }
            sb.Append(StringDecoder.Decode("\x000B"));

            foreach (DataRow row in table.Rows)
            {
                for (int i = 0; i < row.ItemArray.Length; i++)
                {
                    if (i == row.ItemArray.Length - 1)
                        sb.Append(row.ItemArray[i].ToString() + StringDecoder.Decode("\x000B"));
                    else
                        sb.Append(row.ItemArray[i].ToString() + StringDecoder.Decode("\x0008"));
                }
            }
            System.Windows.Forms.Clipboard.SetText(sb.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Despite the file being written as p, the content is HTML-tagged text. It contains the
        /// overall summary and then, for each distribution, its underlined name, parameter summary
        /// and table summary.
        /// </summary>
        private void ExportToCsvFile(String p)
        {
            try
            {
                #region Construir

                // Every loader writes into this one summaryText field: DetailLoader reaches it
                // through summaryHolder. Each result must be appended right after its Invoke,
                // before the next load overwrites it.
                CsvContext ah2 = new CsvContext();
                ah2.owner = this;
                StringBuilder sb = new StringBuilder();

                sb.Append("<html>\r\n");
                sb.Append("<body>\r\n");

                ah2.summaryText = "";
                this.Invoke(new MethodInvoker(ah2.LoadSummary));

                sb.Append(StringDecoder.Decode("\"ċ"));
                sb.Append(ah2.summaryText);
                sb.Append(StringDecoder.Decode("\"ċ"));

                foreach (Distribucion di in distributionService.FDistribuciones)
                {
                    DetailLoader ah2_ = new DetailLoader();
                    ah2_.summaryHolder = ah2;
                    ah2_.distribution = di;

                    sb.Append("<u>" + AplicaDistribucionF.GetNameDi(di.Tipo) + StringDecoder.Decode("$ĉȢ̋"));
                    sb.Append("EJEMPLAR KOLMOGOROV-SMIRNOV: ");

                    this.Invoke(new MethodInvoker(ah2_.LoadParameterSummary));

                    sb.Append(ah2_.summaryHolder.summaryText);
                    sb.Append(StringDecoder.Decode("\"ċ"));

                    this.Invoke(new MethodInvoker(ah2_.LoadTableSummary));

                    sb.Append(ah2_.summaryHolder.summaryText);
                    sb.Append(StringDecoder.Decode("\"ċ"));
                    sb.Append(StringDecoder.Decode("\"ċ"));
                }

                if (File.Exists(p)) // Si el archivo ya existe lo borramos
                    File.Delete(p);

                #endregion
                var textToSave = sb.ToString();
                // Encoding.UTF8 writes a byte-order mark at the start of the file.
                File.WriteAllText(p, textToSave, Encoding.UTF8);

                ProcessStartInfo si = new ProcessStartInfo();
                si.FileName = p;
                Process pp = new Process();
                pp.StartInfo = si;
                pp.Start();
                MessageBox.Show("PROCESO COMPLETADO . . .\n" + p);
                worker.keepRunning = false;
            }
            catch
            {
                // Failures in the loaders, in file access or in opening the file all end here;
                // this path never disabled the form, so it does not re-enable it.
                MessageBox.Show("NO ES POSIBLE PROCESAR ESTA DISTRIBUCIÓN");
                worker.keepRunning = false;
            }
        }
        /// <summary>
        /// Same layout as CopyTableToClipboard but with a different cell separator. It does not
        /// clear the clipboard first, and SetText replaces its contents anyway.
        /// </summary>
        public String CopyTableAsText(DataTable table)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < table.Columns.Count; i++)
            {
                sb.Append(table.Columns[i].ColumnName + StringDecoder.Decode("-"));
            }
            sb.Append(StringDecoder.Decode("\x000B"));

            foreach (DataRow row in table.Rows)
            {
                for (int i = 0; i < row.ItemArray.Length; i++)
                {
                    if (i == row.ItemArray.Length - 1)
                        sb.Append(row.ItemArray[i].ToString() + StringDecoder.Decode("\x000B"));
                    else
                        sb.Append(row.ItemArray[i].ToString() + StringDecoder.Decode("-"));
                }
            }
            System.Windows.Forms.Clipboard.SetText(sb.ToString());
            return sb.ToString();
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            ShowParametersAndStart();
        }

        /// <summary>
        /// Proceeds only when UpdateChecker.CheckForUpdate returns true and the user answers Yes;
        /// answering No does nothing. The external executable is launched before the worker thread
        /// starts. If either call throws, the form and keepRunning are restored.
        /// </summary>
        private void OnStartClick(object sender, EventArgs e)
        {
            try
            {
                bool ok = UpdateChecker.CheckForUpdate();
                if (ok)
                {
                    DialogResult dr = MessageBox.Show("¿Desea generar la salidad en Excel?", "Información", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        // Set before the thread exists so RunWorkflow sees it as soon as it
                        // starts.
                        worker.keepRunning = true;

                        Thread hilo = new Thread(new ThreadStart(worker.RunWorkflow));
                        this.Enabled = false;
                        try
                        {
                            Process.Start(Program.settings.pathComponent + "SAUT.exe");
                            hilo.Start();
                        }
                        catch
                        {
                            MessageBox.Show("No es posible generar el informe de salida");
                            this.Enabled = true;
                            worker.keepRunning = false;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("EL MÓDULO NO HA SIDO ACTIVADO");
                }
            }
            catch
            {
                MessageBox.Show("NO ES POSIBLE PROCESAR LAS DISTRIBUCIONES");
            }
        }

        /// <summary>
        /// Identical to OnStartClick except for the prompt text and the status label reset. Both
        /// start the same worker.RunWorkflow, so nothing here passes the choice of Excel or HTML to
        /// the worker.
        /// </summary>
        private void OnStartWithStatusClick(object sender, EventArgs e)
        {
            try
            {
                bool ok = UpdateChecker.CheckForUpdate();
                if (ok)
                {
                    DialogResult dr = MessageBox.Show("¿Desea generar la salidad en HTML?", "Información", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        worker.keepRunning = true;
                        Thread hilo = new Thread(new ThreadStart(worker.RunWorkflow));

                        this.Enabled = false;
                        statusLabel.Text = "...";
                        try
                        {
                            Process.Start(Program.settings.pathComponent + "SAUT.exe");
                            hilo.Start();
                        }
                        catch
                        {
                            MessageBox.Show("No es posible generar el informe de salida");
                            this.Enabled = true;
                            worker.keepRunning = false;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("EL MÓDULO NO HA SIDO ACTIVADO");
                }
            }
            catch
            {
                MessageBox.Show("NO ES POSIBLE PROCESAR LAS DISTRIBUCIONES");
            }
        }

        /// <summary>
        /// Designer-generated components are disposed only when disposing is true, that is, on an
        /// explicit Dispose rather than from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
