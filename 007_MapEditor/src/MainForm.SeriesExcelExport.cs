/*
 * Builds an Excel workbook of time series through COM interop, with a header sheet and a data
 * sheet holding one block per series. For each series fetched for the given parameter, type and
 * frequency, the method turns it into a DataTable, stores it in a shared export context, and hands
 * the block to one of up to five worker threads, or writes it on the calling thread when no slot
 * is free. Every block's start row is computed on the calling thread from the previous table's row
 * count, so placement does not depend on which thread writes it. The calling thread then spins
 * until the header thread and each slot's thread leave the Running state, saves the workbook,
 * closes Excel and optionally opens the file. The second overload does the same with tables built
 * for a start and end range, and it uses only four worker slots.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Brisato;
using System.Data;
using System.Diagnostics;
using Excel = Microsoft.Office.Interop.Excel;
using ThreadState = System.Threading.ThreadState;
using System.Reflection;
namespace MapEditor
{
    public partial class MainForm: Form
    {
        public partial class ExcelExporter
        {
            #region grafico poblacional
            /// <summary>
            /// Exports every series for the given parameter, type and frequency to fileName, with
            /// the sheets filled partly on threads that all share the context ax. On success it
            /// shows a localized message and clears IsBusy. Any exception inside the try body is
            /// caught and reported only by a message box.
            /// </summary>
            public void ExportToExcel(string fileName, Parametro parameter, Tipo tipo, Temporalidad temporalidad, bool openFile)
            {
                // The request carries the three selectors. The context reads them back through
                // Header, both for GetSeries and for the label written in each inline block.
                ExportRequest request = new ExportRequest();
                request.Parameter = parameter;
                request.Tipo = tipo;
                request.Frequency = temporalidad;

                try
                {
                    // ax is the one object shared by the calling thread, the header thread and
                    // every worker: it holds the request, both worksheets, the series list and the
                    // tables.
                    ExportContext ax = new ExportContext();
                    ax.Header = request;
                    object missing = Type.Missing;
                    Microsoft.Office.Interop.Excel.Application excel;
                    Microsoft.Office.Interop.Excel.Workbook workBook;
                    buf = Localizer.cfy( @"" );

                    // Starts a new Excel instance. The first worksheet of the new workbook becomes
                    // NameSheet, which the header thread fills and which is activated again before
                    // saving.
                    excel = new Microsoft.Office.Interop.Excel.Application();
                    workBook = excel.Workbooks.Add(missing);
                    ax.NameSheet = (Microsoft.Office.Interop.Excel.Worksheet)workBook.Worksheets.get_Item(1);
                    
                    // Crear Hilos
                    Thread s1, s2, s3, s4, s5;
                    // The five slots start as never-run threads, so the first checks below see
                    // Unstarted. A slot is replaced by a real worker only when its thread is
                    // Unstarted or Stopped.
                    s1 = new Thread(new ThreadStart(() => { }));
                    s2 = new Thread(new ThreadStart(() => { }));
                    s3 = new Thread(new ThreadStart(() => { }));
                    s4 = new Thread(new ThreadStart(() => { }));
                    s5 = new Thread(new ThreadStart(() => { }));



                    // The header is written on its own thread, started before the data sheet
                    // exists; it is awaited last in the wait loops below.
                    Thread tsg = new Thread(new ThreadStart(ax.WriteSheetHeader));
                    tsg.Start();
                    int g, col; g = 1; int r = 6;

                    // With neither Before nor After given, Excel inserts the new sheet ahead of
                    // the active one, so index 1 now refers to the new sheet and it becomes the
                    // data sheet.
                    workBook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    ax.DataSheet = (Microsoft.Office.Interop.Excel.Worksheet)workBook.Worksheets[1];
                    ax.DataSheet.Name = Localizer.cfy(@"");
                    // The series list comes from the record at index Startup.RetryCount. Its Count
                    // drives the loop, and an empty list writes no blocks but still saves the
                    // workbook.
                    ax.Series = Startup.Records[Startup.RetryCount].mw.GetSeries(ax.Header.Parameter, ax.Header.Tipo, ax.Header.Frequency);
                    // r is the first row of the current block on the data sheet and starts at 1
                    // from here on.
                    r = 1; g = 1;
                    ax.DataTables = new List<DataTable>();
                    for (int i = 0; i < ax.Series.Count; i++)
                    {
                        // The table for series i is added before any worker is created, so a
                        // worker given SeriesIndex i finds its table at the same index in
                        // ax.DataTables.
                        ax.DataTables.Add(ax.Series[i].SerieToTable());

                        // Slots are tried in the order s1, s2, s3, s4, s5, and the first one whose
                        // thread is Unstarted or Stopped wins. For example, if s1 is still Running
                        // and s2 is Unstarted, series i goes to a new SeriesWorkerThree on s2; a
                        // finished s1 is reused before s2 is looked at.
                        if (s1.ThreadState == ThreadState.Unstarted)
                        {
                            var a = new SeriesWorkerOne { Context = ax, SeriesIndex = i, Row = r, Column = 1 };

                            s1 = new Thread(new ThreadStart(a.WriteStationRow));
                            s1.Start();

                        }
                        else if (s1.ThreadState == ThreadState.Stopped)
                        {
                            // The finished thread in s1 is replaced by a new one. Only the latest
                            // thread held in each slot is checked by the wait loops at the end.
                            var a = new ColumnRowWriter { Context = ax, Row = r, Column = 1, SeriesIndex = i };

                            s1 = new Thread(new ThreadStart(a.WriteColumnRow));
                            s1.Start();
                        }
                        else if (s2.ThreadState == ThreadState.Unstarted)
                        {
                            var a = new SeriesWorkerThree { Context = ax, SeriesIndex = i, Row = r, Column = 1 };

                            s2 = new Thread(new ThreadStart(a.WriteValueRow));
                            s2.Start();
                        }
                        else if (s2.ThreadState == ThreadState.Stopped)
                        {
                            var a = new SeriesWorkerFour { Context = ax, SeriesIndex = i, Row = r, Column = 1 };

                            s2 = new Thread(new ThreadStart(a.WriteTableRow));
                            s2.Start();
                        }
                        else if (s3.ThreadState == ThreadState.Unstarted)
                        {
                            var a = new RowCursor { Context = ax, Column = i, Row = r, Column2 = 1 };

                            s3 = new Thread(new ThreadStart(a.WriteStations));
                            s3.Start();
                        }
                        else if (s3.ThreadState == ThreadState.Stopped)
                        {
                            var a = new SeriesWorkerSix { Context = ax, StationIndex = i, Row = r, Column = 1 };
                            s3 = new Thread(new ThreadStart(a.WriteStations));
                            s3.Start();
                        }
                        else if (s4.ThreadState == ThreadState.Unstarted)
                        {
                            var a = new SeriesWorkerSeven { Context = ax, StationIndex = i, Row = r, Column = 1 };

                            s4 = new Thread(new ThreadStart(a.WriteStations));
                            s4.Start();
                        }
                        else if (s4.ThreadState == ThreadState.Stopped)
                        {
                            var a = new SeriesWorkerEight { Context = ax, StationIndex = i, Row = r, Column = 1 };

                            s4 = new Thread(new ThreadStart(a.WriteStations));
                            s4.Start();
                        }
                        else if (s5.ThreadState == ThreadState.Unstarted)
                        {
                            var a = new SeriesWorkerNine { Context = ax, StationIndex = i, Row = r, Column = 1 };

                            s5 = new Thread(new ThreadStart(a.WriteStations));
                            s5.Start();
                        }
                        else if (s5.ThreadState == ThreadState.Stopped)
                        {
                            var a = new SeriesWorkerTen { Context = ax, StationIndex = i, Row = r, Column = 1 };

                            s5 = new Thread(new ThreadStart(a.WriteStations));
                            s5.Start();
                        }
                        else
                        {
                            // No slot is exactly Unstarted or Stopped, so the calling thread
                            // writes this block itself, starting at row r.
                            g = r;
                            col = 1;

                            int ne = i;

                            // Rows g to g+3 pair a localized label in column 1 with a value in
                            // column 2: station code, station name, series name, then parameter,
                            // type and frequency joined with localized separators.
                            ax.DataSheet.Cells[g, 1] = Localizer.cfy(@"");
                            ax.DataSheet.Cells[g, 2] = ax.Series[i].estacion.Codigo.ToString();
                            ax.DataSheet.Cells[g + 1, 1] = Localizer.cfy(@"");
                            ax.DataSheet.Cells[g + 1, 2] = ax.Series[i].estacion.Name.ToString();
                            ax.DataSheet.Cells[g + 2, 1] = Localizer.cfy(@"");
                            ax.DataSheet.Cells[g + 2, 2] = ax.Series[i].Name.ToString();
                            ax.DataSheet.Cells[g + 3, 1] = Localizer.cfy(@"");
                            ax.DataSheet.Cells[g + 3, 2] = ax.Header.Parameter.ToString() + Localizer.cfy(@"") + ax.Header.Tipo.ToString() + Localizer.cfy(@"") + ax.Header.Frequency.ToString();

                            // Skipping one blank row, the column headers go on row r+5 and the
                            // data on the rows below it.
                            g += 5;
                            col = 1;

                            // Column k of the table goes to sheet column k+1. Because col equals
                            // k+1, the ItemArray[col-1] read below is item k of each row, and data
                            // row j lands on sheet row r+6+j.
                            for (int k = 0; k < ax.DataTables[ne].Columns.Count; k++)
                            {
                                ax.DataSheet.Cells[g, col ] = ax.DataTables[ne].Columns[k].ColumnName.ToString();
                                var a = g+1;
                                for (int j = 0; j < ax.DataTables[ne].Rows.Count; j++)
                                {
                                    ax.DataSheet.Cells[a, col] = ax.DataTables[ne].Rows[j].ItemArray[col-1]; a++;
                                }
                                
                                col++;
                            }

                        }
                        // Each block takes four label rows, the table rows and 2+2 more,
                        // Rows.Count+8 in all. For a 10-row table at r=1, the labels fill rows
                        // 1-4, row 5 is blank, the headers take row 6 and the data rows 7-16, rows
                        // 17-18 stay blank, and the next block starts at row 19.
                        r = r + 4 + ax.DataTables[i].Rows.Count + 2 + 2;
                    }
                    
                    // Each wait loop spins on the calling thread without sleeping until its thread
                    // is no longer exactly Running. A slot that was never used stays Unstarted and
                    // passes at once.
                    while (true)
                    {
                        bool r11 = s1.ThreadState == ThreadState.Running;
                        if (r11)
                        {
                            continue;
                        }
                        break;
                    }
                    while (true)
                    {
                        bool r11 = s2.ThreadState == ThreadState.Running;
                        if (r11)
                        {
                            continue;
                        }
                        break;
                    }
                    while (true)
                    {
                        bool r11 = s3.ThreadState == ThreadState.Running;
                        if (r11)
                        {
                            continue;
                        }
                        break;
                    }
                    while (true)
                    {
                        bool r11 = s4.ThreadState == ThreadState.Running;
                        if (r11)
                        {
                            continue;
                        }
                        break;
                    }
                    while (true)
                    {
                        bool r11 = s5.ThreadState == ThreadState.Running;
                        if (r11)
                        {
                            continue;
                        }
                        break;
                    }
                    while (true)
                    {
                        // The header thread is waited for after the five slots, and the workbook
                        // is saved only after this loop ends.
                        bool r11 = tsg.ThreadState == ThreadState.Running;
                        if (r11)
                        {
                            continue;
                        }
                        break;
                    }
                    // Activating NameSheet makes the header sheet the active one in the saved
                    // workbook.
                    ax.NameSheet.Activate();
                    // Saves to fileName in the xlWorkbookNormal format. Close with true and Quit
                    // then shut the instance down, and only the Application object is handed to
                    // ReleaseComObject.
                    workBook.SaveAs(fileName, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange,
                        Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing);
                    workBook.Close(true, missing, missing);
                    excel.Quit();

                    if (System.Runtime.InteropServices.Marshal.IsComObject(excel)) System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                   
                    
                    #region abrir archivo creado
                    // When openFile is set, the saved file's path itself is used as the FileName
                    // of a new process.
                    if (openFile == true) {
                        ProcessStartInfo start = new ProcessStartInfo();
                        start.FileName = fileName;
                        Process p = new Process();
                        p.StartInfo = start;
                        p.Start(); }
                    #endregion

                    buf = Localizer.cfy( @"" );
                    MessageBox.Show(Localizer.cfy(@""));
                    // IsBusy is cleared only on this success path; the catch below just shows a
                    // localized message.
                    IsBusy = false;
                }

                catch
                {MessageBox.Show(Localizer.cfy(@""));}
            }
            /// <summary>
            /// Does the same export as the overload above, with three differences: each series
            /// table is built for rangeStart to rangeEnd, the context is an ExportContext2 whose
            /// header is written by WriteHeader, and only slots s1 to s4 take workers.
            /// </summary>
            public void ExportToExcel(string fileName, Parametro parameter, Tipo tipo, Temporalidad temporalidad, bool openFile, double rangeStart, double rangeEnd) {
                // Only the three selectors go into the request. The range bounds are passed
                // straight to SerieToTable and are used nowhere else.
                ExportRequestWithRange request = new ExportRequestWithRange();
                request.Parameter = parameter;
                request.Kind = tipo;
                request.Period = temporalidad;

                try {

                    // ax is shared with the header thread and the range workers, which receive it
                    // as Builder or Context.
                    ExportContext2 ax = new ExportContext2();
                    ax.Key = request;
                    object missing = Type.Missing;
                    Microsoft.Office.Interop.Excel.Application excel;
                    Microsoft.Office.Interop.Excel.Workbook workBook;
                    buf = Localizer.cfy( @"" );

                    excel = new Microsoft.Office.Interop.Excel.Application();
                    workBook = excel.Workbooks.Add(missing);
                    ax.HeaderSheet = (Microsoft.Office.Interop.Excel.Worksheet)workBook.Worksheets.get_Item(1);

                    Thread s1, s2, s3, s4, s5;
                    // s5 is created, but no branch below replaces it, so it stays Unstarted and
                    // its wait loop ends at once.
                    s1 = new Thread(new ThreadStart(() => { }));
                    s2 = new Thread(new ThreadStart(() => { }));
                    s3 = new Thread(new ThreadStart(() => { }));
                    s4 = new Thread(new ThreadStart(() => { }));
                    s5 = new Thread(new ThreadStart(() => { }));
                    
                    
                    Thread tsg = new Thread(new ThreadStart(ax.WriteHeader));
                    tsg.Start();
                    int g, col; g = 1; int r = 6;

                    workBook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    // As in the first overload, the inserted sheet is taken as index 1 and used as
                    // the data sheet.
                    ax.DataSheet = (Microsoft.Office.Interop.Excel.Worksheet)workBook.Worksheets[1];
                    ax.DataSheet.Name = Localizer.cfy(@"");
                    ax.Series = Startup.Records[Startup.RetryCount].mw.GetSeries(ax.Key.Parameter, ax.Key.Kind, ax.Key.Period);
                    r = 1; g = 1;


                    ax.DataTables = new List<DataTable>();
                    for (int i = 0; i < ax.Series.Count; i++)
                    {
                        // Whatever rows SerieToTable returns for the range decide each block's
                        // height through r below.
                        ax.DataTables.Add(ax.Series[i].SerieToTable(rangeStart, rangeEnd));

                        // Slots are tried in the order s1, s2, s3, s4 with the same
                        // Unstarted-then-Stopped rule. s4 is the last slot tried, so the calling
                        // thread writes a block as soon as none of the four is free.
                        if (s1.ThreadState == ThreadState.Unstarted)
                        {
                            var a = new RangeWorkerOne { Builder = ax, SeriesIndex = i, Row = r, Column = 1 };

                            s1 = new Thread(new ThreadStart(a.WriteSeries));
                            s1.Start();

                        }
                        else if (s1.ThreadState == ThreadState.Stopped)
                        {
                            var a = new RangeWorkerTwo { Builder = ax, Row = r, Column = 1, SeriesIndex = i };

                            s1 = new Thread(new ThreadStart(a.WriteSeriesTables));
                            s1.Start();
                        }
                        else if (s2.ThreadState == ThreadState.Unstarted)
                        {
                            var a = new RangeWorkerThree { Builder = ax, SeriesIndex = i, Row = r, Column = 1 };

                            s2 = new Thread(new ThreadStart(a.WriteStationSheet));
                            s2.Start();
                        }
                        else if (s2.ThreadState == ThreadState.Stopped)
                        {
                            // From this branch on, workers take the block position as RowIndex and
                            // ColumnIndex and the series position as StationIndex, filled from the
                            // same r, 1 and i.
                            var a = new RangeWorkerFour { Context = ax, StationIndex = i, RowIndex = r, ColumnIndex = 1 };

                            s2 = new Thread(new ThreadStart(a.WriteStationSheet));
                            s2.Start();
                        }
                        else if (s3.ThreadState == ThreadState.Unstarted)
                        {
                            var a = new RangeWorkerFive { Context = ax, StationIndex = i, RowIndex = r, ColumnIndex = 1 };

                            s3 = new Thread(new ThreadStart(a.WriteStationSheet));
                            s3.Start();
                        }
                        else if (s3.ThreadState == ThreadState.Stopped)
                        {
                            var a = new RangeWorkerSix { Context = ax, StationIndex = i, RowIndex = r, ColumnIndex = 1 };
                            s3 = new Thread(new ThreadStart(a.WriteStationSheet));
                            s3.Start();
                        }
                        else if (s4.ThreadState == ThreadState.Unstarted)
                        {
                            var a = new RangeWorkerSeven { Context = ax, StationIndex = i, RowIndex = r, ColumnIndex = 1 };

                            s4 = new Thread(new ThreadStart(a.WriteStationSheet));
                            s4.Start();
                        }
                        else if (s4.ThreadState == ThreadState.Stopped)
                        {
                            var a = new RangeWorkerEight { Context = ax, StationIndex = i, RowIndex = r, ColumnIndex = 1 };

                            s4 = new Thread(new ThreadStart(a.WriteStationSheet));
                            s4.Start();
                        }
                        else
                        {
                            // This inline fallback uses the same layout as in the first overload,
                            // but the fourth label row joins Parameter, Kind and Period from
                            // ax.Key.
                            g = r;
                            col = 1;

                            int ne = i;

                            ax.DataSheet.Cells[g, 1] = Localizer.cfy(@"");
                            ax.DataSheet.Cells[g, 2] = ax.Series[i].estacion.Codigo.ToString();
                            ax.DataSheet.Cells[g + 1, 1] = Localizer.cfy(@"");
                            ax.DataSheet.Cells[g + 1, 2] = ax.Series[i].estacion.Name.ToString();
                            ax.DataSheet.Cells[g + 2, 1] = Localizer.cfy(@"");
                            ax.DataSheet.Cells[g + 2, 2] = ax.Series[i].Name.ToString();
                            ax.DataSheet.Cells[g + 3, 1] = Localizer.cfy(@"");
                            ax.DataSheet.Cells[g + 3, 2] = ax.Key.Parameter.ToString() + Localizer.cfy(@"") + ax.Key.Kind.ToString() + Localizer.cfy(@"") + ax.Key.Period.ToString();

                            g += 5;
                            col = 1;

                            for (int k = 0; k < ax.DataTables[ne].Columns.Count; k++)
                            {
                                ax.DataSheet.Cells[g, col] = ax.DataTables[ne].Columns[k].ColumnName.ToString();
                                var a = g+1;
                                for (int j = 0; j < ax.DataTables[ne].Rows.Count; j++)
                                {
                                    ax.DataSheet.Cells[a, col] = ax.DataTables[ne].Rows[j].ItemArray[col-1]; a++;
                                }
                                col++;
                            }
                            
                        }
                        // Same spacing of Rows.Count+8 rows per block. A table with no rows in the
                        // range still takes 8 rows: labels in r to r+3 and headers in r+5.
                        r = r + 4 + ax.DataTables[i].Rows.Count + 2 + 2;
                    }

                    // The threads are waited for in the same order as above; the s5 loop always
                    // ends at once, since s5 is never started here.
                    while (true) {
                        bool r11 = s1.ThreadState == ThreadState.Running;
                        if (r11) {
                            continue;
                        }
                        break;
                    }
                    while (true)
                    {
                        bool r11 = s2.ThreadState == ThreadState.Running;
                        if (r11)
                        {
                            continue;
                        }
                        break;
                    }
                    while (true)
                    {
                        bool r11 = s3.ThreadState == ThreadState.Running;
                        if (r11)
                        {
                            continue;
                        }
                        break;
                    }
                    while (true)
                    {
                        bool r11 = s4.ThreadState == ThreadState.Running;
                        if (r11)
                        {
                            continue;
                        }
                        break;
                    }
                    while (true)
                    {
                        bool r11 = s5.ThreadState == ThreadState.Running;
                        if (r11)
                        {
                            continue;
                        }
                        break;
                    }
                    while (true)
                    {
                        bool r11 = tsg.ThreadState == ThreadState.Running;
                        if (r11)
                        {
                            continue;
                        }
                        break;
                    }

                    // HeaderSheet is activated before saving, so it is the active sheet in the
                    // saved workbook.
                    ax.HeaderSheet.Activate();
                    workBook.SaveAs(fileName, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange,
                        Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing);
                    workBook.Close(true, missing, missing);
                    excel.Quit();

                    if (System.Runtime.InteropServices.Marshal.IsComObject(excel)) System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);


                    #region abrir archivo creado
                    if (openFile == true)
                    {
                        ProcessStartInfo start = new ProcessStartInfo();
                        start.FileName = fileName;
                        Process p = new Process();
                        p.StartInfo = start;
                        p.Start();
                    }
                    #endregion

                    buf = Localizer.cfy( @"" );
                    MessageBox.Show(Localizer.cfy(@""));
                    // As in the first overload, IsBusy is reset only after a successful save and
                    // message.
                    IsBusy = false;
                }
                catch { MessageBox.Show(Localizer.cfy(@"")); }
            }
            #endregion
        }
    }
}
