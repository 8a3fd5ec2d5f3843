/*
 * Grid that shows only the rows of another table that are selected on the map's current layer. It
 * copies its look from that table when created and rebuilds its data on every Refresh.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using exartimata;

namespace selroria
{
    public class atribcloneselect : BasicTable
    {
        private MapaF av;
        [Category("SorterBoll")]
        public MapaF Mapa
        {
            get { return av; }
            set { av = value; }
        }
        private BasicTable aw;
        [Category("Tabla")]
        public BasicTable tabla
        {
            get { return aw; }
            set { aw = value; }
        }

        public atribcloneselect()
        {
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (aw != null)
            {
                this.CopyBasicPropites(aw);
            }
        }

        public override void Refresh()
        {
            // Clone copies the schema only, so the grid starts empty with the source's columns.
            DataTable dt = ((DataTable)aw.DataSource).Clone();

            List<int> lstInt = av.SelectedMap.SelectedLayer.SelectedParts;
            // Rows are imported in ascending index order, whatever order the selection holds them
            // in.
            List<int> cc = lstInt.OrderBy(x => x).ToList();

            foreach (int i in cc)
            {
                dt.ImportRow(((DataTable)aw.DataSource).Rows[i]);
            }
            // Marks the imported rows as unchanged.
            dt.AcceptChanges();
            DataSource = dt;


            // Copies visibility column by column by position, assuming the same column order as
            // the source grid.
            int cuatasvis = 0;
            foreach (DataGridViewColumn col in aw.Columns)
            {
                Columns[cuatasvis].Visible = col.Visible;
                cuatasvis++;
            }

            SetFrozenAndVisibleColums(aw);
            base.Refresh();
        }



    }
}
