/*
 * Keeps this grid's row selection in step with a second DataGridView, Tabla, matching rows by
 * index, and also defines a tree view whose nodes cannot be collapsed and a bare tree node type.
 * Refresh first copies Tabla's selection into this grid with mirroring suspended, then decides
 * whether later selection changes are pushed back into Tabla. OnSelectionChanged does that
 * pushing, and the junto flag carries this state between the two methods.
 */
#region Using directives

using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;

using lanlemex;
using exartlib;
using tordatro;

#endregion

namespace exartimata
{
	public class TableSiamese : BasicTable
	{
        public DataGridView Tabla;
        /// <summary>
        /// Exposes the same Tabla field under the designer category "tabla", so setting either one
        /// changes the grid that receives the mirrored selection.
        /// </summary>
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

        ContextMenuStrip ctmClicDerecho = new ContextMenuStrip();

        #region Constructors and Destructors

        public TableSiamese()
		{
            
		}
        #endregion

        #region Methods

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }

        public void UnselectRows()
        {            
            // Deselects each selected row by looking it up again by index in Rows, and leaves
            // Tabla's selection untouched.
            foreach (DataGridViewRow r in SelectedRows)
                Rows[r.Index].Selected = false;
        }
        public void UnselectRowsTable()
        {
            Tabla.ClearSelection();
        }
        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);

            // While junto is true, which it is initially and during Refresh, selection changes are
            // not copied, so Refresh can change this grid's selection without overwriting Tabla's.
            if (junto)
            {
                return;
            }
            
            {
                // Tabla's selection is replaced, not merged: with rows 1 and 3 selected here,
                // Tabla ends with exactly rows 1 and 3 selected. Each index must also exist in
                // Tabla.
                Tabla.ClearSelection();
                foreach (DataGridViewRow r in SelectedRows)
                    Tabla.Rows[r.Index].Selected = true;
            }
            
        }
        private bool junto = true;
        
        public override void Refresh()
        {
            // Mirroring is suspended first because UnselectRows would otherwise trigger
            // OnSelectionChanged and clear Tabla's selection before it is read below.
            junto = true;

            UnselectRows();

            if (DataSource != null)
            {
                // Index matching only holds when the row counts agree. On a mismatch the user sees
                // an error and no selection is copied.
                if (RowCount != Tabla.RowCount)
                {
                    MessageBox.Show(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("Error 0.8: Las tablas no contienen el mismo numero de filas")))));
                }
                else
                {
                    // Copies the selection from Tabla into this grid, the reverse of
                    // OnSelectionChanged.
                    foreach (DataGridViewRow r in Tabla.SelectedRows)
                        Rows[r.Index].Selected = true;
                }
            }

            base.Refresh();

            // Mirroring into Tabla starts only after the first Refresh, because junto starts as
            // true, and stays off while the grids differ in row count.
            junto = DataSource != null && RowCount != Tabla.RowCount;
        }
        protected override void OnVisibleChanged(EventArgs e)
        {

            base.OnVisibleChanged(e);
        }
        #endregion
        protected override void OnPaint(PaintEventArgs e)
        {

            base.OnPaint(e);
        }

    }
    


    /// <summary>
    /// Tree view that expands a node's whole subtree on double-click and refuses every collapse.
    /// </summary>
    public class Treenodnoexpad : TreeView
    {        
        public Treenodnoexpad()
        {
                       
        }

        /// <summary>
        /// This override is empty and does not call base, so the DoubleClick event is never raised.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            e.Node.ExpandAll();
            base.OnNodeMouseDoubleClick(e);
        }
        
        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
        
        }
        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            // Cancels an expansion only when its action reports Collapse, so ordinary expansion
            // goes through.
            if (e.Action == TreeViewAction.Collapse)
            {
                
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
       
        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
                        // Every collapse is cancelled, whether the user or code starts it, so
                        // nodes stay open once expanded.
                        e.Cancel = true;
        }
        
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only single clicks reach base, so MouseDown handlers do not see the second press of
            // a double-click.
            if (e.Clicks != 1)
            {
                return;
            }
            
            base.OnMouseDown(e);
        }
    }
    /// <summary>
    /// Adds nothing to TreeNode beyond an empty constructor.
    /// </summary>
    public class nodeno : System.Windows.Forms.TreeNode
	{
		public nodeno()
		{

        }
    }
}
