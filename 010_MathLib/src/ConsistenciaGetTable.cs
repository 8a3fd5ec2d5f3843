/*
 * Builds DataTable reports for several consistency checks on a series of sample values (x2) paired
 * by index with year labels (x1), so callers are expected to pass arrays of equal length. Each
 * public method lays the years and values out row by row, writes per-row marks or intermediate
 * statistics, and appends summary rows such as counts, means, test statistics and limits.
 * PrepareTable and PrepareTable2 build the starting grids for the two trend-sign tables, and
 * Reduce and Reduce2 split the series into a leading and a trailing part for Cramer and TStudent.
 * Every member is static and there are no fields, so no state is shared between calls and they can
 * be made in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MathLib
{
    public static class ConsistenciaGetTable
    {
        /// <summary>
        /// Marks each value as above the mean ("*") or not (","), then labels each later row "R"
        /// when it stays on the same side as the previous value and "B" when it crosses. Ends with
        /// two rows holding the R and B counts.
        /// </summary>
        public static DataTable Helmert(double[] x1, double[] x2)
        {
            var dt = new DataTable();
            dt.Columns.Add("Año", typeof(string));
            // A year text longer than 10 characters is rejected when its row is added.
            dt.Columns[0].MaxLength = 10;
            dt.Columns.Add("Muestras", typeof(double));
            // These two columns get the default string type, and the unnamed one receives a
            // default column name from the collection.
            dt.Columns.Add("S-R");
            dt.Columns.Add("");

            // The loop runs over x1 but reads x2[i], and the marking loop below indexes rows by
            // x2's length, so both arrays must have the same length.
            for (int i = 0; i < x1.Count(); i++)
                dt.Rows.Add(new object[] { x1[i].ToString(), x2[i] });

            // The mean of x2 is the dividing line, and a value exactly equal to it is marked ","
            // just like one below it.
            double mediaFullX1 = Estadistica.GetMedia(x2);

            var mediaTabla = Estadistica.GetMedia(x2);

            string txt;
            int r = 0, s = 0;

            int l = x2.Count();
            bool condFullX1 = true;
            bool cond = true;
            // With no values, no marks and no summary rows are written.
            if (l > 0)
            {
                var first = x2[0];
                if (first - mediaFullX1 > 0)
                {
                    cond = true;
                    dt.Rows[0][2] = "*";
                }
                else
                {
                    cond = false;
                    dt.Rows[0][2] = ",";
                }
                condFullX1 = cond;
                for (int i = 1; i < l; i++)
                {
                    if ((x2[i] - mediaFullX1) > 0)
                    {
                        cond = true;
                        dt.Rows[i][2] = "*";
                    }
                    else
                    {
                        cond = false;
                        dt.Rows[i][2] = ",";
                    }
                    // Example: sides *, *, ",", * give R at the second row, then B, then B, so r =
                    // 1 and s = 2. The first row never gets a label in column 3.
                    if (cond == condFullX1)
                    {
                        r++;
                        dt.Rows[i][3] = "R";
                    }
                    else
                    {
                        s++;
                        dt.Rows[i][3] = "B";
                    }
                    condFullX1 = cond;
                }

                // The difference r − s is tested against √(l − 1). For l = 10 the bound is 3, so r
                // = 7 and s = 2 exceed it.
                if (((r - s) > Math.Pow(l - 1, 0.5)))
                {
                    // r and s are stored in the double column. The R row leaves its last two cells
                    // null.
                    dt.Rows.Add(new object[] { "R", r });
                    dt.Rows.Add(new object[] { "B", s, "", "" });
                    txt = "";
                }
                else
                {
                    dt.Rows.Add(new object[] { "R", r });
                    dt.Rows.Add(new object[] { "B", s, "", "" });
                    txt = "";
                }
            }
            else
                txt = "";
            var newTable = dt;
            return newTable;
        }

        /// <summary>
        /// Marks each value as above the median ("*") or not (","), counts how often consecutive
        /// values switch sides, and appends a row with two bounds derived from the series length,
        /// then a row with the switch count.
        /// </summary>
        public static DataTable Secuencias(double[] x1, double[] x2)
        {
            var dt = new DataTable();
            dt.Columns.Add("Año", typeof(string));
            dt.Columns.Add("Muestras", typeof(double));
            // Rows are added before the S-R and unnamed columns exist, so those cells start out
            // null in every row.
            for (int i = 0; i < x2.Count(); i++)
                dt.Rows.Add(new object[] { x1[i].ToString(), x2[i] });
            dt.Columns.Add("S-R");
            dt.Columns.Add("");
            string txt;
            int i1 = 0;
            double mediaFullX1 = Estadistica.GetMedia(x2);
            // The median, not the mean, is the dividing line used below.
            double medianaX1 = Estadistica.GetMedian(x2);
            int l = x2.Count();
            // Both bounds are power laws in the length, rounded with Math.Round's default to-even
            // rule. For l = 20, 0.3039·20^1.0846 + 0.1 ≈ 7.93 rounds to 8, and 0.8721·20^0.90066 +
            // 0.1 ≈ 13.05 rounds to 13.
            int iMin = Convert.ToInt32(Math.Round(0.3039 * Math.Pow((double)l, 1.0846) + 0.1, 0));
            int iMax = Convert.ToInt32(Math.Round(0.8721 * Math.Pow((double)l, 0.90066) + 0.1, 0));

            bool cond1 = true, cond = true;
            if (l > 0)
            {
                var first = x2[0];
                if ((first - medianaX1) > 0)
                {
                    cond = true;
                    dt.Rows[0][2] = "*";
                }
                else
                {
                    cond = false;
                    dt.Rows[0][2] = ",";
                }
                cond1 = cond;

                for (int i = 1; i < l; i++)
                {
                    if ((x2[i] - medianaX1) > 0)
                    {
                        cond = true;
                        dt.Rows[i][2] = "*";
                    }
                    else
                    {
                        cond = false;
                        dt.Rows[i][2] = ",";
                    }
                    // Only rows where the side changes get "0" in column 3, and the other rows
                    // keep null there. Example: sides *, ",", ",", * give i1 = 2.
                    if (cond != cond1)
                    {
                        i1++;
                        dt.Rows[i][3] = "0";
                    }
                    cond1 = cond;
                }

                // iMax goes into the string column 3, so it is stored as text.
                dt.Rows.Add(new object[] { "", (double)iMin, "", iMax });

                // Each branch of this comparison appends the same count row.
                if (i1 > iMin)
                {
                    if (i1 < iMax)
                    {
                        dt.Rows.Add(new object[] { "Ѵȼ", (double)i1, "", "" });
                        txt = "";
                    }
                    else
                    {
                        dt.Rows.Add(new object[] { "Ѵȼ", (double)i1, "", "" });
                        txt = "";
                    }
                }
                else
                {
                    txt = "";
                    dt.Rows.Add(new object[] { "Ѵȼ", (double)i1, "", "" });
                }

                return dt;
            }
            else
            {
                // An empty series returns the table with its columns and no rows.
                txt = "";
                return dt;
            }
        }

        #region -------------------------METODOS-------------------------
        /// <summary>
        /// Builds a grid in which row 0 holds every value across the columns and row k+1 holds the
        /// sign of each later value minus value k. The last column holds each row's sign sum,
        /// rounded to num decimals. It also accumulates the total S, corrects it for continuity and
        /// compares it with a limit derived from a polynomial in n.
        /// </summary>
        public static DataTable ManKendallII(double[] x1, double[] x2, int num)
        {
            var S = 0.0;
            var table = PrepareTable(x1, x2);
            table.Columns.Add("Variación", typeof(double));
            // Row 0 is the header-like row from PrepareTable, so n equals the number of values.
            int n = (table.Rows.Count - 1);
            double var2 = n * (n - 1.0) * (2.0 * n + 5.0) / 18.0;
            double sg;
            var j = 0;
            double result = 0.0;
            double resultz = 0.0;
            double resultLimits = 0.0;
            string txt;
            int col = 3;
            double sum_nt = 0.0;
            int g = 0;
            int s1 = 0;
            var rangos = new List<double>();
            // Collects the tie correction: for each distinct value occurring t > 1 times,
            // t(t−1)(2t+5) is added once. Example: values 3,5,3,3,5 give 3·2·11 + 2·1·9 = 84.
            foreach (double f in x2)
            {
                var lista = f;
                // rangos holds the values already visited, so a repeated value is only corrected
                // at its first occurrence.
                int currentListCount = rangos.Where(a => a.Equals(lista)).Count();
                rangos.Add(lista);
                if (currentListCount == 0)
                {
                    if (x2.Where(a => a.Equals(lista)).Count() > 1)
                    {
                        g++;
                        sum_nt += ((x2.Where(a => a.Equals(lista)).Count() * (x2.Where(a => a.Equals(lista)).Count() - 1.0) * (2.0 * x2.Where(a => a.Equals(lista)).Count() + 5.0)));
                    }
                }
            }

            // n(n−1)(2n+5) is computed in int before subtracting the double sum. It exceeds
            // int.MaxValue and wraps from n = 1024.
            var2 = (n * (n - 1) * (2 * n + 5) - sum_nt) / 18.0;

            // The sign grid and statistics are computed only with at least 9 values. Otherwise the
            // table keeps only the values laid out by PrepareTable.
            if (table.Rows.Count > 9)
            {
                for (int num1 = 0; num1 < table.Rows.Count - 1;)
                {
                    sg = 0;
                    // The values are read back from the table, so signs compare the values as
                    // rounded to 2 decimals. The tie correction above used the unrounded x2.
                    var num1_1 = Convert.ToDouble(table.Rows[num1 + 1][1].ToString());
                    g++;
                    s1 = 0;
                    // Value k sits in column k + 2. Starting at num1 + 3 visits only the values
                    // after the current one, and the loop stops before the trailing Variación
                    // column.
                    while (col < table.Columns.Count - 1)
                    {
                        var num0_1 = Convert.ToDouble(table.Rows[0][col].ToString());

                        // A later value above the current one counts +1, one below counts −1, and
                        // an equal one counts 0.
                        if (num0_1 - num1_1 > 0)
                        {
                            sg = sg + 1;
                            j = 1;
                        }
                        else if (num0_1 - num1_1 < 0)
                        {
                            sg--;
                            j = -1;
                        }
                        else
                        {
                            j = 0;
                        }
                        table.Rows[num1 + 1][col] = j;
                        col++;
                    }
                    // When the inner loop ends, col points at the Variación column. The last
                    // value's row gets 0 because no later values remain.
                    table.Rows[num1 + 1][col] = Math.Round(sg, num);
                    S += sg;
                    num1++;
                    col = num1 + 3;
                }
                // S moves one unit toward zero before dividing by √var2, and the absolute value is
                // then taken.
                if (S == 0)
                    resultz = 0;
                else if (S > 0)
                    resultz = (S - 1) / Math.Pow(var2, 0.5);
                else
                    resultz = (S + 1) / Math.Pow(var2, 0.5);

                resultz = Math.Abs(resultz);

                // Example: n = 10 gives about 29.94. With no ties var2 = 125, so resultLimits =
                // 28.94 / 11.18 ≈ 2.59.
                result = 0.00002 * Math.Pow(n, 5) - 0.0018 * Math.Pow(n, 4) + 0.0813 * Math.Pow(n, 3) - 1.562 * Math.Pow(n, 2) + 15.934 * n - 38.5;
                if (result == 0)
                {
                    resultLimits = (0);
                }
                else if (result > 0)
                    resultLimits = (result - 1) / Math.Pow(var2, 0.5);
                else if (result < 0)
                    resultLimits = (result + 1) / Math.Pow(var2, 0.5);

                if (resultz > resultLimits)
                {
                    txt = "";
                }
                else if (resultz < -resultLimits)
                {
                    txt = "";
                }
                else
                    txt = "";
            }
            else
                txt = "";

            var newtable = table;

            return newtable;
        }

        /// <summary>
        /// Writes into column 2 of row i the sum over later values of +1 when value i is larger and
        /// −1 otherwise, so ties count −1. It then totals S and derives the corrected statistic and
        /// a limit as in ManKendallII, without taking the absolute value.
        /// </summary>
        public static DataTable ManKendall(double[] x1, double[] x2)
        {
            DataTable table;
            string txt;
            double S = 0, resultz = 0, resultLimits = 0;
            double limitz = 0;
            table = PrepareTable2(x1, x2);
            table.Columns.Add("Variación", typeof(double));
            // PrepareTable2 has no header row, so n here is one less than the number of values.
            int n = (table.Rows.Count - 1);
            // All operands are int, so the division truncates: n = 4 gives 156 / 18 = 8.
            double var = n * (n - 1) * (2 * n + 5) / 18;
            double x, y;
            int i = 0, j = 0;
            double sg = 0;
            if (table.Rows.Count > 1)
            {
                for (i = 0; i < x2.Count(); i++)
                {
                    sg = 0;
                    x = x2[i];
                    for (j = i + 1; j < x2.Count(); j++)
                    {
                        y = x2[j];
                        if (x - y > 0)
                        {
                            sg = sg + 1;
                        }
                        else
                        {
                            sg--;
                        }
                    }
                    table.Rows[i][2] = sg;
                    S += sg;
                }
            }

            if (S == 0)
                resultz = 0;
            else if (S > 0)
                resultz = (S - 1) / Math.Pow(var, 0.5);
            else resultz = (S + 1) / Math.Pow(var, 0.5);

            // The same polynomial as in ManKendallII, but evaluated with this method's n. For one
            // value, n = 0 and var = 0, so limitz becomes −37.5 / 0, which is negative infinity.
            resultLimits = 0.00002 * Math.Pow(n, 5) - 0.0018 * Math.Pow(n, 4) + 0.0813 * Math.Pow(n, 3) - 1.562 * Math.Pow(n, 2) + 15.934 * n - 38.5;
            if (resultLimits == 0)
            {
                limitz = (0);
            }
            else if (resultLimits > 0)
                limitz = (resultLimits - 1) / Math.Pow(var, 0.5);
            else if (resultLimits < 0)
                limitz = (resultLimits + 1) / Math.Pow(var, 0.5);

            if (resultz > limitz)
            {
                txt = "";
            }
            else if (resultz < -limitz)
            {
                txt = "";
            }
            else
                txt = "";

            var newtable = table;
            return newtable;
        }

        /// <summary>
        /// Builds row 0 with the value of year i placed in a column named after that year, then one
        /// row per value holding its year and value. The later columns of those rows stay null for
        /// the caller to fill.
        /// </summary>
        private static DataTable PrepareTable(double[] x1, double[] x2)
        {
            int n = x2.Count();
            var newTable = new DataTable();
            newTable.Columns.Add("Año", typeof(double));
            newTable.Columns.Add("Muestras", typeof(double));
            newTable.Rows.Add();
            int last;
            for (int i = 0; i < x2.Count(); i++)
            {
                // Two equal years produce the same column name, and the collection rejects the
                // duplicate with a DuplicateNameException.
                newTable.Columns.Add(x1[i].ToString(), typeof(double));
                last = newTable.Columns.Count - 1;
                newTable.Rows[0][last] = Math.Round(x2[i], 2);
                newTable.Rows.Add(new object[] { x1[i], (Math.Round(x2[i], 2)) });
            }
            return newTable;
        }
        /// <summary>
        /// Builds one row per value with its year and unrounded value, with no extra columns.
        /// </summary>
        private static DataTable PrepareTable2(double[] x1, double[] x2)
        {
            int n = x2.Count();
            var newTable = new DataTable();
            newTable.Columns.Add("Año", typeof(double));
            newTable.Columns.Add("Muestras", typeof(double));
            int last;
            for (int i = 0; i < x2.Count(); i++)
            {
                last = newTable.Columns.Count - 1;
                newTable.Rows.Add(new object[] { x1[i], x2[i] });
            }
            return newTable;
        }
        /// <summary>
        /// Copies the first cell of each row of old into a new table as a double year, leaving the
        /// second column null.
        /// </summary>
        private static DataTable PrepareTable3(DataTable old)
        {
            int n = old.Rows.Count;
            var newTable = new DataTable();
            newTable.Columns.Add("Año", typeof(double));
            newTable.Columns.Add("", typeof(double));
            double userLastYear;
            int last;
            foreach (DataRow z in old.Rows)
            {
                userLastYear = Convert.ToDouble(z.ItemArray[0].ToString());
                last = newTable.Columns.Count - 1;
                newTable.Rows.Add(new object[] { userLastYear });
            }
            return newTable;
        }
        #endregion

        /// <summary>
        /// For each lag from 1 to count/3, records the autocorrelation returned by
        /// CalculaCorrelacionL and an upper and lower bound. It counts lags falling outside the
        /// bounds.
        /// </summary>
        public static DataTable Anderson(double[] x1, double[] x2)
        {
            DataTable newtable = new DataTable();
            // Columns with empty names receive default names when added, so the four columns do
            // not clash.
            newtable.Columns.Add("", typeof(int));
            newtable.Columns.Add("", typeof(double));
            newtable.Columns.Add("", typeof(double));
            newtable.Columns.Add("", typeof(double));
            string txt;
            int count = x2.Count();
            int i = 1;
            double result;
            int num = 0;
            double u = 0;
            double m = 0;
            // A series of 10 values or fewer returns the empty four-column table.
            if (count > 10)
            {
                for (i = 1; i <= count / 3; i++)
                {
                    result = (CalculaCorrelacionL.GetAutocorrelacionUna(x2, i));
                    // Example: count = 12 and lag 1 give u = (−1 + 1.96·√10) / 11 ≈ 0.473 and m =
                    // (−1 − 1.96·√10) / 11 ≈ −0.654.
                    u = (-1 + 1.96 * Math.Pow(count - i - 1, 0.5)) / (count - i);
                    m = (-1 - 1.96 * Math.Pow(count - i - 1, 0.5)) / (count - i);
                    newtable.Rows.Add(i, Math.Round(result, 3), Math.Round(u, 3), Math.Round(m, 3));
                    // A positive value counts when it exceeds u. Zero or negative values count
                    // when their magnitude exceeds |m|.
                    if (result > 0)
                    {
                        var nbe = (result > u);
                        if (nbe) num++;
                    }
                    else
                    {
                        if (Math.Abs(result) > Math.Abs(m)) num++;
                    }
                }
                // count/3 is integer division before multiplying by 0.1. For 30 values, 10 lags
                // give a threshold of 1.0, so two or more exceedances pass.
                if (num > (count / 3) * 0.1)
                {
                    txt = "";
                }
                else
                {
                    txt = "";
                }
            }
            else
            {
                txt = "";
            }
            return newtable;
        }

        /// <summary>
        /// Compares the mean of two trailing segments, all values after the first 30% and all
        /// values after the first 60%, with the overall mean in units of the standard deviation. It
        /// turns each into a tau statistic and returns a six-column table of the series, both
        /// segments, the means and both taus.
        /// </summary>
        public static DataTable Cramer(double[] x1, double[] x2)
        {
            DataTable newtable;
            DataTable newtable1 = new DataTable();

            newtable = new DataTable();
            newtable1.Columns.Add("", typeof(string));
            newtable1.Columns.Add("", typeof(double));
            newtable1.Columns.Add("", typeof(string));
            newtable1.Columns.Add("", typeof(double));
            newtable1.Columns.Add("", typeof(string));
            newtable1.Columns.Add("", typeof(double));
            string txt;
            double mediaTot, mediaTotS, mediaTotX;
            double result1, result2, S, X, tau1, tau2, desv;
            int num_m;
            if (x2.Count() > 0)
            {
                var data = x2;
                num_m = data.Count();
                // For n = 10, Reduce2 at 30 leaves the last 7 values, and Reduce at 60 leaves the
                // last 4.
                var SpX = Reduce2(data, 30);
                var spx_s = SpX.Item2;
                SpX = Reduce(data, 60);
                var tt_spx_x = SpX.Item2;
                int n_spx_s = spx_s.Count();
                int n_tt_spx_x = tt_spx_x.Count();
                for (int i = 0; i < num_m; i++)
                {
                    // The year goes into a string column, so it is stored as text.
                    newtable1.Rows.Add(x1[i], data[i]);
                }
                int f_i = 0;
                // Starting at num_m − n_spx_s pairs each segment value with its original year,
                // while the pairs are written from the top row down.
                f_i = num_m - n_spx_s;
                for (int i = 0; i < n_spx_s; i++)
                {
                    newtable1.Rows[i][2] = x1[f_i];
                    newtable1.Rows[i][3] = spx_s[i];

                    f_i++;
                }
                f_i = 0;
                f_i = num_m - n_tt_spx_x;
                for (int i = 0; i < n_tt_spx_x; i++)
                {
                    newtable1.Rows[i][4] = x1[f_i];
                    newtable1.Rows[i][5] = tt_spx_x[i];
                    f_i++;
                }
                mediaTot = GetMedia(data);
                // GetVarianza returns the square root of the sample variance, so desv is a
                // standard deviation.
                desv = GetVarianza(data);
                mediaTotS = GetMedia(spx_s);
                mediaTotX = GetMedia(tt_spx_x);
                S = (mediaTotS - mediaTot) / desv;
                X = (mediaTotX - mediaTot) / desv;
                // tau = S·√(n_k(N−2) / ((N−n_k)(1+S²))), where n_k is the segment length and N the
                // series length.
                tau1 = Math.Pow((n_spx_s * (num_m - 2.0)) / ((num_m - n_spx_s) * (1 + Math.Pow(S, 2))), 0.5) * S;
                tau2 = Math.Pow((n_tt_spx_x * (num_m - 2.0)) / ((num_m - n_tt_spx_x) * (1 + Math.Pow(X, 2))), 0.5) * X;
                result1 = FuncionesDeDistribucion.TStudentDobleCola(0.05, n_tt_spx_x + n_spx_s - 2);
                result2 = FuncionesDeDistribucion.TStudentUnaColaDer(0.05, n_tt_spx_x + n_spx_s - 2);
                newtable.Columns.Add("", typeof(double));
                newtable.Columns.Add("", typeof(double));
                newtable.Rows.Add(tau1, tau2);
                // The means row puts the overall mean, then the 30% segment mean, then the 60%
                // segment mean. The tau row leaves its last cell null.
                newtable1.Rows.Add("", mediaTot, "", mediaTotS, "", mediaTotX);
                if (tau1 < result1)
                {
                    if (tau2 < result1)
                    {
                        newtable1.Rows.Add("", tau1, "", tau2, "");
                        txt = ("CŤ");
                    }
                    else
                    {
                        newtable1.Rows.Add("", tau1, "", tau2, "");
                        txt = ("");
                    }
                }
                else
                {
                    newtable1.Rows.Add("", tau1, "", tau2, "");
                    txt = ("");
                }
            }
            else txt = ("");

            // Only newtable1 is returned to the caller.
            return newtable1;
        }

        /// <summary>
        /// Dividing each term by the count before adding gives the mean. An empty array returns 0.
        /// </summary>
        private static double GetMedia(double[] data)
        {
            int i = 0; double media = 0;
            for (i = 0; i < data.Count(); i++)
                media += (data[i] / data.Count());
            return media;
        }

        /// <summary>
        /// Returns √(Σ(x − mean)² / (n − 1)). A single value gives 1/0 · 0, which is NaN.
        /// </summary>
        private static double GetVarianza(double[] data)
        {
            double media1 = GetMedia(data);
            int i = 0;
            double desviacion = 0;
            for (i = 0; i < data.Count(); i++)
                desviacion += Math.Pow((data[i] - media1), 2);

            double ll = 1;
            int l = i;
            desviacion = Math.Pow((ll / (l - 1.0) * desviacion), 0.5);
            return (desviacion);
        }


        /// <summary>
        /// Splits data after floor(n·v/100) values, but the swap makes the first part the larger
        /// one. For v = 50 and n = 11, the parts have 6 and 5 values. For v = 60 and n = 10, they
        /// have 6 and 4.
        /// </summary>
        private static Tuple<double[], double[]> Reduce(double[] data, int v)
        {
            var n = data.Count();
            var l_i = n * v / 100;
            var l_f = n - l_i;
            if (l_i < l_f)
            {
                var tempt = l_f;
                l_f = l_i;
                l_i = tempt;
            }
            List<double> spx_s = new List<double>();
            List<double> spx_x = new List<double>();
            int i = 0;
            while (i < l_i)
            {
                spx_s.Add(data[i]); i++;
            }
            while (i < n)
            {
                spx_x.Add(data[i]); i++;
            }
            return new Tuple<double[], double[]>(spx_s.ToArray(), spx_x.ToArray());
        }

        /// <summary>
        /// Splits after floor(n·v/100) values with no swap. For v = 30 and n = 10, the parts have 3
        /// and 7 values.
        /// </summary>
        private static Tuple<double[], double[]> Reduce2(double[] data, int v)
        {
            var n = data.Count();
            var l_i = n * v / 100;
            var l_f = n - l_i;
            List<double> spx_s = new List<double>();
            List<double> spx_x = new List<double>();
            int i = 0;
            while (i < l_i)
            {
                spx_s.Add(data[i]); i++;
            }
            while (i < n)
            {
                spx_x.Add(data[i]); i++;
            }
            return new Tuple<double[], double[]>(spx_s.ToArray(), spx_x.ToArray());
        }

        /// <summary>
        /// Splits the series into halves, lays them side by side with their years, and appends rows
        /// with both means, both standard deviations, and a pooled-variance t value next to the
        /// two-tailed Student value for n − 2 degrees of freedom.
        /// </summary>
        public static DataTable TStudent(double[] x1, double[] x2)
        {
            DataTable newtable;
            DataTable newtable1 = new DataTable();

            newtable = new DataTable();
            newtable1.Columns.Add("", typeof(string));
            newtable1.Columns.Add("", typeof(double));
            newtable1.Columns.Add("", typeof(string));
            newtable1.Columns.Add("", typeof(double));
            string txt;

            if (x2.Count() > 0)
            {
                var data = x2;
                // Reduce gives the first half the extra value when the length is odd.
                var spx = Reduce(data, 50);
                var spx_s = spx.Item1;
                var spx_x = spx.Item2;
                int n_spx_s = spx_s.Count();
                int n_tt_spx_x = spx_x.Count();
                int rows = n_tt_spx_x;

                if ((n_spx_s) < (n_tt_spx_x))
                {
                    rows = n_spx_s;
                }
                int i = 0;
                // The year of a second-half value is found by offsetting i by the first half's
                // length. That is n_tt_spx_x when the halves are equal and n_tt_spx_x + 1 when the
                // first half has one more value.
                for (; i < rows; i++)
                {
                    if (n_spx_s == n_tt_spx_x)
                    {
                        newtable1.Rows.Add(x1[i], spx_s[i], x1[i + n_tt_spx_x], spx_x[i]);
                    }
                    else
                    {
                        newtable1.Rows.Add(x1[i], spx_s[i], x1[i + n_tt_spx_x + 1], spx_x[i]);
                    }
                }
                // When the length is odd, the last first-half value gets a row of its own.
                for (; i < spx_s.Length; i++)
                {
                    newtable1.Rows.Add(x1[i], spx_s[i]);
                }
                int m = n_spx_s + n_tt_spx_x - 2;
                var result1 = FuncionesDeDistribucion.TStudentDobleCola(0.05, m);
                var result2 = FuncionesDeDistribucion.TStudentUnaColaDer(0.05, m);

                double spx1 = Estadistica.GetMedia(spx_s);
                double spx2 = Estadistica.GetMedia(spx_x);
                double S1 = Estadistica.GetDesvEst(spx_s);
                double S2 = Estadistica.GetDesvEst(spx_x);

                // The pooled variance weights each squared standard deviation by its half's size.
                // It divides by n₁ + n₂ − 2 and scales by 1/n₁ + 1/n₂ before taking the square
                // root.
                var tau1 = (spx1 - spx2) / Math.Pow((((n_spx_s * Math.Pow(S1, 2)) + (n_tt_spx_x * Math.Pow(S2, 2))) / (n_spx_s + n_tt_spx_x - 2.0)) * ((1.0 / n_spx_s) + (1.0 / n_tt_spx_x)), 0.5);
                newtable.Columns.Add("", typeof(double));
                newtable.Columns.Add("", typeof(double));
                newtable.Columns.Add("", typeof(double));
                newtable.Columns.Add("", typeof(double));
                newtable.Rows.Add(Math.Round(spx1, 3), Math.Round(spx2, 3), Math.Round(S1, 3), Math.Round(S2, 3));
                newtable1.Rows.Add("", spx1, "", spx2);
                newtable1.Rows.Add("", S1, "", S2);
                newtable1.Rows.Add("", tau1, "", result1);

                // The comparison uses absolute values, so the sign of the mean difference does not
                // matter.
                if (Math.Abs(tau1) < Math.Abs(result1))
                {
                    newtable1.Rows.Add("");
                    txt = ("");
                }
                else
                {
                    newtable1.Rows.Add((""));
                    txt = ("");
                }

            }
            else txt = ("");
            return newtable1;
        }
    }
}
