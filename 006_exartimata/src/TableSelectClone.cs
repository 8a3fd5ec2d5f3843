/*
 * Grid that shows a copy of only the rows selected in another BasicTable, which is assigned
 * through tabla. When the control is created, the source is passed to CopyBasicPropites. Each
 * Refresh rebuilds the DataSource from the source's current selection and copies its column
 * visibility.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;


namespace exartimata
{
    public class TableSelectClone : BasicTable
    {

        BasicTable Tabla;

        [CategoryAttribute("tabla")]
        public BasicTable tabla
        {
            get
            {
                BasicTable valor = Tabla;
                return valor;
            }
            set
            {
                Tabla = value;
            }
        }

        public TableSelectClone()
            : base()
        {

        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Uses the source already assigned through tabla, so it should be set before the
            // control is created.
            CopyBasicPropites(Tabla);
        }
        protected override void OnValidated(System.EventArgs e)
        {
            base.OnValidated(e);
        }
        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
        }

        public override void Refresh()
        {
            // Clone copies the schema without rows, so imported rows fit the same columns. The
            // source's DataSource must be a DataTable or this cast throws.
            System.Data.DataTable DT = ((DataTable)Tabla.DataSource).Clone();

            foreach (DataGridViewRow fila in Tabla.SelectedRows)
            {
                // ImportRow copies each selected row's values into the new table and leaves the
                // source table unchanged.
                DT.ImportRow(((DataRowView)fila.DataBoundItem).Row);
            }

            // AcceptChanges marks the imported rows as Unchanged, so the copy carries no pending
            // edits.
            DT.AcceptChanges();

            this.DataSource = DT;
            int I = 0;
            // Visibility is copied by position, relying on the cloned schema producing the same
            // columns in the same order.
            foreach (DataGridViewColumn columna in Tabla.Columns)
            {
                Columns[I].Visible = columna.Visible;
                I++;
            }
            this.SetFrozenAndVisibleColums(Tabla);
            base.Refresh();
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
