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
        Little,
        // Names Brisato uses: Ubicacion (MSB), Estaciones (LSB), Serie (ByteAString; its NMediaPre is read back with BitConverter, native Little)
        MSB = Big, LSB = Little, ByteAString = Little,
        // MainForm.ProjectLoading (AB) reads the project file MainForm.ExcelExporter writes Little; Program.cs (BigEndian) and AnalysisSettings
        // (LittleEndian) read back doubles written Little; 006 DBF (Inverso) writes the dBASE header, which is little-endian;
        // TagLayerType (BitBit) writes and reads its own bytes.
        AB = Little, BigEndian = Little, LittleEndian = Little, Inverso = Little, BitBit = Little
    }
}
