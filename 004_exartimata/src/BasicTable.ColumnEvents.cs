/*
 * Adds column behaviour to the grid. Double-clicking a column header opens a ColumProp dialog that
 * shows the column's name and a type label chosen from its ValueType. Changing the data source
 * applies a number format to Double and Decimal columns and then clears the selection. A copy
 * handler forwards to CopyDataSelectToClipboard. Every label and type name is passed through the
 * same four nested decoder calls before use.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

namespace exartimata
{
    /// <summary>
    /// Provee de las structural basicas de la creacion de una tabla con el metodo GetSchema.
    /// </summary>
    public partial class BasicTable : DataGridView
    {
        /// <summary>
        /// Funcion que detecta si todos los textos son numericos enteros.
        /// </summary>
        private bool AllParseAsInt(List<string> values)
        {
            // parsed is needed only as the out target; its value is never read.
            int parsed = 0;
            foreach (string value in values)
            {
                // Returns false at the first value that fails, so {"3","x","5"} stops at "x"; an
                // empty list returns true, and a null entry fails TryParse.
                if (!Int32.TryParse(value, out parsed)) return false;
            }
            return true;
        }

        /// <summary>
        /// Accion provocada al hacer doublic click en el header de una columna, wiii diversion.
        /// </summary>
        protected override void OnColumnHeaderMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            // The base call comes first so that the grid's own header handling and event
            // subscribers run before the dialog opens.
            base.OnColumnHeaderMouseDoubleClick(e);

            ColumProp columnDialog = new ColumProp();

            columnDialog.listView1.Items.Add(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("Nombre")))));
            // Indexes 0 and 1 depend on the order of the two Items.Add calls; the name becomes the
            // second column of row 0.
            columnDialog.listView1.Items[0].SubItems.Add(Columns[e.ColumnIndex].Name);

            columnDialog.listView1.Items.Add(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("Tipo")))));

            // Compares the simple type name without its namespace; Double, Int32 and Decimal all
            // get the same label, and any other type falls through to the last branch.
            if (Columns[e.ColumnIndex].ValueType.Name == StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("String")))))
                columnDialog.listView1.Items[1].SubItems.Add(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("Cadena")))));
            else if (Columns[e.ColumnIndex].ValueType.Name == StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("Double")))))
                columnDialog.listView1.Items[1].SubItems.Add(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("Numerico")))));
            else if (Columns[e.ColumnIndex].ValueType.Name == StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("Int32")))))
                columnDialog.listView1.Items[1].SubItems.Add(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("Numerico")))));
            else if (Columns[e.ColumnIndex].ValueType.Name == StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("Decimal")))))
                columnDialog.listView1.Items[1].SubItems.Add(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("Numerico")))));
            else columnDialog.listView1.Items[1].SubItems.Add(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("Desconocido")))));

            // Modal, so the handler returns only after the dialog closes.
            columnDialog.ShowDialog();
        }
        /// <summary>
        /// Se parsean los tipos de datos, manda la opcion de formateo de los datos
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);

            ApplyColumnFormats();
            // After every data source change, no cell is left selected.
            ClearSelection();
        }

        /// <summary>
        /// Aplica el formato numerico a las columnas de tipo Double y Decimal
        /// </summary>
        private void ApplyColumnFormats()
        {
            // Runs before the loop, which reads cellFormat.
            BuildNumberFormat();

            foreach (DataGridViewColumn column in Columns)
            {
                // Type.GetType with a full name matches only that exact type, so Int32 columns
                // stay unformatted even though the dialog labels them numeric as well.
                if (column.ValueType == System.Type.GetType(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("System.Double"))))))
                {
                    column.DefaultCellStyle.Format = cellFormat;
                }
                else if (column.ValueType == System.Type.GetType(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("System.Decimal"))))))
                {
                    column.DefaultCellStyle.Format = cellFormat;
                }

            }

            DataTable table = new DataTable();
        }

        private void HandleCopyClick(object sender, EventArgs e)
        {
            // sender and e are ignored; every click does the same copy.
            CopyDataSelectToClipboard();
        }
    }
}
