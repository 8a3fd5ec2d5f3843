/*
 * Drives the main form's controls from the ExcelExporter helper and writes station catalogs and
 * series tables to Excel worksheets. LoadStations and ApplyLayerChanges call a chain of small
 * parameterless methods through Owner.Invoke, so each control change runs on the form's UI thread,
 * in the listed order. Startup.Records and Startup.RetryCount together pick the current
 * AnalysisSettings record, and the layer, catalog and sheet methods all read that record. The
 * nested classes keep their inputs in fields that their parameterless methods read, so those
 * methods fit MethodInvoker or ThreadStart delegates. The sheet writers fill Interop worksheets
 * one cell at a time: first a label block, then a header row, then the data rows.
 */
using System;
using System.Windows.Forms;
using MathLib;

namespace MapEditor
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		public partial class ExcelExporter
		{
			/// <summary>
			/// Makes sure a current record exists and points RetryCount at the last one. It then
			/// switches the form into its map-open state: editing and layer controls are enabled,
			/// the map host is attached and shown, and the open button and print item are disabled.
			/// Any exception stops the chain and shows one translated message. The steps that
			/// already ran stay applied.
			/// </summary>
			public void LoadStations()
			{
				try
				{
					StationSettingsForm settingsForm = new StationSettingsForm();
					// An empty list gets a default record first, so the index computed next is
					// never -1. With three records, RetryCount becomes 2, which selects the
					// newest.
					if (Startup.Records.Count == 0) Startup.Records.Add(new AnalysisSettings());
					Startup.RetryCount = Startup.Records.Count - 1;
					
					// Invoke runs each delegate on the thread that owns Owner's handle and waits
					// for it to finish. The thirteen steps therefore run in order. If Owner has no
					// handle yet, Invoke throws and the catch below handles it.
					Owner.Invoke(new MethodInvoker(EnableSaveButton));
					Owner.Invoke(new MethodInvoker(EnableZoomInButton));
					Owner.Invoke(new MethodInvoker(EnableRemoveLayerButton));
					Owner.Invoke(new MethodInvoker(EnableAddLayerButton));
					// The map host gets its MDI parent before ShowMapForm shows it. WinForms
					// rejects this assignment with an ArgumentException unless Owner is an MDI
					// container.
					Owner.Invoke(new MethodInvoker(SetMdiParent));
					Owner.Invoke(new MethodInvoker(EnableFitMenuItem));
					Owner.Invoke(new MethodInvoker(ShowFitMenuItem));
					Owner.Invoke(new MethodInvoker(DisableOpenButton));
					Owner.Invoke(new MethodInvoker(DisablePrintMenuItem));
					Owner.Invoke(new MethodInvoker(ShowMapForm));
					Owner.Invoke(new MethodInvoker(EnableMapsMenuItem));
					Owner.Invoke(new MethodInvoker(EnableLayerLockMenuItem));
					Owner.Invoke(new MethodInvoker(EnableLayerUpButton));
				}
				catch
				{
					// The bare catch swallows every exception type, including failures raised
					// inside the invoked delegates.
					MessageBox.Show(Localizer.Translate("ƟǢ"));
				}
			}
			/// <summary>
			/// Prepares a LayerAdder that belongs to this exporter and takes its layer name from
			/// Message. It then moves the current record's EndYear and StartYear forward by one and
			/// runs AddLayerToMap on the UI thread. Afterwards it re-enables the save, zoom,
			/// remove-layer and scale controls. Both increments are done before AddLayerToMap is
			/// invoked.
			/// </summary>
			public void ApplyLayerChanges()
			{
				try
				{
					LayerAdder layerAdder = new LayerAdder();
					layerAdder.Owner = this;
					layerAdder.LayerName = Message;
					// Only non-null, non-negative values are incremented. For example, EndYear 4
					// becomes 5, while -1 and null are left as they are.
					if (Startup.Records[Startup.RetryCount].EndYear != null)
					{
						if (Startup.Records[Startup.RetryCount].EndYear >= 0 && Startup.Records[Startup.RetryCount].EndYear != null)
						{
							Startup.Records[Startup.RetryCount].EndYear = Startup.Records[Startup.RetryCount].EndYear + 1;
						}
					}
					// Same rule for StartYear: 0 becomes 1, and negative or null values stay
					// unchanged.
					if (Startup.Records[Startup.RetryCount].StartYear != null)
					{
						if (Startup.Records[Startup.RetryCount].StartYear >= 0 && Startup.Records[Startup.RetryCount].StartYear != null)
						{
							Startup.Records[Startup.RetryCount].StartYear = Startup.Records[Startup.RetryCount].StartYear + 1;
						}
					}
					// AddLayerToMap runs synchronously on the UI thread. The re-enable steps below
					// start only after it returns, and only if it did not throw.
					Owner.Invoke(new MethodInvoker(layerAdder.AddLayerToMap));
					
					Owner.Invoke(new MethodInvoker(ReenableSaveButton));
					Owner.Invoke(new MethodInvoker(ReenableZoomInButton));
					Owner.Invoke(new MethodInvoker(ReenableRemoveLayerButton));
					Owner.Invoke(new MethodInvoker(EnableScaleSelector));
				}
				catch
				{
					// Any failure in building the adder, updating the years or invoking the
					// delegates ends here with a translated message.
					MessageBox.Show(Localizer.Translate("ơƜƞƎƜƠƞ Ưƨơ ƟƨƞƜƠ Ơƞƨơ ƟƎ ƝƜƩƢơƨơƟǠ"));
				}
			}
			/// <summary>
			/// The progress setters write fixed values. ProgressBar.Value throws
			/// ArgumentOutOfRangeException when the value lies outside Minimum..Maximum, so 100
			/// needs a Maximum of at least 100.
			/// </summary>
			private void SetProgressComplete() { Owner.progressBar.Value = 100; }
			private void ResetProgress() { Owner.progressBar.Value = 0; }
			private void EnableForm() { Owner.Enabled = true; }
			private void DisableForm() { Owner.Enabled = false; }
			private void ClearProgress() { Owner.progressBar.Value = 0; }
			private void SetProgressThirty() { Owner.progressBar.Value = 30; }
			private void SetProgressSixty() { Owner.progressBar.Value = 60; }
			private void SetProgressNinety() { Owner.progressBar.Value = 90; }
			private void SetProgressFull() { Owner.progressBar.Value = 100; }
			private void ResetProgressBar() { Owner.progressBar.Value = 0; }
			private void EnableFormAgain() { Owner.Enabled = true; }
			/// <summary>
			/// Uses the current record's EndYear as an index into the selected map's Layers and
			/// points that layer at estacion.shp inside the folder named by Label. EndYear.Value
			/// throws InvalidOperationException when EndYear is null.
			/// </summary>
			private void UpdateLayerPath() { Owner.mapHost.mapViewer.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].Path = Startup.Records[Startup.RetryCount].Label + "\\estacion.shp"; }
			/// <summary>
			/// Reloads the layer at the same EndYear index, so it should run after the path has
			/// been set.
			/// </summary>
			private void ReloadLayer() { Owner.mapHost.mapViewer.ReloadLayer(Startup.Records[Startup.RetryCount].EndYear.Value); }
			/// <summary>
			/// Appends a new layer from the Label folder's shapefile to the map at
			/// SelectedMapIndex, without replacing any existing layer.
			/// </summary>
			private void AddLayer() { Owner.mapHost.mapViewer.AddLayer(Startup.Records[Startup.RetryCount].Label + "\\estacion.shp", Owner.mapHost.mapViewer.SelectedMapIndex); }
			private void FullScreenMap() { Owner.mapHost.mapViewer.FullScrean(); }
			private void ShowPanelOne() { Owner.layersMenuItem.Visible = true; }
			private void ShowPanelTwo() { Owner.menuStations.Visible = true; }
			private void ShowPanelThree() { Owner.menuExport.Visible = true; }
			/// <summary>
			/// Same as UpdateLayerPath, but the file suffix comes from the localizer instead of a
			/// fixed name.
			/// </summary>
			private void SetLayerPath() { Owner.mapHost.mapViewer.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].Path = Startup.Records[Startup.RetryCount].Label + Localizer.Translate("ƓǠ"); }
			private void ReloadSelectedLayer() { Owner.mapHost.mapViewer.ReloadLayer(Startup.Records[Startup.RetryCount].EndYear.Value); }
			/// <summary>
			/// Adds a layer using the localized suffix, mirroring AddLayer.
			/// </summary>
			private void AddLayerToSelectedMap(){ Owner.mapHost.mapViewer.AddLayer(Startup.Records[Startup.RetryCount].Label + Localizer.Translate("ƓǠ"), Owner.mapHost.mapViewer.SelectedMapIndex); }
			private void ShowMapFullScreen() { Owner.mapHost.mapViewer.FullScrean(); }
			private void ShowLayersMenu() { Owner.layersMenuItem.Visible = true; }
			private void ShowStationsMenu() { Owner.menuStations.Visible = true; }
			private void ShowExportMenu() { Owner.menuExport.Visible = true; }
			/// <summary>
			/// The cast uses the DataGridView API to select every cell. CopyGridToClipboard copies
			/// only the selection, so this must run first to copy the whole grid.
			/// </summary>
			private void SelectAllRows() { ((DataGridView)Owner.dataTable).SelectAll(); }
			private void CopyGridToClipboard() { Owner.dataTable.CopyDataSelectToClipboard(); }
			private void EnableSaveButton() { Owner.saveButton.Enabled = true; }
			private void EnableZoomInButton() { Owner.zoomInButton.Enabled = true; }
			private void EnableRemoveLayerButton() { Owner.removeLayerButton.Enabled = true; }
			private void EnableAddLayerButton() { Owner.addLayerButton.Enabled = true; }
			/// <summary>
			/// Attaches the map host to Owner as an MDI child. It needs the same MDI-container
			/// condition noted in LoadStations.
			/// </summary>
			private void SetMdiParent() { Owner.mapHost.MdiParent = Owner; }
			private void EnableFitMenuItem() { Owner.fitMenuItem.Enabled = true; }
			private void ShowFitMenuItem() {  Owner.fitMenuItem.Visible = true; }
			private void DisableOpenButton() {  Owner.openButton.Enabled = false; }
			private void DisablePrintMenuItem() {  Owner.printMenuItem.Enabled = false; }
			private void ShowMapForm() {  Owner.mapHost.Show(); }
			private void EnableMapsMenuItem() {  Owner.mapsMenuItem.Enabled = true; }
			private void EnableLayerLockMenuItem() {  Owner.layerLockMenuItem.Enabled = true; }
			private void EnableLayerUpButton() {  Owner.layerUpButton.Enabled = true; }
			private void ReenableSaveButton() { Owner.saveButton.Enabled = true; }
			private void ReenableZoomInButton() {  Owner.zoomInButton.Enabled = true; }
			private void ReenableRemoveLayerButton() {  Owner.removeLayerButton.Enabled = true; }
			private void EnableScaleSelector() {  Owner.scaleSelector.Enabled = true; }
			
			/// <summary>
			/// Holds a millisecond count for the delegates that write it into scaleSelector.
			/// </summary>
			internal sealed class BuildContext
			{
				public double ElapsedMilliseconds;
				public MainForm.ExcelExporter Exporter;
				/// <summary>
				/// Parent is another name for the Exporter field; reading or setting either one
				/// changes the same reference.
				/// </summary>
				public MainForm.ExcelExporter Parent { get { return Exporter; } set { Exporter = value; } }
				
				public BuildContext()
				{
				}
				
				/// <summary>
				/// Converts milliseconds to seconds before writing; for example, 2500 becomes 2.5.
				/// SetElapsedValue writes the raw millisecond count instead.
				/// </summary>
				internal void SetElapsedSeconds() { Exporter.Owner.scaleSelector.Value = (decimal)(this.ElapsedMilliseconds / 1000.0); }
				internal void UpdateElapsedSeconds() { Exporter.Owner.scaleSelector.Value = (decimal)(this.ElapsedMilliseconds / 1000.0); }
				internal void SetElapsedValue() { Exporter.Owner.scaleSelector.Value = (decimal)this.ElapsedMilliseconds; }
			}
			
			/// <summary>
			/// Holds a station set, a column list and a table list for the delegates that fill or
			/// copy the owner form's data grid.
			/// </summary>
			internal sealed class ExportState
			{
				public Brisato.Estaciones Stations;
				public System.Collections.Generic.List<int> HiddenColumns;
				public System.Collections.Generic.List<System.Data.DataTable> Tables;
				public MainForm.ExcelExporter Owner;
				
				public ExportState()
				{
				}
				
				/// <summary>
				/// Owner.Owner goes from this state to its ExcelExporter and then to the MainForm
				/// that owns the grid. Binding replaces any earlier DataSource.
				/// </summary>
				internal void BindStations() { ((DataGridView)Owner.Owner.dataTable).DataSource = Stations.Catalogo; }
				/// <summary>
				/// Passes the HiddenColumns list to the grid. Its entries are read as column
				/// positions.
				/// </summary>
				internal void HideColumns() { Owner.Owner.dataTable.SetNonVisibleColumns(HiddenColumns); }
				internal void LoadStationCatalog() { Owner.Owner.CopyTableToClipboard(Stations.Catalogo); }
			}
			
			/// <summary>
			/// Chooses one table from Binder.Tables by TableIndex. TableIndex must be within
			/// 0..Tables.Count-1, or the indexer throws ArgumentOutOfRangeException.
			/// </summary>
			internal sealed class SeriesCursor
			{
				public int TableIndex;
				public MainForm.ExcelExporter.ExportState Binder;
				
				public SeriesCursor()
				{
				}
				
				internal void LoadTable() { Binder.Owner.Owner.CopyTableToClipboard(Binder.Tables[TableIndex]); }
			}
			
			/// <summary>
			/// A single shared Instance provides the target methods, and the static fields hold
			/// delegates of the matching MethodInvoker and ThreadStart types. The fields start out
			/// null.
			/// </summary>
			[Serializable]
			internal sealed class CachedInvokers
			{
				public static readonly MainForm.ExcelExporter.CachedInvokers Instance = new MainForm.ExcelExporter.CachedInvokers();
				
				public static MethodInvoker ClearClipboardInvokerOne;
				public static MethodInvoker ClearClipboardInvokerTwo;
				public static MethodInvoker ClearClipboardInvokerThree;
				public static MethodInvoker ClearClipboardInvokerFour;
				public static MethodInvoker ClearClipboardInvokerFive;
				public static MethodInvoker ClearClipboardInvokerSix;
				public static System.Threading.ThreadStart NoOpStartOne;
				public static System.Threading.ThreadStart NoOpStartTwo;
				public static System.Threading.ThreadStart NoOpStartThree;
				public static System.Threading.ThreadStart NoOpStartFour;
				public static System.Threading.ThreadStart NoOpStartFive;
				public static System.Threading.ThreadStart NoOpStartSix;
				public static System.Threading.ThreadStart NoOpStartSeven;
				public static System.Threading.ThreadStart NoOpStartEight;
				public static System.Threading.ThreadStart NoOpStartNine;
				public static System.Threading.ThreadStart NoOpStartTen;
				
				public CachedInvokers()
				{
				}
				
				/// <summary>
				/// Clipboard.Clear must run on an STA thread; on any other thread it throws
				/// ThreadStateException.
				/// </summary>
				internal void ClearClipboardOne() { Clipboard.Clear(); }
				internal void ClearClipboardTwo() { Clipboard.Clear(); }
				internal void ClearClipboardThree() { Clipboard.Clear(); }
				internal void ClearClipboardFour() { Clipboard.Clear(); }
				internal void ClearClipboardFive() { Clipboard.Clear(); }
				internal void ClearClipboardSix() { Clipboard.Clear(); }
				/// <summary>
				/// The NoOp methods have empty bodies, so a ThreadStart built on them returns at
				/// once.
				/// </summary>
				internal void NoOpOne() { }
				internal void NoOpTwo() { }
				internal void NoOpThree() { }
				internal void NoOpFour() { }
				internal void NoOpFive() { }
				internal void NoOpSix() { }
				internal void NoOpSeven() { }
				internal void NoOpEight() { }
				internal void NoOpNine() { }
				internal void NoOpTen() { }
			}
			
			/// <summary>
			/// Stores its result in ExportedText instead of returning it, so a caller reads the
			/// field after the delegate has run.
			/// </summary>
			internal sealed class CatalogExporter
			{
				public string ExportedText;
				public System.Collections.Generic.List<System.Data.DataTable> Tables;
				public MainForm.ExcelExporter Owner;
				
				public CatalogExporter()
				{
				}
				
				/// <summary>
				/// Always exports the catalog of the current record, chosen by Startup.RetryCount,
				/// and ignores the Tables field.
				/// </summary>
				internal void ExportCatalog() { ExportedText = Owner.Owner.CopyTableAsDashes(Startup.Records[Startup.RetryCount].Stations.Catalogo); }
			}
			
			/// <summary>
			/// Writes into the ExportedText field of the CatalogExporter it points to, so both
			/// objects share one output.
			/// </summary>
			internal sealed class CatalogLoader
			{
				public int TableIndex;
				public MainForm.ExcelExporter.CatalogExporter Exporter;
				
				public CatalogLoader()
				{
				}
				
				/// <summary>
				/// Exports the table at TableIndex from Exporter.Tables and overwrites any text
				/// already stored there.
				/// </summary>
				internal void ExportTable() { this.Exporter.ExportedText = this.Exporter.Owner.Owner.CopyTableAsDashes(Exporter.Tables[TableIndex]); }
			}
			
			/// <summary>
			/// The three values are joined with a localized separator in the fourth line of each
			/// series label block.
			/// </summary>
			internal sealed class ExportRequest
			{
				public Brisato.Parametro Parameter;
				public Brisato.Tipo Tipo;
				public Brisato.Temporalidad Frequency;
				
				public ExportRequest()
				{
				}
			}
			
			/// <summary>
			/// Series and DataTables are paired by index: entry n in one describes entry n in the
			/// other. Both lists must be at least as long as any SeriesIndex used with them.
			/// </summary>
			internal sealed class ExportContext
			{
				public Microsoft.Office.Interop.Excel.Worksheet NameSheet;
				public Microsoft.Office.Interop.Excel.Worksheet DataSheet;
				public System.Collections.Generic.List<Brisato.Serie> Series;
				public System.Collections.Generic.List<System.Data.DataTable> DataTables;
				public MainForm.ExcelExporter.ExportRequest Header;
				
				public ExportContext()
				{
				}
				
				/// <summary>
				/// Names the sheet and writes a merged, centered, bordered title in row 2 and a
				/// label at row 4, column 2. It then copies the current record's station catalog
				/// with the column names in row 5 and the values from row 6 down. Excel cell
				/// indices start at 1, which is why the data uses ItemArray[columna - 1]. For
				/// example, a catalog with 3 columns and 2 rows fills A5:C7.
				/// </summary>
				internal void WriteSheetHeader()
				{
					NameSheet.Name = Localizer.Translate("ƣĳǞ");
					NameSheet.Cells[2, 3] = Localizer.Translate("ơƜƨƨƨƨƞƬåƩåƧåLåƟƜƪƜƩƞơ ƟơƢƜƧơƫǠ ƟƩ ƟƞƨơƬƞơ");
					NameSheet.get_Range(Localizer.Translate("@ĳ"), Localizer.Translate("Lĳ")).Merge(true);
					NameSheet.get_Range(Localizer.Translate("@ĳ"), Localizer.Translate("Lĳ")).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
					unchecked { NameSheet.get_Range(Localizer.Translate("@ĳ"), Localizer.Translate("Lĳ")).BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic); }
					NameSheet.Cells[4, 2] = Localizer.Translate("Ơɣơ");
					int columna = 1;
					int fila = 6;
					foreach (System.Data.DataColumn col in Startup.Records[Startup.RetryCount].Stations.Catalogo.Columns)
					{
						NameSheet.Cells[5, columna] = col.ColumnName.ToString();
						// The row counter is reset for every column, so each column's values start
						// at row 6 directly under their name.
						fila = 6;
						foreach (System.Data.DataRow row in Startup.Records[Startup.RetryCount].Stations.Catalogo.Rows)
						{
							NameSheet.Cells[fila, columna] = row.ItemArray[columna - 1];
							fila++;
						}
						columna++;
					}
				}
			}
			
			/// <summary>
			/// Writes one series block starting at Row. Rows Row..Row+3 hold the label and value
			/// pairs for station code, station name, series name and request header, and Row+4
			/// stays empty. The next row holds the column names and the data follows below. For
			/// example, Row 1 gives labels in rows 1 to 4, headers in row 6 and data from row 7.
			/// </summary>
			internal sealed class SeriesWorkerOne
			{
				public int Row;
				public int SeriesIndex;
				public int Column;
				public MainForm.ExcelExporter.ExportContext Context;
				
				public SeriesWorkerOne()
				{
				}
				
				internal void WriteStationRow()
				{
					Context.DataSheet.Cells[Row, 1] = Localizer.Translate("Ơɣơ");
					Context.DataSheet.Cells[Row, 2] = Context.Series[SeriesIndex].estacion.Codigo.ToString();
					Context.DataSheet.Cells[Row + 1, 1] = Localizer.Translate("Ɵơƌƨơơƪǀ");
					Context.DataSheet.Cells[Row + 1, 2] = Context.Series[SeriesIndex].estacion.Name.ToString();
					Context.DataSheet.Cells[Row + 2, 1] = Localizer.Translate("Ƣƨơ");
					Context.DataSheet.Cells[Row + 2, 2] = Context.Series[SeriesIndex].Name.ToString();
					Context.DataSheet.Cells[Row + 3, 1] = Localizer.Translate("ƟơƪƪơƪƞƜƪǀ");
					Context.DataSheet.Cells[Row + 3, 2] = Context.Header.Parameter.ToString() + Localizer.Translate("!") + Context.Header.Tipo.ToString() + Localizer.Translate("!") + Context.Header.Frequency.ToString();
					// Row is a field, so it remains at the header row after the call, and Column
					// ends one past the last column.
					Row += 5;
					Column = 1;
					int i = 0;
					// Column starts at 1 and rises with j, so ItemArray[Column - 1] always reads
					// column j. A table with no columns writes only the label block.
					for (int j = 0; j < Context.DataTables[SeriesIndex].Columns.Count; j++)
					{
						Context.DataSheet.Cells[Row, Column] = Context.DataTables[SeriesIndex].Columns[j].ColumnName.ToString();
						i = Row + 1;
						for (int k = 0; k < Context.DataTables[SeriesIndex].Rows.Count; k++)
						{
							Context.DataSheet.Cells[i, Column] = Context.DataTables[SeriesIndex].Rows[k].ItemArray[Column - 1];
							i++;
						}
						Column++;
					}
				}
			}
			
			/// <summary>
			/// Same block layout and field changes as SeriesWorkerOne.WriteStationRow, driven by
			/// this object's own Row, SeriesIndex and Context.
			/// </summary>
			internal sealed class ColumnRowWriter
			{
				public int Row;
				public int SeriesIndex;
				public int Column;
				public MainForm.ExcelExporter.ExportContext Context;
				
				public ColumnRowWriter()
				{
				}
				
				internal void WriteColumnRow()
				{
					Context.DataSheet.Cells[Row, 1] = Localizer.Translate("Ơɣơ");
					Context.DataSheet.Cells[Row, 2] = Context.Series[SeriesIndex].estacion.Codigo.ToString();
					Context.DataSheet.Cells[Row + 1, 1] = Localizer.Translate("Ɵơƌƨơơƪǀ");
					Context.DataSheet.Cells[Row + 1, 2] = Context.Series[SeriesIndex].estacion.Name.ToString();
					Context.DataSheet.Cells[Row + 2, 1] = Localizer.Translate("Ƣƨơ");
					Context.DataSheet.Cells[Row + 2, 2] = Context.Series[SeriesIndex].Name.ToString();
					Context.DataSheet.Cells[Row + 3, 1] = Localizer.Translate("ƟơƪƪơƪƞƜƪǀ");
					Context.DataSheet.Cells[Row + 3, 2] = Context.Header.Parameter.ToString() + Localizer.Translate("!") + Context.Header.Tipo.ToString() + Localizer.Translate("!") + Context.Header.Frequency.ToString();
					Row += 5;
					Column = 1;
					int i = 0;
					for (int j = 0; j < Context.DataTables[SeriesIndex].Columns.Count; j++)
					{
						Context.DataSheet.Cells[Row, Column] = Context.DataTables[SeriesIndex].Columns[j].ColumnName.ToString();
						i = Row + 1;
						for (int k = 0; k < Context.DataTables[SeriesIndex].Rows.Count; k++)
						{
							Context.DataSheet.Cells[i, Column] = Context.DataTables[SeriesIndex].Rows[k].ItemArray[Column - 1];
							i++;
						}
						Column++;
					}
				}
			}
			
			/// <summary>
			/// Writes the same series block layout as the other series writers, using its own Row
			/// and SeriesIndex.
			/// </summary>
			internal sealed class SeriesWorkerThree
			{
				public int Row;
				public int SeriesIndex;
				public int Column;
				public MainForm.ExcelExporter.ExportContext Context;
				
				public SeriesWorkerThree()
				{
				}
				
				internal void WriteValueRow()
				{
					Context.DataSheet.Cells[Row, 1] = Localizer.Translate("Ơɣơ");
					Context.DataSheet.Cells[Row, 2] = Context.Series[SeriesIndex].estacion.Codigo.ToString();
					Context.DataSheet.Cells[Row + 1, 1] = Localizer.Translate("Ɵơƌƨơơƪǀ");
					Context.DataSheet.Cells[Row + 1, 2] = Context.Series[SeriesIndex].estacion.Name.ToString();
					Context.DataSheet.Cells[Row + 2, 1] = Localizer.Translate("Ƣƨơ");
					Context.DataSheet.Cells[Row + 2, 2] = Context.Series[SeriesIndex].Name.ToString();
					Context.DataSheet.Cells[Row + 3, 1] = Localizer.Translate("ƟơƪƪơƪƞƜƪǀ");
					Context.DataSheet.Cells[Row + 3, 2] = Context.Header.Parameter.ToString() + Localizer.Translate("!") + Context.Header.Tipo.ToString() + Localizer.Translate("!") + Context.Header.Frequency.ToString();
					Row += 5;
					Column = 1;
					int i = 0;
					for (int j = 0; j < Context.DataTables[SeriesIndex].Columns.Count; j++)
					{
						Context.DataSheet.Cells[Row, Column] = Context.DataTables[SeriesIndex].Columns[j].ColumnName.ToString();
						i = Row + 1;
						for (int k = 0; k < Context.DataTables[SeriesIndex].Rows.Count; k++)
						{
							Context.DataSheet.Cells[i, Column] = Context.DataTables[SeriesIndex].Rows[k].ItemArray[Column - 1];
							i++;
						}
						Column++;
					}
				}
			}
			
			/// <summary>
			/// Same block layout again. Row and Column are left at the header row and one past the
			/// last column when it finishes.
			/// </summary>
			internal sealed class SeriesWorkerFour
			{
				public int Row;
				public int SeriesIndex;
				public int Column;
				public MainForm.ExcelExporter.ExportContext Context;
				
				public SeriesWorkerFour()
				{
				}
				
				internal void WriteTableRow()
				{
					Context.DataSheet.Cells[Row, 1] = Localizer.Translate("Ơɣơ");
					Context.DataSheet.Cells[Row, 2] = Context.Series[SeriesIndex].estacion.Codigo.ToString();
					Context.DataSheet.Cells[Row + 1, 1] = Localizer.Translate("Ɵơƌƨơơƪǀ");
					Context.DataSheet.Cells[Row + 1, 2] = Context.Series[SeriesIndex].estacion.Name.ToString();
					Context.DataSheet.Cells[Row + 2, 1] = Localizer.Translate("Ƣƨơ");
					Context.DataSheet.Cells[Row + 2, 2] = Context.Series[SeriesIndex].Name.ToString();
					Context.DataSheet.Cells[Row + 3, 1] = Localizer.Translate("ƟơƪƪơƪƞƜƪǀ");
					Context.DataSheet.Cells[Row + 3, 2] = Context.Header.Parameter.ToString() + Localizer.Translate("!") + Context.Header.Tipo.ToString() + Localizer.Translate("!") + Context.Header.Frequency.ToString();
					Row += 5;
					Column = 1;
					int i = 0;
					for (int j = 0; j < Context.DataTables[SeriesIndex].Columns.Count; j++)
					{
						Context.DataSheet.Cells[Row, Column] = Context.DataTables[SeriesIndex].Columns[j].ColumnName.ToString();
						i = Row + 1;
						for (int k = 0; k < Context.DataTables[SeriesIndex].Rows.Count; k++)
						{
							Context.DataSheet.Cells[i, Column] = Context.DataTables[SeriesIndex].Rows[k].ItemArray[Column - 1];
							i++;
						}
						Column++;
					}
				}
			}
			
			internal sealed partial class RowCursor
			{
				public int Row;
				public int Column;
				public int Column2;
				/// <summary>
				/// Context links this cursor to the same sheets and paired series and table lists
				/// that the block writers use.
				/// </summary>
				public MainForm.ExcelExporter.ExportContext Context;
			}
		}
	}
}
