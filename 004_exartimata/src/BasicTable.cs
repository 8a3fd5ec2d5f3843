/*
 * Extends a DataGridView with a column-visibility dialog, a copy-all-to-clipboard action and a
 * conversion that retypes a DataTable's columns from their contents. SetFormat reads every cell as
 * text and picks Int32, Double or String for each column using AllValuesNumeric. It then rebuilds
 * the rows so that the DataTable converts the text to the chosen types.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace exartimata
{
    public partial class BasicTable : DataGridView
    {
        private void ShowColumnChooser(object sender, EventArgs e)
        {

            FcolumEdit fcolumEdit = new FcolumEdit();
            // Items are added in column order, so check index i later maps back to Columns[i].
            for (int i = 0; i < Columns.Count; i++)
            {
                fcolumEdit.checkedListBox1.Items.Add(Columns[i].Name);
                if(Columns[i].Visible) fcolumEdit.checkedListBox1.SetItemChecked(i, true);

            }
            fcolumEdit.ShowDialog();

            DialogResult res = fcolumEdit.DialogResult;
            // On OK, checked items show their column and unchecked items hide it; any other result
            // leaves visibility unchanged.
            if (res == DialogResult.OK)
            {
                for (int i = 0; i < fcolumEdit.checkedListBox1.Items.Count; i++)
                {
                    CheckState cBc = fcolumEdit.checkedListBox1.GetItemCheckState(i);
                    if(cBc == CheckState.Checked) Columns[i].Visible = true;
                    else Columns[i].Visible = false;
                }
            }
            return;
        }

        public void CopyAllToClipboard()
        {
            Clipboard.Clear();
            // GetClipboardContent copies only selected cells, so everything is selected first, and
            // the whole grid stays selected afterwards.
            this.SelectAll();
            DataObject dataObj = this.GetClipboardContent();
            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
            return;
        }
        void OnCopyClicked(object sender, EventArgs e)
        {
            CopyDataToClipboard();
            return;

        }

        public DataTable SetFormat(DataTable tempTable)
        {
            // With no rows, the input table is returned unchanged, keeping its original column
            // types.
            if (tempTable.Rows.Count == 0) return tempTable;
            DataTable table = new DataTable();
            List<bool> numbC = new List<bool>();
            table.TableName = tempTable.TableName;
            List<string>[] dataValues = new List<string>[tempTable.Columns.Count];

            for (int j = 0; j < dataValues.Length; j++)
            {
                dataValues[j] = new List<string>();
                for (int i = 0; i < tempTable.Rows.Count; i++)
                {
                    dataValues[j].Add(tempTable.Rows[i][j].ToString());
                }
            }


            for (int i = 0; i < dataValues.Length; i++)
            {
                numbC.Add(AllValuesNumeric(dataValues[i]));
                // A column whose every value parses as a double becomes Int32 if AllParseAsInt
                // also accepts it, or Double otherwise; a column with values "1" and "x" fails the
                // double parse and becomes String.
                if(numbC[i]) if (AllParseAsInt(dataValues[i])) table.Columns.Add(tempTable.Columns[i].ColumnName,
                    System.Type.GetType("System.Int32")); else
                        table.Columns.Add(tempTable.Columns[i].ColumnName, System.Type.GetType("System.Double"));
                    else table.Columns.Add(tempTable.Columns[i].ColumnName, System.Type.GetType("System.String"));
                    
            }

            for (int i = 0; i < dataValues[0].Count; i++)
            {
                table.Rows.Add();
                for (int j = 0; j < dataValues.Length; j++)
                {
                    // Cells are assigned as strings, and the DataTable converts each one to the
                    // column type chosen above.
                    table.Rows[i][j] = dataValues[j][i];
                }
            }
            return table;
        }

        bool AllValuesNumeric(List<String> list)
        {
            double d = 0;
            foreach (string item in list)
            {
                // TryParse uses the current culture, and an empty list yields true.
                if (!double.TryParse(item, out d))
                    return false;
            }
            return true;
        }
    }
}
