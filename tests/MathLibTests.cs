using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MathLib;
using MathLib.Geometria;
using Xunit;
using F = MathLib.FuncionesDeDistribucion;

public class MathLibTests
{
    static double[] Rango(int a, int b) { return Enumerable.Range(a, b - a + 1).Select(v => (double)v).ToArray(); }
    static double[] Alterna(int n) { return Enumerable.Range(0, n).Select(i => i % 2 == 0 ? 0.0 : 10.0).ToArray(); }

    [Fact]
    public void DistributionCdfs()
    {
        Assert.Equal(0.950, F.DistNormalAcumulada(1.96, 0, 1), 1e-3);
        Assert.Equal(Math.Exp(-1), F.DistGumbel(5, 5, 2), 6);
        Assert.Equal(Math.Exp(-1), F.DistGumbelAcumulada(5, 5, 2), 6);   // a probability, not the integral of one
        Assert.Equal(Math.Exp(-1), F.DobleGumbelProb(3, 3, 1, 3, 2, 0.4), 6);
        Assert.Equal(Math.Exp(-1), F.DistFrechet(Math.E, 1, 1), 6);
        Assert.Equal(0.864665, F.DistExpo1p(1, 2), 6);
        Assert.Equal(1 - Math.Exp(-1), F.DistExpAcumulada(3, 1, 2), 1e-6);
        Assert.Equal(0.6321, F.DistGammaAcumulada(1, 1, 1), 1e-3);
        Assert.Equal(0.5940, F.DistGammaAcumulada(2, 1, 2), 1e-3);
        Assert.Equal(0.4506, F.DistGammaAcumulada(2, 1, 2.5), 1e-3);        // non-integer shape goes through gamma()
        Assert.Equal(0.8647, F.DistGammaAcumulada(3, 1, 1, 1), 1e-3);
        Assert.Equal(0.5, F.DistLogNAcum(Math.E, 1, 0.5), 1e-3);
        Assert.Equal(0.5, F.DistLogNormalAcum3p(6, 0, 1, 5), 1e-3);
        Assert.Equal(0.39563, F.TStudentUnaColaIzq(0, 30, false), 0.002);
        Assert.Equal(0.95, F.TStudentUnaColaIzq(2.042, 30, true), 0.005);
        Assert.Equal(24, F.FGamma(5));
        Assert.Equal(1, F.FGamma(1));
        // An upper limit of 0 returns instead of looping forever.
        Assert.Equal(0, F.DistNormalAcumulada(0, 0, 1));
        Assert.Equal(0, F.DistGammaAcumulada(0, 1, 2));
        Assert.Equal(0, F.DistGammaAcumulada(1, 1, 2, 1));
        Assert.Equal(0, F.DistLogNAcum(0, 0, 1));
        Assert.Equal(0, F.TStudentUnaColaIzq(0, 30, true));
    }

    [Fact]
    public void ReturnPeriodApproximations()
    {
        Assert.Equal(2.32765, AjusteCurvas.Probablidad_Aproximation.GetAprox1(100), 1e-5);
        Assert.Equal(1.28013, AjusteCurvas.Probablidad_Aproximation.GetAprox1(10), 1e-5);
        Assert.Equal(0, AjusteCurvas.Probablidad_Aproximation.GetAprox1(2), 1e-5);
        Assert.Equal(-0.839, AjusteCurvas.Probablidad_Aproximation.GetAprox1(1.25), 1e-3);
        Assert.Equal(2.32679, AjusteCurvas.Probablidad_Aproximation.GetAprox2(100), 1e-5);
        Assert.Equal(1.28173, F.Probablidad_Aproximation.GetAprox2(10), 1e-5);
        Assert.Equal(0.9003, AjusteCurvas.Probablidad_Aproximation.GetProb(1.2816, 10), 1e-3);
    }

    [Fact]
    public void MixtureQuantileSolvers()
    {
        Assert.Equal(4.600149, AjusteCurvas.Newton_RapsonDGumbel.GetExtrapol(100, 0, 1), 1e-6);
        Assert.InRange(AjusteCurvas.Newton_RapsonDGumbel.Newton_RapsonDGumbe(10, 2, 10, 2, 0.5, 100, 500), 19.19, 19.21);
        Assert.InRange(AjusteCurvas.Newton_RapsonLogNormal.Newton_RapsonLN(1, .5, 1, .5, .5, 10, 100), 5.15, 5.17);
        Assert.InRange(AjusteCurvas.Secante_Frechet_D.Secante_Frechet(1, 1, 1, 1, .5, 100, 100), 270.43 * 0.999, 270.43 * 1.001);
    }

