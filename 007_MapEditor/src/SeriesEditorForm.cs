/*
 * Edits the stations and data series of the record at Startup.Records[Startup.RetryCount]. It can
 * add a station from typed coordinates, remove stations, import series from CSV files and remove
 * series. The parameter, type and temporality combos are cast into fields that IfCriteria matches
 * against the selected station's series, and each selection handler calls updatealldata to rebuild
 * buscadas and SeriesSelect from that filter. IfInit keeps updatealldata idle until
 * SeriesEditorForm_Load has set the combos, and Map must be assigned before the form loads because
 * Load and the station handlers read its layers. Importing a daily or monthly series also stores
 * monthly and annual series derived from it by FuncionesMultiples.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using MathLib;
using selroria;
using Brisato;

namespace MapEditor
{
    public partial class SeriesEditorForm : Form
    {
        /// <summary>
        /// Station collection of the current record, reassigned from Startup on load and after
        /// station changes; its EstacionesT order is the order of MetaEst's items, so a MetaEst
        /// index is also an index into EstacionesT.
        /// </summary>
        public Estaciones Stations;
        /// <summary>
        /// Must be set by the caller before the form loads; its selected map's layers give the
        /// default coordinates and are reloaded after a station is added or removed.
        /// </summary>
        public MapaF Map;
        /// <summary>
        /// Station whose series are listed and edited; updatealldata and cb_estaciones set it from
        /// MetaEst's selected index.
        /// </summary>
        public Estacion SelectedStation;
        /// <summary>
        /// Filter fields and settings for imported series, each set by casting a combo's
        /// SelectedIndex, so each combo's item order has to follow the matching enum's order.
        /// </summary>
        private Temporalidad temporalidad;
        private Tipo tipo;
        private Parametro parametro;
        /// <summary>
        /// Series of SelectedStation that pass IfCriteria, in the same order as SeriesSelect's
        /// items, so a SeriesSelect index is also an index into this list.
        /// </summary>
        private List<Serie> buscadas;
        /// <summary>
        /// Stays false until Load has made the combos' first selections; until then updatealldata
        /// returns at once, so the SelectedIndexChanged events raised during setup do nothing.
        /// </summary>
        private bool IfInit = false;

        public SeriesEditorForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clears and refills MetaEst with the current record's station codes in EstacionesT order,
        /// then selects the first code when there is one. Any exception shows a message and sets
        /// DialogResult to Abort.
        /// </summary>
        public void ReloadStations()
        {
            try
            {
                MetaEst.Items.Clear();

                Stations = Startup.Records[Startup.RetryCount].Stations;

                foreach (Estacion var in Startup.Records[Startup.RetryCount].Stations.EstacionesT)
                { MetaEst.Items.Add(var.Codigo); }

                if (MetaEst.Items.Count != 0)
                    MetaEst.SelectedIndex = 0;

                Stations = Startup.Records[Startup.RetryCount].Stations;

                if (MetaEst.Items.Count > 0)
                    MetaEst.SelectedIndex = 0;
            }
            catch { MessageBox.Show("Error al actualizar estaciones"); DialogResult = DialogResult.Abort; }
        }
        private void positionbutton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The combo index is cast directly, so item 0 must be UTM and item 1 Coordenadas;
                // with nothing selected neither branch below runs and no station is added.
                SistemaReferencia sistemaReferencia = ((SistemaReferencia)comboSistemaReferencia.SelectedIndex);
                // Passed to the projection calls as their zone argument.
                int zonautm = Startup.Records[Startup.RetryCount].DecimalPlaces;
                int ii = 0;

                Estacion newStation = new Estacion();

                if (!int.TryParse(codigoEstacion.Text, out ii)) { MessageBox.Show("El Código de la Estación debe ser un numero"); return; }

                // In UTM mode the typed values are the first location and their ToUTM projection
                // the second; in Coordenadas mode the togeo projection is the first and the typed
                // values the second, so each station carries both forms.
                if (sistemaReferencia == SistemaReferencia.UTM)
                {
                    newStation = new Estacion(codigoEstacion.Text, nombreEstacion.Text,
                            new Ubicacion(Convert.ToDouble(Xutm.Text), Convert.ToDouble(Yutm.Text), Convert.ToDouble(altitud.Text)),
                            new Ubicacion(proyeccion.ToUTM(SistemaReferencia.UTM, new PointF((float)Convert.ToDouble(Xutm.Text), (float)Convert.ToDouble(Yutm.Text)), zonautm), Convert.ToDouble(altitud.Text)), true);
                    // The storage argument is the record's Label followed by \estacion; the
                    // end-year layer is reloaded afterwards so the map draws the new station.
                    Startup.Records[Startup.RetryCount].Stations.AddEstacion(newStation, Startup.Records[Startup.RetryCount].Label + "\\estacion");
                    Map.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].Reload();
                }

                else if (sistemaReferencia == SistemaReferencia.Coordenadas)
                {
                    newStation = new Estacion(codigoEstacion.Text, nombreEstacion.Text,
                          new Ubicacion(proyeccion.togeo(SistemaReferencia.Coordenadas, new PointF((float)Convert.ToDouble(Xutm.Text), (float)Convert.ToDouble(Yutm.Text)), zonautm), Convert.ToDouble(altitud.Text)),
                          new Ubicacion(Convert.ToDouble(Xutm.Text), Convert.ToDouble(Yutm.Text), Convert.ToDouble(altitud.Text)), true);
                    Startup.Records[Startup.RetryCount].Stations.AddEstacion(newStation, Startup.Records[Startup.RetryCount].Label + "\\estacion");
                    Map.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].Reload();
                }

                Stations = Startup.Records[Startup.RetryCount].Stations;
                foreach (Estacion var in Startup.Records[Startup.RetryCount].Stations.EstacionesT)
                {
                    MetaEst.Items.Add(var.Codigo);
                }
                MetaEst.SelectedIndex = 0;

                Stations = Startup.Records[Startup.RetryCount].Stations;

                // Complementarias is checked and hidden in the designer, so unless something else
                // changes it this block adds empty series to the new station.
                if (Complementarias.Checked == true)
                {
                    double[] fechas = new double[0]; List<Parametro> parms = new List<Parametro>();
                    // Each true entry in EnabledStatistics contributes its position cast to
                    // Parametro; for example [true, false, true] yields parameters 0 and 2.
                    int t = 0; foreach (bool par in Startup.Records[Startup.RetryCount].EnabledStatistics) { if (par == true) parms.Add((Parametro)t); t++; }

                    // For each parameter, 17 series with empty date and value arrays are added:
                    // one daily original, eight monthly (original, percentiles, maximums,
                    // minimums, averages, standard deviation, ranges, accumulated) and the same
                    // eight annual; the example above gives 34 series.
                    foreach (Parametro par in parms)
                    {
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.Original, Temporalidad.Diaria));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.Original, Temporalidad.Mensual));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.Percentiles, Temporalidad.Mensual));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.Maximos, Temporalidad.Mensual));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.Minimos, Temporalidad.Mensual));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.Promedios, Temporalidad.Mensual));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.DesviacionEstandar, Temporalidad.Mensual));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.Rangos, Temporalidad.Mensual));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.Acumulados, Temporalidad.Mensual));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.Original, Temporalidad.Anual));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.Percentiles, Temporalidad.Anual));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.Maximos, Temporalidad.Anual));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.Minimos, Temporalidad.Anual));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.Promedios, Temporalidad.Anual));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.DesviacionEstandar, Temporalidad.Anual));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.Rangos, Temporalidad.Anual));
                        newStation.Series.Add(new Serie(newStation.Codigo, newStation, fechas, fechas, par,
                            Tipo.Acumulados, Temporalidad.Anual));
                    }
                }
                ((System.Windows.Forms.Control)Map).Refresh();
                // Rebuilds MetaEst from scratch, replacing the codes appended to it above.
                ReloadStations();
                MessageBox.Show("Existo al crear estación");
            }
            catch { MessageBox.Show("Error al crear estación"); }
        }
        /// <summary>
        /// Sets the initial selections, enables updatealldata and fills the new-station boxes with
        /// defaults. Any failure shows a message and sets DialogResult to Cancel.
        /// </summary>
        private void SeriesEditorForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Index 1 is the second item, Coordenadas, which becomes the default reference
                // system.
                comboSistemaReferencia.SelectedIndex = 1;

                Stations = Startup.Records[Startup.RetryCount].Stations;
                foreach (Estacion var in Startup.Records[Startup.RetryCount].Stations.EstacionesT)
                { MetaEst.Items.Add(var.Codigo); }

                // These selections raise cb_parametro, cb_temporalidad and cb_tipo, which store
                // the filter fields; their updatealldata calls return early because IfInit is
                // still false.
                comboParametro.SelectedIndex = 0;
                comboTemporalidad.SelectedIndex = 0;
                comboTipo.SelectedIndex = 0;
                IfInit = true;

                // With IfInit now true, this selection raises cb_estaciones, which builds the
                // first series list.
                if (MetaEst.Items.Count > 0)
                    MetaEst.SelectedIndex = 0;

                Stations = Startup.Records[Startup.RetryCount].Stations;

                // Runs the filter once more; with no stations it only leaves buscadas empty.
                updatealldata();

                // Defaults X and Y to the centroid of the start-year layer's shapefile and Z to
                // the record's Threshold.
                Xutm.Text = Map.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].ShapeFile.centroide.X.ToString();
                Yutm.Text = Map.SelectedMap.Layers[Startup.Records[Startup.RetryCount].StartYear.Value].ShapeFile.centroide.Y.ToString();
                altitud.Text = Startup.Records[Startup.RetryCount].Threshold.ToString();
            }

            catch { MessageBox.Show("Error al establecer el sistema de referencia requerido"); DialogResult = DialogResult.Cancel; }
        }
        private void importarSerie_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog _OpenFileDialog = new OpenFileDialog();
            _OpenFileDialog.Filter = "All Suported Files (*.csv;)|*.csv;";
            _OpenFileDialog.FilterIndex = 1;
            _OpenFileDialog.Multiselect = false;
            _OpenFileDialog.Title = "Buscar Archivo";

            if (_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                string _FileName = _OpenFileDialog.FileName ?? "";
                StreamReader _StreamReader = new StreamReader(_FileName);

                List<double> Fechas = new List<double>(); List<double> Datos = new List<double>(); string line = _StreamReader.ReadLine();
                while ((line = _StreamReader.ReadLine()) != null)
                {
                    string[] lineSplit = line.Split(new[] { ',' });
                    if (lineSplit[1].ToString() != "")
                    {
                        Fechas.Add(Convert.ToDouble(lineSplit[0].ToString()));
                        Datos.Add(Convert.ToDouble(lineSplit[1].ToString()));
                    }
                }

                Serie newS = new Serie(nombreSerie.Text, Stations.EstacionesT[MetaEst.SelectedIndex], Fechas.ToArray(), Datos.ToArray(),
                    Parametro.No_Especificado, Tipo.Original, Temporalidad.Diaria);
                Stations.EstacionesT[MetaEst.SelectedIndex].Series.Add(newS);
                _StreamReader.Close();
                MessageBox.Show("Serie anadida exitosamente");
            }
        }
        /// <summary>
        /// Removes the station at MetaEst's index, which is its EstacionesT position because
        /// MetaEst is filled in that order. It then reloads the end-year layer, refreshes the map
        /// and rebuilds both lists; exceptions show a message.
        /// </summary>
        private void removerEstacion_Click(object sender, System.EventArgs e)
        {
            try
            {
                int c = MetaEst.SelectedIndex;
                Startup.Records[Startup.RetryCount].Stations.RemoveEstacion(c, Startup.Records[Startup.RetryCount].Label + "\\estacion");
                Map.SelectedMap.Layers[Startup.Records[Startup.RetryCount].EndYear.Value].Reload();
                ((System.Windows.Forms.Control)Map).Refresh();
                ReloadStations();
                updatealldata();
            }
            catch { MessageBox.Show("Error al remover estación"); }
        }
        /// <summary>
        /// Reads a user-picked CSV of date and value columns into a new series with the current
        /// parameter, type and temporality, and adds it to SelectedStation. For daily or monthly
        /// input it also adds series derived from it. Parse errors and bad indices end in the catch
        /// message.
        /// </summary>
        private void anadirSerie_Click(object sender, System.EventArgs e)
        {
            try
            {
                OpenFileDialog _OpenFileDialog = new OpenFileDialog();

                _OpenFileDialog.Filter = "All Suported Files (*.csv;)|*.csv;";
                _OpenFileDialog.FilterIndex = 1;
                _OpenFileDialog.Multiselect = false;
                _OpenFileDialog.Title = "Buscar Archivo";

                if (_OpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string _FileName = _OpenFileDialog.FileName ?? "";
                    StreamReader _StreamReader = new StreamReader(_FileName);

                    // The first ReadLine discards the header row; each later row is split on
                    // commas, and rows with an empty second column are skipped.
                    List<double> Fechas = new List<double>(); List<double> Datos = new List<double>(); string line = _StreamReader.ReadLine();
                    while ((line = _StreamReader.ReadLine()) != null)
                    {
                        string[] lineSplit = line.Split(new[] { ',' });
                        if (lineSplit[1].ToString() != "")
                        {
                            double fechare = Convert.ToDouble(lineSplit[0].ToString());
                            // Dates must be non-decreasing: equal dates pass, but 2001.05 after
                            // 2001.06 stops the import with a message and adds nothing.
                            if (Fechas.Count > 0 && Fechas[Fechas.Count - 1] > fechare) { _StreamReader.Close(); MessageBox.Show("El archivo esta fuera del orden cronológico."); return; }

                            Fechas.Add(Convert.ToDouble(lineSplit[0].ToString())); Datos.Add(Convert.ToDouble(lineSplit[1].ToString()));
                        }
                    }

                    // The name and the date format are checked only after the whole file is read;
                    // dates are checked against the temporality chosen in comboTemporalidad.
                    if (nombreSerie.Text.Length < 2) { _StreamReader.Close(); MessageBox.Show("El nombre de la serie debe ser mayor o igual a dos Caracteres"); return; }
                    if (!fechasvalidas(Fechas, temporalidad))
                    { _StreamReader.Close(); MessageBox.Show("Cadena de fecha invalida, Verificar dia, mes y año."); return; }
                    // The owner passed here is the station at MetaEst's index, the same object
                    // that updatealldata stored in SelectedStation.
                    Serie newS = new Serie(nombreSerie.Text, Stations.EstacionesT[MetaEst.SelectedIndex], Fechas.ToArray(), Datos.ToArray(),
                        parametro, tipo, temporalidad);

                    SelectedStation.Series.Add(newS);

                    // A daily series is summarized into eight monthly and eight annual series, the
                    // same set that is created for new stations.
                    if (newS.temporalidad == Temporalidad.Diaria)
                    {
                        int paraid = 0; int parasetype = 0; List<double[]> uniDiario;
                        // Thresholds come from MonthlyThresholds: an unspecified parameter uses
                        // entries 0 and 1, and any other uses (int)parametro + 3 and the entry
                        // after it, so parameter 2 reads entries 5 and 6.
                        if (newS.parametro == Parametro.No_Especificado)
                        { paraid = 0; parasetype = 1; }
                        else
                        {
                            paraid = ((int)newS.parametro) + 3;
                            parasetype = paraid;
                        }
                        // The result holds date arrays and value arrays. Entry 0 holds the monthly
                        // dates used by most monthly series, entry 3 the monthly maximum dates,
                        // entry 10 the annual dates and entry 13 the annual maximum dates. The
                        // other entries are the values paired with them below.
                        uniDiario = FuncionesMultiples.ProcesaSeriesDiarias(newS.Fechas, newS.Datos, Startup.Records[Startup.RetryCount].MonthlyThresholds[paraid], Startup.Records[Startup.RetryCount].MonthlyThresholds[paraid + 1], Startup.Records[Startup.RetryCount].Option);

                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[0], uniDiario[1],
                            newS.parametro, Tipo.Original, Temporalidad.Mensual));
                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[0], uniDiario[2],
                            newS.parametro, Tipo.Percentiles, Temporalidad.Mensual));
                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[3], uniDiario[4],
                            newS.parametro, Tipo.Maximos, Temporalidad.Mensual));
                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[0], uniDiario[5],
                            newS.parametro, Tipo.Minimos, Temporalidad.Mensual));
                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[0], uniDiario[6],
                            newS.parametro, Tipo.Promedios, Temporalidad.Mensual));
                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[0], uniDiario[7],
                            newS.parametro, Tipo.DesviacionEstandar, Temporalidad.Mensual));
                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[0], uniDiario[8],
                            newS.parametro, Tipo.Rangos, Temporalidad.Mensual));
                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[0], uniDiario[9],
                            newS.parametro, Tipo.Acumulados, Temporalidad.Mensual));
                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[10], uniDiario[11],
                            newS.parametro, Tipo.Original, Temporalidad.Anual));
                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[10], uniDiario[12],
                            newS.parametro, Tipo.Percentiles, Temporalidad.Anual));
                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[13], uniDiario[14],
                            newS.parametro, Tipo.Maximos, Temporalidad.Anual));
                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[10], uniDiario[15],
                            newS.parametro, Tipo.Minimos, Temporalidad.Anual));
                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[10], uniDiario[16],
                            newS.parametro, Tipo.Promedios, Temporalidad.Anual));
                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[10], uniDiario[17],
                            newS.parametro, Tipo.DesviacionEstandar, Temporalidad.Anual));
                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[10], uniDiario[18],
                             newS.parametro, Tipo.Rangos, Temporalidad.Anual));
                        SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniDiario[10], uniDiario[19],
                             newS.parametro, Tipo.Acumulados, Temporalidad.Anual));
                    }
                    // A monthly series yields one annual series of the same type; the threshold
                    // index is 1 for an unspecified parameter and (int)parametro + 3 otherwise.
                    if (newS.temporalidad == Temporalidad.Mensual)
                    {
                        int paraid = 0; List<double[]> uniMensual;
                        if (newS.parametro == Parametro.No_Especificado)
                        { paraid = 1; }
                        else
                        {
                            paraid = ((int)newS.parametro) + 3;
                        }
                        uniMensual = FuncionesMultiples.ProcesaSeriesMens(newS.Fechas, newS.Datos, Startup.Records[Startup.RetryCount].MonthlyThresholds[paraid],
                            Startup.Records[Startup.RetryCount].Option, tipo);
                        // Maximums pair entries 3 and 4 of the result, minimums 0 and 5, averages
                        // 0 and 6, and every other type 0 and 1.
                        if (tipo == Tipo.Maximos)
                            SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniMensual[3], uniMensual[4],
                                newS.parametro, newS.TipoS, Temporalidad.Anual));
                        else if (tipo == Tipo.Minimos)
                            SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniMensual[0], uniMensual[5],
                                newS.parametro, newS.TipoS, Temporalidad.Anual));
                        else if (tipo == Tipo.Promedios)
                            SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniMensual[0], uniMensual[6],
                                newS.parametro, newS.TipoS, Temporalidad.Anual));
                        else SelectedStation.Series.Add(new Serie(newS.Name, SelectedStation, uniMensual[0], uniMensual[1],
                                newS.parametro, newS.TipoS, Temporalidad.Anual));
                    }
                    // Refreshes SeriesSelect so the new series appears if it matches the current
                    // filter.
                    updatealldata();
                    nombreSerie.Text = ""; _StreamReader.Close(); _StreamReader.Dispose();
                    MessageBox.Show("Existo al añadir serie");
                }
            }
            catch { MessageBox.Show("Error al añadir serie"); }
        }
        /// <summary>
        /// Checks each date's text form, split at the dot, against the encoding for the given
        /// temporality. Annual dates are whole numbers, and monthly ones have a one- or two-digit
        /// fraction no greater than 12. Daily ones have a two- to five-digit fraction whose first
        /// two digits are a month up to 12 and whose remaining digits are a day up to 31. Any other
        /// temporality passes, and so does an empty list.
        /// </summary>
        private bool fechasvalidas(List<double> Fechas, Temporalidad c)
        {
            if (c == Temporalidad.Anual)
            {
                foreach (double var in Fechas)
                {
                    // For example, 2001 passes and 2001.5 fails.
                    string[] varsplited = var.ToString().Split(new[] { '.' });
                    if (varsplited.Length > 1) return false;
                } return true;
            }
            else if
                (c == Temporalidad.Mensual)
            {
                foreach (double var in Fechas)
                {
                    // For example, 2001.07 gives fraction 07, read as 7, which passes; 2001.13
                    // fails.
                    string[] varsplited = var.ToString().Split(new[] { '.' });
                    if (varsplited.Length < 2) return false;
                    if (varsplited[1].Length > 2) return false;
                    if (Convert.ToInt32(varsplited[1]) > 12) return false;
                } return true;
            }
            else if
                 (c == Temporalidad.Diaria)
            {
                foreach (double var in Fechas)
                {
                    // For example, 2001.0715 gives fraction 0715, which is month 07 and day 15, so
                    // it passes; 2001.1315 fails on month 13.
                    string[] varsplited = var.ToString().Split(new[] { '.' });
                    if (varsplited.Length < 2) return false;
                    if (varsplited[1].Length < 2) return false;
                    if (varsplited[1].Length > 5) return false;
                    if (Convert.ToInt32(varsplited[1].Substring(0, 2)) > 12) return false;
                    if (Convert.ToInt32(varsplited[1].Substring(2, varsplited[1].Length - 2)) > 31) return false;
                } return true;
            }
            else return true;
        }
        /// <summary>
        /// Removes the series chosen in SeriesSelect, found in buscadas at the same index. With no
        /// series listed the index is -1, so the indexer throws and the catch shows a message and
        /// sets DialogResult to Abort.
        /// </summary>
        private void removerSerie_Click(object sender, System.EventArgs e)
        {
            try
            {
                SelectedStation.Series.Remove(buscadas[SeriesSelect.SelectedIndex]);
                updatealldata();
            }
            catch { MessageBox.Show("Error al remover serie"); DialogResult = DialogResult.Abort; }
        }
        /// <summary>
        /// Stores the chosen parameter and re-filters the list; cb_temporalidad and cb_tipo do the
        /// same for their own fields.
        /// </summary>
        private void cb_parametro(object sender, EventArgs e)
        {
            parametro = (Parametro)comboParametro.SelectedIndex;
            updatealldata();
        }
        /// <summary>
        /// Points SelectedStation at the station with MetaEst's index, which relies on MetaEst
        /// holding the codes in EstacionesT order.
        /// </summary>
        private void cb_estaciones(object sender, EventArgs e)
        {
            SelectedStation = Stations.EstacionesT[MetaEst.SelectedIndex];
            updatealldata();
        }
        /// <summary>
        /// Rebuilds buscadas and SeriesSelect from the series of MetaEst's station that match
        /// IfCriteria, then selects the first match. With no station selected buscadas is left
        /// empty; with no match SeriesSelect is emptied and nothing is selected. Errors show a
        /// message and set DialogResult to Abort.
        /// </summary>
        private void updatealldata()
        {
            if (!IfInit) return;
            try
            {
                buscadas = new List<Serie>();
                int c = MetaEst.SelectedIndex;
                if (c >= 0)
                {
                    SelectedStation = Stations.EstacionesT[MetaEst.SelectedIndex];
                    buscadas = Enumerable.ToList(Enumerable.Where(SelectedStation.Series, IfCriteria));
                    SeriesSelect.Items.Clear();
                    foreach (Serie var in buscadas)
                    {
                        SeriesSelect.Items.Add(var.Name);
                    }

                    if (SeriesSelect.Items.Count > 0)
                    {
                        SeriesSelect.SelectedIndex = 0;
                    }
                }
            }
            catch { MessageBox.Show("Error al actualizar datos"); DialogResult = DialogResult.Abort; }
        }
        private void cb_temporalidad(object sender, EventArgs e)
        {
            temporalidad = (Temporalidad)comboTemporalidad.SelectedIndex;
            updatealldata();
        }
        private void cb_tipo(object sender, EventArgs e)
        {
            tipo = (Tipo)comboTipo.SelectedIndex;
            updatealldata();
        }
        private void cb_series(object sender, EventArgs e)
        {
            Serie curpath = buscadas[SeriesSelect.SelectedIndex];
        }
        private void cb_sistemaReferencia(object sender, EventArgs e)
        {

        }
        private void cb_temporalidadserie(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// A series matches only when its parameter, type and temporality all equal the current
        /// filter fields.
        /// </summary>
        private bool IfCriteria(Serie c)
        {
            return (c.parametro == parametro && c.TipoS == tipo && c.temporalidad == temporalidad);
        }
    }
}
