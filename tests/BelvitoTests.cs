using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belvito;
using Brisato;
using Xunit;

public class BelvitoTests
{
    static double Pow15(double h) => Math.Pow(h, 1.5);

    // Runs show (which opens a modal window) and answers the first open window that is wanted.
    static void Answer(Func<Form, bool> wanted, Action show, Action<Form> answer)
    {
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(wanted);
            if (f == null) return;
            timer.Stop();
            answer(f);
        };
        timer.Start();
        try { show(); } finally { timer.Dispose(); }
    }

    [Fact]
    public void SpillwayRatingCurves()
    {
        var libre = new vertedor("V1", vertedor.Tipo_elem.Rectangular, 25, 2, 100);
        Assert.Equal(0, libre.GetQ(99.5));
        Assert.Equal(2 * 25 * Pow15(2), libre.GetQ(102), 9);
        // Gated crest, opening 1 m: free weir up to the gate, then Cd·L·(H^1.5 - (H-dh)^1.5).
        var compuerta = new vertedor("V2", vertedor.Tipo_elem.Vertedor_de_Cresta_Controlada, 10, 2, 100, 1.0);
        Assert.Equal(2 * 10 * Pow15(0.5), compuerta.GetQ(100.5), 9);
        Assert.Equal(2 * 10 * (Pow15(3) - Pow15(2)), compuerta.GetQ(103), 9);
        var lateral = new vertedor("V3", vertedor.Tipo_elem.Curvelt, 10, 2, 100, 0.6, true);
        Assert.Equal(0.6 * 2 * 10 * Pow15(2), lateral.GetQ(102), 9);
        // The spillway's outflow hydrograph follows the pool levels.
        libre.SetQ(new List<double> { 0, 1, 2 }, new List<double> { 100, 101, 100.5 });
        Assert.Equal(50, libre.hidrograma_s.GastoPico, 9);
        Assert.Equal(1, libre.hidrograma_s.TiempoPico);
    }

    [Fact]
    public void DesignStormPatterns()
    {
        // Alternating blocks: the most intense block in the middle, depth kept.
        var alternos = new hietograma(new List<double> { 30, 12, 8, 5, 3 }, 5, hietograma.tipo.Unico);
        Assert.Equal(new double[] { 1, 2, 3, 4, 5 }, alternos.duraciones.Select(d => Math.Round(d, 9)));
        Assert.Equal(new double[] { 5, 12, 30, 8, 3 }, alternos.laminas);
        // Eight unequal blocks (ends at 1..6, 12, 24 h): arranged by intensity, ends at 24 h.
        var ocho = new hietograma(new List<double> { 40, 10, 8, 6, 5, 4, 12, 15 },
            new List<double> { 1, 2, 3, 4, 5, 6, 12, 24 }, hietograma.tipo.Chicago);
        Assert.Equal(new double[] { 12, 5, 8, 40, 10, 6, 4, 15 }, ocho.laminas);
        Assert.Equal(new double[] { 6, 7, 8, 9, 10, 11, 12, 24 }, ocho.duraciones);
        // SCS type II, 24 h in 1-h blocks: the 11-12 h block holds 0.663 - 0.235 of the depth.
        var scs = new hietograma(100, 24, 1, SSC.tipo.II);
        Assert.Equal(24, scs.laminas.Count);
        Assert.Equal(42.8, scs.laminas[11], 9);
        Assert.Equal(100, scs.laminas.Sum(), 9);
        // Huff first quartile in 10 blocks: 33 % falls in the first tenth.
        var huff = new hietograma(100, 5, 10.0, Huff.cuartil.Primero);
        Assert.Equal(33, huff.laminas[0], 9);
        Assert.Equal(0.5, huff.duraciones[0], 9);
        // Re-split to 15 min: same depth, uniform within each block.
        alternos.divide(0.25);
        Assert.Equal(20, alternos.laminas.Count);
        Assert.Equal(58, alternos.laminas.Sum(), 9);
        Assert.Equal(7.5, alternos.laminas[9], 9);
    }

    [Fact]
    public void DesignStormHydrographs()
    {
        // 100 mm in 2 h, CN 80: S = 63.5, Ia = 12.7, Pe = 87.3²/150.8 mm; A 10 km², Tc 1 h.
        double pe = Math.Pow(100 - 12.7, 2) / (100 + 4 * 12.7);
        var lluvia = new hietograma(2, 100, hietograma.tipo.DX);
        var hut = new hidrograma(HidrogramaUnitario.TipoHid.HUT, 1, lluvia, 10, 80, 1, 0, 0.1, 12, 0.63947885);
        Assert.Equal(pe, hut.LaminasEfectivas.Sum(), 6);
        // tp = D/2 + 0.6 Tc = 1.6 h, qp = 0.208·A·Pe/tp; volume = Pe·A (mm·km² = 1000 m³).
        Assert.Equal(1.6, hut.TiempoPico, 9);
        Assert.Equal(0.2083333 * 10 * pe / 1.6, hut.GastoPico, 3);
        Assert.Equal(pe * 10 * 1000, hut.Volumen, pe * 10 * 1000 * 0.002);
        var scs = new hidrograma(HidrogramaUnitario.TipoHid.HU_SCS, 1, lluvia, 10, 80, 1, 0, 0.1, 12, 0.63947885);
        Assert.Equal(pe * 10 * 1000, scs.Volumen, pe * 10 * 1000 * 0.002);
        // Rational, C 0.5, 40 mm in 2 h (rain outlasts Tc = 1 h): Qp = C·i·A/3.6, volume = C·P·A.
        var racional = new hidrograma(HidrogramaUnitario.TipoHid.Racional, 1, new hietograma(2, 40, hietograma.tipo.DX),
            10, 0.5, 1, 2, 0.1, 12, 0.63947885);
        Assert.Equal(0.5 * 20 * 10 / 3.6, racional.GastoPico, 9);
        Assert.Equal(0.5 * 40 * 10 * 1000, racional.Volumen, 3);
    }

    [Fact]
    public void ReservoirRouting()
    {
        var entrada = new hidrograma(HidrogramaUnitario.TipoHid.HUT, 1, new hietograma(2, 100, hietograma.tipo.DX),
            10, 80, 1, 0, 0.1, 24, 0.63947885);
        // Prismatic pool of 1 km² between 100 and 110 m, free crest at 100 m.
        var elev = Enumerable.Range(0, 11).Select(i => 100.0 + i).ToList();
        var vaso = new Curva_Vol_Elev(new Curva_Area_Elev(elev, elev.Select(e => 1e6).ToList()));
        Assert.Equal(2.5e6, vaso.GetValue(102.5), 6);
        var vertedores = new List<vertedor> { new vertedor("V1", vertedor.Tipo_elem.Rectangular, 10, 2, 100) };
        var t = new Transito(Transito.metodo.pisicina, entrada, vaso, vertedores, 0.1, 100);
        Assert.True(t.isok);
        // Inflow = outflow + stored, and the pool lowers the peak.
        double almacenado = t.volumenes.Last() - t.volumenes[0];
        Assert.Equal(entrada.Volumen, t.volumentotale, entrada.Volumen * 0.01);
        Assert.Equal(t.volumentotale, t.volumentotals + almacenado, t.volumentotale * 0.01);
        Assert.True(t.GastoPico < entrada.GastoPico / 2);
        // Peak outflow is the crest rating at the highest level.
        Assert.Equal(vertedores[0].GetQ(t.elevaciones.Max()), t.GastoPico, 6);
        Assert.Equal(t.GastoPico, vertedores[0].hidrograma_s.GastoPico, 6);
        // At the hydrograph's own times (0.1 h), though the step given is 0.5 h: the same balance and peak.
        var h = new Transito(Transito.metodo.pisicina, entrada, vaso, vertedores, 0.5, 100, false);
        Assert.True(h.isok);
        Assert.Equal(h.volumentotale, h.volumentotals + h.volumenes.Last() - h.volumenes[0], h.volumentotale * 0.01);
        Assert.Equal(t.GastoPico, h.GastoPico, t.GastoPico * 0.01);
    }

    static Serie Serie(params double[] datos) => new Serie
    {
        Fechas = new double[] { 2, 5, 10, 20, 50, 100 },
        Datos = datos,
        estacion = new Estacion { Codigo = "15001", Name = "Toluca" }
    };

    [Fact]
    public void IdfModelOfStationMaxima()
    {
        Serie p24 = Serie(60, 80, 95, 110, 130, 145), p1 = Serie(30, 40, 47, 55, 65, 72);
        var idt = IdfModel.Modalidad.IDTR;
        var mmh = IdfModel.UnidadesIDTR.MillimetresPerHour;
        // Power law through (1 h, P1) and (24 h, P24/24).
        var potencial = new IdfModel(IdfModel.CurveKind.Potencial, false, 0, p24, p1, idt, mmh, 3, 5, 1440);
        Assert.Equal(47, potencial.GetDato(2, 60, mmh, idt), 3);
        Assert.Equal(47 / 60.0, potencial.GetDato(2, 60, IdfModel.UnidadesIDTR.mmMin, idt), 4);
        Assert.Equal(95, potencial.GetDato(2, 1440, mmh, IdfModel.Modalidad.PartialDuration), 3);
        Assert.Equal(47, Convert.ToDouble(potencial.TablaIDT.Rows[2]["1"]), 3);
        // Areal reduction at 1 h over 100 km²: 1 - 0.3549(1 - e^-0.5794).
        var reducida = new IdfModel(IdfModel.CurveKind.Potencial, true, 100, p24, p1, idt, mmh, 3, 5, 1440);
        Assert.Equal(47 * (1 - 0.3549 * (1 - Math.Exp(-0.5794))), reducida.GetDato(2, 60, mmh, idt), 3);
        // Bell: at 1 h and Tr 2 about P1(Tr 2).
        var bell = new IdfModel(IdfModel.CurveKind.Bell, false, 0, p24, p1, idt, mmh, 3, 5, 1440);
        Assert.Equal(30, bell.GetDato(0, 60, mmh, idt), 0.01 * 30);
        // Chen: iterated until the 24-h depth at Tr 10 is P24(Tr 10).
        var chen = new IdfModel(IdfModel.CurveKind.Cheng, false, 0, p24, p1, idt, mmh, 3, 5, 1440);
        Assert.Equal(95, chen.GetDato(2, 1440, mmh, IdfModel.Modalidad.PartialDuration), 2);
        // EK with the dialog's exponent 0.75: P(1 h) = P24·(1/24)^0.25, P(24 h) = P24.
        IdfModel ek = null;
        Answer(f => f is EKParmForm, () => ek = new IdfModel(IdfModel.CurveKind.EKushing, false, 0, p24, p1, idt, mmh, 3, 5, 1440),
            f => f.DialogResult = DialogResult.OK);
        Assert.Equal(95 * Math.Pow(1 / 24.0, 0.25), ek.GetDato(2, 60, mmh, idt), 6);
        Assert.Equal(95, ek.GetDato(2, 1440, mmh, IdfModel.Modalidad.PartialDuration), 6);
    }

    [Fact]
    public void SpillwayDialogKeepsWhatItShows()
    {
        var curva = new vertedor.CurvasAperura("aberturas.csv", new List<double> { 0, 2 }, new List<double> { 1.5, 2.1 });
        var original = new vertedor("Toma", vertedor.Tipo_elem.Vertedor_de_Cresta_Controlada, 12, 1.8, 100, curva);
        var dialogo = new vertedorcaracteriz { verted = original };
        Answer(f => f is vertedorcaracteriz, () => dialogo.ShowDialog(),
            f => ((Button)f.Controls.Find("btnAceptar", true)[0]).PerformClick());
        Assert.Equal(DialogResult.OK, dialogo.DialogResult);
        Assert.Equal(vertedor.Tipo_elem.Vertedor_de_Cresta_Controlada, dialogo.verted.Tipo_estructura);
        Assert.Equal("Toma", dialogo.verted.nombre);
        Assert.Equal(original.GetQ(101), dialogo.verted.GetQ(101), 9);
        Assert.Equal(1.8 * 12 * Pow15(1), dialogo.verted.GetQ(101), 9);
    }
}
