/*
 * Turns an elevation–area curve into an elevation–volume curve and reads it both ways by linear
 * interpolation between neighbouring points. GetValue maps an elevation to a volume and GetElev
 * maps a volume to an elevation. Both expect Elevaciones and Volumenes to have the same length and
 * to rise together. Out-of-range input shows a MessageBox and then returns 0 or throws
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brisato;
using MathLib;
using System.Windows.Forms;

namespace belvito
{
	/// <summary>
	/// Description of Curva_Vol_Elev.
	/// </summary>
	public class Curva_Vol_Elev
	{
		#region Constructores
		public Curva_Vol_Elev(Curva_Area_Elev cae)
		{
			Elevaciones=cae.Elevaciones;
			Volumenes=new List<double>();
			Volumenes.Add(0);
			for(int i=1;i<Elevaciones.Count;i++)
			{
				// Frustum formula dh/3·(A1+A2+√(A1·A2)); for example dh=2, A1=100, A2=400 gives
				// 2/3·(100+400+200)=466.67. Areas must have at least as many entries as
				// Elevaciones.
				double V=(Elevaciones[i]-Elevaciones[i-1])/3*(cae.Areas[i]+cae.Areas[i-1]+Math.Pow(cae.Areas[i]*cae.Areas[i-1],.5));
				// Volumes are running totals, so each new entry adds the slice to the last total;
				// the first slice starts from the initial 0.
				if(i>1)
					Volumenes.Add(Volumenes[Volumenes.Count-1]+V);
				else
					Volumenes.Add(V);
			}
		}
		
		public Curva_Vol_Elev(List<double> a,List<double> b)
		{
			Elevaciones=a;
			Volumenes=b;
		}
		#endregion
		
		#region Propiedades
		public List<double> Elevaciones;
		public List<double> Volumenes;
		#endregion
		
		#region Metodos
		public double GetValue(double E)
		{
			double tmp=0;
			if(E<Elevaciones.Min())
			{
				string S="La Elevación es menor que el mínimo de esta curva Elev-Vol ";
				MessageBox.Show(S);
				return 0;
			}
			if(E>Elevaciones.Max())
			{
				MessageBox.Show("¿Desea ampliar la curva Elev-Vol de la Presa a lo que Usted desea?");
				throw new ArgumentException(TextLookup.Lookup("@Ŷɱͭѳ"));
			}
			int i=Estadistica.GetIndexMax(Elevaciones.ToArray(),E);
			// Interpolates between points i-1 and i, so i must be at least 1.
			tmp=Volumenes[i-1]+(E-Elevaciones[i-1])*((Volumenes[i]-Volumenes[i-1])/(Elevaciones[i]-Elevaciones[i-1]));
			return tmp;
		}
		
		public double GetElev(double vol)
		{
			//busco el intervalo en que se encuentra la elevacion
			#region Revisión de Errores
			if(vol<0)
			{
				// A negative volume returns 0 with no message.
				return 0;
			}
			#endregion
			int i=Estadistica.GetIndexMax(Volumenes.ToArray(),vol);
			#region Revisión de Errores
			if(i>=Volumenes.Count)
			{
				MessageBox.Show(	"El Volumen no hay en la Curva Elev-Vol de la Presa. Para poder continuar requiero que defina hasta que elevación"+
				                " se encuentra este valor en la curva Elev-Vol.");
				throw new ArgumentException(TextLookup.Lookup("@Ŷɱͭѳ"));
			}
			#endregion
			double tmp=Elevaciones[i-1]+(vol-Volumenes[i-1])*((Elevaciones[i]-Elevaciones[i-1])/(Volumenes[i]-Volumenes[i-1]));
			return tmp;
		}
		#endregion
		
	}
}
