/*
 * Static string helpers locating a character within a string.
 */
using System;


namespace MathLib
{
    public class fcadena
    {
        /// <summary>
        /// Returns one past the last index of b, or 0 when b is absent.
        /// </summary>
        public static int ContarCaracteres(string a, char b) { int r = a.LastIndexOf(b) + 1; return r; }
        public static int ContarCaracteresAtInicio(string a, char b) {
            int r = 0;
            // Counts only the leading run of b; "aab" with 'a' gives 2.
            foreach (char i in a) { if (i == b) { r += 1; } else { break; } }
            return r;
        }
    }
}
