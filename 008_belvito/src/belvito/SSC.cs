using System.Collections.Generic;

namespace belvito
{
    /// <summary>
    /// Distribuciones de lluvia de 24 h del SCS (Soil Conservation Service, TR-55, 1986), tipos I,
    /// IA, II y III: fracción acumulada de la lámina de 24 h contra el tiempo (h). Puntos de la
    /// tabla publicada en Chow, Maidment y Mays, Applied Hydrology (1988), tabla 14.4.1; entre
    /// ellos se interpola linealmente.
    /// </summary>
    public static class SSC
    {
        /// <summary>En el orden del combo de tipos SCS.</summary>
        public enum tipo { I, IA, II, III }

        static readonly double[] Horas = { 0, 2, 4, 6, 7, 8, 8.5, 9, 9.5, 9.75, 10, 10.5, 11, 11.5, 11.75, 12, 12.5, 13, 13.5, 14, 16, 20, 24 };

        static readonly Dictionary<tipo, double[]> Fracciones = new Dictionary<tipo, double[]>
        {
            { tipo.I,   new double[] { 0, .035, .076, .125, .156, .194, .219, .254, .303, .362, .515, .583, .624, .654, .669, .682, .706, .727, .748, .767, .830, .926, 1 } },
            { tipo.IA,  new double[] { 0, .050, .116, .206, .268, .425, .480, .520, .550, .564, .577, .601, .624, .645, .655, .664, .683, .701, .719, .736, .800, .906, 1 } },
            { tipo.II,  new double[] { 0, .022, .048, .080, .098, .120, .133, .147, .163, .172, .181, .204, .235, .283, .357, .663, .735, .772, .799, .820, .880, .952, 1 } },
            { tipo.III, new double[] { 0, .020, .043, .072, .089, .115, .130, .148, .167, .178, .189, .216, .250, .298, .339, .500, .702, .751, .785, .811, .886, .957, 1 } },
        };

        /// <summary>
        /// Fracción de la lámina de 24 h caída hasta la hora h (0 a 24).
        /// </summary>
        public static double Acumulada(tipo t, double h)
        {
            return Huff.Interpola(Horas, Fracciones[t], h);
        }
    }
}
