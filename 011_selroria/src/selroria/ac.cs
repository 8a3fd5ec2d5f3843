namespace selroria
{
    /// <summary>
    /// Alias of the decoder of hidden strings: forwards to StringDecoder.Decode.
    /// </summary>
    public static class ac
    {
        public static string jd(string a)
        {
            return StringDecoder.Decode(a);
        }
    }
}
