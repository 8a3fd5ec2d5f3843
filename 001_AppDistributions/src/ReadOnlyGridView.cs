namespace App.Distributions {
    /// <summary>
    /// Tabla de resultados: la BasicTable de exartimata.
    /// </summary>
    public class ReadOnlyGridView : exartimata.BasicTable {
    }
}
