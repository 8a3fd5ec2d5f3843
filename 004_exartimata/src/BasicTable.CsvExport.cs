/*
 * Builds CSV text from the grid: one line of visible column names, then one line per selected row
 * with its visible cells, each non-null value passed through Funciones_plus_componentes.CampoCSV
 * and null cells left empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;



namespace exartimata {
	public partial class BasicTable : DataGridView {

		public string CopyDataCSV( bool @as) {

			StringBuilder b = new StringBuilder();
			List<bool> visible_list = new List<bool>();

			// copy headers
			for (int i = 0; i < this.Columns.Count; i++) {

				// remember visibility state

				visible_list.Add( this.Columns[ i].Visible);
				bool visible = this.Columns[ i].Visible;
				if ( visible) {
					// Every visible header name is followed by a comma, including the last one.
					b.Append( this.Columns[ i].Name + ',');
				}
			}
			b.Append("\n");

			// copy cells
			
			foreach (DataGridViewRow row in this.SelectedRows) {
				for (int i = 0; i < row.Cells.Count; i++) {

					// The final cell ends the line; if its column is hidden, the comma after the
					// previous visible cell is removed instead, so visible A and B with hidden C
					// give "a,b\n".
					if (i == row.Cells.Count - 1) {
						if ( this.Columns[ i].Visible) {
							if (row.Cells[ i].Value != null) {
								b.Append( Funciones_plus_componentes.CampoCSV( row.Cells[ i].Value.ToString()) + "\n");
							}
							else {
								b.Append("\n");
							}
						}
						else {
							// remove final comma
							b.Remove( b.Length - 1, 1);
							b.Append("\n");
						}
					}
					else {
						if ( this.Columns[ i].Visible) {
							if (row.Cells[ i].Value != null) {
								b.Append( Funciones_plus_componentes.CampoCSV( row.Cells[ i].Value.ToString()) + ",");
							}
							else {
								b.Append(",");
							}
						}
					}
				}
			}

			return b.ToString();
		}
	}
}
