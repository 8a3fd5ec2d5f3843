/*
 * Fills the gaps in a station's annual, monthly or daily series using a list of base stations, and
 * returns the completed series. Both CompletaSerie overloads first walk every date from fechai to
 * fechaf in the series' date encoding. Each date goes into a string list, and the subject's value,
 * or an empty string where it has none, goes into a parallel string list. The chosen method then
 * overwrites the empty entries with estimates from the base series, or from the subject's own
 * monthly means. A final pass keeps only the non-empty entries, as doubles rounded to two
 * decimals, and returns them with a counter of filled gaps.
 */
using System;
using MathLib;
using static MathLib.AjusteCurvas;
using System.Collections.Generic;
using System.Linq;

namespace Brisato
{
    /// <summary>
    /// Métodos estáticos para completar series
    /// </summary>
    public static class Series_Llenado
    {
        /// <summary>
        /// Selects the gap-filling rule. The overload without pesos handles InversoDist,
        /// RegresionLinealSimple and RegresionNormalizada for annual, monthly and daily series, and
        /// handles Promedio only for monthly series. The overload taking pesos handles only Pesos.
        /// Any other combination fills nothing.
        /// </summary>
        public enum Metodo
        {
            /// <summary>
            /// Inverse-distance weighting: each base station's weight is 1 over the square of its
            /// Euclidean distance to the subject station, measured on CoorUTM.
            /// </summary>
            InversoDist,
            /// <summary>
            /// Regresión lineal simple
            /// </summary>
            RegresionLinealSimple,
            /// <summary>
            /// Regresión lineal normalizada
            /// </summary>
            RegresionNormalizada,
            /// <summary>
            /// Método de ponderación por pesos
            /// </summary>
            Pesos,
            /// <summary>
            /// Método de ponderación por el promedio
            /// </summary>
            Promedio
        }

