using System.Text;

/// <summary>
/// Aliases of the decoder of hidden strings used across MapEditor: every method forwards to StringDecoder.Decode.
/// </summary>
public static class Localizer
{
    public static string GetText(string a) { return StringDecoder.Decode(a); }
    public static string Translate(string a) { return StringDecoder.Decode(a); }
    public static string TranslateString(string a) { return StringDecoder.Decode(a); }
    public static string Decode(string a) { return StringDecoder.Decode(a); }
    public static string Get(string a) { return StringDecoder.Decode(a); }
    public static string GetString(string a) { return StringDecoder.Decode(a); }
    public static string cfy(string a) { return StringDecoder.Decode(a); }
}

public static class TextResources
{
    public static string cfy(string a) { return StringDecoder.Decode(a); }
    public static string Get(string a) { return StringDecoder.Decode(a); }
}

public static class UTF8Decoder
{
    public static string flgy(byte[] a) { return StringDecoder.Decode(Encoding.UTF8.GetString(a)); }
}
