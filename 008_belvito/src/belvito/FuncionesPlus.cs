/*
 * Loads a comma-separated table of lengths and per-column values from a file, then answers lookups
 * by interpolating in it. The constructor reads the file into Xval and one Yval list per entry of
 * TconvectivasList. GetData clamps its inputs and picks a column bracket from
 * Funciones.GetIndexMax. It interpolates linearly along Longitud in one or two columns and, with
 * two, also between those columns. Xval and Yval are filled only by the constructor, so GetData
 * depends on a file having been loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MathLib;
using lanlemex;

namespace belvito
{
    public class Encuentra_P_Tr2_1h
    {
        /// <summary>
        /// X coordinates of the table, one per data line, shared by all columns.
        /// </summary>
        public List<double> Xval;
        /// <summary>
        /// One list per column; index j matches TconvectivasList[j], and a list can be shorter than
        /// Xval because unparsable cells are skipped.
        /// </summary>
        public List<double>[] Yval;
        /// <summary>
        /// Column keys in ascending order; GetData clamps Tconvectiva to the first and last of
        /// these, 0.5 and 80.
        /// </summary>
        public List<double> TconvectivasList;
        string ruta_pord = @"";
        public Encuentra_P_Tr2_1h()
        {
            #region Tconvectivas
            TconvectivasList = new List<double>();
            TconvectivasList.Add(0.5);
            TconvectivasList.Add(5);
            TconvectivasList.Add(10);
            TconvectivasList.Add(15);
            TconvectivasList.Add(20);
            TconvectivasList.Add(25);
            TconvectivasList.Add(30);
            TconvectivasList.Add(40);
            TconvectivasList.Add(50);
            TconvectivasList.Add(60);
            TconvectivasList.Add(80);
            #endregion
            Xval = new List<double>();
            Yval = new List<double>[TconvectivasList.Count];
            int j = 0;
            foreach (double t in TconvectivasList)
            {
                Yval[j] = new List<double>();
                j++;
            }
            // If the file is missing, a message is shown and the lists stay empty, so later
            // GetData calls have no data to index.
            if (!File.Exists(ruta_pord))
            {
                MessageBox.Show(@"");
                return;
            }
            // FileEncript.Dencripta is called before reading and FileEncript.encripta afterwards,
            // so the read happens between the two calls.
            FileEncript.Dencripta(ruta_pord);
            List<string> cadenas = File.ReadAllLines(ruta_pord).ToList();
            // The first line is a header and is dropped from the data.
            string titulo = cadenas[0];
            cadenas.RemoveAt(0);
            FileEncript.encripta(ruta_pord);
            double value=0;
            foreach (string cadena in cadenas)
            {
                // Each data line needs at least 12 fields: X first, then one value per column in
                // TconvectivasList order.
                string[] partido = cadena.Split(',');
                Xval.Add(Convert.ToDouble(partido[0]));
                j = 0;
                foreach (double t in TconvectivasList)
                {
                    if(double.TryParse(partido[j + 1],out value))
                        Yval[j].Add(Convert.ToDouble(partido[j + 1]));
                    j++;
                }
            }
        }
        public Tuple<double, bool> GetData(double Tconvectiva, double Longitud)
        {
            double Result = 0;
            bool Warning = false;
            if (Tconvectiva < 0.5)
            {
                Tconvectiva = 0.5;
                }                
            if (Tconvectiva > 80)
            {
                Tconvectiva = 80;
            }
            int index = Funciones.GetIndexMax(TconvectivasList.ToArray(), Tconvectiva);
            int ind_x = 0;
            double val_a = 0, val_b = 0, x_a = 0, x_b = 0, val = 0;
            // Lengths above 130 are capped and flagged, and short-column inputs beyond 80 are
            // flagged but not capped.
            if (Longitud > 130)
            {
                Longitud = 130;
                Warning = true;

            }
            if (Tconvectiva < 30 && Longitud>80)
            {
                Warning = true;
            }
            // At or past the last column, the result comes only from interpolating along Longitud
            // in the last column.
            if (index >= TconvectivasList.Count - 1)
            {
                index = TconvectivasList.Count - 1;
                ind_x = Funciones.GetIndexMax(Xval.ToArray(), Longitud);
                if (ind_x >= Yval[index - 1].Count - 1)
                {
                    ind_x = Yval[index - 1].Count - 1;
                }
                val_a = Yval[index][ind_x - 1];
                val_b = Yval[index][ind_x];
                x_a = Xval[ind_x - 1];
                x_b = Xval[ind_x];
                val = val_a + ((Longitud - x_a) * (val_b - val_a) / (x_b - x_a));
                Result = val;
                return Tuple.Create(Result, Warning);
            }
            // At the first column, the result likewise comes from that column alone.
            if (index == 0)
            {
                ind_x = Funciones.GetIndexMax(Xval.ToArray(), Longitud);
                if (ind_x >= Yval[index].Count - 1)
                {
                    ind_x = Yval[index].Count - 1;
                }
                val_a = Yval[index][ind_x - 1];
                val_b = Yval[index][ind_x];
                x_a = Xval[ind_x - 1];
                x_b = Xval[ind_x];
                val = val_a + ((Longitud - x_a) * (val_b - val_a) / (x_b - x_a));
                Result = val; ;
                return  Tuple.Create(Result, Warning);
            }
            ind_x = Funciones.GetIndexMax(Xval.ToArray(), Longitud);
            int x_c = ind_x;
            if (ind_x >= Yval[index - 1].Count - 1)
            {
                ind_x = Yval[index - 1].Count - 1;
            }
            val_a = Yval[index - 1][ind_x - 1];
            val_b = Yval[index - 1][ind_x];
            x_a = Xval[ind_x - 1];
            x_b = Xval[ind_x];
            val = val_a + ((Longitud - x_a) * (val_b - val_a) / (x_b - x_a));
            // If clamping the lower column changed the index, the upper column restarts from the
            // unclamped index, and the X pair is re-read for it.
            if (ind_x != x_c)
            {
                ind_x = x_c;
                if (ind_x >= Yval[index].Count - 1)
                {
                    ind_x = Yval[index - 1].Count - 1;
                }
                x_a = Xval[ind_x - 1];
                x_b = Xval[ind_x];
            }
            val_a = Yval[index][ind_x - 1];
            val_b = Yval[index][ind_x];
            var _val = val_a + ((Longitud - x_a) * (val_b - val_a) / (x_b - x_a));
            // Linear blend between the two columns; for example, with index 3 (keys 10 and 15),
            // val 1.0, _val 2.0 and Tconvectiva 12, the result is 1.0 + 2·1.0/5 = 1.4.
            Result = val + ((Tconvectiva - TconvectivasList[index - 1]) * (_val - val) / (TconvectivasList[index] - TconvectivasList[index - 1]));
            return Tuple.Create(Result, Warning);
        }

    }
    public class FuncionesPlus
    {
        /// <summary>
        /// Always returns 0.
        /// </summary>
        public double DefaultPressure()
        {
            double P = 0;
            return P;
        }
    }
}