        /// <summary>
        /// Returns the dates in range where a value exists or was estimated, the matching values
        /// and the number of filled gaps. Dates are doubles: the year for Anual, year plus
        /// month/100 for Mensual (2001.05), and year plus month/100 plus day/10000 for Diaria
        /// (2001.0531). Base stations are matched to per-station arrays by their position in
        /// estacionesbase. If aseries.temporalidad is none of Anual, Mensual and Diaria, the tuple
        /// holds empty arrays and 0.
        /// </summary>
        public static Tuple<double[], double[], int> CompletaSerie(Serie aseries, List<Serie> estacionesbase, Metodo metodo, double fechai, double fechaf)
        {
            // Dates and values are kept as text so that an empty string can mark a missing value.
            // datosaux[i] always belongs to fechaaux[i], and both lists grow only in the date loop
            // of the chosen temporality.
            List<string> fechaaux = new List<string>();
            List<string> datosaux = new List<string>();
            List<double> fechasyear = new List<double>();
            List<double> datosyear = new List<double>();
            // numlaguna is returned as the third tuple item. Each fill step increments it, at most
            // once per date in every block shown.
            int numlaguna = 0;
            // ii is used twice in several method blocks. It first indexes base stations while
            // building per-station arrays, and then indexes dates, so those blocks reset it to 0
            // between the two uses.
            int ii = 0;
            int kk;
            //ANUAL
            if (aseries.temporalidad == Temporalidad.Anual)
            {
                int index = 0;
                // Annual dates step by exactly 1 from fechai as given. Unlike the pesos overload,
                // fechai and fechaf are not truncated here.
                double fechallena = fechai;
                while (fechallena <= fechaf)
                {
                    fechaaux.Add(fechallena.ToString());
                    // A GetIndex1 result of -1, or one at or beyond the count of Fechas, is
                    // treated as no value and stored as an empty string. Any other index reads
                    // Datos at that position and stores it as text.
                    index = Estadistica.GetIndex1(aseries.Fechas, fechallena);
                    if (index > -1)
                    {
                        if (index < aseries.Fechas.Count())
                            datosaux.Add(aseries.Datos[index].ToString());
                        else
                            datosaux.Add("");
                    }
                    else
                        datosaux.Add("");

                    fechallena++;
                }

                //InversoDist
                if (metodo == Metodo.InversoDist)
                {
                    // Weights are built in list order, so distancias[k] belongs to
                    // estacionesbase[k]. Example: distances 10 and 20 give weights 0.01 and
                    // 0.0025.
                    double[] distancias = new double[estacionesbase.Count];
                    foreach (Serie serie in estacionesbase)
                    {
                        distancias[ii] = 1 / Math.Pow(GetDistancia.Euclidiana(aseries.estacion.CoorUTM, serie.estacion.CoorUTM), 2);
                        ii++;
                    }
                    // ii goes back to 0 because from here on it indexes fechaaux and datosaux
                    // rather than base stations.
                    ii = 0;
                    kk = 0;
                    double[] indicador = new double[estacionesbase.Count];
                    double[] datosllena = new double[estacionesbase.Count];
                    double distsum = 0;
                    List<bool> flag = new List<bool>();
                    foreach (string fecha in fechaaux)
                    {
                        // Only empty entries are estimated; values the subject already holds are
                        // never replaced.
                        if (datosaux[ii] == "")
                        {
                            // Per-gap state is rebuilt for every empty date, so that marks, values
                            // and the weight sum from the previous date cannot carry into this
                            // one.
                            flag = new List<bool>();
                            kk = 0;
                            distsum = 0;
                            indicador = new double[estacionesbase.Count];
                            datosllena = new double[estacionesbase.Count];
                            foreach (Serie serie in estacionesbase)
                            {
                                // The date string is parsed back to a double to look up each base
                                // series. Only bases with a usable index are marked in indicador
                                // and add their weight to distsum, so the shares computed below
                                // always sum to 1 over the available bases.
                                index = Estadistica.GetIndex1(serie.Fechas, Convert.ToDouble(fechaaux[ii]));
                                if (index > -1)
                                {
                                    if (index < serie.Fechas.Count())
                                    {
                                        indicador[kk] = 1;
                                        distsum += distancias[kk];
                                        datosllena[kk] = serie.Datos[index];
                                        flag.Add(true);
                                    }
                                    else
                                    {
                                        indicador[kk] = 0;
                                        datosllena[kk] = 0;
                                    }
                                }
                                else
                                {
                                    indicador[kk] = 0;
                                    datosllena[kk] = 0;
                                }
                                kk++;
                            }
                            kk = 0;
                            // Each available base adds one entry to flag, so at least two base
                            // stations must hold a value on this date. With fewer, the entry stays
                            // empty and is dropped from the output.
                            if (flag.Count > 1)
                            {
                                numlaguna++;
                                double datosfinal = 0;
                                foreach (Serie serie in estacionesbase)
                                {
                                    // Each available base contributes its value times its weight
                                    // divided by distsum. Example: weights 0.01 and 0.0025 give
                                    // shares 0.8 and 0.2, and values 50 and 30 then give 40 + 6 =
                                    // 46. In this annual block the running total is rounded to two
                                    // decimals after every addition.
                                    if (indicador[kk] == 1)
                                        datosfinal = Math.Round(datosfinal + datosllena[kk] * (distancias[kk] / distsum), 2);
                                    kk++;
                                }
                                // Writing the estimate makes the entry non-empty, so the final
                                // pass keeps it.
                                datosaux[ii] = datosfinal.ToString();
                            }
                        }
                        ii++;
                    }
                }

                //RegresionLinealSimple
                if (metodo == Metodo.RegresionLinealSimple)
                {
                    double corsubj = 0, alfa = 0, beta = 0, xExtrap = 0;
                    // Base stations are used in list order, and each one fills only dates still
                    // empty. The first station in estacionesbase with data on a date therefore
                    // sets that value, and later stations only reach the remaining gaps.
                    foreach (Serie serie in estacionesbase)
                    {
                        corsubj = FuncionesMultiples.GetCorrApSerieXSerie(aseries, serie);

                        alfa = FuncionesMultiples.GetCoefCorr(aseries, serie).Item1;
                        beta = FuncionesMultiples.GetCoefCorr(aseries, serie).Item2;
                        // The least-squares fit is built from the paired values GetCoincidencias
                        // returns for this subject and base, with Item2 passed first and Item1
                        // second. GetExtrap then maps a value of the base station to an estimate
                        // for the subject.
                        double[] historicos = FuncionesMultiples.GetCoincidencias(aseries, serie).Item1;
                        double[] actuales = FuncionesMultiples.GetCoincidencias(aseries, serie).Item2;
                        MinimosCuadrados pt1pt2 = new MathLib.AjusteCurvas.MinimosCuadrados(actuales, historicos);
                        int jj = 0;
                        while (jj < fechaaux.Count())
                        {
                            // Only still-empty dates are estimated. Once a date is filled it no
                            // longer matches, so numlaguna counts each gap once even across
                            // several base stations.
                            if (datosaux[jj] == "")
                            {
                                index = Estadistica.GetIndex1(serie.Fechas, Convert.ToDouble(fechaaux[jj]));
                                if (index > -1)
                                {
                                    if (index < serie.Fechas.Count())
                                    {
                                        // An estimate below zero is stored as 0, and the value is
                                        // kept as text in datosaux like the original values.
                                        xExtrap = pt1pt2.GetExtrap(serie.Datos[index]);
                                        if (xExtrap < 0) xExtrap = 0;
                                        datosaux[jj] = xExtrap.ToString();
                                        numlaguna++;
                                    }
                                }
                            }
                            jj++;
                        }
                    }
                }

                //RegresionLinealNormalizada
                if (metodo == Metodo.RegresionNormalizada)
                {
                    // Mean of the subject's whole series. Each reference value is scaled by this mean
                    // over the reference's own mean, so a reference with zero mean divides by zero.
                    double prom1 = ((IEnumerable<double>)aseries.Datos).Average();
                    // datosaux2[k] holds the mean of estacionesbase[k] from Estadistica.GetMedia.
                    // It is filled in list order with ii, which is reset afterwards for use as the
                    // date index.
                    double[] datosaux2 = new double[estacionesbase.Count];
                    foreach (Serie serie in estacionesbase)
                    {
                        datosaux2[ii] = Estadistica.GetMedia(serie.Datos);
                        ii++;
                    }
                    ii = 0;
                    kk = 0;
                    double[] indicador = new double[estacionesbase.Count];
                    double[] datosllena = new double[estacionesbase.Count];
                    double contest = 0;
                    bool flag = false;
                    foreach (string fecha in fechaaux)
                    {
                        // For each empty date, contest counts the base stations that hold a value
                        // there. It is the divisor of the average below.
                        if (datosaux[ii] == "")
                        {
                            kk = 0;
                            contest = 0;
                            flag = false;
                            indicador = new double[estacionesbase.Count];
                            datosllena = new double[estacionesbase.Count];
                            foreach (Serie serie in estacionesbase)
                            {
                                index = Estadistica.GetIndex1(serie.Fechas, Convert.ToDouble(fechaaux[ii]));
                                if (index > -1)
                                {
                                    if (index < serie.Fechas.Count())
                                    {
                                        indicador[kk] = 1;
                                        contest++;
                                        datosllena[kk] = serie.Datos[index];
                                        flag = true;
                                    }
                                    else
                                    {
                                        indicador[kk] = 0;
                                        datosllena[kk] = 0;
                                    }
                                }
                                else
                                {
                                    indicador[kk] = 0;
                                    datosllena[kk] = 0;
                                }
                                kk++;
                            }
                            kk = 0;
                            // Unlike the inverse-distance rule, one available base station is
                            // enough to fill the date.
                            if (flag)
                            {
                                numlaguna++;
                                double datosfinal = 0;
                                foreach (Serie serie in estacionesbase)
                                {
                                    // Each available base value is scaled by prom1 over that
                                    // base's mean, and the scaled values are averaged over
                                    // contest. Example: prom1 100, base means 80 and 120 and
                                    // values 40 and 90 give 50 and 75. Their average, 62.5, is
                                    // rounded to two decimals and stored.
                                    if (indicador[kk] == 1)
                                        datosfinal += datosllena[kk] * (prom1 / datosaux2[kk]);
                                    kk++;
                                }
                                datosfinal = Math.Round(datosfinal / contest, 2);
                                datosaux[ii] = datosfinal.ToString();
                            }
                        }
                        ii++;
                    }
                }
            }

            //MENSUAL
            if (aseries.temporalidad == Temporalidad.Mensual)
            {
                int index2 = 0;
                double fechallena = fechai;
                int numMes;
                // Monthly dates run from fechai to fechaf inclusive in year.MM form. Each value is
                // looked up with the same rules as the annual loop.
                while (fechallena <= fechaf)
                {
                    fechaaux.Add(fechallena.ToString());
                    index2 = Estadistica.GetIndex1(aseries.Fechas, fechallena);
                    if (index2 > -1)
                    {
                        if (index2 < aseries.Fechas.Count())
                            datosaux.Add(aseries.Datos[index2].ToString());
                        else
                            datosaux.Add("");
                    }
                    else
                        datosaux.Add("");

                    // The year is read from the first four characters of the date text, so a
                    // four-digit year is assumed. For 2001.05, 200105 minus 200100 is 5, which is
                    // below 12, so 0.01 is added, giving 2001.06. For 2001.12 the difference is
                    // 12, so the next date is 2001 + 1.01 = 2002.01.
                    if (fechallena * 100 - Convert.ToInt32(fechallena.ToString().Substring(0, 4)) * 100 < 12)
                    {
                        // This step adds 0.01 without rounding, unlike the daily loop, so the
                        // stored text is whatever ToString gives for the resulting double.
                        fechallena = fechallena + 0.01;
                    }
                    else
                    {
                        fechallena = Convert.ToInt32(fechallena.ToString().Substring(0, 4)) + 1.01;
                    }
                }

                //InversoDist
                if (metodo == Metodo.InversoDist)
                {
                    // Same inverse-square weights as the annual block, indexed by the position of
                    // each station in estacionesbase.
                    double[] distancias = new double[estacionesbase.Count];
                    foreach (Serie serie in estacionesbase)
                    {
                        distancias[ii] = 1 / Math.Pow(GetDistancia.Euclidiana(aseries.estacion.CoorUTM, serie.estacion.CoorUTM), 2);
                        ii++;
                    }
                    ii = 0;
                    kk = 0;
                    double[] indicador = new double[estacionesbase.Count];
                    double[] datosllena = new double[estacionesbase.Count];
                    double distsum = 0;
                    List<bool> flag = new List<bool>();
                    foreach (string fecha in fechaaux)
                    {
                        if (datosaux[ii] == "")
                        {
                            flag = new List<bool>();
                            kk = 0;
                            distsum = 0;
                            indicador = new double[estacionesbase.Count];
                            datosllena = new double[estacionesbase.Count];
                            foreach (Serie serie in estacionesbase)
                            {
                                index2 = Estadistica.GetIndex1(serie.Fechas, Convert.ToDouble(fechaaux[ii]));
                                if (index2 > -1)
                                {
                                    if (index2 < serie.Fechas.Count())
                                    {
                                        indicador[kk] = 1;
                                        distsum += distancias[kk];
                                        datosllena[kk] = serie.Datos[index2];
                                        flag.Add(true);
                                    }
                                    else
                                    {
                                        indicador[kk] = 0;
                                        datosllena[kk] = 0;
                                    }
                                }
                                else
                                {
                                    indicador[kk] = 0;
                                    datosllena[kk] = 0;
                                }
                                kk++;
                            }
                            kk = 0;
                            // At least two base stations with a value on the date are needed here
                            // too.
                            if (flag.Count > 1)
                            {
                                // Same weighted mean as the annual block, but the sum is not
                                // rounded here. The final pass rounds it to two decimals. Example:
                                // shares 0.8 and 0.2 with values 12.345 and 20 give 13.876, kept
                                // until the output rounds it to 13.88.
                                double datovar = 0;
                                foreach (Serie serie in estacionesbase)
                                {
                                    if (indicador[kk] == 1)
                                        datovar += datosllena[kk] * (distancias[kk] / distsum);
                                    kk++;
                                }
                                datosaux[ii] = datovar.ToString();
                                numlaguna++;
                            }
                        }
                        ii++;
                    }
                }

                //RegresionLinealSimple
                if (metodo == Metodo.RegresionLinealSimple)
                {
                    // For each base station in list order, one least-squares fit is built per
                    // calendar month. The fits for a station are rebuilt before that station's
                    // pass over the dates, so pt1ptMeses[m - 1] always belongs to the current
                    // station.
                    double corsubj = 0, xExtrap = 0;
                    double[] alfasMeses = new double[12];
                    double[] betasMeses = new double[12];
                    numMes = 0;
                    List<MinimosCuadrados> pt1ptMeses = new List<MinimosCuadrados>();
                    foreach (Serie serie in estacionesbase)
                    {
                        corsubj = FuncionesMultiples.GetCorrApSerieXSerie(aseries, serie);
                        pt1ptMeses = new List<MinimosCuadrados>();
                        int meses = 0;
                        // Months 1 to 12 are requested from GetCoincidenciasMes, so pt1ptMeses
                        // ends with exactly twelve fits, index 0 for month 1.
                        while (meses < 12)
                        {

                            double[] historicosMes = FuncionesMultiples.GetCoincidenciasMes(aseries, serie, meses + 1).Item1;
                            double[] actualesMes = FuncionesMultiples.GetCoincidenciasMes(aseries, serie, meses + 1).Item2;
                            pt1ptMeses.Add(new MinimosCuadrados(actualesMes, historicosMes));
                            alfasMeses[meses] = CalculaCorrelacionL.GetCoefAlfaBeta(actualesMes, historicosMes).Item1;
                            betasMeses[meses] = CalculaCorrelacionL.GetCoefAlfaBeta(actualesMes, historicosMes).Item2;
                            meses++;
                        }
                        meses = 0;
                        // meses is reused here as the index into fechaaux and datosaux, not as a
                        // month number.
                        while (meses < fechaaux.Count())
                        {
                            if (datosaux[meses] == "")
                            {
                                index2 = Estadistica.GetIndex1(serie.Fechas, Convert.ToDouble(fechaaux[meses]));
                                if (index2 > -1)
                                {
                                    if (index2 < serie.Fechas.Count())
                                    {
                                        // ToString drops trailing zeros, so October 2001 prints as
                                        // "2001.1", six characters. Its single month digit gets a
                                        // "0" appended to give 10. "2001.05" has at least seven
                                        // characters, and the two characters after the separator
                                        // give 5.
                                        if (fechaaux[meses].ToString().Length < 7)
                                            numMes = Convert.ToInt32(fechaaux[meses].ToString().Substring(5, 1) + "0");
                                        else
                                            numMes = Convert.ToInt32(fechaaux[meses].ToString().Substring(5, 2));

                                        // Only months 1 to 12 select a fit. Any other parsed value
                                        // leaves the entry empty for the next base station.
                                        if (numMes != 0)
                                        {
                                            if (numMes < 13)
                                            {
                                                // The estimate uses the fit of the date's calendar
                                                // month. It is clamped at 0 like the annual
                                                // regression and fills the gap for this station only
                                                // if no earlier station filled it.
                                                xExtrap = pt1ptMeses[numMes - 1].GetExtrap(serie.Datos[index2]);
                                                if (xExtrap < 0) xExtrap = 0;
                                                datosaux[meses] = xExtrap.ToString();
                                                numlaguna++;
                                            }

                                        }
                                    }
                                }
                            }
                            meses++;
                        }
                    }
                }

                //RegresionLinealNormalizada
                if (metodo == Metodo.RegresionNormalizada)
                {
                    // medestsub[m] is the subject's mean for calendar month m + 1, averaged over
                    // the values GetMes returns for that month.
                    double[] medestsub = new double[12];
                    int meses = 0;
                    //Se calculan medias estacionales de la estación sujeto
                    while (meses < 12)
                    {
                        medestsub[meses] = ((IEnumerable<double>)FuncionesMultiples.GetMes(aseries, meses + 1)).Average();
                        meses++;
                    }
                    List<double[]> medesteste = new List<double[]>();
                    double[] medaux = new double[12];
                    foreach (Serie serie in estacionesbase)
                    {
                        meses = 0;
                        while (meses < 12)
                        {
                            // medaux is refilled for each base station. ToArray stores a separate
                            // copy, so medesteste[k] keeps the twelve monthly means of
                            // estacionesbase[k].
                            medaux[meses] = ((IEnumerable<double>)FuncionesMultiples.GetMes(serie, meses + 1)).Average();
                            meses++;
                        }
                        medesteste.Add(medaux.ToArray());
                    }
                    ii = 0;
                    kk = 0;
                    double[] indicador = new double[estacionesbase.Count];
                    double[] datosllena = new double[estacionesbase.Count];
                    double contest = 0;
                    bool flag = false;
                    foreach (string fecha in fechaaux)
                    {
                        if (datosaux[ii] == "")
                        {
                            kk = 0;
                            contest = 0;
                            flag = false;
                            indicador = new double[estacionesbase.Count];
                            datosllena = new double[estacionesbase.Count];
                            foreach (Serie serie in estacionesbase)
                            {
                                index2 = Estadistica.GetIndex1(serie.Fechas, Convert.ToDouble(fechaaux[ii]));
                                if (index2 > -1)
                                {
                                    if (index2 < serie.Fechas.Count())
                                    {
                                        indicador[kk] = 1;
                                        contest++;
                                        datosllena[kk] = serie.Datos[index2];
                                        flag = true;
                                    }
                                    else
                                    {
                                        indicador[kk] = 0;
                                        datosllena[kk] = 0;
                                    }
                                }
                                else
                                {
                                    indicador[kk] = 0;
                                    datosllena[kk] = 0;
                                }
                                kk++;
                            }
                            kk = 0;
                            // A single available base station is enough to fill the date, as in
                            // the annual normalized rule.
                            if (flag)
                            {
                                double datosfinal = 0;
                                // The month is parsed from the date text with the same
                                // trailing-zero handling as the regression block: "2001.1" gives
                                // 10 and "2001.03" gives 3.
                                if (fechaaux[ii].ToString().Length < 7)
                                    numMes = Convert.ToInt32(fechaaux[ii].ToString().Substring(5, 1) + "0");
                                else
                                    numMes = Convert.ToInt32(fechaaux[ii].ToString().Substring(5, 2));
                                numlaguna++;
                                    if (numMes > 0)
                                    {
                                        foreach (Serie serie in estacionesbase)
                                        {
                                            // Each available value is scaled by the subject's mean
                                            // for that month over the base's mean for the same
                                            // month, and then averaged over contest. Example for
                                            // March: subject mean 60, base March mean 40 and value
                                            // 30 give 45. With a second base giving 55, the stored
                                            // value is 50, left unrounded until the final pass.
                                            if (indicador[kk] == 1)
                                                datosfinal += datosllena[kk] * (medestsub[numMes - 1] / medesteste[kk][numMes - 1]);
                                            kk++;
                                        }
                                        datosfinal = datosfinal / contest;
                                        datosaux[ii] = datosfinal.ToString();
                                    }                               
                            }
                        }
                        ii++;
                    }
                }

                //Promedio de series base
                if (metodo == Metodo.Promedio)
                {
                    // Promedio ignores the base station values. Each empty month takes the
                    // subject's own mean for that calendar month, rounded to two decimals.
                    double[] promEstacional = new double[12];
                    int meses = 0;
                    while (meses < 12)
                    {
                        // promEstacional[m] holds the rounded mean of GetMes(aseries, m + 1).
                        // Example: January values 10, 20 and 40 give 23.33, which fills every
                        // missing January.
                        promEstacional[meses] = Math.Round(((IEnumerable<double>)FuncionesMultiples.GetMes(aseries, meses + 1)).Average(), 2);
                        meses++;
                    }

                    ii = 0;
                    kk = 0;
                    double[] datosllena = new double[estacionesbase.Count];
                    double distsum = 0;
                    foreach (string fecha in fechaaux)
                    {
                        // Every empty date with a month from 1 to 12 is filled, whether or not any
                        // base station has data there.
                        if (datosaux[ii] == "")
                        {
                            double datovar = 0;
                            if (fechaaux[ii].ToString().Length < 7)
                                numMes = Convert.ToInt32(fechaaux[ii].ToString().Substring(5, 1) + "0");
                            else
                                numMes = Convert.ToInt32(fechaaux[ii].ToString().Substring(5, 2));
                            numlaguna++;
                            if (numMes > 0)
                            {
                                datovar = promEstacional[numMes - 1];
                                datosaux[ii] = datovar.ToString();
                            }

                        }
                        ii++;
                    }
                }
            }

            //DIARIA
            if (aseries.temporalidad == Temporalidad.Diaria)
            {
                int index2 = 0;
                double fechallena = fechai;
                // Daily dates run in year.MMDD form, for example 2001.0131. Each step is rounded
                // to four decimals so that the text stays short enough for the seven-character
                // month prefix used below.
                while (fechallena <= fechaf)
                {
                    fechaaux.Add(fechallena.ToString());
                    index2 = Estadistica.GetIndex1(aseries.Fechas, fechallena);
                    if (index2 > -1)
                    {
                        if (index2 < aseries.Fechas.Count())
                            datosaux.Add(aseries.Datos[index2].ToString());
                        else
                            datosaux.Add("");
                    }
                    else
                        datosaux.Add("");

                    // The first seven characters give year.MM, and the difference times 10000 is
                    // the day. For 2001.0115, 20010115 minus 20010100 is 15, which is below 31, so
                    // one day is added, giving 2001.0116. Every month runs through day 31, so
                    // dates such as 2001.0230 are generated too. Any date that neither the subject
                    // nor a base holds stays empty and is dropped.
                    if (fechallena * 10000 - Convert.ToDouble(fechallena.ToString().Substring(0, 7)) * 10000 < 31)
                    {
                        fechallena = Math.Round(fechallena + 0.0001, 4);
                    }
                    else
                    {
                        // After day 31 the month is read as the fractional part times 100, rounded
                        // to an integer. For 2001.0131, 1.31 rounds to 1, which is below 12, so
                        // the date becomes 2001.01 + 0.0101 = 2001.0201.
                        if (Convert.ToInt32(fechallena * 100 - ((Math.Truncate(fechallena)) * 100)) < 12)
                        {
                            fechallena = Math.Round(Convert.ToDouble(fechallena.ToString().Substring(0, 7)) + 0.0101, 4);
                        }
                        else
                        {
                            // From day 31 of month 12 the year advances. For 2001.1231 the month
                            // is 12, so the next date is 2001 + 1.0101 = 2002.0101.
                            fechallena = Math.Round(Math.Truncate(fechallena) + 1.0101, 4);
                        }
                    }
                }

                //InversoDist
                if (metodo == Metodo.InversoDist)
                {
                    // Same inverse-square weighting as the other temporalities. The per-station
                    // weights are built before ii becomes the date index.
                    double[] distancias = new double[estacionesbase.Count];
                    foreach (Serie serie in estacionesbase)
                    {
                        distancias[ii] = 1 / Math.Pow(GetDistancia.Euclidiana(aseries.estacion.CoorUTM, serie.estacion.CoorUTM), 2);
                        ii++;
                    }
                    ii = 0;
                    kk = 0;
                    double[] indicador = new double[estacionesbase.Count];
                    double[] datosllena = new double[estacionesbase.Count];
                    double distsum = 0;
                    List<bool> flag = new List<bool>();
                    foreach (string fecha in fechaaux)
                    {
                        if (datosaux[ii] == "")
                        {
                            flag = new List<bool>();
                            kk = 0;
                            distsum = 0;
                            indicador = new double[estacionesbase.Count];
                            datosllena = new double[estacionesbase.Count];
                            foreach (Serie serie in estacionesbase)
                            {
                                index2 = Estadistica.GetIndex1(serie.Fechas, Convert.ToDouble(fechaaux[ii]));
                                if (index2 > -1)
                                {
                                    if (index2 < serie.Fechas.Count())
                                    {
                                        indicador[kk] = 1;
                                        distsum += distancias[kk];
                                        datosllena[kk] = serie.Datos[index2];
                                        flag.Add(true);
                                    }
                                    else
                                    {
                                        indicador[kk] = 0;
                                        datosllena[kk] = 0;
                                    }
                                }
                                else
                                {
                                    indicador[kk] = 0;
                                    datosllena[kk] = 0;
                                }
                                kk++;
                            }
                            kk = 0;
                            // Two or more base stations with data on the day are required. The sum
                            // below is left unrounded until the final pass.
                            if (flag.Count > 1)
                            {
                                numlaguna++;
                                double datovar = 0;
                                foreach (Serie serie in estacionesbase)
                                {
                                    if (indicador[kk] == 1)
                                        datovar += datosllena[kk] * (distancias[kk] / distsum);
                                    kk++;
                                }
                                datosaux[ii] = datovar.ToString();
                            }
                        }
                        ii++;
                    }
                }

                //RegresionLinealSimple
                if (metodo == Metodo.RegresionLinealSimple)
                {
                    // As in the monthly block, each base station gets twelve per-month fits, and
                    // stations fill still-empty days in list order. Here the month comes from
                    // ObtenNumMes.
                    double xExtrap = 0;
                    int numMes = 0;
                    List<MinimosCuadrados> pt1ptMeses = new List<MinimosCuadrados>();
                    foreach (Serie serie in estacionesbase)
                    {
                        pt1ptMeses = new List<MinimosCuadrados>();
                        int meses = 0;
                        while (meses < 12)
                        {

                            double[] historicosMes = FuncionesMultiples.GetCoincidenciasMes(aseries, serie, meses + 1).Item1;
                            double[] actualesMes = FuncionesMultiples.GetCoincidenciasMes(aseries, serie, meses + 1).Item2;
                            pt1ptMeses.Add(new MinimosCuadrados(actualesMes, historicosMes));
                            meses++;
                        }
                        meses = 0;
                        while (meses < fechaaux.Count())
                        {
                            if (datosaux[meses] == "")
                            {
                                index2 = Estadistica.GetIndex1(serie.Fechas, Convert.ToDouble(fechaaux[meses]));
                                if (index2 > -1)
                                {
                                    if (index2 < serie.Fechas.Count())
                                    {                                        
                                        // ObtenNumMes reads the two characters after the year and
                                        // separator. "2001.0131" gives 1, and "2001.101" (October
                                        // 10, trailing zero dropped) gives 10.
                                        numMes = ObtenNumMes(fechaaux[meses]);
                                        xExtrap = pt1ptMeses[numMes - 1].GetExtrap(serie.Datos[index2]);
                                        // A negative estimate is stored as 0. Because the day is
                                        // now non-empty, later base stations skip it.
                                        if (xExtrap < 0) xExtrap = 0;
                                        datosaux[meses] = xExtrap.ToString();
                                        numlaguna++;
                                    }
                                }
                            }
                            meses++;
                        }
                    }

                }

                //RegresionLinealNormalizada
                if (metodo == Metodo.RegresionNormalizada)
                {
                    // The daily normalized rule uses whole-series means, as in the annual block,
                    // not the per-month means of the monthly block.
                    double prom1 = ((IEnumerable<double>)aseries.Datos).Average();
                    double[] datosaux2 = new double[estacionesbase.Count];
                    foreach (Serie serie in estacionesbase)
                    {
                        datosaux2[ii] = Estadistica.GetMedia(serie.Datos);
                        ii++;
                    }
                    ii = 0;
                    kk = 0;
                    double[] indicador = new double[estacionesbase.Count];
                    double[] datosllena = new double[estacionesbase.Count];
                    double contest = 0;
                    bool flag = false;
                    foreach (string fecha in fechaaux)
                    {
                        if (datosaux[ii] == "")
                        {
                            kk = 0;
                            contest = 0;
                            flag = false;
                            indicador = new double[estacionesbase.Count];
                            datosllena = new double[estacionesbase.Count];
                            foreach (Serie serie in estacionesbase)
                            {
                                index2 = Estadistica.GetIndex1(serie.Fechas, Convert.ToDouble(fechaaux[ii]));
                                if (index2 > -1)
                                {
                                    if (index2 < serie.Fechas.Count())
                                    {
                                        indicador[kk] = 1;
                                        contest++;
                                        datosllena[kk] = serie.Datos[index2];
                                        flag = true;
                                    }
                                    else
                                    {
                                        indicador[kk] = 0;
                                        datosllena[kk] = 0;
                                    }
                                }
                                else
                                {
                                    indicador[kk] = 0;
                                    datosllena[kk] = 0;
                                }
                                kk++;
                            }
                            kk = 0;
                            // One available base station is enough. The average of the scaled
                            // values is rounded to two decimals before it is stored.
                            if (flag)
                            {
                                numlaguna++;
                                double datosfinal = 0;
                                foreach (Serie serie in estacionesbase)
                                {
                                    if (indicador[kk] == 1)
                                        datosfinal += datosllena[kk] * (prom1 / datosaux2[kk]);
                                    kk++;
                                }
                                datosfinal = Math.Round(datosfinal / contest, 2);
                                datosaux[ii] = datosfinal.ToString();
                            }
                        }
                        ii++;
                    }
                }
            }
            
            int indice = 0;
            foreach (string i in datosaux)
            {
                if (i != "")
                {
                    fechasyear.Add(Convert.ToDouble(fechaaux[indice]));
                    datosyear.Add(Math.Round(Convert.ToDouble(datosaux[indice]),2));
                }

                indice++;
            }
            // The third item is numlaguna, the number of increments made by the fill steps.
            Tuple<double[], double[], int> llenado = new Tuple<double[], double[], int>(fechasyear.ToArray(), datosyear.ToArray(), numlaguna);
            return llenado;
        }

