/*
 * Stores one rainfall depth and scales it by a factor built from the natural log of P10 and the
 * fourth root of Td.
 */
namespace MathLib
{
    public static partial class AjusteCurvas
    {
        public class Bell
        {
            public double Rainfall60Min2Yr;
            public double P602 { get { return Rainfall60Min2Yr; } set { Rainfall60Min2Yr = value; } }

            #region constructor

            public Bell(double P602)
            {
                this.Rainfall60Min2Yr = P602;
            }
            #endregion

            public double GetValue(double P10, double Td)
            {
                // P10 must be positive for the logarithm. With Td = 0 the second factor is −0.5.
                return (.35f * System.Math.Log(P10) + .76f) * (.54f * System.Math.Pow(Td, .25f) - 0.5f) * Rainfall60Min2Yr;
            }

        }
    }
}
