/*
 * Formats decimal hours as hours and two-digit minutes joined by a semicolon, maps month numbers 1
 * to 12 to Spanish month names, and wraps DateTime.IsLeapYear.
 */
using System;

namespace MathLib
{
    public static class tiempo
    {
        #region METODOS PUBLICOS
        /// <summary>
        /// Hours are truncated toward zero and the fraction is scaled to minutes, so 2.5 gives
        /// "2;30". Negative input makes both parts negative, with -1.5 giving "-1;-30".
        /// </summary>
        public static string HorasAHHMM(double h)
        {
            int horas = (int)System.Math.Truncate(h);
            // Rounding to two decimals before the int cast turns 0.9999999*60 = 59.999994 into 60
            // instead of truncating it to 59, while 1.25 hours still gives 15.
            int minutos = (int)System.Math.Round((h - horas) * 60,2);//0.9999999*60=59.99999 -- cuestion logica para resolver problema de la precsion flotante

            // Carries a rounded-up 60 into the hours, so 1.9999999 gives "2;00". The loop body
            // runs at most once.
            while (minutos == 60)
            {
                horas = horas + 1;
                minutos = 0;
            }

            string StrH = System.Convert.ToString(horas);
            string StrM = System.Convert.ToString(minutos);

            // Pads the minutes to two digits, so 5 becomes "05".
            while (StrM.Length < 2)
            {
                StrM = "0" + StrM;
            }

            string con = StrH + (";") + StrM;

            return con;
        }

        /// <summary>
        /// Any number outside 1 to 12 returns an empty string.
        /// </summary>
        public static string GetMes(int mes)
        {
            string strMes = "";
            if (mes == 1)
            {
                strMes = ("Enero");
            }
            else if (mes == 2)
            {
                strMes = ("Febrero");
            }
            else if (mes == 3)
            {
                strMes = ("Marzo");
            }
            else if (mes == 4)
            {
                strMes = ("Abril");
            }
            else if (mes == 5)
            {
                strMes = ("Mayo");
            }
            else if (mes == 6)
            {
                strMes = ("Junio");
            }
            else if (mes == 7)
            {
                strMes = ("Julio");
            }
            else if (mes == 8)
            {
                strMes = ("Agosto");
            }
            else if (mes == 9)
            {
                strMes = ("Septiembre");
            }
            else if (mes == 10)
            {
                strMes = ("Octubre");
            }
            else if (mes == 11)
            {
                strMes = ("Noviembre");
            }
            else if (mes == 12)
            {
                strMes = ("Diciembre");
            }
            return strMes;
        }
        #endregion

        #region METODOS PRIVADOS
        private static bool EsBisiesto(int n)
        {
            bool bi = DateTime.IsLeapYear(n);
            return bi;
        }

        #endregion
    }
}
