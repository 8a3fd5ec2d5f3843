namespace lanlemex
{
    /// <summary>
    /// Endian type - BIG / LITTLE
    /// </summary>
    public enum orden
    {
        /// <summary>
        /// Value 0, so an unset orden field defaults to Big.
        /// </summary>
        Big,
        Little
    }
}
