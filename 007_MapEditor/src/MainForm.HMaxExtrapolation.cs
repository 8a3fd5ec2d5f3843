/*
 * Builds adjusted extrapolations of maximum-value series for the current station. Eight methods
 * repeat one pipeline, each for a single Tipo category and a fixed row index n from 0 to 7. The
 * pipeline picks series with more than 10 years and fits a distribution with settings from
 * Startup.Records[Startup.RetryCount]. It extrapolates over that record's return periods, then
 * rescales the result so that row n matches a value q derived from series means. Each qualifying
 * series gets two new series appended to its station. Nothing checks for earlier results, so each
 * call appends another pair per series.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brisato;
using System.Linq.Expressions;
using MathLib;
using lanlemex;
using System.Data.SqlClient;

namespace MapEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// For each HMax02Con series of the current station, appends a 1.13-scaled extrapolation
        /// and a copy rescaled against row 0 of the extrapolated table; the worked numbers are
        /// inside.
        /// </summary>
        public void PersCaes6()
        {
            // Only series with strictly more than 10 years qualify. ToList takes a copy, so the
            // Series.Add calls inside the loop do not disturb this enumeration, even when
            // serie.estacion is the current station.
            List<Serie> series = Startup.Project.EstacionActual.Series.Where(x => (x.Clavepar == Tipo.HMax02Con && x.Años.Count > 10)).ToList();

            {
                foreach (Serie serie in series)
                {
                    if (serie != null)
                    {
                        // Row index whose scaled value anchors the rescaling; the extrapolated
                        // table needs at least n + 1 rows, or M[n] throws
                        // ArgumentOutOfRangeException.
                        int n = 0;
                        List<double> datos = serie.Datos.ToList();
                        // The fit constants and the FitParameter read from the record at
                        // Startup.RetryCount are identical in all eight methods; the same record
                        // also supplies the return periods below.
                        AplicaDistribucionF dis = new AplicaDistribucionF(datos.ToArray(), 5, 0.8, CriterioBAj.Chi, Startup.Records[Startup.RetryCount].FitParameter);
                        // Called on the same object before Extrapola; nothing it returns is kept.
                        dis.OptimizaDosP(0.65, 0.98);
                        DataTable d = dis.Extrapola(Startup.Records[Startup.RetryCount].ReturnPeriods.ToArray(), 0);
                        List<double> T = new List<double>();
                        List<double> M = new List<double>();
                        List<double> U = new List<double>();
                        // series2[0] is the first HMax02Con series on the same station, which may
                        // be serie itself; if nothing matches, the index throws.
                        var x = serie.estacion.Series.Where(v => (v.Clavepar == Tipo.HMax02Con));
                        List<Serie> series2 = x.ToList();
                        // q combines the mean of this series with the mean of that first match
                        // through GetP602 and becomes the target for row n.
                        double q = FuncionesMultiples.GetP602(serie.Datos.Average(), series2[0].Datos.Average());
                        double m = 0;
                        foreach (DataRow R in d.Rows)
                        {
                            T.Add(Convert.ToDouble(R.ItemArray[0]));
                            // Every extrapolated value is multiplied by 1.13 before it is stored
                            // in M, while T keeps the periods unchanged.
                            M.Add(1.13 * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        // Example: if row 0 holds 100 and q is 90, then M[0] is 113 and m is about
                        // 0.796. A zero M[n] gives an infinite or NaN factor, since this is double
                        // division.
                        m = q / M[n];

                        foreach (DataRow R in d.Rows)
                        {
                            // U uses the unscaled column 1 values, so U[n] = m × raw = q / 1.13;
                            // in the example, U[0] is about 79.65, not 90.
                            U.Add(m * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        // Both new series take the source's name and station and the same T
                        // values; this one carries M under Tipo.HMaxxseries.
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), M.ToArray(), Parametro.NoDefinida, Tipo.HMaxxseries, Temporalidad.Simultanea));
                        // The rescaled U values are appended under Tipo.HMaxxxaj, after the
                        // HMaxxseries entry.
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), U.ToArray(), Parametro.NoDefinida, Tipo.HMaxxxaj, Temporalidad.Simultanea));
                    }
                }
            }
        }

        /// <summary>
        /// Same pipeline as PersCaes6, for HMax05Con series, anchored on row 1 of the extrapolated
        /// table.
        /// </summary>
        public void PersCaes7()
        {
            List<Serie> series = Startup.Project.EstacionActual.Series.Where(x => (x.Clavepar == Tipo.HMax05Con && x.Años.Count > 10)).ToList();

            {
                foreach (Serie serie in series)
                {
                    if (serie != null)
                    {
                        // With n = 1 the table needs at least two rows; the rescaled series then
                        // meets q / 1.13 at its second row.
                        int n = 1;
                        List<double> datos = serie.Datos.ToList();
                        AplicaDistribucionF dis = new AplicaDistribucionF(datos.ToArray(), 5, 0.8, CriterioBAj.Chi, Startup.Records[Startup.RetryCount].FitParameter);
                        dis.OptimizaDosP(0.65, 0.98);
                        DataTable d = dis.Extrapola(Startup.Records[Startup.RetryCount].ReturnPeriods.ToArray(), 0);
                        List<double> T = new List<double>();
                        List<double> M = new List<double>();
                        List<double> U = new List<double>();
                        // The reference mean comes from the first HMax05Con series of the station,
                        // the same category filtered at the top.
                        var x = serie.estacion.Series.Where(v => (v.Clavepar == Tipo.HMax05Con));
                        List<Serie> series2 = x.ToList();
                        double q = FuncionesMultiples.GetP602(serie.Datos.Average(), series2[0].Datos.Average());
                        double m = 0;
                        foreach (DataRow R in d.Rows)
                        {
                            T.Add(Convert.ToDouble(R.ItemArray[0]));
                            M.Add(1.13 * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        // m = q / (1.13 × raw value of row 1), so every U entry is its raw value
                        // times m.
                        m = q / M[n];

                        foreach (DataRow R in d.Rows)
                        {
                            U.Add(m * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), M.ToArray(), Parametro.NoDefinida, Tipo.HMaxxseries, Temporalidad.Simultanea));
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), U.ToArray(), Parametro.NoDefinida, Tipo.HMaxxxaj, Temporalidad.Simultanea));
                    }
                }
            }
        }
        /// <summary>
        /// Same pipeline for HMax10Con series, anchored on row 2.
        /// </summary>
        public void PersCaes8()
        {
            // Series with 10 years or fewer, and series of other categories, get no derived series
            // from this method.
            List<Serie> series = Startup.Project.EstacionActual.Series.Where(x => (x.Clavepar == Tipo.HMax10Con && x.Años.Count > 10)).ToList();

            {
                foreach (Serie serie in series)
                {
                    if (serie != null)
                    {
                        // Row 2 is the third row of the extrapolated table, which needs three or
                        // more rows.
                        int n = 2;
                        List<double> datos = serie.Datos.ToList();
                        AplicaDistribucionF dis = new AplicaDistribucionF(datos.ToArray(), 5, 0.8, CriterioBAj.Chi, Startup.Records[Startup.RetryCount].FitParameter);
                        dis.OptimizaDosP(0.65, 0.98);
                        DataTable d = dis.Extrapola(Startup.Records[Startup.RetryCount].ReturnPeriods.ToArray(), 0);
                        List<double> T = new List<double>();
                        List<double> M = new List<double>();
                        List<double> U = new List<double>();
                        var x = serie.estacion.Series.Where(v => (v.Clavepar == Tipo.HMax10Con));
                        List<Serie> series2 = x.ToList();
                        double q = FuncionesMultiples.GetP602(serie.Datos.Average(), series2[0].Datos.Average());
                        double m = 0;
                        foreach (DataRow R in d.Rows)
                        {
                            T.Add(Convert.ToDouble(R.ItemArray[0]));
                            M.Add(1.13 * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        // Example: a raw row 2 of 200 and a q of 180 give M[2] = 226 and m ≈
                        // 0.796, so U[2] ≈ 159.3.
                        m = q / M[n];

                        foreach (DataRow R in d.Rows)
                        {
                            U.Add(m * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), M.ToArray(), Parametro.NoDefinida, Tipo.HMaxxseries, Temporalidad.Simultanea));
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), U.ToArray(), Parametro.NoDefinida, Tipo.HMaxxxaj, Temporalidad.Simultanea));
                    }
                }
            }
        }

        /// <summary>
        /// Same pipeline for HMax25Con series, anchored on row 3.
        /// </summary>
        public void PersCaes9()
        {
            List<Serie> series = Startup.Project.EstacionActual.Series.Where(x => (x.Clavepar == Tipo.HMax25Con && x.Años.Count > 10)).ToList();

            {
                foreach (Serie serie in series)
                {
                    if (serie != null)
                    {
                        // M[3] needs four or more rows in the extrapolated table.
                        int n = 3;
                        List<double> datos = serie.Datos.ToList();
                        AplicaDistribucionF dis = new AplicaDistribucionF(datos.ToArray(), 5, 0.8, CriterioBAj.Chi, Startup.Records[Startup.RetryCount].FitParameter);
                        dis.OptimizaDosP(0.65, 0.98);
                        DataTable d = dis.Extrapola(Startup.Records[Startup.RetryCount].ReturnPeriods.ToArray(), 0);
                        List<double> T = new List<double>();
                        List<double> M = new List<double>();
                        List<double> U = new List<double>();
                        var x = serie.estacion.Series.Where(v => (v.Clavepar == Tipo.HMax25Con));
                        List<Serie> series2 = x.ToList();
                        // If GetP602 returns zero, every U value is zero (unless M[3] is also
                        // zero), while M keeps the scaled extrapolation.
                        double q = FuncionesMultiples.GetP602(serie.Datos.Average(), series2[0].Datos.Average());
                        double m = 0;
                        foreach (DataRow R in d.Rows)
                        {
                            T.Add(Convert.ToDouble(R.ItemArray[0]));
                            M.Add(1.13 * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        m = q / M[n];

                        foreach (DataRow R in d.Rows)
                        {
                            U.Add(m * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        // Each run appends the pair again; earlier HMaxxseries and HMaxxxaj series
                        // on the station are left in place.
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), M.ToArray(), Parametro.NoDefinida, Tipo.HMaxxseries, Temporalidad.Simultanea));
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), U.ToArray(), Parametro.NoDefinida, Tipo.HMaxxxaj, Temporalidad.Simultanea));
                    }
                }
            }
        }

        /// <summary>
        /// Same pipeline for HMax50Con series, anchored on row 4.
        /// </summary>
        public void PersCaes10()
        {
            List<Serie> series = Startup.Project.EstacionActual.Series.Where(x => (x.Clavepar == Tipo.HMax50Con && x.Años.Count > 10)).ToList();

            {
                foreach (Serie serie in series)
                {
                    if (serie != null)
                    {
                        // The extrapolated table needs five or more rows for M[4].
                        int n = 4;
                        List<double> datos = serie.Datos.ToList();
                        // Each series builds its own fitter, so no fitted state carries from one
                        // series to the next within the loop.
                        AplicaDistribucionF dis = new AplicaDistribucionF(datos.ToArray(), 5, 0.8, CriterioBAj.Chi, Startup.Records[Startup.RetryCount].FitParameter);
                        dis.OptimizaDosP(0.65, 0.98);
                        DataTable d = dis.Extrapola(Startup.Records[Startup.RetryCount].ReturnPeriods.ToArray(), 0);
                        List<double> T = new List<double>();
                        List<double> M = new List<double>();
                        List<double> U = new List<double>();
                        var x = serie.estacion.Series.Where(v => (v.Clavepar == Tipo.HMax50Con));
                        List<Serie> series2 = x.ToList();
                        double q = FuncionesMultiples.GetP602(serie.Datos.Average(), series2[0].Datos.Average());
                        double m = 0;
                        foreach (DataRow R in d.Rows)
                        {
                            T.Add(Convert.ToDouble(R.ItemArray[0]));
                            M.Add(1.13 * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        // m depends only on q and the row-4 value, so the U entries keep the same
                        // ratios to each other as the raw extrapolated values.
                        m = q / M[n];

                        foreach (DataRow R in d.Rows)
                        {
                            U.Add(m * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), M.ToArray(), Parametro.NoDefinida, Tipo.HMaxxseries, Temporalidad.Simultanea));
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), U.ToArray(), Parametro.NoDefinida, Tipo.HMaxxxaj, Temporalidad.Simultanea));
                    }
                }
            }
        }

        /// <summary>
        /// Same pipeline for HMax100Con series, anchored on row 5.
        /// </summary>
        public void PersCaes11()
        {
            List<Serie> series = Startup.Project.EstacionActual.Series.Where(x => (x.Clavepar == Tipo.HMax100Con && x.Años.Count > 10)).ToList();

            {
                foreach (Serie serie in series)
                {
                    if (serie != null)
                    {
                        // Six or more rows are needed for M[5].
                        int n = 5;
                        List<double> datos = serie.Datos.ToList();
                        AplicaDistribucionF dis = new AplicaDistribucionF(datos.ToArray(), 5, 0.8, CriterioBAj.Chi, Startup.Records[Startup.RetryCount].FitParameter);
                        dis.OptimizaDosP(0.65, 0.98);
                        // The return periods come from the record at Startup.RetryCount, so
                        // changing RetryCount between calls changes both the fit setting and the
                        // periods extrapolated.
                        DataTable d = dis.Extrapola(Startup.Records[Startup.RetryCount].ReturnPeriods.ToArray(), 0);
                        List<double> T = new List<double>();
                        List<double> M = new List<double>();
                        List<double> U = new List<double>();
                        var x = serie.estacion.Series.Where(v => (v.Clavepar == Tipo.HMax100Con));
                        List<Serie> series2 = x.ToList();
                        double q = FuncionesMultiples.GetP602(serie.Datos.Average(), series2[0].Datos.Average());
                        double m = 0;
                        foreach (DataRow R in d.Rows)
                        {
                            T.Add(Convert.ToDouble(R.ItemArray[0]));
                            M.Add(1.13 * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        // As in the other methods, U[5] ends up equal to q / 1.13, whatever the
                        // fitted value at that row.
                        m = q / M[n];

                        foreach (DataRow R in d.Rows)
                        {
                            U.Add(m * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), M.ToArray(), Parametro.NoDefinida, Tipo.HMaxxseries, Temporalidad.Simultanea));
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), U.ToArray(), Parametro.NoDefinida, Tipo.HMaxxxaj, Temporalidad.Simultanea));
                    }
                }
            }
        }

        /// <summary>
        /// Same pipeline for HMax500Con series, anchored on row 6.
        /// </summary>
        public void PersCaes12()
        {
            List<Serie> series = Startup.Project.EstacionActual.Series.Where(x => (x.Clavepar == Tipo.HMax500Con && x.Años.Count > 10)).ToList();

            {
                foreach (Serie serie in series)
                {
                    if (serie != null)
                    {
                        // Seven or more rows are needed for M[6].
                        int n = 6;
                        List<double> datos = serie.Datos.ToList();
                        AplicaDistribucionF dis = new AplicaDistribucionF(datos.ToArray(), 5, 0.8, CriterioBAj.Chi, Startup.Records[Startup.RetryCount].FitParameter);
                        dis.OptimizaDosP(0.65, 0.98);
                        DataTable d = dis.Extrapola(Startup.Records[Startup.RetryCount].ReturnPeriods.ToArray(), 0);
                        List<double> T = new List<double>();
                        List<double> M = new List<double>();
                        List<double> U = new List<double>();
                        var x = serie.estacion.Series.Where(v => (v.Clavepar == Tipo.HMax500Con));
                        List<Serie> series2 = x.ToList();
                        // Datos is enumerated as doubles, so an empty series makes Average throw
                        // InvalidOperationException before any series is added.
                        double q = FuncionesMultiples.GetP602(serie.Datos.Average(), series2[0].Datos.Average());
                        double m = 0;
                        foreach (DataRow R in d.Rows)
                        {
                            T.Add(Convert.ToDouble(R.ItemArray[0]));
                            M.Add(1.13 * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        m = q / M[n];

                        foreach (DataRow R in d.Rows)
                        {
                            U.Add(m * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), M.ToArray(), Parametro.NoDefinida, Tipo.HMaxxseries, Temporalidad.Simultanea));
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), U.ToArray(), Parametro.NoDefinida, Tipo.HMaxxxaj, Temporalidad.Simultanea));
                    }
                }
            }
        }

        /// <summary>
        /// Same pipeline for HMax1000Con series, anchored on row 7, the highest index used by the
        /// eight methods.
        /// </summary>
        public void PersCaes13()
        {
            List<Serie> series = Startup.Project.EstacionActual.Series.Where(x => (x.Clavepar == Tipo.HMax1000Con && x.Años.Count > 10)).ToList();

            {
                foreach (Serie serie in series)
                {
                    if (serie != null)
                    {
                        // Eight or more rows are needed for M[7], the most any of these methods
                        // requires.
                        int n = 7;
                        List<double> datos = serie.Datos.ToList();
                        AplicaDistribucionF dis = new AplicaDistribucionF(datos.ToArray(), 5, 0.8, CriterioBAj.Chi, Startup.Records[Startup.RetryCount].FitParameter);
                        dis.OptimizaDosP(0.65, 0.98);
                        DataTable d = dis.Extrapola(Startup.Records[Startup.RetryCount].ReturnPeriods.ToArray(), 0);
                        List<double> T = new List<double>();
                        List<double> M = new List<double>();
                        List<double> U = new List<double>();
                        var x = serie.estacion.Series.Where(v => (v.Clavepar == Tipo.HMax1000Con));
                        List<Serie> series2 = x.ToList();
                        double q = FuncionesMultiples.GetP602(serie.Datos.Average(), series2[0].Datos.Average());
                        double m = 0;
                        foreach (DataRow R in d.Rows)
                        {
                            T.Add(Convert.ToDouble(R.ItemArray[0]));
                            M.Add(1.13 * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        // Example: a raw row 7 of 400 and a q of 339 give M[7] = 452, m = 0.75 and
                        // U[7] = 300.
                        m = q / M[n];

                        foreach (DataRow R in d.Rows)
                        {
                            U.Add(m * (Convert.ToDouble(R.ItemArray[1])));
                        }
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), M.ToArray(), Parametro.NoDefinida, Tipo.HMaxxseries, Temporalidad.Simultanea));
                        // The HMaxxxaj series is added last, so for each source series it directly
                        // follows its HMaxxseries partner in the station's list.
                        serie.estacion.Series.Add(new Serie(serie.Name, serie.estacion, T.ToArray(), U.ToArray(), Parametro.NoDefinida, Tipo.HMaxxxaj, Temporalidad.Simultanea));
                    }
                }
            }
        }
    }
}