        /// <summary>
        /// Same flow as the other overload, but the caller supplies the weights, and only
        /// Metodo.Pesos fills gaps. Any other metodo returns the subject's own values in range with
        /// a count of 0. pesos is matched to estacionesbase by position and needs at least one
        /// entry per base station.
        /// </summary>
        public static Tuple<double[], double[], int> CompletaSerie(Serie aseries, List<Serie> estacionesbase, Metodo metodo, List<double> pesos, double fechai, double fechaf)
        {
            List<string> fechaaux = new List<string>();
            List<string> datosaux = new List<string>();
            List<double> fechasyear = new List<double>();
            List<double> datosyear = new List<double>();
            int numlaguna = 0;
            int ii = 0;
            int kk;
            //ANUAL
            if (aseries.temporalidad == Temporalidad.Anual)
            {
                int index = 0;
                // Annual bounds are truncated to whole years, so the loop steps over integer years
                // even when fechai or fechaf carries a fraction.
                double fechallena = Math.Truncate(fechai);
                while (fechallena <= Math.Truncate(fechaf))
                {
                    fechaaux.Add(fechallena.ToString());
                    index = Estadistica.GetIndex1(aseries.Fechas, fechallena);
                    if (index > -1)
                    {
                        if (index < aseries.Fechas.Count())
                            datosaux.Add(aseries.Datos[index].ToString());
                        else
                            datosaux.Add("");
                    }
                    else
                        datosaux.Add("");

                    fechallena++;
                }

                //Pesos
                if (metodo == Metodo.Pesos)
                {
                    double[] distancias = new double[estacionesbase.Count];
                    // The preallocated array is replaced by a copy of pesos, so weight kk belongs
                    // to estacionesbase[kk]. Each gap becomes the weighted mean of the available
                    // bases. Example: weights 2 and 1 with values 30 and 60 give 30·2/3 + 60·1/3 =
                    // 40.
                    distancias = pesos.ToArray();
                    ii = 0;
                    kk = 0;
                    double[] indicador = new double[estacionesbase.Count];
                    double[] datosllena = new double[estacionesbase.Count];
                    double distsum = 0;
                    List<bool> flag = new List<bool>();
                    foreach (string fecha in fechaaux)
                    {
                        if (datosaux[ii] == "")
                        {
                            flag = new List<bool>();
                            kk = 0;
                            distsum = 0;
                            indicador = new double[estacionesbase.Count];
                            datosllena = new double[estacionesbase.Count];
                            foreach (Serie serie in estacionesbase)
                            {
                                index = Estadistica.GetIndex1(serie.Fechas, Convert.ToDouble(fechaaux[ii]));
                                if (index > -1)
                                {
                                    if (index < serie.Fechas.Count())
                                    {
                                        indicador[kk] = 1;
                                        distsum += distancias[kk];
                                        datosllena[kk] = serie.Datos[index];
                                        flag.Add(true);
                                    }
                                    else
                                    {
                                        indicador[kk] = 0;
                                        datosllena[kk] = 0;
                                    }
                                }
                                else
                                {
                                    indicador[kk] = 0;
                                    datosllena[kk] = 0;
                                }
                                kk++;
                            }
                            kk = 0;
                            // As in inverse-distance filling, at least two base stations must have
                            // a value on the date.
                            if (flag.Count > 1)
                            {
                                numlaguna++;
                                double datosfinal = 0;
                                foreach (Serie serie in estacionesbase)
                                {
                                    // In the annual block the running weighted sum is rounded to
                                    // two decimals after each addition.
                                    if (indicador[kk] == 1)
                                        datosfinal = Math.Round(datosfinal + datosllena[kk] * (distancias[kk] / distsum), 2);
                                    kk++;
                                }
                                datosaux[ii] = datosfinal.ToString();
                            }
                        }
                        ii++;
                    }
                }
            }

            //MENSUAL
            if (aseries.temporalidad == Temporalidad.Mensual)
            {
                int index = 0;
                // Only fechai is rounded to two decimals. fechaf is compared as given, and the
                // month stepping matches the other overload.
                double fechallena = Math.Round(fechai, 2);
                while (fechallena <= fechaf)
                {
                    fechaaux.Add(fechallena.ToString());
                    index = Estadistica.GetIndex1(aseries.Fechas, fechallena);
                    if (index > -1)
                    {
                        if (index < aseries.Fechas.Count())
                            datosaux.Add(aseries.Datos[index].ToString());
                        else
                            datosaux.Add("");
                    }
                    else
                        datosaux.Add("");

                    // Same year.MM stepping: below month 12, 0.01 is added, and from month 12 the
                    // next date is the following year's .01.
                    if (fechallena * 100 - Convert.ToInt32(fechallena.ToString().Substring(0, 4)) * 100 < 12)
                    {
                        fechallena = fechallena + 0.01;
                    }
                    else
                    {
                        fechallena = Convert.ToInt32(fechallena.ToString().Substring(0, 4)) + 1.01;
                    }
                }

                //Pesos
                if (metodo == Metodo.Pesos)
                {
                    double[] distancias = new double[estacionesbase.Count];
                    distancias = pesos.ToArray();
                    ii = 0;
                    kk = 0;
                    double[] indicador = new double[estacionesbase.Count];
                    double[] datosllena = new double[estacionesbase.Count];
                    double distsum = 0;
                    List<bool> flag = new List<bool>();
                    foreach (string fecha in fechaaux)
                    {
                        if (datosaux[ii] == "")
                        {
                            flag = new List<bool>();
                            kk = 0;
                            distsum = 0;
                            indicador = new double[estacionesbase.Count];
                            datosllena = new double[estacionesbase.Count];
                            foreach (Serie serie in estacionesbase)
                            {
                                index = Estadistica.GetIndex1(serie.Fechas, Convert.ToDouble(fechaaux[ii]));
                                if (index > -1)
                                {
                                    if (index < serie.Fechas.Count())
                                    {
                                        indicador[kk] = 1;
                                        distsum += distancias[kk];
                                        datosllena[kk] = serie.Datos[index];
                                        flag.Add(true);
                                    }
                                    else
                                    {
                                        indicador[kk] = 0;
                                        datosllena[kk] = 0;
                                    }
                                }
                                else
                                {
                                    indicador[kk] = 0;
                                    datosllena[kk] = 0;
                                }
                                kk++;
                            }
                            kk = 0;
                            // The weighted mean is stored unrounded. The final pass rounds it to
                            // two decimals, and numlaguna is counted after the store.
                            if (flag.Count > 1)
                            {
                                double datosfinal = 0;
                                foreach (Serie serie in estacionesbase)
                                {
                                    if (indicador[kk] == 1)
                                        datosfinal = datosfinal + datosllena[kk] * (distancias[kk] / distsum);
                                    kk++;
                                }
                                datosaux[ii] = datosfinal.ToString();
                                numlaguna++;

                            }
                        }
                        ii++;
                    }
                }
            }

            //DIARIA
            if (aseries.temporalidad == Temporalidad.Diaria)
            {
                int index = 0;
                // Daily dates use the same year.MMDD stepping and day-31 month rollover as the
                // other overload, with each step rounded to four decimals.
                double fechallena = fechai;
                while (fechallena <= fechaf)
                {
                    fechaaux.Add(fechallena.ToString());
                    index = Estadistica.GetIndex1(aseries.Fechas, fechallena);
                    if (index > -1)
                    {
                        if (index < aseries.Fechas.Count())
                            datosaux.Add(aseries.Datos[index].ToString());
                        else
                            datosaux.Add("");
                    }
                    else
                        datosaux.Add("");

                    if (fechallena * 10000 - Convert.ToDouble(fechallena.ToString().Substring(0, 7)) * 10000 < 31)
                    {
                        fechallena = Math.Round(fechallena + 0.0001, 4);
                    }
                    else
                    {
                        if (Convert.ToInt32(fechallena * 100 - ((Math.Truncate(fechallena)) * 100)) < 12)
                        {
                            fechallena = Math.Round(Convert.ToDouble(fechallena.ToString().Substring(0, 7)) + 0.0101, 4);
                        }
                        else
                        {
                            fechallena = Math.Round(Math.Truncate(fechallena) + 1.0101, 4);
                        }
                    }
                }

                //Pesos
                if (metodo == Metodo.Pesos)
                {
                    double[] distancias = new double[estacionesbase.Count];
                    // Weights come from pesos by position, in place of inverse distances. Filling
                    // otherwise follows the daily inverse-distance block.
                    distancias = pesos.ToArray();
                    ii = 0;
                    kk = 0;
                    double[] indicador = new double[estacionesbase.Count];
                    double[] datosllena = new double[estacionesbase.Count];
                    double distsum = 0;
                    List<bool> flag = new List<bool>();
                    foreach (string fecha in fechaaux)
                    {
                        if (datosaux[ii] == "")
                        {
                            flag = new List<bool>();
                            kk = 0;
                            distsum = 0;
                            indicador = new double[estacionesbase.Count];
                            datosllena = new double[estacionesbase.Count];
                            foreach (Serie serie in estacionesbase)
                            {
                                index = Estadistica.GetIndex1(serie.Fechas, Convert.ToDouble(fechaaux[ii]));
                                if (index > -1)
                                {
                                    if (index < serie.Fechas.Count())
                                    {
                                        indicador[kk] = 1;
                                        distsum += distancias[kk];
                                        datosllena[kk] = serie.Datos[index];
                                        flag.Add(true);
                                    }
                                    else
                                    {
                                        indicador[kk] = 0;
                                        datosllena[kk] = 0;
                                    }
                                }
                                else
                                {
                                    indicador[kk] = 0;
                                    datosllena[kk] = 0;
                                }
                                kk++;
                            }
                            kk = 0;
                            // At least two available base stations are needed, and the weighted
                            // sum is left for the final pass to round.
                            if (flag.Count > 1)
                            {
                                double datovar = 0;
                                foreach (Serie serie in estacionesbase)
                                {
                                    if (indicador[kk] == 1)
                                        datovar += datosllena[kk] * (distancias[kk] / distsum);
                                    kk++;
                                }
                                datosaux[ii] = datovar.ToString();
                                numlaguna++;
                            }
                        }
                        ii++;
                    }
                }
            }

            // Collects the non-empty entries as parallel, date-ordered arrays, with values rounded
            // to two decimals as in the other overload.
            int indice = 0;
            foreach (string i in datosaux)
            {
                if (i != "")
                {
                    fechasyear.Add(Convert.ToDouble(fechaaux[indice]));
                    datosyear.Add(Math.Round(Convert.ToDouble(datosaux[indice]), 2));
                }

                indice++;
            }
            Tuple<double[], double[], int> llenado = new Tuple<double[], double[], int>(fechasyear.ToArray(), datosyear.ToArray(), numlaguna);
            return llenado;
        }
        /// <summary>
        /// Reads a month number from a date string, using the characters from index 5 onward.
        /// Strings of five characters or fewer give 0. A six-character string gives its last
        /// character ("2001.1" gives 1). Longer strings give the two characters at index 5 and 6
        /// ("2001.0131" gives 1). Unlike the inline monthly parsing, no "0" is appended to a single
        /// digit.
        /// </summary>
        private static int ObtenNumMes(string fecha)
        {
            int numMes = 0;
            if (fecha.Length > 5)
                numMes = System.Convert.ToInt32((fecha.Length < 7) ? fecha.Substring(5, fecha.Length - 5) : fecha.Substring(5, 2));
            return numMes;
        }
    }
}
