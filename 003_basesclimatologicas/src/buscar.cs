using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace basesclimatologicas
{
    /// <summary>
    /// Catalogo y series de las bases de datos de estaciones.
    /// Fuente Local: archivos de texto &lt;directorio del programa&gt;/data/NN*.EST (NN = dos primeros digitos del
    /// codigo de la estacion), UTF-8, un registro por linea, campos separados por ';', punto decimal; se ignoran
    /// las lineas vacias y las que empiezan con '#':
    ///   E;codigo;nombre;longitud (grados, positiva al Oeste);latitud (grados);altitud (m);situacion
    ///   D;codigo;parametro (0-8, parametrosclimatologicos);fecha (yyyy-mm-dd);valor      (un dia sin dato no tiene linea)
    /// Fuente Online: los mismos archivos, NN.EST en UrlBase (metodos privados *Online).
    /// </summary>
    public static partial class buscar
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// [0] fechas diarias (yyyy.mmdd), [1] valores diarios y [2..21] las series mensuales y anuales de
        /// FuncionesMultiples.ProcesaSeriesDiarias. Lista vacia si la estacion no se encuentra.
        /// </summary>
        public static List<double[]> GetSeries(FuenteDatos fuente, string baseDatos, string codigo, int parametro, int umbralMes, int umbralAnio, int decimales)
        {
            Tuple<double[], double[]> diaria = fuente == FuenteDatos.Online ? SerieDiariaOnline(baseDatos, codigo, parametro) : SerieDiariaLocal(codigo, parametro);
            List<double[]> resultado = new List<double[]>();
            if (diaria == null)
                return resultado;
            resultado.Add(diaria.Item1);
            resultado.Add(diaria.Item2);
            resultado.AddRange(ProcesaSeriesDiarias(diaria.Item1, diaria.Item2, umbralMes, umbralAnio, decimales));
            return resultado;
        }

        /// <summary>
        /// [0] fechas y [1] valores diarios del año anio.
        /// </summary>
        public static List<double[]> GetSeriesDiaraOnly(FuenteDatos fuente, string baseDatos, string codigo, int parametro, int anio)
        {
            Tuple<double[], double[]> diaria = fuente == FuenteDatos.Online ? SerieDiariaOnline(baseDatos, codigo, parametro) : SerieDiariaLocal(codigo, parametro);
            List<double[]> resultado = new List<double[]>();
            if (diaria == null)
                diaria = new Tuple<double[], double[]>(new double[0], new double[0]);
            var enAnio = Enumerable.Range(0, diaria.Item1.Length).Where(i => (int)Math.Truncate(diaria.Item1[i]) == anio).ToList();
            resultado.Add(enAnio.Select(i => diaria.Item1[i]).ToArray());
            resultado.Add(enAnio.Select(i => diaria.Item2[i]).ToArray());
            return resultado;
        }

        /// <summary>
        /// Catalogo sin estaciones (codigo, nombre, X, Y, Z) para un conjunto formado por el usuario.
        /// </summary>
        public static DataTable CatalogoBlanco()
        {
            return TablaCatalogo("X", "Y", "Z");
        }

        /// <summary>
        /// Todas las estaciones de los archivos .EST de dirDatos que tienen datos de alguno de los parametros marcados.
        /// </summary>
        public static DataTable CatalogoAll(string dirDatos, int[] parametros, FuenteDatos fuente)
        {
            if (fuente == FuenteDatos.Online)
                return CatalogoOnline(null, parametros, null, null);
            return CatalogoLocal(Directory.Exists(dirDatos) ? Directory.GetFiles(dirDatos, "*.EST") : new string[0], parametros, null, null);
        }

        /// <summary>
        /// Estaciones dentro del rectangulo de esquinas geograficas g1, g2 (longitud negativa al Oeste) que tienen datos
        /// de alguno de los parametros marcados. parametros[k] = 1 marca el parametro k - 1 (k = 1..9, el orden de
        /// Estacion: ParaActivos[1] = Precipitacion); las demas posiciones no filtran.
        /// Filas ordenadas por codigo: codigo, nombre, longitud (positiva al Oeste), latitud, altitud.
        /// </summary>
        public static DataTable Catalogo(string baseDatos, int[] parametros, PointF g1, PointF g2, FuenteDatos fuente)
        {
            if (fuente == FuenteDatos.Online)
                return CatalogoOnline(baseDatos, parametros, g1, g2);
            return CatalogoLocal(ArchivosLocales("*.EST"), parametros, g1, g2);
        }

        /// <summary>
        /// Situacion (texto del catalogo) de la estacion; "" si no se encuentra.
        /// </summary>
        public static string GetSituacion(string codigo)
        {
            foreach (string[] campos in Registros(ArchivosLocales(Prefijo(codigo) + "*.EST"), "E"))
                if (campos.Length > 6 && campos[1] == codigo)
                    return campos[6];
            return "";
        }

        /// <summary>
        /// Los primeros elementos de fechas/datos cuyo año es anio (el llamador los quita de sus listas).
        /// </summary>
        public static Tuple<List<double>, List<double>> GetDataQ(List<double> fechas, List<double> datos, int anio)
        {
            int n = 0;
            while (n < fechas.Count && (int)Math.Truncate(fechas[n]) == anio)
                n++;
            return new Tuple<List<double>, List<double>>(fechas.GetRange(0, n), datos.GetRange(0, n));
        }

        #region Series mensuales y anuales (FuncionesMultiples.ProcesaSeriesDiarias)
        internal static List<double[]> ProcesaSeriesDiarias(double[] fechas, double[] datos, int nRtenMes, int nRtenAnio, int nDecimales)
        {
            var Result = new List<double[]>();
            var claveMes = new List<double>();
            var claveAnio = new List<double>();
            for (int i = 0; i < fechas.Length; i++)
            {
                int anio = (int)Math.Truncate(fechas[i]);
                int mmdd = (int)Math.Round((fechas[i] - anio) * 10000);
                claveMes.Add(Math.Round(anio + (mmdd / 100) / 100.0, 2));
                claveAnio.Add(anio);
            }
            Result.AddRange(ProcesaPeriodos(claveMes, datos, nRtenMes, nDecimales, true));
            Result.AddRange(ProcesaPeriodos(claveAnio, datos, nRtenAnio, nDecimales, false));
            return Result;
        }

        private static List<double[]> ProcesaPeriodos(List<double> clave, double[] datos, int nRtenMin, int nDecimales, bool mensual)
        {
            var fecha = new List<double>(); var total = new List<double>(); var vacios = new List<double>();
            var fechaMax = new List<double>(); var maximas = new List<double>(); var minimas = new List<double>();
            var media = new List<double>(); var mayor0 = new List<double>(); var mayor1 = new List<double>(); var cantidad = new List<double>();
            var fechaMaxPA = new List<double>(); var maximasPM = new List<double>();
            int i = 0;
            while (i < clave.Count)
            {
                int j = i;
                while (j < clave.Count && clave[j] == clave[i]) j++;
                var Datos = new ArraySegment<double>(datos, i, j - i).ToArray();
                int anio = (int)Math.Truncate(clave[i]);
                int dias = mensual ? DateTime.DaysInMonth(anio, (int)Math.Round((clave[i] - anio) * 100)) : (DateTime.IsLeapYear(anio) ? 366 : 365);
                double Nrten = Math.Round(100.0 * Datos.Length / dias, nDecimales);
                if (Nrten >= nRtenMin)
                {
                    fecha.Add(clave[i]);
                    fechaMax.Add(clave[i]);
                    total.Add(Math.Round(Datos.Sum(), nDecimales));
                    vacios.Add(Math.Round(100 - Nrten));
                    maximas.Add(Math.Round(Datos.Max(), nDecimales));
                    minimas.Add(Math.Round(Datos.Min(), nDecimales));
                    media.Add(Math.Round(Datos.Average(), nDecimales));
                    mayor0.Add(Datos.Count(p => p > 0));
                    mayor1.Add(Datos.Count(p => p >= 1));
                    cantidad.Add(Datos.Length);
                }
                else
                {
                    fechaMaxPA.Add(clave[i]);
                    maximasPM.Add(Math.Round(Datos.Max(), nDecimales));
                }
                i = j;
            }
            if (maximas.Count > 0)
            {
                var P = maximas.Average();
                for (int k = 0; k < fechaMaxPA.Count; k++)
                {
                    if (maximasPM[k] > P)
                    {
                        int a = fechaMax.Count(p => p < fechaMaxPA[k]);
                        fechaMax.Insert(a, fechaMaxPA[k]);
                        maximas.Insert(a, maximasPM[k]);
                    }
                }
            }
            return new List<double[]> { fecha.ToArray(), total.ToArray(), vacios.ToArray(), fechaMax.ToArray(), maximas.ToArray(),
                minimas.ToArray(), media.ToArray(), mayor0.ToArray(), mayor1.ToArray(), cantidad.ToArray() };
        }
        #endregion

        #region Local
        static string DirectorioDatos()
        {
            return Path.Combine(Application.StartupPath, "data");
        }

        static string[] ArchivosLocales(string patron)
        {
            string dir = DirectorioDatos();
            return Directory.Exists(dir) ? Directory.GetFiles(dir, patron) : new string[0];
        }

        static string Prefijo(string codigo)
        {
            return codigo.Length >= 2 ? codigo.Substring(0, 2) : codigo;
        }

        static IEnumerable<string[]> Registros(IEnumerable<string> archivos, string tipo)
        {
            foreach (string archivo in archivos)
                foreach (string linea in File.ReadLines(archivo))
                    if (linea.StartsWith(tipo + ";"))
                        yield return linea.Split(';').Select(c => c.Trim()).ToArray();
        }

        static Tuple<double[], double[]> SerieDiariaLocal(string codigo, int parametro, string[] archivos = null)
        {
            archivos = archivos ?? ArchivosLocales(Prefijo(codigo) + "*.EST");
            if (!Registros(archivos, "E").Any(c => c.Length > 1 && c[1] == codigo))
                return null;
            var dias = new List<Tuple<double, double>>();
            foreach (string[] c in Registros(archivos, "D"))
            {
                if (c.Length < 5 || c[1] != codigo || c[2] != parametro.ToString(Inv))
                    continue;
                DateTime fecha = DateTime.ParseExact(c[3], "yyyy-MM-dd", Inv);
                dias.Add(new Tuple<double, double>(Math.Round(fecha.Year + fecha.Month / 100.0 + fecha.Day / 10000.0, 4), double.Parse(c[4], Inv)));
            }
            dias = dias.OrderBy(d => d.Item1).ToList();
            return new Tuple<double[], double[]>(dias.Select(d => d.Item1).ToArray(), dias.Select(d => d.Item2).ToArray());
        }

        static DataTable CatalogoLocal(string[] archivos, int[] parametros, PointF? g1, PointF? g2)
        {
            var marcados = new HashSet<string>();
            for (int k = 1; k <= 9 && k < parametros.Length; k++)
                if (parametros[k] == 1)
                    marcados.Add((k - 1).ToString(Inv));
            var conDatos = new HashSet<string>(Registros(archivos, "D").Where(c => c.Length > 2 && marcados.Contains(c[2])).Select(c => c[1]));
            DataTable tabla = TablaCatalogo("Longitud", "Latitud", "Altitud");
            var vistos = new HashSet<string>();
            foreach (string[] c in Registros(archivos, "E").Where(c => c.Length > 5).OrderBy(c => c[1]))
            {
                double lon = double.Parse(c[3], Inv), lat = double.Parse(c[4], Inv);
                if (!conDatos.Contains(c[1]) || !vistos.Add(c[1]))
                    continue;
                if (g1.HasValue && (-lon < Math.Min(g1.Value.X, g2.Value.X) || -lon > Math.Max(g1.Value.X, g2.Value.X)
                    || lat < Math.Min(g1.Value.Y, g2.Value.Y) || lat > Math.Max(g1.Value.Y, g2.Value.Y)))
                    continue;
                tabla.Rows.Add(c[1], c[2], lon, lat, double.Parse(c[5], Inv));
            }
            return tabla;
        }

        static DataTable TablaCatalogo(string x, string y, string z)
        {
            DataTable tabla = new DataTable();
            tabla.Columns.Add("Codigo", typeof(string));
            tabla.Columns.Add("Nombre", typeof(string));
            tabla.Columns.Add(x, typeof(double));
            tabla.Columns.Add(y, typeof(double));
            tabla.Columns.Add(z, typeof(double));
            return tabla;
        }
        #endregion

        #region Online
        // Los mismos archivos NN.EST, descargados de UrlBase a una carpeta temporal y leidos como los locales;
        // el catalogo recorre las 33 bases (00..32) y omite las que el servidor no tiene.
        static Tuple<double[], double[]> SerieDiariaOnline(string baseDatos, string codigo, int parametro)
        {
            return Descarga(new[] { Prefijo(codigo) }, archivos => SerieDiariaLocal(codigo, parametro, archivos));
        }

        static DataTable CatalogoOnline(string baseDatos, int[] parametros, PointF? g1, PointF? g2)
        {
            return Descarga(Enumerable.Range(0, 33).Select(i => i.ToString("00")), archivos => CatalogoLocal(archivos, parametros, g1, g2));
        }

        static T Descarga<T>(IEnumerable<string> ids, Func<string[], T> leer)
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "buscar_" + Path.GetRandomFileName())).FullName;
            try
            {
                var archivos = new List<string>();
                using (WebClient cliente = new WebClient())
                    foreach (string id in ids)
                        try
                        {
                            cliente.DownloadFile(UrlBase.TrimEnd('/') + "/" + id + ".EST", Path.Combine(dir, id + ".EST"));
                            archivos.Add(Path.Combine(dir, id + ".EST"));
                        }
                        catch (WebException) { }
                return leer(archivos.ToArray());
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
        #endregion
    }
}
