/*
 * Builds a tab-separated text copy of the grid's selected rows and returns it as a string. A
 * header line of visible column names comes first, then one line per selected row holding only the
 * visible cells. For example, with columns A, hidden B and C, and a row 1, x, null, the result is
 * "A\tC\t\n1\t\n".
 */
using System;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;

namespace exartimata {
    public partial class BasicTable : DataGridView{
         public String CopyDataSelectToClipboard(bool @as)
         {
             var _clipText = new StringBuilder();

             // The header keeps a tab after every visible name, including the last, before its
             // newline.
             for (int nC = 0; nC < Columns.Count; nC++) {
                if (Columns[nC].Visible == false) {
                    continue;
                }

                _clipText.Append(Columns[nC].Name + '\t');
             }

             _clipText.Append('\n');

             foreach (DataGridViewRow dr in SelectedRows)
             { // Loop through each row
                 for (int i = 0; i < dr.Cells.Count; i++)
                 {
                     // The last cell ends the line with a newline instead of a tab, so it is
                     // handled before the visibility check.
                     if (i == dr.Cells.Count - 1)
                     {
                         // When the last column is hidden, the tab left by the previous visible
                         // cell is swapped for the newline.
                         if (Columns[i].Visible == false) {
                             //  at the end of a line, delete last tab delimiter
                             _clipText.Remove(_clipText.Length - 1, 1);

                             //  [new row] - add a new line
                             _clipText.Append('\n');

                             continue;
                         }

                         if (dr.Cells[i].Value == null)
                         {
                             // column value is null:
                             _clipText.Append('\n');

                             continue;
                         }

                         _clipText.Append(dr.Cells[i].Value.ToString() + '\n');

                         continue;
                     }

                     if (Columns[i].Visible == false) {
                        continue;
                     }

                     // A null value still adds its delimiter, so the fields after it stay under
                     // the right header.
                     if (dr.Cells[i].Value == null)
                     {
                         // column value is null:
                         _clipText.Append('\t');

                         continue;
                     }
                     _clipText.Append(dr.Cells[i].Value.ToString() + '\t');
                 }
             }

             return _clipText.ToString();

         }
    }
}
