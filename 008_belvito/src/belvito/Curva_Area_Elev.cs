/*
 * Holds an elevation–area curve as two parallel lists, stored as given, where Areas[i] is the area
 * at Elevaciones[i].
 */
using System.Collections.Generic;
using Brisato;

namespace belvito
{
	#region Definicion de la clase
	/// <summary>
	/// Description of Curva_Area_Elev.
	/// </summary>
	public class Curva_Area_Elev
	{
		#region Constructores
		public Curva_Area_Elev(List<double> a,List<double> b)
		{
			this.Elevaciones=a;
			this.Areas=b;
		}
		#endregion
		#region Propiedades
		public List<double> Elevaciones;
		public List<double> Areas;
		#endregion
	}
	#endregion
}
