/*
 * Holds two parallel lists of doubles, XvalSCS and YvalSCS, which the constructor creates empty.
 */
using System.Collections.Generic;
using MathLib;

namespace belvito
{
    public class SCSPuntos
    {
        public List<double> XvalSCS;
        public List<double> YvalSCS;
        public SCSPuntos()
        {
            XvalSCS = new List<double>();
            YvalSCS = new List<double>();
        }
    }
}
