/*
 * Declares the climatological parameter codes in Spanish and English, with matching values 0 to 8,
 * and a data-source choice.
 */
using System.Security.Cryptography;

namespace basesclimatologicas
{
    public enum parametrosclimatologicos
    {
        /// <summary>
        /// nulo=9 has no English counterpart, so casting it to ParametrosSS gives an undefined
        /// value.
        /// </summary>
        Precipitacion=0,Evaporacion=1,Temperatura_Observada=2,Temperatura_Maxima=3,Temperatura_Minima=4,Granizo=5,Neblina=6,Cobertura_de_Cielo=7,Tormentas_Electricas=8,nulo=9
    }
    public enum ParametrosSS
    {
        Precipitation = 0, Evaporation = 1, ObservedTemperature = 2, MaximumTemperature = 3, MinimumTemperature = 4, Hail = 5, Fog = 6, SkyCover = 7, Thunderstorms = 8
    }
    /// <summary>
    /// The alias members share the Local and Online values, so they compare equal to them.
    /// </summary>
    public enum FuenteDatos { Local,Online,
        // Names 007 uses for its primary / secondary source radio buttons
        JmpFuente = Local, AemetFuente = Online }
}
