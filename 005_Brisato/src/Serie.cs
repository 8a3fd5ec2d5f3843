/*
 * Holds one station's time series as two parallel arrays: Fechas, with dates coded as doubles
 * (year; year + month/100; or year + month/100 + day/10000), and Datos, with the values. Alongside
 * them it keeps the series' parameter, type, time step and origin. The constructors fill the
 * arrays from raw arrays, a DataTable or a byte block, then count the gaps between the first and
 * last date into NumVac. GetVacNum recomputes that count and GetPorcLlenado turns it into a fill
 * percentage. GetByte writes the byte layouts that the byte-array constructors read back, with or
 * without NMediaPre. The other methods cut the series by date range or month and reshape it into
 * DateTime lists, CSV text and DataTables with statistics rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MathLib;
using System.Linq;
using System.Text;
using ShapeRW;
using lanlemex;

namespace Brisato
{
    /// <summary>
    /// Fechas and Datos are matched by index, so Datos[i] is the value for Fechas[i]. finicial and
    /// ffinal are taken from the first and last elements, and GetSerieTempo uses how many leading
    /// dates it skips as an offset into Datos, so these paths expect Fechas in ascending order.
    /// </summary>
    public class Serie
    {
        #region Atributos
        
        public string Name;
        public Parametro parametro; 
        /// <summary>
        /// Also reachable as Clavepar. Max24H makes the array constructor skip the gap count, and
        /// makes the annual SerieToTable omit its five summary rows.
        /// </summary>
        public Tipo TipoS;
        public Temporalidad temporalidad;
        /// <summary>
        /// Set to Original by the array and DataTable constructors. The byte form reads it from,
        /// and writes it to, the fourth code.
        /// </summary>
        public Procedencia procedencia;

        /// <summary>
        /// Dates as doubles, decoded by GetFechasDT: 1990 for a year, 1990.05 for May 1990,
        /// 1990.0512 for 12 May 1990. The gap counts and SerieToTable instead parse
        /// double.ToString(), reading the year from the first four characters and the month from
        /// index 5.
        /// </summary>
        public double[] Fechas;
        /// <summary>
        /// Values parallel to Fechas; index i of Datos belongs to Fechas[i].
        /// </summary>
        public double[] Datos;
        /// <summary>
        /// finicial and ffinal hold the first and last Fechas element. They are 0 when the series
        /// is empty or built by the three-argument constructor. GetVacNum refreshes both from
        /// Fechas on every call with data.
        /// </summary>
        public double finicial;
        public double ffinal;
        /// <summary>
        /// Its Codigo starts the text built by SerieToCSV.
        /// </summary>
        public Estacion estacion;

        /// <summary>
        /// Count of missing steps between finicial and ffinal: the expected number of steps minus
        /// Datos.Count(). Only GetVacNum clamps it at zero. The constructors can leave it negative.
        /// </summary>
        public int NumVac;
        /// <summary>
        /// Media, desv, asimetria and kurtosis are assigned only by SetParam.
        /// </summary>
        public double Media;
        public double Maxima;
        public double Minima;
        public double desv;
        public double asimetria;
        public double kurtosis;

        /// <summary>
        /// One-row table of mean, standard deviation, skewness and kurtosis, rebuilt on each
        /// SetParam call.
        /// </summary>
        DataTable Estadisticos;
        public List<double> Medias;

        /// <summary>
        /// Stays at 50 unless read from a byte block written by GetByte(true). The constructor with
        /// conMedia reads it, and GetByte(true) writes it.
        /// </summary>
        public double NMediaPre = 50;
        // Marks MapEditor reads when it picks the series to extrapolate
        public bool EliminadaManual;
        public bool EliminadaAutomatica;

        // Names MapEditor uses: the series' kind, its years, and its variable (parameter initial and time step: P_DIA, P_MES, P_ANU)
        public Tipo Clavepar { get { return TipoS; } set { TipoS = value; } }
        /// <summary>
        /// Distinct truncated years, in order of first appearance; for example 1990.11, 1990.12,
        /// 1991.01 give [1990, 1991]. The list is recomputed on every read.
        /// </summary>
        public List<double> Años { get { return Fechas.Select(f => Math.Truncate(f)).Distinct().ToList(); } }
        public string Variable
        {
            // Takes the first character of the parametro enum name, upper-cased. Any temporalidad
            // other than Diaria or Mensual gets the _ANU suffix.
            get { return parametro.ToString().Substring(0, 1).ToUpper() + (temporalidad == Temporalidad.Diaria ? "_DIA" : temporalidad == Temporalidad.Mensual ? "_MES" : "_ANU"); }
        }

        #endregion

        #region Constructores
        /// <summary>
        /// Leaves Fechas and Datos null; they must be assigned before any member that reads them is
        /// used.
        /// </summary>
        public Serie()
        {

        }
        
        /// <summary>
        /// Stores the arrays as given, without copying them, then sets finicial, ffinal and NumVac.
        /// For Max24H series, and for empty series, it returns before the gap count, so NumVac
        /// stays 0.
        /// </summary>
        public Serie(string nombre, Estacion est, double[] fechas, double[] datos, Parametro param, Tipo tipo, Temporalidad tempo)
        {

            estacion = est;
            Name = nombre;
            parametro = param;
            temporalidad = tempo;
            procedencia = Procedencia.Original;

            TipoS = tipo;
            Fechas = fechas;
            Datos = datos;

            // Max24H series keep only their first and last dates; NumVac is not computed for them.
            if (tipo == Tipo.Max24H && Fechas.Length > 0)
            {
                finicial = Convert.ToDouble((Fechas[0]).ToString());
                ffinal = Convert.ToDouble((Fechas[Fechas.Length - 1]).ToString());
                return;
            }

            // An empty series gets 0 for both bounds and no gap count. Without this return,
            // Fechas[0] would throw.
            if (Fechas.Length == 0)
            {
                finicial = 0;
                ffinal = 0;
                return;
            }

            finicial = Convert.ToDouble((Fechas[0]).ToString());
            ffinal = Convert.ToDouble((Fechas[Fechas.Count() - 1]).ToString());

            switch (temporalidad)
            {
                case Temporalidad.Anual:
                    // The year span does not count its last year here. For 1990 to 1999 with 8
                    // values: 9 - 8 = 1.
                    NumVac = (int)ffinal - (int)finicial - Datos.Count();
                    break;

                case Temporalidad.Mensual:

                    int ano1;
                    int ano2;
                    int mes1;
                    int mes2;
                    // double.ToString drops trailing zeros, so October 1990 (1990.10) prints as
                    // "1990.1", which is shorter than 7 characters. The single month digit is
                    // padded back with "0" to give 10. "1990.05" is long enough, and its two
                    // characters at index 5 give 5.
                    if ((finicial).ToString().Length < 7)
                    {
                        ano1 = Convert.ToInt32((finicial).ToString().Substring(0, 4));
                        string f1 = finicial.ToString();
                        mes1 = Convert.ToInt32(f1.Substring(5, 1) + "0");
                    }
                    else
                    {
                        ano1 = Convert.ToInt32((finicial).ToString().Substring(0, 4));
                        mes1 = Convert.ToInt32((finicial).ToString().Substring(5, 2));
                    }

                    if ((ffinal).ToString().Length < 7)
                    {
                        ano2 = Convert.ToInt32((ffinal).ToString().Substring(0, 4));
                        string f2 = ffinal.ToString();
                        mes2 = Convert.ToInt32(f2.Substring(5, 1) + "0");
                    }
                    else
                    {
                        ano2 = Convert.ToInt32((ffinal).ToString().Substring(0, 4));
                        mes2 = Convert.ToInt32((ffinal).ToString().Substring(5, 2));
                    }

                    // Counts months from the first month through December, the full years in
                    // between, then January through the last month. For 1990.03 to 1992.06: 12 *
                    // (1992 - 1991) + (13 - 3) + 6 = 28 months, minus Datos.Count().
                    NumVac = 12 * (ano2 - (ano1 + 1)) + (13 - mes1) + (mes2) - Datos.Count();
                    break;
                case Temporalidad.Diaria:
                    int ano_1;
                    int ano_2;
                    int mes_1;
                    int mes_2;
                    if ((finicial).ToString().Length < 7)
                    {
                        ano_1 = Convert.ToInt32((finicial).ToString().Substring(0, 4));
                        string f1 = finicial.ToString();
                        mes_1 = Convert.ToInt32(f1.Substring(5, 1) + "0");
                    }
                    else
                    {
                        ano_1 = Convert.ToInt32((finicial).ToString().Substring(0, 4));
                        mes_1 = Convert.ToInt32((finicial).ToString().Substring(5, 2));
                    }

                    if ((ffinal).ToString().Length < 7)
                    {
                        ano_2 = Convert.ToInt32((ffinal).ToString().Substring(0, 4));
                        string f2 = ffinal.ToString();
                        mes_2 = Convert.ToInt32(f2.Substring(5, 1) + "0");
                    }
                    else
                    {
                        ano_2 = Convert.ToInt32((ffinal).ToString().Substring(0, 4));
                        mes_2 = Convert.ToInt32((ffinal).ToString().Substring(5, 2));
                    }
                    // Approximates with 365-day years and 30-day months and ignores the day part.
                    // For 1990.0301 to 1992.0615: 365 * (1991 - 1991) + (365 - 8 * 30) + 6 * 30 =
                    // 305, minus Datos.Count().
                    NumVac = 365 * ((ano_2 - 1) - (ano_1 + 1)) + (365 - (11 - mes_1) * 30) + (mes_2) * 30 - Datos.Count();
                    break;
                default:
                    break;
                    

            }
           
            
        }



        /// <summary>
        /// Reads dates from column 0 and values from column 1 of the table returned by
        /// FuncionesMultiples.SerieToColumLimpia for this time step. It then computes the bounds
        /// and NumVac as the array constructor does, except that Max24H gets no special case.
        /// </summary>
        public Serie(string nombre, Estacion est, DataTable tabla, Parametro param, Tipo tipo, Temporalidad tempo)
        {
            estacion = est;
            Name = nombre;
            parametro = param;
            temporalidad = tempo;

            DataTable t = FuncionesMultiples.SerieToColumLimpia(tabla, tempo);

            procedencia = Procedencia.Original;
            TipoS = tipo;
            // Both ColumToDouble calls read rows 0 through the row count of t, so the two arrays
            // have the same length.
            Fechas = MathLib.Estadistica.ColumToDouble(t, 0, 0, t.Rows.Count);
            Datos = MathLib.Estadistica.ColumToDouble(t, 1, 0, t.Rows.Count);

            if (Fechas.Count() == 0)
            {
                finicial = 0;
                ffinal = 0;
                return;
            }

            finicial = Convert.ToDouble((Fechas[0]).ToString());
            ffinal = Convert.ToDouble((Fechas[Fechas.Count() - 1]).ToString());

            switch (temporalidad)
            {
                case Temporalidad.Anual:
                    // Here the span includes both end years. For 1990 to 1999 with 10 values: 1 +
                    // 9 - 10 = 0.
                    NumVac = 1 + (int)ffinal - (int)finicial - (int)Datos.Count();
                    break;

                case Temporalidad.Mensual:

                    int ano1;
                    int ano2;
                    int mes1;
                    int mes2;
                    if ((finicial).ToString().Length < 7)
                    {
                        ano1 = Convert.ToInt32((finicial).ToString().Substring(0, 4));
                        mes1 = Convert.ToInt32((finicial).ToString().Substring(5, 1) + "0");
                    }
                    else
                    {
                        ano1 = Convert.ToInt32((finicial).ToString().Substring(0, 4));
                        mes1 = Convert.ToInt32((finicial).ToString().Substring(5, 2));
                    }

                    if ((ffinal).ToString().Length < 7)
                    {
                        ano2 = Convert.ToInt32((ffinal).ToString().Substring(0, 4));
                        mes2 = Convert.ToInt32((ffinal).ToString().Substring(5, 1) + "0");
                    }
                    else
                    {
                        ano2 = Convert.ToInt32((ffinal).ToString().Substring(0, 4));
                        mes2 = Convert.ToInt32((ffinal).ToString().Substring(5, 2));
                    }
                    // Same month count as the array constructor; for example, 1990.10 to 1991.02
                    // gives 12 * 0 + 3 + 2 = 5 months.
                    NumVac = 12 * (ano2 - (ano1 + 1)) + (13 - mes1) + (mes2) - Datos.Count();
                    break;
                case Temporalidad.Diaria:
                    int ano_1;
                    int ano_2;
                    int mes_1;
                    int mes_2;
                    if ((finicial).ToString().Length < 7)
                    {
                        ano_1 = Convert.ToInt32((finicial).ToString().Substring(0, 4));
                        mes_1 = Convert.ToInt32((finicial).ToString().Substring(5, 1) + "0");
                    }
                    else
                    {
                        ano_1 = Convert.ToInt32((finicial).ToString().Substring(0, 4));
                        mes_1 = Convert.ToInt32((finicial).ToString().Substring(5, 2));
                    }

                    if ((ffinal).ToString().Length < 7)
                    {
                        ano_2 = Convert.ToInt32((ffinal).ToString().Substring(0, 4));
                        mes_2 = Convert.ToInt32((ffinal).ToString().Substring(5, 1) + "0");
                    }
                    else
                    {
                        ano_2 = Convert.ToInt32((ffinal).ToString().Substring(0, 4));
                        mes_2 = Convert.ToInt32((ffinal).ToString().Substring(5, 2));
                    }
                    // Same 30-day-month approximation as the array constructor; the day part of
                    // the dates is not read.
                    NumVac = 365 * ((ano_2 - 1) - (ano_1 + 1)) + (365 - (11 - mes_1) * 30) + (mes_2) * 30 - Datos.Count();
                    break;
                default:
                    break;


            }
        }

        /// <summary>
        /// Sets only the time step and the two arrays. Name, station, bounds and NumVac keep their
        /// defaults, which is how GetSerieMes returns its result.
        /// </summary>
        public Serie(double[] fechas, double[] datos, Temporalidad tempo)
        {
            temporalidad = tempo;
            Fechas = fechas;
            Datos = datos;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reads the layout that GetByte() writes: a four-byte name length, the name, 16 bytes of
        /// four integer codes, then the rest split into two equal halves (dates first, values
        /// second).
        /// </summary>
        public Serie(byte[] contenido, Estacion est)
        {
            List<byte> bytes = new List<byte>(contenido);

            estacion = est;
            //CARGAR NOMBRE 
            int longitud = BitWorker.ToInt32(contenido, 0, orden.ByteAString);
            // The name bytes begin after the four-byte length prefix.
            Name = BitWorker.ToString(contenido, 4, longitud + 4);

            //CARGAR DATOS DE TEMP, PARAMTERO, PROCEDE, TIP
            byte[] bloque = bytes.GetRange(longitud + 4, 16).ToArray();
            // The four codes come in the same order GetByte writes them: parametro, TipoS,
            // temporalidad, procedencia.
            int[] codigos = BitWorker.ToInt32(bloque, orden.ByteAString);
            parametro = (Parametro)codigos[0];
            TipoS = (Tipo)codigos[1];
            temporalidad = (Temporalidad)codigos[2];
            procedencia = (Procedencia)codigos[3];
            // Offset of the date block: 4 bytes of length, the name, and 16 bytes of codes.
            int inicio = longitud + 4 + 16;
            //CARGAR FECHAS Y DATOS
            longitud = (contenido.Length - inicio) / 2;
            // The remaining bytes are halved with integer division. For a 5-byte name, inicio is
            // 25, and a 105-byte block leaves 80 bytes, giving 40 for dates and 40 for values. The
            // halves only line up when the writer stored equally long Fechas and Datos.
            bloque = bytes.GetRange(inicio, longitud).ToArray();
            Fechas = BitWorker.ToDouble(bloque, orden.ByteAString);
            bloque = bytes.GetRange(inicio + longitud, longitud).ToArray();
            Datos = BitWorker.ToDouble(bloque, orden.ByteAString);

            // With no values, finicial, ffinal and NumVac keep their default 0.
            if (Datos.Length == 0)
            {
                return;
            }
            finicial = Fechas[0];
           
            ffinal = Fechas[Fechas.Length - 1];
            // GetVacNum also rewrites finicial and ffinal from Fechas and clamps NumVac at zero.
            NumVac = (int)GetVacNum();
        }

        /// <summary>
        /// Same layout as the other byte constructor, with an 8-byte NMediaPre after the four
        /// codes, matching GetByte(true). The value of conMedia is not read; choosing this overload
        /// is what selects the layout.
        /// </summary>
        public Serie(byte[] contenido, Estacion est, Boolean conMedia)
        {
            List<byte> bytes = new List<byte>(contenido);

            estacion = est;
            //CARGAR NOMBRE 
            int longitud = BitWorker.ToInt32(contenido, 0, orden.ByteAString);
            Name = BitWorker.ToString(contenido, 4, longitud + 4);

            //CARGAR DATOS DE TEMP, PARAMTERO, PROCEDE, TIP
            byte[] bloque = bytes.GetRange(longitud + 4, 16).ToArray();
            int[] codigos = BitWorker.ToInt32(bloque, orden.ByteAString);
            parametro = (Parametro)codigos[0];
            TipoS = (Tipo)codigos[1];
            temporalidad = (Temporalidad)codigos[2];
            procedencia = (Procedencia)codigos[3];

            //NMEDIAPRE
            byte[] media = bytes.GetRange(longitud + 4 + 16, 8).ToArray();//NMEDIAPRE
            NMediaPre = BitConverter.ToDouble(media, 0);
            // The dates start 8 bytes later than in the layout without NMediaPre.
            int inicio = longitud + 4 + 16 + 8;
            //CARGAR FECHAS Y DATOS
            longitud = (contenido.Length - inicio) / 2;
            bloque = bytes.GetRange(inicio, longitud).ToArray();
            Fechas = BitWorker.ToDouble(bloque, orden.ByteAString);
            bloque = bytes.GetRange(inicio + longitud, longitud).ToArray();
            Datos = BitWorker.ToDouble(bloque, orden.ByteAString);

            if (Datos.Length == 0)
            {
                return;
            }
            finicial = Fechas[0];
           
            ffinal = Fechas[Fechas.Length - 1];
            NumVac = (int)GetVacNum();


        }

        /// <summary>
        /// Writes the name length, the name, the four enum codes as integers, all of Fechas, then
        /// all of Datos. The byte constructor without conMedia reads this back by splitting
        /// everything after the codes in half.
        /// </summary>
        public Byte[] GetByte()
        {
            List<byte> lista = new List<byte>();
            byte[] nombre = BitWorker.GetBytes(Name);
            byte[] longitud = BitWorker.GetByte(nombre.Length, orden.ByteAString);
            lista.AddRange(longitud);
            lista.AddRange(nombre);
            lista.AddRange(BitWorker.GetByte((int)parametro, orden.ByteAString));
            lista.AddRange(BitWorker.GetByte((int)TipoS, orden.ByteAString));
            lista.AddRange(BitWorker.GetByte((int)temporalidad, orden.ByteAString));
            lista.AddRange(BitWorker.GetByte((int)procedencia, orden.ByteAString));
            // Fechas and Datos need the same length, or the reader's halving puts the boundary in
            // the wrong place.
            lista.AddRange(BitWorker.GetBytes(Fechas, orden.ByteAString));
            lista.AddRange(BitWorker.GetBytes(Datos, orden.ByteAString));
            byte[] resultado = lista.ToArray();
            return resultado;
        }

        /// <summary>
        /// Same as GetByte() but with NMediaPre between the codes and the dates. The constructor
        /// that takes conMedia reads this form.
        /// </summary>
        public Byte[] GetByte(bool conMedia)
        {
            List<byte> lista = new List<byte>();
            byte[] nombre = BitWorker.GetBytes(Name);
            byte[] longitud = BitWorker.GetByte(nombre.Length, orden.ByteAString);
            lista.AddRange(longitud);
            lista.AddRange(nombre);
            lista.AddRange(BitWorker.GetByte((int)parametro, orden.ByteAString));
            lista.AddRange(BitWorker.GetByte((int)TipoS, orden.ByteAString));
            lista.AddRange(BitWorker.GetByte((int)temporalidad, orden.ByteAString));
            lista.AddRange(BitWorker.GetByte((int)procedencia, orden.ByteAString));
            // Must sit right after the four codes; the reader expects it in exactly 8 bytes at
            // that offset.
            lista.AddRange(BitWorker.DoubletoByte(NMediaPre, orden.ByteAString));
            lista.AddRange(BitWorker.GetBytes(Fechas, orden.ByteAString));
            lista.AddRange(BitWorker.GetBytes(Datos, orden.ByteAString));
            byte[] resultado = lista.ToArray();
            return resultado;
        }

        /// <summary>
        /// Computes the mean, unbiased standard deviation, skewness and kurtosis of Datos. It
        /// stores them in the public fields and as a single row of Estadisticos, whose columns are
        /// labelled µ, σ, γ1, γ2.
        /// </summary>
        public void SetParam()
        {
            Estadisticos = new DataTable();
            Estadisticos.Columns.Add("µ");
            Estadisticos.Columns.Add("σ");
            Estadisticos.Columns.Add("γ1");
            Estadisticos.Columns.Add("γ2");

            // Enumerable.Average throws on an empty sequence, so Datos must hold at least one
            // value.
            Media = Datos.Average();
            desv = Estadistica.DesviacionEstandarNoSesgada(Datos.ToArray());
            asimetria = Estadistica.AsimetriaAx(Datos.ToArray());
            kurtosis = Estadistica.KurtosisAx(Datos.ToArray());

            Estadisticos.Rows.Add(Media, desv, asimetria, kurtosis);
        }

        public void depurafechas(double fechaInicial, double fechaFinal)
        {
          
        }

        /// <summary>
        /// Joins station code, name, parameter, time step and type with "-", then appends every
        /// date and every value, each followed by a comma. An annual series gives
        /// "C-N-P-Anual-T-1990,1991,5.2,6.1,".
        /// </summary>
        public string SerieToCSV()
        {
            string linea = estacion.Codigo + "-" + Name + "-" + parametro.ToString() + "-" + this.temporalidad.ToString() + "-" + TipoS.ToString() + "-";
            // No separator is added between the date list and the value list, so both form one
            // comma list, and a reader has to split it at its midpoint.
            linea = linea + this.ConvertStringArrayToString(Fechas) + this.ConvertStringArrayToString(Datos);
            return linea;
        }

        /// <summary>
        /// Despite its name, it takes doubles. It writes each value in its default text form
        /// followed by a comma, so the result always ends in a comma, and an empty array gives an
        /// empty string.
        /// </summary>
        public string ConvertStringArrayToString(double[] valores)
        {
            StringBuilder builder = new StringBuilder();
            foreach (double valor in valores)
            {
                builder.Append(valor);
                builder.Append(',');
            }
            return builder.ToString();
        }

        /// <summary>
        /// Joins the strings with "/"; null elements become empty text in string.Join.
        /// </summary>
        public string ConvertStringArrayToStringJoin(string[] valores)
        {
            string resultado = string.Join("/", valores);
            return resultado;
        }

        /// <summary>
        /// Recomputes finicial, ffinal and NumVac from the current arrays and returns the gap count
        /// as a double. Negative counts become 0, both in NumVac and in the result. GetPorcLlenado
        /// and the byte constructors rely on it.
        /// </summary>
        public double GetVacNum()
        {
            // With no values, nothing is recomputed; the existing NumVac is only clamped and
            // returned.
            if (Datos.Count() > 0)
            {
                finicial = Fechas[0];
                ffinal = Fechas[Fechas.Count() - 1];

                switch (temporalidad)
                {
                    case Temporalidad.Anual:
                        // Both end years count. For 1990 to 1999 with 10 values: 1 + 9 - 10 = 0.
                        NumVac = 1 + (int)ffinal - (int)finicial - Datos.Count();
                        break;

                    case Temporalidad.Mensual:
                        int ano1;
                        int ano2;
                        int mes1;
                        int mes2;
                        if ((finicial).ToString().Length < 7)
                        {
                            ano1 = Convert.ToInt32((finicial).ToString().Substring(0, 4));
                            string f1 = finicial.ToString();
                            mes1 = Convert.ToInt32(f1.Substring(5, 1) + "0");
                        }
                        else
                        {
                            ano1 = Convert.ToInt32((finicial).ToString().Substring(0, 4));
                            mes1 = Convert.ToInt32((finicial).ToString().Substring(5, 2));
                        }

                        if ((ffinal).ToString().Length < 7)
                        {
                            ano2 = Convert.ToInt32((ffinal).ToString().Substring(0, 4));
                            string f2 = ffinal.ToString();
                            mes2 = Convert.ToInt32(f2.Substring(5, 1) + "0");
                        }
                        else
                        {
                            ano2 = Convert.ToInt32((ffinal).ToString().Substring(0, 4));
                            mes2 = Convert.ToInt32((ffinal).ToString().Substring(5, 2));
                        }

                        // For 1990.1 (October, printed without its trailing zero) to 1991.02 with
                        // 4 values: 12 * 0 + (13 - 10) + 2 - 4 = 1.
                        NumVac = 12 * (ano2 - (ano1 + 1)) + (13 - mes1) + mes2 - Datos.Count();

                        break;
                    case Temporalidad.Diaria:
                        int ano_1;
                        int ano_2;
                        int mes_1;
                        int mes_2;

                        // Day-of-month values, parsed only for daily series. They refine the
                        // estimate that the constructors make from months alone.
                        int dia1 = 0;
                        int dia2 = 0;

                        if ((finicial).ToString().Length < 7)
                        {
                            ano_1 = Convert.ToInt32((finicial).ToString().Substring(0, 4));
                            string f1 = finicial.ToString();
                            mes_1 = Convert.ToInt32(f1.Substring(5, 1) + "0");
                        }
                        else
                        {
                            ano_1 = Convert.ToInt32((finicial).ToString().Substring(0, 4));
                            mes_1 = Convert.ToInt32((finicial).ToString().Substring(5, 2));
                        }

                        if ((ffinal).ToString().Length < 7)
                        {
                            ano_2 = Convert.ToInt32((ffinal).ToString().Substring(0, 4));
                            string f2 = ffinal.ToString();
                            mes_2 = Convert.ToInt32(f2.Substring(5, 1) + "0");
                        }
                        else
                        {
                            ano_2 = Convert.ToInt32((ffinal).ToString().Substring(0, 4));
                            mes_2 = Convert.ToInt32((ffinal).ToString().Substring(5, 2));
                        }

                        // The day starts at index 7. A trailing zero is dropped in printing, so
                        // 1990.0310 prints as "1990.031", and its single digit is padded to 10.
                        // "1990.0205" keeps two digits and gives 5.
                        if ((finicial).ToString().Length < 9)
                        {
                            dia1 = Convert.ToInt32((finicial).ToString().Substring(7, 1) + "0");
                        }
                        else
                        {
                            dia1 = Convert.ToInt32((finicial).ToString().Substring(7, 2));
                        }


                        if ((ffinal).ToString().Length < 9)
                        {
                            dia2 = Convert.ToInt32((ffinal).ToString().Substring(7, 1) + "0");
                        }
                        else
                        {
                            dia2 = Convert.ToInt32((ffinal).ToString().Substring(7, 2));
                        }
                        // Uses 365-day years, 30-day months and one extra day per four years of
                        // span, by integer division. For 1990.0310 to 1991.0205: 0 + (365 - 90) +
                        // 60 + 0 + (30 - 10) + 5 = 360 days, minus Datos.Count().
                        NumVac = 365 * (ano_2 - ano_1 - 1) + (365 - mes_1 * 30) + (mes_2) * 30 + (ano_2 - ano_1) / 4 + (30 - dia1) + dia2 - Datos.Count();
                        break;
                    default:
                        break;

                }
            }

            double vacios = 0;

            // A negative count, as when there are more values than estimated steps, is stored and
            // returned as 0.
            if (NumVac < 0)
            {

                NumVac = 0;
            }
            else
            {
                vacios = NumVac;
            }

            return vacios;
        }

        /// <summary>
        /// Gives the share of expected steps that hold data, as a percentage clamped to 0 to 100.
        /// Each call to GetVacNum also refreshes finicial, ffinal and NumVac.
        /// </summary>
        public Double GetPorcLlenado()
        {
            double total = this.Datos.Count() + GetVacNum();
            // With 90 values and 10 gaps: 100 - 100 * 10 / 100 = 90. With no values and no gaps
            // this is 0/0, which is NaN; neither clamp catches NaN, so it is returned as is.
            double porcentaje = 100.0 - 100.0 * (this.GetVacNum() / total);
            if (porcentaje < 0.0)
            {
                porcentaje = 0.0;
            }

            if (porcentaje > 100.0)
            {
                porcentaje = 100.0;
            }
            return porcentaje;
        }

        /// <summary>
        /// Turns each coded date into a DateTime: January 1 of the year for annual series, the
        /// first of the month for monthly ones, the exact day for daily ones. Any other time step
        /// gives an empty list.
        /// </summary>
        public List<DateTime> GetFechasDT()
        {
            List<DateTime> fechas = new List<DateTime>();

            int ano = 0;

            switch (temporalidad)
            {
                case Temporalidad.Anual:
                    foreach (double fecha in Fechas)
                    {
                        fechas.Add(new DateTime((int)Math.Truncate(fecha), 1, 1));
                    }
                    break;

                case Temporalidad.Mensual:
                    foreach (Double diafe in Fechas)
                    {
                        ano = (int)Math.Truncate(diafe);
                        // Rounding absorbs the binary error in the fractional part. For 1990.05,
                        // (diafe - 1990) * 100 lands near 4.9999 or 5.0001, and Math.Round turns
                        // either into 5.
                        int mes = (int)Math.Round(100 * (diafe - ano));
                        fechas.Add(new DateTime(ano, mes, 1));

                    }
                    break;

                case Temporalidad.Diaria:
                    foreach (Double diafe in Fechas)
                    {
                        int dia;
                        int mes;
                        ano = (int)Math.Truncate(diafe);
                        // For 1990.0512, 10000 times the fractional part rounds to 512, so the
                        // month is 512 / 100 = 5 and the day is 512 % 100 = 12. DateTime throws if
                        // either result is out of range.
                        mes = (int)Math.Round(10000 * (diafe - ano)) / 100;
                        dia = (int)Math.Round(10000 * (diafe - ano)) % 100;
                        fechas.Add(new DateTime(ano, mes, dia));

                    }
                    break;
                default:
                    break;
            }
            return fechas;
        }

        /// <summary>
        /// Returns how many years the series covers. An empty series, or an unrecognised time step,
        /// gives 0.
        /// </summary>
        public int GetAños()
        {
            double anoActual = 0;
            int anos = 0;

            switch (temporalidad)
            {
                case Temporalidad.Anual:
                    // Annual series count entries, one per stored year.
                    anos = this.Fechas.Count();
                    break;
                case Temporalidad.Mensual:
                    if (Fechas.Count() > 0)
                    {
                        anoActual = Math.Truncate(Fechas[0]);
                        anos = 1;
                        int indice = 0;
                        // Counts each change of truncated year, starting from 1. For sorted dates
                        // 1990.11, 1990.12, 1991.01 the result is 2. Unsorted dates can count the
                        // same year more than once.
                        foreach (double fecha in Fechas)
                        {
                            if (Math.Truncate(this.Fechas[indice]) != anoActual)
                            {
                                anoActual = Math.Truncate(this.Fechas[indice]);
                                anos++;
                            }
                            indice++;
                        }
                    }
                    break;

                case Temporalidad.Diaria:
                    if (Fechas.Count() > 0)
                    {
                        anoActual = Math.Truncate(this.Fechas[0]);
                        anos = 1;
                        int indice = 0;
                        foreach (double fecha in Fechas)
                        {
                            if (Math.Truncate(this.Fechas[indice]) != anoActual)
                            {
                                anoActual = Math.Truncate(Fechas[indice]);
                                anos++;
                            }
                            indice++;
                        }
                    }


                    break;
                default:
                    break;

            }
            return anos;

        }

        public  void ParamRefresh()
        {
       
            
        }


        /// <summary>
        /// For monthly series, returns the dates and values whose month equals mes (1 to 12), in
        /// series order. Any other time step gives two empty lists.
        /// </summary>
        public Tuple<List<double>, List<double>> GetMes(int mes)
        {
            List<double> fechas = new List<double>();
            List<double> datos = new List<double>();

            if (this.temporalidad == Temporalidad.Mensual)
            {
                for (int indice = 0; indice < Datos.Length; indice++)
                {
                    // The month is the integer part of 100 times the fractional part of the coded
                    // date.
                    double mesFecha = Math.Truncate(100.0 * (this.Fechas[indice] - Math.Truncate(this.Fechas[indice])));
                    if (mesFecha == (double)mes)
                    {
                        fechas.Add(this.Fechas[indice]);
                        datos.Add(this.Datos[indice]);
                    }
                }
            }
            return new Tuple<List<double>, List<double>>(fechas, datos);
        }

        /// <summary>
        /// Same month filter as GetMes, but the result is wrapped as a new Serie. The new Serie
        /// carries no name, station or gap count.
        /// </summary>
        public Serie GetSerieMes(int mes)
        {
            List<double> fechas = new List<double>();
            List<double> datos = new List<double>();

            if (this.temporalidad == Temporalidad.Mensual)
            {
                for (int indice = 0; indice < Datos.Length; indice++)
                {
                    double mesFecha = Math.Truncate(100.0 * (this.Fechas[indice] - Math.Truncate(this.Fechas[indice])));
                    if (mesFecha == (double)mes)
                    {
                        fechas.Add(this.Fechas[indice]);
                        datos.Add(this.Datos[indice]);
                    }
                }
            }
            // Marked Anual because the result holds one value per year for the chosen month. Its
            // dates keep their monthly form, such as 1990.05.
            return new Serie(fechas.ToArray(), datos.ToArray(), Temporalidad.Anual);
        }

        /// <summary>
        /// Cuts the series to the range with GetSerieTempo, then tabulates the cut through a new
        /// Serie. That way finicial and ffinal, which drive the table's rows, are the cut's own
        /// bounds.
        /// </summary>
        public DataTable SerieToTable(double fechaInicial, double fechaFinal)
        {
            Tuple<double[], double[]> tramo = GetSerieTempo(fechaInicial, fechaFinal);
            // The array constructor recomputes the bounds and NumVac for the cut. The table itself
            // comes from the parameterless SerieToTable.
            return new Serie(Name, estacion, tramo.Item1, tramo.Item2, parametro, TipoS, temporalidad).SerieToTable();
        }

        /// <summary>
        /// Lays the series out as a grid that depends on the time step. Daily series get one row
        /// per month with a column per day. Monthly series get one row per year with a column per
        /// month, plus five statistics rows. Annual series get one row per value, plus five
        /// statistics rows unless TipoS is Max24H.
        /// </summary>
        public DataTable SerieToTable()
        {
            DataTable dataTable = new DataTable();

            // Daily layout: column 0 holds the year as text, column 1 holds the month number, and
            // columns 2 to 32 hold days 1 to 31.
            if (this.temporalidad == Temporalidad.Diaria)
            {
                dataTable.Columns.Add("Nombre", typeof(string));
                dataTable.Columns[0].MaxLength = 20;
                dataTable.Columns.Add("1", typeof(double));
                dataTable.Columns.Add("1.1", typeof(double));
                dataTable.Columns.Add("1.2", typeof(double));
                dataTable.Columns.Add("1.3", typeof(double));
                dataTable.Columns.Add("1.4", typeof(double));
                dataTable.Columns.Add("1.5", typeof(double));
                dataTable.Columns.Add("1.6", typeof(double));
                dataTable.Columns.Add("1.7", typeof(double));
                dataTable.Columns.Add("1.8", typeof(double));
                dataTable.Columns.Add("1.9", typeof(double));
                dataTable.Columns.Add("2.0", typeof(double));
                dataTable.Columns.Add("2.1", typeof(double));
                dataTable.Columns.Add("2.2", typeof(double));
                dataTable.Columns.Add("2.3", typeof(double));
                dataTable.Columns.Add("2.4", typeof(double));
                dataTable.Columns.Add("2.5", typeof(double));
                dataTable.Columns.Add("2.6", typeof(double));
                dataTable.Columns.Add("2.7", typeof(double));
                dataTable.Columns.Add("2.8", typeof(double));
                dataTable.Columns.Add("2.9", typeof(double));
                dataTable.Columns.Add("3.0", typeof(double));
                dataTable.Columns.Add("3.1", typeof(double));
                dataTable.Columns.Add("3.2", typeof(double));
                dataTable.Columns.Add("3.3", typeof(double));
                dataTable.Columns.Add("3.4", typeof(double));
                dataTable.Columns.Add("3.5", typeof(double));
                dataTable.Columns.Add("3.6", typeof(double));
                dataTable.Columns.Add("3.7", typeof(double));
                dataTable.Columns.Add("3.8", typeof(double));
                dataTable.Columns.Add("3.9", typeof(double));
                dataTable.Columns.Add("4.0", typeof(double));
                dataTable.Columns.Add("4.1", typeof(double));

                // Rows run from the month of finicial to the month of ffinal inclusive, so a gap
                // in the data still gets a row.
                if (this.Datos.Count() > 0)
                {
                    double ano = (double)Convert.ToInt32(this.finicial.ToString().Substring(0, 4));
                    double dia = 0.0;
                    double mes = (double)Convert.ToInt32(this.finicial.ToString().Substring(5, 2));
                    double anoFinal = (double)Convert.ToInt32(this.ffinal.ToString().Substring(0, 4));
                    double mesFinal = (double)Convert.ToInt32(this.ffinal.ToString().Substring(5, 2));

                    // Completes every year before the last. For 1990.1115 to 1991.0203, this adds
                    // November and December 1990, and the next block adds January and February
                    // 1991, giving 4 rows.
                    while (ano < anoFinal)
                    {
                        while (mes <= 12.0)
                        {
                            // The first item fills the text column "Nombre" with the year, and the
                            // second fills the month column.
                            dataTable.Rows.Add(new object[]
                            {
                                ano,
                                mes
                            });
                            mes += 1.0;
                        }
                        mes = 1.0;
                        ano = ano + 1.0;
                    }

                    if (ano == anoFinal)
                    {
                        while (mes <= mesFinal)
                        {
                            dataTable.Rows.Add(new object[]
                            {
                                ano,
                                mes
                            });
                            mes += 1.0;
                        }
                    }

                    // The loop parses the start again, because the row loop above advanced ano and
                    // mes.
                    int indice = 0;
                    int fila = 0;
                    ano = (double)Convert.ToInt32(this.finicial.ToString().Substring(0, 4));
                    mes = (double)Convert.ToInt32(this.finicial.ToString().Substring(5, 2));
                    while (indice < this.Datos.Count<double>())
                    {
                        double anoFecha = (double)Convert.ToInt32(this.Fechas[indice].ToString().Substring(0, 4));
                        double mesFecha = (double)Convert.ToInt32(this.Fechas[indice].ToString().Substring(5, 2));
                        // Row offset from the start month. With a start of 1990.03: 1990.0315
                        // gives 12 * (-1) + 9 + 3 = 0, and 1991.0102 gives 0 + 9 + 1 = 10, the row
                        // after the ten rows for March to December 1990.
                        fila = (int)(12.0 * (anoFecha - (ano + 1.0)) + (12.0 - mes) + mesFecha);
                        // Same trailing-zero padding as in GetVacNum: "1990.031" gives day 10.
                        if (this.Fechas[indice].ToString().Length < 9)
                        {
                            dia = (double)Convert.ToInt32(this.Fechas[indice].ToString().Substring(7, 1) + "0");
                        }
                        else
                        {
                            dia = (double)Convert.ToInt32(this.Fechas[indice].ToString().Substring(7, 2));
                        }
                        // Day d goes in column d + 1, past the year and month columns; day 1 lands
                        // in column 2 and day 31 in column 32.
                        dataTable.Rows[fila][(int)dia + 1] = this.Datos[indice];
                        indice++;
                    }
                }
            }

            // Monthly layout: column 0 holds the year, and columns 1 to 12 hold January to
            // December.
            if (this.temporalidad == Temporalidad.Mensual)
            {
                dataTable.Columns.Add("Nombre", typeof(string));
                dataTable.Columns[0].MaxLength = 20;
                dataTable.Columns.Add("Enero", typeof(double));
                dataTable.Columns.Add("Febrero", typeof(double));
                dataTable.Columns.Add("Marzo", typeof(double));
                dataTable.Columns.Add("Abril", typeof(double));
                dataTable.Columns.Add("Mayo", typeof(double));
                dataTable.Columns.Add("Junio", typeof(double));
                dataTable.Columns.Add("Julio", typeof(double));
                dataTable.Columns.Add("Agosto", typeof(double));
                dataTable.Columns.Add("Septiembre", typeof(double));
                dataTable.Columns.Add("Octubre", typeof(double));
                dataTable.Columns.Add("Noviembre", typeof(double));
                dataTable.Columns.Add("Diciembre", typeof(double));
                int indice = 0;
                double[] valores;

                if (this.Datos.Count() > 0)
                {
                    int ano1;
                    int ano2;
                    int mes1;
                    int mes2;
                    if ((finicial).ToString().Length < 7)
                    {
                        ano1 = Convert.ToInt32((finicial).ToString().Substring(0, 4));
                        string f1 = finicial.ToString();
                        mes1 = Convert.ToInt32(f1.Substring(5, 1) + "0");
                    }
                    else
                    {
                        ano1 = Convert.ToInt32((finicial).ToString().Substring(0, 4));
                        mes1 = Convert.ToInt32((finicial).ToString().Substring(5, 2));
                    }

                    if ((ffinal).ToString().Length < 7)
                    {
                        ano2 = Convert.ToInt32((ffinal).ToString().Substring(0, 4));
                        string f2 = ffinal.ToString();
                        mes2 = Convert.ToInt32(f2.Substring(5, 1) + "0");
                    }
                    else
                    {
                        ano2 = Convert.ToInt32((ffinal).ToString().Substring(0, 4));
                        mes2 = Convert.ToInt32((ffinal).ToString().Substring(5, 2));
                    }

                    // One row per calendar year from the first to the last year inclusive, even
                    // for years with no data.
                    while (ano1 <= ano2)
                    {
                        dataTable.Rows.Add(new object[]
                        {
                            ano1
                        });
                        ano1++;
                    }

                    ano1 = Convert.ToInt32((finicial).ToString().Substring(0, 4));

                    while (indice < this.Datos.Count<double>())
                    {
                        ano2 = Convert.ToInt32(Fechas[indice].ToString().Substring(0, 4));
                        if ((Fechas[indice]).ToString().Length < 7)
                        {
                            mes2 = Convert.ToInt32(Fechas[indice].ToString().Substring(5, 1) + "0");
                        }
                        else
                        {
                            mes2 = Convert.ToInt32(Fechas[indice].ToString().Substring(5, 2));
                        }

                        // The row is years since the first year, and the column is the month
                        // number. For a first year of 1990, the value for 1992.03 goes in row 2,
                        // column 3.
                        int fila = ano2 - ano1;
                        dataTable.Rows[fila][mes2] = this.Datos[indice];
                        indice++;
                    }
                }

                // These five rows are appended last, so the loop below finds them at Rows.Count -
                // 5 through Rows.Count - 1. The last two have no label and receive the unbiased
                // standard deviation and the skewness.
                indice = 0;
                dataTable.Rows.Add(new object[]
                {
                 "µ"
                });
                dataTable.Rows.Add(new object[]
                {
                 "maximo"
                });
                dataTable.Rows.Add(new object[]
                {
                 "minimo"
                });
                dataTable.Rows.Add(new object[]
                {
                 ""
                });
                dataTable.Rows.Add(new object[]
                {
                 ""
                });

                while (indice < 12)
                {
                    // Rows.Count - 5 is the number of year rows, so only those rows feed the
                    // statistics for this month column.
                    valores = Estadistica.ColumToDouble(dataTable, indice + 1, 0, dataTable.Rows.Count - 5);

                    if (valores.Count<double>() > 0)
                    {
                        // Each statistic is rounded to 2 decimals before it is stored.
                        dataTable.Rows[dataTable.Rows.Count - 5][indice + 1] = (Math.Round(valores.Average(), 2));
                        dataTable.Rows[dataTable.Rows.Count - 4][indice + 1] = Math.Round(valores.Max(), 2);
                        dataTable.Rows[dataTable.Rows.Count - 3][indice + 1] = Math.Round(valores.Min(), 2);
                        dataTable.Rows[dataTable.Rows.Count - 2][indice + 1] = Math.Round(Estadistica.DesviacionEstandarNoSesgada(valores), 2);
                        dataTable.Rows[dataTable.Rows.Count - 1][indice + 1] = Math.Round(Estadistica.AsimetriaAx(valores), 2);

                    }
                    else
                    {
                        // A month column that yields no values gets 0 in all five statistics rows
                        // instead of leaving them empty.
                        dataTable.Rows[dataTable.Rows.Count - 5][indice + 1] = 0;
                        dataTable.Rows[dataTable.Rows.Count - 4][indice + 1] = 0;
                        dataTable.Rows[dataTable.Rows.Count - 3][indice + 1] = 0;
                        dataTable.Rows[dataTable.Rows.Count - 2][indice + 1] = 0;
                        dataTable.Rows[dataTable.Rows.Count - 1][indice + 1] = 0;
                    }

                    indice++;
                }
            }

            // Annual layout: one row per value, with the date as text in "Año" and the value in
            // "valor".
            if (this.temporalidad == Temporalidad.Anual)
            {
                dataTable.Columns.Add("Año", typeof(string));
                dataTable.Columns[0].MaxLength = 10;
                dataTable.Columns.Add("valor", typeof(double));
                int indice = 0;
                while (indice < this.Datos.Count<double>())
                {
                    dataTable.Rows.Add(new object[]
                    {
                        this.Fechas[indice].ToString(),
                        this.Datos[indice]
                    });
                    indice++;
                }

                // Max24H tables end after the data rows, with no statistics rows.
                if (TipoS != Tipo.Max24H)
                {

                    dataTable.Rows.Add(new object[]
                    {
                     "µ"
                    });
                    dataTable.Rows.Add(new object[]
                    {
                     "maximo"
                    });
                    dataTable.Rows.Add(new object[]
                    {
                     "minimo"
                    });
                    dataTable.Rows.Add(new object[]
                    {
                     ""
                    });
                    dataTable.Rows.Add(new object[]
                    {
                     ""
                    });
                    if (this.Datos.Count() > 0)
                    {
                        // The mean, standard deviation and skewness are rounded to 2 decimals; the
                        // maximum and minimum are stored unrounded.
                        dataTable.Rows[dataTable.Rows.Count - 5][1] = Math.Round(this.Datos.Average(), 2);
                        dataTable.Rows[dataTable.Rows.Count - 4][1] = this.Datos.Max();
                        dataTable.Rows[dataTable.Rows.Count - 3][1] = this.Datos.Min();
                        dataTable.Rows[dataTable.Rows.Count - 2][1] = Math.Round(Estadistica.DesviacionEstandarNoSesgada(this.Datos), 2);
                        dataTable.Rows[dataTable.Rows.Count - 1][1] = Math.Round(Estadistica.AsimetriaAx(this.Datos), 2);
                    }
                    else
                    {
                        // An empty series still gets the five statistics rows, filled with 0.
                        dataTable.Rows[dataTable.Rows.Count - 5][1] = 0;
                        dataTable.Rows[dataTable.Rows.Count - 4][1] = 0;
                        dataTable.Rows[dataTable.Rows.Count - 3][1] = 0;
                        dataTable.Rows[dataTable.Rows.Count - 2][1] = 0;
                        dataTable.Rows[dataTable.Rows.Count - 1][1] = 0;
                    }
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Returns the value at the first date exactly equal to fecha, or -1.0 when no date
        /// matches. A stored value of -1 therefore looks the same as a missing date.
        /// </summary>
        public double GetValueData(double fecha)
        {
            double valor = -1.0;
            int indice = 0;

            foreach (double actual in Fechas)
            {
                if (actual == fecha)
                {
                    return Datos[indice];
                }
                indice++;
            }

            return valor;
        }

        /// <summary>
        /// Two-column table of the date, formatted by MathLib.Funciones.FechaSistemToStandard, and
        /// the value, one row per entry in Fechas. Datos must be at least as long as Fechas.
        /// </summary>
        public DataTable SerieToDataTableLimpia()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Fecha", typeof(string));
            dataTable.Columns[0].MaxLength = 10;
            dataTable.Columns.Add("Valor", typeof(double));

            for (int i = 0; i < Fechas.Count(); i++)
            {
                dataTable.Rows.Add(new object[]
                {
                    MathLib.Funciones.FechaSistemToStandard(Fechas[i]),
                    Datos[i]
                });
            }

            return dataTable;
        }

        /// <summary>
        /// Returns the dates in [fechaInicial, fechaFinal] and their matching values. SerieToTable
        /// uses it for range cuts. If the start is after the end, both arrays are empty.
        /// </summary>
        public Tuple<double[], double[]> GetSerieTempo(double fechaInicial, double fechaFinal)
        {
            double inicio = fechaInicial;
            double fin = fechaFinal;

            // Monthly bounds are rounded to two decimals, so 1990.049999 becomes 1990.05. Annual
            // bounds are truncated to whole years. Daily bounds are compared as given.
            if (temporalidad == Temporalidad.Mensual)
            {
                inicio = Math.Round(inicio, 2);
                fin = Math.Round(fin, 2);
            }
            if (temporalidad == Temporalidad.Anual)
            {
                inicio = Math.Truncate(inicio);
                fin = Math.Truncate(fin);
            }

            // The dates removed by the lower bound are taken as a leading run. For Fechas 1990 to
            // 1993 and annual bounds 1991.7 to 1992.3 (truncated to 1991 and 1992), omitidos is 1
            // and cantidad is 2, so Datos[1] and Datos[2] are returned.
            double[] fechas = Fechas.Where<double>(f => f >= inicio).ToArray<double>();
            int omitidos = Fechas.Length - fechas.Length;
            fechas = fechas.Where<double>(f => f <= fin).ToArray<double>();
            int cantidad = fechas.Length;
            // GetRange throws if Datos is shorter than omitidos + cantidad.
            double[] datos = Datos.ToList<double>().GetRange(omitidos, cantidad).ToArray();
            return new Tuple<double[], double[]>(fechas, datos);
        }

        /// <summary>
        /// Applies the same bound normalisation and slicing as GetSerieTempo, then builds the same
        /// two-column table as the parameterless SerieToDataTableLimpia, but only for the cut.
        /// </summary>
        public DataTable SerieToDataTableLimpia(double fechaInicial, double fechaFinal)
        {
            double inicio = fechaInicial;
            double fin = fechaFinal;

            if (temporalidad == Temporalidad.Mensual)
            {
                inicio = Math.Round(inicio, 2);
                fin = Math.Round(fin, 2);
            }
            if (temporalidad == Temporalidad.Anual)
            {
                inicio = Math.Truncate(inicio);
                fin = Math.Truncate(fin);
            }

            // Dates before the start are assumed to form a prefix of Fechas, so their count can be
            // used as the offset into Datos.
            double[] fechas = Fechas.Where<double>(f => f >= inicio).ToArray<double>();
            int omitidos = Fechas.Length - fechas.Length;
            fechas = fechas.Where<double>(f => f <= fin).ToArray<double>();
            int cantidad = fechas.Length;
            double[] datos = Datos.ToList<double>().GetRange(omitidos, cantidad).ToArray();
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Fecha", typeof(string));
            dataTable.Columns[0].MaxLength = 10;
            dataTable.Columns.Add("Valor", typeof(double));

            for (int i = 0; i < fechas.Count<double>(); i++)
            {
                dataTable.Rows.Add(new object[]
                {
                    MathLib.Funciones.FechaSistemToStandard(fechas[i]),
                    datos[i]
                });
            }

            return dataTable;
        }

        public double[] SerieDataToDouble()
        {
            List<double> valores = new List<double>();
            DataTable tabla = new DataTable();
            foreach (DataRow fila in tabla.Rows)
            {
                valores.Add(Convert.ToDouble(fila.ItemArray[1]));
            }
            return valores.ToArray();
        }

        public double[] SerieDateToDouble()
        {
            List<double> valores = new List<double>();
            DataTable tabla = new DataTable();
            foreach (DataRow fila in tabla.Rows)
            {
                valores.Add(Convert.ToDouble(fila.ItemArray[0]));
            }
            return valores.ToArray();
        }

        public string[] SerieDateToString()
        {
            List<string> valores = new List<string>();
            DataTable tabla = new DataTable();
            foreach (DataRow fila in tabla.Rows)
            {
                valores.Add(fila.ItemArray[1].ToString());
            }
            return valores.ToArray();
        }

        #endregion
    }
}
