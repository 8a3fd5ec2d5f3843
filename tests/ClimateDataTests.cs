using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using basesclimatologicas;
using ClimateData;
using Xunit;

// ClimateData against a folder served by `python3 -m http.server` on a free 127.0.0.1 port (the README's stand-in).
public class ClimateDataTests : IDisposable
{
    static readonly ResourceManager Textos = new ResourceManager("BuscarActualizaciones.Properties.Resources", typeof(MainForm).Assembly);
    readonly string served = Path.Combine(Path.GetTempPath(), "climate_" + Path.GetRandomFileName());
    readonly string data = Path.Combine(Application.StartupPath, "data");
    readonly Process server;
    MainForm form;

    public ClimateDataTests()
    {
        Directory.CreateDirectory(served);
        File.WriteAllText(Path.Combine(served, "version.txt"), "202406\n");
        File.WriteAllText(Path.Combine(served, "27.EST"), "27 datos\n");
        Directory.CreateDirectory(data); // database 26 installed at an older version
        File.WriteAllText(Path.Combine(data, "26.EST"), "26 datos\n");
        File.WriteAllText(Path.Combine(data, "26.ver"), "202301");
        server = Serve(served);
    }

    /// <summary>Serves the folder on a free 127.0.0.1 port with python3 -m http.server and points buscar.UrlBase at it.</summary>
    internal static Process Serve(string served)
    {
        var libre = new TcpListener(IPAddress.Loopback, 0);
        libre.Start();
        int port = ((IPEndPoint)libre.LocalEndpoint).Port;
        libre.Stop();
        Process server = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory \"{served}\"")
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
        server.BeginErrorReadLine();
        server.BeginOutputReadLine();
        buscar.UrlBase = $"http://127.0.0.1:{port}/";
        for (int i = 0; i < 100 && buscar.GetOnlineVersion() == 0; i++) Thread.Sleep(100);
        return server;
    }

    public void Dispose()
    {
        form?.Dispose();
        server.Kill();
        Directory.Delete(served, true);
        foreach (string f in new[] { "26.EST", "26.ver", "27.EST", "27.ver", "28.EST" })
            File.Delete(Path.Combine(data, f));
    }

    ListView Open()
    {
        string exe = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'); // the icons are copied here; data/ is under Application.StartupPath
        typeof(MainForm).Assembly.GetType("ClimateData.Program").GetField("AppDirectory").SetValue(null, exe);
        foreach (string icono in new[] { "IconoEvento", "IconoJuntos", "IconoCaliente" })
            Assert.True(File.Exists(exe + Textos.GetString(icono)), icono); // else Load's MessageBox would block
        form = new MainForm();
        form.Show();
        return (ListView)form.Controls.Find("listViewBasedeDatos", true)[0];
    }

    void ListAgain() => typeof(MainForm).GetMethod("Form_Main_CargarDatos", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

    static string[] Row(ListView lista, int i) => lista.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();

    [Fact]
    public void StartListsDatabasesWithInstalledAndOnlineVersions()
    {
        ListView lista = Open();
        Assert.Equal(33, lista.Items.Count);
        Assert.Equal(new[] { "Station26", Textos.GetString("MensajeActualizar"), "01/2023" }, Row(lista, 26));
        Assert.Equal(new[] { "Station27", Textos.GetString("MensajeDescargar") }, Row(lista, 27));

        buscar.UrlBase = "http://127.0.0.1:1/"; // server unreachable: online version 0
        ListAgain();
        Assert.Equal(Textos.GetString("MensajeNoExiste"), Row(lista, 26)[1]);
    }

    [Fact]
    public void InstallDownloadsSelectedDatabaseRecordsVersionAndListsAgain()
    {
        ListView lista = Open();
        ClimateDownloader.SetupDataFolders(UpdateMode.Primary, 27);
        ClimateDownloader.FetchDataFiles();
        Assert.Equal("27 datos\n", File.ReadAllText(Path.Combine(data, "27.EST")));
        Assert.Equal(202406, buscar.CheckVersion("27"));
        ListAgain();
        Assert.Equal(new[] { "Station27", Textos.GetString("MensajeUltimaActualizacion"), "06/2024" }, Row(lista, 27));
        Assert.Equal(new[] { "Station26", Textos.GetString("MensajeActualizar"), "01/2023" }, Row(lista, 26)); // installed version, not the online one

        ClimateDownloader.SetupDataFolders(UpdateMode.Primary, 28); // not served: error, nothing recorded
        Assert.ThrowsAny<WebException>(() => ClimateDownloader.FetchDataFiles());
        Assert.Equal(0, buscar.CheckVersion("28"));
        Assert.False(File.Exists(Path.Combine(data, "28.EST")));
    }
}
