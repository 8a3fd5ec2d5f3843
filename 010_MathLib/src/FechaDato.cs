using System;

namespace MathLib
{
	/// <summary>
	/// Fecha holds the date as a Double, not a DateTime; both fields are public and writable.
	/// </summary>
	public class FechaDato    {
        public Double Fecha;
        public Double Dato;
        /// <summary>
        /// Allows to create an instance of FechaDato class.
        /// </summary>
        public FechaDato(Double Fecha, Double Dato) {
            this.Fecha = Fecha;
            this.Dato = Dato;
        }
    }
}
