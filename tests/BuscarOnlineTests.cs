using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using basesclimatologicas;
using Brisato;
using MathLib;
using Xunit;

// buscar's Online source: a station search against NN.EST files served by `python3 -m http.server` on 127.0.0.1.
public class BuscarOnlineTests : IDisposable
{
    readonly string served = Path.Combine(Path.GetTempPath(), "online_" + Path.GetRandomFileName());
    readonly Process server;

    public BuscarOnlineTests()
    {
        Directory.CreateDirectory(served);
        File.WriteAllText(Path.Combine(served, "version.txt"), "202406\n");
        foreach (int k in new[] { 30, 31 }) // one station per database, 2001-2002 daily precipitation (k mm a day)
        {
            var s = new StringBuilder(string.Format(CultureInfo.InvariantCulture, "E;{0}001;Est{0};{1};10.0;100;OPERANDO\n", k, k == 30 ? "140.0" : "140.05"));
            for (DateTime f = new DateTime(2001, 1, 1); f.Year < 2003; f = f.AddDays(1))
                s.AppendFormat(CultureInfo.InvariantCulture, "D;{0}001;0;{1:yyyy-MM-dd};{0}\n", k, f);
            File.WriteAllText(Path.Combine(served, k + ".EST"), s.ToString());
        }
        server = ClimateDataTests.Serve(served);
    }

    public void Dispose()
    {
        server.Kill();
        Directory.Delete(served, true);
    }

    [Fact]
    public void StationSearchWithOnlineSourceReadsServedDatabases()
    {
        bool[] activos = new bool[11]; activos[0] = activos[1] = true;
        Estaciones est = new Estaciones(new PointF(-140f, 10f), 20000, activos, SistemaReferencia.Geo, 7, BasesDatos.Primaria, FuenteDatos.Online, 0, Unidades.Metros, Enumerable.Repeat(80, 12).ToArray(), 2, "");
        Assert.Empty(est.Errores);
        Assert.Equal(new[] { "30001", "31001" }, est.EstacionesT.Select(e => e.Codigo));
        Assert.Equal(new object[] { "31001", "Est31", 140.05, 10.0, 100.0 }, est.Catalogo.Rows[1].ItemArray.Take(5));
        Serie diaria = est.EstacionesT[1].Series.Single(x => x.TipoS == Tipo.Totales && x.temporalidad == Temporalidad.Diaria);
        Assert.Equal(730, diaria.Datos.Length);
        Assert.Equal(2001.0101, diaria.Fechas[0]);
        Assert.Equal(new[] { 31.0 * 365, 31.0 * 365 }, est.EstacionesT[1].Series.Single(x => x.TipoS == Tipo.Totales && x.temporalidad == Temporalidad.Anual).Datos);
    }
}
