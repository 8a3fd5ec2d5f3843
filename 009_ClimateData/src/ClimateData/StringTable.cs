namespace ClimateData
{
    /// <summary>
    /// Nombres de las 33 bases de datos, por su numero (StationIndex).
    /// </summary>
    public class StringTable
    {
        public string GetText(int i)
        {
            return ((StationIndex)i).ToString();
        }
    }
}
