/*
 * Copies the grid to the clipboard as tab-separated text: a header line of visible column names,
 * then one line of visible cell values for each row.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace exartimata
{    
    public partial class BasicTable : DataGridView
    {
        public void CopyDataToClipboard()
        {
            var stringBuilder = new StringBuilder();

            var i_start = 0;
            for (var i = i_start; i < Columns.Count; i++)
                if (Columns[i].Visible)
                {
                    // Each name gets a trailing tab, so the header line ends with a tab before its
                    // newline.
                    stringBuilder.Append(Columns[i].Name + "\t");
                }
            stringBuilder.Append("\n");

            foreach (DataGridViewRow dataGridViewRow in Rows)
            {
                for (int i = i_start; i < dataGridViewRow.Cells.Count; i++)
                {
                    // Cells before the last end with a tab. The last cell ends the line even when
                    // its column is hidden, so each row gives one line.
                    if (i != dataGridViewRow.Cells.Count - 1)
                    {
                        if (Columns[i].Visible)
                        {
                            // A null value still writes its tab, which keeps later fields under
                            // their headers.
                            if (dataGridViewRow.Cells[i].Value != null)
                                stringBuilder.Append(dataGridViewRow.Cells[i].Value.ToString() + "\t");
                            else
                                stringBuilder.Append("\t");
                        }
                    }
                    else if (Columns[i].Visible)
                    {
                        if (dataGridViewRow.Cells[i].Value != null)
                            stringBuilder.Append(dataGridViewRow.Cells[i].Value.ToString() + "\n");
                        else
                            stringBuilder.Append("\n");
                    }
                    else
                        stringBuilder.Append("\n");
                }
            }

            Clipboard.SetText(stringBuilder.ToString());
        }
    }
}
