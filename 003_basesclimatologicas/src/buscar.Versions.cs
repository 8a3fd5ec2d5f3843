using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace basesclimatologicas
{
    public static partial class buscar
    {
        /// <summary>
        /// URL base del servidor de bases de datos: clave "UrlBase" de appSettings en el .config del programa.
        /// El servidor sirve version.txt (aaaamm de las bases en linea) y un archivo NN.EST por base de datos.
        /// </summary>
        public static string UrlBase = ConfigurationManager.AppSettings["UrlBase"] ?? "http://127.0.0.1:8000/";

        /// <summary>
        /// Version (aaaamm) de las bases de datos en linea; 0 si el servidor no la da.
        /// </summary>
        public static double GetOnlineVersion()
        {
            try
            {
                using (WebClient cliente = new WebClient())
                {
                    return double.Parse(cliente.DownloadString(UrlBase.TrimEnd('/') + "/version.txt").Trim(), CultureInfo.InvariantCulture);
                }
            }
            catch (WebException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Version (aaaamm) instalada de la base de datos id ("00".."32"): data\id.ver junto a data\id*.EST; 0 si no esta instalada.
        /// </summary>
        public static double CheckVersion(string id)
        {
            string datos = Path.Combine(Application.StartupPath, "data");
            string archivo = Path.Combine(datos, id + ".ver");
            if (!File.Exists(archivo) || Directory.GetFiles(datos, id + "*.EST").Length == 0)
            {
                return 0;
            }
            return double.Parse(File.ReadAllText(archivo).Trim(), CultureInfo.InvariantCulture);
        }
    }
}
