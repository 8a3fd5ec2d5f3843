/*
 * Computes straight-line distances between two Ubicacion points, either in the XY plane or in full
 * XYZ space.
 */
using System;


namespace Brisato
{
    public static class GetDistancia
    {
        public static double DosDim(Ubicacion X1, Ubicacion X2)
        {
            double r = (Math.Round(Math.Pow(Math.Pow(X1.X - X2.X, 2) + Math.Pow(X1.Y - X2.Y, 2), 0.5),2));
            return r;
        }
        /// <summary>
        /// Adds the Z difference to the sum used by DosDim, and likewise rounds the result to two
        /// decimals.
        /// </summary>
        public static double Euclidiana(Ubicacion X1, Ubicacion X2)
        {
            double r = (Math.Round(Math.Pow(Math.Pow(X1.X - X2.X, 2) + Math.Pow(X1.Y - X2.Y, 2)+Math.Pow(X1.Z-X2.Z,2), 0.5), 2));
            return r;
        }
    }
}
