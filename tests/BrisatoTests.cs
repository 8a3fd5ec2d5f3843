using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using basesclimatologicas;
using Brisato;
using MathLib;
using lanlemex;
using Xunit;

/// <summary>
/// Brisato jobs over a small station database the tests write into &lt;exe dir&gt;/data (the directory buscar reads):
/// three stations of state "97" in the Pacific (zone 7), daily precipitation 2001-2003, temperature for one.
/// </summary>
public class BrisatoTests : IDisposable
{
    static readonly string Dir = Path.Combine(Application.StartupPath, "data");
    static readonly string Archivo = Path.Combine(Dir, "97PRUEBA.EST");
    static readonly DateTime Inicio = new DateTime(2001, 1, 1);

    // Station k's precipitation on day d (0 = 2001-01-01); 97001 lacks 2002-10-10..20
    static double Lluvia(int k, int d) { return (d * 7 + k * 3) % 11 < 5 ? 0 : ((d * 7 + k * 3) % 11) * k; }
    static bool Falta(int k, DateTime f) { return k == 1 && f >= new DateTime(2002, 10, 10) && f <= new DateTime(2002, 10, 20); }

    public BrisatoTests()
    {
        Directory.CreateDirectory(Dir);
        var s = new StringBuilder("# estaciones de prueba\n");
        s.Append("E;97001;Uno;140.0;10.0;100;OPERANDO\nE;97002;Dos;140.05;10.05;200;SUSPENDIDA\nE;97003;Tres;140.5;10.0;50;OPERANDO\n");
        for (int k = 1; k <= 3; k++)
            for (DateTime f = Inicio; f.Year < 2004; f = f.AddDays(1))
                if (!Falta(k, f))
                    s.AppendFormat(CultureInfo.InvariantCulture, "D;9700{0};0;{1:yyyy-MM-dd};{2}\n", k, f, Lluvia(k, (f - Inicio).Days));
        s.Append("D;97002;3;2001-01-01;31.5\n");
        File.WriteAllText(Archivo, s.ToString());
    }

    public void Dispose() { File.Delete(Archivo); }

    static double Fecha(DateTime f) { return Math.Round(f.Year + f.Month / 100.0 + f.Day / 10000.0, 4); }

    static Estaciones Busca(int radio, int parametro)
    {
        bool[] activos = new bool[11]; activos[0] = true; activos[parametro + 1] = true;
        int[] umbrales = Enumerable.Repeat(80, 12).ToArray();
        return new Estaciones(new PointF(-140f, 10f), radio, activos, SistemaReferencia.Geo, 7, BasesDatos.Primaria, FuenteDatos.Local, 0, Unidades.Metros, umbrales, 2, "");
    }

    static Serie Una(Estacion e, Tipo t, Temporalidad tm) { return e.Series.Single(x => x.TipoS == t && x.temporalidad == tm); }