    [Fact]
    public void CurveFits()
    {
        var pot = new AjusteCurvas.AjustePotencial(new[] { 1.0, 2, 3 }, new[] { 2.0, 8, 18 });
        Assert.Equal(2, pot.Scale, 9);
        Assert.Equal(2, pot.Exponent, 9);

        var lin = new AjusteCurvas.AjusteLineal(new List<double> { 0, 1, 2 }, new List<double> { 1, 3, 5 });
        Assert.Equal(1, lin.alfa, 9);
        Assert.Equal(2, lin.beta, 9);
        Assert.Equal(3, lin.GetValueY(7), 9);
        var otra = new AjusteCurvas.AjusteLineal(new List<double> { 0, 1 }, new List<double> { 5, 3 });
        Assert.Equal(new PointF(1, 3), lin.GetIntersec(otra));

        var mc = new AjusteCurvas.MinimosCuadrados(new[] { 0.0, 1, 2 }, new[] { 1.0, 3, 5 });
        Assert.Equal(2, mc.Slope, 9);
        Assert.Equal(1, mc.Intercept, 9);

        var exp = new AjusteCurvas.AjusteExponencial(new[] { new PointF(0, 2), new PointF(1, 2 * (float)Math.E) }); // y = 2 e^x
        Assert.Equal(2 * Math.Exp(3), exp.GetValue(3), 4);
    }

    [Fact]
    public void IdfModels()
    {
        var ek = new AjusteCurvas.ModeloEK(100, .75);
        Assert.Equal(100, ek.GetValue(1440), 6);
        Assert.Equal(45.18, ek.GetValue(60), 0.01);
        Assert.Equal(4.408, new AjusteCurvas.Bell(10).GetValue(1, 16), 1e-3);
        Assert.Equal(0.80306, new AjusteCurvas.Cheng(50, 100, 1.5).GetValue(10, 60), 1e-5);
    }

    [Fact]
    public void CorrelationAndAutocorrelation()
    {
        double[] x = Rango(1, 5);
        Assert.Equal(1, CalculaCorrelacionL.CalculaCorrelacionAp(x, x), 9);
        Assert.Equal(-1, CalculaCorrelacionL.CalculaCorrelacionAp(x, Enumerable.Reverse(x).ToArray()), 9);
        Assert.Equal(0.8, CalculaCorrelacionL.CalculaCorrelacionAp(x, new[] { 2.0, 1, 4, 3, 5 }), 9);
        Assert.Equal(0.4, CalculaCorrelacionL.GetAutocorrelacionUna(x, 1), 9);
        var ab = CalculaCorrelacionL.GetCoefAlfaBeta(new[] { 0.0, 1, 2 }, new[] { 1.0, 3, 5 });
        Assert.Equal(1, ab.Item1, 9);
        Assert.Equal(2, ab.Item2, 9);
    }

    [Fact]
    public void HomogeneityTests()
    {
        double[] anos = Rango(1, 20), sube = Rango(1, 20), alterna = Alterna(20);

        var mk = new ManKendall(anos, sube);
        Assert.Equal(190, mk.SignSum);
        Assert.Equal(950, mk.VarS);
        Assert.Equal(6.132, mk.ZScore, 1e-3);
        Assert.Equal("100", mk.resultado);
        Assert.Equal("1", new ManKendall(anos, Enumerable.Reverse(sube).ToArray()).resultado);

        var he = new Helmert(anos, sube);
        Assert.Equal(new[] { 18, 1 }, new[] { he.RunLength, he.PositiveCount });
        Assert.Equal("1", he.resultado);
        he = new Helmert(anos, alterna);
        Assert.Equal(new[] { 0, 19 }, new[] { he.RunLength, he.PositiveCount });
        Assert.Equal("1", he.resultado);                 // |S - C| > sqrt(n-1) on either side

        var se = new Secuencias(anos, alterna);
        Assert.Equal(new[] { 19, 8, 13 }, new[] { se.RunCount, se.min, se.max });
        Assert.Equal("1", se.resultado);

        Assert.Equal("100", new Anderson(Rango(1, 10), Rango(1, 10)).resultado);
        Assert.Equal("100", new Anderson(Rango(1, 30), Rango(1, 30)).resultado);
        double[] ruido = Enumerable.Range(0, 30).Select(i => (double)((3 * i * i + 3 * i) % 31)).ToArray();
        Assert.Equal("0", new Anderson(Rango(1, 30), ruido).resultado);

        var t = new TStudent(anos, sube.Select(v => 2 * v).ToArray());
        Assert.Equal(-7.006, t.TStatistic, 1e-3);

        var cr = new Cramer(anos, sube);
        Assert.Equal(2.93103, cr.Statistic1, 1e-4);
        Assert.Equal(2.46668, cr.Statistic2, 1e-4);

        var all = new Consistencia("01001", "serie", anos, sube);
        Assert.Equal(new[] { mk.resultado, "1", new Secuencias(anos, sube).resultado, "100" },
            new[] { all.TKendall.resultado, all.HelmartAn.resultado, all.SecuenciasA.resultado, all.TAnderson.resultado });
        Assert.Equal(t.TStatistic, all.Tstudent.TStatistic, 9);
        Assert.Equal(cr.Statistic1, all.TCramer.Statistic1, 9);
    }

