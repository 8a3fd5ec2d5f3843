/*
 * Builds a tab-style text grid of the grid's selected rows and puts it on the clipboard. A header
 * line lists the visible column names, and then one line follows per selected row. Each separator
 * comes from the decoder chain, which is applied to a tab literal or a newline literal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace exartimata
{
	public partial class BasicTable : DataGridView
	{
		public void CopyDataSelectToClipboard()
		{
			var stringBuilder = new System.Text.StringBuilder();
            List<bool> visible = new List<bool>();
			int columnCount = 0;
			// Every visible column name is followed by the column separator, including the last
			// one, so the header line ends with a separator before the line break.
			for (columnCount = 0; columnCount <= Columns.Count - 1; columnCount++)
            {
                visible.Add(Columns[columnCount].Visible);
                if (Columns[columnCount].Visible)
                {
                    stringBuilder.Append(Columns[columnCount].Name + StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("\t")))));
                }
            }
			stringBuilder.Append(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("\n")))));
			IEnumerator enumerator = SelectedRows.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					DataGridViewRow row = (DataGridViewRow)enumerator.Current;
					int columnCount2 = 0;
                    // The cell index is also used to look up Columns, so the code relies on each
                    // row having one cell per column in the same order.
                    for (columnCount2 = 0; columnCount2 <= row.Cells.Count - 1; columnCount2++)
                    {
                        // The last cell always ends the line, even when its column is hidden, so
                        // hidden trailing columns still leave one line per row. Example: columns
                        // A, B (hidden) and C with values 1, 2 and null give "1", a separator,
                        // then the line break.
                        if (columnCount2 == row.Cells.Count - 1)
                        {
                            if (Columns[columnCount2].Visible)
                            {
                                if (row.Cells[columnCount2].Value != null)
                                {
                                    stringBuilder.Append(row.Cells[columnCount2].Value.ToString());
                                }
                                stringBuilder.Append(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("\n")))));
                            }
                            else
                            {
                                stringBuilder.Append(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("\n")))));
                            }
                        }
                        else if (Columns[columnCount2].Visible)
                        {
                            // A null cell value produces an empty field, but its separator is
                            // still written so later fields keep their positions.
                            if (row.Cells[columnCount2].Value != null)
                            {
                                stringBuilder.Append(row.Cells[columnCount2].Value.ToString());
                            }
                            stringBuilder.Append(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("\t")))));
                        }
                    }
                }
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			// Clipboard.SetText needs a single-threaded apartment thread, so this must be called
			// from the UI thread.
			Clipboard.SetText(stringBuilder.ToString());
		}
	}
}
