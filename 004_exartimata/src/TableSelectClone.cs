/*
 * Shows a copy of the rows selected in another BasicTable, given through the tabla property. When
 * the control is created it copies basic properties from that source; each Refresh rebuilds its
 * own DataSource from the source's selected rows and mirrors its column visibility.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

namespace exartimata
{
    public class TableSelectClone : exartimata.BasicTable
    {


        /// <summary>
        /// The source grid. It must be set before Refresh, which dereferences it and casts its
        /// DataSource to a DataTable.
        /// </summary>
        private BasicTable Tabla;

        [System.ComponentModel.Category("tabla")]
        public BasicTable tabla
        {
            get
            {
                return Tabla;
            }
            set
            {
                Tabla = value;
            }
        }

        public TableSelectClone()
        {
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            CopyBasicPropites(Tabla );
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }
        public override void Refresh()
        {
            // Clone copies only the schema, so the new table starts empty.
            DataTable data = ((DataTable)Tabla.DataSource).Clone(); 
             foreach (DataGridViewRow row in Tabla.SelectedRows)
             {
                 // The data row the grid row shows, so a sorted or filtered source grid copies the right rows.
                 data.ImportRow(((DataRowView)row.DataBoundItem).Row);
             }
             // Marks every imported row as Unchanged, whatever state it had in the source.
             data.AcceptChanges();
             DataSource = data;
             // Columns are matched by position, so this grid's columns must line up with the
             // source's.
             int i= 0;
             foreach(DataGridViewColumn col in Tabla.Columns)
             {
                 Columns[i].Visible=col.Visible;
                 i++;
             }
             SetFrozenAndVisibleColums(Tabla);
             base.Refresh();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
    }
}
