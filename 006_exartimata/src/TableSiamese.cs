/*
 * Grid paired with another DataGridView, assigned through tabla, whose row selection it keeps in
 * step by row index. Refresh copies the partner's selected rows onto this grid when both have the
 * same row count. After that, selection changes made here are pushed back to the partner. The
 * No_cambia_seleccion flag turns this push-back off during Refresh and whenever the row counts
 * differ.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;

namespace exartimata
{
    public class TableSiamese:   BasicTable 
    {

        public DataGridView Tabla;

        [CategoryAttribute("tabla")]
        public DataGridView tabla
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

        ContextMenuStrip Menu = new ContextMenuStrip();

        /// <summary>
        /// Starts true, so nothing is mirrored to the partner until Refresh has run once.
        /// </summary>
        bool No_cambia_seleccion = true;



        public TableSiamese ()
        {
           
    
        }





      
        protected override void OnValidated(System.EventArgs e)
        {
            base.OnValidated(e);
        }
        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
        }
        /// <summary>
        /// Clears only this grid's selection; UnselectRowsTable clears the partner's instead.
        /// </summary>
        public void UnselectRows()
        {


            foreach (DataGridViewRow fila in this.SelectedRows)
            {
                this.Rows[fila.Index].Selected = false;
            }
        }
        public void UnselectRowsTable()
        {
            Tabla.ClearSelection();
        }
        protected override void OnSelectionChanged( System.EventArgs e)
        {
            base.OnSelectionChanged(e);
            // Mirroring goes by row index, so both grids must list their rows in the same order.
            // The partner's selection is replaced, not merged.
            if (No_cambia_seleccion == false)
            {
                this.Tabla.ClearSelection();
                foreach (DataGridViewRow fila in this.SelectedRows)
                {
                    this.Tabla.Rows[fila.Index].Selected = true;
                }
            }
        }
        public override void Refresh()
        {
          
            // Blocks the push-back while rows are selected below; otherwise each change would
            // clear and rewrite the partner's own selection.
            No_cambia_seleccion = true;

        
            // Clears this grid first, so only rows selected in the partner end up selected.
            UnselectRows();
            if (this.DataSource != null)
            {
                // Copying by index needs equal row counts. When they differ, no rows are selected
                // and a message reports the mismatch.
                if (this.RowCount == Tabla.RowCount)
                {

                    foreach (DataGridViewRow fila in this.Tabla.SelectedRows)
                    {
                        this.Rows[fila.Index].Selected = true;
                    }
                }
                else
                {
                    MessageBox.Show("la tabla principal posee mas elementos");
                }
            }
            base.Refresh();
            // Example: 10 rows here and 10 in the partner gives false and turns mirroring on. 10
            // against 12 gives true and keeps it off. With no DataSource, mirroring is on.
            No_cambia_seleccion = this.DataSource != null && this.RowCount != Tabla.RowCount;
        }
        protected override void OnVisibleChanged(System.EventArgs e)
        {
          
            base.OnVisibleChanged(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
          
            base.OnPaint(e);
        }



    }
}
