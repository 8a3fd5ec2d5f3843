using System.IO;
using System.Net;
using System.Windows.Forms;
using basesclimatologicas;

namespace ClimateData
{
    /// <summary>
    /// Descarga una base de datos del servidor (buscar.UrlBase: version.txt y NN.EST) a la carpeta data del programa,
    /// y registra su version en data\NN.ver (la que lee buscar.CheckVersion).
    /// </summary>
    public static class ClimateDownloader
    {
        private static string Carpeta;
        private static string Identificador;

        public static void SetupDataFolders(UpdateMode modo, int indice)
        {
            Carpeta = Path.Combine(Application.StartupPath, "data");
            Directory.CreateDirectory(Carpeta);
            Identificador = indice.ToString("00");
        }

        public static void FetchDataFiles()
        {
            string url = buscar.UrlBase.TrimEnd('/') + "/";
            using (WebClient cliente = new WebClient())
            {
                string version = cliente.DownloadString(url + "version.txt").Trim();
                File.WriteAllBytes(Path.Combine(Carpeta, Identificador + ".EST"), cliente.DownloadData(url + Identificador + ".EST"));
                File.WriteAllText(Path.Combine(Carpeta, Identificador + ".ver"), version);
            }
        }
    }
}
