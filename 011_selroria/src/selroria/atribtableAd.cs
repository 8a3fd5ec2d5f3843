using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using exartimata;

namespace selroria
{
    /// <summary>
    /// Attribute table of the map's selected layer; its row selection mirrors the layer's
    /// selected parts both ways.
    /// </summary>
    public class atribtableAd : BasicTable
    {
        private MapaF av;
        private TabMap aw;
        /// <summary>
        /// Attribute table of the layer shown
        /// </summary>
        public DataTable Tabla;
        /// <summary>
        /// False when the layer set changed and the table must be loaded again
        /// </summary>
        public bool cargado;
        bool reflejando;

        [Category("Mapa")]
        public MapaF Mapa
        {
            get { return av; }
            set { av = value; }
        }

        [Category("TabMap")]
        public TabMap TabMap
        {
            get { return aw; }
            set { aw = value; }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            reflejando = true;
            base.OnDataSourceChanged(e);
            reflejando = false;
        }

        /// <summary>
        /// Loads the selected layer's table when needed and selects the rows of its selected parts.
        /// </summary>
        public override void Refresh()
        {
            if (av != null && av.SelectedMap.SelectedLayer != null)
            {
                reflejando = true;
                MapaF.MapLayer capa = av.SelectedMap.SelectedLayer;
                if (!cargado || DataSource != capa.AtribTable)
                {
                    Tabla = capa.AtribTable;
                    DataSource = Tabla;
                    cargado = true;
                }
                ClearSelection();
                foreach (DataGridViewRow fila in Rows)
                    if (capa.SelectedParts.Contains(Tabla.Rows.IndexOf(((DataRowView)fila.DataBoundItem).Row))) fila.Selected = true;
                reflejando = false;
            }
            base.Refresh();
        }

        /// <summary>
        /// A selection made in the table becomes the selected parts of the layer. The row the grid
        /// selects by itself while it binds a new table (DataSource set, Tabla not yet) is not.
        /// </summary>
        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (reflejando || av == null || av.SelectedMap.SelectedLayer == null || DataSource != Tabla || Tabla != av.SelectedMap.SelectedLayer.AtribTable)
                return;
            List<int> partes = new List<int>();
            foreach (DataGridViewRow fila in SelectedRows)
                partes.Add(Tabla.Rows.IndexOf(((DataRowView)fila.DataBoundItem).Row));
            av.SelectedMap.SelectedLayer.SelectedParts = partes;
            if (av.TablaSeleccion != null)
                av.TablaSeleccion.Refresh();
            av.Reload();
        }
    }
}
