/*
 * Static helpers for the DbfFile class that map .NET type names to one-letter column type codes,
 * trim trailing spaces from text, and turn a Julian day number into a DateTime. They share no
 * state and don't call each other, so each can be used on its own.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.Data.Common;

namespace exartimata
{
    public partial class DbfFile
    {
        /// <summary>
        /// Switches on the column's CLR type full name. Double and Int32 both give "N", and any
        /// unlisted type gives an empty string.
        /// </summary>
        private static string GetColumnFormat(DataColumn dc)
        {
            string dataType = "";

            switch (dc.DataType.ToString())
            {
                case "System.String":
                    dataType = "C";
                    break;
                case "System.Double":
                    dataType = "N";
                    break;
                case "System.Int32":
                    dataType = "N";
                    break;
                case "System.Boolean":
                    dataType = "L";
                    break;
                case "System.DateTime":
                    dataType = "D";
                    break;
                case "System.Decimal":
                    dataType = "F";
                    break;
                default:
                    break;
            }

            return dataType;
        }

        /// <summary>
        /// Same mapping as GetColumnFormat but taken from a type-name string, so changes to one
        /// should be made to both.
        /// </summary>
        private static string GetTypeNameFormat(string dc)
        {
            string dataType = "";

            switch (dc)
            {
                case "System.String":
                    dataType = "C";
                    break;
                case "System.Double":
                    dataType = "N";
                    break;
                case "System.Int32":
                    dataType = "N";
                    break;
                case "System.Boolean":
                    dataType = "L";
                    break;
                case "System.DateTime":
                    dataType = "D";
                    break;
                case "System.Decimal":
                    dataType = "F";
                    break;
                default:
                    break;
            }

            return dataType;
        }

        private static string StripTrailingSpaces(string str)
        {
            char[] Carr = str.ToCharArray();
            // Holds the index where the current run of spaces began. A non-space resets it, so
            // after the loop it marks only a trailing run: "ab  " gives 2 and "a b" gives null.
            // Only ' ' counts, not tabs.
            int? endofword = null;
            for (int i = 0; i < Carr.Length; i++)
            {
                if (Carr[i] != ' ')
                {
                    endofword = null;
                }
                else if (endofword.HasValue == false)
                {
                    endofword = i;
                }
            }

            if (endofword.HasValue == true)
            {

                // An all-space string gives 0 here and becomes empty, while an empty input never
                // enters the loop and is returned unchanged.
                str = str.Remove(endofword.Value);

            }

            return str;
        }

        private static DateTime FromJulianDay(long jdn)
        {
            // Floor-based calendar arithmetic: for jdn 2451545 it gives x 68, k 99, e 1, m 1 and g
            // 1, so the result is 2000-01-01.
            double j = Convert.ToDouble(jdn) + 68569;
            double x = Math.Floor(4 * j / 146097);
            double w = j - Math.Floor((146097 * x + 3) / 4);
            double k = Math.Floor(4000 * (w + 1) / 1461001);
            double v = w - Math.Floor(1461 * k / 4) + 31;
            double q = Math.Floor(80 * v / 2447);
            double g = v - Math.Floor(2447 * q / 80);
            double e = Math.Floor(q / 11);
            double m = q + 2 - 12 * e;

            // If the computed year falls outside DateTime's range, the constructor throws.
            return new DateTime(Convert.ToInt32(100 * (x - 49) + k + e), Convert.ToInt32(m), Convert.ToInt32(g));
        }
    }
}
