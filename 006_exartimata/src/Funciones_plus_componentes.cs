/*
 * Static helpers that turn a DataTable into text and put it on the clipboard. Each writes a header
 * line of column names and then one line per row, with every value converted by ToString. The
 * variants differ in the separator and in whether a list of flags filters columns. Any exception,
 * a clipboard failure included, is caught and shown as a message box instead of being thrown to
 * the caller.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace exartimata
{
    public static class Funciones_plus_componentes
    {

        /// <summary>
        /// Each header name is followed by ';', even the last, while data rows drop the separator
        /// after their last field. For example, columns A,B and one row 1,2 give "A;B;\n1;2\n".
        /// </summary>
        public static void CopyDataToClipboard(DataTable tabla)
        {

            try
            {
                StringBuilder sb = new StringBuilder();
                for (int y = 0; y < tabla.Columns.Count; y++)
                {


                    sb.Append(tabla.Columns[y].ColumnName + ";");
                }
                // Lines end with a bare "\n", not Environment.NewLine.
                sb.Append("\n");
                foreach (DataRow fila in tabla.Rows)
                {
                    for (int y = 0; y < fila.ItemArray.Length; y++)
                    {
                        if (y == fila.ItemArray.Length - 1)
                        {
                            // A DBNull value converts to an empty string here, so null cells
                            // become empty fields.
                            sb.Append(fila.ItemArray[y].ToString() + "\n");
                        }
                        else
                        {
                            sb.Append(fila.ItemArray[y].ToString() + ";");
                        }
                    }
                }
                // Replaces the clipboard contents. If this throws, for example when called off an
                // STA thread, the catch below shows the message.
                Clipboard.SetText(sb.ToString());
            }
            catch
            {
                MessageBox.Show("No se puede copiar el elemento");
            }
        }
        /// <summary>
        /// Puts text on the clipboard in the same layout as the first method, with '-' in place of
        /// ';'.
        /// </summary>
        public static void CopyDataToCSV(DataTable tabla)
        {

            try
            {
                StringBuilder sb = new StringBuilder();
                for (int y = 0; y < tabla.Columns.Count; y++)
                {


                    sb.Append(tabla.Columns[y].ColumnName + "-");
                }
                sb.Append("\n");
                foreach (DataRow fila in tabla.Rows)
                {
                    for (int y = 0; y < fila.ItemArray.Length; y++)
                    {
                        if (y == fila.ItemArray.Length - 1)
                        {
                            sb.Append(fila.ItemArray[y].ToString() + "\n");
                        }
                        else
                        {
                            sb.Append(fila.ItemArray[y].ToString() + "-");
                        }
                    }
                }
                Clipboard.SetText(sb.ToString());
            }
            catch
            {
                MessageBox.Show("No se puede copiar el elemento");
            }
        }

        /// <summary>
        /// Columnasvisibles is indexed by column position. A list shorter than the column count
        /// throws inside the try and ends in the error message.
        /// </summary>
        public static void CopyDataToClipboard(DataTable tabla, List<bool> Columnasvisibles)
        {

            try
            {
                StringBuilder sb = new StringBuilder();
                for (int y = 0; y < tabla.Columns.Count; y++)
                {
                    if (Columnasvisibles[y])
                        sb.Append(tabla.Columns[y].ColumnName + ";");
                }
                sb.Append("\n");
                foreach (DataRow fila in tabla.Rows)
                {
                    for (int y = 0; y < fila.ItemArray.Length; y++)
                    {
                        // Hidden columns add nothing to header or row. Visible fields keep the ';'
                        // separator unless they are the last column.
                        if (Columnasvisibles[y])
                        {
                            if (y == fila.ItemArray.Length - 1)
                            {
                                sb.Append(fila.ItemArray[y].ToString() + "\n");
                            }
                            else
                            {
                                sb.Append(fila.ItemArray[y].ToString() + ";");
                            }
                        }
                        else
                        {
                            // When the last column is hidden, its value is skipped but the line
                            // break is still written, so every row ends its line. A visible field
                            // just before it keeps a trailing ';'. For example, flags true,false
                            // on row 1,2 give "1;\n".
                            if (y == fila.ItemArray.Length - 1)
                            {
                                sb.Append("\n");
                            }

                        }
                    }
                }
                Clipboard.SetText(sb.ToString());
            }
            catch
            {
                MessageBox.Show("No se puede copiar el elemento");
            }
        }



    }
}
