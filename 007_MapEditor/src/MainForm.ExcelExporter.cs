/*
 * Turns the current station record, `Startup.Records[Startup.RetryCount]`, and the map shown in
 * `mapHost` into files, and keeps the form in step with that work. The one-line `MainForm` helpers
 * each make a single UI change, such as enabling or disabling the form or a menu, setting window
 * states or copying the record's `Offset` into `scaleSelector`. The nested `ExcelExporter` does
 * the long work away from the UI thread and sends every UI change through `Owner.Invoke`.
 * `SaveMapFile` writes the record and the layer list as length-prefixed little-endian binary.
 * `BuildStationData` builds stations around the start layer, writes a point shapefile and adds or
 * reloads the layer. `RunWorkerLoop` steps a progress display only while `IsBusy` is true, so
 * whichever work method runs beside it must clear `IsBusy` for it to stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Drawing;
using ShapeRW;
using lanlemex;
using MathLib;
using Brisato;


namespace MapEditor
{

    /// <summary>
    ///Formulario para el manejo de las estaciones.
    /// </summary>
    /// <remarks>
    /// Formulario para el manejo de las estaciones.
    /// </remarks>
    public partial class MainForm : Form
    {
        #region variables y metodos

		/// <summary>
		/// Needs `FileNames` to hold at least one entry; only the first one is loaded.
		/// </summary>
		private void OpenFirstFile() => this.LoadMapFile(this.FileNames[0]);

		private void DisableForm() => base.Enabled = false;

		/// <summary>
		/// The double-to-decimal cast throws for NaN or infinite `Offset` values.
		/// </summary>
		private void ShowCurrentScale() => this.scaleSelector.Value = (decimal)Startup.Records[Startup.RetryCount].Offset;

		private void EnableScale() => this.scaleSelector.Enabled = true;

		private void HideMenuClose() => this.menuClose.Visible = false;

		private void ShowMenuOpen() => this.layersMenuItem.Visible = true;

		private void ShowMenuExport() => this.menuExport.Visible = true;

		private void ShowMenuStations() => this.menuStations.Visible = true;

		private void EnableMenuStations() => this.menuStations.Enabled = true;

		/// <summary>
		/// Only the map at index 0 is renamed, using the current record's `Description`.
		/// </summary>
		private void SetMapNameFromStation() => this.mapHost.MapView.SetMapName(0, Startup.Records[Startup.RetryCount].Description);

		private void MinimizeMapWindow() => this.mapHost.WindowState = FormWindowState.Minimized;

		private void MaximizeForm() => base.WindowState = FormWindowState.Maximized;

		private void MaximizeMapWindow() => this.mapHost.WindowState = FormWindowState.Maximized;

		private void ClearMapSelection() => this.mapHost.AttributeTable.ClearSelection();

		private void EnableForm() => base.Enabled = true;

		/// <summary>
		/// `StartYear.Value` serves as an index into `Layers` and throws when `StartYear` is null.
		/// `Threshold` goes in as the third argument of the new `Ubicacion`.
		/// </summary>
		private void UpdateStationCentroid() => Startup.Records[Startup.RetryCount].Stations.Centroide = new Ubicacion((double)this.mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].Center.X, (double)this.mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].Center.Y, Startup.Records[Startup.RetryCount].Threshold);

		/// <summary>
		/// Same body as `ShowCurrentScale`; each numbered helper below repeats one of the helpers
		/// above.
		/// </summary>
		private void ShowCurrentScale2() => this.scaleSelector.Value = (decimal)Startup.Records[Startup.RetryCount].Offset;

		private void EnableScale2() => this.scaleSelector.Enabled = true;

		private void SetMapNameFromStation2() => this.mapHost.MapView.SetMapName(0, Startup.Records[Startup.RetryCount].Description);

		private void MinimizeMapWindow2() => this.mapHost.WindowState = FormWindowState.Minimized;

		private void MaximizeForm2() => base.WindowState = FormWindowState.Maximized;

		private void MaximizeMapWindow2() => this.mapHost.WindowState = FormWindowState.Maximized;

		private void ClearMapSelection2() => this.mapHost.AttributeTable.ClearSelection();

		private void EnableForm2() => base.Enabled = true;

		private void ShowCurrentScale3() => this.scaleSelector.Value = (decimal)Startup.Records[Startup.RetryCount].Offset;

		private void EnableScale3() => this.scaleSelector.Enabled = true;

		private void SetMapNameFromStation3() => this.mapHost.MapView.SetMapName(0, Startup.Records[Startup.RetryCount].Description);

		private void MinimizeMapWindow3() => this.mapHost.WindowState = FormWindowState.Minimized;

		private void MaximizeForm3() => base.WindowState = FormWindowState.Maximized;

		private void MaximizeMapWindow3() => this.mapHost.WindowState = FormWindowState.Maximized;

		private void ClearMapSelection3() => this.mapHost.AttributeTable.ClearSelection();

		private void EnableForm3() => base.Enabled = true;

		private void ShowCurrentScale4() => this.scaleSelector.Value = (decimal)Startup.Records[Startup.RetryCount].Offset;

		private void EnableScale4() => this.scaleSelector.Enabled = true;

		private void SetMapNameFromStation4() => this.mapHost.MapView.SetMapName(0, Startup.Records[Startup.RetryCount].Description);

		private void MinimizeMapWindow4() => this.mapHost.WindowState = FormWindowState.Minimized;

		private void MaximizeForm4() => base.WindowState = FormWindowState.Maximized;

		private void MaximizeMapWindow4() => this.mapHost.WindowState = FormWindowState.Maximized;

		private void ClearMapSelection4() => this.mapHost.AttributeTable.ClearSelection();

		private void EnableForm4() => base.Enabled = true;

		private void UpdateStationCentroid2() => Startup.Records[Startup.RetryCount].Stations.Centroide = new Ubicacion((double)this.mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].Center.X, (double)this.mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].Center.Y, Startup.Records[Startup.RetryCount].Threshold);

		private void HideMenuClose2() => this.menuClose.Visible = false;

		private void ShowMenuOpen2() => this.layersMenuItem.Visible = true;

		private void ShowMenuExport2() => this.menuExport.Visible = true;

		private void ShowMenuStations2() => this.menuStations.Visible = true;

		private void EnableMenuStations2() => this.menuStations.Enabled = true;

		private void MaximizeMapWindow5() => this.mapHost.WindowState = FormWindowState.Maximized;

		private void EnterFullScreen() => this.mapHost.MapView.FullScrean();

		/// <summary>
		/// Runs `ProcessSeries` on the calling thread and then clears `Exporter.IsBusy`. That is
		/// what lets a running `RunWorkerLoop` leave its loop; the timing stops only after the flag
		/// is cleared.
		/// </summary>
		private void RunAndReportTime()
        {
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            stopwatch.Start();
            this.ProcessSeries();
            this.Exporter.IsBusy = false;
            stopwatch.Stop();
            // `Elapsed.Seconds` is the seconds component of the `TimeSpan`.
            MessageBox.Show("tiempo:" + stopwatch.Elapsed.Seconds.ToString());
        }
        #endregion

        /// <summary>
        /// Clase para ejecutar las funciones referentes a esta interface en un proceso paralelo.
        /// </summary>
        public partial class ExcelExporter
        {
			/// <summary>
			/// Form whose controls are read and whose `Invoke` moves UI steps onto its thread.
			/// </summary>
			public MainForm Owner;

			/// <summary>
			/// `RunWorkerLoop` keeps cycling only while this is true; `SaveMapFile`,
			/// `BuildStationData` and `MainForm.RunAndReportTime` set it to false when they finish.
			/// </summary>
			public bool IsBusy;

			public string Message;

			/// <summary>
			/// `RefreshStatus` assigns it between its completed and reset progress steps.
			/// </summary>
			public string StatusText;

			internal string Detail;

			/// <summary>
			/// Starts idle: `IsBusy` is false until a caller sets it.
			/// </summary>
			public ExcelExporter(MainForm c)
			{
				this.Owner = c;
				this.IsBusy = false;
			}

			public void SaveMapFile()
			{
				try
				{
					// Stores the selector value in `Offset` first, so the `Offset` written near
					// the end of the record matches the UI.
					Startup.Records[Startup.RetryCount].Offset = (double)this.Owner.scaleSelector.Value;
					string header = Localizer.Decode("5ĭȷ̷");
					string path = Startup.Records[Startup.RetryCount].Label + Localizer.Decode("]") + Startup.Records[Startup.RetryCount].Description + Localizer.Decode("*ŦɯͲ");
					// Copies any existing file to a second name, overwriting an earlier copy,
					// before the original is rewritten.
					if (File.Exists(path))
					{
						File.Copy(path, path + Localizer.Decode("*šɣͪ"), true);
					}
					// Record layout: each string or variable block has a length prefix from
					// `BitWorker.GetByte` in little-endian order, followed by its bytes. Scalars
					// follow in a fixed order with no tags, so a reader must use exactly this
					// order.
					List<byte> list = new List<byte>();
					byte[] array = BitWorker.GetBytes(header);
					list.AddRange(BitWorker.GetByte(array.Length, orden.Little));
					list.AddRange(array);
					array = BitWorker.GetBytes(Startup.Records[Startup.RetryCount].Description);
					list.AddRange(BitWorker.GetByte(array.Length, orden.Little));
					list.AddRange(array);
					// `StartYear.Value` and `EndYear.Value` throw on null, which sends control to
					// the catch block.
					list.AddRange(BitWorker.GetByte(Startup.Records[Startup.RetryCount].StartYear.Value, orden.Little));
					list.AddRange(BitWorker.GetByte(Startup.Records[Startup.RetryCount].EndYear.Value, orden.Little));
					list.AddRange(BitWorker.DoubletoByte(Startup.Records[Startup.RetryCount].Threshold, orden.Little));
					list.AddRange(BitWorker.GetByte((int)Startup.Records[Startup.RetryCount].ReferenceSystem, orden.Little));
					list.AddRange(BitWorker.GetByte(Startup.Records[Startup.RetryCount].DecimalPlaces, orden.Little));
					list.AddRange(BitWorker.GetByte((int)Startup.Records[Startup.RetryCount].Units, orden.Little));
					list.AddRange(BitWorker.GetByte(Startup.Records[Startup.RetryCount].Option, orden.Little));
					list.AddRange(BitWorker.GetByte((int)Startup.Records[Startup.RetryCount].Database, orden.Little));
					list.AddRange(BitWorker.GetByte((int)Startup.Records[Startup.RetryCount].DataSource, orden.Little));
					// These two fields are written with no length prefix, so a reader has to know
					// their size in advance.
					list.AddRange(BitWorker.GetBytes(Startup.Records[Startup.RetryCount].EnabledStatistics));
					list.AddRange(BitWorker.GetBytes(Startup.Records[Startup.RetryCount].MonthlyThresholds, orden.Little));
					// The prefix is the byte length of the encoded `ReturnPeriods`, not the number
					// of periods.
					array = BitWorker.GetBytes(Startup.Records[Startup.RetryCount].ReturnPeriods.ToArray(), orden.Little);
					list.AddRange(BitWorker.GetByte(array.Length, orden.Little));
					list.AddRange(array);
					array = BitWorker.GetBytes(Startup.Records[Startup.RetryCount].ValidityFlags);
					list.AddRange(BitWorker.GetByte(array.Length, orden.Little));
					list.AddRange(array);
					list.AddRange(BitWorker.GetByte(Startup.Records[Startup.RetryCount].SmoothingWindow, orden.Little));
					list.AddRange(BitWorker.DoubletoByte(Startup.Records[Startup.RetryCount].Epsilon, orden.Little));
					list.AddRange(BitWorker.DoubletoByte(Startup.Records[Startup.RetryCount].Resolution, orden.Little));
					list.AddRange(BitWorker.DoubletoByte(Startup.Records[Startup.RetryCount].Offset, orden.Little));
					// Each layer adds its `Path` and then its `Name`, each length-prefixed, to
					// `list2`. The block's prefix is its total byte count, not the number of
					// layers.
					int num = 0;
					List<byte> list2 = new List<byte>();
					while (num < this.Owner.mapHost.MapView.SelectedMap.Layers.Count)
					{
						array = BitWorker.GetBytes(this.Owner.mapHost.MapView.SelectedMap.Layers[num].Path);
						list2.AddRange(BitWorker.GetByte(array.Length, orden.Little));
						list2.AddRange(array);
						array = BitWorker.GetBytes(this.Owner.mapHost.MapView.SelectedMap.Layers[num].Name);
						list2.AddRange(BitWorker.GetByte(array.Length, orden.Little));
						list2.AddRange(array);
						num++;
					}
					list.AddRange(BitWorker.GetByte(list2.Count, orden.Little));
					list.AddRange(list2);
					// Layer order is kept as a separate length-prefixed block after the layer
					// list.
					array = BitWorker.GetBytes(this.Owner.mapHost.MapView.SelectedMap.OrderLayers.ToArray(), orden.Little);
					list.AddRange(BitWorker.GetByte(array.Length, orden.Little));
					list.AddRange(array);
					// The station data goes last, as the length-prefixed output of
					// `Stations.ToBits(true)`.
					array = Startup.Records[Startup.RetryCount].Stations.ToBits(true);
					list.AddRange(BitWorker.GetByte(array.Length, orden.Little));
					list.AddRange(array);
					// Replaces the whole file at `path`; `IsBusy` is cleared only after the write
					// succeeds.
					File.WriteAllBytes(path, list.ToArray());
					this.IsBusy = false;
				}
				catch
				{
					// Any exception in the save lands here, for example a null year or no selected
					// map. If a file exists at `backupPath`, it is copied onto the name made by
					// dropping the last four characters of that path.
					MessageBox.Show("la estacion esta incompleta,aunque seran guardados sus último cambios");
					string backupPath = Startup.Records[Startup.RetryCount].Label + Localizer.Decode("]") + Startup.Records[Startup.RetryCount].Description + Localizer.Decode("");
					if (File.Exists(backupPath))
					{
						File.Copy(backupPath, backupPath.Substring(0, backupPath.Length - 4), true);
					}
				}
			}

			/// <summary>
			/// Early-exit path for `RunWorkerLoop`: runs `SetProgressComplete` on the UI thread,
			/// waits 300 ms, sets `StatusText`, then runs `ResetProgress` and `EnableForm`.
			/// </summary>
			private void RefreshStatus()
			{
				this.Owner.Invoke(new MethodInvoker(this.SetProgressComplete));
				Thread.Sleep(300);
				this.StatusText = "Iz";
				this.Owner.Invoke(new MethodInvoker(this.ResetProgress));
				this.Owner.Invoke(new MethodInvoker(this.EnableForm));
			}

			/// <summary>
			/// Disables the form, then cycles five progress stages separated by waits of 500, 300,
			/// 300, 300 and 700 ms, about 2.1 s per cycle. `IsBusy` is checked after every stage,
			/// so a cleared flag is seen within one wait and ends through `RefreshStatus`. If
			/// `IsBusy` is already false at entry, the loop body never runs and only the two final
			/// steps follow.
			/// </summary>
			public void RunWorkerLoop()
			{
				this.Owner.Invoke(new MethodInvoker(this.DisableForm));

				while (this.IsBusy)
				{
					this.Owner.Invoke(new MethodInvoker(this.ClearProgress));
					if (!this.IsBusy)
					{
						this.RefreshStatus();
						return;
					}
					Thread.Sleep(500);
					this.Owner.Invoke(new MethodInvoker(this.SetProgressThirty));
					if (!this.IsBusy)
					{
						this.RefreshStatus();
						return;
					}
					Thread.Sleep(300);
					this.Owner.Invoke(new MethodInvoker(this.SetProgressSixty));
					if (!this.IsBusy)
					{
						this.RefreshStatus();
						return;
					}
					Thread.Sleep(300);
					this.Owner.Invoke(new MethodInvoker(this.SetProgressNinety));
					if (!this.IsBusy)
					{
						this.RefreshStatus();
						return;
					}
					Thread.Sleep(300);
					this.Owner.Invoke(new MethodInvoker(this.SetProgressFull));
					if (!this.IsBusy)
					{
						this.RefreshStatus();
						return;
					}
					Thread.Sleep(700);
				}
				// Reached only when `IsBusy` is false at the top of the loop, not at one of the
				// in-stage checks.
				this.Owner.Invoke(new MethodInvoker(this.ResetProgressBar));
				this.Owner.Invoke(new MethodInvoker(this.EnableFormAgain));
			}

			/// <summary>
			/// Chooses a search value from `scaleSelector`, builds `Estaciones` around the start
			/// layer's centroid, then writes them as a point shapefile and shows them on the map.
			/// `IsBusy` ends false on every path, including the catch block.
			/// </summary>
			public void BuildStationData()
			{
				try
				{
					BuildContext context = new BuildContext();
					context.Parent = this;
					context.ElapsedMilliseconds = Convert.ToDouble(this.Owner.scaleSelector.Value);
					bool flag = false;
					// A selector value of 0 switches on the widening search below.
					if (context.ElapsedMilliseconds == 0.0)
					{
						flag = true;
					}
					// With `Units` as 1000, the selector value is multiplied, so 25 becomes 25000.
					if ((int)Startup.Records[Startup.RetryCount].Units == 1000)
					{
						context.ElapsedMilliseconds *= 1000.0;
					}
					if (context.ElapsedMilliseconds == 0.0)
					{
						// With no value chosen, the start layer's `BoudingBox.Ymax` minus its
						// `Center.Y` is used as the starting value.
						context.ElapsedMilliseconds = this.Owner.mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].BoudingBox.Ymax - this.Owner.mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].Center.Y;
					}
					// The value is truncated to int, the start layer's shapefile centroid becomes
					// the centre, and `MathLib.Unidades.Nin` is passed as the units argument.
					Startup.Records[Startup.RetryCount].Stations = new Estaciones(new PointF((float)this.Owner.mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].ShapeFile.centroide.X, (float)this.Owner.mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].ShapeFile.centroide.Y), (int)context.ElapsedMilliseconds, Startup.Records[Startup.RetryCount].EnabledStatistics, Startup.Records[Startup.RetryCount].ReferenceSystem, Startup.Records[Startup.RetryCount].DecimalPlaces, Startup.Records[Startup.RetryCount].Database, Startup.Records[Startup.RetryCount].DataSource, Startup.Records[Startup.RetryCount].Threshold, MathLib.Unidades.Nin, Startup.Records[Startup.RetryCount].MonthlyThresholds, Startup.Records[Startup.RetryCount].Option, Startup.Records[Startup.RetryCount].Label);
					if (flag)
					{
						// Adds 1000 and rebuilds until some station is found. The check comes
						// after the rebuild, so a start of 149500 still tries 150500 before
						// stopping with the message.
						while (Startup.Records[Startup.RetryCount].Stations.EstacionesT.Count == 0)
						{
							context.ElapsedMilliseconds += 1000.0;
							Startup.Records[Startup.RetryCount].Stations = new Estaciones(new PointF((float)this.Owner.mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].ShapeFile.centroide.X, (float)this.Owner.mapHost.MapView.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].ShapeFile.centroide.Y), (int)context.ElapsedMilliseconds, Startup.Records[Startup.RetryCount].EnabledStatistics, Startup.Records[Startup.RetryCount].ReferenceSystem, Startup.Records[Startup.RetryCount].DecimalPlaces, Startup.Records[Startup.RetryCount].Database, Startup.Records[Startup.RetryCount].DataSource, Startup.Records[Startup.RetryCount].Threshold, MathLib.Unidades.Nin, Startup.Records[Startup.RetryCount].MonthlyThresholds, Startup.Records[Startup.RetryCount].Option, Startup.Records[Startup.RetryCount].Label);
							if (context.ElapsedMilliseconds > 150000.0)
							{
								MessageBox.Show("no hay coincidencias,la estacion llegó a 150 Km de distancia al límite de alícuotas donde podrían encontrarse registros pluviométricos");
								break;
							}
						}
						// Sends the final value back to the UI thread through one of two context
						// methods, chosen by the same `Units == 1000` test.
						if ((int)Startup.Records[Startup.RetryCount].Units == 1000)
						{
							this.Owner.Invoke(new MethodInvoker(context.SetElapsedSeconds));
						}
						else
						{
							this.Owner.Invoke(new MethodInvoker(context.SetElapsedValue));
						}
					}
					else if (Startup.Records[Startup.RetryCount].Stations.EstacionesT.Count == 0)
					{
						MessageBox.Show(Localizer.Decode(""));
						this.IsBusy = false;
					}
					if (Startup.Records[Startup.RetryCount].Stations.EstacionesT.Count > 0)
					{
						bounding box = new bounding();
						Ubicacion[] ubicaciones = Startup.Records[Startup.RetryCount].Stations.Ubicaciones.ToArray();
						// One point per catalogue row, taken from `Ubicaciones` at the same index.
						// Only UTM and geographic systems fill `shapes[i]`, and both fill it the
						// same way.
						ShapeRW.Layer[] shapes = new ShapeRW.Layer[Startup.Records[Startup.RetryCount].Stations.Catalogo.Rows.Count];
						int count = Startup.Records[Startup.RetryCount].Stations.Catalogo.Rows.Count;
						List<double> xs = new List<double>();
						List<double> ys = new List<double>();
						for (int i = 0; i < count; i++)
						{
							if (Startup.Records[Startup.RetryCount].ReferenceSystem == MathLib.SistemaReferencia.UTM)
							{
								shapes[i] = new ShapeRW.Layer(ShapeRW.Shape_Tipo.Punto, new PointF((float)ubicaciones[i].X, (float)ubicaciones[i].Y));
							}
							if (Startup.Records[Startup.RetryCount].ReferenceSystem == MathLib.SistemaReferencia.Geograficas)
							{
								shapes[i] = new ShapeRW.Layer(ShapeRW.Shape_Tipo.Punto, new PointF((float)ubicaciones[i].X, (float)ubicaciones[i].Y));
							}
							xs.Add(ubicaciones[i].X);
							ys.Add(ubicaciones[i].Y);
						}
						// `Min` and `Max` throw on an empty list, which the outer catch handles.
						box.Xmin = xs.Min();
						box.Xmax = xs.Max();
						box.Ymin = ys.Min();
						box.Ymax = ys.Max();
						// Writes `estacion.shp` under the record's `Label` folder, using the
						// catalogue as attribute rows.
						crear.shapefile(Startup.Records[Startup.RetryCount].Label + "\\estacion.shp", Startup.Records[Startup.RetryCount].Stations.Catalogo, ShapeRW.Shape_Tipo.Punto, box, shapes);
						// `EndYear` of -1 means the layer still has to be added; a null `EndYear`
						// also compares unequal to -1 and takes the reload branch.
						if (Startup.Records[Startup.RetryCount].EndYear != -1)
						{
							this.Owner.Invoke(new MethodInvoker(this.UpdateLayerPath));
							this.Owner.Invoke(new MethodInvoker(this.ReloadLayer));
						}
						else
						{
							this.Owner.Invoke(new MethodInvoker(this.AddLayer));
							// After the add, `EndYear` becomes 0 and `StartYear` moves up by one
							// (2 becomes 3), so later `Layers[StartYear]` lookups use the next
							// index.
							Startup.Records[Startup.RetryCount].EndYear = new int?(0);
							Startup.Records[Startup.RetryCount].StartYear = ((Startup.Records[Startup.RetryCount].StartYear != null) ? new int?(Startup.Records[Startup.RetryCount].StartYear.Value + 1) : null);
						}
						this.Owner.Invoke(new MethodInvoker(this.FullScreenMap));
						this.Owner.Invoke(new MethodInvoker(this.ShowPanelOne));
						this.Owner.Invoke(new MethodInvoker(this.ShowPanelTwo));
						this.Owner.Invoke(new MethodInvoker(this.ShowPanelThree));
						// Builds a header with the error count, appends each error after a
						// separator, and shows the text in a modal viewer.
						if (Startup.Records[Startup.RetryCount].Stations.Errores.Count > 0)
						{
							string text = "Error:" + Startup.Records[Startup.RetryCount].Stations.Errores.Count.ToString();
							foreach (string str in Startup.Records[Startup.RetryCount].Stations.Errores)
							{
								text = text + Localizer.Decode("#ďȋ") + str;
							}
							TextViewerForm viewer = new TextViewerForm();
							viewer.ContentView.Text = text;
							viewer.ShowDialog();
						}
					}
					else
					{
						MessageBox.Show(Localizer.Decode(""));
					}
					this.IsBusy = false;
				}
				catch
				{
					MessageBox.Show(Localizer.Decode(""));
					this.IsBusy = false;
				}
			}
		}
	}
}