    [Fact]
    public void StationSearchInRadiusReadsLocalDatabase()
    {
        Estaciones est = Busca(20000, 0);
        Assert.Empty(est.Errores);
        Assert.Equal(new[] { "97001", "97002" }, est.EstacionesT.Select(e => e.Codigo));
        Assert.Equal(new object[] { "97001", "Uno", 140.0, 10.0, 100.0, "OPERANDO" }, est.Catalogo.Rows[0].ItemArray);
        Assert.Equal("SUSPENDIDA", est.Catalogo.Rows[1]["Situación"]);
        Estacion uno = est.EstacionesT[0];
        Assert.Equal(17, uno.Series.Count);
        Assert.Equal(proyeccion.ToUTM(SistemaReferencia.Geo, new PointF(-140f, 10f), 7).X, uno.CoorUTM.X, 0);
        Serie diaria = Una(uno, Tipo.Totales, Temporalidad.Diaria);
        Assert.Equal(365 * 3 - 11, diaria.Datos.Length);
        Assert.Equal(2001.0101, diaria.Fechas[0]);
        Serie mensual = Una(uno, Tipo.Totales, Temporalidad.Mensual);
        double enero = Enumerable.Range(0, 31).Sum(d => Lluvia(1, d));
        Assert.Equal(enero, mensual.Datos[0]);
        // October 2002 has 20 of 31 days (< 80 %): no monthly total for it, but 2002 stays a full year
        Assert.DoesNotContain(2002.1, mensual.Fechas);
        Assert.Contains(2002.1, Una(est.EstacionesT[1], Tipo.Totales, Temporalidad.Mensual).Fechas);
        Serie anual = Una(uno, Tipo.Totales, Temporalidad.Anual);
        Assert.Equal(new[] { 2001.0, 2002, 2003 }, anual.Fechas);
        Assert.Equal(Enumerable.Range(0, 365).Sum(d => Lluvia(1, d)), anual.Datos[0], 6);
        Assert.Equal(Enumerable.Range(0, 365).Max(d => Lluvia(1, d)), Una(uno, Tipo.Maximos, Temporalidad.Anual).Datos[0]);

        // only 97002 has temperature; 97003 comes in with a wider radius
        Assert.Equal(new[] { "97002" }, Busca(20000, 3).EstacionesT.Select(e => e.Codigo));
        Assert.Equal(3, Busca(80000, 0).EstacionesT.Count);

        // stations asked for by code, in any order, keep their own names
        List<string> codigos = new List<string> { "97002", "97001" }, nombres = new List<string> { "Dos", "Uno" };
        foreach (Estaciones porClave in new[] { new Estaciones(FuenteDatos.Local, codigos, nombres, 80, 80, Parametro.Precipitacion, new DataTable(), 2),
                                                new Estaciones(FuenteDatos.Local, codigos, nombres, 80, 80, new List<bool> { false, true }, new DataTable()) })
            Assert.Equal(new[] { "97001 Uno", "97002 Dos" }, porClave.EstacionesT.Select(e => e.Codigo + " " + e.Name));
    }

    [Fact]
    public void ProjectBlobOfStationsAndSeriesRoundTrips()
    {
        Estaciones est = Busca(20000, 0);
        est.EstacionesT[0].ntconv = 42.5;
        est.EstacionesT[0].Series[3].NMediaPre = 7.25;
        foreach (Estaciones leida in new[] { new Estaciones(est.ToBits(true), 2, true), new Estaciones(est.ToBits(), 2) })
        {
            Assert.Equal(est.SistemaRef, leida.SistemaRef);
            Assert.Equal(2, leida.EstacionesT.Count);
            for (int i = 0; i < 2; i++)
            {
                Estacion a = est.EstacionesT[i], b = leida.EstacionesT[i];
                Assert.Equal(new object[] { a.Codigo, a.Name, a.CoorGeo.X, a.CoorGeo.Y, a.CoorGeo.Z, a.CoorUTM.X, a.CoorUTM.Y },
                             new object[] { b.Codigo, b.Name, b.CoorGeo.X, b.CoorGeo.Y, b.CoorGeo.Z, b.CoorUTM.X, b.CoorUTM.Y });
                Assert.Equal(a.Series.Select(x => new { x.Name, x.parametro, x.TipoS, x.temporalidad, F = string.Join(",", x.Fechas), D = string.Join(",", x.Datos) }),
                             b.Series.Select(x => new { x.Name, x.parametro, x.TipoS, x.temporalidad, F = string.Join(",", x.Fechas), D = string.Join(",", x.Datos) }));
            }
        }
        Estaciones conMedia = new Estaciones(est.ToBits(true), 2, true);
        Assert.Equal(42.5, conMedia.EstacionesT[0].ntconv);
        Assert.Equal(7.25, conMedia.EstacionesT[0].Series[3].NMediaPre);
    }

