// Aliases of the one decoder (StringDecoder.Decode) that 004's files chain around their literals.
public static class SecondaryStringDecoder
{
    public static string Decode(string texto) { return StringDecoder.Decode(texto); }
}

public static class TertiaryStringDecoder
{
    public static string Decode(string texto) { return StringDecoder.Decode(texto); }
}

public static class QuaternaryStringDecoder
{
    public static string Decode(string texto) { return StringDecoder.Decode(texto); }
}
