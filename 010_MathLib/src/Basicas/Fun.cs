namespace MathLib.Basicas
{
    public static class Fun
    {
        /// <summary>
        /// Indica si un numero dado es par o impar.
        /// </summary>
        /// <param name="numero">Es el numeros entero positivo o negativo.</param>
        /// <returns>Devuelve true si es impar</returns>
        public static bool IsImpar(int numero)
        {
            return numero % 2 == 0 ? false : true;
        }
    }
}
