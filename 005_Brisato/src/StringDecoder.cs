public partial class StringDecoder
{
    /// <summary>
    /// Each character's low byte is XORed with the length minus its position and its high byte with
    /// its position; the result is interned, so equal outputs share one instance.
    /// </summary>
    public static string Decode(string texto)
    {
        int longitud = texto.Length;
        char[] resultado = new char[longitud];
        for (int posicion = 0; posicion < resultado.Length; posicion++)
        {
            char caracter = texto[posicion];
            byte bajo = (byte)(caracter ^ (longitud - posicion));
            byte alto = (byte)((caracter >> 8) ^ posicion);
            resultado[posicion] = (char)(alto << 8 | bajo);
        }
        return string.Intern(new string(resultado));
    }
}
