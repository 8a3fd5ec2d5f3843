/*
 * Holds small helper objects whose parameterless methods each do one piece of the map editor's
 * export, layer or file work. Each RangeWorker writes one station's block into an Excel worksheet
 * and moves its own row and column position as it goes. The block is four labelled header rows, a
 * blank row, then the series' DataTable with column names on one row and values below. ExportJob
 * and FileOpenContext read the file name from a dialog when their method runs and pass it, with
 * the stored choices, to the form's exporter or map loader. ContourContext and DelegateCache
 * supply Serie predicates that match parameter, type and timeframe, some also requiring a minimum
 * data length, and DelegateCache keeps static delegate slots beside one shared instance.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brisato;
using Excel = Microsoft.Office.Interop.Excel;

namespace MapEditor
{
    public partial class MainForm : Form
    {
        public partial class ExcelExporter
        {
            internal sealed partial class RangeWorkerThree
            {
                /// <summary>
                /// Writes the block for the series at SeriesIndex starting at Row, taking the
                /// sheet, series, key and tables from Builder. Row and Column are changed, so a
                /// caller that reuses this object sees the moved position. Example: with Row = 1
                /// and a table of 3 columns and 2 rows, rows 1 to 4 hold labels and values and row
                /// 5 stays empty. Column names go to row 6 in columns 1 to 3 and data to rows 7 and
                /// 8. The call ends with Row = 6 and Column = 4.
                /// </summary>
                internal void WriteStationSheet()
                {
                    // DataSheet is cast to the Excel _Worksheet interface so its 1-based Cells
                    // indexer can be assigned directly.
                    Excel._Worksheet sheet = (Excel._Worksheet)Builder.DataSheet;

                    // In each header row, column 1 takes a label from TextResources and column 2
                    // the matching value; rows Row to Row + 3 are filled before any table data.
                    sheet.Cells[Row, 1] = TextResources.Get("");
                    sheet.Cells[Row, 2] = Builder.Series[SeriesIndex].estacion.Codigo.ToString();
                    sheet.Cells[Row + 1, 1] = TextResources.Get("");
                    sheet.Cells[Row + 1, 2] = Builder.Series[SeriesIndex].estacion.Name.ToString();
                    sheet.Cells[Row + 2, 1] = TextResources.Get("");
                    sheet.Cells[Row + 2, 2] = Builder.Series[SeriesIndex].Name.ToString();
                    sheet.Cells[Row + 3, 1] = TextResources.Get("");
                    // The key's Parameter, Kind and Period go into one cell, with the text
                    // TextResources returns for "!" placed between each pair.
                    sheet.Cells[Row + 3, 2] = Builder.Key.Parameter.ToString() + TextResources.Get("!") + Builder.Key.Kind.ToString() + TextResources.Get("!") + Builder.Key.Period.ToString();

                    // Adding 5 leaves Row + 4 as a blank spacer and puts the column-name row below
                    // it; Column restarts at 1 so the table begins in column 1 wherever the
                    // previous call stopped.
                    Row += 5;
                    Column = 1;
                    int cellRow = 0;
                    // The table is written column by column: each pass puts one column name on the
                    // header row, then walks every data row downward under it. A table with no
                    // columns writes nothing here, but Row has still moved by 5.
                    for (int col = 0; col < Builder.DataTables[SeriesIndex].Columns.Count; col++)
                    {
                        sheet.Cells[Row, Column] = Builder.DataTables[SeriesIndex].Columns[col].ColumnName.ToString();
                        // cellRow restarts just under the header row for each column, so every
                        // column's values begin on the same row.
                        cellRow = Row + 1;
                        for (int r = 0; r < Builder.DataTables[SeriesIndex].Rows.Count; r++)
                        {
                            // Column - 1 equals col on every pass, since Column starts at 1 while
                            // col starts at 0 and both advance once per pass; the value comes from
                            // that position in the row's ItemArray.
                            sheet.Cells[cellRow, Column] = Builder.DataTables[SeriesIndex].Rows[r].ItemArray[Column - 1];
                            cellRow++;
                        }
                        // After the loop Column is one past the last written column and Row still
                        // points at the column-name row, not below the data.
                        Column++;
                    }
                }
            }

            /// <summary>
            /// Writes the same layout as RangeWorkerThree, but its position and station index are
            /// public fields the caller sets before the call, and the sheet, series, key and tables
            /// come from Context.
            /// </summary>
            internal sealed class RangeWorkerFour
            {
                /// <summary>
                /// First header row of this station on entry; the method leaves it on the
                /// column-name row, RowIndex + 5 from its entry value.
                /// </summary>
                public int RowIndex;
                /// <summary>
                /// Indexes both Context.Series and Context.DataTables, so the two lists must line
                /// up entry for entry.
                /// </summary>
                public int StationIndex;
                /// <summary>
                /// Any value set before the call is ignored because the method resets it to 1
                /// before the table; afterwards it is one past the last written column.
                /// </summary>
                public int ColumnIndex;
                public ExportContext2 Context;

                /// <summary>
                /// Example: RowIndex = 10 with a 2-column, 4-row table gives header rows 10 to 13
                /// and column names on row 15. Data fills rows 16 to 19, and the call leaves
                /// RowIndex = 15 and ColumnIndex = 3.
                /// </summary>
                internal void WriteStationSheet()
                {
                    Excel._Worksheet sheet = (Excel._Worksheet)Context.DataSheet;

                    sheet.Cells[RowIndex, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex, 2] = Context.Series[StationIndex].estacion.Codigo.ToString();
                    sheet.Cells[RowIndex + 1, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex + 1, 2] = Context.Series[StationIndex].estacion.Name.ToString();
                    sheet.Cells[RowIndex + 2, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex + 2, 2] = Context.Series[StationIndex].Name.ToString();
                    sheet.Cells[RowIndex + 3, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex + 3, 2] = Context.Key.Parameter.ToString() + TextResources.Get("!") + Context.Key.Kind.ToString() + TextResources.Get("!") + Context.Key.Period.ToString();

                    RowIndex += 5;
                    ColumnIndex = 1;
                    int cellRow = 0;
                    for (int col = 0; col < Context.DataTables[StationIndex].Columns.Count; col++)
                    {
                        sheet.Cells[RowIndex, ColumnIndex] = Context.DataTables[StationIndex].Columns[col].ColumnName.ToString();
                        cellRow = RowIndex + 1;
                        for (int r = 0; r < Context.DataTables[StationIndex].Rows.Count; r++)
                        {
                            // ColumnIndex - 1 tracks col exactly, so each value lands under its
                            // own column name.
                            sheet.Cells[cellRow, ColumnIndex] = Context.DataTables[StationIndex].Rows[r].ItemArray[ColumnIndex - 1];
                            cellRow++;
                        }
                        ColumnIndex++;
                    }
                }
            }

            /// <summary>
            /// Same code as RangeWorkerFour; each instance keeps its own RowIndex, StationIndex and
            /// ColumnIndex, so separate instances hold independent positions even when their
            /// Context fields refer to one object.
            /// </summary>
            internal sealed class RangeWorkerFive
            {
                public int RowIndex;
                public int StationIndex;
                public int ColumnIndex;
                public ExportContext2 Context;

                internal void WriteStationSheet()
                {
                    Excel._Worksheet sheet = (Excel._Worksheet)Context.DataSheet;

                    sheet.Cells[RowIndex, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex, 2] = Context.Series[StationIndex].estacion.Codigo.ToString();
                    sheet.Cells[RowIndex + 1, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex + 1, 2] = Context.Series[StationIndex].estacion.Name.ToString();
                    sheet.Cells[RowIndex + 2, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex + 2, 2] = Context.Series[StationIndex].Name.ToString();
                    sheet.Cells[RowIndex + 3, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex + 3, 2] = Context.Key.Parameter.ToString() + TextResources.Get("!") + Context.Key.Kind.ToString() + TextResources.Get("!") + Context.Key.Period.ToString();

                    RowIndex += 5;
                    ColumnIndex = 1;
                    int cellRow = 0;
                    for (int col = 0; col < Context.DataTables[StationIndex].Columns.Count; col++)
                    {
                        sheet.Cells[RowIndex, ColumnIndex] = Context.DataTables[StationIndex].Columns[col].ColumnName.ToString();
                        cellRow = RowIndex + 1;
                        for (int r = 0; r < Context.DataTables[StationIndex].Rows.Count; r++)
                        {
                            sheet.Cells[cellRow, ColumnIndex] = Context.DataTables[StationIndex].Rows[r].ItemArray[ColumnIndex - 1];
                            cellRow++;
                        }
                        ColumnIndex++;
                    }
                }
            }

            /// <summary>
            /// Same code as RangeWorkerFour, with its own position fields that the caller must set
            /// before WriteStationSheet runs.
            /// </summary>
            internal sealed class RangeWorkerSix
            {
                public int RowIndex;
                public int StationIndex;
                public int ColumnIndex;
                public ExportContext2 Context;

                internal void WriteStationSheet()
                {
                    Excel._Worksheet sheet = (Excel._Worksheet)Context.DataSheet;

                    sheet.Cells[RowIndex, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex, 2] = Context.Series[StationIndex].estacion.Codigo.ToString();
                    sheet.Cells[RowIndex + 1, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex + 1, 2] = Context.Series[StationIndex].estacion.Name.ToString();
                    sheet.Cells[RowIndex + 2, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex + 2, 2] = Context.Series[StationIndex].Name.ToString();
                    sheet.Cells[RowIndex + 3, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex + 3, 2] = Context.Key.Parameter.ToString() + TextResources.Get("!") + Context.Key.Kind.ToString() + TextResources.Get("!") + Context.Key.Period.ToString();

                    RowIndex += 5;
                    ColumnIndex = 1;
                    int cellRow = 0;
                    for (int col = 0; col < Context.DataTables[StationIndex].Columns.Count; col++)
                    {
                        sheet.Cells[RowIndex, ColumnIndex] = Context.DataTables[StationIndex].Columns[col].ColumnName.ToString();
                        cellRow = RowIndex + 1;
                        for (int r = 0; r < Context.DataTables[StationIndex].Rows.Count; r++)
                        {
                            sheet.Cells[cellRow, ColumnIndex] = Context.DataTables[StationIndex].Rows[r].ItemArray[ColumnIndex - 1];
                            cellRow++;
                        }
                        ColumnIndex++;
                    }
                }
            }

            /// <summary>
            /// Same code as RangeWorkerFour; RowIndex and ColumnIndex are left moved after the
            /// call, as in the other workers.
            /// </summary>
            internal sealed class RangeWorkerSeven
            {
                public int RowIndex;
                public int StationIndex;
                public int ColumnIndex;
                public ExportContext2 Context;

                internal void WriteStationSheet()
                {
                    Excel._Worksheet sheet = (Excel._Worksheet)Context.DataSheet;

                    sheet.Cells[RowIndex, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex, 2] = Context.Series[StationIndex].estacion.Codigo.ToString();
                    sheet.Cells[RowIndex + 1, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex + 1, 2] = Context.Series[StationIndex].estacion.Name.ToString();
                    sheet.Cells[RowIndex + 2, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex + 2, 2] = Context.Series[StationIndex].Name.ToString();
                    sheet.Cells[RowIndex + 3, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex + 3, 2] = Context.Key.Parameter.ToString() + TextResources.Get("!") + Context.Key.Kind.ToString() + TextResources.Get("!") + Context.Key.Period.ToString();

                    RowIndex += 5;
                    ColumnIndex = 1;
                    int cellRow = 0;
                    for (int col = 0; col < Context.DataTables[StationIndex].Columns.Count; col++)
                    {
                        sheet.Cells[RowIndex, ColumnIndex] = Context.DataTables[StationIndex].Columns[col].ColumnName.ToString();
                        cellRow = RowIndex + 1;
                        for (int r = 0; r < Context.DataTables[StationIndex].Rows.Count; r++)
                        {
                            sheet.Cells[cellRow, ColumnIndex] = Context.DataTables[StationIndex].Rows[r].ItemArray[ColumnIndex - 1];
                            cellRow++;
                        }
                        ColumnIndex++;
                    }
                }
            }

            /// <summary>
            /// Same code as RangeWorkerFour; StationIndex must be valid for both Context.Series and
            /// Context.DataTables or the indexing fails.
            /// </summary>
            internal sealed class RangeWorkerEight
            {
                public int RowIndex;
                public int StationIndex;
                public int ColumnIndex;
                public ExportContext2 Context;

                internal void WriteStationSheet()
                {
                    Excel._Worksheet sheet = (Excel._Worksheet)Context.DataSheet;

                    sheet.Cells[RowIndex, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex, 2] = Context.Series[StationIndex].estacion.Codigo.ToString();
                    sheet.Cells[RowIndex + 1, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex + 1, 2] = Context.Series[StationIndex].estacion.Name.ToString();
                    sheet.Cells[RowIndex + 2, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex + 2, 2] = Context.Series[StationIndex].Name.ToString();
                    sheet.Cells[RowIndex + 3, 1] = TextResources.Get("");
                    sheet.Cells[RowIndex + 3, 2] = Context.Key.Parameter.ToString() + TextResources.Get("!") + Context.Key.Kind.ToString() + TextResources.Get("!") + Context.Key.Period.ToString();

                    RowIndex += 5;
                    ColumnIndex = 1;
                    int cellRow = 0;
                    for (int col = 0; col < Context.DataTables[StationIndex].Columns.Count; col++)
                    {
                        sheet.Cells[RowIndex, ColumnIndex] = Context.DataTables[StationIndex].Columns[col].ColumnName.ToString();
                        cellRow = RowIndex + 1;
                        for (int r = 0; r < Context.DataTables[StationIndex].Rows.Count; r++)
                        {
                            sheet.Cells[cellRow, ColumnIndex] = Context.DataTables[StationIndex].Rows[r].ItemArray[ColumnIndex - 1];
                            cellRow++;
                        }
                        ColumnIndex++;
                    }
                }
            }

            /// <summary>
            /// Holds a layer name so adding it to the form's map view can run later through a
            /// parameterless call.
            /// </summary>
            internal sealed class LayerAdder
            {
                public string LayerName;
                public ExcelExporter Owner;

                internal void AddLayerToMap()
                {
                    // Owner.Owner reaches the form through the exporter; the target map is
                    // whatever SelectedMapIndex holds when this runs, not when LayerName was set.
                    Owner.Owner.mapHost.MapView.AddLayer(LayerName, Owner.Owner.mapHost.MapView.SelectedMapIndex);
                }
            }
        }

        /// <summary>
        /// Carries the dialog and export choices that ExportJob reads when one of its save methods
        /// runs.
        /// </summary>
        private sealed class ExportContext
        {
            /// <summary>
            /// Only FileName is read, and only at call time, so the dialog must already hold the
            /// chosen path before a job method runs.
            /// </summary>
            public SaveFileDialog SaveDialog;
            public Parametro Parameter;
            public Tipo SerieType;
            public Temporalidad Timeframe;
            public MainForm Form;
        }

        /// <summary>
        /// Four parameterless entry points choose Excel or text output, and whole series or a
        /// range; each forwards the same stored parameter, type, timeframe and Option.
        /// </summary>
        private sealed class ExportJob
        {
            /// <summary>
            /// Passed unchanged to both ExportExcel and ExportText.
            /// </summary>
            public bool Option;
            /// <summary>
            /// RangeStart and RangeEnd are read only by the two methods whose names end in Range.
            /// </summary>
            public double RangeStart;
            public double RangeEnd;
            public ExportContext State;

            internal void SaveSeriesTable()
            {
                // The two range arguments are passed as 0d, 0d here, unlike SaveSeriesTableRange,
                // which passes RangeStart and RangeEnd.
                State.Form.Exporter.ExportExcel(State.SaveDialog.FileName, State.Parameter, State.SerieType, State.Timeframe, Option, 0d, 0d);
            }

            internal void SaveSeriesTableRange()
            {
                State.Form.Exporter.ExportExcel(State.SaveDialog.FileName, State.Parameter, State.SerieType, State.Timeframe, Option, RangeStart, RangeEnd);
            }

            internal void SaveSeriesTableAlt()
            {
                // Same arguments as SaveSeriesTable, sent to ExportText instead of ExportExcel.
                State.Form.Exporter.ExportText(State.SaveDialog.FileName, State.Parameter, State.SerieType, State.Timeframe, Option, 0d, 0d);
            }

            internal void SaveSeriesTableAltRange()
            {
                // Text output with the stored range bounds, mirroring SaveSeriesTableRange.
                State.Form.Exporter.ExportText(State.SaveDialog.FileName, State.Parameter, State.SerieType, State.Timeframe, Option, RangeStart, RangeEnd);
            }
        }

        /// <summary>
        /// Pairs an ExportOptionsForm with two predicate slots; its methods compare a Serie with
        /// the form's parameter, item type and timeframe.
        /// </summary>
        private sealed class ContourContext
        {
            public ExportOptionsForm Criteria;
            public Func<Serie, bool> PlainPredicate;
            public Func<Serie, bool> MonthlyPredicate;

            /// <summary>
            /// A series also needs strictly more than Period values; with Period = 5 it needs at
            /// least 6.
            /// </summary>
            internal bool MatchesCriteria(Serie serie)
            {
                return serie.parametro == Criteria.Parameter
                    && serie.TipoS == Criteria.ItemType
                    && serie.temporalidad == Criteria.Timeframe
                    && serie.Datos.Length > Criteria.Period;
            }

            /// <summary>
            /// Same test with the length bound scaled by 12: with Period = 5 the series needs more
            /// than 60 values, that is at least 61.
            /// </summary>
            internal bool MatchesMonthlyCriteria(Serie serie)
            {
                return serie.parametro == Criteria.Parameter
                    && serie.TipoS == Criteria.ItemType
                    && serie.temporalidad == Criteria.Timeframe
                    && serie.Datos.Length > Criteria.Period * 12;
            }
        }

        private sealed class PointKey
        {
            public PointF Anchor;

            internal bool EqualsAnchor(PointF point)
            {
                // PointF equality compares X and Y exactly as floats, so a point off from Anchor
                // by any rounding amount does not match.
                return point == Anchor;
            }
        }

        /// <summary>
        /// Holds static delegate fields and one static instance whose methods have matching shapes;
        /// the fields stay null until something assigns them.
        /// </summary>
        [Serializable]
        private sealed class DelegateCache
        {
            public static Func<int, int> IdentityFunc;
            public static Func<Serie, bool> SerieMatcher;
            public static ThreadStart WorkerStartOne;
            public static ThreadStart WorkerStartTwo;
            public static ThreadStart WorkerStartThree;
            public static ThreadStart WorkerStartFour;
            public static ThreadStart WorkerStartFive;
            public static Func<Serie, bool> SeriesTestA;
            public static Func<Serie, bool> SeriesTestB;
            public static Func<Serie, bool> SeriesTestC;
            public static Func<Serie, bool> SeriesTestD;
            public static Func<Serie, bool> SeriesTestE;
            public static Func<Serie, bool> SeriesTestF;
            public static Func<Serie, bool> SeriesTestG;
            public static Func<Serie, bool> SeriesTestH;
            public static Func<Serie, bool> SeriesTestI;
            /// <summary>
            /// Created once when the type is initialised and shared by every user of the class.
            /// </summary>
            public static readonly DelegateCache Instance = new DelegateCache();

            /// <summary>
            /// Returns its argument unchanged, in the Func&lt;int, int&gt; shape of IdentityFunc.
            /// </summary>
            internal int Identity(int value)
            {
                return value;
            }

            /// <summary>
            /// True only when the series is Parametro.prec, Tipo.analysis and Temporalidad.mensual
            /// and has at least 30 values: 29 values gives false, 30 gives true.
            /// </summary>
            internal bool LacksEnoughData(Serie serie)
            {
                return serie.parametro == Parametro.prec
                    && serie.TipoS == Tipo.analysis
                    && serie.temporalidad == Temporalidad.mensual
                    && serie.Datos.Count() >= 30;
            }

            /// <summary>
            /// NoOpA to NoOpE have empty bodies; their void, parameterless shape matches
            /// ThreadStart, so a thread started with one ends at once.
            /// </summary>
            internal void NoOpA()
            {
            }

            internal void NoOpB()
            {
            }

            internal void NoOpC()
            {
            }

            internal void NoOpD()
            {
            }

            internal void NoOpE()
            {
            }

            /// <summary>
            /// IsMonthlyTypeSevenA through IsMonthlyTypeSevenI all test the same three conditions,
            /// Parametro.prec, Tipo.acumulado and Temporalidad.mensual, with no check on data
            /// length, so a matching series with no values still passes.
            /// </summary>
            internal bool IsMonthlyTypeSevenA(Serie serie)
            {
                return serie.parametro == Parametro.prec && serie.TipoS == Tipo.acumulado && serie.temporalidad == Temporalidad.mensual;
            }

            internal bool IsMonthlyTypeSevenB(Serie serie)
            {
                return serie.parametro == Parametro.prec && serie.TipoS == Tipo.acumulado && serie.temporalidad == Temporalidad.mensual;
            }

            internal bool IsMonthlyTypeSevenC(Serie serie)
            {
                return serie.parametro == Parametro.prec && serie.TipoS == Tipo.acumulado && serie.temporalidad == Temporalidad.mensual;
            }

            internal bool IsMonthlyTypeSevenD(Serie serie)
            {
                return serie.parametro == Parametro.prec && serie.TipoS == Tipo.acumulado && serie.temporalidad == Temporalidad.mensual;
            }

            internal bool IsMonthlyTypeSevenE(Serie serie)
            {
                return serie.parametro == Parametro.prec && serie.TipoS == Tipo.acumulado && serie.temporalidad == Temporalidad.mensual;
            }

            internal bool IsMonthlyTypeSevenF(Serie serie)
            {
                return serie.parametro == Parametro.prec && serie.TipoS == Tipo.acumulado && serie.temporalidad == Temporalidad.mensual;
            }

            internal bool IsMonthlyTypeSevenG(Serie serie)
            {
                return serie.parametro == Parametro.prec && serie.TipoS == Tipo.acumulado && serie.temporalidad == Temporalidad.mensual;
            }

            internal bool IsMonthlyTypeSevenH(Serie serie)
            {
                return serie.parametro == Parametro.prec && serie.TipoS == Tipo.acumulado && serie.temporalidad == Temporalidad.mensual;
            }

            internal bool IsMonthlyTypeSevenI(Serie serie)
            {
                return serie.parametro == Parametro.prec && serie.TipoS == Tipo.acumulado && serie.temporalidad == Temporalidad.mensual;
            }
        }

        /// <summary>
        /// Holds the form and the open dialog so loading the chosen map can run through a
        /// parameterless call.
        /// </summary>
        private sealed class FileOpenContext
        {
            public MainForm Owner;
            public OpenFileDialog OpenDialog;

            internal void OpenSelectedFile()
            {
                // FileName is read when this runs, so LoadMapFile receives whatever the dialog
                // holds at that moment.
                Owner.LoadMapFile(OpenDialog.FileName);
            }
        }
    }
}
