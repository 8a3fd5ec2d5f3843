/*
 * Lets the user pick one time series of a station by parameter, temporality and type, and shows
 * it, or the station catalogue, in a grid. On load it reads the current analysis record from
 * Startup, fills the station list and sets each selector. Each selector's change handler updates a
 * filter field and calls RefreshSeries. RefreshSeries rebuilds FiltroSeries and the series list
 * box in step, and choosing a series copies its date bounds into the date controls. LoadData runs
 * on Aceptar or on a switch between the Cruda and Tabla views, and turns the selected series into
 * the grid's table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Brisato;

namespace MapEditor
{
    public partial class SeriesForm : Form
    {

        /// <summary>
        /// These three fields hold the current filter read by filtroSeriesDePartido; each is set
        /// from its combo box index in the handlers below.
        /// </summary>
        private Parametro ParametroSelect;
        private Temporalidad TemporalidadSelect;
        private Tipo TipoSelect;
        /// <summary>
        /// Station set of the current analysis record: RefreshSeries indexes its EstacionesT by the
        /// station combo index, and MetaDataCambio shows its Catalogo.
        /// </summary>
        private Estaciones AuxiliarEstacion;
        /// <summary>
        /// Holds the selected station's series that pass the filter, in the same order as the
        /// SeriesListBox items, so a list index also indexes this list.
        /// </summary>
        private List<Serie> FiltroSeries;

        
        public SeriesForm()
        {
            InitializeComponent();
        }

        private void frmEligeSerie_Load(object sender, EventArgs e)
        {
            try
            {
                ContenedorTabla.Presicion=Startup.Records[Startup.RetryCount].Option;
                AnalysisSettings aux=Startup.Records[Startup.RetryCount];
                foreach(Estacion es in aux.Stations.EstacionesT)
                    EstacionesComboBox.Items.Add(es.Codigo);
                // Must be assigned before the next line, because setting SelectedIndex fires
                // CambioEstacion, and RefreshSeries reads this field.
                AuxiliarEstacion = Startup.Records[Startup.RetryCount].Stations;
                EstacionesComboBox.SelectedIndex = 0;
                // Fires MetaDataCambio, so the form opens showing the station catalogue with the
                // selection groups disabled.
                TodasRadioButton.Checked = true;
                EstacionesComboBox.SelectedIndex = 0;
                // Each assignment that changes an index fires its handler, so RefreshSeries runs
                // again with each new filter value.
                TemporalidadComboBox.SelectedIndex = 0;
                ParametrosComboBox.SelectedIndex = 0;
                TipoComboBox.SelectedIndex = 0;
  
            }
           catch
            {
                    // Reached on any failure above, for example an empty station list making index
                    // 0 out of range; setting DialogResult closes the form when it is shown
                    // modally.
                    System.Windows.Forms.MessageBox.Show("Hubo error en multisiha_para_nver:\nnumerohay=");
                    DialogResult = System.Windows.Forms.DialogResult.OK;
            }

        }

        private void CambioParametro(object sender, EventArgs e)
        {
            // The cast depends on the combo items being in the same order as the Parametro enum
            // values.
            ParametroSelect = (Parametro)ParametrosComboBox.SelectedIndex;
            RefreshSeries();
        }

        private void CambioTemporalidad(object sender, EventArgs e)
        {
            TemporalidadSelect = (Temporalidad)TemporalidadComboBox.SelectedIndex;
            RefreshSeries();
        }

        private void CambioTipo(object sender, EventArgs e)
        {
            TipoSelect=(Tipo)TipoComboBox.SelectedIndex;
            // The last item, index 8, is mapped explicitly to Tipo.Desconocida instead of relying
            // on its index.
            if (TipoComboBox.SelectedIndex == TipoComboBox.Items.Count - 1)
                TipoSelect = Tipo.Desconocida;
            RefreshSeries();
            
        }

        /// <summary>
        /// Solo se llama cuando se cambie o se abra el caro si las seleccion del usuario
        /// o cuando estas se cambien
        /// </summary>
        public void RefreshSeries()
        {
            FiltroSeries = new List<Serie>();
            // The station combo was filled from EstacionesT in order, so the same index picks the
            // matching station.
            Estacion progresive = AuxiliarEstacion.EstacionesT[EstacionesComboBox.SelectedIndex];
            FiltroSeries = progresive.Series.Where(filtroSeriesDePartido).ToList();

            SeriesListBox.Items.Clear();
            
            foreach(Serie s in FiltroSeries)
                SeriesListBox.Items.Add(s.Name);
           
            try
            {
                // Selecting item 0 fires SerieSeleccionadaCambiosLimiteTemporal; if no series
                // match, the list stays empty and unselected.
                if (SeriesListBox.Items.Count > 0)
                    SeriesListBox.SelectedIndex = 0;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Hubo error enmultisiha_para_nver.bot_respuesta;\nnumerohay=");
                DialogResult = System.Windows.Forms.DialogResult.Abort;
            }

        }

        private void CambioEstacion(object sender, EventArgs e)
        {
            RefreshSeries();
        }

        private void MetaDataCambio(object sender, EventArgs e)
        {
            // Runs on both check and uncheck; choosing the other radio button in the group
            // unchecks this one and re-enables the groups.
            if (TodasRadioButton.Checked == true)
            {
                FechaLimiteGroupBox.Enabled = false;
                SeleccionSerieGroupBox.Enabled = false;

                ContenedorTabla.DataSource = AuxiliarEstacion.Catalogo;
            }

            if (TodasRadioButton.Checked == false)
            {
                FechaLimiteGroupBox.Enabled = true;
                SeleccionSerieGroupBox.Enabled = true;
            }
        }

        private void SerieSeleccionadaCambiosLimiteTemporal(object sender, EventArgs e)
        {
            if (SeriesListBox.SelectedIndex >= 0)
            {
                // Bounds are copied only for a known type and a positive start date; otherwise the
                // date controls keep their earlier values.
                if (TipoSelect != Tipo.Desconocida)
                {
                    if (FiltroSeries[SeriesListBox.SelectedIndex].finicial > 0)
                    {
                        cmbFechaInicial.SetFecha(FiltroSeries[SeriesListBox.SelectedIndex].finicial);
                        cmbFechaFinal.SetFecha(FiltroSeries[SeriesListBox.SelectedIndex].ffinal);
                    }
                }
            }
        }

        public void LoadData()
        {
            try
            {

                if (SeriesListBox.SelectedIndex >= 0)
                {

                    double aux1 = cmbFechaInicial.GetFecha();
                    double aux2 = cmbFechaFinal.GetFecha();

                    // Checked means the date controls are disabled and the whole series is
                    // converted; unchecked passes the two dates as bounds.
                    if (AplicarLimitesLetrasCheckBox.Checked == false)
                    {
                        if (NoRegularRadioButton.Checked == true)
                            ContenedorTabla.DataSource = FiltroSeries[SeriesListBox.SelectedIndex].SerieToDataTableLimpia(aux1, aux2);
                        else
                            ContenedorTabla.DataSource = FiltroSeries[SeriesListBox.SelectedIndex].SerieToTable(aux1, aux2);
                    }

                    else
                        if (NoRegularRadioButton.Checked == true)
                            ContenedorTabla.DataSource = FiltroSeries[SeriesListBox.SelectedIndex].SerieToDataTableLimpia();
                        else
                            ContenedorTabla.DataSource = FiltroSeries[SeriesListBox.SelectedIndex].SerieToTable();

                
                }
                else
                    System.Windows.Forms.MessageBox.Show("Hubo error en métodomultisiha_para_nver.volcar:\n  ap.diaactual != 1 ");
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Hubo error en métodomultisiha_para_nver.volcar:\n ");
            }


        }

        private void BotonAceptar(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Wired to RegularRadioButton's CheckedChanged, which fires on check and on uncheck, so
        /// each switch between Cruda and Tabla reloads the grid once.
        /// </summary>
        private void CambioDimensionTabla(object sender, EventArgs e)
        {
            LoadData();
        }


        private void AplicarLimitesLetrasCheckChange(object sender, EventArgs e)
        {
            // Matches the designer state, where the box starts checked and both date controls
            // start disabled.
            if (AplicarLimitesLetrasCheckBox.Checked == true)
            {
                cmbFechaInicial.Enabled = false;
                this.cmbFechaFinal.Enabled = false;
            }
            else
            {
                cmbFechaInicial.Enabled = true;
                this.cmbFechaFinal.Enabled = true;
            }
        } 


        private bool filtroSeriesDePartido(Serie c)
        {
            // A series passes only when its parameter, type and temporality all equal the current
            // selections.
            return (c.parametro == ParametroSelect && c.TipoS == TipoSelect && c.temporalidad == TemporalidadSelect);
        }
        
    }
}
