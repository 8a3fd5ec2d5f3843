/*
 * Builds weather-station objects and fills each one's list of climatological series from one of
 * several sources: queries through buscar.GetSeries or GetSeriesDiaraOnly, the tables of a
 * System.Data.DataSet in AddSeries, zero-length arrays for a station with no data yet, or a byte
 * array written earlier by ToBits. A successful GetSeries call returns 22 arrays, which are paired
 * into 17 Serie objects per parameter: one daily series, eight monthly statistics and eight annual
 * statistics. In the query constructors that check the result, any count other than 22 adds a
 * message to Errores and builds no series for that parameter. ToBits and ToBits(bool) write
 * length-prefixed frames that the two byte-array constructors read back, and the bool variants
 * also carry ntconv. Each writer and its reader must change together.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ShapeRW;
using lanlemex;
using basesclimatologicas;

namespace Brisato
{
    /// <summary>
    /// Holds one station's identity, coordinates, source database and Serie list. Every Serie built
    /// here receives this instance as its station reference. The serialization pairs below depend
    /// on this field order: Codigo, Name, CoorGeo, CoorUTM, then ntconv in the bool variants, then
    /// Series.
    /// </summary>
    public class Estacion
    {
        /// <summary>
        /// Station code, passed as text to every buscar call and to each Serie. Its first two
        /// characters form the *.EST file pattern checked by the constructors that look in the data
        /// folder, so those constructors need a code at least two characters long, or Substring
        /// throws.
        /// </summary>
        public string Codigo;
        /// <summary>
        /// Nombre de la estacion
        /// </summary>
        public string Name;
        /// <summary>
        /// Coordenadas Geograficas de la estacion
        /// </summary>
        public Ubicacion CoorGeo;
        /// <summary>
        /// Coordenadas UTM de la estacion
        /// </summary>
        public Ubicacion CoorUTM;
        /// <summary>
        /// Starts at 50. The constructor that takes PosTabla replaces it with the mean of the
        /// annual TormentaConvectiva array when precipitation comes from the local source. Only
        /// ToBits(bool) and Estacion(byte[], bool) write and read it, so after a round trip through
        /// the other pair the value is back to 50.
        /// </summary>
        public double ntconv = 50;
        /// <summary>
        /// Coleccion de Series extraidas de la estacion
        /// </summary>
        public List<Serie> Series;
        /// <summary>
        /// Base de datos de la cual fue tomada la estacion
        /// </summary>
        public BasesDatos BaseData;
        /// <summary>
        /// Nombres de las Series no extraidas
        /// </summary>
        public List<string> Errores;
        /// <summary>
        /// Leaves every field at its default: Series, Errores, both coordinate sets and BaseData
        /// are unset and ntconv is 50. Code using such an instance must assign Series and both
        /// coordinates before iterating Series or calling ToBits, because both walk the list and
        /// call GetBytes on the coordinates.
        /// </summary>
        public Estacion()
        {
        }
        /// <summary>
        /// Extrae una estcion completa de la base de datos
        /// </summary>
        /// <param name="Codigo">Codigo de la estacion</param>
        /// <param name="name">Nombre la de estacion</param>
        /// <param name="fi">Fecha de inicio</param>
        /// <param name="ff">Fecha de fin</param>
        /// <param name="p"> Parametro a extrer </param>
        /// <param name="min">Cantidad minima de datos diarios requerido para generar los estadisticos mensuales
        /// y la cantidad minima de datos mensuales para generar los estadisticos anuales</param>
        public Estacion(string Codigo, string name, FuenteDatos op, int fi, int ff, Parametro p, int min)
        {
            // Errores is created before the query so the failure branch below always has a list to
            // append to, even when the very first call fails.
            this.Errores = new List<string>();
            // Name is stored here; the overloads without a name parameter leave it null, which
            // then reaches ToBits unchanged.
            this.Name = name;
            this.Codigo = Codigo;
            // Series starts empty, so a failed query still leaves an empty list rather than null,
            // and callers can iterate it safely after construction.
            Series = new List<Serie>();
            // Fetches every array for one parameter from source op between fi and ff. The
            // parameter goes in as its integer enum value and min as the last argument. The result
            // is a list of double arrays whose positions, not names, decide which statistic each
            // one feeds.
            List<double[]> Data = buscar.GetSeries(op, BaseData.ToString(), Codigo.ToString(), (int)p, fi, ff, min);

            // Exactly 22 arrays are expected: 0–1 feed the daily series, 2–11 the monthly ones and
            // 12–21 the annual ones. Any other count, including an empty list, skips all 17 series
            // and logs one message. A partial result never produces a partial set of series.
            if (Data.Count == 22)
            {

                // Daily totals pair Data[0] as first array with Data[1] as values. This is the
                // only daily series produced for the parameter.
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[0], Data[1], p, Tipo.Totales, Temporalidad.Diaria));
                // The monthly series share Data[2] as their first array and each take their own
                // second array from indices 3 to 11, except the maximum series two lines below.
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[2], Data[3], p, Tipo.Totales, Temporalidad.Mensual));
                // Monthly Vacios reads Data[4] against the same shared Data[2], so it lines up
                // entry for entry with the monthly totals just added.
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[2], Data[4], p, Tipo.Vacios, Temporalidad.Mensual));
                // Monthly maximums are the only monthly series with a different first array:
                // Data[5] instead of Data[2], with values in Data[6]. This is why indices 5 and 6
                // are used together and index 5 is never a value array.
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[5], Data[6], p, Tipo.Maximos, Temporalidad.Mensual));
                // Minima, Media, Diasclluvia, TormentaConvectiva and CantidadDatos then take
                // Data[7] to Data[11] in order, all against Data[2].
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[2], Data[7], p, Tipo.Minima, Temporalidad.Mensual));
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[2], Data[8], p, Tipo.Media, Temporalidad.Mensual));
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[2], Data[9], p, Tipo.Diasclluvia, Temporalidad.Mensual));
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[2], Data[10], p, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                // Ninth monthly series. The parameter now has 9 series in the list: 1 daily and 8
                // monthly.
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[2], Data[11], p, Tipo.CantidadDatos, Temporalidad.Mensual));

                // The annual series repeat the monthly layout shifted by ten. Data[12] is the
                // shared first array, the values run from 13 to 21, and maximums use Data[15] with
                // Data[16]. For example, monthly Media reads Data[8] and annual Media reads
                // Data[18].
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[12], Data[13], p, Tipo.Totales, Temporalidad.Anual));
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[12], Data[14], p, Tipo.Vacios, Temporalidad.Anual));
                // Annual maximums again take their own first array, Data[15], matching the monthly
                // pairing of Data[5] with Data[6].
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[15], Data[16], p, Tipo.Maximos, Temporalidad.Anual));
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[12], Data[17], p, Tipo.Minima, Temporalidad.Anual));
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[12], Data[18], p, Tipo.Media, Temporalidad.Anual));
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[12], Data[19], p, Tipo.Diasclluvia, Temporalidad.Anual));
                // Annual TormentaConvectiva sits at Data[20]. The PosTabla constructor averages
                // this same index to set ntconv.
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[12], Data[20], p, Tipo.TormentaConvectiva, Temporalidad.Anual));
                // Last of the 17 series for this parameter; 8 of them are annual.
                this.Series.Add(new Serie(this.Codigo.ToString(), this, Data[12], Data[21], p, Tipo.CantidadDatos, Temporalidad.Anual));
            }
            else
            {
                // Only a message with the code is kept, and Series stays empty. The caller learns
                // of the failure by reading Errores, not from an exception.
                this.Errores.Add(" Error en la Funcion : Estacion.Estacion  Codigo :" + Codigo);
            }
        }
        /// <summary>
        /// Extrae de la base de datos los parametros marcados (p[k] marca el parametro k - 1, como ParaActivos)
        /// </summary>
        public Estacion(string Codigo, string name, FuenteDatos op, int fi, int ff, bool[] p, int min)
        {
            // Errores and Series are created here and then filled only by appending the results of
            // the per-parameter instances below.
            this.Errores = new List<string>();
            this.Name = name;
            this.Codigo = Codigo;
            Series = new List<Serie>();
            // k stops at whichever limit comes first, the end of p or 9. A p of length 4 checks k
            // = 1, 2, 3. A p of length 20 checks only k = 1 to 9. A p of length 0 or 1 fetches
            // nothing and leaves both lists empty.
            for (int k = 1; k < p.Length && k <= 9; k++)
            {
                // Unmarked parameters cost no query.
                if (!p[k])
                    continue;
                // Each marked parameter goes through the single-parameter constructor with the
                // same source, dates and min, and that constructor makes its own query. A failed
                // parameter adds one message but does not stop the later ones.
                Estacion una = new Estacion(Codigo, name, op, fi, ff, (Parametro)(k - 1), min);
                // The series were built with the temporary instance as their station. They are
                // re-pointed here so each one refers to the object that keeps it, not to the
                // temporary that goes out of scope after this iteration.
                foreach (Serie s in una.Series)
                    s.estacion = this;
                // Series and messages are appended in k order. For p = {false, true, false, true},
                // with both queries returning 22 arrays, the list holds 17 series of enum value 0
                // followed by 17 of enum value 2.
                Series.AddRange(una.Series);
                Errores.AddRange(una.Errores);
            }
        }
        /// <summary>
        /// Extrae una estcion completa de la base de datos
        /// </summary>
        /// <param name="Codigo">Codigo de la estacion</param>
        /// <param name="fi">Fecha de inicio</param>
        /// <param name="ff">Fecha de fin</param>
        /// <param name="p"> Parametro a extrer </param>
        /// <param name="min">Cantidad minima de datos diarios requerido para generar los estadisticos mensuales y
        /// la cantidad minima de datos mensuales para generar los estadisticos anuales</param>
        public Estacion(string Codigo, int fi, int ff, Parametro p, int min)
        {
            this.Errores = new List<string>();
            this.Codigo = Codigo;
            Series = new List<Serie>();
            // Source is fixed to FuenteDatos.Local. The date range, parameter value and min keep
            // the meaning they have in the overload that takes a source.
            List<double[]> Data = buscar.GetSeries(FuenteDatos.Local, BaseData.ToString(), Codigo.ToString(), (int)p, fi, ff, min);
            // Any count other than 22 skips all 17 series for the parameter and falls through to
            // the error message.
            if (Data.Count == 22)
            {
                
                // The 17 series below use the same index pairing as the first query constructor.
                // Moving an index in one constructor without the others would give series with the
                // same label different data depending on which overload built the station.
                Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], p, Tipo.Totales, Temporalidad.Diaria));
                Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[3], p, Tipo.Totales, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[4], p, Tipo.Vacios, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, Data[5], Data[6], p, Tipo.Maximos, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[7], p, Tipo.Minima, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[8], p, Tipo.Media, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[9], p, Tipo.Diasclluvia, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[10], p, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[11], p, Tipo.CantidadDatos, Temporalidad.Mensual));

                // Annual block: Data[12] is the shared first array, except maximums, which pair
                // Data[15] with Data[16].
                Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[13], p, Tipo.Totales, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[14], p, Tipo.Vacios, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, Data[15], Data[16], p, Tipo.Maximos, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[17], p, Tipo.Minima, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[18], p, Tipo.Media, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[19], p, Tipo.Diasclluvia, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[20], p, Tipo.TormentaConvectiva, Temporalidad.Anual));
                // With this line the station holds exactly 17 series, all with parameter p.
                Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[21], p, Tipo.CantidadDatos, Temporalidad.Anual));
            }
            else
            {
                // The failure is logged with the code, and construction ends with Series empty and
                // Name null.
                this.Errores.Add(" Error en la Funcion : Estacion.Estacion  Codigo :" + Codigo);
            }
        }
        /// <summary>
        /// Extrae una estcion completa de la base de datos
        /// </summary>
        /// <param name="Codigo">Codigo de la estacion</param>
        /// <param name="fi">Fecha de inicio</param>
        /// <param name="ff">Fecha de fin</param>
        /// <param name="min">Cantidad minima de datos diarios requerido para generar los estadisticos mensuales y
        /// la cantidad minima de datos mensuales para generar los estadisticos anuales</param>
        public Estacion(string Codigo, int fi, int ff, int min)
        {
            this.Errores = new List<string>();
            this.Codigo = Codigo;
            Series = new List<Serie>();
            // The order of this list sets both the order of series in Series and which parameters
            // are still fetched when one fails. It is not the order used by the flag-based
            // constructors, which start Precipitacion, Evaporacion, Tem_obs.
            List<Parametro> pars = new List<Parametro>();
            pars.Add(Parametro.Precipitacion);
            pars.Add(Parametro.Temp_max);
            pars.Add(Parametro.Temp_min);
            pars.Add(Parametro.Tem_obs);
            pars.Add(Parametro.Tormentas_Electricas);
            pars.Add(Parametro.Evaporacion);
            pars.Add(Parametro.Granizo);
            pars.Add(Parametro.Neblina);
            pars.Add(Parametro.Cobertura_Cielo);
            // One query per parameter, each adding 17 series on success, so a full run leaves 9 ×
            // 17 = 153 series.
            foreach (Parametro p in pars)
            {
                // Same call as the single-parameter Local overload, with the loop variable as the
                // parameter argument.
                List<double[]> Data = buscar.GetSeries(FuenteDatos.Local, BaseData.ToString(), Codigo.ToString(), (int)p, fi, ff, min);

                // The same 22-array check as in the other query constructors decides per parameter
                // whether its series are added or the loop ends.
                if (Data.Count == 22)
                {
                    // Series for each parameter are appended after those of the earlier ones, each
                    // block ordered daily, then monthly, then annual.
                    Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], p, Tipo.Totales, Temporalidad.Diaria));
                    Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[3], p, Tipo.Totales, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[4], p, Tipo.Vacios, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, Data[5], Data[6], p, Tipo.Maximos, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[7], p, Tipo.Minima, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[8], p, Tipo.Media, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[9], p, Tipo.Diasclluvia, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[10], p, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[11], p, Tipo.CantidadDatos, Temporalidad.Mensual));

                    // Annual block for the current parameter. After it the running count is 17
                    // times the number of parameters processed so far.
                    Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[13], p, Tipo.Totales, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[14], p, Tipo.Vacios, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, Data[15], Data[16], p, Tipo.Maximos, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[17], p, Tipo.Minima, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[18], p, Tipo.Media, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[19], p, Tipo.Diasclluvia, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[20], p, Tipo.TormentaConvectiva, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[21], p, Tipo.CantidadDatos, Temporalidad.Anual));

                }
                else
                {
                    // Unlike the other query constructors, a failure here is final: return leaves
                    // the loop. If Tem_obs, the fourth entry, fails, Series keeps the 3 × 17 = 51
                    // series of the first three parameters, and the last five are never queried.
                    this.Errores.Add(" Error en la Funcion : Estacion.Estacion  Codigo :" + this.Codigo);
                    return;
                }
            }


        }
        /// <summary>
        /// Extrae una estcion completa de la base de datos
        /// </summary>
        /// <param name="Codigo">Codigo de la estacion</param>
        public Estacion(String Codigo, string Name, BasesDatos d, FuenteDatos Tipofd, Ubicacion Coordenadas, int ano)
        {
            this.Codigo = Codigo;
            this.Name = Name;
            // BaseData is assigned before the queries because its text is passed to each of them.
            this.BaseData = d;
            this.CoorGeo = Coordenadas;
            // Series starts empty and receives exactly one daily Totales series per query below,
            // nine in all.
            Series = new List<Serie>();

            List<double[]> Data;

            // The integer 0 to 8 selects the parameter in the daily-only query. The series built
            // from the results are labelled Precipitacion, Evaporacion, Tem_obs, Temp_max,
            // Temp_min, Granizo, Neblina, Cobertura_Cielo and Tormentas_Electricas, in that order.
            Data = buscar.GetSeriesDiaraOnly(Tipofd, BaseData.ToString(), Codigo.ToString(), 0, ano);


            {
                // Only the first two arrays of the result are used. There is no count check, so a
                // result with fewer than two arrays makes the List indexer throw
                // ArgumentOutOfRangeException out of the constructor, and no Errores entry is
                // recorded.
                Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Precipitacion, Tipo.Totales, Temporalidad.Diaria));

            }

            // Each Serie's label is written out by hand rather than derived from the query index.
            // Reordering the indices therefore requires changing the matching Parametro on the
            // next Series.Add.
            Data = buscar.GetSeriesDiaraOnly(Tipofd, BaseData.ToString(), Codigo.ToString(), 1, ano);


            {
                Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Evaporacion, Tipo.Totales, Temporalidad.Diaria));

            }

            // Index 2 is labelled Tem_obs, so the daily-only order differs from the nine-entry
            // list of the previous constructor, where Temp_max comes second.
            Data = buscar.GetSeriesDiaraOnly(Tipofd, BaseData.ToString(), Codigo.ToString(), 2, ano);
            {
                Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Tem_obs, Tipo.Totales, Temporalidad.Diaria));

            }

            // Index 3 is Temp_max and index 4 below is Temp_min; both keep only the daily totals
            // pair.
            Data = buscar.GetSeriesDiaraOnly(Tipofd, BaseData.ToString(), Codigo.ToString(), 3, ano);
            {
                Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Temp_max, Tipo.Totales, Temporalidad.Diaria));

            }

            Data = buscar.GetSeriesDiaraOnly(Tipofd, BaseData.ToString(), Codigo.ToString(), 4, ano);
            {
                Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Temp_min, Tipo.Totales, Temporalidad.Diaria));

            }

            // Indices 5 to 8 continue with Granizo, Neblina, Cobertura_Cielo and
            // Tormentas_Electricas. The same order is used by inst in AddSeries and by flags 6 to
            // 9, shifted by one, in the flag-based constructors.
            Data = buscar.GetSeriesDiaraOnly(Tipofd, BaseData.ToString(), Codigo.ToString(), 5, ano);
            {
                Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Granizo, Tipo.Totales, Temporalidad.Diaria));

            }

            Data = buscar.GetSeriesDiaraOnly(Tipofd, BaseData.ToString(), Codigo.ToString(), 6, ano);
            {
                Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Neblina, Tipo.Totales, Temporalidad.Diaria));

            }

            Data = buscar.GetSeriesDiaraOnly(Tipofd, BaseData.ToString(), Codigo.ToString(), 7, ano);
            {
                Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Cobertura_Cielo, Tipo.Totales, Temporalidad.Diaria));

            }

            Data = buscar.GetSeriesDiaraOnly(Tipofd, BaseData.ToString(), Codigo.ToString(), 8, ano);
            {
                // Ninth and last daily series. The station ends with exactly nine series, all of
                // type Totales with temporality Diaria, and no monthly or annual statistics.
                Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Tormentas_Electricas, Tipo.Totales, Temporalidad.Diaria));

            }



        }

        /// <summary>
        /// Creates a station with identity, database and geographic coordinates and an empty Series
        /// list, without any query. Errores and CoorUTM stay null.
        /// </summary>
        public Estacion(String Codigo, string Name, BasesDatos d, FuenteDatos Tipofd, Ubicacion Coordenadas)
        {
            this.Codigo = Codigo;
            this.Name = Name;
            this.BaseData = d;
            this.CoorGeo = Coordenadas;
            Series = new List<Serie>();
        }

        /// <summary>
        /// Fetches the parameters flagged in ParaActivos, indices 1 to 9, each with its own date
        /// arguments taken from PosTabla. It keeps either every resulting series or none.
        /// </summary>
        public Estacion(string Codigo, string Name, BasesDatos d, FuenteDatos Tipofd, Ubicacion Coordenadas, Ubicacion CoordenadasUTM, int[] PosTabla, bool[] ParaActivos, int inicio)
        {
            // Errores exists before the folder check so both failure paths below can log into it.
            this.Errores = new List<string>();
            this.Codigo = Codigo;
            this.Name = Name;
            this.BaseData = d;
            this.CoorGeo = Coordenadas;
            // Both coordinate sets are set here, so a station from this constructor, unlike the
            // query-only ones, can go straight to ToBits.
            this.CoorUTM = CoordenadasUTM;
            Series = new List<Serie>();
            // The data folder is resolved next to the running executable through
            // Application.StartupPath, not relative to the current working directory.
            string dirdatos = Path.Combine(System.Windows.Forms.Application.StartupPath, "data");
            // Only the local source is checked. It needs the data folder and at least one file
            // matching the first two characters of the code plus *.EST; for code 15020 the pattern
            // is 15*.EST. Other sources go straight to the queries.
            if ((Tipofd == FuenteDatos.Local) && (!Directory.Exists(dirdatos) || Directory.GetFiles(dirdatos, Codigo.Substring(0, 2) + "*.EST").Length == 0))
            {
                // The stored error is the missing file pattern rather than the code. This lets
                // callers tell it apart from the query failure logged in the catch, which stores
                // the bare code.
                Errores.Add(@"" + Codigo.Substring(0, 2) + @"*.EST");
                // Returning here leaves Series empty and ntconv at 50.
                return;
            }
            else
            {

                {
                    // All flagged parameters run inside one try. A failure in any of them discards
                    // the series of every parameter already loaded.
                    try
                    {
                        List<double[]> Data;
                        // Index 0 of ParaActivos is never read. Index 1 selects precipitation,
                        // whose query takes its date arguments from PosTabla[0] and PosTabla[1];
                        // inicio is passed where the other constructors pass min.
                        if (ParaActivos[1])
                        {
                            Data = buscar.GetSeries(Tipofd, BaseData.ToString(), Codigo.ToString(), (int)Parametro.Precipitacion, PosTabla[0], PosTabla[1], inicio);

                            // There is no count check here. A result with fewer than 22 arrays
                            // makes an index throw, and the catch turns that into a station with
                            // no series.
                            Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Precipitacion, Tipo.Totales, Temporalidad.Diaria));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[3], Parametro.Precipitacion, Tipo.Totales, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[4], Parametro.Precipitacion, Tipo.Vacios, Temporalidad.Mensual));
                            // Monthly maximums again pair Data[5] with Data[6] instead of using
                            // the shared Data[2].
                            Series.Add(new Serie(Codigo.ToString(), this, Data[5], Data[6], Parametro.Precipitacion, Tipo.Maximos, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[7], Parametro.Precipitacion, Tipo.Minima, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[8], Parametro.Precipitacion, Tipo.Media, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[9], Parametro.Precipitacion, Tipo.Diasclluvia, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[10], Parametro.Precipitacion, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[11], Parametro.Precipitacion, Tipo.CantidadDatos, Temporalidad.Mensual));


                            // The annual block starts at Data[12], and its maximums pair Data[15]
                            // with Data[16].
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[13], Parametro.Precipitacion, Tipo.Totales, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[14], Parametro.Precipitacion, Tipo.Vacios, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[15], Data[16], Parametro.Precipitacion, Tipo.Maximos, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[17], Parametro.Precipitacion, Tipo.Minima, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[18], Parametro.Precipitacion, Tipo.Media, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[19], Parametro.Precipitacion, Tipo.Diasclluvia, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[20], Parametro.Precipitacion, Tipo.TormentaConvectiva, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[21], Parametro.Precipitacion, Tipo.CantidadDatos, Temporalidad.Anual));

                            // ntconv is recomputed only for local precipitation with more than one
                            // annual TormentaConvectiva value. Data[20] = {40, 55, 60} gives (40 +
                            // 55 + 60) / 3 = 51.67. A single value or an empty array leaves 50,
                            // and Average is never called on an empty array.
                            if ((Tipofd == FuenteDatos.Local) && (Data[20].Length > 1))
                                this.ntconv = Data[20].Average();
                        }
                        // Flags 2 to 9 each pass one PosTabla entry in both date positions, using
                        // indices 4 to 11 in order: Evaporacion 4, Tem_obs 5, Temp_max 6, Temp_min
                        // 7, Granizo 8, Neblina 9, Cobertura_Cielo 10, Tormentas_Electricas 11.
                        // PosTabla needs at least 12 entries when flag 9 is set.
                        if (ParaActivos[2])
                        {
                            Data = buscar.GetSeries(Tipofd, BaseData.ToString(), Codigo.ToString(), (int)Parametro.Evaporacion, PosTabla[4], PosTabla[4], inicio);

                            // Same 17-series pairing as precipitation, labelled Evaporacion.
                            // ntconv is not touched for this or any later parameter.
                            Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Evaporacion, Tipo.Totales, Temporalidad.Diaria));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[3], Parametro.Evaporacion, Tipo.Totales, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[4], Parametro.Evaporacion, Tipo.Vacios, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[5], Data[6], Parametro.Evaporacion, Tipo.Maximos, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[7], Parametro.Evaporacion, Tipo.Minima, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[8], Parametro.Evaporacion, Tipo.Media, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[9], Parametro.Evaporacion, Tipo.Diasclluvia, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[10], Parametro.Evaporacion, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[11], Parametro.Evaporacion, Tipo.CantidadDatos, Temporalidad.Mensual));

                            // Annual evaporation statistics, with maximums on Data[15] and
                            // Data[16] like every other parameter.
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[13], Parametro.Evaporacion, Tipo.Totales, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[14], Parametro.Evaporacion, Tipo.Vacios, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[15], Data[16], Parametro.Evaporacion, Tipo.Maximos, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[17], Parametro.Evaporacion, Tipo.Minima, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[18], Parametro.Evaporacion, Tipo.Media, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[19], Parametro.Evaporacion, Tipo.Diasclluvia, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[20], Parametro.Evaporacion, Tipo.TormentaConvectiva, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[21], Parametro.Evaporacion, Tipo.CantidadDatos, Temporalidad.Anual));
                        }
                        // Flag 3 loads Tem_obs with PosTabla[5]. Its series follow those of every
                        // lower flag that is set, so list positions depend on which flags are on.
                        if (ParaActivos[3])
                        {
                            Data = buscar.GetSeries(Tipofd, BaseData.ToString(), Codigo.ToString(), (int)Parametro.Tem_obs, PosTabla[5], PosTabla[5], inicio);

                            // Tem_obs gets the same daily, monthly and annual series as
                            // precipitation, including Diasclluvia and TormentaConvectiva, because
                            // the pairing is not adapted per parameter.
                            Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Tem_obs, Tipo.Totales, Temporalidad.Diaria));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[3], Parametro.Tem_obs, Tipo.Totales, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[4], Parametro.Tem_obs, Tipo.Vacios, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[5], Data[6], Parametro.Tem_obs, Tipo.Maximos, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[7], Parametro.Tem_obs, Tipo.Minima, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[8], Parametro.Tem_obs, Tipo.Media, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[9], Parametro.Tem_obs, Tipo.Diasclluvia, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[10], Parametro.Tem_obs, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[11], Parametro.Tem_obs, Tipo.CantidadDatos, Temporalidad.Mensual));

                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[13], Parametro.Tem_obs, Tipo.Totales, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[14], Parametro.Tem_obs, Tipo.Vacios, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[15], Data[16], Parametro.Tem_obs, Tipo.Maximos, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[17], Parametro.Tem_obs, Tipo.Minima, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[18], Parametro.Tem_obs, Tipo.Media, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[19], Parametro.Tem_obs, Tipo.Diasclluvia, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[20], Parametro.Tem_obs, Tipo.TormentaConvectiva, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[21], Parametro.Tem_obs, Tipo.CantidadDatos, Temporalidad.Anual));

                        }
                        // Flag 4 loads Temp_max with PosTabla[6].
                        if (ParaActivos[4])
                        {
                            Data = buscar.GetSeries(Tipofd, BaseData.ToString(), Codigo.ToString(), (int)Parametro.Temp_max, PosTabla[6], PosTabla[6], inicio);

                            Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Temp_max, Tipo.Totales, Temporalidad.Diaria));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[3], Parametro.Temp_max, Tipo.Totales, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[4], Parametro.Temp_max, Tipo.Vacios, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[5], Data[6], Parametro.Temp_max, Tipo.Maximos, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[7], Parametro.Temp_max, Tipo.Minima, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[8], Parametro.Temp_max, Tipo.Media, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[9], Parametro.Temp_max, Tipo.Diasclluvia, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[10], Parametro.Temp_max, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[11], Parametro.Temp_max, Tipo.CantidadDatos, Temporalidad.Mensual));

                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[13], Parametro.Temp_max, Tipo.Totales, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[14], Parametro.Temp_max, Tipo.Vacios, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[15], Data[16], Parametro.Temp_max, Tipo.Maximos, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[17], Parametro.Temp_max, Tipo.Minima, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[18], Parametro.Temp_max, Tipo.Media, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[19], Parametro.Temp_max, Tipo.Diasclluvia, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[20], Parametro.Temp_max, Tipo.TormentaConvectiva, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[21], Parametro.Temp_max, Tipo.CantidadDatos, Temporalidad.Anual));
                        }
                        // Flag 5 loads Temp_min with PosTabla[7].
                        if (ParaActivos[5])
                        {
                            Data = buscar.GetSeries(Tipofd, BaseData.ToString(), Codigo.ToString(), (int)Parametro.Temp_min, PosTabla[7], PosTabla[7], inicio);

                            Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Temp_min, Tipo.Totales, Temporalidad.Diaria));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[3], Parametro.Temp_min, Tipo.Totales, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[4], Parametro.Temp_min, Tipo.Vacios, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[5], Data[6], Parametro.Temp_min, Tipo.Maximos, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[7], Parametro.Temp_min, Tipo.Minima, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[8], Parametro.Temp_min, Tipo.Media, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[9], Parametro.Temp_min, Tipo.Diasclluvia, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[10], Parametro.Temp_min, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[11], Parametro.Temp_min, Tipo.CantidadDatos, Temporalidad.Mensual));

                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[13], Parametro.Temp_min, Tipo.Totales, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[14], Parametro.Temp_min, Tipo.Vacios, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[15], Data[16], Parametro.Temp_min, Tipo.Maximos, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[17], Parametro.Temp_min, Tipo.Minima, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[18], Parametro.Temp_min, Tipo.Media, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[19], Parametro.Temp_min, Tipo.Diasclluvia, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[20], Parametro.Temp_min, Tipo.TormentaConvectiva, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[21], Parametro.Temp_min, Tipo.CantidadDatos, Temporalidad.Anual));
                        }
                        // Flag 6 loads Granizo with PosTabla[8].
                        if (ParaActivos[6])
                        {
                            Data = buscar.GetSeries(Tipofd, BaseData.ToString(), Codigo.ToString(), (int)Parametro.Granizo, PosTabla[8], PosTabla[8], inicio);

                            Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Granizo, Tipo.Totales, Temporalidad.Diaria));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[3], Parametro.Granizo, Tipo.Totales, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[4], Parametro.Granizo, Tipo.Vacios, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[5], Data[6], Parametro.Granizo, Tipo.Maximos, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[7], Parametro.Granizo, Tipo.Minima, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[8], Parametro.Granizo, Tipo.Media, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[9], Parametro.Granizo, Tipo.Diasclluvia, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[10], Parametro.Granizo, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[11], Parametro.Granizo, Tipo.CantidadDatos, Temporalidad.Mensual));

                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[13], Parametro.Granizo, Tipo.Totales, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[14], Parametro.Granizo, Tipo.Vacios, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[15], Data[16], Parametro.Granizo, Tipo.Maximos, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[17], Parametro.Granizo, Tipo.Minima, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[18], Parametro.Granizo, Tipo.Media, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[19], Parametro.Granizo, Tipo.Diasclluvia, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[20], Parametro.Granizo, Tipo.TormentaConvectiva, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[21], Parametro.Granizo, Tipo.CantidadDatos, Temporalidad.Anual));
                        }
                        // Flag 7 loads Neblina with PosTabla[9].
                        if (ParaActivos[7])
                        {
                            Data = buscar.GetSeries(Tipofd, BaseData.ToString(), Codigo.ToString(), (int)Parametro.Neblina, PosTabla[9], PosTabla[9], inicio);

                            Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Neblina, Tipo.Totales, Temporalidad.Diaria));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[3], Parametro.Neblina, Tipo.Totales, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[4], Parametro.Neblina, Tipo.Vacios, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[5], Data[6], Parametro.Neblina, Tipo.Maximos, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[7], Parametro.Neblina, Tipo.Minima, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[8], Parametro.Neblina, Tipo.Media, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[9], Parametro.Neblina, Tipo.Diasclluvia, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[10], Parametro.Neblina, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[11], Parametro.Neblina, Tipo.CantidadDatos, Temporalidad.Mensual));

                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[13], Parametro.Neblina, Tipo.Totales, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[14], Parametro.Neblina, Tipo.Vacios, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[15], Data[16], Parametro.Neblina, Tipo.Maximos, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[17], Parametro.Neblina, Tipo.Minima, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[18], Parametro.Neblina, Tipo.Media, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[19], Parametro.Neblina, Tipo.Diasclluvia, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[20], Parametro.Neblina, Tipo.TormentaConvectiva, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[21], Parametro.Neblina, Tipo.CantidadDatos, Temporalidad.Anual));
                        }
                        // Flag 8 loads Cobertura_Cielo with PosTabla[10].
                        if (ParaActivos[8])
                        {
                            Data = buscar.GetSeries(Tipofd, BaseData.ToString(), Codigo.ToString(), (int)Parametro.Cobertura_Cielo, PosTabla[10], PosTabla[10], inicio);
                            Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Cobertura_Cielo, Tipo.Totales, Temporalidad.Diaria));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[3], Parametro.Cobertura_Cielo, Tipo.Totales, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[4], Parametro.Cobertura_Cielo, Tipo.Vacios, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[5], Data[6], Parametro.Cobertura_Cielo, Tipo.Maximos, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[7], Parametro.Cobertura_Cielo, Tipo.Minima, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[8], Parametro.Cobertura_Cielo, Tipo.Media, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[9], Parametro.Cobertura_Cielo, Tipo.Diasclluvia, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[10], Parametro.Cobertura_Cielo, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[11], Parametro.Cobertura_Cielo, Tipo.CantidadDatos, Temporalidad.Mensual));

                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[13], Parametro.Cobertura_Cielo, Tipo.Totales, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[14], Parametro.Cobertura_Cielo, Tipo.Vacios, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[15], Data[16], Parametro.Cobertura_Cielo, Tipo.Maximos, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[17], Parametro.Cobertura_Cielo, Tipo.Minima, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[18], Parametro.Cobertura_Cielo, Tipo.Media, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[19], Parametro.Cobertura_Cielo, Tipo.Diasclluvia, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[20], Parametro.Cobertura_Cielo, Tipo.TormentaConvectiva, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[21], Parametro.Cobertura_Cielo, Tipo.CantidadDatos, Temporalidad.Anual));
                        }
                        // Flag 9 is the highest one read. ParaActivos must hold at least ten
                        // entries, or reading it throws inside the try, which then clears every
                        // series already loaded.
                        if (ParaActivos[9])
                        {
                            // Tormentas_Electricas uses PosTabla[11], the highest PosTabla index
                            // this constructor reads.
                            Data = buscar.GetSeries(Tipofd, BaseData.ToString(), Codigo.ToString(), (int)Parametro.Tormentas_Electricas, PosTabla[11], PosTabla[11], inicio);

                            Series.Add(new Serie(Codigo.ToString(), this, Data[0], Data[1], Parametro.Tormentas_Electricas, Tipo.Totales, Temporalidad.Diaria));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[3], Parametro.Tormentas_Electricas, Tipo.Totales, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[4], Parametro.Tormentas_Electricas, Tipo.Vacios, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[5], Data[6], Parametro.Tormentas_Electricas, Tipo.Maximos, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[7], Parametro.Tormentas_Electricas, Tipo.Minima, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[8], Parametro.Tormentas_Electricas, Tipo.Media, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[9], Parametro.Tormentas_Electricas, Tipo.Diasclluvia, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[10], Parametro.Tormentas_Electricas, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[2], Data[11], Parametro.Tormentas_Electricas, Tipo.CantidadDatos, Temporalidad.Mensual));

                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[13], Parametro.Tormentas_Electricas, Tipo.Totales, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[14], Parametro.Tormentas_Electricas, Tipo.Vacios, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[15], Data[16], Parametro.Tormentas_Electricas, Tipo.Maximos, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[17], Parametro.Tormentas_Electricas, Tipo.Minima, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[18], Parametro.Tormentas_Electricas, Tipo.Media, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[19], Parametro.Tormentas_Electricas, Tipo.Diasclluvia, Temporalidad.Anual));
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[20], Parametro.Tormentas_Electricas, Tipo.TormentaConvectiva, Temporalidad.Anual));
                            // If all nine flags are set and every query succeeds, the station ends
                            // with 9 × 17 = 153 series, in flag order.
                            Series.Add(new Serie(Codigo.ToString(), this, Data[12], Data[21], Parametro.Tormentas_Electricas, Tipo.CantidadDatos, Temporalidad.Anual));
                        }
                    }
                    catch
                    {
                        // Any exception ends up here: a failed query, a short result, or a
                        // PosTabla or ParaActivos that is too short. Only the code is logged.
                        Errores.Add(@"" + Codigo);
                        // A fresh list replaces Series so no partial set of parameters survives.
                        // ntconv keeps whatever precipitation set before the failure.
                        Series = new List<Serie>();
                        return;
                    }
                }

            }
        }

        /// <summary>
        /// Creates a station whose flagged parameters each get the full 17-series layout built on
        /// zero-length arrays, without any query. The flag positions follow the ParaActivos layout
        /// of the previous constructor.
        /// </summary>
        public Estacion(String Codigo, string Name, Ubicacion Coordenadas, Ubicacion CoordenadasGeo, bool[] active)
        {
            // The folder and file pattern are checked whatever the source, since this overload
            // takes no source argument.
            string dirdatos = Path.Combine(System.Windows.Forms.Application.StartupPath, "data");
            // When the folder or a matching *.EST file is missing, the constructor returns before
            // assigning anything. The object then has null Codigo, Name, coordinates, Series and
            // Errores, and ntconv is 50.
            if (!Directory.Exists(dirdatos) || Directory.GetFiles(dirdatos, Codigo.Substring(0, 2) + "*.EST").Length == 0)
                return;

            this.Codigo = Codigo;
            this.Name = Name;
            // Coordenadas is stored in CoorGeo and CoordenadasGeo in CoorUTM, as the next line
            // shows.
            this.CoorGeo = Coordenadas;
            this.CoorUTM = CoordenadasGeo;
            // One zero-length array is shared by every entry of registro and every Serie built
            // below.
            double[] v0 = new double[0];
            // registro receives 50 references to v0. The series below read only indices 0 to 21,
            // in the same positions as a GetSeries result, so this constructor can reuse the same
            // pairing without a query.
            List<double[]> registro = new List<double[]>();

            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);
            registro.Add(v0);

            // Series is created only after the folder check, which is why it is null on the early
            // return.
            Series = new List<Serie>();
            // active needs at least ten entries. Index 0 is not read.
            if (active[1])
            {

                // Each flagged parameter gets 17 series with no values: one daily, eight monthly
                // and eight annual, with the same Tipo and Temporalidad as a query would produce.
                Series.Add(new Serie(Codigo.ToString(), this, registro[0], registro[1], Parametro.Precipitacion, Tipo.Totales, Temporalidad.Diaria));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[3], Parametro.Precipitacion, Tipo.Totales, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[4], Parametro.Precipitacion, Tipo.Vacios, Temporalidad.Mensual));
                // Maximums pair registro[5] with registro[6] as in the query constructors, even
                // though every entry here is the same empty array.
                Series.Add(new Serie(Codigo.ToString(), this, registro[5], registro[6], Parametro.Precipitacion, Tipo.Maximos, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[7], Parametro.Precipitacion, Tipo.Minima, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[8], Parametro.Precipitacion, Tipo.Media, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[9], Parametro.Precipitacion, Tipo.Diasclluvia, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[10], Parametro.Precipitacion, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[11], Parametro.Precipitacion, Tipo.CantidadDatos, Temporalidad.Mensual));

                // Annual block from registro[12] onward, maximums on 15 and 16, mirroring Data in
                // the query constructors.
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[13], Parametro.Precipitacion, Tipo.Totales, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[14], Parametro.Precipitacion, Tipo.Vacios, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[15], registro[16], Parametro.Precipitacion, Tipo.Maximos, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[17], Parametro.Precipitacion, Tipo.Minima, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[18], Parametro.Precipitacion, Tipo.Media, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[19], Parametro.Precipitacion, Tipo.Diasclluvia, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[20], Parametro.Precipitacion, Tipo.TormentaConvectiva, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[21], Parametro.Precipitacion, Tipo.CantidadDatos, Temporalidad.Anual));
            }


            // Flag 2 is evaporation. Each flag adds its 17 series after those of the lower flags
            // that are set.
            if (active[2])
            {

                Series.Add(new Serie(Codigo.ToString(), this, registro[0], registro[1], Parametro.Evaporacion, Tipo.Totales, Temporalidad.Diaria));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[3], Parametro.Evaporacion, Tipo.Totales, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[4], Parametro.Evaporacion, Tipo.Vacios, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[5], registro[6], Parametro.Evaporacion, Tipo.Maximos, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[7], Parametro.Evaporacion, Tipo.Minima, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[8], Parametro.Evaporacion, Tipo.Media, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[9], Parametro.Evaporacion, Tipo.Diasclluvia, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[10], Parametro.Evaporacion, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[11], Parametro.Evaporacion, Tipo.CantidadDatos, Temporalidad.Mensual));

                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[13], Parametro.Evaporacion, Tipo.Totales, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[14], Parametro.Evaporacion, Tipo.Vacios, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[15], registro[16], Parametro.Evaporacion, Tipo.Maximos, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[17], Parametro.Evaporacion, Tipo.Minima, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[18], Parametro.Evaporacion, Tipo.Media, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[19], Parametro.Evaporacion, Tipo.Diasclluvia, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[20], Parametro.Evaporacion, Tipo.TormentaConvectiva, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[21], Parametro.Evaporacion, Tipo.CantidadDatos, Temporalidad.Anual));

            }

            // Flag 3 is Tem_obs.
            if (active[3])
            {

                Series.Add(new Serie(Codigo.ToString(), this, registro[0], registro[1], Parametro.Tem_obs, Tipo.Totales, Temporalidad.Diaria));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[3], Parametro.Tem_obs, Tipo.Totales, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[4], Parametro.Tem_obs, Tipo.Vacios, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[5], registro[6], Parametro.Tem_obs, Tipo.Maximos, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[7], Parametro.Tem_obs, Tipo.Minima, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[8], Parametro.Tem_obs, Tipo.Media, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[9], Parametro.Tem_obs, Tipo.Diasclluvia, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[10], Parametro.Tem_obs, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[11], Parametro.Tem_obs, Tipo.CantidadDatos, Temporalidad.Mensual));

                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[13], Parametro.Tem_obs, Tipo.Totales, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[14], Parametro.Tem_obs, Tipo.Vacios, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[15], registro[16], Parametro.Tem_obs, Tipo.Maximos, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[17], Parametro.Tem_obs, Tipo.Minima, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[18], Parametro.Tem_obs, Tipo.Media, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[19], Parametro.Tem_obs, Tipo.Diasclluvia, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[20], Parametro.Tem_obs, Tipo.TormentaConvectiva, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[21], Parametro.Tem_obs, Tipo.CantidadDatos, Temporalidad.Anual));

            }

            // Flag 4 is Temp_max.
            if (active[4])
            {

                Series.Add(new Serie(Codigo.ToString(), this, registro[0], registro[1], Parametro.Temp_max, Tipo.Totales, Temporalidad.Diaria));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[3], Parametro.Temp_max, Tipo.Totales, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[4], Parametro.Temp_max, Tipo.Vacios, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[5], registro[6], Parametro.Temp_max, Tipo.Maximos, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[7], Parametro.Temp_max, Tipo.Minima, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[8], Parametro.Temp_max, Tipo.Media, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[9], Parametro.Temp_max, Tipo.Diasclluvia, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[10], Parametro.Temp_max, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[11], Parametro.Temp_max, Tipo.CantidadDatos, Temporalidad.Mensual));

                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[13], Parametro.Temp_max, Tipo.Totales, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[14], Parametro.Temp_max, Tipo.Vacios, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[15], registro[16], Parametro.Temp_max, Tipo.Maximos, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[17], Parametro.Temp_max, Tipo.Minima, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[18], Parametro.Temp_max, Tipo.Media, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[19], Parametro.Temp_max, Tipo.Diasclluvia, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[20], Parametro.Temp_max, Tipo.TormentaConvectiva, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[21], Parametro.Temp_max, Tipo.CantidadDatos, Temporalidad.Anual));

            }

            // Flag 5 is Temp_min.
            if (active[5])
            {

                Series.Add(new Serie(Codigo.ToString(), this, registro[0], registro[1], Parametro.Temp_min, Tipo.Totales, Temporalidad.Diaria));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[3], Parametro.Temp_min, Tipo.Totales, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[4], Parametro.Temp_min, Tipo.Vacios, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[5], registro[6], Parametro.Temp_min, Tipo.Maximos, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[7], Parametro.Temp_min, Tipo.Minima, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[8], Parametro.Temp_min, Tipo.Media, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[9], Parametro.Temp_min, Tipo.Diasclluvia, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[10], Parametro.Temp_min, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[11], Parametro.Temp_min, Tipo.CantidadDatos, Temporalidad.Mensual));

                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[13], Parametro.Temp_min, Tipo.Totales, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[14], Parametro.Temp_min, Tipo.Vacios, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[15], registro[16], Parametro.Temp_min, Tipo.Maximos, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[17], Parametro.Temp_min, Tipo.Minima, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[18], Parametro.Temp_min, Tipo.Media, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[19], Parametro.Temp_min, Tipo.Diasclluvia, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[20], Parametro.Temp_min, Tipo.TormentaConvectiva, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[21], Parametro.Temp_min, Tipo.CantidadDatos, Temporalidad.Anual));
            }

            // Flag 6 is Granizo.
            if (active[6])
            {

                Series.Add(new Serie(Codigo.ToString(), this, registro[0], registro[1], Parametro.Granizo, Tipo.Totales, Temporalidad.Diaria));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[3], Parametro.Granizo, Tipo.Totales, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[4], Parametro.Granizo, Tipo.Vacios, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[5], registro[6], Parametro.Granizo, Tipo.Maximos, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[7], Parametro.Granizo, Tipo.Minima, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[8], Parametro.Granizo, Tipo.Media, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[9], Parametro.Granizo, Tipo.Diasclluvia, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[10], Parametro.Granizo, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[11], Parametro.Granizo, Tipo.CantidadDatos, Temporalidad.Mensual));

                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[13], Parametro.Granizo, Tipo.Totales, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[14], Parametro.Granizo, Tipo.Vacios, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[15], registro[16], Parametro.Granizo, Tipo.Maximos, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[17], Parametro.Granizo, Tipo.Minima, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[18], Parametro.Granizo, Tipo.Media, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[19], Parametro.Granizo, Tipo.Diasclluvia, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[20], Parametro.Granizo, Tipo.TormentaConvectiva, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[21], Parametro.Granizo, Tipo.CantidadDatos, Temporalidad.Anual));
            }

            // Flag 7 is Neblina.
            if (active[7])
            {

                Series.Add(new Serie(Codigo.ToString(), this, registro[0], registro[1], Parametro.Neblina, Tipo.Totales, Temporalidad.Diaria));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[3], Parametro.Neblina, Tipo.Totales, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[4], Parametro.Neblina, Tipo.Vacios, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[5], registro[6], Parametro.Neblina, Tipo.Maximos, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[7], Parametro.Neblina, Tipo.Minima, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[8], Parametro.Neblina, Tipo.Media, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[9], Parametro.Neblina, Tipo.Diasclluvia, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[10], Parametro.Neblina, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[11], Parametro.Neblina, Tipo.CantidadDatos, Temporalidad.Mensual));

                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[13], Parametro.Neblina, Tipo.Totales, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[14], Parametro.Neblina, Tipo.Vacios, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[15], registro[16], Parametro.Neblina, Tipo.Maximos, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[17], Parametro.Neblina, Tipo.Minima, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[18], Parametro.Neblina, Tipo.Media, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[19], Parametro.Neblina, Tipo.Diasclluvia, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[20], Parametro.Neblina, Tipo.TormentaConvectiva, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[21], Parametro.Neblina, Tipo.CantidadDatos, Temporalidad.Anual));
            }

            // Flag 8 is Cobertura_Cielo.
            if (active[8])
            {

                Series.Add(new Serie(Codigo.ToString(), this, registro[0], registro[1], Parametro.Cobertura_Cielo, Tipo.Totales, Temporalidad.Diaria));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[3], Parametro.Cobertura_Cielo, Tipo.Totales, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[4], Parametro.Cobertura_Cielo, Tipo.Vacios, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[5], registro[6], Parametro.Cobertura_Cielo, Tipo.Maximos, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[7], Parametro.Cobertura_Cielo, Tipo.Minima, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[8], Parametro.Cobertura_Cielo, Tipo.Media, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[9], Parametro.Cobertura_Cielo, Tipo.Diasclluvia, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[10], Parametro.Cobertura_Cielo, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[11], Parametro.Cobertura_Cielo, Tipo.CantidadDatos, Temporalidad.Mensual));

                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[13], Parametro.Cobertura_Cielo, Tipo.Totales, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[14], Parametro.Cobertura_Cielo, Tipo.Vacios, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[15], registro[16], Parametro.Cobertura_Cielo, Tipo.Maximos, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[17], Parametro.Cobertura_Cielo, Tipo.Minima, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[18], Parametro.Cobertura_Cielo, Tipo.Media, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[19], Parametro.Cobertura_Cielo, Tipo.Diasclluvia, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[20], Parametro.Cobertura_Cielo, Tipo.TormentaConvectiva, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[21], Parametro.Cobertura_Cielo, Tipo.CantidadDatos, Temporalidad.Anual));
            }

            // Flag 9 is Tormentas_Electricas. With all nine flags set the station holds 153 empty
            // series.
            if (active[9])
            {

                Series.Add(new Serie(Codigo.ToString(), this, registro[0], registro[1], Parametro.Tormentas_Electricas, Tipo.Totales, Temporalidad.Diaria));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[3], Parametro.Tormentas_Electricas, Tipo.Totales, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[4], Parametro.Tormentas_Electricas, Tipo.Vacios, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[5], registro[6], Parametro.Tormentas_Electricas, Tipo.Maximos, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[7], Parametro.Tormentas_Electricas, Tipo.Minima, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[8], Parametro.Tormentas_Electricas, Tipo.Media, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[9], Parametro.Tormentas_Electricas, Tipo.Diasclluvia, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[10], Parametro.Tormentas_Electricas, Tipo.TormentaConvectiva, Temporalidad.Mensual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[2], registro[11], Parametro.Tormentas_Electricas, Tipo.CantidadDatos, Temporalidad.Mensual));

                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[13], Parametro.Tormentas_Electricas, Tipo.Totales, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[14], Parametro.Tormentas_Electricas, Tipo.Vacios, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[15], registro[16], Parametro.Tormentas_Electricas, Tipo.Maximos, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[17], Parametro.Tormentas_Electricas, Tipo.Minima, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[18], Parametro.Tormentas_Electricas, Tipo.Media, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[19], Parametro.Tormentas_Electricas, Tipo.Diasclluvia, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[20], Parametro.Tormentas_Electricas, Tipo.TormentaConvectiva, Temporalidad.Anual));
                Series.Add(new Serie(Codigo.ToString(), this, registro[12], registro[21], Parametro.Tormentas_Electricas, Tipo.CantidadDatos, Temporalidad.Anual));
            }
        }

        /// <summary>
        /// Sets code, name and both coordinate sets with an empty Series list and makes no query.
        /// The bool argument only tells this overload apart from the one taking bool[].
        /// </summary>
        public Estacion(String Codigo, string Name, Ubicacion Coordenadas, Ubicacion CoordenadasUTM, bool dumy)
        {
            this.Codigo = Codigo;
            this.Name = Name;
            this.CoorGeo = Coordenadas;
            this.CoorUTM = CoordenadasUTM;
            Series = new List<Serie>();
        }


        /// <summary>
        /// Reads the layout written by ToBits(): a four-byte length and the code, a four-byte
        /// length and the name, 24 bytes each for CoorGeo and CoorUTM, then frames of a four-byte
        /// length followed by one Serie's bytes until the array ends. Errores and BaseData are not
        /// restored, and ntconv stays 50.
        /// </summary>
        public Estacion(byte[] p)
        {
            // pos is the read cursor. After each field it moves past the four-byte length prefix
            // and that field's bytes.
            int pos = 0, long_texto;
            //Primero el Codigo
            List<byte> lista = p.ToList();
            // Reads the code's byte length at offset 0.
            long_texto = p.ToInt32(pos);
            // The second argument is the end offset, start plus length, not a count. With a 5-byte
            // code the code spans offsets 4 to 9, and pos becomes 9.
            this.Codigo = p.ToString(pos + 4, long_texto + pos + 4);
            pos = pos + 4 + long_texto;
            //Segundo el Nombre
            long_texto = p.ToInt32(pos);
            // The name uses the same end-offset convention as the code.
            this.Name = p.ToString(pos + 4, pos + 4 + long_texto);
            pos = pos + 4 + long_texto;
            //Tercero Coordenadas Geograficas
            this.CoorGeo = new Ubicacion(lista.GetRange(pos, 24).ToArray());
            // The UTM block follows the geographic one directly. GetRange throws ArgumentException
            // when fewer than 24 bytes remain.
            this.CoorUTM = new Ubicacion(lista.GetRange(pos + 24, 24).ToArray());
            //cuarto Numero de Series
            pos = pos + 48;
            // Everything after the coordinates is series frames. There is no count field: the loop
            // runs until pos reaches the end of p, and an array that ends right after the
            // coordinates gives an empty list.
            this.Series = new List<Serie>();
            while (pos < p.Length)
            {
                // Frame length prefix. The next Serie receives exactly that many bytes and this
                // station as its owner.
                long_texto = p.ToInt32(pos);
                pos = pos + 4;
                this.Series.Add(new Serie(lista.GetRange(pos, long_texto).ToArray(), this));
                // A frame whose length reaches past the end makes GetRange throw, so a truncated
                // array fails here instead of yielding a partial station.
                pos = pos + long_texto;
            }
        }

        /// <summary>
        /// Reads the layout written by ToBits(true). It matches the other byte constructor except
        /// for eight ntconv bytes after the coordinates and the true flag passed to each Serie.
        /// Bytes from ToBits() would be misread here, because the first eight bytes of the first
        /// frame would be taken as ntconv.
        /// </summary>
        public Estacion(byte[] p, bool dumy)
        {
            int pos = 0, long_texto;
            //Primero el Codigo
            List<byte> lista = p.ToList();
            long_texto = p.ToInt32(pos);
            // Same end-offset convention as the other byte constructor: start at pos + 4, end at
            // pos + 4 + length.
            this.Codigo = p.ToString(pos + 4, long_texto + pos + 4);
            pos = pos + 4 + long_texto;
            //Segundo el Nombre
            long_texto = p.ToInt32(pos);
            this.Name = p.ToString(pos + 4, pos + 4 + long_texto);
            pos = pos + 4 + long_texto;
            //Tercero Coordenadas Geograficas
            this.CoorGeo = new Ubicacion(lista.GetRange(pos, 24).ToArray());
            this.CoorUTM = new Ubicacion(lista.GetRange(pos + 24, 24).ToArray());
            // ntconv is read with BitConverter in the machine's byte order from offset pos + 48.
            // DoubletoByte in ToBits(true) must produce the same eight-byte layout.
            this.ntconv = BitConverter.ToDouble(lista.GetRange(pos + 48, 8).ToArray(), 0);
            // pos skips 24 + 24 coordinate bytes and the 8 ntconv bytes, 56 in total, before the
            // first series frame.
            pos = pos + 48+8;
            //cuarto Numero de Series
            this.Series = new List<Serie>();
            while (pos < p.Length)
            {
                long_texto = p.ToInt32(pos);
                pos = pos + 4;
                // The true flag selects the Serie byte reader that matches GetByte(true) in
                // ToBits(true).
                this.Series.Add(new Serie(lista.GetRange(pos, long_texto).ToArray(), this,true));
                pos = pos + long_texto;
            }
        }

        /// <summary>
        /// Replaces Series with 13 series for one parameter read from the tables of ds. inst 0 to 8
        /// picks the parameter in the same order as the daily-only constructor, and any other value
        /// leaves Series empty.
        /// </summary>
        public void AddSeries(System.Data.DataSet ds, string institucion, int[] PosTabla, int inst)
        {
            // Series is replaced, not extended, so calling this twice keeps only the second
            // parameter's series.
            Series = new List<Serie>();
            switch (inst)
            {
                // Tables are read by position. Table 0 is daily; tables 2 to 7 are monthly
                // Totales, Vacios, Maximos, Minima, Media and Diasclluvia; tables 10 to 15 are
                // annual Totales, Maximos, Minima, Media, Vacios and Diasclluvia. ds must hold at
                // least 16 tables.
                case 0:
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[0], Parametro.Precipitacion, Tipo.Totales, Temporalidad.Diaria));
                    // Unlike the array constructors, each Serie here takes a single table, and
                    // there are no TormentaConvectiva or CantidadDatos series, so a station from
                    // this method has 13 series per parameter, not 17.
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[2], Parametro.Precipitacion, Tipo.Totales, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[3], Parametro.Precipitacion, Tipo.Vacios, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[4], Parametro.Precipitacion, Tipo.Maximos, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[5], Parametro.Precipitacion, Tipo.Minima, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[6], Parametro.Precipitacion, Tipo.Media, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[7], Parametro.Precipitacion, Tipo.Diasclluvia, Temporalidad.Mensual));

                    // The annual tables are not in the monthly order: Vacios is table 3 for months
                    // but table 14 for years, and Maximos is table 4 for months but table 11 for
                    // years.
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[10], Parametro.Precipitacion, Tipo.Totales, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[11], Parametro.Precipitacion, Tipo.Maximos, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[12], Parametro.Precipitacion, Tipo.Minima, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[13], Parametro.Precipitacion, Tipo.Media, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[14], Parametro.Precipitacion, Tipo.Vacios, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[15], Parametro.Precipitacion, Tipo.Diasclluvia, Temporalidad.Anual));
                    break;

                // inst 1 is evaporation, using the same table positions as precipitation.
                case 1:
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[0], Parametro.Evaporacion, Tipo.Totales, Temporalidad.Diaria));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[2], Parametro.Evaporacion, Tipo.Totales, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[3], Parametro.Evaporacion, Tipo.Vacios, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[4], Parametro.Evaporacion, Tipo.Maximos, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[5], Parametro.Evaporacion, Tipo.Minima, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[6], Parametro.Evaporacion, Tipo.Media, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[7], Parametro.Evaporacion, Tipo.Diasclluvia, Temporalidad.Mensual));

                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[10], Parametro.Evaporacion, Tipo.Totales, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[11], Parametro.Evaporacion, Tipo.Maximos, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[12], Parametro.Evaporacion, Tipo.Minima, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[13], Parametro.Evaporacion, Tipo.Media, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[14], Parametro.Evaporacion, Tipo.Vacios, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[15], Parametro.Evaporacion, Tipo.Diasclluvia, Temporalidad.Anual));
                    break;

                // inst 2 is Tem_obs.
                case 2:
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[0], Parametro.Tem_obs, Tipo.Totales, Temporalidad.Diaria));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[2], Parametro.Tem_obs, Tipo.Totales, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[3], Parametro.Tem_obs, Tipo.Vacios, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[4], Parametro.Tem_obs, Tipo.Maximos, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[5], Parametro.Tem_obs, Tipo.Minima, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[6], Parametro.Tem_obs, Tipo.Media, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[7], Parametro.Tem_obs, Tipo.Diasclluvia, Temporalidad.Mensual));

                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[10], Parametro.Tem_obs, Tipo.Totales, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[11], Parametro.Tem_obs, Tipo.Maximos, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[12], Parametro.Tem_obs, Tipo.Minima, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[13], Parametro.Tem_obs, Tipo.Media, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[14], Parametro.Tem_obs, Tipo.Vacios, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[15], Parametro.Tem_obs, Tipo.Diasclluvia, Temporalidad.Anual));
                    break;


                // inst 3 is Temp_max.
                case 3:
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[0], Parametro.Temp_max, Tipo.Totales, Temporalidad.Diaria));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[2], Parametro.Temp_max, Tipo.Totales, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[3], Parametro.Temp_max, Tipo.Vacios, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[4], Parametro.Temp_max, Tipo.Maximos, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[5], Parametro.Temp_max, Tipo.Minima, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[6], Parametro.Temp_max, Tipo.Media, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[7], Parametro.Temp_max, Tipo.Diasclluvia, Temporalidad.Mensual));

                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[10], Parametro.Temp_max, Tipo.Totales, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[11], Parametro.Temp_max, Tipo.Maximos, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[12], Parametro.Temp_max, Tipo.Minima, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[13], Parametro.Temp_max, Tipo.Media, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[14], Parametro.Temp_max, Tipo.Vacios, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[15], Parametro.Temp_max, Tipo.Diasclluvia, Temporalidad.Anual));
                    break;

                // inst 4 is Temp_min.
                case 4:
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[0], Parametro.Temp_min, Tipo.Totales, Temporalidad.Diaria));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[2], Parametro.Temp_min, Tipo.Totales, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[3], Parametro.Temp_min, Tipo.Vacios, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[4], Parametro.Temp_min, Tipo.Maximos, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[5], Parametro.Temp_min, Tipo.Minima, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[6], Parametro.Temp_min, Tipo.Media, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[7], Parametro.Temp_min, Tipo.Diasclluvia, Temporalidad.Mensual));

                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[10], Parametro.Temp_min, Tipo.Totales, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[11], Parametro.Temp_min, Tipo.Maximos, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[12], Parametro.Temp_min, Tipo.Minima, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[13], Parametro.Temp_min, Tipo.Media, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[14], Parametro.Temp_min, Tipo.Vacios, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[15], Parametro.Temp_min, Tipo.Diasclluvia, Temporalidad.Anual));
                    break;

                // inst 5 is Granizo.
                case 5:
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[0], Parametro.Granizo, Tipo.Totales, Temporalidad.Diaria));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[2], Parametro.Granizo, Tipo.Totales, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[3], Parametro.Granizo, Tipo.Vacios, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[4], Parametro.Granizo, Tipo.Maximos, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[5], Parametro.Granizo, Tipo.Minima, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[6], Parametro.Granizo, Tipo.Media, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[7], Parametro.Granizo, Tipo.Diasclluvia, Temporalidad.Mensual));

                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[10], Parametro.Granizo, Tipo.Totales, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[11], Parametro.Granizo, Tipo.Maximos, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[12], Parametro.Granizo, Tipo.Minima, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[13], Parametro.Granizo, Tipo.Media, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[14], Parametro.Granizo, Tipo.Vacios, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[15], Parametro.Granizo, Tipo.Diasclluvia, Temporalidad.Anual));
                    break;

                // inst 6 is Neblina.
                case 6:
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[0], Parametro.Neblina, Tipo.Totales, Temporalidad.Diaria));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[2], Parametro.Neblina, Tipo.Totales, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[3], Parametro.Neblina, Tipo.Vacios, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[4], Parametro.Neblina, Tipo.Maximos, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[5], Parametro.Neblina, Tipo.Minima, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[6], Parametro.Neblina, Tipo.Media, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[7], Parametro.Neblina, Tipo.Diasclluvia, Temporalidad.Mensual));

                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[10], Parametro.Neblina, Tipo.Totales, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[11], Parametro.Neblina, Tipo.Maximos, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[12], Parametro.Neblina, Tipo.Minima, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[13], Parametro.Neblina, Tipo.Media, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[14], Parametro.Neblina, Tipo.Vacios, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[15], Parametro.Neblina, Tipo.Diasclluvia, Temporalidad.Anual));

                    break;


                // inst 7 is Cobertura_Cielo.
                case 7:
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[0], Parametro.Cobertura_Cielo, Tipo.Totales, Temporalidad.Diaria));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[2], Parametro.Cobertura_Cielo, Tipo.Totales, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[3], Parametro.Cobertura_Cielo, Tipo.Vacios, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[4], Parametro.Cobertura_Cielo, Tipo.Maximos, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[5], Parametro.Cobertura_Cielo, Tipo.Minima, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[6], Parametro.Cobertura_Cielo, Tipo.Media, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[7], Parametro.Cobertura_Cielo, Tipo.Diasclluvia, Temporalidad.Mensual));

                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[10], Parametro.Cobertura_Cielo, Tipo.Totales, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[11], Parametro.Cobertura_Cielo, Tipo.Maximos, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[12], Parametro.Cobertura_Cielo, Tipo.Minima, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[13], Parametro.Cobertura_Cielo, Tipo.Media, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[14], Parametro.Cobertura_Cielo, Tipo.Vacios, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[15], Parametro.Cobertura_Cielo, Tipo.Diasclluvia, Temporalidad.Anual));

                    break;

                // inst 8 is Tormentas_Electricas, the last case. No default branch exists, so
                // other values fall through with an empty list.
                case 8:
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[0], Parametro.Tormentas_Electricas, Tipo.Totales, Temporalidad.Diaria));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[2], Parametro.Tormentas_Electricas, Tipo.Totales, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[3], Parametro.Tormentas_Electricas, Tipo.Vacios, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[4], Parametro.Tormentas_Electricas, Tipo.Maximos, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[5], Parametro.Tormentas_Electricas, Tipo.Minima, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[6], Parametro.Tormentas_Electricas, Tipo.Media, Temporalidad.Mensual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[7], Parametro.Tormentas_Electricas, Tipo.Diasclluvia, Temporalidad.Mensual));

                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[10], Parametro.Tormentas_Electricas, Tipo.Totales, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[11], Parametro.Tormentas_Electricas, Tipo.Maximos, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[12], Parametro.Tormentas_Electricas, Tipo.Minima, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[13], Parametro.Tormentas_Electricas, Tipo.Media, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[14], Parametro.Tormentas_Electricas, Tipo.Vacios, Temporalidad.Anual));
                    Series.Add(new Serie(Codigo.ToString(), this, ds.Tables[15], Parametro.Tormentas_Electricas, Tipo.Diasclluvia, Temporalidad.Anual));
                    break;
            }
        }

        /// <summary>
        /// Writes the layout read by Estacion(byte[]): length-prefixed code and name, both
        /// coordinate blocks, then one length-prefixed frame per Serie. ntconv is not written.
        /// </summary>
        public byte[] ToBits()
        {
            List<byte> desglose = new List<byte>();
            // The reader takes four bytes for each prefix, so BitWorker.GetByte must return four
            // bytes for the offsets on both sides to match.
            byte[] v = BitWorker.GetBytes(Codigo);
            byte[] t = BitWorker.GetByte(v.Length);
            // The prefix goes before the bytes it measures, matching the reader, which reads the
            // length and then the field.
            desglose.AddRange(t); desglose.AddRange(v);//agrego codigo
            v = BitWorker.GetBytes(Name);
            t = BitWorker.GetByte(v.Length);
            desglose.AddRange(t); desglose.AddRange(v); //Nomnre
            // CoorGeo and CoorUTM must both be set, since GetBytes is called on each. The reader
            // takes exactly 24 bytes from each block.
            desglose.AddRange(CoorGeo.GetBytes());
            desglose.AddRange(CoorUTM.GetBytes());
            // Frames are written in list order, and the reader rebuilds Series in the same order.
            // An empty list writes no frames and reads back as an empty list.
            foreach (Serie serVar in Series)
            {
                // Each Serie's byte length is written before its bytes, so the reader can split
                // the frames without a count field.
                v = serVar.GetByte(); t = BitWorker.GetByte(v.Length);
                desglose.AddRange(t); desglose.AddRange(v);
            }
            byte[] salida = desglose.ToArray();

            return salida;
        }

        /// <summary>
        /// Same layout as ToBits(), with ntconv inserted after the coordinates and each Serie
        /// written with GetByte(true). Only Estacion(byte[], bool) reads this form.
        /// </summary>
        public byte[] ToBits(bool dummi)
        {
            List<byte> desglose = new List<byte>();
            byte[] v = BitWorker.GetBytes(Codigo);
            byte[] t = BitWorker.GetByte(v.Length);
            desglose.AddRange(t); desglose.AddRange(v);//agrego codigo
            v = BitWorker.GetBytes(Name);
            t = BitWorker.GetByte(v.Length);
            desglose.AddRange(t); desglose.AddRange(v); //Nomnre
            desglose.AddRange(CoorGeo.GetBytes());
            desglose.AddRange(CoorUTM.GetBytes());
            desglose.AddRange( this.ntconv.DoubletoByte());
            foreach (Serie serVar in Series)
            {
                // GetByte(true) produces the Serie form that Serie's reader with the true flag
                // expects; mixing the two forms would misalign every later frame.
                v = serVar.GetByte(true); t = BitWorker.GetByte(v.Length);
                desglose.AddRange(t); desglose.AddRange(v);
            }
            byte[] salida = desglose.ToArray();

            return salida;
        }

    }
}
