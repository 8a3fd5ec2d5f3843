/*
 * Defines the enumerations used to tag series and pick options: layout, measured parameter, series
 * type, time step, source database, fit criterion, data origin and probability distribution.
 * Several enums add names assigned to an existing member, so an alias shares its target's integer
 * value. A comparison or switch cannot tell the two apart, and ToString on such a value may print
 * either name. Inserting a new member shifts the implicit values of every later member, which
 * matters wherever these values are stored as integers.
 */
namespace Brisato
{
    public enum Forma
    {
        unacolunma, multiple
    }
    /// <summary>
    /// Members are numbered from zero in declaration order, so NoDefinida is the value right after
    /// Area_Elevacion.
    /// </summary>
    public enum Parametro
    {
        Precipitacion, Evaporacion, Tem_obs, Temp_max, Temp_min, Granizo, Neblina, Cobertura_Cielo,
        Tormentas_Electricas, Evapotranspiracion, Vol_Esc,PMax24H,ExtrapoladoPMax24H,ExtrapoladoPMax1H
        ,Intensidad,Gasto,Area_Elevacion,
        // Derived return-period series (007 MainForm.SeriesProcessing/.HMaxExtrapolation)
        NoDefinida,
        // Names callers use for existing values
        P = Precipitacion, prec = Precipitacion, Precipitación = Precipitacion, No_Especificado = Precipitacion, QMED = Precipitacion,
        qe = Vol_Esc, FrecuenciaExcedencia = NoDefinida
    }
    /// <summary>
    /// HMax02Con through HMaxxxaj continue the numbering after Max1H; every alias below reuses one
    /// of the members above, so Promedios equals Media and Hidrograma equals Max1H.
    /// </summary>
    public enum Tipo
    {
        Totales, Maximos, Media, Minima, Diasclluvia, Vacios,CantidadDatos,TormentaConvectiva
        ,Max24H,Max1H,
        // Derived return-period series (007 MainForm.HMaxExtrapolation; MainForm.SeriesProcessing calls the last two Observado/Svt)
        HMax02Con, HMax05Con, HMax10Con, HMax25Con, HMax50Con, HMax100Con, HMax500Con, HMax1000Con, HMaxxseries, HMaxxxaj,
        // Names callers use for existing values (SeriesEditorForm/SeriesFillForm order of the ProcesaSeriesDiarias arrays)
        Original = Totales, Total = Totales, recorridos = Totales, analysis = Totales, Diaria = Maximos, Promedios = Media, Minimos = Minima,
        DesviacionEstandar = Diasclluvia, Percentiles = Vacios, Acumulados = CantidadDatos, Rangos = TormentaConvectiva, acumulado = TormentaConvectiva,
        Maxima = Max24H, MaximaDiaria = Max24H, Hietograma = Max24H, Desconocida = Max24H, Extrapolada = Max24H, MaximaHoraria = Max1H, Hidrograma = Max1H,
        Observado = HMaxxseries, Svt = HMaxxxaj
    }
    /// <summary>
    /// Decada, M and mensual all equal Mensual, so any test for Mensual also matches them.
    /// </summary>
    public enum Temporalidad
    {
        Diaria, Mensual, Anual,
        // Return-period series (007 MainForm.HMaxExtrapolation)
        Simultanea,
        // Names callers use for existing values
        Diario = Diaria, mensual = Mensual, M = Mensual, Decada = Mensual
    }
    /// <summary>
    /// Only two distinct values exist here, and both aliases resolve to Primaria.
    /// </summary>
    public enum BasesDatos
    {
        Primaria, Secundaria,
        // Names 007 uses for the one station database
        JMP = Primaria, AccessOffline = Primaria
    }
    /// <summary>
    /// Seven distinct values exist; each alias maps onto one of them, so Chi and BIC both equal
    /// JiCuadrado.
    /// </summary>
    public enum CriterioBAj
    {
        ErrorCuadratico, Kolmogorov, JiCuadrado, Alfabetico, CoefCalibracion, Nash_Sutcliffe, Anderson_Darling,
        // Names callers use: 001 (its criterion items Zero..Six), 002 (same menu order), 007
        AICc = ErrorCuadratico, Log = Kolmogorov, BIC = JiCuadrado, LogLog = Alfabetico, ParamK = CoefCalibracion, Sigma1 = Nash_Sutcliffe, Mixto = Anderson_Darling,
        skill = ErrorCuadratico, MaxRealProbDistribu = Kolmogorov, MaxRealProbtime = JiCuadrado, LogPearsonIII = Alfabetico, FWeibull = CoefCalibracion,
        MaxRealProbtimeDistribu = Nash_Sutcliffe, FPearsonIIi = Anderson_Darling, Chi = JiCuadrado
    }

    /// <summary>
    /// Original is the zero value, which is what an unassigned field of this type holds.
    /// </summary>
    public enum Procedencia
    {
        Original, Calculada, Importada
    }
    /// <summary>
    /// There are no aliases here, so each name has its own value; Gamma_3p_ML sits after the
    /// Log_Person members, away from the other Gamma members.
    /// </summary>
    public enum Distribuciones
    {
        Normal, Normal_ML, LogNormal_2p, LogNormal_2p_MV, LogNormal_2p_Stigth, LogNormal_3p, LogNormal_3p_MV,
        LogNormal_2p_Doble, LogNormal_2p_MV_Doble, LogNormal_2p_Stigth_Doble,
        Gumbel, Gumbel_MC, Gumbel_MV, Gumbel_ML, Gumbel_ME, Gumbel_Doble_Momentos, Gumbel_Doble_MC, Gumbel_Doble_MV, Gumbel_Doble_ML,
        Gamma_2p, Gamma_2p_MV, Gamma_2p_ML, Gamma_3p, Gamma_3p_MV,
        Exponencial_1p, Exponencial_2p, Exponencial_2p_MV,
        Frechet, Frechet_Doble,
        Log_Person_TipoIII, Log_Person_TipoIII_MV, Gamma_3p_ML,GVE,Goodrich

    }
}