    [Fact]
    public void HelmertAndRunsDisplayTablesCountSignChanges()
    {
        double[] anos = Rango(1, 20), alterna = Alterna(20);
        var h = ConsistenciaGetTable.Helmert(anos, alterna);
        Assert.Equal(0.0, h.Rows[20][1]);                // R: same sign as the previous value
        Assert.Equal(19.0, h.Rows[21][1]);               // B: sign changes
        var s = ConsistenciaGetTable.Secuencias(anos, alterna);
        Assert.Equal(19.0, s.Rows[s.Rows.Count - 1][1]);
    }

    [Fact]
    public void LinearAndPowerInterpolation()
    {
        Assert.Equal(20, Interpolacion_extra_.lineal(2, new[] { 1.0, 3 }, new[] { 10.0, 30 }), 9);
        Assert.Equal(50, Interpolacion_extra_.lineal(5, Rango(1, 4), new[] { 10.0, 20, 30, 40 }), 9);
        Assert.Equal(25, Interpolacion_extra_.lineal(2.5, Rango(1, 4), new[] { 10.0, 20, 30, 40 }), 9);
        Assert.Equal(32, Interpolacion_extra_.potencial(4, new[] { 1.0, 2, 3 }, new[] { 2.0, 8, 18 }), 6);
    }

    [Fact]
    public void TriangleAreaAndPointInPolygon()
    {
        var tri = new Triangulacion(new DPunto(0, 0), new DPunto(4, 0), new DPunto(0, 4));
        Assert.Equal(8, tri.GetArea());
        Assert.True(tri.Contiene(new DPunto(1, 1)));
        Assert.False(tri.Contiene(new DPunto(5, 5)));
        var t1 = new MathLib.Triangulacion.Delanui.Triangulo(new PointF(0, 0), new PointF(1, 0), new PointF(0, 1));
        Assert.True(t1.IsAdyacente(new MathLib.Triangulacion.Delanui.Triangulo(new PointF(5, 5), new PointF(1, 0), new PointF(0, 1)))); // the edge is its 2nd-3rd
        var cuadro = new List<PointF> { new PointF(0, 0), new PointF(2, 0), new PointF(2, 2), new PointF(0, 2) };
        Assert.True(FuncionesBasic.IsInside(cuadro, new PointF(1, 1)));
        Assert.False(FuncionesBasic.IsInside(cuadro, new PointF(3, 1)));
        Assert.Equal(4, Poligonos.GetArea2(new List<double> { 0, 0, 2, 2, 0 }, new List<double> { 0, 2, 2, 0, 0 }));
        var l1 = new DLinea(new DPunto(0, 0), new DPunto(2, 2));
        var l2 = new DLinea(new DPunto(0, 2), new DPunto(2, 0));
        Assert.False(l1.IsParalela(l2));
        Assert.Equal(new PointF(1, 1), l1.PInterseccion(l2));
    }

    [Fact]
    public void UtmRoundTrip()
    {
        // Mexico City, zone 14; reference from the Krüger series (Karney 2011).
        PointF geo = new PointF(-99.1332f, 19.4326f);
        PointF utm = proyeccion.ToUTM(SistemaReferencia.Geo, geo, 14);
        Assert.InRange(utm.X, 486017.3 - 1.5, 486017.3 + 1.5);
        Assert.InRange(utm.Y, 2148700.2 - 1.5, 2148700.2 + 1.5);
        PointF back = proyeccion.togeo(SistemaReferencia.UTM, utm, 14);
        Assert.InRange(back.X, geo.X - 1e-5, geo.X + 1e-5);
        Assert.InRange(back.Y, geo.Y - 1e-5, geo.Y + 1e-5);
        utm = proyeccion.ToUTM(SistemaReferencia.Geo, new PointF(-101.5f, 19.4326f), 14);   // 2.5° off the meridian
        Assert.InRange(utm.X, 237497.4 - 1.5, 237497.4 + 1.5);
        Assert.InRange(utm.Y, 2150601.0 - 1.5, 2150601.0 + 1.5);
    }
}
