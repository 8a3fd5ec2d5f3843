namespace Ax_b
{
    /// <summary>
    /// Tabla de exartimata con el ordenamiento desactivado (tablas de Principal y de IdfForm de MapEditor).
    /// </summary>
    public class DataGridNoSortOrder : exartimata.BasicTable
    {
        public DataGridNoSortOrder()
        {
            IsSorteable = false;
        }
    }
}
