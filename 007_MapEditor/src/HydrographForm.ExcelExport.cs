/*
 * Exports hydrograph results, either through a save dialog that starts a progress sequence and a
 * background save, or by building an Excel workbook directly. BuildRainTable and
 * BuildEffectiveRainTable turn the hyetograph depths, and for non-triangular unit hydrographs the
 * effective depths, into DataTables with one row per duration interval of the first hyetograph.
 * ExportToExcel renders each table as text with TableToText, puts it on the clipboard through
 * Invoke, pastes it into a new sheet and splits it with TextToColumns. Both table builders set
 * CurrentHyetograph, and ExportToExcel uses the ExcelApp, ExcelWorkbook and ExcelWorksheet fields.
 * ExportButton_Click sets MainWindow.Stopped to true and ExportToExcel sets it back to false when
 * it finishes or fails.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using lanlemex;
using System.Linq;
using MathLib;
using exartimata;
using belvito;
using Excel = Microsoft.Office.Interop.Excel;

namespace MapEditor
{
    public partial class HydrographForm : Form
    {

        #region Metodos

        /// <summary>
        /// Returns the plain rain table for a triangular unit hydrograph. Otherwise it builds a
        /// table with a label column followed by a pair of columns per return period: the
        /// hyetograph depth, then the effective depth from the matching entry of Hydrographs.
        /// </summary>
        private DataTable BuildEffectiveRainTable()
        {
            // Triangular hydrographs have no effective-depth columns, so the whole table comes
            // from BuildRainTable.
            if (CurrentHydrograph.tipo == HidrogramaUnitario.TipoHid.Triangular)
            {
                return BuildRainTable();
            }
            else
            {
                // The first hyetograph's durations set the row count and labels, so every other
                // hyetograph's laminas and every hydrograph's LaminasEfectivas must have at least
                // that many entries.
                CurrentHyetograph = Hyetographs[0];
                DataTable dataTable = new DataTable();
                dataTable.TableName = Localizer.GetText("\x00a0墤媦尨崪椬椭䕮呰ȈǉȌǭɷ\u02fd̳");
                dataTable.Columns.Add(Localizer.GetText("\x001c墤媦尨崪椬椭\u0001怳㌵猷堹"));
                // Two columns are added per return period, so periods 10 and 25 give 1 + 2×2 = 5
                // columns. The foreach converts each period to int, which drops any fraction.
                foreach (int value in ReturnPeriods)
                {
                    dataTable.Columns.Add(Localizer.GetText("Ť崪椬椭䕮䍰ȈǉȌǭɷ\u02fd̳Υϳѱ҇ӷԹ") + value.ToString() + Localizer.GetText("/ĥȬͮѯԨ"));
                    dataTable.Columns.Add(Localizer.GetText("\x0003崪椬椭䕮䍰ȈǉȌǭɷ\u02fd̳Υϳѱ҇ӷԹ") + value.ToString() + Localizer.GetText("/ĥȬͮѯԨ"));
                }
                int num = 0;
                while (num < CurrentHyetograph.duraciones.Count)
                {
                    string text = Localizer.GetText("");
                    // The first row is labelled with a prefix and the first duration. Each later
                    // row i is labelled with the interval from duration i−1 to duration i, both in
                    // HH:MM form.
                    if (num == 0)
                    {
                        text = Localizer.GetText("\x083eo\u0663ې଑୓ଶଥଂଘ") + tiempo.HorasAHHMM(CurrentHyetograph.duraciones[0]).ToString();
                    }
                    else
                    {
                        text = tiempo.HorasAHHMM(CurrentHyetograph.duraciones[(num - 1)]).ToString() + Localizer.GetText("#įȡ") + tiempo.HorasAHHMM(CurrentHyetograph.duraciones[(num)]).ToString();
                    }
                    // The row starts with only its label. The value cells are filled in place by
                    // the loop below.
                    dataTable.Rows.Add(new object[]
					{
						text
					});
                    int num2 = 1;
                    int num3 = 1;
                    // num2 walks the depth columns in steps of two and num3 is the matching
                    // 1-based hyetograph index. With 3 hyetographs, num2 takes 1, 3, 5 and num3
                    // takes 1, 2, 3, filling columns 1 to 6. Hyetographs.Count must not exceed
                    // ReturnPeriods.Count, or the column index runs past the table.
                    while (num2 < Hyetographs.Count * 2)
                    {
                        dataTable.Rows[(num)][(num2)] = Math.Round(Hyetographs[(num3 - 1)].laminas[(num)], DecimalPlaces);
                        // This branch is only reached for non-triangular types, so this test
                        // always passes here and the effective depth goes into the column after
                        // each rain depth.
                        if (CurrentHydrograph.tipo != HidrogramaUnitario.TipoHid.Triangular)
                        {
                            dataTable.Rows[(num)][(num2 + 1)] = Math.Round(Hydrographs[(num3 - 1)].LaminasEfectivas[(num)], DecimalPlaces);
                        }
                        num3++;
                        num2 += 2;
                    }
                    num++;
                }
                return dataTable;
            }
        }

        /// <summary>
        /// Builds a table with a string duration column plus one column per return period. Each row
        /// holds the depth of every hyetograph for one duration interval, rounded to DecimalPlaces.
        /// </summary>
        private DataTable BuildRainTable()
        {
            CurrentHyetograph = Hyetographs[0];
            DataTable dataTable = new DataTable();
            dataTable.TableName = Localizer.GetText("\x0002墤媦尨崪椬椭䕮呰ȈǉȌǭɷ\u02fd̳");
            dataTable.Columns.Add("Duración (h)", Type.GetType("System.String"));
            foreach (int num in ReturnPeriods)
            {
                dataTable.Columns.Add(Localizer.GetText("Ť崪椬椭䕮䍰ȈǉȌǭɷ\u02fd̳Υϳѱ҇ӷԹ") + num.ToString() + Localizer.GetText("/ĥȬͮѯԨ"));
            }
            int num2 = 0;
            while (num2 < CurrentHyetograph.duraciones.Count)
            {
                string text = Localizer.GetText("");
                if (num2 == 0)
                {
                    text = Localizer.GetText("㽄倦婨太天怶娸尺") + tiempo.HorasAHHMM(CurrentHyetograph.duraciones[0]);
                }
                else
                {
                    text = tiempo.HorasAHHMM(CurrentHyetograph.duraciones[(num2 - 1)]) + Localizer.GetText("#įȡ") + tiempo.HorasAHHMM(CurrentHyetograph.duraciones[(num2)]);
                }
                dataTable.Rows.Add(new object[]
				{
					text
				});
                int num3 = 1;
                int num4 = 1;
                // Fills columns 1 to Hyetographs.Count, one per hyetograph in list order. These
                // line up with the return-period columns only if both lists follow the same order
                // and the hyetographs are no more than the periods.
                while (num3 <= Hyetographs.Count)
                {
                    dataTable.Rows[(num2)][(num3)] = Math.Round(Hyetographs[(num4 - 1)].laminas[(num2)], DecimalPlaces);
                    num4++;
                    num3++;
                }
                num2++;
            }
            return dataTable;
        }

        /// <summary>
        /// Checks that there are hydrographs to export and asks for a target file. If the user
        /// confirms, it starts MainWindow's progress sequence on one thread and
        /// SaveResultsAction.SaveResults on a background thread, then returns without waiting for
        /// either.
        /// </summary>
        private void ExportButton_Click(object sender, EventArgs e)
        {
            ExportContext exportContext = new ExportContext();
            exportContext.Owner = this;
            // A null list and an empty list both get the same message and end the handler before
            // any dialog opens.
            if (Hydrographs == null)
            {
                MessageBox.Show(Localizer.GetText("嵸幀彂朄彆幈夊娌崎圐崒嵔圖崘屚嵦媘嵜彞幠探圤崦堨嵪巬崮嵰崲嵲嵼"));
                return;
            }
            else
            {
                if (Hydrographs.Count == 0)
                {
                    MessageBox.Show(Localizer.GetText("嵸幀彂朄彆幈夊娌崎圐崒嵔圖崘屚嵦媘嵜彞幠探圤崦堨嵪巬崮嵰崲嵲嵼"));
                    return;
                }
            }
            exportContext.SaveDialog = new SaveFileDialog();
            exportContext.SaveDialog.Title = Localizer.GetText("崊圐彊怑嵶夊嵾夬朦嵉巯崷夷巵媹彥");
            // In this method the wait cursor is put back to the default only when the dialog is
            // cancelled.
            this.Cursor = Cursors.WaitCursor;
            if (exportContext.SaveDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    SaveResultsAction saveAction = new SaveResultsAction();
                    saveAction.Context = exportContext;
                    // Path receives the lowercased extension of the chosen name, so "Result.XLS"
                    // gives ".xls".
                    saveAction.Path = new FileInfo(saveAction.Context.SaveDialog.FileName).Extension.ToLower();
                    // The flag is set before either thread starts, so the progress sequence sees
                    // it from its first step.
                    MainWindow.Stopped = true;
                    // The progress thread is a foreground thread and keeps the process alive until
                    // it ends. The save thread is marked background, so it stops when the
                    // application exits.
                    Thread thread = new Thread(new ThreadStart(MainWindow.RunProgressSequence));
                    thread.Start();
                    Thread thread2 = new Thread(new ThreadStart(saveAction.SaveResults));
                    thread2.IsBackground = true;
                    thread2.Start();
                }
                catch
                {
                    // Only errors raised while creating or starting the threads reach this
                    // handler. Exceptions thrown inside the started threads are not caught here.
                    MessageBox.Show("Se ha producido un problema al generar el archivo." + Environment.NewLine + "Revise si ha sido abierto por otra aplicación");
                }
                return;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds a workbook in a new Excel instance with a combined sheet, an IDF sheet with its
        /// parameters, an effective rain sheet and one hydrograph sheet per return period. It saves
        /// the workbook to fileName in the classic workbook format, quits Excel, opens the file and
        /// reports the result.
        /// </summary>
        private void ExportToExcel(string fileName)
        {
            int num;
            // Checked arithmetic makes an overflowing row count or integer conversion throw, which
            // lands in the outer catch.
            checked
            {
                try
                {
                    ClipboardContext clipboardContext = new ClipboardContext();
                    // Each call starts its own Excel instance. Its workbook's first sheet is kept
                    // in ExcelWorksheet so it can be reselected before saving.
                    ExcelApp = new Excel.Application();
                    object missing = Missing.Value;
                    ExcelWorkbook = (Excel.Workbook)ExcelApp.Workbooks.Add(missing);
                    ExcelWorksheet = (Excel.Worksheet)ExcelWorkbook.Worksheets[1];
                    Excel.Range range = ExcelWorksheet.get_Range(Localizer.GetText("Cĳ"), Localizer.GetText("Cĳ"));
                    Excel.Font font = range.Font;
                    ExcelWorksheet.Activate();
                    Excel.Range range2 = ExcelWorksheet.get_Range(Localizer.GetText("Cİ"), Localizer.GetText("Cİ"));
                    Excel.Range range3 = ExcelWorksheet.get_Range(Localizer.GetText("Cİ"), Localizer.GetText("Cİ"));
                    ExcelWorksheet.Name = Localizer.GetText("ũƲƻǿͺ𝖕н԰ڲַ๳㩵Ⅵ崲帞唶介奺帘亜儾");
                    DataTable dataTable = BuildCombinedTable();
                    BasicTable basicTable = new BasicTable();
                    checked
                    {
                        // The precision comes from the Startup record at index RetryCount, so that
                        // index must be within Startup.Records.
                        basicTable.Presicion = Startup.Records[Startup.RetryCount].DecimalDigits;
                        basicTable.DataSource = dataTable;
                        clipboardContext.Builder = new StringBuilder();
                        string value = TableToText(dataTable);
                        clipboardContext.Builder.Append(value);
                        // Invoke runs the clipboard copy on the form's thread and waits for it to
                        // finish, so the clipboard already holds the text when Paste runs.
                        Invoke(new MethodInvoker(clipboardContext.CopyText));
                        Excel.Range range4 = (Excel.Range)ExcelWorksheet.Cells[1, 2];
                        range4.Select();
                        ExcelWorksheet.Select(Type.Missing);
                        ExcelWorksheet.Paste(Type.Missing, Type.Missing);
                        // The split range covers the table rows plus a margin. For 10 rows, num2
                        // is 13 and the range runs from B1 to B14.
                        int num2 = 2 + dataTable.Rows.Count + 1;
                        Excel.Range range5 = (Excel.Range)ExcelWorksheet.Cells[1, 2];
                        Excel.Range range6 = (Excel.Range)ExcelWorksheet.Cells[1 + num2, 2];
                        range2 = ExcelWorksheet.get_Range(range5, range6);
                        range2.Select();
                        try
                        {
                            // The arguments ask for delimited parsing with no text qualifier and
                            // no merging of consecutive delimiters. Comma is the only delimiter
                            // turned on, Tab is left at its default, and the "other" delimiter is
                            // off.
                            range2.TextToColumns(range2, Excel.XlTextParsingType.xlDelimited, Excel.XlTextQualifier.xlTextQualifierNone, false, Type.Missing, false, true, false, false, Localizer.GetText("-"), Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        }
                        catch
                        {
                            // Excel can reject a call while it is still busy with the paste, so
                            // the split is tried once more after 50 ms. A second failure goes to
                            // the outer catch.
                            Thread.Sleep(50);
                            range2.TextToColumns(range2, Excel.XlTextParsingType.xlDelimited, Excel.XlTextQualifier.xlTextQualifierNone, false, Type.Missing, false, true, false, false, Localizer.GetText("-"), Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        }
                        ((Excel.Range)ExcelWorksheet.Cells[1, 2]).Select();
                        ExcelWorksheet.Activate();
                        // With no Before or After argument, Excel inserts the new sheet before the
                        // active one. Since the active sheet is first, the new sheet becomes
                        // Worksheets[1].
                        ExcelWorkbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        Excel.Worksheet worksheet = (Excel.Worksheet)ExcelWorkbook.Worksheets[1];
                        // The IDF sheet name depends on whether the curve uses constant-date
                        // intensities.
                        if (IdfCurve.modalidad == IdfModel.Modalidad.IntensidadesFechaConstante)
                        {
                            worksheet.Name = Localizer.GetText("墤朦宧昭吩夭圫嵐媐巕廘圚廯Μϵѳӱյٵݵໆᄬቦᐾ᬴ᴲ⸴㠴仴在亞强嵈媍嵟峇巣峵崱娍");
                        }
                        else
                        {
                            worksheet.Name = Localizer.GetText("墤朦宧昭吩夭圫嵐媐巕廘圚廯Μϵѳӱյٵݵໆ᤬ᨦᤰᨴ᥶︪⢮㨮፬\u0e4eว掗嵱彷");
                        }
                        worksheet.Activate();
                        dataTable = IdfCurve.TablaIDT;
                        clipboardContext.Builder = new StringBuilder();
                        value = TableToText(dataTable);
                        clipboardContext.Builder.Append(value);
                        Invoke(new MethodInvoker(clipboardContext.CopySummary));
                        range4 = (Excel.Range)worksheet.Cells[1, 2];
                        range4.Select();
                        worksheet.Select(Type.Missing);
                        try
                        {
                            worksheet.Paste(Type.Missing, Type.Missing);
                        }
                        catch
                        {
                            Thread.Sleep(50);
                            worksheet.Paste(Type.Missing, Type.Missing);
                        }
                        num2 = 2 + dataTable.Rows.Count + 1;
                        range5 = (Excel.Range)worksheet.Cells[1, 2];
                        range6 = (Excel.Range)worksheet.Cells[1 + num2, 2];
                        range2 = worksheet.get_Range(range5, range6);
                        range2.Select();
                        try
                        {
                            range2.TextToColumns(range2, Excel.XlTextParsingType.xlDelimited, Excel.XlTextQualifier.xlTextQualifierNone, false, Type.Missing, false, true, false, false, Localizer.GetText("-"), Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        }
                        catch
                        {
                            Thread.Sleep(50);
                            range2.TextToColumns(range2, Excel.XlTextParsingType.xlDelimited, Excel.XlTextQualifier.xlTextQualifierNone, false, Type.Missing, false, true, false, false, Localizer.GetText("-"), Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        }
                        ((Excel.Range)worksheet.Cells[1, 2]).Select();
                        dataTable = IdfCurve.Parametros;
                        // The two label cells go in column B at rows num2 and num2+1, and the
                        // parameters table is pasted two rows lower. For an IDF table of 8 rows,
                        // num2 is 11, the labels go in B11 and B12, and the paste starts at B13.
                        worksheet.Cells[num2, 2] = Localizer.GetText("橅吟媏彃叽噷≰\u0ec8") + IdfCurve.Typo.ToString();
                        worksheet.Cells[num2 + 1, 2] = Localizer.GetText("曄宦尨偰兲⢴\u256f೺");
                        clipboardContext.Builder = new StringBuilder();
                        value = TableToText(dataTable);
                        clipboardContext.Builder.Append(value);
                        Invoke(new MethodInvoker(clipboardContext.CopyDetails));
                        range4 = (Excel.Range)worksheet.Cells[num2 + 2, 2];
                        range4.Select();
                        worksheet.Select(Type.Missing);
                        try
                        {
                            worksheet.Paste(Type.Missing, Type.Missing);
                        }
                        catch
                        {
                            Thread.Sleep(50);
                            worksheet.Paste(Type.Missing, Type.Missing);
                        }
                        // num2 is recomputed from the parameters table alone, and the split range
                        // again starts at B1.
                        num2 = 2 + dataTable.Rows.Count + 1;
                        range5 = (Excel.Range)worksheet.Cells[1, 2];
                        range6 = (Excel.Range)worksheet.Cells[1 + num2, 2];
                        range2 = worksheet.get_Range(range5, range6);
                        range2.Select();
                        try
                        {
                            range2.TextToColumns(range2, Excel.XlTextParsingType.xlDelimited, Excel.XlTextQualifier.xlTextQualifierNone, false, Type.Missing, false, true, false, false, Localizer.GetText("-"), Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        }
                        catch
                        {
                            Thread.Sleep(50);
                            range2.TextToColumns(range2, Excel.XlTextParsingType.xlDelimited, Excel.XlTextQualifier.xlTextQualifierNone, false, Type.Missing, false, true, false, false, Localizer.GetText("-"), Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        }
                        ((Excel.Range)worksheet.Cells[1, 2]).Select();
                        ExcelWorkbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        Excel.Worksheet worksheet2 = (Excel.Worksheet)ExcelWorkbook.Worksheets[1];
                        worksheet2.Name = Localizer.GetText("Νϴҭ乿ᰁ勿졥");
                        worksheet2.Activate();
                        // On the third sheet, BuildEffectiveRainTable reads the current hydrograph
                        // type to decide whether effective-depth columns appear.
                        dataTable = BuildEffectiveRainTable();
                        clipboardContext.Builder = new StringBuilder();
                        value = TableToText(dataTable);
                        clipboardContext.Builder.Append(value);
                        Invoke(new MethodInvoker(clipboardContext.CopyReport));
                        range4 = (Excel.Range)worksheet2.Cells[1, 2];
                        range4.Select();
                        worksheet2.Select(Type.Missing);
                        try
                        {
                            worksheet2.Paste(Type.Missing, Type.Missing);
                        }
                        catch
                        {
                            Thread.Sleep(50);
                            worksheet2.Paste(Type.Missing, Type.Missing);
                        }
                        num2 = 2 + dataTable.Rows.Count + 1;
                        range5 = (Excel.Range)worksheet2.Cells[1, 2];
                        range6 = (Excel.Range)worksheet2.Cells[1 + num2, 2];
                        range2 = worksheet2.get_Range(range5, range6);
                        range2.Select();
                        // This split has no retry, so an Excel error here goes straight to the
                        // outer catch.
                        range2.TextToColumns(range2, Excel.XlTextParsingType.xlDelimited, Excel.XlTextQualifier.xlTextQualifierNone, false, Type.Missing, false, true, false, false, Localizer.GetText("-"), Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        ((Excel.Range)worksheet2.Cells[1, 2]).Select();
                        // num indexes the hydrograph that belongs to each return period, counting
                        // from zero in ReturnPeriods order.
                        num = 0;
                    }
                    using (List<double>.Enumerator enumerator = ReturnPeriods.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            // The cast drops the fraction, so 2.5 names its sheet "…2". Two
                            // periods that truncate to the same integer would give duplicate sheet
                            // names, which Excel refuses, and that ends the export in the outer
                            // catch.
                            int num3 = (int)enumerator.Current;

                            ExcelWorkbook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                            // Waits half a second after each sheet insertion before using the new
                            // sheet, which makes the export at least 0.5 s slower per return
                            // period.
                            Thread.Sleep(500);
                            Excel.Worksheet worksheet3 = (Excel.Worksheet)ExcelWorkbook.Worksheets[1];
                            worksheet3.Name = Localizer.GetText("WŰɞ") + Convert.ToString(num3);
                            worksheet3.Activate();
                            // The table is chosen by position, so the hydrograph at index num must
                            // correspond to the return period named on this sheet.
                            DataTable hydrographTable = BuildSingleHydrographTable(num);
                            clipboardContext.Builder = new StringBuilder();
                            string hydrographText = TableToText(hydrographTable);
                            clipboardContext.Builder.Append(hydrographText);
                            MethodInvoker methodInvoker;
                            // The copy delegate is created on the first pass and cached on the
                            // context, so later passes reuse the same delegate.
                            if ((methodInvoker = clipboardContext.CopyAction) == null)
                            {
                                methodInvoker = (clipboardContext.CopyAction = new MethodInvoker(clipboardContext.CopyAll));
                            }
                            Invoke(methodInvoker);
                            Excel.Range firstCell = (Excel.Range)worksheet3.Cells[1, 2];
                            firstCell.Select();
                            worksheet3.Select(Type.Missing);
                            try
                            {
                                worksheet3.Paste(Type.Missing, Type.Missing);
                            }
                            catch
                            {
                                // This retry follows immediately, without the pause used on the
                                // other sheets.
                                worksheet3.Paste(Type.Missing, Type.Missing);
                            }
                            int rowCount = 2 + hydrographTable.Rows.Count + 1;
                            Excel.Range startCell = (Excel.Range)worksheet3.Cells[1, 2];
                            Excel.Range endCell = (Excel.Range)worksheet3.Cells[1 + rowCount, 2];
                            Excel.Range pastedRange = worksheet3.get_Range(startCell, endCell);
                            pastedRange.Select();
                            pastedRange.TextToColumns(pastedRange, Excel.XlTextParsingType.xlDelimited, Excel.XlTextQualifier.xlTextQualifierNone, false, Type.Missing, false, true, false, false, Localizer.GetText("-"), Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                            ((Excel.Range)worksheet3.Cells[1, 2]).Select();
                            num++;
                        }
                    }
                    // Clears the clipboard on the form's thread through a delegate that is created
                    // once and cached in DelegateCache.
                    MethodInvoker methodInvoker2 = DelegateCache.ClipboardClearAction;
                    if (methodInvoker2 == null)
                    {
                        methodInvoker2 = (DelegateCache.ClipboardClearAction = new MethodInvoker(DelegateCache.Instance.ClearClipboard));
                    }
                    Invoke(methodInvoker2);
                    // Each insertion pushed the earlier sheets right, so periods 2 and 10 end up
                    // ordered as "10", "2", effective rain, IDF, then the combined sheet.
                    // Selecting the combined sheet before saving makes it the selected sheet in
                    // the saved file.
                    ExcelWorksheet.Select(Type.Missing);
                    // Saves the workbook under the given name in the classic workbook format,
                    // without changing its access mode.
                    ExcelWorkbook.SaveAs(fileName, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    ExcelWorkbook.Close(true, missing, missing);
                    // After quitting, only the Application object is released from COM, after a
                    // 500 ms pause.
                    ExcelApp.Quit();
                    Thread.Sleep(500);
                    if (Marshal.IsComObject(ExcelApp)) Marshal.ReleaseComObject(ExcelApp);
                    ProcessStartInfo startInfo = new ProcessStartInfo
                    {
                        FileName = fileName
                    };
                    Process process = new Process
                    {
                        StartInfo = startInfo
                    };

                    // Starts a process on the saved file name, then shows the confirmation with
                    // the full path.
                    process.Start();
                    MessageBox.Show(Localizer.GetText("深彳底夹彰壨圢块尀巗ɯ\u2ca1") + fileName);
                    // Resets the flag set in ExportButton_Click once the export has succeeded.
                    MainWindow.Stopped = false;
                }
                catch
                {
                    // Any failure above, including an overflow or an Excel error after its single
                    // retry, lands here. It clears the clipboard with a separately cached
                    // delegate, shows the error message and resets MainWindow.Stopped.
                    MethodInvoker methodInvoker3 = DelegateCache.ClipboardClearSecondAction;
                    if (methodInvoker3 == null)
                    {
                        methodInvoker3 = (DelegateCache.ClipboardClearSecondAction = new MethodInvoker(DelegateCache.Instance.ClearClipboardAgain));
                    }
                    Invoke(methodInvoker3);
                    MessageBox.Show(Localizer.GetText("序层峲洘廳実层庹嵐朠劬崩峯崮屮墜娥媞ɧɟɳʍ"));
                    MainWindow.Stopped = false;
                }
            }
        }

        #endregion Metodos

    }

}
