using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace exartimata
{
    /// <summary>
    /// Conjunto de funciones auxiliares utilizadas por varios formularios
    /// </summary>
    public static class Funciones_plus_componentes
    {
        /// <summary>
        /// Permite copiar el contenido de un DataTable al portapapeles, para posteriormente pegarlo en un programa externo como Excel o Word
        /// </summary>
        /// <param name="d_tabla_tmp"> DataTable, donde está el contenido que se desea copiar</param>
        public static void CopyDataToClipboard(DataTable d_tabla_tmp)
        {
            // http://social.msdn.microsoft.com/Forums/en/Vsexpressvb/thread/e7cf185e-8337-49df-b409-abed955271e5

            try
            {
                StringBuilder s_buffer = new StringBuilder();

                // Obtiene los campos de la tabla y las construye para copiar a portapapeles
                // Posteriormente es posible pegarlos con el formato de texto en excel
                // Resulta imprescindible no escribir manualmente el inicio del texto "\t", ya que por algún extraño motivo
                // provoca errores al pegarlo en caso contrario
                foreach (DataColumn column in d_tabla_tmp.Columns)
                {
                    // Every header name, including the last, is followed by a tab. With columns A
                    // and B and a row (1, 2), the output is "A\tB\t\n1\t2\n".
                    s_buffer.Append(column.ColumnName + "\t");
                }

                s_buffer.Append("\n");   // Añade un salto de página

                // Realiza las comprobaciones habituales para determinar si es necesario
                // escribir el salto de página para poder separar por filas.
                foreach (DataRow dataRow in d_tabla_tmp.Rows)
                {
                    for (int indiceColumna = 0; indiceColumna < dataRow.ItemArray.Length; indiceColumna++)
                    {
                        // This is the index of the last value in the row. Only that value ends
                        // with a newline instead of a tab, so the row has no trailing tab.
                        int numColumnas = dataRow.ItemArray.Length - 1;
                        if (indiceColumna == numColumnas)
                        {
                            // DBNull values become empty cells, because their ToString returns an
                            // empty string.
                            s_buffer.Append(dataRow.ItemArray[indiceColumna].ToString() + "\n");
                        }
                        else
                        {
                            s_buffer.Append(dataRow.ItemArray[indiceColumna].ToString() + "\t");
                        }
                    }
                }

                // The buffer always holds at least the header newline, so the text passed here is
                // never empty. Clipboard access needs an STA thread, and any failure here goes to
                // the catch below.
                Clipboard.SetText(s_buffer.ToString());
            }
            catch
            {
                // Every exception shows the same message, so the caller never sees which step
                // failed or why.
                MessageBox.Show("Error inesperado al copiar los datos");
            }
        }

        /// <summary>
        /// Permite copiar el contenido de un DataTable al portapapeles en formato CSV, 
        /// para posteriormente volcarlo en un fichero
        /// </summary>
        public static void CopyDataToCSV(DataTable d_tabla_tmp)
        {
            // http://social.msdn.microsoft.com/Forums/en/Vsexpressvb/thread/e7cf185e-8337-49df-b409-abed955271e5

            try
            {
                StringBuilder s_buffer = new StringBuilder();

                // Obtiene los campos de la tabla y las construye para copiar a portapapeles
                // Posteriormente es posible pegarlos con el formato de texto en excel
                foreach (DataColumn column in d_tabla_tmp.Columns)
                {
                    // This builds the same layout as the tab version, with commas instead of tabs.
                    // Values containing a comma, quote or line break are enclosed in quotes.
                    s_buffer.Append(column.ColumnName + ",");
                }

                s_buffer.Append("\n");   // Añade un salto de página

                // Realiza las comprobaciones habituales para determinar si es necesario
                // escribir el salto de página para poder separar por filas.
                foreach (DataRow dataRow in d_tabla_tmp.Rows)
                {
                    for (int indiceColumna = 0; indiceColumna < dataRow.ItemArray.Length; indiceColumna++)
                    {
                        // This is the index of the last value. Only that value ends with a
                        // newline, so each row has no trailing comma.
                        int numColumnas = dataRow.ItemArray.Length - 1;
                        if (indiceColumna == numColumnas)
                        {
                            s_buffer.Append(CampoCSV(dataRow.ItemArray[indiceColumna].ToString()) + "\n");
                        }
                        else
                        {
                            s_buffer.Append(CampoCSV(dataRow.ItemArray[indiceColumna].ToString()) + ",");
                        }
                    }
                }

                // The CSV text goes to the clipboard rather than to a file. Any failure shows the
                // generic message.
                Clipboard.SetText(s_buffer.ToString());
            }
            catch
            {
                MessageBox.Show("Error inesperado al copiar los datos");
            }
        }

        internal static string CampoCSV(string valor)
        {
            if (valor.IndexOfAny(new char[] { ',', '"', '\n', '\r' }) >= 0)
            {
                return "\"" + valor.Replace("\"", "\"\"") + "\"";
            }
            return valor;
        }
        /// <summary>
        /// Permite copiar el contenido de un DataTable al portapapeles, para posteriormente pegarlo en un programa externo como Excel o Word
        /// </summary>
        /// <param name="d_tabla_tmp"> DataTable, donde está el contenido que se desea copiar</param>
        public static void CopyDataToClipboard(DataTable d_tabla_tmp, List<bool> l_bool_tmp)
        {
            // http://social.msdn.microsoft.com/Forums/en/Vsexpressvb/thread/e7cf185e-8337-49df-b409-abed955271e5

            try
            {
                StringBuilder s_buffer = new StringBuilder();
                // This walks columns by index so the same index can read the mask in l_bool_tmp.
                int i_indice = 0;

                // Obtiene los campos de la tabla y las construye para copiar a portapapeles
                // Posteriormente es posible pegarlos con el formato de texto en excel
                // Resulta imprescindible no escribir manualmente el inicio del texto "\t", ya que por algún extraño motivo
                // provoca errores al pegarlo en caso contrario
                while (i_indice < d_tabla_tmp.Columns.Count)
                {
                    // Only columns marked true get a header cell. With columns A and B and mask
                    // [true, false], the header becomes "A\t\n".
                    if (l_bool_tmp[i_indice])
                    {
                        s_buffer.Append(d_tabla_tmp.Columns[i_indice].ColumnName + "\t");
                    }
                    i_indice++;
                }

                s_buffer.Append("\n");   // Añade un salto de página

                // Realiza las comprobaciones habituales para determinar si es necesario
                // escribir el salto de página para poder separar por filas.
                foreach (DataRow dataRow in d_tabla_tmp.Rows)
                {
                    for (int indiceColumna = 0; indiceColumna < dataRow.ItemArray.Length; indiceColumna++)
                    {
                        // This is recomputed for every value but is the same for the whole row.
                        int numColumnas = dataRow.ItemArray.Length - 1;
                        // The mask is indexed by column position, so it needs at least one entry
                        // per column. A shorter list throws here or in the header loop, and the
                        // catch below turns that into the error message.
                        if (l_bool_tmp[indiceColumna])
                        {
                            if (indiceColumna == numColumnas)
                            {
                                s_buffer.Append(dataRow.ItemArray[indiceColumna].ToString() + "\n");
                            }
                            else
                            {
                                s_buffer.Append(dataRow.ItemArray[indiceColumna].ToString() + "\t");
                            }
                        }
                        else if (indiceColumna == numColumnas)
                        {
                            s_buffer.Append("\n");
                        }
                    }
                }

                Clipboard.SetText(s_buffer.ToString());
            }
            catch
            {
                MessageBox.Show("Error inesperado al copiar los datos");
            }
        }
    }
}
