/*
 * Computes sample probability-weighted moments from a series' mean and values, then derives the
 * first two L-moments from them.
 */
using MathLib;

namespace Brisato
{
	public class MomentosL
	{
		#region Campos
		public double Bo;
		public double B1;
		public double B2;
		public double B3;
		public double Landa1;
		public double Landa2;
		public double Landa3;
		public double Landa4;
		#endregion

		public MomentosL(SerieData s)
		{

			int I = s.N;
			int J = 1;
			Bo = s.media;
			B1 = 0;
			while(J < s.N + 1)
			{
				// Weights are (N-J)/(N(N-1)); for N=3 they are 2/6, 1/6 and 0.
				B1 = B1 + s.Datos[J - 1] * (I - J) / (I * (I - 1));
				J++;
			}

			Landa1 = Bo;
			Landa2 = 2.0 * B1 - Bo;

		}
	}
}
