using System;

public partial class StringDecoder
{
    /// <summary>
    /// Each output char keeps its position; the low byte is XORed with the distance from the end
    /// (length minus index) and the high byte with the index, so equal input chars decode
    /// differently by position.
    /// </summary>
    public static string DecodeString(string a)
    {
        int al = a.Length;
        char[] c = new char[al];
        int i = 0;
        for (; i < a.Length; ++i)
        {
            char v = a[i];
            byte b1 = (byte)((v) ^ ((a.Length - i)));
            byte b2 = (byte)(((v) >> 8) ^ (i));
            c[i] = (char)((((b2) << 8) | (b1)));
        }
        string s = new string(c);
        // Interning returns the single shared instance, so repeated decodes of equal text compare
        // equal by reference.
        return String.Intern(s);
    }
}

namespace MathLib
{
    /// <summary>
    /// Mes del añoi
    /// </summary>
    public enum Meses { Ene, Feb, Mar, Abr, May, Jun, Jul, Ago, Sep, Oct, Nov, Dic };
    /// <summary>
    /// Unidad en las que se quiere que se calcule los areas o distancias
    /// </summary>
    public enum Unidades { Kilometros = 1000, Metros = 1, Nin = Metros };
    /// <summary>
    /// Unidades values are metres per unit, so Kilometros divides by 1000.
    /// </summary>
    public enum SistemaReferencia
    {
        Geograficas, UTMWGS84,
        // Names the callers use: geographic (lon, lat) sources
        Geo = Geograficas, WGS84 = Geograficas, ED50 = Geograficas, Stereo16s = Geograficas, Geografico = Geograficas, Coordenadas = Geograficas,
        // UTM (x, y) sources
        UTM = UTMWGS84, utm = UTMWGS84, UTM23 = UTMWGS84, UnidadesCartesianas = UTMWGS84, Geocentrica = UTMWGS84, ToLatLon = UTMWGS84, Latitud_Longitud = UTMWGS84
    };
}
