/*
 * Lets the user pick one station's series by parameter, temporality and type, choose other series
 * as fill sources, and call Series_Llenado.CompletaSerie to produce a gap-filled series that is
 * appended to the station. Combo box changes set the filter fields and rebuild stationSeries and
 * the series list. Selecting a series sets targetSeries and, once an order is chosen, builds
 * candidateSeries from every station's series that share the target's parameter and temporality
 * and have the order type. Buttons move series between candidateSeries and keratorSeries, whose
 * positions must stay aligned with the rows of their two list views, and keratorSeries' order is
 * what the fill receives. After a fill, daily and monthly results are also aggregated into derived
 * series that are added to the same station.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brisato;
using exartimata;
using selroria;

namespace MapEditor
{
	/// <summary>
	/// Most handlers wrap their work in a catch-all that shows a message box, so a failure skips
	/// the rest of that handler but leaves the form open; OnFormLoad and OnFillSeries also set
	/// DialogResult, which closes the form when it is shown modally.
	/// </summary>
	public class SeriesFillForm : Form
	{
		/// <summary>
		/// Filter values come from the combo boxes' SelectedIndex cast to the enum, so the item
		/// order in each combo box fixes the enum value: index 0 of the temporality box ("Diario")
		/// becomes (Temporalidad)0.
		/// </summary>
		private Parametro selectedParameter;
		private Temporalidad selectedTemporality;
		private Tipo selectedType;
		/// <summary>
		/// Type that candidate series must have; it is cast from orderComboBox's index, so the n-th
		/// order entry selects (Tipo)n.
		/// </summary>
		private Tipo orderType;
		/// <summary>
		/// Assigned in OnFormLoad; it is null before that, and OnStationChanged relies on the null
		/// to skip work during loading.
		/// </summary>
		private Estaciones stations;
		private Estacion currentStation;
		/// <summary>
		/// Series of currentStation matching the three filters, in the same order as seriesListBox
		/// items, so the list box's SelectedIndex indexes this list directly.
		/// </summary>
		private List<Serie> stationSeries;
		/// <summary>
		/// Parallel to candidatesListView rows: a row's index is that series' index here, which
		/// OnAddCandidate depends on.
		/// </summary>
		private List<Serie> candidateSeries;
		/// <summary>
		/// Parallel to keratorsListView rows; the up/down buttons reorder both, and this order is
		/// the order passed to CompletaSerie.
		/// </summary>
		private List<Serie> keratorSeries;
		private Serie targetSeries;
		/// <summary>
		/// Set only by the radio handlers: nearest 0, farthest 1, nearest-min 2, by-length 3,
		/// nearest-high 4. Its default 0 matches nearestRadio, which starts checked.
		/// </summary>
		private Series_Llenado.Metodo fillMethod;
		private MathLib.Unidades units;
		private GroupBox mapGroupBox;
		private ToolStrip zoomToolStrip;
		private ToolStripButton moveButton;
		private ToolStripButton zoomOutButton;
		private GroupBox filterGroupBox;
		private GroupBox methodsGroupBox;
		private GroupBox rangeGroupBox;
		private GroupBox seriesGroupBox;
		private Label stationLabel;
		private ComboBox stationComboBox;
		private ComboBox parameterComboBox;
		private Label temporalityLabel;
		private Label parameterLabel;
		private ComboBox temporalityComboBox;
		private ComboBox typeComboBox;
		private Label typeLabel;
		private Label gapsLabel;
		private TextBox gapsTextBox;
		private ListBox seriesListBox;
		private RadioButton nearestMinRadio;
		private RadioButton farthestRadio;
		private RadioButton nearestRadio;
		private Button unselectButton;
		private Button selectButton;
		private ComboBox orderComboBox;
		private Label orderLabel;
		private Button fillSeriesButton;
		private Label selectedSeriesLabel;
		private TextBox selectedSeriesTextBox;
		private ListView candidatesListView;
		private ColumnHeader candidateStationColumn;
		private ColumnHeader candidateCorrelationColumn;
		private ColumnHeader candidateDistanceColumn;
		private ColumnHeader candidateMeanRatioColumn;
		private Button moveDownButton;
		private Button moveUpButton;
		private ListView keratorsListView;
		private ColumnHeader keratorStationColumn;
		private ColumnHeader keratorCorrelationColumn;
		private ColumnHeader keratorDistanceColumn;
		private ColumnHeader keratorCountColumn;
		private Button generalAverageButton;
		private CheckBox hiddenCheckBox;
		private ControlFecha endDateControl;
		private ControlFecha startDateControl;
		private RadioButton byLengthRadio;
		private ToolStripButton zoomInButton;
		public MapaF mapControl;
		private RadioButton nearestHighRadio;
		/// <summary>
		/// Divisor for displayed distances; it stays 1.0 unless the settings' units equal 1000, in
		/// which case a raw distance of 12500 is shown as 12.5.
		/// </summary>
		private double distanceFactor = 1.0;
		/// <summary>
		/// Digits used to round the correlation, distance and mean-ratio columns; replaced on load
		/// by the settings' Option.
		/// </summary>
		private int decimals = 4;
		private System.ComponentModel.IContainer components = null;
		
		public SeriesFillForm()
		{
			InitializeComponent();
		}
		
		private void OnFormLoad(object sender, EventArgs e)
		{
			try
			{
				// All settings come from the record at Startup.RetryCount.
				decimals = Startup.Records[Startup.RetryCount].Option;
				units = Startup.Records[Startup.RetryCount].Units;
				if (units == (MathLib.Unidades)1000)
				{
					distanceFactor = 1000.0;
				}
				keratorSeries = new List<Serie>();
				// The map is loaded before the combo boxes are seeded; the zoom mode set next
				// replaces the one set at design time.
				mapControl.LoadMap();
				mapControl.zoomtipo = _zoomTipo.douglas;
				AnalysisSettings settings = Startup.Records[Startup.RetryCount];
				foreach (Estacion station in settings.Stations.EstacionesT)
				{
					stationComboBox.Items.Add(station.Codigo);
				}
				// stations is still null at this point, so the OnStationChanged raised here
				// returns without building a list.
				stationComboBox.SelectedIndex = 0;
				stations = Startup.Records[Startup.RetryCount].Stations;
				// Assigning the same index again raises no SelectedIndexChanged; the three
				// assignments that follow each move their box from -1 and call RefreshSeriesList,
				// and the last one (index 2, "Anual") runs with all three filters set.
				stationComboBox.SelectedIndex = 0;
				parameterComboBox.SelectedIndex = 0;
				typeComboBox.SelectedIndex = 0;
				temporalityComboBox.SelectedIndex = 2;
			}
			catch
			{
				MessageBox.Show("Falló la carga de la estación");
				// Setting DialogResult closes a modally shown form, so a load failure dismisses
				// the window after the message.
				DialogResult = DialogResult.OK;
			}
		}
		
		private void OnParameterChanged(object sender, EventArgs e)
		{
			// Each filter handler stores its new enum value and rebuilds the list; the other two
			// filters keep their previous values.
			selectedParameter = (Parametro)parameterComboBox.SelectedIndex;
			RefreshSeriesList();
		}
		
		private void OnTemporalityChanged(object sender, EventArgs e)
		{
			selectedTemporality = (Temporalidad)temporalityComboBox.SelectedIndex;
			RefreshSeriesList();
		}
		
		private void OnTypeChanged(object sender, EventArgs e)
		{
			selectedType = (Tipo)typeComboBox.SelectedIndex;
			RefreshSeriesList();
		}
		
		/// <summary>
		/// Rebuilds stationSeries and seriesListBox for the current filters the same way
		/// RefreshSeriesList does, but selects no item and leaves the method controls as they are.
		/// </summary>
		private void OnFillSeriesList(object sender, EventArgs e)
		{
			try
			{
				stationSeries = new List<Serie>();
				currentStation = stations.EstacionesT[stationComboBox.SelectedIndex];
				IEnumerable<Serie> query = from serie in currentStation.Series
				                           where serie.parametro == selectedParameter && serie.TipoS == selectedType && serie.temporalidad == selectedTemporality
				                           select serie;
				List<Serie> matches = query.ToList<Serie>();
				// Concatenating onto the fresh empty list just yields a copy of matches.
				stationSeries = Enumerable.ToList<Serie>(Enumerable.Concat<Serie>(stationSeries, matches));
				seriesListBox.Items.Clear();
				foreach (Serie serie in stationSeries)
				{
					seriesListBox.Items.Add(serie.Name);
				}
			}
			catch
			{
				MessageBox.Show("Falló el llenado de la lista series");
			}
		}
		
		public void RefreshSeriesList()
		{
			try
			{
				// stationSeries is reset first, so a station without series leaves it empty.
				stationSeries = new List<Serie>();
				currentStation = stations.EstacionesT[stationComboBox.SelectedIndex];
				if (currentStation.Series.Count > 0)
				{
					IEnumerable<Serie> query = from serie in currentStation.Series
					                           where serie.parametro == selectedParameter && serie.TipoS == selectedType && serie.temporalidad == selectedTemporality
					                           select serie;
					List<Serie> matches = query.ToList<Serie>();
					stationSeries = Enumerable.ToList<Serie>(Enumerable.Concat<Serie>(stationSeries, matches));
					seriesListBox.Items.Clear();
					foreach (Serie serie in stationSeries)
					{
						seriesListBox.Items.Add(serie.Name);
					}
					// Selecting item 0 raises OnSeriesSelected, which loads the target series and,
					// when an order is chosen, the candidate lists.
					if (seriesListBox.Items.Count > 0)
					{
						seriesListBox.SelectedIndex = 0;
					}
				}
				// For the first temporality ("Diario") only the nearest method stays usable:
				// checking nearestRadio sets fillMethod to 0 through its handler, and the other
				// neighbour radios and the average button are disabled; byLengthRadio is not
				// touched.
				if (selectedTemporality == (Temporalidad)0)
				{
					nearestRadio.Checked = true;
					nearestMinRadio.Enabled = false;
					generalAverageButton.Enabled = false;
					farthestRadio.Enabled = false;
					nearestHighRadio.Enabled = false;
				}
				else
				{
					nearestHighRadio.Enabled = true;
					nearestMinRadio.Enabled = true;
					generalAverageButton.Enabled = true;
					farthestRadio.Enabled = true;
				}
			}
			catch
			{
				MessageBox.Show("Falló la opción de llenado: Llenado de varias Series");
			}
		}
		
		private void OnSeriesSelected(object sender, EventArgs e)
		{
			try
			{
				if (seriesListBox.SelectedIndex > -1)
				{
					// The gaps box shows GetVacNum of the selected series; the second box shows
					// its name, " -> ", then the total number of items in the list.
					gapsTextBox.Text = stationSeries[seriesListBox.SelectedIndex].GetVacNum().ToString();
					selectedSeriesTextBox.Text = stationSeries[seriesListBox.SelectedIndex].Name + " -> " + seriesListBox.Items.Count.ToString();
					// The date range is copied from the series only when it has data; otherwise
					// the controls keep their previous dates.
					if (stationSeries[seriesListBox.SelectedIndex].Datos.Length != 0)
					{
						startDateControl.SetFecha(stationSeries[seriesListBox.SelectedIndex].finicial);
						endDateControl.SetFecha(stationSeries[seriesListBox.SelectedIndex].ffinal);
					}
					targetSeries = stationSeries[seriesListBox.SelectedIndex];
					// Without an order choice the candidate and selected lists are left unchanged.
					if (orderComboBox.SelectedIndex >= 0)
					{
						candidatesListView.Items.Clear();
						keratorsListView.Items.Clear();
						keratorSeries = new List<Serie>();
						targetSeries = stationSeries[seriesListBox.SelectedIndex];
						candidateSeries = new List<Serie>();
						int row;
						// Every station is searched, the target's own station included; a series
						// qualifies by the target's parameter and temporality and by orderType.
						foreach (Estacion station in stations.EstacionesT)
						{
							List<Serie> matches = (from serie in station.Series
							                       where serie.parametro == targetSeries.parametro && serie.TipoS == orderType && serie.temporalidad == targetSeries.temporalidad
							                       select serie).ToList();
							candidateSeries = Enumerable.ToList<Serie>(Enumerable.Concat<Serie>(candidateSeries, matches));
						}
						row = 0;
						// Dropping the target keeps candidate indexes equal to list view rows; the
						// ReferenceEquals check below skips any further reference to it.
						candidateSeries.Remove(targetSeries);
						foreach (Serie candidate in candidateSeries)
						{
							if (!ReferenceEquals(candidate, targetSeries))
							{
								candidatesListView.Items.Add(candidate.Name);
								// Row cells are correlation, distance between the two stations'
								// UTM coordinates divided by distanceFactor, and the ratio of
								// means: target mean 50 and candidate mean 40 give 1.25.
								candidatesListView.Items[row].SubItems.Add(Math.Round(FuncionesMultiples.GetCorrApSerieXSerie(targetSeries, candidate), decimals).ToString());
								candidatesListView.Items[row].SubItems.Add(Math.Round(GetDistancia.Euclidiana(targetSeries.estacion.CoorUTM, candidate.estacion.CoorUTM) / distanceFactor, decimals).ToString());
								if (candidate.Datos.Length != 0)
								{
									if (targetSeries.Datos.Length != 0)
									{
										candidatesListView.Items[row].SubItems.Add(Math.Round(targetSeries.Datos.Average() / candidate.Datos.Average(), decimals).ToString());
									}
								}
								row++;
							}
						}
						// RefreshCorrelations rebuilds both lists from scratch with the same
						// rules, so the lists end up as it leaves them.
						RefreshCorrelations();
					}
				}
			}
			catch
			{
				MessageBox.Show("Falló la selección de la serie");
			}
		}
		
		private void OnAddCandidate(object sender, EventArgs e)
		{
			try
			{
				// SelectedItems[0] throws when no row is selected, and the catch turns that into a
				// message.
				int index = candidatesListView.SelectedItems[0].Index;
				// A ListViewItem can belong to only one ListView, so a clone is moved to the
				// selected list.
				ListViewItem item = (ListViewItem)candidatesListView.Items[index].Clone();
				// Adding to keratorSeries and removing at the same index from both the view and
				// candidateSeries keeps both pairs aligned.
				keratorSeries.Add(candidateSeries[index]);
				keratorsListView.Items.Add(item);
				candidatesListView.Items[index].Remove();
				candidateSeries.RemoveAt(index);
				// When the newly added series belongs to the target's own station and the nearest
				// method (0) is active, the user is warned; the series stays in the list.
				if (ReferenceEquals(keratorSeries[keratorSeries.Count - 1].estacion, targetSeries.estacion))
				{
					if (fillMethod == (Series_Llenado.Metodo)0)
					{
						MessageBox.Show("Se requiere seleccionar otro metodo");
					}
				}
			}
			catch
			{
				MessageBox.Show("Falló la opción: Añadir serie");
			}
		}
		
		/// <summary>
		/// Rebuilds the candidate list from all stations and empties the selected list. It needs a
		/// selected series: with SelectedIndex -1 the stationSeries lookup throws and the catch
		/// reports it.
		/// </summary>
		public void RefreshCorrelations()
		{
			try
			{
				candidatesListView.Items.Clear();
				keratorsListView.Items.Clear();
				keratorSeries = new List<Serie>();
				targetSeries = stationSeries[seriesListBox.SelectedIndex];
				candidateSeries = new List<Serie>();
				int row;
				foreach (Estacion station in stations.EstacionesT)
				{
					IEnumerable<Serie> query = from serie in station.Series
					                           where serie.parametro == targetSeries.parametro && serie.TipoS == orderType && serie.temporalidad == targetSeries.temporalidad
					                           select serie;
					List<Serie> matches = query.ToList<Serie>();
					candidateSeries = Enumerable.ToList<Serie>(Enumerable.Concat<Serie>(candidateSeries, matches));
				}
				row = 0;
				candidateSeries.Remove(targetSeries);
				foreach (Serie candidate in candidateSeries)
				{
					if (!ReferenceEquals(candidate, targetSeries))
					{
						candidatesListView.Items.Add(candidate.Name);
						candidatesListView.Items[row].SubItems.Add(Math.Round(FuncionesMultiples.GetCorrApSerieXSerie(targetSeries, candidate), decimals).ToString());
						candidatesListView.Items[row].SubItems.Add(Math.Round(GetDistancia.Euclidiana(targetSeries.estacion.CoorUTM, candidate.estacion.CoorUTM) / distanceFactor, decimals).ToString());
						// A candidate without data gets an empty fourth cell; when only the target
						// is empty, the row gets no fourth cell.
						if (Enumerable.Count<double>(candidate.Datos) > 0)
						{
							if (Enumerable.Count<double>(targetSeries.Datos) > 0)
							{
								candidatesListView.Items[row].SubItems.Add(Math.Round(targetSeries.Datos.Average() / candidate.Datos.Average(), decimals).ToString());
							}
						}
						else
						{
							candidatesListView.Items[row].SubItems.Add("");
						}
						row++;
					}
				}
			}
			catch
			{
				MessageBox.Show("Falló la: Recarga de lista de series");
			}
		}
		
		private void OnOrderChanged(object sender, EventArgs e)
		{
			try
			{
				// The chosen order decides which series type qualifies as a candidate, so changing
				// it rebuilds both lists and discards the current selection.
				orderType = (Tipo)orderComboBox.SelectedIndex;
				RefreshCorrelations();
			}
			catch
			{
				MessageBox.Show("Falló la opción: Seleccionar la lista de estaciones candidatas");
			}
		}
		
		private void OnFillSeries(object sender, EventArgs e)
		{
			try
			{
				// An empty selected list is allowed only with method 4 (the nearest-high radio).
				if (keratorSeries.Count == 0)
				{
					if (fillMethod != (Series_Llenado.Metodo)4)
					{
						MessageBox.Show("Aun no hay series para poder realizar la opción");
						return;
					}
				}
				// The new series is named with the text box contents, which OnSeriesSelected fills
				// as "name -> count" unless the user edits it.
				string name = selectedSeriesTextBox.Text;
				// This empty result with count 0 stays in place when no temporality branch below
				// matches.
				Tuple<double[], double[], int> result = new Tuple<double[], double[], int>(new double[0], new double[0], 0);
				// The by-length method (3) asks SplitDialog for values, listing the selected
				// series' names in priority order; cancelling returns with nothing changed.
				if (fillMethod == (Series_Llenado.Metodo)3)
				{
					SplitDialog splitDialog = new SplitDialog();
					splitDialog.Names = new List<string>();
					foreach (Serie serie in keratorSeries)
					{
						splitDialog.Names.Add(serie.Name.ToString());
					}
					if (splitDialog.ShowDialog() == DialogResult.OK)
					{
						result = Series_Llenado.CompletaSerie(targetSeries, keratorSeries, fillMethod, splitDialog.Values, Math.Round(startDateControl.GetFecha(), 4), Math.Round(endDateControl.GetFecha(), 4));
					}
					else
					{
						return;
					}
				}
				else
				{
					// Date precision depends on temporality: daily rounds to 4 decimals, monthly
					// to 2, annual truncates, so 1998.73456 becomes 1998.7346, 1998.73 or 1998.
					if (selectedTemporality == (Temporalidad)0)
					{
						result = Series_Llenado.CompletaSerie(targetSeries, keratorSeries, fillMethod, Math.Round(startDateControl.GetFecha(), 4), Math.Round(endDateControl.GetFecha(), 4));
					}
					if (selectedTemporality == (Temporalidad)1)
					{
						result = Series_Llenado.CompletaSerie(targetSeries, keratorSeries, fillMethod, Math.Round(startDateControl.GetFecha(), 2), Math.Round(endDateControl.GetFecha(), 2));
					}
					if (selectedTemporality == (Temporalidad)2)
					{
						result = Series_Llenado.CompletaSerie(targetSeries, keratorSeries, fillMethod, Math.Truncate(startDateControl.GetFecha()), Math.Truncate(endDateControl.GetFecha()));
					}
				}
				// filled serves only as the source for the derived series below; the Serie added
				// to the station is a second object built from the same arguments.
				Serie filled = new Serie(name, currentStation, result.Item1, result.Item2, selectedParameter, selectedType, selectedTemporality);
				currentStation.Series.Add(new Serie(name, currentStation, result.Item1, result.Item2, selectedParameter, selectedType, selectedTemporality));
				// The list is rebuilt so the new series appears; no item is selected afterwards.
				stationSeries = new List<Serie>();
				currentStation = stations.EstacionesT[stationComboBox.SelectedIndex];
				IEnumerable<Serie> query = from serie in currentStation.Series
				                           where serie.parametro == selectedParameter && serie.TipoS == selectedType && serie.temporalidad == selectedTemporality
				                           select serie;
				List<Serie> matches = query.ToList<Serie>();
				stationSeries = Enumerable.ToList<Serie>(Enumerable.Concat<Serie>(stationSeries, matches));
				seriesListBox.Items.Clear();
				foreach (Serie serie in stationSeries)
				{
					seriesListBox.Items.Add(serie.Name);
				}
				AnalysisSettings settings = Startup.Records[Startup.RetryCount];
				// Daily results are aggregated: parameter 0 uses threshold index 0, any other uses
				// parametro + 3, so parameter 2 passes MonthlyThresholds[5] and [6].
				if (filled.temporalidad == (Temporalidad)0)
				{
					int thresholdIndex = 0;
					List<double[]> processed;
					if (filled.parametro == (Parametro)0)
					{
						thresholdIndex = 0;
					}
					else
					{
						thresholdIndex = (int)filled.parametro + 3;
					}
					// Sixteen series are added, eight types at monthly temporality and the same
					// eight at annual; type 1 uses its own date arrays (3 and 13) while the other
					// types share arrays 0 and 10.
					processed = FuncionesMultiples.ProcesaSeriesDiarias(filled.Fechas, filled.Datos, settings.MonthlyThresholds[thresholdIndex], settings.MonthlyThresholds[thresholdIndex + 1], settings.Option);
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[1], filled.parametro, (Tipo)0, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[2], filled.parametro, (Tipo)5, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[3], processed[4], filled.parametro, (Tipo)1, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[5], filled.parametro, (Tipo)3, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[6], filled.parametro, (Tipo)2, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[7], filled.parametro, (Tipo)4, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[8], filled.parametro, (Tipo)7, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[9], filled.parametro, (Tipo)6, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[10], processed[11], filled.parametro, (Tipo)0, (Temporalidad)2));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[10], processed[12], filled.parametro, (Tipo)5, (Temporalidad)2));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[13], processed[14], filled.parametro, (Tipo)1, (Temporalidad)2));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[10], processed[15], filled.parametro, (Tipo)3, (Temporalidad)2));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[10], processed[16], filled.parametro, (Tipo)2, (Temporalidad)2));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[10], processed[17], filled.parametro, (Tipo)4, (Temporalidad)2));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[10], processed[18], filled.parametro, (Tipo)7, (Temporalidad)2));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[10], processed[19], filled.parametro, (Tipo)6, (Temporalidad)2));
				}
				// Monthly results yield one annual series of the selected type; parameter 0 uses
				// threshold index 1 here. Annual results derive nothing.
				if (filled.temporalidad == (Temporalidad)1)
				{
					int thresholdIndex = 0;
					if (filled.parametro == (Parametro)0)
					{
						thresholdIndex = 1;
					}
					else
					{
						thresholdIndex = (int)filled.parametro + 3;
					}
					List<double[]> processed = FuncionesMultiples.ProcesaSeriesMens(filled.Fechas, filled.Datos, settings.MonthlyThresholds[thresholdIndex], settings.Option, selectedType);
					// Each type reads its own pair of output arrays: type 1 uses 3 and 4, type 3
					// uses 0 and 5, type 2 uses 0 and 6, and any other type uses 0 and 1.
					if (selectedType == (Tipo)1)
					{
						currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[3], processed[4], filled.parametro, filled.TipoS, (Temporalidad)2));
					}
					else if (selectedType == (Tipo)3)
					{
						currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[5], filled.parametro, filled.TipoS, (Temporalidad)2));
					}
					else if (selectedType == (Tipo)2)
					{
						currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[6], filled.parametro, filled.TipoS, (Temporalidad)2));
					}
					else
					{
						currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[1], filled.parametro, filled.TipoS, (Temporalidad)2));
					}
				}
				// Only the selected list is cleared; candidatesListView keeps the rows that were
				// not moved.
				keratorsListView.Items.Clear();
				keratorSeries = new List<Serie>();
				// Item3 of the fill result is reported as the number of completed values.
				MessageBox.Show("Se han completado " + result.Item3.ToString() + " datos");
			}
			catch
			{
				MessageBox.Show("Falló la opción: Llenado de series");
				DialogResult = DialogResult.OK;
			}
		}
		
		private void OnRemoveCandidate(object sender, EventArgs e)
		{
			try
			{
				// The clone is appended to the end of candidatesListView while the series goes to
				// the end of candidateSeries, keeping those two aligned; removal at one index then
				// keeps the selected pair aligned.
				ListViewItem item = (ListViewItem)keratorsListView.Items[keratorsListView.SelectedItems[0].Index].Clone();
				candidateSeries.Add(keratorSeries[keratorsListView.SelectedItems[0].Index]);
				candidatesListView.Items.Add(item);
				int index = keratorsListView.SelectedItems[0].Index;
				keratorsListView.Items[index].Remove();
				keratorSeries.RemoveAt(index);
			}
			catch
			{
				MessageBox.Show("Falló la opción: Eliminar serie");
			}
		}
		
		private void OnNearestChecked(object sender, EventArgs e)
		{
			// CheckedChanged also fires when a radio is unchecked, so each radio handler sets
			// fillMethod only for the button that became checked.
			if (nearestRadio.Checked)
				fillMethod = (Series_Llenado.Metodo)0;
		}
		
		private void OnSeriesListMouseClick(object sender, MouseEventArgs e)
		{
		}
		
		public void OnShowSeriesTable(object sender, EventArgs e)
		{
			// Without a selected series there is nothing to show; otherwise the series' table is
			// shown in a modal PresetTableForm.
			if (seriesListBox.SelectedIndex < 0)
			{
				return;
			}
			PresetTableForm tableForm = new PresetTableForm();
			BasicTable table = tableForm.dataTable;
			List<Serie> series = stationSeries;
			Serie selected = series[seriesListBox.SelectedIndex];
			table.DataSource = selected.SerieToTable();
			tableForm.ShowDialog();
		}
		
		private void OnSeriesListMouseDown(object sender, MouseEventArgs e)
		{
			// Only a right-click opens the context menu, whose single item shows the selected
			// series as a table.
			if (e.Button != MouseButtons.Right)
			{
				return;
			}
			System.Windows.Forms.ContextMenu menu = new System.Windows.Forms.ContextMenu();
			MenuItem showTableItem = new MenuItem("Mostrar tabla", new EventHandler(OnShowSeriesTable));
			menu.MenuItems.Add(showTableItem);
			menu.Show(seriesListBox, e.Location);
		}
		
		private void OnFarthestChecked(object sender, EventArgs e)
		{
			if (farthestRadio.Checked)
				fillMethod = (Series_Llenado.Metodo)1;
		}
		
		private void OnNearestMinChecked(object sender, EventArgs e)
		{
			if (nearestMinRadio.Checked)
				fillMethod = (Series_Llenado.Metodo)2;
		}
		
		private void OnFullScreen(object sender, EventArgs e)
		{
			mapControl.FullScrean();
		}
		
		private void OnStationChanged(object sender, EventArgs e)
		{
			// stations is null during the first SelectedIndex assignment in OnFormLoad, so nothing
			// runs until loading assigns it.
			if (stations != null)
				currentStation = stations.EstacionesT[stationComboBox.SelectedIndex];
			else
				return;
			RefreshSeriesList();
		}
		
		/// <summary>
		/// Runs CompletaSerie with methods 0, 1 and 2 over the same selected series and date range,
		/// then stores the per-date mean of the three results as a new series with the same
		/// derivations as OnFillSeries.
		/// </summary>
		private void OnFillWithAverage(object sender, EventArgs e)
		{
			try
			{
				string name = selectedSeriesTextBox.Text;
				int completed = 0;
				Tuple<double[], double[], int> result = new Tuple<double[], double[], int>(new double[0], new double[0], 0);
				List<Tuple<double[], double[], int>> results = new List<Tuple<double[], double[], int>>();
				if (selectedTemporality == (Temporalidad)0)
				{
					result = Series_Llenado.CompletaSerie(targetSeries, keratorSeries, (Series_Llenado.Metodo)0, Math.Round(startDateControl.GetFecha(), 4), Math.Round(endDateControl.GetFecha(), 4));
				}
				if (selectedTemporality == (Temporalidad)1)
				{
					result = Series_Llenado.CompletaSerie(targetSeries, keratorSeries, (Series_Llenado.Metodo)0, Math.Round(startDateControl.GetFecha(), 2), Math.Round(endDateControl.GetFecha(), 2));
				}
				if (selectedTemporality == (Temporalidad)2)
				{
					result = Series_Llenado.CompletaSerie(targetSeries, keratorSeries, (Series_Llenado.Metodo)0, Math.Truncate(startDateControl.GetFecha()), Math.Truncate(endDateControl.GetFecha()));
				}
				// This running total is replaced further down by a count based on dates.
				completed += result.Item3;
				results.Add(result);
				if (selectedTemporality == (Temporalidad)0)
				{
					result = Series_Llenado.CompletaSerie(targetSeries, keratorSeries, (Series_Llenado.Metodo)1, Math.Round(startDateControl.GetFecha(), 4), Math.Round(endDateControl.GetFecha(), 4));
				}
				if (selectedTemporality == (Temporalidad)1)
				{
					result = Series_Llenado.CompletaSerie(targetSeries, keratorSeries, (Series_Llenado.Metodo)1, Math.Round(startDateControl.GetFecha(), 2), Math.Round(endDateControl.GetFecha(), 2));
				}
				if (selectedTemporality == (Temporalidad)2)
				{
					result = Series_Llenado.CompletaSerie(targetSeries, keratorSeries, (Series_Llenado.Metodo)1, Math.Truncate(startDateControl.GetFecha()), Math.Truncate(endDateControl.GetFecha()));
				}
				completed += result.Item3;
				results.Add(result);
				// Only one temporality can match, so these else-if branches behave the same as the
				// separate ifs above.
				if (selectedTemporality == (Temporalidad)0)
				{
					result = Series_Llenado.CompletaSerie(targetSeries, keratorSeries, (Series_Llenado.Metodo)2, Math.Round(startDateControl.GetFecha(), 4), Math.Round(endDateControl.GetFecha(), 4));
				}
				else if (selectedTemporality == (Temporalidad)1)
				{
					result = Series_Llenado.CompletaSerie(targetSeries, keratorSeries, (Series_Llenado.Metodo)2, Math.Round(startDateControl.GetFecha(), 2), Math.Round(endDateControl.GetFecha(), 2));
				}
				else if (selectedTemporality == (Temporalidad)2)
				{
					result = Series_Llenado.CompletaSerie(targetSeries, keratorSeries, (Series_Llenado.Metodo)2, Math.Truncate(startDateControl.GetFecha()), Math.Truncate(endDateControl.GetFecha()));
				}
				completed += result.Item3;
				results.Add(result);
				// each date's value is the mean of the three methods' values
				var byDate = results.SelectMany(r => r.Item1.Zip(r.Item2, (fecha, dato) => Tuple.Create(fecha, dato))).GroupBy(x => x.Item1).OrderBy(g => g.Key).ToList();
				// Values are grouped by exact date: if the three runs give 10, 12 and 15 for one
				// date, the mean 12.333 rounds to 12.33, and a date that appears in only one run
				// keeps that run's value.
				result = new Tuple<double[], double[], int>(byDate.Select(g => g.Key).ToArray(), byDate.Select(g => Math.Round(g.Average(x => x.Item2), 2)).ToArray(), 0);
				// The completed count is the number of result dates not found exactly in the
				// target's dates: 120 result dates of which 100 are already in the target give 20.
				completed = result.Item1.Count(fecha => !targetSeries.Fechas.Contains(fecha));
				// As in OnFillSeries, the series added to the station and filled are separate
				// objects built from the same arrays.
				currentStation.Series.Add(new Serie(name, currentStation, result.Item1, result.Item2, selectedParameter, selectedType, selectedTemporality));
				Serie filled = new Serie(name, currentStation, result.Item1, result.Item2, selectedParameter, selectedType, selectedTemporality);
				MessageBox.Show("Se han completado " + completed.ToString() + " datos");
				stationSeries = new List<Serie>();
				currentStation = stations.EstacionesT[stationComboBox.SelectedIndex];
				IEnumerable<Serie> query = from serie in currentStation.Series
				                           where serie.parametro == selectedParameter && serie.TipoS == selectedType && serie.temporalidad == selectedTemporality
				                           select serie;
				List<Serie> matches = query.ToList<Serie>();
				stationSeries = Enumerable.ToList<Serie>(Enumerable.Concat<Serie>(stationSeries, matches));
				seriesListBox.Items.Clear();
				foreach (Serie serie in stationSeries)
				{
					seriesListBox.Items.Add(serie.Name);
				}
				// The derived monthly and annual series are built exactly as in OnFillSeries.
				AnalysisSettings settings = Startup.Records[Startup.RetryCount];
				if (filled.temporalidad == (Temporalidad)0)
				{
					int thresholdIndex = 0;
					List<double[]> processed;
					if (filled.parametro == (Parametro)0)
					{
						thresholdIndex = 0;
					}
					else
					{
						thresholdIndex = (int)filled.parametro + 3;
					}
					processed = FuncionesMultiples.ProcesaSeriesDiarias(filled.Fechas, filled.Datos, settings.MonthlyThresholds[thresholdIndex], settings.MonthlyThresholds[thresholdIndex + 1], settings.Option);
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[1], filled.parametro, (Tipo)0, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[2], filled.parametro, (Tipo)5, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[3], processed[4], filled.parametro, (Tipo)1, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[5], filled.parametro, (Tipo)3, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[6], filled.parametro, (Tipo)2, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[7], filled.parametro, (Tipo)4, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[8], filled.parametro, (Tipo)7, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[9], filled.parametro, (Tipo)6, (Temporalidad)1));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[10], processed[11], filled.parametro, (Tipo)0, (Temporalidad)2));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[10], processed[12], filled.parametro, (Tipo)5, (Temporalidad)2));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[13], processed[14], filled.parametro, (Tipo)1, (Temporalidad)2));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[10], processed[15], filled.parametro, (Tipo)3, (Temporalidad)2));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[10], processed[16], filled.parametro, (Tipo)2, (Temporalidad)2));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[10], processed[17], filled.parametro, (Tipo)4, (Temporalidad)2));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[10], processed[18], filled.parametro, (Tipo)7, (Temporalidad)2));
					currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[10], processed[19], filled.parametro, (Tipo)6, (Temporalidad)2));
				}
				if (filled.temporalidad == (Temporalidad)1)
				{
					int thresholdIndex = 0;
					if (filled.parametro == (Parametro)0)
					{
						thresholdIndex = 1;
					}
					else
					{
						thresholdIndex = (int)filled.parametro + 3;
					}
					List<double[]> processed = FuncionesMultiples.ProcesaSeriesMens(filled.Fechas, filled.Datos, settings.MonthlyThresholds[thresholdIndex], settings.Option, selectedType);
					if (selectedType == (Tipo)1)
					{
						currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[3], processed[4], filled.parametro, filled.TipoS, (Temporalidad)2));
					}
					else if (selectedType == (Tipo)3)
					{
						currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[5], filled.parametro, filled.TipoS, (Temporalidad)2));
					}
					else if (selectedType == (Tipo)2)
					{
						currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[6], filled.parametro, filled.TipoS, (Temporalidad)2));
					}
					else
					{
						currentStation.Series.Add(new Serie(filled.Name, currentStation, processed[0], processed[1], filled.parametro, filled.TipoS, (Temporalidad)2));
					}
				}
				// The selected list is emptied in both the view and keratorSeries, so the next
				// fill starts from an empty selection.
				keratorsListView.Items.Clear();
				keratorSeries = new List<Serie>();
			}
			catch
			{
				MessageBox.Show("Falló la opción: Llenado de series con promedio simple");
			}
		}
		
		private void OnMoveUp(object sender, EventArgs e)
		{
			try
			{
				int index = keratorsListView.SelectedItems[0].Index;
				// Index 0 is already first, so nothing moves; otherwise the row and its series
				// swap with the previous position in both the view and keratorSeries.
				if (index > 0)
				{
					if (index < keratorsListView.Items.Count)
					{
						ListViewItem item = (ListViewItem)keratorsListView.Items[index].Clone();
						keratorsListView.Items[index].Remove();
						keratorsListView.Items.Insert(index - 1, item);
						Serie serie = keratorSeries[index];
						keratorSeries.RemoveAt(index);
						keratorSeries.Insert(index - 1, serie);
						// Reselecting the moved row lets repeated clicks keep moving the same
						// series.
						keratorsListView.Items[index - 1].Selected = true;
					}
				}
			}
			catch
			{
				MessageBox.Show("Falló la opción: Subir en jerarquía la serie");
			}
		}
		
		private void OnMoveDown(object sender, EventArgs e)
		{
			try
			{
				int index = keratorsListView.SelectedItems[0].Index;
				if (index >= 0)
				{
					// The last row cannot move down; other rows swap with the next position in
					// both the view and keratorSeries.
					if (index < keratorsListView.Items.Count - 1)
					{
						ListViewItem item = (ListViewItem)keratorsListView.Items[index].Clone();
						keratorsListView.Items[index].Remove();
						keratorsListView.Items.Insert(index + 1, item);
						Serie serie = keratorSeries[index];
						keratorSeries.RemoveAt(index);
						keratorSeries.Insert(index + 1, serie);
						keratorsListView.Items[index + 1].Selected = true;
					}
				}
			}
			catch
			{
				MessageBox.Show("Falló la opción: Bajar en jerarquía la serie");
			}
		}
		
		/// <summary>
		/// By-length (3) is the only method that opens SplitDialog in OnFillSeries.
		/// </summary>
		private void OnByLengthChecked(object sender, EventArgs e)
		{
			if (byLengthRadio.Checked)
				fillMethod = (Series_Llenado.Metodo)3;
		}
		
		/// <summary>
		/// This button switches the map to pan zoom; the zoom-in button restores the douglas mode
		/// set on load.
		/// </summary>
		private void OnZoomOutClick(object sender, EventArgs e)
		{
			mapControl.zoomtipo = _zoomTipo.panZoom;
		}
		
		private void OnZoomInClick(object sender, EventArgs e)
		{
			mapControl.zoomtipo = _zoomTipo.douglas;
		}
		
		private void OnNearestHighChecked(object sender, EventArgs e)
		{
			if (nearestHighRadio.Checked)
				fillMethod = (Series_Llenado.Metodo)4;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds and lays out the controls and attaches every handler used above. nearestRadio is
		/// checked before its CheckedChanged handler is attached, so fillMethod keeps its default
		/// 0, which matches it. orderComboBox starts with no selection, so the candidate lists stay
		/// empty until an order is picked, and the item order of each combo box fixes the enum
		/// values produced by the index casts.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SeriesFillForm));
			ListViewGroup keratorsGroup = new ListViewGroup("KeratorsTotal", HorizontalAlignment.Left);
			ListViewGroup candidatesGroup = new ListViewGroup("Candidatos", HorizontalAlignment.Left);
			mapGroupBox = new GroupBox();
			zoomToolStrip = new ToolStrip();
			moveButton = new ToolStripButton();
			zoomInButton = new ToolStripButton();
			zoomOutButton = new ToolStripButton();
			mapControl = new MapaF();
			filterGroupBox = new GroupBox();
			selectedSeriesLabel = new Label();
			selectedSeriesTextBox = new TextBox();
			gapsLabel = new Label();
			gapsTextBox = new TextBox();
			seriesListBox = new ListBox();
			stationLabel = new Label();
			stationComboBox = new ComboBox();
			parameterComboBox = new ComboBox();
			temporalityLabel = new Label();
			parameterLabel = new Label();
			temporalityComboBox = new ComboBox();
			typeComboBox = new ComboBox();
			typeLabel = new Label();
			methodsGroupBox = new GroupBox();
			nearestHighRadio = new RadioButton();
			byLengthRadio = new RadioButton();
			nearestMinRadio = new RadioButton();
			farthestRadio = new RadioButton();
			nearestRadio = new RadioButton();
			rangeGroupBox = new GroupBox();
			endDateControl = new ControlFecha();
			startDateControl = new ControlFecha();
			seriesGroupBox = new GroupBox();
			keratorsListView = new ListView();
			keratorStationColumn = new ColumnHeader();
			keratorCorrelationColumn = new ColumnHeader();
			keratorDistanceColumn = new ColumnHeader();
			keratorCountColumn = new ColumnHeader();
			moveDownButton = new Button();
			moveUpButton = new Button();
			unselectButton = new Button();
			selectButton = new Button();
			orderComboBox = new ComboBox();
			orderLabel = new Label();
			candidatesListView = new ListView();
			candidateStationColumn = new ColumnHeader();
			candidateCorrelationColumn = new ColumnHeader();
			candidateDistanceColumn = new ColumnHeader();
			candidateMeanRatioColumn = new ColumnHeader();
			fillSeriesButton = new Button();
			generalAverageButton = new Button();
			hiddenCheckBox = new CheckBox();
			mapGroupBox.SuspendLayout();
			zoomToolStrip.SuspendLayout();
			filterGroupBox.SuspendLayout();
			methodsGroupBox.SuspendLayout();
			rangeGroupBox.SuspendLayout();
			seriesGroupBox.SuspendLayout();
			SuspendLayout();
			mapGroupBox.Controls.Add(zoomToolStrip);
			mapGroupBox.Controls.Add(mapControl);
			mapGroupBox.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			mapGroupBox.Location = new Point(481, 14);
			mapGroupBox.Margin = new Padding(3, 5, 3, 5);
			mapGroupBox.Name = "gbMapaSerie";
			mapGroupBox.Padding = new Padding(3, 5, 3, 5);
			mapGroupBox.Size = new Size(486, 323);
			mapGroupBox.TabIndex = 1;
			mapGroupBox.TabStop = false;
			mapGroupBox.Text = "Mapa";
			zoomToolStrip.BackColor = SystemColors.ActiveCaption;
			zoomToolStrip.Dock = DockStyle.None;
			zoomToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			zoomToolStrip.Items.AddRange(new ToolStripItem[]
			{
				moveButton,
				zoomInButton,
				zoomOutButton
			});
			zoomToolStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
			zoomToolStrip.Location = new Point(3, 20);
			zoomToolStrip.Name = "tsZoom";
			zoomToolStrip.Size = new Size(24, 71);
			zoomToolStrip.TabIndex = 1;
			moveButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			moveButton.Image = (Image)resources.GetObject("cmdFeature.Image");
			moveButton.ImageTransparentColor = Color.Magenta;
			moveButton.Name = "tsbMover";
			moveButton.Size = new Size(22, 20);
			moveButton.Text = "";
			moveButton.Click += new EventHandler(OnFullScreen);
			zoomInButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			zoomInButton.Image = (Image)resources.GetObject("tsbZoomIn.Image");
			zoomInButton.ImageTransparentColor = Color.Magenta;
			zoomInButton.Name = "tsbZoomIn";
			zoomInButton.Size = new Size(22, 20);
			zoomInButton.Text = "";
			zoomInButton.Click += new EventHandler(OnZoomInClick);
			zoomOutButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			zoomOutButton.Image = (Image)resources.GetObject("tsbZoomOut.Image");
			zoomOutButton.ImageTransparentColor = Color.Magenta;
			zoomOutButton.Name = "tsbZoomOut";
			zoomOutButton.Size = new Size(22, 20);
			zoomOutButton.Text = "";
			zoomOutButton.Click += new EventHandler(OnZoomOutClick);
			mapControl.activado = true;
			mapControl.BackColor = Color.White;
			mapControl.Cursor = Cursors.Default;
			mapControl.Dock = DockStyle.Fill;
			mapControl.index = 0;
			mapControl.Location = new Point(3, 19);
			mapControl.Name = "Mapa";
			mapControl.Size = new Size(480, 299);
			mapControl.TabIndex = 2;
			mapControl.tabla = null;
			mapControl.tablaseleccion = null;
			mapControl.TabMap = null;
			mapControl.Text = "Mapa";
			mapControl.zoom = 1.0;
			mapControl.zoomtipo = _zoomTipo.quick;
			filterGroupBox.Controls.Add(selectedSeriesLabel);
			filterGroupBox.Controls.Add(selectedSeriesTextBox);
			filterGroupBox.Controls.Add(gapsLabel);
			filterGroupBox.Controls.Add(gapsTextBox);
			filterGroupBox.Controls.Add(seriesListBox);
			filterGroupBox.Controls.Add(stationLabel);
			filterGroupBox.Controls.Add(stationComboBox);
			filterGroupBox.Controls.Add(parameterComboBox);
			filterGroupBox.Controls.Add(temporalityLabel);
			filterGroupBox.Controls.Add(parameterLabel);
			filterGroupBox.Controls.Add(temporalityComboBox);
			filterGroupBox.Controls.Add(typeComboBox);
			filterGroupBox.Controls.Add(typeLabel);
			filterGroupBox.FlatStyle = FlatStyle.Flat;
			filterGroupBox.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			filterGroupBox.Location = new Point(12, 14);
			filterGroupBox.Margin = new Padding(3, 5, 3, 5);
			filterGroupBox.Name = "gbFiltro";
			filterGroupBox.Padding = new Padding(3, 5, 3, 5);
			filterGroupBox.Size = new Size(449, 193);
			filterGroupBox.TabIndex = 2;
			filterGroupBox.TabStop = false;
			filterGroupBox.Text = "Filtro";
			selectedSeriesLabel.AutoSize = true;
			selectedSeriesLabel.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			selectedSeriesLabel.Location = new Point(197, 128);
			selectedSeriesLabel.Name = "lbNumSerie";
			selectedSeriesLabel.Size = new Size(117, 13);
			selectedSeriesLabel.TabIndex = 20;
			selectedSeriesLabel.Text = "Serie seleccionada: ";
			selectedSeriesTextBox.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			selectedSeriesTextBox.Location = new Point(320, 123);
			selectedSeriesTextBox.Name = "txtTotSeries";
			selectedSeriesTextBox.Size = new Size(91, 20);
			selectedSeriesTextBox.TabIndex = 19;
			gapsLabel.AutoSize = true;
			gapsLabel.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			gapsLabel.Location = new Point(197, 97);
			gapsLabel.Name = "lbVacio";
			gapsLabel.Size = new Size(41, 13);
			gapsLabel.TabIndex = 18;
			gapsLabel.Text = "Huecos:";
			gapsTextBox.Location = new Point(320, 92);
			gapsTextBox.Name = "txtVacios";
			gapsTextBox.Size = new Size(91, 21);
			gapsTextBox.TabIndex = 17;
			seriesListBox.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			seriesListBox.FormattingEnabled = true;
			seriesListBox.Location = new Point(58, 82);
			seriesListBox.Name = "lstSeries";
			seriesListBox.Size = new Size(121, 95);
			seriesListBox.TabIndex = 16;
			seriesListBox.MouseClick += new MouseEventHandler(OnSeriesListMouseClick);
			seriesListBox.SelectedIndexChanged += new EventHandler(OnSeriesSelected);
			seriesListBox.MouseDown += new MouseEventHandler(OnSeriesListMouseDown);
			stationLabel.AutoSize = true;
			stationLabel.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			stationLabel.Location = new Point(17, 26);
			stationLabel.Name = "lbEstacion";
			stationLabel.Size = new Size(59, 13);
			stationLabel.TabIndex = 9;
			stationLabel.Text = "Estación:";
			stationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			stationComboBox.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			stationComboBox.FormattingEnabled = true;
			stationComboBox.Location = new Point(106, 22);
			stationComboBox.Margin = new Padding(3, 5, 3, 5);
			stationComboBox.Name = "cmbEst";
			stationComboBox.Size = new Size(121, 21);
			stationComboBox.TabIndex = 8;
			stationComboBox.SelectedIndexChanged += new EventHandler(OnStationChanged);
			parameterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			parameterComboBox.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			parameterComboBox.FormattingEnabled = true;
			parameterComboBox.Items.AddRange(new object[]
			{
				"Precipitacion",
				"C. Min.",
				"C. Max.",
				"Evaporacion",
				"G. Solar",
				"Humedad Relativa",
				"Variable 7",
				"Variable 8",
				"Variable 9"
			});
			parameterComboBox.Location = new Point(309, 22);
			parameterComboBox.Margin = new Padding(3, 5, 3, 5);
			parameterComboBox.Name = "cmbParam";
			parameterComboBox.Size = new Size(121, 21);
			parameterComboBox.TabIndex = 10;
			parameterComboBox.SelectedIndexChanged += new EventHandler(OnParameterChanged);
			temporalityLabel.AutoSize = true;
			temporalityLabel.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			temporalityLabel.Location = new Point(17, 56);
			temporalityLabel.Name = "lbTempo";
			temporalityLabel.Size = new Size(71, 13);
			temporalityLabel.TabIndex = 15;
			temporalityLabel.Text = "Temporalidad:";
			parameterLabel.AutoSize = true;
			parameterLabel.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			parameterLabel.Location = new Point(233, 26);
			parameterLabel.Name = "lbParam";
			parameterLabel.Size = new Size(55, 13);
			parameterLabel.TabIndex = 11;
			parameterLabel.Text = "Variable:";
			temporalityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			temporalityComboBox.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			temporalityComboBox.FormattingEnabled = true;
			temporalityComboBox.Items.AddRange(new object[]
			{
				"Diario",
				"Mensual",
				"Anual"
			});
			temporalityComboBox.Location = new Point(106, 53);
			temporalityComboBox.Margin = new Padding(3, 5, 3, 5);
			temporalityComboBox.Name = "cmbTemporalidad";
			temporalityComboBox.Size = new Size(121, 21);
			temporalityComboBox.TabIndex = 14;
			temporalityComboBox.SelectedIndexChanged += new EventHandler(OnTemporalityChanged);
			typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			typeComboBox.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			typeComboBox.FormattingEnabled = true;
			typeComboBox.Items.AddRange(new object[]
			{
				"Tot. Ciclo",
				"D2-D1",
				"D4-D3",
				"D8-D7",
				"B2",
				"B1",
				"Med. Ciclo",
				"B3"
			});
			typeComboBox.Location = new Point(309, 53);
			typeComboBox.Margin = new Padding(3, 5, 3, 5);
			typeComboBox.Name = "cmbTipo";
			typeComboBox.Size = new Size(121, 21);
			typeComboBox.TabIndex = 12;
			typeComboBox.SelectedIndexChanged += new EventHandler(OnTypeChanged);
			typeLabel.AutoSize = true;
			typeLabel.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			typeLabel.Location = new Point(231, 57);
			typeLabel.Name = "lbTipo";
			typeLabel.Size = new Size(28, 13);
			typeLabel.TabIndex = 13;
			typeLabel.Text = "Tipo:";
			methodsGroupBox.Controls.Add(nearestHighRadio);
			methodsGroupBox.Controls.Add(byLengthRadio);
			methodsGroupBox.Controls.Add(nearestMinRadio);
			methodsGroupBox.Controls.Add(farthestRadio);
			methodsGroupBox.Controls.Add(nearestRadio);
			methodsGroupBox.FlatStyle = FlatStyle.Flat;
			methodsGroupBox.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			methodsGroupBox.Location = new Point(12, 217);
			methodsGroupBox.Margin = new Padding(3, 5, 3, 5);
			methodsGroupBox.Name = "gbOpciones";
			methodsGroupBox.Padding = new Padding(3, 5, 3, 5);
			methodsGroupBox.Size = new Size(449, 79);
			methodsGroupBox.TabIndex = 3;
			methodsGroupBox.TabStop = false;
			methodsGroupBox.Text = "Metodos";
			nearestHighRadio.AutoSize = true;
			nearestHighRadio.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			nearestHighRadio.Location = new Point(201, 50);
			nearestHighRadio.Margin = new Padding(3, 5, 3, 5);
			nearestHighRadio.Name = "rbaNearistHigh";
			nearestHighRadio.Size = new Size(143, 17);
			nearestHighRadio.TabIndex = 7;
			nearestHighRadio.TabStop = true;
			nearestHighRadio.Text = "Vecino mas cercano (r²max)";
			nearestHighRadio.UseVisualStyleBackColor = true;
			nearestHighRadio.CheckedChanged += new EventHandler(OnNearestHighChecked);
			byLengthRadio.AutoSize = true;
			byLengthRadio.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			byLengthRadio.Location = new Point(16, 50);
			byLengthRadio.Margin = new Padding(3, 5, 3, 5);
			byLengthRadio.Name = "rbaLongitud";
			byLengthRadio.Size = new Size(88, 17);
			byLengthRadio.TabIndex = 6;
			byLengthRadio.TabStop = true;
			byLengthRadio.Text = "Por longitud";
			byLengthRadio.UseVisualStyleBackColor = true;
			byLengthRadio.CheckedChanged += new EventHandler(OnByLengthChecked);
			nearestMinRadio.AutoSize = true;
			nearestMinRadio.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			nearestMinRadio.Location = new Point(310, 23);
			nearestMinRadio.Margin = new Padding(3, 5, 3, 5);
			nearestMinRadio.Name = "rbaDistLess";
			nearestMinRadio.Size = new Size(126, 17);
			nearestMinRadio.TabIndex = 5;
			nearestMinRadio.TabStop = true;
			nearestMinRadio.Text = "Vecino mas cercano (min)";
			nearestMinRadio.UseVisualStyleBackColor = true;
			nearestMinRadio.CheckedChanged += new EventHandler(OnNearestMinChecked);
			farthestRadio.AutoSize = true;
			farthestRadio.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			farthestRadio.Location = new Point(201, 23);
			farthestRadio.Margin = new Padding(3, 5, 3, 5);
			farthestRadio.Name = "rbaDistHigh";
			farthestRadio.Size = new Size(100, 17);
			farthestRadio.TabIndex = 4;
			farthestRadio.TabStop = true;
			farthestRadio.Text = "Vecino mas lejano";
			farthestRadio.UseVisualStyleBackColor = true;
			farthestRadio.CheckedChanged += new EventHandler(OnFarthestChecked);
			nearestRadio.AutoSize = true;
			nearestRadio.Checked = true;
			nearestRadio.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			nearestRadio.Location = new Point(16, 23);
			nearestRadio.Margin = new Padding(3, 5, 3, 5);
			nearestRadio.Name = "rbaNearist";
			nearestRadio.Size = new Size(188, 17);
			nearestRadio.TabIndex = 3;
			nearestRadio.TabStop = true;
			nearestRadio.Text = "Vecino mas cercano (r² y distancia)";
			nearestRadio.UseVisualStyleBackColor = true;
			nearestRadio.CheckedChanged += new EventHandler(OnNearestChecked);
			rangeGroupBox.Controls.Add(endDateControl);
			rangeGroupBox.Controls.Add(startDateControl);
			rangeGroupBox.FlatStyle = FlatStyle.Flat;
			rangeGroupBox.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			rangeGroupBox.Location = new Point(12, 297);
			rangeGroupBox.Margin = new Padding(3, 5, 3, 5);
			rangeGroupBox.Name = "gbIntervalo";
			rangeGroupBox.Padding = new Padding(3, 5, 3, 5);
			rangeGroupBox.Size = new Size(454, 51);
			rangeGroupBox.TabIndex = 4;
			rangeGroupBox.TabStop = false;
			rangeGroupBox.Text = "Rango";
			endDateControl.BackColor = Color.Transparent;
			endDateControl.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			endDateControl.Location = new Point(239, 21);
			endDateControl.Name = "objFechaFinal";
			endDateControl.Size = new Size(190, 20);
			endDateControl.TabIndex = 1;
			endDateControl.texto = "Fecha final";
			startDateControl.BackColor = Color.Transparent;
			startDateControl.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			startDateControl.Location = new Point(14, 21);
			startDateControl.Name = "objFechaInicial";
			startDateControl.Size = new Size(190, 20);
			startDateControl.TabIndex = 0;
			startDateControl.texto = "Fecha Inicial";
			seriesGroupBox.Controls.Add(keratorsListView);
			seriesGroupBox.Controls.Add(moveDownButton);
			seriesGroupBox.Controls.Add(moveUpButton);
			seriesGroupBox.Controls.Add(unselectButton);
			seriesGroupBox.Controls.Add(selectButton);
			seriesGroupBox.Controls.Add(orderComboBox);
			seriesGroupBox.Controls.Add(orderLabel);
			seriesGroupBox.Controls.Add(candidatesListView);
			seriesGroupBox.FlatStyle = FlatStyle.Flat;
			seriesGroupBox.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			seriesGroupBox.Location = new Point(12, 347);
			seriesGroupBox.Margin = new Padding(3, 5, 3, 5);
			seriesGroupBox.Name = "gbSeries";
			seriesGroupBox.Padding = new Padding(3, 5, 3, 5);
			seriesGroupBox.Size = new Size(955, 240);
			seriesGroupBox.TabIndex = 5;
			seriesGroupBox.TabStop = false;
			seriesGroupBox.Text = "Series";
			keratorsListView.Activation = ItemActivation.OneClick;
			keratorsListView.Columns.AddRange(new ColumnHeader[]
			{
				keratorStationColumn,
				keratorCorrelationColumn,
				keratorDistanceColumn,
				keratorCountColumn
			});
			keratorsListView.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			keratorsListView.FullRowSelect = true;
			keratorsListView.GridLines = true;
			keratorsGroup.Header = "KeratorsTotal";
			keratorsGroup.Name = "Keratos";
			keratorsListView.Groups.AddRange(new ListViewGroup[] { keratorsGroup });
			keratorsListView.HideSelection = false;
			keratorsListView.LabelWrap = false;
			keratorsListView.Location = new Point(483, 55);
			keratorsListView.MultiSelect = false;
			keratorsListView.Name = "lsvKerator";
			keratorsListView.ShowGroups = false;
			keratorsListView.Size = new Size(321, 168);
			keratorsListView.TabIndex = 30;
			keratorsListView.UseCompatibleStateImageBehavior = false;
			keratorsListView.View = View.Details;
			keratorStationColumn.Text = "Estación";
			keratorStationColumn.Width = 65;
			keratorCorrelationColumn.Text = "Correlación";
			keratorCorrelationColumn.Width = 88;
			keratorDistanceColumn.Text = "Distancia";
			keratorDistanceColumn.Width = 81;
			keratorCountColumn.Text = "cantDatos";
			keratorCountColumn.Width = 80;
			moveDownButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			moveDownButton.Image = (Image)resources.GetObject("cmdKeratosDown.Image");
			moveDownButton.Location = new Point(810, 142);
			moveDownButton.Name = "btnAbajo";
			moveDownButton.Size = new Size(29, 24);
			moveDownButton.TabIndex = 29;
			moveDownButton.UseVisualStyleBackColor = true;
			moveDownButton.Click += new EventHandler(OnMoveDown);
			moveUpButton.Image = (Image)resources.GetObject("cmdKeratosUp.Image");
			moveUpButton.Location = new Point(810, 112);
			moveUpButton.Name = "btnArriba";
			moveUpButton.Size = new Size(29, 24);
			moveUpButton.TabIndex = 28;
			moveUpButton.UseVisualStyleBackColor = true;
			moveUpButton.Click += new EventHandler(OnMoveUp);
			unselectButton.Location = new Point(445, 141);
			unselectButton.Name = "cmdUnSelect";
			unselectButton.Size = new Size(32, 23);
			unselectButton.TabIndex = 23;
			unselectButton.Text = "<<";
			unselectButton.TextAlign = ContentAlignment.MiddleLeft;
			unselectButton.UseVisualStyleBackColor = true;
			unselectButton.Click += new EventHandler(OnRemoveCandidate);
			selectButton.Location = new Point(445, 112);
			selectButton.Name = "cmdSelect";
			selectButton.Size = new Size(32, 23);
			selectButton.TabIndex = 22;
			selectButton.Text = ">>";
			selectButton.TextAlign = ContentAlignment.MiddleLeft;
			selectButton.UseVisualStyleBackColor = true;
			selectButton.Click += new EventHandler(OnAddCandidate);
			orderComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			orderComboBox.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			orderComboBox.FormattingEnabled = true;
			orderComboBox.Items.AddRange(new object[]
			{
				"Pearson_R2",
				"Pearson_R",
				"Distancia",
				"Relacion_Medias",
				"Relacion_Medias_Mensual",
				"Temporalidad_similiar",
				"Salto_de_temporalidad",
				"Distancia_xrelacion"
			});
			orderComboBox.Location = new Point(435, 14);
			orderComboBox.Margin = new Padding(3, 5, 3, 5);
			orderComboBox.Name = "cmbEstOrden";
			orderComboBox.Size = new Size(121, 21);
			orderComboBox.TabIndex = 18;
			orderComboBox.SelectedIndexChanged += new EventHandler(OnOrderChanged);
			orderLabel.AutoSize = true;
			orderLabel.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			orderLabel.Location = new Point(381, 18);
			orderLabel.Name = "lbOrden";
			orderLabel.Size = new Size(28, 13);
			orderLabel.TabIndex = 19;
			orderLabel.Text = "Orden:";
			candidatesListView.Activation = ItemActivation.OneClick;
			candidatesListView.AllowColumnReorder = true;
			candidatesListView.Columns.AddRange(new ColumnHeader[]
			{
				candidateStationColumn,
				candidateCorrelationColumn,
				candidateDistanceColumn,
				candidateMeanRatioColumn
			});
			candidatesListView.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			candidatesListView.FullRowSelect = true;
			candidatesListView.GridLines = true;
			candidatesGroup.Header = "Candidatos";
			candidatesGroup.Name = "Candidatos";
			candidatesListView.Groups.AddRange(new ListViewGroup[] { candidatesGroup });
			candidatesListView.HideSelection = false;
			candidatesListView.LabelWrap = false;
			candidatesListView.Location = new Point(118, 55);
			candidatesListView.MultiSelect = false;
			candidatesListView.Name = "lsvCandidatos";
			candidatesListView.ShowGroups = false;
			candidatesListView.Size = new Size(321, 168);
			candidatesListView.TabIndex = 26;
			candidatesListView.UseCompatibleStateImageBehavior = false;
			candidatesListView.View = View.Details;
			candidateStationColumn.Text = "Estación";
			candidateStationColumn.Width = 62;
			candidateCorrelationColumn.Text = "Correlación";
			candidateCorrelationColumn.Width = 76;
			candidateDistanceColumn.Text = "Distancia";
			candidateDistanceColumn.Width = 91;
			candidateMeanRatioColumn.Text = "RelacionMedias";
			candidateMeanRatioColumn.Width = 84;
			fillSeriesButton.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			fillSeriesButton.Location = new Point(372, 595);
			fillSeriesButton.Name = "btnLlenarSerie";
			fillSeriesButton.Size = new Size(85, 25);
			fillSeriesButton.TabIndex = 25;
			fillSeriesButton.Text = "Llenar Serie";
			fillSeriesButton.UseVisualStyleBackColor = true;
			fillSeriesButton.Click += new EventHandler(OnFillSeries);
			generalAverageButton.Font = new Font("Calibri", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			generalAverageButton.Location = new Point(483, 595);
			generalAverageButton.Name = "btnPromedioGeneral";
			generalAverageButton.Size = new Size(155, 25);
			generalAverageButton.TabIndex = 26;
			generalAverageButton.Text = "Promedio general";
			generalAverageButton.UseVisualStyleBackColor = true;
			generalAverageButton.Click += new EventHandler(OnFillWithAverage);
			hiddenCheckBox.AutoSize = true;
			hiddenCheckBox.Location = new Point(12, 595);
			hiddenCheckBox.Name = "checkBox1";
			hiddenCheckBox.Size = new Size(100, 17);
			hiddenCheckBox.TabIndex = 27;
			hiddenCheckBox.Text = "checkBox1";
			hiddenCheckBox.UseVisualStyleBackColor = true;
			hiddenCheckBox.Visible = false;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Control;
			ClientSize = new Size(978, 626);
			Controls.Add(hiddenCheckBox);
			Controls.Add(generalAverageButton);
			Controls.Add(seriesGroupBox);
			Controls.Add(rangeGroupBox);
			Controls.Add(methodsGroupBox);
			Controls.Add(fillSeriesButton);
			Controls.Add(filterGroupBox);
			Controls.Add(mapGroupBox);
			Font = new Font("Calibri", 8.25f);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Margin = new Padding(3, 5, 3, 5);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "fGlobal";
			ShowIcon = false;
			ShowInTaskbar = false;
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Llenar Serie";
			Load += new EventHandler(OnFormLoad);
			mapGroupBox.ResumeLayout(false);
			mapGroupBox.PerformLayout();
			zoomToolStrip.ResumeLayout(false);
			zoomToolStrip.PerformLayout();
			filterGroupBox.ResumeLayout(false);
			filterGroupBox.PerformLayout();
			methodsGroupBox.ResumeLayout(false);
			methodsGroupBox.PerformLayout();
			rangeGroupBox.ResumeLayout(false);
			seriesGroupBox.ResumeLayout(false);
			seriesGroupBox.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
