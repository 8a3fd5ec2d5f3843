/*
 * Extends the WinForms DataGridView into a full-row-select grid where users cannot add or delete
 * rows, with a context menu for copying, selecting, showing and hiding columns, and freezing
 * columns. It also has helpers that copy layout from another BasicTable. Each time the data source
 * changes or Presicion is set, ApplyFormat rebuilds a numeric format string from the precision and
 * assigns it to matching columns. SetFormat builds a typed copy of a DataTable by testing every
 * value as a string. The copy methods walk Columns and Rows and emit only visible columns, with
 * separators and row terminators taken from StringDecoder.Decode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Data;
using System.Text;

using System.Collections;
namespace exartimata
{
    public class BasicTable : DataGridView
    {
        #region Globals
        //dec
        private int precision = 12;
        [Category("SorterBoll")]
        public bool IsSorteable
        {
            get { return sorteable; }
            set { sorteable = value; }
        }

        [Category("Presicion")]
        public int Presicion
        {
            get { return precision; }
            // Setting the value calls ApplyFormat at once, so columns that already exist are
            // reformatted with the new precision rather than waiting for the next data source
            // change.
            set { precision = value; ApplyFormat(); }
        }
        /// <summary>
        /// Holds the last string built by BuildFormatString; ApplyFormat rebuilds it before every
        /// use, so its starting value is replaced before any column sees it.
        /// </summary>
        private string formatString = StringDecoder.Decode("");
        /// <summary>
        /// Filled and attached in OnCreateControl; the constructor leaves it empty.
        /// </summary>
        private ContextMenuStrip contextMenu = new ContextMenuStrip();
        public bool sorteable = true;
        public bool IsFormateable = true;
        [Category("Presicion")]
        public bool Isformatiable
        {
            get { return IsFormateable; }
            set { IsFormateable = value; }
        }
        /// <summary>
        /// Builds the format from a decoded prefix plus one decoded piece per unit of precision;
        /// with precision 3 the loop runs three times, and with 0 or a negative value only the
        /// prefix remains.
        /// </summary>
        private void BuildFormatString()
        {
            //creamos un codigo contenedor que albergara # decimales especificos;
            formatString = StringDecoder.Decode("2į");
            for (int l = 0; l < precision; l++)    //ciclo que agrega # *n decimales
            {
                formatString += StringDecoder.Decode("1");
            }
        }
        /// <summary>
        /// Fixes the grid's behaviour at construction: whole rows are selected, users cannot add,
        /// delete or reorder, columns can be resized but rows cannot, and error and editing glyphs
        /// are hidden.
        /// </summary>
        public BasicTable()
        {
            // Properties are set on the DataGridView control.
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ShowCellErrors = false;
            this.ShowEditingIcon = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = false;
            AllowUserToResizeColumns = true;
            AllowUserToResizeRows = false;
            ShowCellToolTips = false;
            RowHeadersVisible = true;
            ShowRowErrors = false;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
            GridColor = Color.Black;
            BackgroundColor = Color.White;
            
            // Alternating rows are given the default cell style, so odd and even rows are drawn
            // the same way.
            this.AlternatingRowsDefaultCellStyle = DefaultCellStyle;

        }
        /// <summary>
        /// Selects in this grid the rows that share row indices with the rows selected in b, so
        /// this grid needs at least as many rows as b.
        /// </summary>
        public void MirrorSelect(BasicTable b)
        {
            // Clearing first makes the result match b exactly instead of adding to whatever was
            // already selected here.
            this.ClearSelection();
            if (b.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow dgvrow in b.SelectedRows)
                {
                    this.Rows[dgvrow.Index].Selected = true;
                }
            }
        }
        /// <summary>
        /// Does not call the base method, so the Sorted event is not raised from here.
        /// </summary>
        protected override void OnSorted(EventArgs e)
        {
        }
        /// <summary>
        /// Left empty and does not call the base method, so sorting by column does nothing on this
        /// grid.
        /// </summary>
        public override void Sort(DataGridViewColumn ColumnToSort, System.ComponentModel.ListSortDirection SortOrder)
        {

        }
        
        /// <summary>
        /// Copies colours, borders, cell styles, the row template, the user permissions and the
        /// margin from basic, so a second grid matches a first one in appearance.
        /// </summary>
        public void CopyBasicPropites(BasicTable basic)
        {
            this.BackgroundColor = basic.BackgroundColor;
            this.CellBorderStyle = basic.CellBorderStyle;
            
            this.AllowUserToAddRows = basic.AllowUserToAddRows;
            this.AllowUserToDeleteRows = basic.AllowUserToDeleteRows;
            this.AllowUserToOrderColumns = basic.AllowUserToOrderColumns;
            this.AllowUserToResizeColumns = basic.AllowUserToResizeColumns;
            this.DefaultCellStyle = basic.DefaultCellStyle;
            AlternatingRowsDefaultCellStyle = basic.AlternatingRowsDefaultCellStyle;
            ColumnHeadersDefaultCellStyle = basic.ColumnHeadersDefaultCellStyle;
            RowHeadersDefaultCellStyle = basic.RowHeadersDefaultCellStyle;
            RowsDefaultCellStyle = basic.RowsDefaultCellStyle;

            BorderStyle = basic.BorderStyle;
            RowTemplate = basic.RowTemplate;
            ColumnHeadersBorderStyle = basic.ColumnHeadersBorderStyle;
            EnableHeadersVisualStyles = basic.EnableHeadersVisualStyles;
            RowHeadersBorderStyle = basic.RowHeadersBorderStyle;

            GridColor = basic.GridColor;

            this.RowTemplate = basic.RowTemplate;
            this.Margin = basic.Margin;
        }
        /// <summary>
        /// Walks this grid's columns by position and copies Visible from the column at the same
        /// index in basic; basic must have at least as many columns, or the index throws.
        /// </summary>
        public void SetVisibleColums(BasicTable basic)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                this.Columns[i].Visible =
                                basic.Columns[i].Visible;
            }
        }

        /// <summary>
        /// Same positional walk as SetVisibleColums but for Frozen; it has the same column-count
        /// requirement.
        /// </summary>
        public void SetFrozenColums(BasicTable basic)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                this.Columns[i].Frozen =
                                basic.Columns[i].Frozen;
            }
        }

        /// <summary>
        /// Copies Frozen, then Visible, for each column position in one pass, with the same
        /// requirement that basic has at least as many columns.
        /// </summary>
        public void SetFrozenAndVisibleColums(BasicTable basic)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                this.Columns[i].Frozen =
                                basic.Columns[i].Frozen;
                this.Columns[i].Visible =
                               basic.Columns[i].Visible;
            }
        }

        /// <summary>
        /// Left empty as well, so sorting with a custom comparer also does nothing.
        /// </summary>
        public override void Sort(System.Collections.IComparer comparer)
        {
        }

        /// <summary>
        /// Does not call the base method, so the SortCompare event is not raised from here.
        /// </summary>
        protected override void OnSortCompare(DataGridViewSortCompareEventArgs e)
        {
        }

        
        #endregion
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Setting the colours again here overrides any GridColor or BackgroundColor assigned
            // before the control was created.
            GridColor = Color.Black;
            BackgroundColor = Color.White;
            // Menu captions come from StringDecoder.Decode; each item is then wired to its handler
            // below.
            ToolStripMenuItem copy = new ToolStripMenuItem(StringDecoder.Decode("Copiar"));
            ToolStripMenuItem copySelect = new ToolStripMenuItem(StringDecoder.Decode("Copiar Selección"));
            ToolStripMenuItem viSet = new ToolStripMenuItem(StringDecoder.Decode("Editar Mostrador"));
            ToolStripMenuItem freez = new ToolStripMenuItem(StringDecoder.Decode("Editar Columnas congeladas"));
            ToolStripMenuItem sela = new ToolStripMenuItem(StringDecoder.Decode("Seleccionar Todo"));
            ToolStripMenuItem desela = new ToolStripMenuItem(StringDecoder.Decode("Deseleccionar Todo!"));
            copy.Click += new EventHandler(copy_Click);
            copySelect.Click += new EventHandler(copySelect_Click);
            viSet.Click += new EventHandler(viSet_Click);
            freez.Click += new EventHandler(frezeSet_Click);
            sela.Click += new EventHandler(mnSelectAll_Click);
            desela.Click += new EventHandler(mnDeSelectAll_Click);

            // The items appear in this order: copy all, copy selection, visibility editor,
            // frozen-column editor, select all, deselect all.
            this.contextMenu.Items.AddRange(new ToolStripItem[] 
            { 
                    copy,
                    copySelect,
                    viSet,freez,
                    sela,desela
            });
            this.ContextMenuStrip = contextMenu;
        }
        public void mnSelectAll_Click(object sender, System.EventArgs e)
        {
            SelectAll();
        }

        public void mnDeSelectAll_Click(object sender, System.EventArgs e)
        {
            ClearSelection();
        }
        /// <summary>
        /// Fills the dialog's combo box with column names in column order, so the chosen
        /// SelectedIndex is also the index of the column to freeze.
        /// </summary>
        private void frezeSet_Click(object sen, EventArgs ee)
        {
            ColumFrezer f = new ColumFrezer();
            for (int z = 0; z < Columns.Count; z++)
            {
                f.comboBox1.Items.Add(Columns[z].Name);
            }
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                int frozenIndex = f.comboBox1.SelectedIndex;
                // Every column is unfrozen before the chosen one is frozen, so only the latest
                // choice applies; DataGridView also freezes the columns shown to its left.
                for (int z = 0; z < Columns.Count; z++)
                {
                    Columns[z].Frozen = false;
                }
                // SelectedIndex is -1 when nothing was chosen, and then the grid stays with no
                // frozen column.
                if (frozenIndex > -1)
                {
                    Columns[frozenIndex].Frozen = true;
                }
            }
        }

        /// <summary>
        /// Names are added in column order, so checked-list index z is also column index z, and
        /// SetItemChecked(z) relies on that.
        /// </summary>
        private void viSet_Click(object sen, EventArgs ee)
        {
            FcolumEdit f = new FcolumEdit();
            for (int z = 0; z < Columns.Count; z++)
            {
                f.checkedListBox1.Items.Add(Columns[z].Name);
                if (Columns[z].Visible)
                {
                    f.checkedListBox1.SetItemChecked(z, true);
                }
            }
            DialogResult r = f.ShowDialog();

            // The body runs only when the dialog returned OK and leaves after one pass because of
            // the return; each checked item shows its column and each unchecked item hides it.
            while (r == DialogResult.OK)
            {

                for (int i = 0; i < f.checkedListBox1.Items.Count; i++)
                {
                    if (f.checkedListBox1.GetItemCheckState(i) == CheckState.Checked)
                    {
                        Columns[i].Visible = true;
                    }
                    else
                    {
                        Columns[i].Visible = false;
                    }
                }

                return;
            }
        }

        /// <summary>
        /// Selects every cell as a side effect, so the user's earlier selection is lost, and then
        /// puts the grid's own clipboard content on the clipboard.
        /// </summary>
        public void CopySelectAllToClipboard()
        {
            Clipboard.Clear();
            SelectAll();
            DataObject d = GetClipboardContent();
            if (d != null)
            {
                Clipboard.SetDataObject(d);
            }
            else
            {
                // Taken when GetClipboardContent returns null, which happens when no cells are
                // selected; Type.Missing is placed on the clipboard instead.
                Clipboard.SetDataObject(System.Type.Missing);
            }
        }
        private void copy_Click(Object sender, EventArgs ee)
        {
            CopyDataToClipboard();
        }
        /// <summary>
        /// Returns the input table itself when it has no rows; otherwise it returns a new table
        /// with the same column names, typed Int32, Double or String depending on whether every
        /// value in the column parses.
        /// </summary>
        public DataTable SetFormat(DataTable DataT)
        {
            if (DataT.Rows.Count == 0) { return DataT; }

            DataTable DataSetF = new DataTable();
            List<List<string>> alldata = new List<List<string>>();
            List<bool> isNumber = new List<bool>();

            DataSetF.TableName = DataT.TableName;
            // Takes a column-major copy: alldata[c] holds the ToString text of every value in
            // column c, and a DBNull value becomes an empty string.
            for (int r = 0; r < DataT.Columns.Count; r++)
            {
                alldata.Add(new List<string>());
            }
            for (int r = 0; r < DataT.Rows.Count; r++)
            {
                for (int c = 0; c < alldata.Count; c++)
                {
                    alldata[c].Add(DataT.Rows[r][c].ToString());
                }
            }
            // Int32 is tested only after every value has parsed as a Double; for example "1","2"
            // gives Int32, "1.5","2" gives Double, and "1","x" or a null value gives String.
            for (int c = 0; c < alldata.Count; c++)
            {
                isNumber.Add(NumberOrNot(alldata[c]));
                if (isNumber[c])
                {
                    if (isInt(alldata[c]))
                    {
                        DataSetF.Columns.Add(DataT.Columns[c].ColumnName,
                        Type.GetType("System.Int32"));
                    }
                    else
                    {
                        DataSetF.Columns.Add(DataT.Columns[c].ColumnName,
                       Type.GetType("System.Double"));
                    }
                }
                else
                {
                    DataSetF.Columns.Add(DataT.Columns[c].ColumnName,
                    Type.GetType("System.String"));
                }
            }
            // The row count comes from alldata[0], which holds one entry per source row; each text
            // value is assigned back, and the DataTable converts it to the column's type.
            for (int e = 0; e < alldata[0].Count; e++)
            {
                DataSetF.Rows.Add();
                for (int dei = 0; dei < alldata.Count; dei++)
                {
                    DataSetF.Rows[e][dei] = alldata[dei][e];
                }
            }
            return DataSetF;
        }


        /// <summary>
        /// Returns false at the first value that Double.TryParse rejects and true when all values
        /// parse, which includes an empty list.
        /// </summary>
        bool NumberOrNot(List<string> Ndata)
        {
            Double w = 0;
            foreach (string no in Ndata)
            {
                if (!Double.TryParse(no, out w))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Same all-or-nothing test as NumberOrNot, using Int32.TryParse, so a value outside the
        /// Int32 range makes the whole column fail.
        /// </summary>
        bool isInt(List<string> Ndata)
        {
            int w = 0;
            foreach (string no in Ndata)
            {
                if (!Int32.TryParse(no, out w))
                {
                    return false;
                }
            }
            return true;
        }



        /// <summary>
        /// Opens a property dialog for the column that was double-clicked, listing its name on the
        /// first row and, on the second row, a flag chosen by matching ValueType.Name against
        /// decoded strings.
        /// </summary>
        protected override void OnColumnHeaderMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseDoubleClick(e);
            ColumProp f = new ColumProp();
            f.listView1.Items.Add(StringDecoder.Decode("Nombre de la Columna"));
            f.listView1.Items[0].SubItems.Add(Columns[e.ColumnIndex].Name);
            f.listView1.Items.Add(StringDecoder.Decode("PŪɲͮ"));
            // Each branch adds exactly one subitem to item 1, and the final else gives the default
            // when no comparison matches.
            if (Columns[e.ColumnIndex].ValueType.Name == StringDecoder.Decode("System.Single"))
            {
                f.listView1.Items[1].SubItems.Add(StringDecoder.Decode("True"));
            }
            else if (Columns[e.ColumnIndex].ValueType.Name == StringDecoder.Decode("System.Double"))
            {
                f.listView1.Items[1].SubItems.Add(StringDecoder.Decode("True"));
            }
            else if (Columns[e.ColumnIndex].ValueType.Name == StringDecoder.Decode("LŪɷ̱г"))
            {
                f.listView1.Items[1].SubItems.Add(StringDecoder.Decode("False"));
            }
            else if (Columns[e.ColumnIndex].ValueType.Name == StringDecoder.Decode(""))
            {
                f.listView1.Items[1].SubItems.Add(StringDecoder.Decode(""));
            }
            else
            {
                f.listView1.Items[1].SubItems.Add(StringDecoder.Decode("False"));
            }
            f.ShowDialog();
        }


        /// <summary>
        /// Reformatting here covers columns that are regenerated with new value types after
        /// rebinding, and ClearSelection leaves no row selected once the new data is shown.
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            ApplyFormat();
            this.ClearSelection();
        }
        /// <summary>
        /// Rebuilds the format string first so it matches the current precision, then assigns it
        /// only to columns whose ValueType equals one of the two types resolved through the nested
        /// decoder chain; other columns keep their format.
        /// </summary>
        private void ApplyFormat()
        {
            BuildFormatString();
            foreach (DataGridViewColumn c in Columns)
            {
                if (c.ValueType == System.Type.GetType(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("System.Double"))))))
                {
                    c.DefaultCellStyle.Format = formatString;
                }
                else if (c.ValueType == System.Type.GetType(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("System.Decimal"))))))
                {
                    c.DefaultCellStyle.Format = formatString;
                }


            }
        }
        private void copySelect_Click(Object sender, EventArgs ee)
        {
            CopyDataSelectToClipboard();
        }

        /// <summary>
        /// Copies every row, not only the selected rows, as text; the header holds visible column
        /// names, each followed by the decoded separator, and ends with the decoded row terminator.
        /// </summary>
        public void CopyDataToClipboard()
        {
            // Create a string to hold the data.
            StringBuilder data = new StringBuilder();

            // Append the visible column names delimited by tabs.
            for (int i = 0; i < Columns.Count; i++)
            {
                // Hidden columns are skipped in the header, which keeps it aligned with the cell
                // values below.
                if (Columns[i].Visible)
                    data.Append(this.Columns[i].Name + StringDecoder.Decode("\u0008"));
            }
            data.Append(StringDecoder.Decode("\u000B"));
            // Append the cell values delimited by tabs.
            foreach (DataGridViewRow r in this.Rows)
            {
                for (int i = 0; i < r.Cells.Count; i++)
                {
                    // At the last cell the terminator is appended even when that column is hidden,
                    // so each row ends with exactly one terminator.
                    if (i == r.Cells.Count - 1)
                    {
                        if (Columns[i].Visible)
                            if (r.Cells[i].Value != null)
                                data.Append(r.Cells[i].Value.ToString() + StringDecoder.Decode("\u000B"));
                            else
                                data.Append(StringDecoder.Decode("\u000B"));
                        else
                            data.Append(StringDecoder.Decode("\u000B"));
                    }
                    else
                    {
                        // Hidden middle columns add nothing at all; for visible A, hidden B and
                        // visible C a row becomes A value, separator, C value, terminator.
                        if (Columns[i].Visible)
                            if (r.Cells[i].Value != null)
                                data.Append(r.Cells[i].Value.ToString() + StringDecoder.Decode("\u0008"));
                            else
                                data.Append(StringDecoder.Decode("\u0008"));
                    }

                }
            }
            // The whole text goes to the clipboard in one call, replacing what was there.
            Clipboard.SetText(data.ToString());
        }

        /// <summary>
        /// Hides each listed column index; repeated indices have no further effect, and an index
        /// outside Columns throws.
        /// </summary>
        public void SetNonVisibleColumns(List<int> collums)
        {
            foreach (int i in collums)
            {
                this.Columns[i].Visible = false;
            }
        }
        /// <summary>
        /// Same layout as CopyDataToClipboard, but the rows come from SelectedRows, so a grid with
        /// no selection copies only the header.
        /// </summary>
        public void CopyDataSelectToClipboard()
        {
            // Create a string to hold the data.
            StringBuilder data = new StringBuilder();
            // Collects the visibility of each column as the header is built.
            List<bool> isVisible = new List<bool>();
            // Append the visible column names delimited by tabs.
            for (int i = 0; i < Columns.Count; i++)
            {

                isVisible.Add(Columns[i].Visible);
                if (Columns[i].Visible)
                    data.Append(this.Columns[i].Name + StringDecoder.Decode("\u0008"));
            }
            data.Append(StringDecoder.Decode("\u000B"));
            // Rows are written in the order SelectedRows returns them, which may differ from their
            // order on screen.
            foreach (DataGridViewRow r in this.SelectedRows)
            {
                for (int i = 0; i < r.Cells.Count; i++)
                {
                    if (i == r.Cells.Count - 1)
                    {
                        if (Columns[i].Visible)
                        {
                            if (r.Cells[i].Value != null)
                                data.Append(r.Cells[i].Value.ToString() + StringDecoder.Decode("\u000B"));
                            else
                                data.Append(StringDecoder.Decode("\u000B"));
                        }
                        else
                            data.Append(StringDecoder.Decode("\u000B"));
                    }
                    else
                    {
                        if (Columns[i].Visible)
                            if (r.Cells[i].Value != null)
                                data.Append(r.Cells[i].Value.ToString() + StringDecoder.Decode("\u0008"));
                            else
                                data.Append(StringDecoder.Decode("\u0008"));
                    }

                }
            }
            Clipboard.SetText(data.ToString());
        }
        /// <summary>
        /// Builds text for the selected rows using the decoded dash separator, returns it, and
        /// leaves the clipboard alone.
        /// </summary>
        public string CopyDataCSV(bool comoTexto)
        {
            // Create a string to hold the data.
            StringBuilder data = new StringBuilder();
            // Collects the visibility of each column as the header is built.
            List<bool> isVisible = new List<bool>();
            // Append the visible column names delimited by dashes.
            for (int i = 0; i < Columns.Count; i++)
            {

                isVisible.Add(Columns[i].Visible);
                if (Columns[i].Visible)
                    data.Append(this.Columns[i].Name + StringDecoder.Decode("-"));
            }
            data.Append(StringDecoder.Decode("\u000B"));
            // As in the other copy methods, hidden middle cells add nothing and visible cells add
            // their text plus a separator.
            foreach (DataGridViewRow r in this.SelectedRows)
            {
                for (int i = 0; i < r.Cells.Count; i++)
                {
                    if (i == r.Cells.Count - 1)
                    {
                        if (Columns[i].Visible)
                        {
                            if (r.Cells[i].Value != null)
                                data.Append(r.Cells[i].Value.ToString() + StringDecoder.Decode("\u000B"));
                            else
                                data.Append(StringDecoder.Decode("\u000B"));
                        }
                        else
                        {
                            // When the last column is hidden, the character just appended is
                            // removed before the terminator; after a visible earlier cell, that
                            // character is its trailing separator.
                            data.Remove(data.Length - 1, 1);
                            data.Append(StringDecoder.Decode("\u000B"));
                        }
                    }
                    else
                    {
                        if (Columns[i].Visible)
                            if (r.Cells[i].Value != null)
                                data.Append(r.Cells[i].Value.ToString() + StringDecoder.Decode("-"));
                            else
                                data.Append(StringDecoder.Decode("-"));
                    }

                }
            }

            return data.ToString();
        }
        /// <summary>
        /// Despite its name, this overload builds the same dash-separated text as CopyDataCSV for
        /// the selected rows and returns it without writing to the clipboard.
        /// </summary>
        public string CopyDataSelectToClipboard(bool comoTexto)
        {
            // Create a string to hold the data.
            StringBuilder data = new StringBuilder();
            // Collects the visibility of each column as the header is built.
            List<bool> isVisible = new List<bool>();
            // Append the visible column names delimited by dashes.
            for (int i = 0; i < Columns.Count; i++)
            {

                isVisible.Add(Columns[i].Visible);
                if (Columns[i].Visible)
                    data.Append(this.Columns[i].Name + StringDecoder.Decode("-"));
            }
            data.Append(StringDecoder.Decode("\u000B"));
            foreach (DataGridViewRow r in this.SelectedRows)
            {
                for (int i = 0; i < r.Cells.Count; i++)
                {
                    if (i == r.Cells.Count - 1)
                    {
                        if (Columns[i].Visible)
                        {
                            if (r.Cells[i].Value != null)
                                data.Append(r.Cells[i].Value.ToString() + StringDecoder.Decode("\u000B"));
                            else
                                data.Append(StringDecoder.Decode("\u000B"));
                        }
                        else
                        {
                            // Drops the character appended last, which after a visible earlier
                            // cell is its trailing separator, so the row ends with the terminator.
                            data.Remove(data.Length - 1, 1);
                            data.Append(StringDecoder.Decode("\u000B"));
                        }
                    }
                    else
                    {
                        if (Columns[i].Visible)
                            if (r.Cells[i].Value != null)
                                data.Append(r.Cells[i].Value.ToString() + StringDecoder.Decode("-"));
                            else
                                data.Append(StringDecoder.Decode("-"));
                    }

                }
            }

            return data.ToString();
        }

        /// <summary>
        /// Combines the visibility and freezing editors in one dialog; both lists are filled in
        /// column order, so list and combo indices are column indices.
        /// </summary>
        public void Editar()
        {
            VisibleAndFroze vf = new VisibleAndFroze();
            for (int z = 0; z < Columns.Count; z++)
            {
                vf.checkedListBox1.Items.Add(Columns[z].Name);
                if (Columns[z].Visible)
                {
                    vf.checkedListBox1.SetItemChecked(z, true);
                }
            }

            for (int z = 0; z < Columns.Count; z++)
            {
                vf.comboBox1.Items.Add(Columns[z].Name);
            }
            
            
            {
                vf.ShowDialog();
   
                // Nothing changes unless the dialog returns OK.
                bool r = vf.DialogResult == DialogResult.OK;
                if (r)
                {
                    

                    // Visibility is applied first, then the frozen state, so a column can end up
                    // frozen whether or not it is visible.
                    for (int i = 0; i < vf.checkedListBox1.Items.Count; i++)
                    {
                        if (vf.checkedListBox1.GetItemCheckState(i) == CheckState.Checked)
                        {
                            Columns[i].Visible = true;
                        }
                        else
                        {
                            Columns[i].Visible = false;
                        }
                    }
                    // All columns are unfrozen before freezing the chosen one, and a SelectedIndex
                    // of -1 leaves none frozen.
                    int frozenIndex = vf.comboBox1.SelectedIndex;
                    for (int z = 0; z < Columns.Count; z++)
                    {
                        Columns[z].Frozen = false;
                    }
                    if (frozenIndex > -1)
                    {
                        Columns[frozenIndex].Frozen = true;
                    }
                }
            }
        }
    }
}
