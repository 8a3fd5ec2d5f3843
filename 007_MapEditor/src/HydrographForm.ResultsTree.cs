/*
 * Drives the results panel of the hydrograph form. Selecting a node in the results tree chooses
 * which chart is visible, draws either the IDF curve or a storm's hydrograph and routed outflow,
 * and writes a numeric summary into the notes box. Clicking a node opens table viewers for the
 * same data. Tree positions map to data by index: level-1 node i (i ≥ 1) is Hydrographs[i-1], with
 * the matching Hyetographs and Transits entries, and level-2 children past the first two are
 * SecondarySpillways[index-2]. The remaining handlers keep the spillway grid and the Spillways
 * list parallel by row, and load an elevation-area file into AreaElevationCurve and a derived
 * VolumeElevationCurve.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using belvito;
using MathLib;
using exartimata;

namespace MapEditor {
    /// <summary>Vertedores, hojas de rutas y modelación de sistemas hidrológicos </summary>
    public partial class HydrographForm : System.Windows.Forms.Form {

        /// <summary>Evento que controla el cambio de selección de nodo</summary>
        private void OnTreeViewAfterSelect(object sender, TreeViewEventArgs e) {
            // Any exception raised while drawing or building the summary lands in the catch, which
            // sets DialogResult to Abort; for a form shown modally, that closes it.
            try {
                // With no hydrographs computed, only the first level-1 node (the IDF curve) can be
                // shown; every other selection returns without changing the display.
                if (Hydrographs == null) {
                    if (resultsTree.SelectedNode.Level == 1) {
                        if (resultsTree.SelectedNode.Index == 0) {
                            // The form is disabled while the charts are rebuilt and enabled again
                            // just before the return.
                            Enabled = false;
                            ResetCharts();
                            // Hiding FlowChart's first chart area and showing MainChart leaves
                            // only the IDF plot visible.
                            FlowChart.ChartAreas[0].Visible = false;
                            MainChart.Visible = true;
                            inflowChart.Visible = false;
                            outflowChart.Visible = false;
                            DrawIdfChart();
                            NotesTextBox.Text = "";
                            NotesTextBox.Visible = false;
                            Enabled = true;
                            return;
                        }
                    }
                    return;
                }
                // An empty Hydrographs list skips this whole block, so a selection then has no
                // effect.
                if (Hydrographs.Count > 0) {
                    Enabled = false;
                    if (resultsTree.SelectedNode.Level == 1) {
                        if (resultsTree.SelectedNode.Index == 0) {
                            ResetCharts();
                            FlowChart.ChartAreas[0].Visible = false;
                            MainChart.Visible = true;
                            inflowChart.Visible = false;
                            outflowChart.Visible = false;
                            DrawIdfChart();
                            NotesTextBox.Text = "";
                            NotesTextBox.Visible = false;
                        }
                        else {
                            // Node index i (counting from 1) is shown as Hydrographs[i-1]; for
                            // example, the third level-1 node, index 2, shows Hydrographs[1].
                            ResetCharts();
                            int index = resultsTree.SelectedNode.Index;
                            MainChart.Visible = false;
                            // Equal counts of Transits and Hydrographs are taken to mean routing
                            // results exist for every storm, so the outflow chart is shown;
                            // otherwise only the inflow chart is shown.
                            if (Transits.Count == Hydrographs.Count) { inflowChart.Visible = false; outflowChart.Visible = true; }
                            else {
                                inflowChart.Visible = true;
                                outflowChart.Visible = false;
                            }
                            ShowHydrograph(index - 1);
                            NotesTextBox.Visible = true;
                        }
                    }
                    else if (resultsTree.SelectedNode.Level == 2) {
                        ResetCharts();
                        // The parent level-1 node's index selects the storm, again offset by one
                        // for the IDF node.
                        int parentIndex = resultsTree.SelectedNode.Parent.Index;
                        FlowChart.ChartAreas[0].Visible = true;
                        // Child 0 shows the inflow chart for the parent's hydrograph.
                        if (resultsTree.SelectedNode.Index == 0) {
                            MainChart.Visible = false;
                            inflowChart.Visible = true;
                            FlowChart.ChartAreas[0].Visible = true;
                            outflowChart.Visible = false;
                            ShowHydrograph(parentIndex - 1);
                            NotesTextBox.Visible = true;
                        }
                        else if (resultsTree.SelectedNode.Index == 1) {
                            ResetCharts();
                            MainChart.Visible = false;
                            if (Transits.Count == Hydrographs.Count) { inflowChart.Visible = false; outflowChart.Visible = true; }
                            else {
                                inflowChart.Visible = true;
                                outflowChart.Visible = false;
                            }
                            ShowHydrograph(parentIndex - 1);
                            NotesTextBox.Visible = true;
                        }
                        else {
                            // Children from index 2 onward map to SecondarySpillways[index-2], and
                            // this bound keeps that index below Count. With 2 spillways, for
                            // example, indices 2 and 3 are drawn and any higher index draws
                            // nothing. ShowHydrograph runs first, then ShowRoutedOutflow adds that
                            // spillway's outflow.
                            if (resultsTree.SelectedNode.Index <= 1 + SecondarySpillways.Count) {
                                ResetCharts();
                                var spillway = SecondarySpillways[resultsTree.SelectedNode.Index - 2];
                                ShowHydrograph(parentIndex - 1);
                                ShowRoutedOutflow(parentIndex - 1, spillway);
                            }
                        }
                        // The summary is rebuilt for every level-2 selection, whichever child was
                        // picked.
                        string summary = "";
                        // When HydrographSet has entries, the summary reads routed figures from
                        // Transits[parentIndex-1], so that list must hold an entry at that index.
                        // Otherwise only the hydrograph, CurrentHydrograph's volume and the
                        // rainfall are reported.
                        if (HydrographSet.Count > 0) {
                            // Storms of type EscurrimientoRetardado leave out the direct-runoff
                            // term (the sum of LaminasEfectivas); apart from that the two strings
                            // match. Volumes are divided by 1000 before rounding to DecimalPlaces,
                            // and the peak and maximum-level times are formatted through
                            // tiempo.HorasAHHMM.
                            if (Hydrographs[parentIndex - 1].tipo != HidrogramaUnitario.TipoHid.EscurrimientoRetardado)
                                summary += " Gasto Pico: " + Math.Round(Hydrographs[parentIndex - 1].GastoPico, DecimalPlaces).ToString() + " $34l/s; Volumen transitado: " + UnitLabel + " " + Math.Round(Transits[parentIndex - 1].volumentotale / 1000, DecimalPlaces).ToString() + " " + UnitLabel + " Tiempo de Aparición:" + tiempo.HorasAHHMM(Hydrographs[parentIndex - 1].TiempoPico) + " Lluvia total: " + Math.Round(Hyetographs[parentIndex - 1].laminas.Sum(), DecimalPlaces).ToString() + " Escurrimiento Directo: " + Math.Round(Hydrographs[parentIndex - 1].LaminasEfectivas.Sum(), DecimalPlaces).ToString() + " Volumen escurrido total: " + Math.Round(Transits[parentIndex - 1].volumentotals / 1000, DecimalPlaces).ToString() + " " + UnitLabel + " Volumen máximo almacenado:" + Math.Round(Transits[parentIndex - 1].volumenes.Max() / 1000, DecimalPlaces).ToString() + " " + UnitLabel + " Minuto de máximo nivel:" + tiempo.HorasAHHMM(Transits[parentIndex - 1].Tmax) + " Gasto máximo de salida:" + Math.Round(Transits[parentIndex - 1].gastos_transitados.Max(), DecimalPlaces).ToString() + " $34l/s;" + UnitLabel + " Nivel máximo:" + Math.Round(Transits[parentIndex - 1].elevaciones.Max(), DecimalPlaces).ToString() + " #0";
                            else summary += " Gasto Pico: " + Math.Round(Hydrographs[parentIndex - 1].GastoPico, DecimalPlaces).ToString() + " $34l/s; Volumen transitado: " + UnitLabel + " " + Math.Round(Transits[parentIndex - 1].volumentotale / 1000, DecimalPlaces).ToString() + " " + UnitLabel + " Tiempo de Aparición:" + tiempo.HorasAHHMM(Hydrographs[parentIndex - 1].TiempoPico) + " Lluvia total: " + Math.Round(Hyetographs[parentIndex - 1].laminas.Sum(), DecimalPlaces).ToString() + " Volumen escurrido total: " + Math.Round(Transits[parentIndex - 1].volumentotals / 1000, DecimalPlaces).ToString() + " " + UnitLabel + " Volumen máximo almacenado:" + Math.Round(Transits[parentIndex - 1].volumenes.Max() / 1000, DecimalPlaces).ToString() + " " + UnitLabel + " Minuto de máximo nivel:" + tiempo.HorasAHHMM(Transits[parentIndex - 1].Tmax) + " Gasto máximo de salida:" + Math.Round(Transits[parentIndex - 1].gastos_transitados.Max(), DecimalPlaces).ToString() + " $34l/s;" + UnitLabel + " Nivel máximo:" + Math.Round(Transits[parentIndex - 1].elevaciones.Max(), DecimalPlaces).ToString() + " #0";
                            // Each secondary spillway's discharge is recomputed from this storm's
                            // routed times and elevations before its peak is read. As a result,
                            // hidrograma_s afterwards holds values for the storm summarized last.
                            foreach (vertedor spillway in SecondarySpillways) {
                                spillway.SetQ(Transits[parentIndex - 1].tiempos, Transits[parentIndex - 1].elevaciones); // this node's own routing
                                summary += " " + spillway.nombre + " _Q: " + Math.Round(spillway.hidrograma_s.GastoPico, DecimalPlaces).ToString() + " $34l/s" + UnitLabel;
                            }
                        }
                        else {
                            // Without routing results, the transited volume is taken from
                            // CurrentHydrograph rather than from Hydrographs[parentIndex-1].
                            if (Hydrographs[parentIndex - 1].tipo != HidrogramaUnitario.TipoHid.EscurrimientoRetardado)
                                summary += " Gasto Pico: " + Math.Round(Hydrographs[parentIndex - 1].GastoPico, DecimalPlaces).ToString() + " $34l/s; Volumen transitado: " + UnitLabel + " " + Math.Round(CurrentHydrograph.Volumen / 1000, DecimalPlaces).ToString() + " " + UnitLabel + " Tiempo de Aparición:" + tiempo.HorasAHHMM(Hydrographs[parentIndex - 1].TiempoPico) + " Lluvia total: " + Math.Round(Hyetographs[parentIndex - 1].laminas.Sum(), DecimalPlaces).ToString() + " Escurrimiento Directo: " + Math.Round(Hydrographs[parentIndex - 1].LaminasEfectivas.Sum(), DecimalPlaces).ToString();
                            else summary += " Gasto Pico: " + Math.Round(Hydrographs[parentIndex - 1].GastoPico, DecimalPlaces).ToString() + " $34l/s; Volumen transitado: " + UnitLabel + " " + Math.Round(CurrentHydrograph.Volumen / 1000, DecimalPlaces).ToString() + " " + UnitLabel + " Tiempo de Aparición:" + tiempo.HorasAHHMM(Hydrographs[parentIndex - 1].TiempoPico) + " Lluvia total: " + Math.Round(Hyetographs[parentIndex - 1].laminas.Sum(), DecimalPlaces).ToString();
                        }
                        // Level-1 selections other than the IDF node do not touch this text; only
                        // the IDF node clears it.
                        NotesTextBox.Text = summary;
                    }
                    Enabled = true;
                }
            }
            catch { MessageBox.Show(""); DialogResult = System.Windows.Forms.DialogResult.Abort; }
        }
        /// <summary>Agrega un nuevo vertedor</summary>
        private void OnAddWeirClick(object sender, EventArgs e) {
            // On failure, Spillways and the grid are both cleared, so their rows stay aligned even
            // though every spillway is lost.
            try {
                // The new row is named from the row count before the add, so with 3 rows the new
                // one is Vert4. The next line reads the count after the add and produces the same
                // name.
                HydrographGrid.Rows.Add(new object[] {
                "Vert" + (HydrographGrid.Rows.Count+1).ToString()
            });
                // The spillway is created as rectangular with the fixed arguments 25 and 2 and the
                // current AxisNumeric value; its list position matches its grid row.
                Spillways.Add(new vertedor("Vert" + HydrographGrid.Rows.Count.ToString(), vertedor.Tipo_elem.Rectangular, 25, 2, (double)AxisNumeric.Value));
            }
            catch { MessageBox.Show("Datos ingresados incorrectamente, vuelve a intentarlo"); Spillways.Clear(); HydrographGrid.Rows.Clear(); }
        }

        /// <summary>Evento que controla el click sobre TableView, para caracterizar al vertedor de esa linea de la tabla</summary>
        private void OnWeirGridCellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            try {
                // Column 1 opens the characterization dialog for that row's spillway; RowIndex -1
                // is the header row and is ignored.
                if (e.ColumnIndex == 1 && e.RowIndex >= 0) {
                    vertedorcaracteriz dialog = new vertedorcaracteriz();
                    dialog.verted = Spillways[e.RowIndex];
                    dialog.ShowDialog();
                    // Whatever the dialog leaves in verted replaces the list entry, and its name
                    // is copied to column 0 so the grid shows it.
                    Spillways[e.RowIndex] = dialog.verted;
                    HydrographGrid.Rows[e.RowIndex].Cells[0].Value = dialog.verted.nombre;
                }
                // Column 2 deletes the spillway from the list and its row from the grid at the
                // same index, so both stay indexed alike.
                if (e.ColumnIndex == 2 && e.RowIndex >= 0) {
                    Spillways.RemoveAt(e.RowIndex);
                    HydrographGrid.Rows.RemoveAt(e.RowIndex);
                }
            }
            catch {
                MessageBox.Show("Error a leer el archivo");
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
        /// <summary>Abre y recupera una curva elevaciones-área o curva elevaciones - volumen almacenado</summary>
        private void OnLoadCurveClick(object sender, EventArgs e) {
            try {
                // The filter pattern is *.*, so any file is listed despite the text/csv label.
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Archivos de texto (*.txt; *.csv)| *.*";
                ofd.SupportMultiDottedExtensions = false;
                ofd.FilterIndex = 0;
                ofd.Multiselect = false;
                ofd.Title = "Selecciona el archivo a abrir";
                ofd.CheckFileExists = true;
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    string fileName = ofd.FileName;
                    if (fileName == null) fileName = "";
                    string ruta = fileName;
                    using (StreamReader reader = new StreamReader(ruta)) {
                        List<double> valUy = new List<double>();
                        List<double> valUx = new List<double>();
                        // The first line is read and discarded as a header, so data start on the
                        // second line.
                        string line = reader.ReadLine();
                        line = reader.ReadLine();
                        double area = 0;
                        double elevation = 0;
                        while (!(line is null)) {
                            // Each line is split on commas: field 0 is the elevation and field 1
                            // the area. A line with fewer than two fields throws, which ends the
                            // load through the catch.
                            string[] vals = line.Split(',');

                            if (vals[1].ToString() != "") {
                                area = Convert.ToDouble(vals[1].ToString());
                                elevation = Convert.ToDouble(vals[0].ToString());
                                // Both columns must be non-decreasing from row to row, and equal
                                // successive values pass. A drop in either column shows a message
                                // and returns without replacing the existing curves.
                                if (valUx.Count > 0) {
                                    if (valUx[valUx.Count - 1] > area) {
                                        MessageBox.Show("Formato incorrecto de la curva de alturas - área");
                                        return;
                                    }
                                    if (valUy[valUx.Count - 1] > elevation) {
                                        MessageBox.Show("Formato incorrecto de la curva de alturas - volumenes");
                                        return;
                                    }
                                }
                                    valUy.Add(elevation);
                                    valUx.Add(area);
                            }
                            line = reader.ReadLine();
                        }
                        // Elevations and areas are passed as parallel lists of the same length.
                        // The volume curve is derived from the area curve, so it has to be built
                        // second.
                        AreaElevationCurve = new Curva_Area_Elev(valUy, valUx);
                        VolumeElevationCurve = new Curva_Vol_Elev(AreaElevationCurve);
                        // The file name is appended to the combo box and selected as the newest
                        // entry.
                        ChartSeriesComboBox.Items.Add(ofd.SafeFileName);
                        ChartSeriesComboBox.SelectedIndex = ChartSeriesComboBox.Items.Count - 1;
                    }
                }
            }
            catch { MessageBox.Show("Error al leer el archivo"); }
        }


        /// <summary>
        /// Evento de teclado sobre la tabla de vertedores.
        /// </summary>
        private void OnWeirGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.SuppressKeyPress) {
                if (HydrographGrid.SelectedRows.Count > 0) {
                }
                return;
            }
        }
        /// <summary>Evento que se genera al elegir un resultado diferente entre los puntos o la expresion matemática</summary>
        private void OnChartToggleClick(object sender, EventArgs e) {
            // Switches between the inflow and outflow charts; if neither chart is visible, the
            // inflow chart is shown.
            if (inflowChart.Visible) {
                inflowChart.Visible = false;
                outflowChart.Visible = true;
            }
            else { inflowChart.Visible = true; outflowChart.Visible = false; }
        }

        /// <summary>
        /// Opens table views for the clicked node; nothing happens until an IDF curve exists.
        /// </summary>
        private void OnTreeNodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e) {
            try {
                if (IdfCurve == null) return;
                // Level-0 node 0 is the root. It shows the combined global table and the
                // effective-rain table, and it needs Hydrographs to be set.
                if (e.Node.Index == 0) {
                    if (e.Node.Level == 0) {
                        System.Data.DataTable globalTable, rainTable;
                        if (Hydrographs == null) return;
                        globalTable = BuildCombinedTable();
                        rainTable = BuildEffectiveRainTable();
                        TableViewerForm viewer = new TableViewerForm();
                        viewer.FirstTable.Name = "Parámetros Globales";
                        viewer.SecondTable.Name = "Datos de los hietogramas y vertedores";
                        viewer.FirstTable.DataSource = globalTable;
                        viewer.SecondTable.DataSource = rainTable;
                        viewer.ShowDialog();
                    }
                    // Level-1 node 0 is the IDF node, which shows its IDT table and equation
                    // parameters. The first table's name depends on the curve's modalidad.
                    if (e.Node.Level == 1) {
                        if (IdfCurve == null) return;
                        TableViewerForm viewer = new TableViewerForm();
                        viewer.FirstTable.DataSource = IdfCurve.TablaIDT;
                        viewer.SecondTable.DataSource = IdfCurve.Parametros;
                        if (IdfCurve.modalidad == IdfModel.Modalidad.siat) viewer.FirstTable.Name = "Punto IDT";
                        else viewer.FirstTable.Name = "Tormenta con Tiempo base constante";
                        viewer.SecondTable.Name = "Parámetros de la ecuación";
                        viewer.ShowDialog();
                    }
                }
                // Level-2 children are mapped as in selection, with the parent's index minus one
                // picking the storm. Index 1 builds its hydrograph table, index 0 its duration
                // table, and index 2 onward the flow table for SecondarySpillways[index-2].
                if (e.Node.Level == 2) {
                    if (e.Node.Index == 1) {
                        System.Data.DataTable table = BuildSingleHydrographTable(e.Node.Parent.Index - 1); BasicTableForm form = new BasicTableForm(); form.Grid.DataSource = table; form.ShowDialog();
                    }
                    else if (e.Node.Index == 0) {
                        System.Data.DataTable table = BuildDurationTable(e.Node.Parent.Index - 1); BasicTableForm form = new BasicTableForm(); form.Grid.DataSource = table; form.ShowDialog();
                    }
                    else if (e.Node.Index > 1) {
                        vertedor spillway = SecondarySpillways[e.Node.Index - 2];
                        System.Data.DataTable table = BuildFlowTable(e.Node.Parent.Index - 1, spillway); BasicTableForm form = new BasicTableForm(); form.Grid.DataSource = table; form.ShowDialog();
                    }
                }
                // Level-1 nodes from index 1 onward show the hydrograph table and the rain table
                // for Hydrographs[index-1] side by side.
                if (e.Node.Level == 1) {
                    if (e.Node.Index >= 1) {
                        System.Data.DataTable hydrographTable = BuildSingleHydrographTable(e.Node.Index - 1);
                        System.Data.DataTable rainTable = BuildDurationTable(e.Node.Index - 1);
                        TableViewerForm viewer = new TableViewerForm();
                        viewer.FirstTable.DataSource = hydrographTable;
                        viewer.SecondTable.DataSource = rainTable;
                        viewer.FirstTable.Name = "Hidrograma";
                        viewer.SecondTable.Name = "Precipitación";
                        viewer.ShowDialog();
                    }
                }
            }
            catch { MessageBox.Show(""); }
        }
    }
}