    [Fact]
    public void UserBuiltStationSetWritesPointShapefile()
    {
        string ruta = Path.Combine(Path.GetTempPath(), "brisato_" + Path.GetRandomFileName());
        Estaciones est = new Estaciones(new bool[11], 2, new PointF(-139.5f, 10f), SistemaReferencia.Geo, 7, 0, "");
        est.AddEstacion(new Estacion("97101", "Norte", new Ubicacion(-139.0, 10.0, 5), new Ubicacion(609000, 1105000, 5), true), ruta);
        est.AddEstacion(new Estacion("97102", "Sur", new Ubicacion(-139.25, 9.5, 7), new Ubicacion(581000, 1050000, 7), true), ruta);
        ShapeRW.Shapefile shp = new ShapeRW.Shapefile(ruta + ".shp");
        Assert.Equal(new[] { new PointF(-139f, 10f), new PointF(-139.25f, 9.5f) }, shp.Layers.Select(l => l.punto.ToPointF()));
        Assert.Equal(new[] { -139.25, -139.0, 9.5, 10.0 }, new[] { shp.Box.Xmin, shp.Box.Xmax, shp.Box.Ymin, shp.Box.Ymax });
        Assert.Equal(new[] { "97101", "97102" }, shp.Table.Rows.Cast<DataRow>().Select(r => r[0].ToString().Trim()));
        est.RemoveEstacion(0, ruta);
        shp = new ShapeRW.Shapefile(ruta + ".shp");
        Assert.Equal("Sur", shp.Table.Rows.Cast<DataRow>().Single()[1].ToString().Trim());
        Assert.Equal(new PointF(-139.25f, 9.5f), shp.Layers.Single().punto.ToPointF());
        foreach (string f in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(ruta) + ".*")) File.Delete(f);
    }

    static double[] Meses(int desde, int hasta) { return Enumerable.Range(12 * desde, 12 * (hasta - desde + 1)).Select(i => Math.Round(i / 12 + (i % 12 + 1) / 100.0, 2)).ToArray(); }

    [Fact]
    public void SeriesTablesAndMonthlyStatistics()
    {
        double[] f = Meses(2001, 2002), d = f.Select(x => Math.Round(100 * (x - Math.Truncate(x))) + 10 * (Math.Truncate(x) - 2001)).ToArray();
        Serie s = new Serie("m", null, f, d, Parametro.Precipitacion, Tipo.Totales, Temporalidad.Mensual);
        Assert.Equal(0, s.NumVac);
        Assert.Equal(0, new Serie("v", null, new double[0], new double[0], Parametro.Precipitacion, Tipo.Max24H, Temporalidad.Anual).ffinal); // a station with no maxima
        DataTable t = s.SerieToTable();
        // October ("2001.1" as text) stays October; rows: 2001, 2002, mean, maximum, minimum
        Assert.Equal(new object[] { 10.0, 20.0, 15.0, 20.0, 10.0 }, t.Rows.Cast<DataRow>().Take(5).Select(r => r["Octubre"]));
        Assert.Equal(new[] { 10.0, 20.0 }, FuncionesMultiples.GetMes(d, f, 10));
        Assert.Equal(new[] { 10.0, 20.0 }, FuncionesMultiples.GetMes(s, 10));
        Assert.Equal(new[] { 9.0, 10, 11 }, s.GetSerieTempo(2001.09, 2001.11).Item2);
        Assert.Equal(new DateTime(2001, 10, 1), s.GetFechasDT()[9]);

        double[] fd = Enumerable.Range(1, 31).Select(i => Fecha(new DateTime(2001, 1, i))).ToArray();
        Serie dia = new Serie("d", null, fd, fd.Select((x, i) => i + 1.0).ToArray(), Parametro.Precipitacion, Tipo.Totales, Temporalidad.Diaria);
        DataTable td = dia.SerieToTable();
        Assert.Equal(new object[] { 10.0, 20.0, 30.0 }, new[] { 10, 20, 30 }.Select(i => td.Rows[0][i + 1]));
        Assert.Equal(new object[] { "10/01/2001", 10.0 }, dia.SerieToDataTableLimpia().Rows[9].ItemArray);
    }

    [Fact]
    public void MonthlyAndAnnualSeriesFromDaily()
    {
        // January 2001 full (1 mm a day, 5 mm on the 10th); February 2001 only 10 days, one of them 50 mm;
        // 2002 only January (2 mm a day)
        var f = new List<double>(); var d = new List<double>();
        for (int i = 1; i <= 31; i++) { f.Add(Fecha(new DateTime(2001, 1, i))); d.Add(i == 10 ? 5 : 1); }
        for (int i = 1; i <= 10; i++) { f.Add(Fecha(new DateTime(2001, 2, i))); d.Add(i == 10 ? 50 : 0); }
        for (int i = 1; i <= 31; i++) { f.Add(Fecha(new DateTime(2002, 1, i))); d.Add(2); }
        List<double[]> r = FuncionesMultiples.ProcesaSeriesDiarias(f.ToArray(), d.ToArray(), 80, 5, 2);
        Assert.Equal(20, r.Count);
        Assert.Equal(new[] { 2001.01, 2002.01 }, r[0]);
        Assert.Equal(new[] { 35.0, 62 }, r[1]);
        Assert.Equal(new[] { 0.0, 0 }, r[2]);
        // February is incomplete, but its maximum (50 > mean of the maxima) joins the maxima series
        Assert.Equal(new[] { 2001.01, 2001.02, 2002.01 }, r[3]);
        Assert.Equal(new[] { 5.0, 50, 2 }, r[4]);
        Assert.Equal(new[] { 1.0, 2 }, r[5]);
        Assert.Equal(new[] { 31.0, 31 }, r[7]);
        Assert.Equal(new[] { 31.0, 31 }, r[9]);
        Assert.Equal(new[] { 2001.0, 2002 }, r[10]);
        Assert.Equal(new[] { 85.0, 62 }, r[11]);
        Assert.Equal(new[] { Math.Round(100 - 100 * 41 / 365.0), Math.Round(100 - 100 * 31 / 365.0) }, r[12]);
        Assert.Equal(new[] { 50.0, 2 }, r[14]);
        Assert.Equal(new[] { 32.0, 31 }, r[17]);

        List<double[]> g = buscar.GetSeries(FuenteDatos.Local, "Primaria", "97001", 0, 80, 80, 2);
        Assert.Equal(22, g.Count);
        Assert.Equal(FuncionesMultiples.ProcesaSeriesDiarias(g[0], g[1], 80, 80, 2).Select(a => string.Join(",", a)), g.Skip(2).Select(a => string.Join(",", a)));
        Assert.Empty(buscar.GetSeries(FuenteDatos.Local, "Primaria", "97999", 0, 80, 80, 2));
    }

    [Fact]
    public void FrequencyAnalysisFitsSortsExtrapolatesOptimises()
    {
        double[] x = Enumerable.Range(1, 30).Select(i => Math.Round(50 - 15 * Math.Log(-Math.Log((i - 0.5) / 30)), 2)).ToArray();
        bool[] todas = Enumerable.Repeat(true, 29).ToArray();
        AplicaDistribucionF a = new AplicaDistribucionF(x, 3, 0.8, CriterioBAj.ErrorCuadratico, todas);
        Assert.Equal(29, a.FDistribuciones.Count);
        Assert.Equal(29, a.Resumen.Rows.Count);
        Assert.Equal(a.FDistribuciones.Select(d => Math.Abs(d.Error)).OrderBy(e => e), a.FDistribuciones.Select(d => Math.Abs(d.Error)));
        Assert.Equal(1, a.Resumen.Rows[0]["#e"]);
        a.Ordena(CriterioBAj.Kolmogorov);
        Assert.Equal(a.FDistribuciones.Select(d => Math.Abs(d.KolmogorovD)).OrderBy(e => e), a.FDistribuciones.Select(d => Math.Abs(d.KolmogorovD)));

        // Gumbel by moments: u = mean - 0.5772 alpha, alpha = sqrt(6) s / pi
        double m = x.Average(), s = Math.Sqrt(x.Sum(v => (v - m) * (v - m)) / 29), al = Math.Sqrt(6) * s / Math.PI;
        int g = a.FDistribuciones.FindIndex(d => d.Tipo == Distribuciones.Gumbel);
        DataTable t = a.Extrapola(new[] { 2.0, 10, 100 }, g);
        Assert.Equal(new[] { 2.0, 10, 100 }.Select(T => Math.Round(m - 0.5772156649015329 * al - al * Math.Log(Math.Log(T / (T - 1))), 3)), t.Rows.Cast<DataRow>().Select(r => (double)r["Q"]));
        // Gamma 2P by maximum likelihood (Thom): shape = (1 + sqrt(1 + 4A/3)) / 4A, A = ln(mean) - mean(ln x)
        double A = Math.Log(m) - x.Average(v => Math.Log(v)), forma = (1 + Math.Sqrt(1 + 4 * A / 3)) / (4 * A);
        Distribucion gm = a.FDistribuciones.Single(d => d.Tipo == Distribuciones.Gamma_2p_MV);
        Assert.Equal(forma, gm.ParametrosT[1], 4);
        Assert.Equal(m / forma, gm.ParametrosT[0], 3);
        Assert.Equal("Gamma 2P MV", AplicaDistribucionF.GetNameDi(Distribuciones.Gamma_2p_MV));
        Assert.Equal(1.36 / Math.Sqrt(60), AplicaDistribucionF.KolmogorovConf(60, 0.05));
        var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES"); // decimal comma
        try { Assert.Equal(1.36 / Math.Sqrt(60), AplicaDistribucionF.KolmogorovConf(60, 0.05)); }
        finally { System.Threading.Thread.CurrentThread.CurrentCulture = cultura; }
        // storm ratio for 12.5-17.5 storm days: -0.0009 Z^2 + 0.43225 Z - 0.229
        Assert.Equal(-0.0009 * 400 + 0.43225 * 20 - 0.229, FuncionesMultiples.GetP602(20, 15), 9);

        double antes = a.FDistribuciones.Single(d => d.Tipo == Distribuciones.Gumbel_Doble_MC).Error;
        Assert.True(a.OptimizaDosP(0.65, 0.98));
        Assert.True(a.FDistribuciones.Single(d => d.Tipo == Distribuciones.Gumbel_Doble_MC).Error <= antes + 1e-9);

        // a series with three values above zero still splits into its two parts
        Assert.Equal(2, new SerieData(new[] { 0, 12.5, 0, 40, 0, 21 }, 3, 0.8).SerieP1.Count);
        Assert.Equal(new[] { 0.25, 0.5, 0.75 }, new SerieData(new[] { 0, 12.5, 0, 40, 0, 21 }, 3, 0.8).Pr); // m / (n + 1) of the values above zero

        AplicaDistribucionF b = new AplicaDistribucionF(x, 3, 0.8, CriterioBAj.Nash_Sutcliffe, todas, 5, 3e-4, 4e-6);
        Assert.Equal(29, b.FDistribuciones.Count);
        Assert.Equal(b.FDistribuciones.Select(d => d.NS).OrderByDescending(e => e), b.FDistribuciones.Select(d => d.NS));
    }

    static Serie En(double x, double y, double[] f, double[] d, Temporalidad t)
    {
        return new Serie("s", new Estacion("9", "e", new Ubicacion(0, 0, 0), new Ubicacion(x, y, 0), true), f, d, Parametro.Precipitacion, Tipo.Totales, t);
    }

    static double Valor(Tuple<double[], double[], int> r, double fecha) { return r.Item2[Array.IndexOf(r.Item1, fecha)]; }

    [Fact]
    public void GapFillingEveryMethod()
    {
        // annual: reference 1 at 10 m, reference 2 at 20 m; subject = 2 r1 + 1 with 2005 missing
        double[] anios = Enumerable.Range(2001, 10).Select(v => (double)v).ToArray();
        double[] r1 = anios.Select((v, i) => 10.0 + (i * 7 % 5) * 3).ToArray(), r2 = r1.Select(v => v + 5).ToArray();
        var sujeto = anios.Select((v, i) => new { v, d = 2 * r1[i] + 1 }).Where(p => p.v != 2005).ToList();
        Serie sa = En(0, 0, sujeto.Select(p => p.v).ToArray(), sujeto.Select(p => p.d).ToArray(), Temporalidad.Anual);
        var refs = new List<Serie> { En(10, 0, anios, r1, Temporalidad.Anual), En(0, 20, anios, r2, Temporalidad.Anual) };
        var idw = Series_Llenado.CompletaSerie(sa, refs, Series_Llenado.Metodo.InversoDist, 2001, 2010);
        Assert.Equal(1, idw.Item3);
        Assert.Equal(10, idw.Item1.Length);
        Assert.Equal(Math.Round(Math.Round(r1[4] * 0.8, 2) + r2[4] * 0.2, 2), Valor(idw, 2005));
        Assert.Equal(2 * r1[4] + 1, Valor(Series_Llenado.CompletaSerie(sa, refs, Series_Llenado.Metodo.RegresionLinealSimple, 2001, 2010), 2005), 6);
        // normal ratio: each reference value times subject mean / reference mean
        double nx = sujeto.Average(p => p.d);
        Assert.Equal(Math.Round((r1[4] * nx / r1.Average() + r2[4] * nx / r2.Average()) / 2, 2), Valor(Series_Llenado.CompletaSerie(sa, refs, Series_Llenado.Metodo.RegresionNormalizada, 2001, 2010), 2005));
        Assert.Equal(Math.Round((3 * r1[4] + r2[4]) / 4, 2), Valor(Series_Llenado.CompletaSerie(sa, refs, Series_Llenado.Metodo.Pesos, new List<double> { 3, 1 }, 2001, 2010), 2005), 6);

        // monthly 2001-2003, subject = month + year - 2001 without October 2002; references twice and three times it
        double[] f = Meses(2001, 2003), v0 = f.Select(x => Math.Round(100 * (x - Math.Truncate(x))) + Math.Truncate(x) - 2001).ToArray();
        var sm = f.Select((x, i) => new { x, d = v0[i] }).Where(p => p.x != 2002.1).ToList();
        Serie sujetoM = En(0, 0, sm.Select(p => p.x).ToArray(), sm.Select(p => p.d).ToArray(), Temporalidad.Mensual);
        var refsM = new List<Serie> { En(10, 0, f, v0.Select(v => 2 * v).ToArray(), Temporalidad.Mensual), En(0, 20, f, v0.Select(v => 3 * v).ToArray(), Temporalidad.Mensual) };
        var prom = Series_Llenado.CompletaSerie(sujetoM, refsM, Series_Llenado.Metodo.Promedio, 2001.01, 2003.12);
        Assert.Equal(1, prom.Item3);
        Assert.Equal(36, prom.Item1.Length);
        Assert.Equal(11.0, Valor(prom, 2002.1));
        // seasonal normal ratio: October means 11 (subject), 22 and 33 (references) give back 11
        Assert.Equal(11.0, Valor(Series_Llenado.CompletaSerie(sujetoM, refsM, Series_Llenado.Metodo.RegresionNormalizada, 2001.01, 2003.12), 2002.1), 6);

        // daily January 2001 without the 15th
        double[] fd = Enumerable.Range(1, 31).Select(i => Fecha(new DateTime(2001, 1, i))).ToArray();
        Serie sd = En(0, 0, fd.Where(x => x != 2001.0115).ToArray(), fd.Where(x => x != 2001.0115).Select(x => 1.0).ToArray(), Temporalidad.Diaria);
        var refsD = new List<Serie> { En(10, 0, fd, fd.Select(x => 2.0).ToArray(), Temporalidad.Diaria), En(0, 20, fd, fd.Select(x => 7.0).ToArray(), Temporalidad.Diaria) };
        var dia = Series_Llenado.CompletaSerie(sd, refsD, Series_Llenado.Metodo.InversoDist, 2001.0101, 2001.0131);
        Assert.Equal(1, dia.Item3);
        Assert.Equal(3.0, Valor(dia, 2001.0115));
        // daily across the new year, December 30 2001 to January 2 2002, without January 1
        double[] fa = new[] { new DateTime(2001, 12, 30), new DateTime(2001, 12, 31), new DateTime(2002, 1, 1), new DateTime(2002, 1, 2) }.Select(Fecha).ToArray();
        Serie sy = En(0, 0, fa.Where(x => x != fa[2]).ToArray(), new[] { 1.0, 1, 1 }, Temporalidad.Diaria);
        var anio = Series_Llenado.CompletaSerie(sy, new List<Serie> { En(10, 0, fa, fa.Select(x => 2.0).ToArray(), Temporalidad.Diaria), En(0, 20, fa, fa.Select(x => 7.0).ToArray(), Temporalidad.Diaria) }, Series_Llenado.Metodo.InversoDist, fa[0], fa[3]);
        Assert.Equal(fa, anio.Item1);
        Assert.Equal(3.0, Valor(anio, fa[2]));
    }

    [Fact]
    public void ConsistencyTestsOfSeveralSeries()
    {
        double[] anios = Enumerable.Range(1981, 30).Select(v => (double)v).ToArray();
        var series = new List<Serie> { En(0, 0, anios, anios.Select((v, i) => 20.0 + (i * 7 % 5)).ToArray(), Temporalidad.Anual),
                                        En(0, 0, anios, anios.Select((v, i) => 10.0 + i).ToArray(), Temporalidad.Anual) };
        ConsistenciaSeries cs = new ConsistenciaSeries(series);
        Assert.Equal(2, cs.Resumen.Rows.Count);
        for (int i = 0; i < 2; i++)
        {
            Consistencia c = new Consistencia("9", "s", series[i].Fechas, series[i].Datos);
            Assert.Equal(new object[] { "s", c.HelmartAn.resultado, c.SecuenciasA.resultado, c.TKendall.resultado, c.TAnderson.resultado, c.Tstudent.resultado, c.TCramer.resultado },
                         cs.Resumen.Rows[i].ItemArray);
        }
        // Mann-Kendall: no trend in the first series, a rising one in the second
        Assert.Equal(new object[] { "0", "100" }, new[] { cs.Resumen.Rows[0][3], cs.Resumen.Rows[1][3] });
        foreach (Consistencia.Test t in new[] { Consistencia.Test.helmart, Consistencia.Test.secuencias, Consistencia.Test.mankendall, Consistencia.Test.anderson, Consistencia.Test.tstudent, Consistencia.Test.cramer })
            Assert.NotEqual(0, cs.GetTableTest(1, t, 5).Rows.Count);
    }

    // One value far from the others is flagged, with k read from the ciphered table; a table that does not read flags
    // nothing and stays ciphered.
    [Fact]
    public void OutliersOfAnAnnualSeries()
    {
        string cwd = Environment.CurrentDirectory, dir = Path.Combine(Path.GetTempPath(), "out_" + Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        double[] anios = Enumerable.Range(1991, 12).Select(v => (double)v).ToArray();
        Serie s = En(0, 0, anios, new[] { 10.0, 12, 11, 13, 12, 11, 10, 12, 13, 11, 12, 60 }, Temporalidad.Anual);
        try
        {
            Environment.CurrentDirectory = dir;
            using (new Dialogs())
                foreach (string tabla in new[] { "10,2.036\n20,2.385\n30,2.563", "10,2.036\nveinte,2.385" })
                {
                    File.WriteAllText("Outilers", tabla);
                    FileEncript.encripta("Outilers");
                    outilers o = new outilers(s);
                    FileEncript.Decripta("Outilers", "tabla.txt");
                    Assert.Equal(tabla, File.ReadAllText("tabla.txt").TrimEnd());
                    if (tabla.Contains("veinte")) Assert.Null(o.Resultado);
                    else Assert.Equal(Enumerable.Range(0, 12).Select(i => i == 11), o.Resultado.Select(r => r == o.Resultado[11]));
                }
        }
        finally { Environment.CurrentDirectory = cwd; Directory.Delete(dir, true); }
    }

    [Fact]
    public void DoubleMassCurve()
    {
        double[] f = { 2001, 2002, 2003, 2004 };
        Serie b = En(0, 0, f, new[] { 10.0, 20, 30, 40 }, Temporalidad.Anual);
        var refs = new List<Serie> { En(0, 0, f, new[] { 1.0, 2, 3, 4 }, Temporalidad.Anual), En(0, 0, f, new[] { 3.0, 4, 5, 6 }, Temporalidad.Anual),
                                     En(0, 0, new double[] { 2001, 2002, 2004 }, new[] { 5.0, 6, 8 }, Temporalidad.Anual) };
        CurvaMasaDoble c = new CurvaMasaDoble(b, refs);
        // 2003 has only two references and is left out
        Assert.Equal(new[] { 3.0, 7, 13 }, c.Xvalues);
        Assert.Equal(new[] { 10.0, 30, 70 }, c.Yvalues);
    }

    [Fact]
    public void DistanceAndCorrelationMatrices()
    {
        Estaciones est = Busca(20000, 0);
        double d = GetDistancia.DosDim(est.EstacionesT[0].CoorUTM, est.EstacionesT[1].CoorUTM);
        DataTable m = est.CalculaMatDist2D(Unidades.Metros);
        // rows and columns: Armadura (the search point), 97001 (at the point), 97002
        Assert.Equal(new object[] { "97002", d / 1000, d / 1000, 0.0 }, m.Rows[2].ItemArray);
        Assert.Equal(0.0, m.Rows[0][2]);
        Assert.Equal(1 / (d * d), (double)est.CalculaMatIv().Rows[1][3], 12);
        DataTable r = est.CalculaMatCorr(Parametro.Precipitacion, Tipo.Totales, Temporalidad.Mensual);
        Serie a = Una(est.EstacionesT[0], Tipo.Totales, Temporalidad.Mensual), c = Una(est.EstacionesT[1], Tipo.Totales, Temporalidad.Mensual);
        double[] x = a.Datos.Where((v, i) => c.Fechas.Contains(a.Fechas[i])).ToArray(), y = c.Datos.Where((v, i) => a.Fechas.Contains(c.Fechas[i])).ToArray();
        double mx = x.Average(), my = y.Average();
        double pearson = x.Zip(y, (p, q) => (p - mx) * (q - my)).Sum() / Math.Sqrt(x.Sum(p => (p - mx) * (p - mx)) * y.Sum(q => (q - my) * (q - my)));
        Assert.Equal(new object[] { a.Name, 1.0, Math.Round(pearson, 2) }, r.Rows[0].ItemArray);
        Assert.Equal(Math.Round(100 * a.Datos.Average() / c.Datos.Average(), 2), est.CalculaVarMedias(Parametro.Precipitacion, Tipo.Totales, Temporalidad.Mensual).Rows[0][2]);
    }
}
