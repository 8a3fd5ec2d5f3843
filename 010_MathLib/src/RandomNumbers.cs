/*
 * Produces single random values by seeding a fresh Random from the first seven decimal digits of a
 * new Guid's text, with each method repeating that seeding on its own.
 */
using System;
using System.Linq;

namespace MathLib
{
	public static class RandomNumbers    {
        public static double RandomDouble() {
            //Create a random object
            Guid g = Guid.NewGuid();
            string rnd = new string(g.ToString().Where(Char.IsDigit).ToArray());
            // Seven digits give a seed of at most 9,999,999, which fits in an int.
            int seed = int.Parse(rnd.Substring(0, 7));

            Random r = new Random(seed);
            return r.NextDouble();
        }
        public static int RandomInt() {

            Guid g = Guid.NewGuid();
            string rnd = new string(g.ToString().Where(Char.IsDigit).ToArray());
            int seed = int.Parse(rnd.Substring(0, 7));

            Random r = new Random(seed);
            return r.Next();
        }
        public static int RandomInt(Int32 minimo, Int32 maximo) {

            Guid g = Guid.NewGuid();
            string rnd = new string(g.ToString().Where(Char.IsDigit).ToArray());
            int seed = int.Parse(rnd.Substring(0, 7));

            Random r = new Random(seed);
            // The result is at least minimo and below maximo.
            return r.Next(minimo, maximo);
        }
    }
}
