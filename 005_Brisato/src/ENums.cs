namespace Brisato
{
    public enum Forma
    {
        unacolunma, multiple
    }
    public enum Parametro
    {
        Precipitacion, Evaporacion, Tem_obs, Temp_max, Temp_min, Granizo, Neblina, Cobertura_Cielo,
        Tormentas_Electricas, Evapotranspiracion, Vol_Esc,PMax24H,ExtrapoladoPMax24H,ExtrapoladoPMax1H
        ,Intensidad,Gasto,Area_Elevacion
    }
    public enum Tipo
    {
        Totales, Maximos, Media, Minima, Diasclluvia, Vacios,CantidadDatos,TormentaConvectiva
        ,Max24H,Max1H
    }
    public enum Temporalidad
    {
        Diaria, Mensual, Anual
    }
    public enum BasesDatos
    {
        Primaria, Secundaria
    }
    public enum CriterioBAj
    {
        ErrorCuadratico, Kolmogorov, JiCuadrado, Alfabetico, CoefCalibracion, Nash_Sutcliffe, Anderson_Darling
    }

    public enum Procedencia
    {
        Original, Calculada, Importada
    }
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
