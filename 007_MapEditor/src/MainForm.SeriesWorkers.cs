/*
 * Writes station series and their data tables into Excel worksheets through Office interop, one
 * block per series. Each worker class holds a starting Row, an index that picks the same position
 * in the context's parallel Series and DataTables lists, a scratch sheet column, and a reference
 * to an export context whose DataSheet receives the cells. Every write method fills four
 * label/value rows at the top of the block, skips one row, and then writes the table one column at
 * a time: the column name first, with that column's values below it. ExportContext2.WriteHeader
 * fills a separate header sheet from the catalog table of the current Startup record.
 * RangeWorkerOne and RangeWorkerTwo take their Parameter/Kind/Period line from ExportContext2.Key
 * rather than from a header object.
 */
using Brisato;
using Microsoft.Office.Interop.Excel;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
namespace MapEditor
{
    public partial class MainForm : Form
    {
        public partial class ExcelExporter
        {
            internal sealed partial class RowCursor
            {
                /// <summary>
                /// In this class Column is the index into Context.Series and Context.DataTables,
                /// and Column2 is the moving sheet column, so both lists need an entry at Column.
                /// Rows Row through Row+3 get a TextResources label in column A and, in column B,
                /// the station code, the station name, the series name, and Parameter, Tipo and
                /// Frequency joined by a TextResources separator.
                /// </summary>
                internal void WriteStations()
                {
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row, 2] = this.Context.Series[this.Column].estacion.Codigo.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 1, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 1, 2] = this.Context.Series[this.Column].estacion.Name.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 2, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 2, 2] = this.Context.Series[this.Column].Name.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 3, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 3, 2] = this.Context.Header.Parameter.ToString() + TextResources.Get("!") + this.Context.Header.Tipo.ToString() + TextResources.Get("!") + this.Context.Header.Frequency.ToString();
                    // Skips the four written rows plus one blank row. For example, with Row 1,
                    // rows 1–4 are filled, row 5 stays empty and the column names land on row 6.
                    // Row is left on that column-name row, not below the data.
                    Row += 5;
                    // Excel cell indexes are 1-based, so the table starts in column A. When the
                    // loop ends, Column2 is one past the last table column.
                    Column2 = 1;
                    int num = 0;
                    // Runs once per DataTable column. A table with no columns writes nothing under
                    // the label rows, and a table with no rows writes only the column names.
                    for (int i = 0; i < this.Context.DataTables[this.Column].Columns.Count; i++)
                    {
                        ((_Worksheet)this.Context.DataSheet).Cells[this.Row, this.Column2] = this.Context.DataTables[this.Column].Columns[i].ColumnName.ToString();
                        // The value cursor restarts for each column, so every column's values
                        // begin directly under its own name.
                        num = this.Row + 1;
                        // ItemArray is 0-based while Column2 is 1-based, so Column2 - 1 equals i
                        // and reads the column whose name was just written. A table with 3 columns
                        // and 10 rows, starting at Row 6, fills names A6:C6 and values A7:C16.
                        for (int j = 0; j < this.Context.DataTables[this.Column].Rows.Count; j++)
                        {
                            ((_Worksheet)this.Context.DataSheet).Cells[num, this.Column2] = this.Context.DataTables[this.Column].Rows[j].ItemArray[this.Column2 - 1];
                            // Moves down one sheet row for each DataRow, in the table's row order.
                            num++;
                        }
                        // Keeps Column2 - 1 equal to i for the next pass.
                        Column2++;
                    }
                }
            }

            /// <summary>
            /// Writes the same block layout as RowCursor. Here StationIndex selects the series and
            /// table, and Column is the moving sheet column.
            /// </summary>
            internal sealed class SeriesWorkerSix
            {
                /// <summary>
                /// Top row of the block. WriteStations advances it by 5, to the column-name row.
                /// </summary>
                public int Row;

                /// <summary>
                /// Index used for both Context.Series and Context.DataTables, so both lists must
                /// hold an entry at this position.
                /// </summary>
                public int StationIndex;

                /// <summary>
                /// Scratch sheet column. It is reset to 1 on each call and ends one past the last
                /// table column.
                /// </summary>
                public int Column;

                /// <summary>
                /// Supplies the target DataSheet, the series and tables, and the Header values for
                /// the fourth label row.
                /// </summary>
                public MainForm.ExcelExporter.ExportContext Context;

                /// <summary>
                /// Fills four label/value rows starting at Row, then lays out the selected
                /// DataTable below them.
                /// </summary>
                internal void WriteStations()
                {
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row, 2] = this.Context.Series[this.StationIndex].estacion.Codigo.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 1, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 1, 2] = this.Context.Series[this.StationIndex].estacion.Name.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 2, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 2, 2] = this.Context.Series[this.StationIndex].Name.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 3, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 3, 2] = this.Context.Header.Parameter.ToString() + TextResources.Get("!") + this.Context.Header.Tipo.ToString() + TextResources.Get("!") + this.Context.Header.Frequency.ToString();
                    // Leaves row Row+4 blank, so the column names sit five rows below the starting
                    // Row.
                    Row += 5;
                    Column = 1;
                    int num = 0;
                    // Column names go on the new Row, and each column's values fill the rows
                    // beneath it.
                    for (int i = 0; i < this.Context.DataTables[this.StationIndex].Columns.Count; i++)
                    {
                        ((_Worksheet)this.Context.DataSheet).Cells[this.Row, this.Column] = this.Context.DataTables[this.StationIndex].Columns[i].ColumnName.ToString();
                        num = this.Row + 1;
                        // Column - 1 turns the 1-based sheet column back into the 0-based
                        // ItemArray position.
                        for (int j = 0; j < this.Context.DataTables[this.StationIndex].Rows.Count; j++)
                        {
                            ((_Worksheet)this.Context.DataSheet).Cells[num, this.Column] = this.Context.DataTables[this.StationIndex].Rows[j].ItemArray[this.Column - 1];
                            num++;
                        }
                        Column++;
                    }
                }
            }

            /// <summary>
            /// Has the same fields and layout as SeriesWorkerSix.
            /// </summary>
            internal sealed class SeriesWorkerSeven
            {
                public int Row;

                public int StationIndex;

                public int Column;

                public MainForm.ExcelExporter.ExportContext Context;

                internal void WriteStations()
                {
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row, 2] = this.Context.Series[this.StationIndex].estacion.Codigo.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 1, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 1, 2] = this.Context.Series[this.StationIndex].estacion.Name.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 2, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 2, 2] = this.Context.Series[this.StationIndex].Name.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 3, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 3, 2] = this.Context.Header.Parameter.ToString() + TextResources.Get("!") + this.Context.Header.Tipo.ToString() + TextResources.Get("!") + this.Context.Header.Frequency.ToString();
                    // Row ends on the column-name row. Moving past the data needs the table's row
                    // count added to it.
                    Row += 5;
                    Column = 1;
                    int num = 0;
                    for (int i = 0; i < this.Context.DataTables[this.StationIndex].Columns.Count; i++)
                    {
                        ((_Worksheet)this.Context.DataSheet).Cells[this.Row, this.Column] = this.Context.DataTables[this.StationIndex].Columns[i].ColumnName.ToString();
                        num = this.Row + 1;
                        // With zero DataRows this loop is skipped, so only the column name is
                        // written.
                        for (int j = 0; j < this.Context.DataTables[this.StationIndex].Rows.Count; j++)
                        {
                            ((_Worksheet)this.Context.DataSheet).Cells[num, this.Column] = this.Context.DataTables[this.StationIndex].Rows[j].ItemArray[this.Column - 1];
                            num++;
                        }
                        Column++;
                    }
                }
            }

            /// <summary>
            /// Has the same fields and layout as SeriesWorkerSix.
            /// </summary>
            internal sealed class SeriesWorkerEight
            {
                public int Row;

                public int StationIndex;

                public int Column;

                public MainForm.ExcelExporter.ExportContext Context;

                internal void WriteStations()
                {
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row, 2] = this.Context.Series[this.StationIndex].estacion.Codigo.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 1, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 1, 2] = this.Context.Series[this.StationIndex].estacion.Name.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 2, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 2, 2] = this.Context.Series[this.StationIndex].Name.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 3, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 3, 2] = this.Context.Header.Parameter.ToString() + TextResources.Get("!") + this.Context.Header.Tipo.ToString() + TextResources.Get("!") + this.Context.Header.Frequency.ToString();
                    // Starting at Row 10, the labels fill rows 10–13 and the names go on row 15.
                    Row += 5;
                    Column = 1;
                    int num = 0;
                    for (int i = 0; i < this.Context.DataTables[this.StationIndex].Columns.Count; i++)
                    {
                        ((_Worksheet)this.Context.DataSheet).Cells[this.Row, this.Column] = this.Context.DataTables[this.StationIndex].Columns[i].ColumnName.ToString();
                        num = this.Row + 1;
                        // Values start one row below the name row because num was set to Row + 1.
                        for (int j = 0; j < this.Context.DataTables[this.StationIndex].Rows.Count; j++)
                        {
                            ((_Worksheet)this.Context.DataSheet).Cells[num, this.Column] = this.Context.DataTables[this.StationIndex].Rows[j].ItemArray[this.Column - 1];
                            num++;
                        }
                        Column++;
                    }
                }
            }

            /// <summary>
            /// Has the same fields and layout as SeriesWorkerSix.
            /// </summary>
            internal sealed class SeriesWorkerNine
            {
                public int Row;

                public int StationIndex;

                public int Column;

                public MainForm.ExcelExporter.ExportContext Context;

                internal void WriteStations()
                {
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row, 2] = this.Context.Series[this.StationIndex].estacion.Codigo.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 1, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 1, 2] = this.Context.Series[this.StationIndex].estacion.Name.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 2, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 2, 2] = this.Context.Series[this.StationIndex].Name.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 3, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 3, 2] = this.Context.Header.Parameter.ToString() + TextResources.Get("!") + this.Context.Header.Tipo.ToString() + TextResources.Get("!") + this.Context.Header.Frequency.ToString();
                    Row += 5;
                    // Resetting to 1 makes every table start in column A, whatever an earlier call
                    // left here.
                    Column = 1;
                    int num = 0;
                    for (int i = 0; i < this.Context.DataTables[this.StationIndex].Columns.Count; i++)
                    {
                        ((_Worksheet)this.Context.DataSheet).Cells[this.Row, this.Column] = this.Context.DataTables[this.StationIndex].Columns[i].ColumnName.ToString();
                        num = this.Row + 1;
                        for (int j = 0; j < this.Context.DataTables[this.StationIndex].Rows.Count; j++)
                        {
                            ((_Worksheet)this.Context.DataSheet).Cells[num, this.Column] = this.Context.DataTables[this.StationIndex].Rows[j].ItemArray[this.Column - 1];
                            num++;
                        }
                        Column++;
                    }
                }
            }

            /// <summary>
            /// Has the same fields and layout as SeriesWorkerSix.
            /// </summary>
            internal sealed class SeriesWorkerTen
            {
                public int Row;

                public int StationIndex;

                public int Column;

                public MainForm.ExcelExporter.ExportContext Context;

                internal void WriteStations()
                {
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row, 2] = this.Context.Series[this.StationIndex].estacion.Codigo.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 1, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 1, 2] = this.Context.Series[this.StationIndex].estacion.Name.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 2, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 2, 2] = this.Context.Series[this.StationIndex].Name.ToString();
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 3, 1] = TextResources.Get("");
                    ((_Worksheet)this.Context.DataSheet).Cells[this.Row + 3, 2] = this.Context.Header.Parameter.ToString() + TextResources.Get("!") + this.Context.Header.Tipo.ToString() + TextResources.Get("!") + this.Context.Header.Frequency.ToString();
                    Row += 5;
                    Column = 1;
                    int num = 0;
                    // Iterates over the table of StationIndex, not over the Series list, so the
                    // table's shape alone sets the width of the block.
                    for (int i = 0; i < this.Context.DataTables[this.StationIndex].Columns.Count; i++)
                    {
                        ((_Worksheet)this.Context.DataSheet).Cells[this.Row, this.Column] = this.Context.DataTables[this.StationIndex].Columns[i].ColumnName.ToString();
                        num = this.Row + 1;
                        for (int j = 0; j < this.Context.DataTables[this.StationIndex].Rows.Count; j++)
                        {
                            ((_Worksheet)this.Context.DataSheet).Cells[num, this.Column] = this.Context.DataTables[this.StationIndex].Rows[j].ItemArray[this.Column - 1];
                            num++;
                        }
                        Column++;
                    }
                }
            }

            /// <summary>
            /// Key for ExportContext2. The ToString results of its three Brisato values, joined by
            /// a TextResources separator, form the fourth label row of RangeWorker blocks.
            /// </summary>
            internal sealed class ExportRequestWithRange
            {
                /// <summary>
                /// First part of that joined text.
                /// </summary>
                public Brisato.Parametro Parameter;

                /// <summary>
                /// Second part, written between the two separators.
                /// </summary>
                public Brisato.Tipo Kind;

                /// <summary>
                /// Third part, written after the second separator.
                /// </summary>
                public Brisato.Temporalidad Period;
            }

            /// <summary>
            /// Shared state for RangeWorkerOne and RangeWorkerTwo: two sheets, two parallel lists
            /// and the key. WriteHeader touches only HeaderSheet and the Startup catalog; it does
            /// not use the series data.
            /// </summary>
            internal sealed class ExportContext2
            {
                /// <summary>
                /// Sheet that WriteHeader renames and fills with the catalog table.
                /// </summary>
                public Worksheet HeaderSheet;

                /// <summary>
                /// Sheet that receives the per-series blocks written by the RangeWorker classes.
                /// </summary>
                public Worksheet DataSheet;

                /// <summary>
                /// Indexed by SeriesIndex in step with DataTables. Entry k describes the station
                /// and series whose values are in table k.
                /// </summary>
                public List<Brisato.Serie> Series;

                /// <summary>
                /// Each table is copied column by column under its series block.
                /// </summary>
                public List<System.Data.DataTable> DataTables;

                /// <summary>
                /// Read by the workers for the fourth label row of every block.
                /// </summary>
                public MainForm.ExcelExporter.ExportRequestWithRange Key;

                /// <summary>
                /// Renames the sheet, writes a label at row 2, column 3, and merges the range
                /// between two TextResources addresses. Merge(true) merges each row of that range
                /// separately. The range is then centred and given a medium continuous border.
                /// Another label goes at row 4, column 2, and the catalog of
                /// Startup.Records[Startup.RetryCount] follows from row 5, so that record must
                /// exist.
                /// </summary>
                internal void WriteHeader()
                {
                    ((_Worksheet)this.HeaderSheet).Name = TextResources.Get("");
                    ((_Worksheet)this.HeaderSheet).Cells[2, 3] = TextResources.Get("");
                    ((_Worksheet)this.HeaderSheet).get_Range(TextResources.Get("@ĳ"), TextResources.Get("Lĳ")).Merge(true);
                    ((_Worksheet)this.HeaderSheet).get_Range(TextResources.Get("@ĳ"), TextResources.Get("Lĳ")).HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    ((_Worksheet)this.HeaderSheet).get_Range(TextResources.Get("@ĳ"), TextResources.Get("Lĳ")).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlMedium, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                    ((_Worksheet)this.HeaderSheet).Cells[4, 2] = TextResources.Get("");
                    // Counts catalog columns from 1. Sheet column num + 1 shifts the table to
                    // start in column B, and ItemArray[num - 1] reads the matching 0-based value.
                    int num = 1;
                    // Data rows start on row 6, directly under the column names on row 5.
                    int num2 = 6;
                    // For example, a catalog with 2 columns and 3 rows puts its names in B5:C5 and
                    // its values in B6:C8.
                    foreach (DataColumn dataColumn in Startup.Records[Startup.RetryCount].Model.Catalogo.Columns)
                    {
                        // Writes through Cells on the Worksheet directly, unlike the _Worksheet
                        // casts above. It is the same sheet.
                        this.HeaderSheet.Cells[5, num + 1] = dataColumn.ColumnName.ToString();
                        // Restarts at row 6 for each column, so all columns line up.
                        num2 = 6;
                        // Walks the catalog rows in table order. An empty catalog leaves only the
                        // names on row 5.
                        foreach (DataRow dataRow in Startup.Records[Startup.RetryCount].Model.Catalogo.Rows)
                        {
                            // num - 1 is the 0-based position of the current column, so the value
                            // lands under its own name.
                            this.HeaderSheet.Cells[num2, num + 1] = dataRow.ItemArray[num - 1];
                            // Moves down one sheet row for each catalog row.
                            num2++;
                        }
                        // Moves to the next catalog column and the next sheet column together.
                        num++;
                    }
                }
            }

            /// <summary>
            /// Same block layout as the SeriesWorker classes, but it reads from ExportContext2. The
            /// fourth label row uses Builder.Key instead of a header object.
            /// </summary>
            internal sealed class RangeWorkerOne
            {
                /// <summary>
                /// Block start. WriteSeries advances it by 5.
                /// </summary>
                public int Row;

                /// <summary>
                /// Index into both Builder.Series and Builder.DataTables.
                /// </summary>
                public int SeriesIndex;

                /// <summary>
                /// Moving sheet column. It is reset to 1 on each call.
                /// </summary>
                public int Column;

                /// <summary>
                /// Supplies DataSheet, Series, DataTables and Key.
                /// </summary>
                public MainForm.ExcelExporter.ExportContext2 Builder;

                /// <summary>
                /// Writes station code, station name, series name and the Key line in column B of
                /// rows Row through Row+3, then writes the table starting five rows down.
                /// </summary>
                internal void WriteSeries()
                {
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row, 1] = TextResources.Get("");
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row, 2] = this.Builder.Series[this.SeriesIndex].estacion.Codigo.ToString();
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row + 1, 1] = TextResources.Get("");
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row + 1, 2] = this.Builder.Series[this.SeriesIndex].estacion.Name.ToString();
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row + 2, 1] = TextResources.Get("");
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row + 2, 2] = this.Builder.Series[this.SeriesIndex].Name.ToString();
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row + 3, 1] = TextResources.Get("");
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row + 3, 2] = this.Builder.Key.Parameter.ToString() + TextResources.Get("!") + this.Builder.Key.Kind.ToString() + TextResources.Get("!") + this.Builder.Key.Period.ToString();
                    // With Row 1, the column names go on row 6 and the values start on row 7.
                    Row += 5;
                    Column = 1;
                    int num = 0;
                    // Block width equals the column count of DataTables[SeriesIndex].
                    for (int i = 0; i < this.Builder.DataTables[this.SeriesIndex].Columns.Count; i++)
                    {
                        ((_Worksheet)this.Builder.DataSheet).Cells[this.Row, this.Column] = this.Builder.DataTables[this.SeriesIndex].Columns[i].ColumnName.ToString();
                        num = this.Row + 1;
                        // Each DataRow fills one sheet row under the column name.
                        for (int j = 0; j < this.Builder.DataTables[this.SeriesIndex].Rows.Count; j++)
                        {
                            ((_Worksheet)this.Builder.DataSheet).Cells[num, this.Column] = this.Builder.DataTables[this.SeriesIndex].Rows[j].ItemArray[this.Column - 1];
                            num++;
                        }
                        Column++;
                    }
                }
            }

            /// <summary>
            /// Same fields and layout as RangeWorkerOne. Its method is named WriteSeriesTables.
            /// </summary>
            internal sealed class RangeWorkerTwo
            {
                public int Row;

                public int SeriesIndex;

                public int Column;

                public MainForm.ExcelExporter.ExportContext2 Builder;

                /// <summary>
                /// Same four label rows and table layout as RangeWorkerOne.WriteSeries, with
                /// Parameter, Kind and Period taken from Builder.Key.
                /// </summary>
                internal void WriteSeriesTables()
                {
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row, 1] = TextResources.Get("");
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row, 2] = this.Builder.Series[this.SeriesIndex].estacion.Codigo.ToString();
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row + 1, 1] = TextResources.Get("");
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row + 1, 2] = this.Builder.Series[this.SeriesIndex].estacion.Name.ToString();
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row + 2, 1] = TextResources.Get("");
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row + 2, 2] = this.Builder.Series[this.SeriesIndex].Name.ToString();
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row + 3, 1] = TextResources.Get("");
                    ((_Worksheet)this.Builder.DataSheet).Cells[this.Row + 3, 2] = this.Builder.Key.Parameter.ToString() + TextResources.Get("!") + this.Builder.Key.Kind.ToString() + TextResources.Get("!") + this.Builder.Key.Period.ToString();
                    // Row is left on the column-name row after the call.
                    Row += 5;
                    Column = 1;
                    int num = 0;
                    for (int i = 0; i < this.Builder.DataTables[this.SeriesIndex].Columns.Count; i++)
                    {
                        ((_Worksheet)this.Builder.DataSheet).Cells[this.Row, this.Column] = this.Builder.DataTables[this.SeriesIndex].Columns[i].ColumnName.ToString();
                        num = this.Row + 1;
                        // Values fill rows Row + 1 through Row + row count in the current sheet
                        // column.
                        for (int j = 0; j < this.Builder.DataTables[this.SeriesIndex].Rows.Count; j++)
                        {
                            ((_Worksheet)this.Builder.DataSheet).Cells[num, this.Column] = this.Builder.DataTables[this.SeriesIndex].Rows[j].ItemArray[this.Column - 1];
                            num++;
                        }
                        Column++;
                    }
                }
            }

            internal sealed partial class RangeWorkerThree
            {
                /// <summary>
                /// Block start row, as in RangeWorkerOne.
                /// </summary>
                public int Row;

                /// <summary>
                /// Index into Builder.Series and Builder.DataTables.
                /// </summary>
                public int SeriesIndex;

                /// <summary>
                /// Sheet column cursor, as in RangeWorkerOne.
                /// </summary>
                public int Column;

                /// <summary>
                /// ExportContext2 that supplies the sheet, the lists and the key.
                /// </summary>
                public MainForm.ExcelExporter.ExportContext2 Builder;
            }
        }
    }
}
