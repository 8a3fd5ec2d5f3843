/*
 * Hides grid columns chosen by index; nothing here makes a column visible again.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace exartimata
{
    public partial class BasicTable : DataGridView
    {

        public void SetNonVisibleColumns(List<int> vc)
        {
            foreach (int c in vc)
            {
                // An index outside the column range throws, and a repeated index is harmless.
                this.Columns[c].Visible = false;
            }
        }

    }
}
