/*
 * Builds per-year summaries, missing-value counts and correlation inputs from climate series whose
 * dates are doubles: yyyy for annual data, yyyy.mm for monthly data and yyyy.mmdd for daily data.
 * Most methods read the month from the date's text at positions 5–6, so they expect a four-digit
 * year followed by a one-character decimal separator. When the month ends in zero, the text loses
 * that digit (October becomes "1990.1"), and a "0" is put back after it. GetCoincidencias and the
 * series walks assume both series are sorted by ascending date. GetMes and GetYear supply the
 * per-month and per-year slices that GeneraSerieTemSupAnual uses. SerieToColumMatriz reshapes a
 * two-column table into a year-by-month or month-by-day grid with summary rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using basesclimatologicas;
using MathLib;

namespace Brisato
{
    /// <summary>
    /// A static class with no fields, so every method depends only on its arguments.
    /// </summary>
    public static class FuncionesMultiples
    {
        /// <summary>
        /// Walks the sorted date array data (yyyy.mm) and its values dataq one calendar year at a
        /// time. Each year whose share of 12 months with data reaches nRtenMin goes into the
        /// summary lists. Other years keep only their maximum, and that maximum is merged into the
        /// maxima series afterwards when it exceeds the mean of the complete years' maxima.
        /// </summary>
        public static List<double[]> ProcesaSeriesMens(double[] data, double[] dataq, int nRtenMin, int nDecimales, Tipo tipoP)
        {
            // Filled with ten arrays in the order added at the end. Arrays 0–2 and 5–9 have one
            // entry per accepted year, while arrays 3 and 4 can be longer because of the merged
            // incomplete-year maxima.
            var Result = new List<double[]> ();
            var data1 = data.ToList();
            var dataq1 = dataq.ToList();
            var matrizFR = new List<double>();
            var minimas = new List<double>();
            var mes = new List<double>();
            var maximas = new List<double>();
            var nRtenPM = new List<double>();
            var anio = new List<double>();
            var contAn = new List<double>();
            var contAnRFh = new List<double>();
            var contAnRFb = new List<double>();
            var contAnRFpm = new List<double>();
            var maximasPM = new List<double>();
            var FMaxPA = new List<double>();
            if (data1.Count >= 1) //Organizo la fechas en años y agrupo los respectivos datos en orden cronológico
	        {
                // efe is the last date and anior the first one; anior keeps its fractional month
                // part while it advances by whole years.
                var efe = data1[data1.Count - 1];
                double anior =data1[0];
                int anioi =(int)Math.Truncate(anior);
                // With a first date of 1990.03 and a last date of 2000.12, anior runs 1990.03,
                // 1991.03 … 2000.03 and stops at 2001.03. The last year is visited only when the
                // first date's fraction is not above the last date's fraction.
                while (anior <= efe)
                {
                    // The year loop can keep running after the lists are used up, and this guard
                    // leaves those years with nothing recorded.
                    if (data1.Count > 0)
                    {
                        var datan = data1.ToList();
                        var datanq = dataq1.ToList();
                        // GetDataQ is given copies, so it cannot shorten data1 or dataq1 itself.
                        // Its Item1 holds the dates it took for year anioi, and Item2 holds the
                        // matching values.
                        var Result1 = basesclimatologicas.buscar.GetDataQ(datan, datanq, anioi);
                        var Fechas = Result1.Item1; var Datos = Result1.Item2;
                        // Drops the consumed entries from the front of both lists so the next
                        // year's search starts after them. This assumes that the entries returned
                        // for a year are the leading ones.
                        data1.RemoveRange(0, Fechas.Count);
                        dataq1.RemoveRange(0, Fechas.Count);
                        if (Datos.Count() > 0)
                        {
                            // Percentage of the 12 months that have a value, rounded to
                            // nDecimales. For example, 9 values give 100 * 9 / 12 = 75.
                            float Nrten = (float) Math.Round(100.0 * (Datos.Count() / 12F), nDecimales);
                            // With nRtenMin = 80, a year with 75 % of its months present goes to
                            // the incomplete branch; a year with 10 of 12 months (83.33 %) is
                            // accepted.
                            if (Nrten >= nRtenMin)
                            {
                                //Años con su respectivo promedio
                                contAnRFpm.Add(anioi);
                                anio.Add((double)anioi);
                                contAn.Add(Math.Round(Datos.Sum(), nDecimales));
                                maximas.Add(Math.Round(Datos.Max(), nDecimales));
                                // Stores the missing percentage as a whole number. For a year at
                                // 75 % this stores 25.
                                nRtenPM.Add(Math.Round(100 - Nrten));
                                minimas.Add(Math.Round(Datos.Min(), nDecimales));
                                // The mean is always rounded to 2 decimals, whatever nDecimales
                                // is.
                                mes.Add(Math.Round(Datos.Average(), 2));

                                // Counts months with a value above zero. The next line counts
                                // months with a value of at least 1, and matrizFR keeps how many
                                // months were present.
                                contAnRFh.Add(Datos.Where(p => p > 0).Count());
                                contAnRFb.Add(Datos.Where(p => p >= 1).Count());
                                matrizFR.Add(Datos.Count());
                            }
                            else
                            {
                                // Incomplete years keep only the year and its maximum, in two
                                // parallel lists read together by index below.
                                FMaxPA.Add(anioi);
                                maximasPM.Add(Math.Round(Datos.Max(), nDecimales));
                            }
                        }
                    }

                    anior++;
                    anioi = (int)Math.Truncate(anior);
                }
            }
            // P is the mean of the accepted years' maxima. Without any accepted year nothing is
            // merged.
            if (maximas.Count > 0)
            {
                var P = maximas.Average();

                for (int i = 0; i < FMaxPA.Count; i++)
                {
                    if (maximasPM[i] > P)
                    {
                        // Insertion point that keeps anio ascending: with anio [2000, 2002] and an
                        // incomplete year 2001, a is 1, so 2001 and its maximum go between them.
                        int a = anio.Count(p => p < FMaxPA[i]);

                        anio.Insert(a, FMaxPA[i]);
                        maximas.Insert(a, maximasPM[i]);
                    }
                }
            }
            // Output order: accepted years, totals, missing %, years of maxima, maxima, minima,
            // means, count of values > 0, count of values >= 1, number of values.
            Result.Add(contAnRFpm.ToArray());
            Result.Add(contAn.ToArray());
            Result.Add(nRtenPM.ToArray());
            Result.Add(anio.ToArray());
            Result.Add(maximas.ToArray());
            Result.Add(minimas.ToArray());
            Result.Add(mes.ToArray());
            Result.Add(contAnRFh.ToArray());
            Result.Add(contAnRFb.ToArray());
            Result.Add(matrizFR.ToArray());

            return Result;

        }

        /// <summary>
        /// Series mensuales y anuales a partir de una serie diaria (fechas yyyy.mmdd), con el mismo orden que
        /// ProcesaSeriesMens da para cada periodo: [0] fechas mes (yyyy.mm), [1] totales, [2] % vacios, [3] fechas de
        /// maximos, [4] maximos, [5] minimos, [6] media, [7] dias con dato > 0, [8] dias con dato >= 1, [9] cantidad de
        /// datos; [10..19] lo mismo por año. Un mes (año) entra si sus dias con dato son al menos nRtenMes (nRtenAnio)
        /// por ciento; el maximo de uno incompleto entra si supera la media de los maximos, como en ProcesaSeriesMens.
        /// </summary>
        public static List<double[]> ProcesaSeriesDiarias(double[] fechas, double[] datos, int nRtenMes, int nRtenAnio, int nDecimales)
        {
            // Only forwards to buscar.ProcesaSeriesDiarias with the same arguments.
            return buscar.ProcesaSeriesDiarias(fechas, datos, nRtenMes, nRtenAnio, nDecimales);
        }

        /// <summary>
        /// Estimates how many values are missing between the first date in data and its last date,
        /// for the given time step, by subtracting the number of values in dataq from an expected
        /// count. An empty dataq returns 1 instead.
        /// </summary>
        public static double GetVacNum(double[] data, double[] dataq, Temporalidad tempSerie)
        {
            // result is an int, so every count is whole before it is widened to double on return.
            var result = 0;

            double Findat = data[0];
            double Ffdat =data[data.Count() - 1];



            if (dataq.Count() > 0)
            {
                switch (tempSerie)
                {
                    case Temporalidad.Anual:
                        // Annual: one value per year from the first year to the last year
                        // inclusive. For 1990–1999 with 8 values this gives 10 - 8 = 2.
                        result = (int)Ffdat - (int)Findat + 1 - dataq.Count();
                        break;
                    case Temporalidad.Mensual:
                        int AnioI = (int)Math.Truncate(Findat);
                        int AnioF = (int)Math.Truncate(Ffdat);
                        int Años = AnioF - AnioI + 1;
                        int Min;
                        int Mes; 

                        // Reads the first month from the date's text: "1990.05" gives 5, and
                        // "1990.1" (shorter than 7 characters) becomes "1" + "0" = 10.
                        if (Findat.ToString().Length < 7)
                           Min = Convert.ToInt32(Findat.ToString().Substring(5, 1) + "0");
                        else
                            Min = Convert.ToInt32(Findat.ToString().Substring(5, 2));


                        if (Ffdat.ToString().Length < 7)
                             Mes = Convert.ToInt32(Ffdat.ToString().Substring(5, 1) + "0");
                        else
                            Mes = Convert.ToInt32(Ffdat.ToString().Substring(5, 2));

                        // The expected monthly count is 12 per year in the span, plus the months
                        // left after the first month, plus the last month's number; the value
                        // count is then subtracted.
                        result = (12 * Años + (12 - Min) + Mes) - dataq.Count();
                        break;
                    case Temporalidad.Diaria:

                        int AnioId = (int)Math.Truncate(Findat);
                        int AnioFd = (int)Math.Truncate(Ffdat);
                        int Añosd = AnioFd - AnioId  + 1;

                        int Min1;
                        int Mes1;

                        // Only the month digits of a yyyy.mmdd date are read here; the day part is
                        // ignored, so "1990.0315" gives month 3.
                        if (Findat.ToString().Length < 7)
                            Min1 = Convert.ToInt32(Findat.ToString().Substring(5, 1) + "0");
                        else
                            Min1 = Convert.ToInt32(Findat.ToString().Substring(5, 2));


                        if (Ffdat.ToString().Length < 7)
                            Mes1 = Convert.ToInt32(Ffdat.ToString().Substring(5, 1) + "0");
                        else
                            Mes1 = Convert.ToInt32(Ffdat.ToString().Substring(5, 2));

                        // The daily expectation uses 365 days per year and 30 days per month for
                        // the partial first and last years.
                        result = (365 * Añosd + (365 - (12 - Min1) * 30) + Mes1 * 30) - dataq.Count();

                        break;
                }
                return result;
            }
            // Reached only when dataq is empty.
            return 1;
        }

        /// <summary>
        /// Same expected counts as GetVacNum, returned as the percentage of expected values that
        /// are missing. An empty dataq gives 0.
        /// </summary>
        public static double GetVacPorcentaje(double[] data, double[] dataq, Temporalidad tempSerie)
        {
            double result = 0;
            int vnum = 0;
            int vnumT = 0;

            double Findat = data[0];
            double Ffdat = data[data.Count() - 1];



            if (dataq.Count() > 0)
            {
                switch (tempSerie)
                {
                    case Temporalidad.Anual:
                        // Annual example: 1990–1999 with 8 values gives vnum = 2 and vnumT = 10,
                        // so 20 %.
                        vnum = 1 + (int)Ffdat - (int)Findat - dataq.Count();
                        vnumT = 1 + (int)Ffdat - (int)Findat;
                        break;
                    case Temporalidad.Mensual:
                        int AnioI = (int)Math.Truncate(Findat);
                        int AnioF = (int)Math.Truncate(Ffdat);
                        int Años = AnioF - AnioI + 1;
                        int Min;
                        int Mes;

                        if (Findat.ToString().Length < 7)
                            Min = Convert.ToInt32(Findat.ToString().Substring(5, 1) + "0");
                        else
                            Min = Convert.ToInt32(Findat.ToString().Substring(5, 2));


                        if (Ffdat.ToString().Length < 7)
                            Mes = Convert.ToInt32(Ffdat.ToString().Substring(5, 1) + "0");
                        else
                            Mes = Convert.ToInt32(Ffdat.ToString().Substring(5, 2));

                        vnum = (12 * Años + (12 - Min) + Mes) - dataq.Count();
                        vnumT = (12 * Años + (12 - Min) + Mes);
                        break;
                    case Temporalidad.Diaria:

                        int AnioId = (int)Math.Truncate(Findat);
                        int AnioFd = (int)Math.Truncate(Ffdat);
                        int Añosd = AnioFd - AnioId + 1;
                        int Min1;
                        int Mes1;

                        if (Findat.ToString().Length < 7)
                            Min1 = Convert.ToInt32(Findat.ToString().Substring(5, 1) + "0");
                        else
                            Min1 = Convert.ToInt32(Findat.ToString().Substring(5, 2));


                        if (Ffdat.ToString().Length < 7)
                            Mes1 = Convert.ToInt32(Ffdat.ToString().Substring(5, 1) + "0");
                        else
                            Mes1 = Convert.ToInt32(Ffdat.ToString().Substring(5, 2));

                        vnum = (365 * Añosd + (365 - (12 - Min1)  * 30) + Mes1 * 30) - dataq.Count();
                        vnumT = (365 * Añosd + (365 - (12 - Min1) * 30) + Mes1 * 30);
                        break;
                }
                // Computed in double after the 100.0 factor, so the integer counts are not cut off
                // by integer division.
                result = (100.0 * vnum / vnumT);
            }
            return result;
        }

        /// <summary>
        /// Tests whether Dato is a whole multiple of 1 + Inc / 100 using the IEEE remainder, which
        /// rounds the quotient to the nearest integer.
        /// </summary>
        public static bool IsDiv(double Dato,double Inc)
        {
            // With Inc = 50 the divisor is 1.5. Dato 3 gives remainder 0 and returns true; Dato 2
            // gives 2 - 1.5 * 1 = 0.5 and returns false. The comparison is exact, so only a
            // remainder of exactly zero in double arithmetic counts.
            double b = Math.IEEERemainder( Dato,(1+(Inc/100)));
            if((b==0))
                return true;
            else
                return false;   
        }

        /// <summary>
        /// Pairs the two series by equal dates and passes the paired values to MathLib's
        /// CalculaCorrelacionAp.
        /// </summary>
        public static double GetCorrApSerieXSerie(Serie data1, Serie data2)
        {
            double result;
            var result2 = GetCoincidencias(data1, data2);
            // Needs at least three pairs; with two or fewer the method returns 0 without calling
            // the library.
            if(result2.Item1.Count()>2)//Verificando si tiene mas de 2 datos en ambas series
                /*Se debe retornar el numero de la serie de correlacion*/
                result = MathLib.CalculaCorrelacionL.CalculaCorrelacionAp(result2.Item1, result2.Item2);
            else
                result = 0;
            return (result);
        }

        /// <summary>
        /// Pairs the two series by equal dates and returns MathLib's GetCoefAlfaBeta for the pairs
        /// as a two-value tuple.
        /// </summary>
        public static Tuple<double,double> GetCoefCorr (Serie data1,Serie data2)
        {
            Tuple<double, double> result;
            var result2 = GetCoincidencias(data1, data2);
            // Any pair at all is enough here. With none the tuple (0, 0) is returned.
            if (result2.Item1.Count()>0)//Verificando si hay datos en ambas series
            {
                result = MathLib.CalculaCorrelacionL.GetCoefAlfaBeta(result2.Item1, result2.Item2);
                return (result);
            }
            else
            {
                result = new Tuple<double, double>(0.0, 0.0);
                return (result);
            }
        }
        //Mirando las parejas en las precipitaciones para año
        public static Tuple<double[],double[]> GetCoincidencias(Serie data1,Serie data2)
        {
            //Lista para colocar la informacion de la primera serie para un determinado año y la informacion de la segunda serie para el mismo año
            List<double> Prec1 = new List<double>(), Prec2 = new List<double>();
            // Merge-joins two date-sorted series: con walks data1 and con2 walks data2, and each
            // equal date adds one value from each series to the parallel output arrays. The output
            // arrays always have the same length, and their order follows the dates.
            int con = 0, con2 = 0;
            // Stops as soon as either index reaches the end of its series, so dates after the
            // shorter series ends are never compared.
            while (data1.Datos.Count() > 0 && data2.Datos != null && con<data1.Datos.Count()&&con2<data2.Datos.Count())
            {
                // Dates pass through their text form and back before comparing, and equality is
                // tested exactly on the resulting doubles.
                double d1 = Convert.ToDouble(data1.Fechas[con].ToString());
                double d2 = 0; 


                if (data2.Fechas.Length>0)
                {
                    d2 = Convert.ToDouble(data2.Fechas[con2].ToString());
                }
                // Example: data1 dates [1990, 1991, 1993] and data2 dates [1991, 1992, 1993]. 1990
                // < 1991 moves con; 1991 = 1991 is paired; 1993 > 1992 moves con2; 1993 = 1993 is
                // paired. The result holds two pairs.
                if(d1 < d2)
	            {
                    con = con + 1;
	            }
                if (d1 == d2)
	            {
                    //Gurado info y analisis
                        Prec1.Add(data1.Datos[con]);
                        Prec2.Add(data2.Datos[con2]);
                        con = con + 1;
                        con2 = con2 + 1;
	            }
                else if (d1 > d2)
	            {
                    con2=con2+1;
		            
	            }
                
            }
            //else si la serie 2 es mayor de un año cualquiera, guardo el primer dato para el año del la serie 2 y aumento la variable contador 2 de la serie
            var Result = new Tuple<double[], double[]>(Prec1.ToArray(), Prec2.ToArray());
            return Result;
        }
        /// <summary>
        /// Like GetCoincidencias, but an equal date adds a pair only when its month, read from the
        /// date text, equals mes. This gives the paired values of one calendar month across the
        /// years.
        /// </summary>
        public static Tuple<double[], double[]> GetCoincidenciasMes(Serie data1, Serie data2,int mes)
        {
            //Lista para colocar la informacion de la primera serie para un determinado año y la informacion de la segunda serie para el mismo año
            List<double> Prec1 = new List<double>(), Prec2 = new List<double>();
            int con = 0, con2 = 0;
            int mesfinal = 0;
            // Either series being empty returns two empty arrays; otherwise the dates are read
            // again on every pass.
            if (data1.Datos.Count() > 0 && data2.Datos.Count() > 0)
            {
                double d1 = Convert.ToDouble(data1.Fechas[con].ToString());
                double d2 = Convert.ToDouble(data2.Fechas[con2].ToString());

                while (con < data1.Datos.Count() && con2 < data2.Datos.Count())
                {
                    d1 = Convert.ToDouble(data1.Fechas[con].ToString());
                    d2 = Convert.ToDouble(data2.Fechas[con2].ToString());

                    if (d1 == d2)
                    {
                        // Same month parse as elsewhere: "1990.05" gives 5, and "1990.1" gives 10.
                        if (d1.ToString().Length < 7)
                            mesfinal = Convert.ToInt32(d1.ToString().Substring(5, 1) + "0");
                        else
                            mesfinal = Convert.ToInt32(d1.ToString().Substring(5, 2));

                        if (mes == mesfinal)
                        {
                            Prec1.Add(data1.Datos[con]);
                            Prec2.Add(data2.Datos[con2]);
                            con = con + 1;
                            con2 = con2 + 1;
                        }
                    }
                    // After the match check, these two tests move whichever index has the smaller
                    // date, and move both when the dates are equal. An equal date in another month
                    // is therefore skipped in both series.
                    if (d1 <= d2)
                    {
                        con = con + 1;
                    }
                    if (d1 >= d2)
                    {
                        con2 = con2 + 1;
                    }
                }
            }
            var Result = new Tuple<double[], double[]>(Prec1.ToArray(), Prec2.ToArray());
            return Result;
        }

        /// <summary>
        /// Returns, in their original order, the values of data1 whose date text has month number
        /// mes (1–12).
        /// </summary>
        public static double[] GetMes(Serie data1,int mes)
        {
            var ient = new List<double>();
            var mesinicial = new int();

            for (int i = 0; i < data1.Datos.Count(); i++)
            {
                    // A month ending in zero loses a digit in the text ("1995.1" for October), so
                    // "0" is put back to get 10.
                    if (data1.Fechas[i].ToString().Length < 7)
                    mesinicial = Convert.ToInt32(data1.Fechas[i].ToString().Substring(5,1) +"0");
                    else
                        mesinicial = Convert.ToInt32(data1.Fechas[i].ToString().Substring(5, 2));

                    if (mesinicial == mes)
                    {
                        ient.Add(data1.Datos[i]);
                    }
            }
            var Result = ient.ToArray();
            return Result;
        }

        /// <summary>
        /// Returns the values whose date is inside [fechaI, fechaF] and whose month is mes. Data
        /// and Dataf are parallel arrays, and the loop runs over Data's length.
        /// </summary>
        public static double[] GetMes(double[] Data, double[] Dataf, int mes, double fechaI, double fechaF)
        {
            var List1 = new List<double>();
            // Both bounds are truncated to one decimal: 1990.05 * 10 = 19900.5, which truncates to
            // 19900, so fechaI becomes 1990.0.
            fechaI=Math.Truncate(fechaI * 10)/10;
            fechaF = Math.Truncate(fechaF * 10) / 10;
            var mesinicial = new int();
            for (int i = 0; i < Data.Count(); i++)
            {
                // The range test comes first, so dates outside the bounds are never parsed for
                // their month.
                if (Dataf[i] >= fechaI && Dataf[i] <= fechaF)
                {
                    if (Dataf[i].ToString().Length < 7)
                        mesinicial = Convert.ToInt32(Dataf[i].ToString().Substring(5, 1) + "0");
                    else
                        mesinicial = Convert.ToInt32(Dataf[i].ToString().Substring(5, 2));
                    if (mesinicial == mes)
                    {
                        List1.Add(Data[i]);
                    }
                }

            }
            var Result = List1.ToArray();
            return Result;
        }

        /// <summary>
        /// Passing double.MinValue and double.MaxValue gives infinite bounds after the truncation
        /// step, because multiplying them by 10 overflows to -Infinity and +Infinity. Every date
        /// passes the range test, and only the month filter applies.
        /// </summary>
        public static double[] GetMes(double[] Data, double[] Dataf, int mes)
        {
            return GetMes(Data, Dataf, mes, double.MinValue, double.MaxValue);
        }

        /// <summary>
        /// Tabla de dos columnas (fecha como numero yyyy.mmdd / yyyy.mm / yyyy, valor) de las filas de data cuya
        /// fecha (columna 0, texto yyyymmdd / yyyymm / yyyy como lo lee SerieToColumMatriz) y valor (columna 1) son
        /// numeros; las demas filas (vacios) se omiten.
        /// </summary>
        public static DataTable SerieToColumLimpia(DataTable data, Temporalidad tempSerie)
        {
            DataTable Result = new DataTable();
            Result.Columns.Add("Fecha", typeof(double));
            Result.Columns.Add("Valor", typeof(double));
            foreach (DataRow row in data.Rows)
            {
                string f = row[0].ToString().Trim();
                double v;
                // A row is skipped when its date text is shorter than 4 characters, contains a
                // non-digit, or when its value does not parse as a double in the current culture.
                if (f.Length < 4 || !double.TryParse(row[1].ToString(), out v) || !f.All(char.IsDigit))
                    continue;
                // For daily data, "19900315" becomes 1990 + 3 / 100 + 15 / 10000 = 1990.0315. For
                // monthly data, "199003" becomes 1990.03, and annual data keeps only the year.
                double fecha = Convert.ToInt32(f.Substring(0, 4));
                if (tempSerie != Temporalidad.Anual && f.Length >= 6)
                    fecha += Convert.ToInt32(f.Substring(4, 2)) / 100.0;
                if (tempSerie == Temporalidad.Diaria && f.Length >= 8)
                    fecha += Convert.ToInt32(f.Substring(6, 2)) / 10000.0;
                // Rounding to 4 decimals removes the floating-point noise left by the divisions,
                // so equal dates compare equal later.
                Result.Rows.Add(Math.Round(fecha, 4), v);
            }
            return Result;
        }

        /// <summary>
        /// Reshapes a table of (date text, value) rows into a grid for display. Daily data gets one
        /// row per month with day columns. Monthly data gets one row per year with month columns
        /// and five summary rows. Annual data gets one row per year with a value and the same five
        /// summary rows.
        /// </summary>
        public static DataTable SerieToColumMatriz(DataTable data, Temporalidad tempSerie)
        {
            DataTable Result = new DataTable();
            // The grid is built only when the input has more than two columns. Otherwise the same
            // DataTable instance is returned unchanged.
            if (data.Columns.Count > 2)
            {

                var x = 0;
                if (tempSerie == Temporalidad.Diaria)
                {

                    // Daily layout: column 0 holds the year as text, column 1 (named "Año") holds
                    // the month number, and columns 2–32 hold days 1–31.
                    Result.Columns.Add("Fecha", typeof(string));
                    Result.Columns[0].MaxLength = 20;
                    Result.Columns.Add("Año", typeof(double));
                    Result.Columns.Add("1", typeof(double));
                    Result.Columns.Add("2", typeof(double));
                    Result.Columns.Add("3", typeof(double));
                    Result.Columns.Add("4", typeof(double));
                    Result.Columns.Add("5", typeof(double));
                    Result.Columns.Add("6", typeof(double));
                    Result.Columns.Add("7", typeof(double));
                    Result.Columns.Add("8", typeof(double));
                    Result.Columns.Add("9", typeof(double));
                    Result.Columns.Add("10", typeof(double));
                    Result.Columns.Add("11", typeof(double));
                    Result.Columns.Add("12", typeof(double));
                    Result.Columns.Add("13", typeof(double));
                    Result.Columns.Add("14", typeof(double));
                    Result.Columns.Add("15", typeof(double));
                    Result.Columns.Add("16", typeof(double));
                    Result.Columns.Add("17", typeof(double));
                    Result.Columns.Add("18", typeof(double));
                    Result.Columns.Add("19", typeof(double));
                    Result.Columns.Add("20", typeof(double));
                    Result.Columns.Add("21", typeof(double));
                    Result.Columns.Add("22", typeof(double));
                    Result.Columns.Add("23", typeof(double));
                    Result.Columns.Add("24", typeof(double));
                    Result.Columns.Add("25", typeof(double));
                    Result.Columns.Add("26", typeof(double));
                    Result.Columns.Add("27", typeof(double));
                    Result.Columns.Add("28", typeof(double));
                    Result.Columns.Add("29", typeof(double));
                    Result.Columns.Add("30", typeof(double));
                    Result.Columns.Add("31", typeof(double));

                    var Year = 0;
                    var Month = 0;
                    var Day = 0;
                    var ail = 0;
                    var bil = 0;
                    var cap = 0.0;
                    // The date text must be at least yyyymmdd long, and column 1 must convert to
                    // double, or Convert throws.
                    while (x < data.Rows.Count)
                    {
                        Year = Convert.ToInt32(data.Rows[x][0].ToString().Substring(0, 4));
                        Month = Convert.ToInt32(data.Rows[x][0].ToString().Substring(4, 2));
                        Day = Convert.ToInt32(data.Rows[x][0].ToString().Substring(6, 2));
                        cap = Convert.ToDouble(data.Rows[x][1]);
                        // A new row starts whenever the year or the month changes from the
                        // previous row. ail and bil start at 0, so the first input row always
                        // opens one. Rows must be grouped by month, or a month is split over
                        // several grid rows.
                        if (Year != ail || Month != bil)
                        {
                            Result.Rows.Add(new object[] { });
                            Result.Rows[Result.Rows.Count - 1][0] = Year.ToString();
                            Result.Rows[Result.Rows.Count - 1][1] = (double)Month;
                        }
                        ail = Year;
                        bil = Month;
                        // Day d lands in column d + 1, so day 1 goes to column index 2, labelled
                        // "1".
                        Result.Rows[Result.Rows.Count - 1][Day + 1] = cap;
                        x++;
                    }
                }
                if (tempSerie == Temporalidad.Mensual)
                {

                    // Monthly layout: column 0 holds the year text and columns 1–12 hold months
                    // 1–12, whatever header each column carries.
                    Result.Columns.Add("Fecha", typeof(string));
                    Result.Columns[0].MaxLength = 20;
                    // ADO.NET gives a column added with an empty name a default name of its own.
                    Result.Columns.Add("",typeof(double));
                    Result.Columns.Add("",typeof(double));
                    Result.Columns.Add("",typeof(double));
                    Result.Columns.Add("Promedio",typeof(double));
                    Result.Columns.Add("M. Max",typeof(double));
                    Result.Columns.Add("M. Min",typeof(double));
                    Result.Columns.Add("Desv. Estand",typeof(double));
                    Result.Columns.Add("",typeof(double));
                    Result.Columns.Add("",typeof(double));
                    Result.Columns.Add("",typeof(double));
                    Result.Columns.Add("",typeof(double));
                    Result.Columns.Add("",typeof(double));
                    
                    
                    double Year = 0;
                    var Month = 0;
                    double mal = 0.0; 
                    double cap = 0.0;

                    while (x < data.Rows.Count)
                    {
                        Year = Convert.ToInt32(data.Rows[x][0].ToString().Substring(0, 4));
                        Month = Convert.ToInt32(data.Rows[x][0].ToString().Substring(4, 2));
                        cap = Convert.ToDouble(data.Rows[x][1]);

                        // One grid row per year; mal holds the previous row's year and starts at
                        // 0, so the first row always opens a new grid row.
                        if (Year != mal)
                        {
                            Result.Rows.Add(new object[] { });
                            Result.Rows[Result.Rows.Count - 1][0] = Year.ToString();

                        }
                        // The month number is used directly as the column index, so month 3 goes
                        // to column 3.
                        Result.Rows[Result.Rows.Count - 1][Month] = cap;
                        

                        mal = Year;
                        x++;
                    }
                    //Filas de estadistica
                    Result.Rows.Add(new object[] { });
                    Result.Rows.Add(new object[] { });
                    Result.Rows.Add(new object[] { });
                    Result.Rows.Add(new object[] { });
                    Result.Rows.Add(new object[] { });

                    // Labels the five summary rows just appended; the indices count back from the
                    // end of the table.
                    Result.Rows[Result.Rows.Count - 5][0] = "MEDIA:";
                    Result.Rows[Result.Rows.Count - 4][0] = "MAX:";
                    Result.Rows[Result.Rows.Count - 3][0] = "MIN:";
                    Result.Rows[Result.Rows.Count - 2][0] = "DESV. EST:";
                    Result.Rows[Result.Rows.Count - 1][0] = "COEF. DE VAR:";
                    int ai = 1;
                    double prom=0,Max=0,Min=0,desvE=0,Cvar=0;
                    //Estadistica faltante
                    while (ai < Result.Columns.Count)
                    {
                        // Each statistic covers rows 0 to Rows.Count - 5, the index of the first
                        // summary row, so the label rows are passed as the range end. Rows.Count
                        // does not change during this loop, because the cells are only assigned.
                        prom = Estadistica.ColumToDouble(Result, ai, 0, Result.Rows.Count - 5).Average();
                        Max = Estadistica.ColumToDouble(Result, ai, 0, Result.Rows.Count - 5).Max();
                        Min = Estadistica.ColumToDouble(Result, ai, 0, Result.Rows.Count - 5).Min();
                        desvE = Estadistica.GetDesvEst(Estadistica.ColumToDouble(Result, ai, 0, Result.Rows.Count - 5));
                        // The row labelled "COEF. DE VAR:" receives Estadistica.GetSesgo of the
                        // column.
                        Cvar = Estadistica.GetSesgo(Estadistica.ColumToDouble(Result, ai, 0, Result.Rows.Count - 5));
                        Result.Rows[Result.Rows.Count - 5][ai] = prom;
                        Result.Rows[Result.Rows.Count - 4][ai] = Max;
                        Result.Rows[Result.Rows.Count - 3][ai] = Min;
                        Result.Rows[Result.Rows.Count - 2][ai] = desvE;
                        Result.Rows[Result.Rows.Count - 1][ai] = Cvar;
                        ai++;
                    }
                }

                if (tempSerie == Temporalidad.Anual)
                {

                    // Annual layout: column 0 holds the year as text and column 1 the value.
                    Result.Columns.Add("Fecha", typeof(string));
                    Result.Columns[0].MaxLength = 20;

                    Result.Columns.Add("Data", typeof(double));
                    int j = 0;
                    double prom=0,Max=0,Min=0,desvE=0,Cvar=0,satt=0,att=0;
                    while (j < data.Rows.Count)
                    {
                        satt=Convert.ToDouble(data.Rows[j][0].ToString());
                        // Rows whose value text is empty are left out. Any other value must
                        // convert to double or Convert throws.
                        if (data.Rows[j][1].ToString() != "")
                        {
                            att = Convert.ToDouble(data.Rows[j][1].ToString());
                            Result.Rows.Add(new object[] { });
                            Result.Rows[Result.Rows.Count - 1][0] = satt.ToString();
                            Result.Rows[Result.Rows.Count - 1][1] = att;
                        }
                        j++;
                    }
                    // Five summary rows are appended after the data, as in the monthly layout.
                    Result.Rows.Add(new object[] { });
                    Result.Rows.Add(new object[] { });
                    Result.Rows.Add(new object[] { });
                    Result.Rows.Add(new object[] { });
                    Result.Rows.Add(new object[] { });

                    Result.Rows[Result.Rows.Count - 5][0] = "MEDIA:";
                    Result.Rows[Result.Rows.Count - 4][0] = "MAX:";
                    Result.Rows[Result.Rows.Count - 3][0] = "MIN:";
                    Result.Rows[Result.Rows.Count - 2][0] = "DESV. EST:";
                    Result.Rows[Result.Rows.Count - 1][0] = "COEF. DE VAR:";
                    
                    //Estadistica faltante
                        int ai = 1;
                        // Only column 1 holds numbers here, so this loop runs once.
                        while (ai < Result.Columns.Count)
                        {
                            prom = Estadistica.ColumToDouble(Result, ai, 0, Result.Rows.Count - 5).Average();
                            Max = Estadistica.ColumToDouble(Result, ai, 0, Result.Rows.Count - 5).Max();
                            Min = Estadistica.ColumToDouble(Result, ai, 0, Result.Rows.Count - 5).Min();
                            desvE = Estadistica.GetDesvEst(Estadistica.ColumToDouble(Result, ai, 0, Result.Rows.Count - 5));
                            Cvar = Estadistica.GetSesgo(Estadistica.ColumToDouble(Result, ai, 0, Result.Rows.Count - 5));
                            Result.Rows[Result.Rows.Count - 5][ai] = prom;
                            Result.Rows[Result.Rows.Count - 4][ai] = Max;
                            Result.Rows[Result.Rows.Count - 3][ai] = Min;
                            Result.Rows[Result.Rows.Count - 2][ai] = desvE;
                            Result.Rows[Result.Rows.Count - 1][ai] = Cvar;
                            ai++;
                        }
                }




            }
            else
            {
                // Returns the input itself, not a copy, so changes made by the caller reach the
                // original table.
                Result = data;
            }
            return Result;
        }

        /// <summary>
        /// Classifies months 1–12 as hot or cold against the mean of all values. For each year it
        /// takes the percentage of values in hot and cold months. Only years whose percentages are
        /// both below the limits in k get a value: the annual total for precipitation and the
        /// annual maximum for discharge. The returned tuple holds the kept years and values twice,
        /// as separate arrays.
        /// </summary>
        public static Tuple<double[],double[],double[],double[]> GeneraSerieTemSupAnual(Serie data,int[] k)
        {


            var B = data.Datos;
            var flechas = data.Fechas;
            var nucleoc = new List<string>();
            var anioc = new List<string>();
            var nucleocan = new List<string>();

            var bnucleoc = new List<double>();
            var caba = new List<double>();

            //Para calcular el valor intermedio y los años calidos y frios
            var promintt =B.Average();

            var pAcu=0.0;
            var pAcu2 = 0.0;


            double y1, y2;
            y1 = flechas[0];
            y2 = flechas[flechas.Count() - 1];


            // The first and last years come from the first four characters of the date text. One
            // entry per year is created from the first year through the last, including years with
            // no data.
            int ynt = Convert.ToInt32((y1).ToString().Substring(0,4));
            int yfinal = Convert.ToInt32((y2).ToString().Substring(0,4));
            int yp = ynt;
            while (yp <= yfinal)
            {
                //Para calcular el valor intermedio y los años calidos y frios
                nucleoc.Add(yp.ToString());
                anioc.Add("");
                    
                nucleocan.Add(yp.ToString());
                nucleocan.Add("");
                yp++;
            }
            var mesFrio = new List<int>();
            var mesCaliente = new List<int>();
            int nm = 0;
            double mesf = 0.0;
            // A month with an average at or below the overall mean counts as cold, and every other
            // month as hot, so together the two lists always hold the 12 months.
            while (nm < 12)
            {
                var datamens = GetMes(data,nm+1).ToList();
                // Each month 1–12 needs at least one value, because Average throws on an empty
                // list.
                mesf = datamens.Average();
                if (mesf<= promintt)
                {
                    mesFrio.Add(nm+1);
                }
                else
                {
                    mesCaliente.Add(nm+1);
                }
                nm++;
            }

            var p1 = 0;
            var p2 = 0;
            
            foreach (var g in nucleoc)
            {
                p1 = 0;
                p2 = 0;
                var iha = Convert.ToInt32(g);


                // GetYear scans the whole series for each year, so the cost grows with years times
                // values.
                var DateHeima = GetYear(data.Fechas, data.Datos, iha);
                

                var anualF = DateHeima.Item1.ToList();
                var anualD=DateHeima.Item2.ToList();

                //Calculando el porcentaje de calizo o frio
                for (int de = 0; de < anualF.Count; de++)
                {
                    int nc=0;
                    // The month is read from each date's text. A value counts as hot when
                    // Estadistica.GetIndex returns an index below mesCaliente.Count, and as cold
                    // otherwise.
                    if (anualF[de].ToString().Length<7)
                        nc = Estadistica.GetIndex(mesCaliente.ToArray(), Convert.ToInt32(anualF[de].ToString().Substring(5, 1) + "0"));
                    else
                        nc = Estadistica.GetIndex(mesCaliente.ToArray(), Convert.ToInt32(anualF[de].ToString().Substring(5,2)));
                    if (nc < mesCaliente.Count)
                    {
                        p1++; //p1 cuenta los datos en meses calientes
                    }
                    else
                    {
                        p2++; //p2 cuenta los datos en meses frios
                    }

                }
                var contsert=anualD.Sum();//Contando la seria anual
                //Utilizo la condicion para calcular la precipitacion acumulada o maxima
                if (mesCaliente.Count > 0)
                {
                    // This counts values, not distinct months. With 6 hot months and 3 values in
                    // them, pAcu is 100 * 3 / 6 = 50; with daily data it can pass 100.
                    pAcu = 100.0 * p1 / mesCaliente.Count;
                }
                else
                    pAcu = 0.0;

                if (mesFrio.Count > 0)
                {
                    pAcu2 = 100.0 * p2 / mesFrio.Count;
                }
                else
                    pAcu2 = 0.0;
                    
                // A year is kept only when its hot percentage is below k[0] and its cold
                // percentage is below k[1], so k must hold at least two entries.
                if(pAcu<k[0])
                if (pAcu2 < k[1])
                {
                    // Only precipitation and discharge set a value. For other parameters the year
                    // stays "" and is dropped below.
                    switch (data.parametro)
                {
                    case Parametro.Precipitacion:
                        anioc[iha-ynt]= contsert.ToString();
                        break;
                    case Parametro.Gasto:
                        if (anualD.Count > 0)
                            {
                                anioc[iha - ynt] =anualD.Max().ToString();
                        }
                        break;
                }
                    }
               }
            int nh=0;
            // anioc is indexed like nucleoc (year minus first year), so nh matches each kept value
            // to its year.
            foreach (var ft in anioc)//Recorriendo los años que tienen dato
            {
                if (ft != "")
                {
                    bnucleoc.Add(Math.Round((Convert.ToDouble(nucleoc[nh])), 2));
                    caba.Add(Math.Round(Convert.ToDouble(anioc[nh]), 2));
                }
                    nh++;
            }
            // Items 3 and 4 are built from the same lists as Items 1 and 2, so they hold equal
            // contents in separate arrays.
            var Result = new Tuple<double[],double[],double[],double[]> (bnucleoc.ToArray(), caba.ToArray(), bnucleoc.ToArray(),caba.ToArray());
            return Result;
        }

        /// <summary>
        /// Returns, in their original order, the dates and values whose first four date characters
        /// equal anio. Fecha must be at least as long as Datos, because the loop runs over Datos.
        /// </summary>
        public static Tuple<double[], double[]> GetYear(double[] Fecha, double[] Datos, int anio)
        {
            List<double> Dsd = new List<double>(), Dsd2 = new List<double>();
            int CNt = 0;
            int anioc = 0;
            while (CNt < Datos.Count())
                {
                // The year comes from the text of the date, so a date must print with its
                // four-digit year first.
                anioc =Convert.ToInt32(Fecha[CNt].ToString().Substring(0, 4));

                if (anioc == anio)
                {
                    Dsd.Add((Fecha[CNt]));
                    Dsd2.Add(Datos[CNt]);
                }
                CNt = CNt + 1;
            }
            var Result = new Tuple<double[], double[]>(Dsd.ToArray(), Dsd2.ToList().ToArray());
            return Result;
        }

        //parametros generales de estadistica

        public static double GetR(double Z_12, double H_12, double cateto )
        {
            // A quadratic in H_12 is chosen by the band that cateto falls in: below 2.5, 7.5,
            // 12.5, 17.5, 22.5, 27.5, 35, 45, 55 or 80, or 80 and above. R is then divided by
            // Z_12.
            double Indic=0.0;
            double R = 0.0;
            // Each test applies only when the earlier ones failed, so the bands are half-open:
            // cateto 7.5 uses the 12.5 band.
            if (cateto < 2.5)
            {
                R = ((-0.0007) * Math.Pow(H_12, 2) + 0.2471 * H_12 - 0.1992);
            }
            else
            {
                if (cateto < 7.5)
                {
                    R = (-0.0007) * Math.Pow(H_12, 2) + 0.3011 * H_12 - 0.2648;
                }
                else
                {
                    if (cateto < 12.5)
                    {
                        R = (-0.0007 * Math.Pow(H_12, 2) + 0.3575 * H_12 - 0.2297);
                    }
                    else
                    {
                        if (cateto < 17.5)
                        {
                            R = ((-0.0009) * Math.Pow(H_12, 2) + 0.43225 * H_12 - 0.229);
                        }
                        else
                        {
                            if (cateto < 22.5)
                            {
                                R = ((-0.0015) * Math.Pow(H_12, 2) + 0.5365 * H_12 - 0.4084);
                            }
                            else
                            {
                                if (cateto < 27.5)
                                {
                                    R =
                                        ((-0.0026) * Math.Pow(H_12, 2) + 0.6672 * H_12 - 0.8346);
                                }
                                else
                                {
                                    if (cateto < 35)
                                    {
                                        R = ((-0.0021) * (Math.Pow(H_12, 2)) + 0.6537 * H_12 + 0.098);
                                    }
                                    else
                                    {
                                        {
                                            if (cateto < 45)
                                            {
                                                R = (((-0.0019) * (Math.Pow(H_12, 2)) + 0.6602 * H_12) - 0.0053);
                                            }
                                            else
                                            {
                                                if (cateto < 55)
                                                {
                                                    R= (((-0.0022) * (Math.Pow(H_12, 2))) + 0.7198 * H_12) - 1.1642;
                                                }
                                                else
                                                {
                                                    if (cateto < 80)
                                                    {
                                                        R= (((-0.0024) * (Math.Pow(H_12, 2)) + 0.7619 * H_12) - 1.3003);
                                                    }
                                                    else
                                                    {
                                                        R=(((-0.0023) * (Math.Pow(H_12, 2)) + 0.7721 * H_12) - 0.7906);
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }

                            }

                        }

                    }

                }

            }
            // Example: cateto 10 and H_12 = 10 give R = -0.07 + 3.575 - 0.2297 = 3.2753, so Z_12 =
            // 2 returns 1.63765. Z_12 = 0 gives an infinite result, or NaN if R is also 0.
            Indic = R / Z_12;
            return Indic; 
        }
        /// <summary>
        /// Maps a parameter to a short label for display.
        /// </summary>
        public static string ParametroToIndic(Parametro i)
        {
            string Result;
            switch (i)
		    {
                case Parametro.Precipitacion:
                    Result= "SPI 3";
                    break;
                case Parametro.Evaporacion:
                    Result = "SPEI 3";
                    break;
                case Parametro.Tem_obs:
                    Result = "SPT 3";
                    break;
                case Parametro.Temp_max:
                    Result = "Temp Max";
                    break;
                case Parametro.Temp_min:
                    Result = "Temp Min";
                    break;
                case Parametro.Granizo:
                    Result = "Gra";
                    break;
                case Parametro.Neblina:
                    Result = "Neb";
                    break;
                case Parametro.Cobertura_Cielo:
                    Result = "C Cie";
                    break;
                case Parametro.Tormentas_Electricas:
                    Result = "T Elec";
                    break;
                // Parameters without a case, such as Gasto, map to an empty string.
                default:
                    Result = "";
                    break;
		    }
            return Result;

            
        }

        /// <summary>
        /// Uses the same bands and coefficients as GetR, but H_12 selects the band and the
        /// quadratic is taken in Z_12. The result is returned without any division.
        /// </summary>
        public static double GetP602(double Z_12, double H_12)
        {
            double P602 = 0;
            double R = 0.0;
            // Example: H_12 = 10 falls in the 12.5 band, and Z_12 = 10 gives -0.07 + 3.575 -
            // 0.2297 = 3.2753.
            if (H_12 < 2.5)
            {
                R = ((-0.0007) * Math.Pow(Z_12, 2) + 0.2471 * Z_12 - 0.1992);
            }
            else
            {
                if (H_12 < 7.5)
                {
                    R = (-0.0007) * Math.Pow(Z_12, 2) + 0.3011 * Z_12 - 0.2648;
                }
                else
                {
                    if (H_12 < 12.5)
                    {
                        R = (-0.0007 * Math.Pow(Z_12, 2) + 0.3575 * Z_12 - 0.2297);
                    }
                    else
                    {
                        if (H_12 < 17.5)
                        {
                            R = ((-0.0009) * Math.Pow(Z_12, 2) + 0.43225 * Z_12 - 0.229);
                        }
                        else
                        {
                            if (H_12 < 22.5)
                            {
                                R = ((-0.0015) * Math.Pow(Z_12, 2) + 0.5365 * Z_12 - 0.4084);
                            }
                            else
                            {
                                if (H_12 < 27.5)
                                {
                                    R =
                                        ((-0.0026) * Math.Pow(Z_12, 2) + 0.6672 * Z_12 - 0.8346);
                                }
                                else
                                {
                                    if (H_12 < 35)
                                    {
                                        R = ((-0.0021) * (Math.Pow(Z_12, 2)) + 0.6537 * Z_12 + 0.098);
                                    }
                                    else
                                    {
                                        {
                                            if (H_12 < 45)
                                            {
                                                R = (((-0.0019) * (Math.Pow(Z_12, 2)) + 0.6602 * Z_12) - 0.0053);
                                            }
                                            else
                                            {
                                                if (H_12 < 55)
                                                {
                                                    R = (((-0.0022) * (Math.Pow(Z_12, 2))) + 0.7198 * Z_12) - 1.1642;
                                                }
                                                else
                                                {
                                                    if (H_12 < 80)
                                                    {
                                                        R = (((-0.0024) * (Math.Pow(Z_12, 2)) + 0.7619 * Z_12) - 1.3003);
                                                    }
                                                    else
                                                    {
                                                        R = (((-0.0023) * (Math.Pow(Z_12, 2)) + 0.7721 * Z_12) - 0.7906);
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }

                            }

                        }

                    }

                }

            }
            // P602 only renames R; no further scaling is applied.
            P602 = R;
            return P602; 
        }

        }
}
