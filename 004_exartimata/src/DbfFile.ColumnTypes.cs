/*
 * Maps a one-letter DBF column type code, with its decimal count, to the .NET type for that
 * column's values.
 */
using System;

namespace exartimata
{
    public partial class DbfFile
    {
        private static Type ResolveColumnType(string dbf_type, int decimals = 0)
        {
            // Stays null for any code not matched below, including lowercase letters, so unknown
            // codes return null.
            Type ret = null;

            switch (dbf_type)
            {
                case "C":
                    ret = Type.GetType("System.String");
                    break;
                case "D":
                    ret = Type.GetType("System.DateTime");
                    break;
                // Both D and T map to DateTime.
                case "T":
                    ret = Type.GetType("System.DateTime");
                    break;
                case "F":
                    ret = Type.GetType("System.Decimal");
                    break;
                case "L":
                    ret = Type.GetType("System.Boolean");
                    break;
                case "M":
                    ret = Type.GetType("System.Int32");
                    break;
                case "N":
                    // With decimals 0 or negative, N gives Int32; with decimals 2 it gives Double.
                    if (decimals <= 0)
                        ret = Type.GetType("System.Int32");
                    else
                        ret = Type.GetType("System.Double");
                    break;
            }
            return (ret);
        }
    }
}
