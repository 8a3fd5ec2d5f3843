/*
 * Builds the DataTables that present hydrograph results: a per-return-period summary
 * (BuildCombinedTable, which hands the Directo case to BuildSummaryTable), a time series with one
 * column group per return period, a single-hydrograph series, spillway flow series and a
 * hyetograph duration table. The builders index Hydrographs, Transits, ReturnPeriods and
 * Hyetographs by the same position, round values to DecimalPlaces and divide volumes by 1000. When
 * HydrographSet has entries, transit columns are appended. Spillways get SetQ with a transit's
 * tiempos and elevaciones before their flows are read. The builders also leave CurrentHydrograph,
 * CurrentTransit, TransitHydrograph or CurrentHyetograph pointing at the last item they used.
 */
using MapEditor;
using belvito;
using MathLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace MapEditor
{
    public partial class HydrographForm : Form
    {
        /// <summary>
        /// Returns one row per hydrograph, keyed by its return period. The layout depends only on
        /// Hydrographs[0].tipo, so the whole list is laid out by its first entry. Requires
        /// ReturnPeriods to have an entry for every index of Hydrographs. When HydrographSet has
        /// entries, Transits must have one too.
        /// </summary>
        private DataTable BuildCombinedTable()
        {
            DataTable dataTable = new DataTable();
            if (Hydrographs.Count > 0 && Hydrographs[0].tipo == HidrogramaUnitario.TipoHid.Directo)
            {
                dataTable = BuildSummaryTable();
            }
            else
            {
                dataTable.TableName = "hidrograma2";
                // Column 0 holds the return period as a double even though it is named tiempo.
                // Columns 1 and 2 take the formatted peak time and the rounded peak flow.
                dataTable.Columns.Add("tiempo", Type.GetType("System.Double"));
                if (HydrographSet.Count > 0)
                {
                    // Transit layout: columns 3 to 6 are filled per row from Transits[i]. Each
                    // spillway then adds one column from 7 on, in SecondarySpillways order.
                    dataTable.Columns.Add("tp", Type.GetType("System.String"));
                    dataTable.Columns.Add("pica " + UnitLabel + ",űȨ", Type.GetType("System.Double"));
                    // CurrentTransit is left at the first transit. The spillway SetQ calls below
                    // use only that transit's tiempos and elevaciones, not each row's.
                    CurrentTransit = Transits[0];
                    dataTable.Columns.Add("ts", Type.GetType("System.String"));
                    dataTable.Columns.Add("pic " + UnitLabel + ",űȨ", Type.GetType("System.Double"));
                    dataTable.Columns.Add("pic", Type.GetType("System.Double"));
                    dataTable.Columns.Add("Vol " + UnitLabel + "(", Type.GetType("System.Double"));
                    foreach (vertedor item in SecondarySpillways)
                    {
                        item.SetQ(CurrentTransit.tiempos, CurrentTransit.elevaciones);
                        dataTable.Columns.Add("Q_vert_" + item.nombre + "#Īɬ" + UnitLabel + ",űȨ", Type.GetType("System.Double"));
                    }
                }
                else
                {
                    dataTable.Columns.Add("tp", Type.GetType("System.String"));
                    dataTable.Columns.Add("Q " + UnitLabel + ",űȨ", Type.GetType("System.Double"));
                }
                for (int i = 0; i < Hydrographs.Count; i++)
                {
                    // Rows.Add supplies only the first three values, so the transit and spillway
                    // columns start as DBNull. They are filled by index below, which works because
                    // row i is the one just added for hydrograph i.
                    dataTable.Rows.Add(ReturnPeriods[i], tiempo.HorasAHHMM(Hydrographs[i].TiempoPico), Math.Round(Hydrographs[i].GastoPico, DecimalPlaces));
                    int count = HydrographSet.Count;
                    if (count > 0)
                    {
                        dataTable.Rows[i][3] = MathLib.tiempo.HorasAHHMM(Transits[i].Tmax);
                        dataTable.Rows[i][4] = Math.Round(Transits[i].GastoPico, DecimalPlaces);
                        dataTable.Rows[i][5] = Math.Round(Transits[i].elevaciones.Max(), DecimalPlaces);
                        // Maximum stored volume divided by 1000, e.g. 2,500,000 becomes 2500.
                        dataTable.Rows[i][6] = Math.Round(Transits[i].volumenes.Max() / 1000.0, DecimalPlaces);
                        // Spillway columns begin at 7; with two spillways their flows land in
                        // columns 7 and 8.
                        int num2 = 7;
                        foreach (vertedor item2 in SecondarySpillways)
                        {
                            // Each spillway's flow comes from GetQ at the highest elevation
                            // reached in this transit.
                            dataTable.Rows[i][num2] = Math.Round(item2.GetQ(Transits[i].elevaciones.Max()), DecimalPlaces);
                            num2++;
                        }
                    }
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Same row-per-hydrograph layout as the non-Directo branch, but with the Ce and lamina
        /// columns inserted after the return period. This shifts the transit columns to 5 through 8
        /// and the spillways to 9 onwards. tp is stored as a rounded number instead of formatted
        /// text.
        /// </summary>
        private DataTable BuildSummaryTable()
        {
            DataTable dataTable = new DataTable();
            dataTable.TableName = "hidrogramaDir";
            dataTable.Columns.Add("tiempo", Type.GetType("System.Double"));
            dataTable.Columns.Add("Ce", Type.GetType("System.Double"));
            dataTable.Columns.Add("lamina", Type.GetType("System.Double"));
            if (HydrographSet.Count > 0)
            {
                dataTable.Columns.Add("tp", Type.GetType("System.Double"));
                dataTable.Columns.Add("pica " + UnitLabel + ",űȨ", Type.GetType("System.Double"));
                CurrentTransit = Transits[0];
                dataTable.Columns.Add("ts", Type.GetType("System.String"));
                dataTable.Columns.Add("pic " + UnitLabel + ",űȨ", Type.GetType("System.Double"));
                dataTable.Columns.Add("pic", Type.GetType("System.Double"));
                dataTable.Columns.Add("Vol " + UnitLabel + "(", Type.GetType("System.Double"));
                foreach (vertedor item in SecondarySpillways)
                {
                    item.SetQ(CurrentTransit.tiempos, CurrentTransit.elevaciones);
                    dataTable.Columns.Add("Q_vert_" + item.nombre + "#Īɬ" + UnitLabel + ",űȨ", Type.GetType("System.Double"));
                }
            }
            else
            {
                dataTable.Columns.Add("tp", Type.GetType("System.Double"));
                dataTable.Columns.Add("Q " + UnitLabel + ",űȨ", Type.GetType("System.Double"));
            }
            for (int i = 0; i < Hydrographs.Count; i++)
            {
                // lamina is LaminaRacional divided by ConcentrationTime before rounding, e.g. 60
                // over 2 gives 30.
                dataTable.Rows.Add(ReturnPeriods[i], Math.Round(Hydrographs[i].RunoffCoefficient, DecimalPlaces), Math.Round(Hydrographs[i].LaminaRacional / Hydrographs[i].ConcentrationTime, DecimalPlaces), Math.Round(Hydrographs[i].TiempoPico, DecimalPlaces), Math.Round(Hydrographs[i].GastoPico, DecimalPlaces));
                int count = HydrographSet.Count;
                if (count > 0)
                {
                    dataTable.Rows[i][5] = MathLib.tiempo.HorasAHHMM(Transits[i].Tmax);
                    dataTable.Rows[i][6] = Math.Round(Transits[i].GastoPico, DecimalPlaces);
                    dataTable.Rows[i][7] = Math.Round(Transits[i].elevaciones.Max(), DecimalPlaces);
                    dataTable.Rows[i][8] = Math.Round(Transits[i].volumenes.Max() / 1000.0, DecimalPlaces);
                    // First spillway column index, right after the four transit columns.
                    int num2 = 9;
                    foreach (vertedor item2 in SecondarySpillways)
                    {
                        dataTable.Rows[i][num2] = Math.Round(item2.GetQ(Transits[i].elevaciones.Max()), DecimalPlaces);
                        num2++;
                    }
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Builds a wide table with one row per time step of Hydrographs[0]. For each return period
        /// in order it adds a Q column, followed by level, outflow, volume and per-spillway columns
        /// when a transit exists at that index. Later hydrographs write into the rows created from
        /// the first, so none may have more time steps than it.
        /// </summary>
        private DataTable BuildTimeSeriesTable()
        {
            bool flag = false;
            int num = 0;
            int num2 = 0;
            // Rows come from the first hydrograph's time axis only; num tracks the return period
            // index through the loop below.
            CurrentHydrograph = Hydrographs[num];
            DataTable dataTable = new DataTable();
            dataTable.TableName = "hidrogramas";
            dataTable.Columns.Add("tiempo", Type.GetType("System.String"));
            while (num2 < CurrentHydrograph.tiempo.Count)
            {
                dataTable.Rows.Add(tiempo.HorasAHHMM(CurrentHydrograph.tiempo[num2]));
                num2++;
            }
            foreach (double item in ReturnPeriods)
            {
                dataTable.Columns.Add("Q_" + item + "_" + UnitLabel + ",űȨ", Type.GetType("System.Double"));
                // Index of the Q column just added. Any transit columns sit at columna+1 to
                // columna+3, and spillway columns start at columna+4.
                int columna = dataTable.Columns.Count - 1;
                CurrentHydrograph = Hydrographs[num];
                num2 = 0;
                int num3 = 0;
                // A transit is used only when HydrographSet has more entries than the current
                // return period index.
                if (HydrographSet != null && HydrographSet.Count > num)
                {
                    CurrentTransit = Transits[num];
                    // TransitHydrograph pairs the transit's tiempos with gastos_transitados, so
                    // its time axis can be matched against the inflow hydrograph below.
                    TransitHydrograph = new hidrograma(CurrentTransit.tiempos, CurrentTransit.gastos_transitados);
                    dataTable.Columns.Add("nivel_" + item + "_", Type.GetType("System.Double"));
                    dataTable.Columns.Add("Q_sal_" + item + "_" + UnitLabel + ",űȨ", Type.GetType("System.Double"));
                    dataTable.Columns.Add("Vol_" + item + "_" + UnitLabel + "(", Type.GetType("System.Double"));
                    flag = true;
                    foreach (vertedor item2 in SecondarySpillways)
                    {
                        item2.SetQ(CurrentTransit.tiempos, CurrentTransit.elevaciones);
                        dataTable.Columns.Add("Q_vert_" + item2.nombre + "$ŗɰ̡" + item + "_" + UnitLabel + ",űȨ", Type.GetType("System.Double"));
                    }
                }
                if (flag)
                {
                    // Two cursors: num2 walks the inflow time steps and num3 the transit steps.
                    // Times are compared rounded to 3 decimals. On a mismatch only Q is written,
                    // and num3 is decremented so the shared increment leaves it in place. Example:
                    // inflow times 0, 0.5, 1.0 and transit times 0, 1.0 fill transit data on rows
                    // 0 and 2, while row 1 holds Q only.
                    while (num2 < CurrentHydrograph.tiempo.Count)
                    {
                        if (Math.Round(CurrentHydrograph.tiempo[num2], 3) != Math.Round(TransitHydrograph.tiempo[num3], 3))
                        {
                            dataTable.Rows[num2][columna] = Math.Round(CurrentHydrograph.Gasto[num2], DecimalPlaces);
                            num3--;
                        }
                        else
                        {
                            dataTable.Rows[num2][columna] = Math.Round(CurrentHydrograph.Gasto[num2], DecimalPlaces);
                            dataTable.Rows[num2][columna + 1] = Math.Round(CurrentTransit.elevaciones[num3], DecimalPlaces);
                            dataTable.Rows[num2][columna + 2] = Math.Round(TransitHydrograph.Gasto[num3], DecimalPlaces);
                            dataTable.Rows[num2][columna + 3] = Math.Round(CurrentTransit.volumenes[num3] / 1000.0, DecimalPlaces);
                            int num4 = columna + 4;
                            foreach (vertedor item3 in SecondarySpillways)
                            {
                                // Spillway outflow is read from hidrograma_s at the transit index,
                                // after SetQ above was given this transit's tiempos and
                                // elevaciones.
                                dataTable.Rows[num2][num4] = Math.Round(item3.hidrograma_s.Gasto[num3], DecimalPlaces);
                                num4++;
                            }
                        }
                        num2++;
                        num3++;
                    }
                }
                else
                {
                    // No transit, so only the Q column is filled for each time step.
                    while (num2 < CurrentHydrograph.tiempo.Count)
                    {
                        dataTable.Rows[num2][columna] = Math.Round(CurrentHydrograph.Gasto[num2], DecimalPlaces);
                        num2++;
                    }
                }
                num++;
            }
            return dataTable;
        }

        /// <summary>
        /// Single-return-period version of the time series for Hydrographs[mnsQ_id], built row by
        /// row with the same time matching between inflow and transit steps.
        /// </summary>
        private DataTable BuildSingleHydrographTable(int mnsQ_id)
        {
            bool flag = false;
            CurrentHydrograph = Hydrographs[mnsQ_id];
            DataTable dataTable = new DataTable();
            dataTable.TableName = "hidrogramaUnico";
            dataTable.Columns.Add("tiempo", Type.GetType("System.String"));
            dataTable.Columns.Add("Q_" + UnitLabel + ",űȨ", Type.GetType("System.Double"));
            // Transit columns are added only when HydrographSet has an entry at mnsQ_id.
            if (HydrographSet != null && HydrographSet.Count > mnsQ_id)
            {
                CurrentTransit = Transits[mnsQ_id];
                TransitHydrograph = new hidrograma(CurrentTransit.tiempos, CurrentTransit.gastos_transitados);
                dataTable.Columns.Add("nivel_", Type.GetType("System.Double"));
                dataTable.Columns.Add("Q_sal_" + UnitLabel + ",űȨ", Type.GetType("System.Double"));
                dataTable.Columns.Add("Vol_" + UnitLabel + "(", Type.GetType("System.Double"));
                flag = true;
                foreach (vertedor item in SecondarySpillways)
                {
                    item.SetQ(CurrentTransit.tiempos, CurrentTransit.elevaciones);
                    dataTable.Columns.Add("Q_vert_" + item.nombre + "#Īɬ" + UnitLabel + ",űȨ", Type.GetType("System.Double"));
                }
            }
            int num = 0;
            int num2 = 0;
            if (flag)
            {
                while (num < CurrentHydrograph.tiempo.Count)
                {
                    // Same cursor scheme as the multi-period table: num advances every step, and
                    // num2 only when the rounded times agree. Mismatched rows hold just time and
                    // Q, and their other columns stay DBNull.
                    if (Math.Round(CurrentHydrograph.tiempo[num], 3) != Math.Round(TransitHydrograph.tiempo[num2], 3))
                    {
                        dataTable.Rows.Add(tiempo.HorasAHHMM(CurrentHydrograph.tiempo[num]), Math.Round(CurrentHydrograph.Gasto[num], DecimalPlaces));
                        num2--;
                    }
                    else
                    {
                        dataTable.Rows.Add(tiempo.HorasAHHMM(CurrentHydrograph.tiempo[num]), Math.Round(CurrentHydrograph.Gasto[num], DecimalPlaces), Math.Round(CurrentTransit.elevaciones[num2], DecimalPlaces), Math.Round(TransitHydrograph.Gasto[num2], DecimalPlaces), Math.Round(CurrentTransit.volumenes[num2] / 1000.0, DecimalPlaces));
                        int num4 = 5;
                        foreach (vertedor item2 in SecondarySpillways)
                        {
                            // Rows[num] is the row added just above, because exactly one row is
                            // added per inflow step. Spillway columns start at 5, after time, Q,
                            // level, outflow and volume.
                            dataTable.Rows[num][num4] = Math.Round(item2.hidrograma_s.Gasto[num2], DecimalPlaces);
                            num4++;
                        }
                    }
                    num++;
                    num2++;
                }
            }
            else
            {
                while (num < CurrentHydrograph.tiempo.Count)
                {
                    dataTable.Rows.Add(tiempo.HorasAHHMM(CurrentHydrograph.tiempo[num]), Math.Round(CurrentHydrograph.Gasto[num], DecimalPlaces));
                    num++;
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Samples every spillway's outflow at a fixed step of MinimumRatio, from 0 up to and
        /// including EndTime, after running SetQ with the transit at mns_id. For example, EndTime 1
        /// and MinimumRatio 0.25 give rows at 0, 0.25, 0.5, 0.75 and 1.
        /// </summary>
        private DataTable BuildFlowTable(int mns_id)
        {
            CurrentHydrograph = Hydrographs[mns_id];
            CurrentTransit = Transits[mns_id];
            DataTable dataTable = new DataTable();
            dataTable.TableName = "vertedor~";
            dataTable.Columns.Add("tiempo", Type.GetType("System.String"));
            foreach (vertedor item in SecondarySpillways)
            {
                item.SetQ(CurrentTransit.tiempos, CurrentTransit.elevaciones);
                dataTable.Columns.Add("Q_vert_" + item.nombre + "#Īɬ" + UnitLabel + ",űȨ", Type.GetType("System.Double"));
            }
            int num = 0;
            for (double num2 = 0.0; num2 <= EndTime; num2 += MinimumRatio)
            {
                dataTable.Rows.Add(tiempo.HorasAHHMM(num2));
                int num3 = 1;
                foreach (vertedor item2 in SecondarySpillways)
                {
                    // GetGasto is queried at the sampling time rather than by index, so the rows
                    // need not line up with the transit's own tiempos.
                    dataTable.Rows[num][num3] = Math.Round(item2.hidrograma_s.GetGasto(num2), DecimalPlaces);
                    num3++;
                }
                num++;
            }
            return dataTable;
        }

        /// <summary>
        /// Same sampling for one spillway passed in by the caller, which need not belong to
        /// SecondarySpillways. SetQ is run on it with the transit at mns_id before its outflow is
        /// sampled.
        /// </summary>
        private DataTable BuildFlowTable(int mns_id, vertedor vtd_temp)
        {
            CurrentHydrograph = Hydrographs[mns_id];
            CurrentTransit = Transits[mns_id];
            vtd_temp.SetQ(CurrentTransit.tiempos, CurrentTransit.elevaciones);
            DataTable dataTable = new DataTable();
            dataTable.TableName = "vertedor";
            dataTable.Columns.Add("tiempo", Type.GetType("System.String"));
            dataTable.Columns.Add("Q_vert_" + vtd_temp.nombre + "#Īɬ" + UnitLabel + ",űȨ", Type.GetType("System.Double"));
            double num2 = 0.0;
            while (num2 <= EndTime)
            {
                dataTable.Rows.Add(tiempo.HorasAHHMM(num2), Math.Round(vtd_temp.hidrograma_s.GetGasto(num2), DecimalPlaces));
                num2 += MinimumRatio;
            }
            return dataTable;
        }

        /// <summary>
        /// Lists the hyetograph at one index as consecutive duration intervals with their
        /// precipitation. When that hydrograph is not Directo, it adds the effective depth from
        /// LaminasEfectivas. laminas and LaminasEfectivas are read at the same index as duraciones.
        /// </summary>
        private DataTable BuildDurationTable(int input_mnsQ_id)
        {
            CurrentHyetograph = Hyetographs[input_mnsQ_id];
            DataTable dataTable = new DataTable();
            dataTable.TableName = "hietograma";
            dataTable.Columns.Add("duración#įȡ", Type.GetType("System.String"));
            dataTable.Columns.Add("precipitación", Type.GetType("System.Double"));
            if (Hydrographs[input_mnsQ_id].tipo != HidrogramaUnitario.TipoHid.Directo)
            {
                dataTable.Columns.Add("lámina efectiva#įȡ", Type.GetType("System.Double"));
            }
            for (int i = 0; i < CurrentHyetograph.duraciones.Count; i++)
            {
                string text = "";
                // Each label runs from the previous duration to the current one, and the first
                // starts at 0. For example, duraciones 0.5 and 1.0 give intervals 0 to 0.5 and 0.5
                // to 1.0, with each end formatted by HorasAHHMM.
                text = ((i != 0) ? (tiempo.HorasAHHMM(CurrentHyetograph.duraciones[i - 1]) + "#įȡ" + tiempo.HorasAHHMM(CurrentHyetograph.duraciones[i])) : ("0#įȡ" + tiempo.HorasAHHMM(CurrentHyetograph.duraciones[0])));
                // Checked again per row so each row's value count matches the columns chosen
                // above.
                if (Hydrographs[input_mnsQ_id].tipo != HidrogramaUnitario.TipoHid.Directo)
                {
                    dataTable.Rows.Add(text, Math.Round(CurrentHyetograph.laminas[i], DecimalPlaces), Math.Round(Hydrographs[input_mnsQ_id].LaminasEfectivas[i], DecimalPlaces));
                }
                else
                {
                    dataTable.Rows.Add(text, Math.Round(CurrentHyetograph.laminas[i], DecimalPlaces));
                }
            }
            return dataTable;
        }
    }
}
