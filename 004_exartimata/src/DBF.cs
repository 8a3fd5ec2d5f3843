/*
 * Writes a DataTable to a file in the dBase DBF layout, building the whole file in memory and
 * writing it once at the end. A first pass over the columns picks each field's type letter, width
 * and decimal count, turns them into DbfField descriptors and totals the record length. DbfHeader
 * then gets the column count, the row count and that length. A second pass formats every row into
 * fixed-width text, which the given encoding turns into bytes, and a 0x1A byte closes the file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace exartimata
{ public partial class DbfFile
  { public static void         WriteDBFOrigen(String aSalida, DataTable aDataTable, System.Text.Encoding aEncoding)
      { System.IO.BinaryWriter fichero = new System.IO.BinaryWriter(System.IO.File.Open(aSalida, System.IO.FileMode.Create));
        Byte[]   contenido = new Byte[0];
        Byte[]   campos    = new Byte[0];
        Byte[]   SEPARADOR;
        Int32    col_c     =            aDataTable.Columns.Count;
        Int32    row_c     =            aDataTable.Rows   .Count;
        Int32    recL      =            0;
        // Per-column width, decimal count and type letter, indexed like the columns. A column
        // whose type matches no case below stays "C" with width 0 until DbfField sees it.
        List<Int32>      lonCampo = new List<Int32>();
        List<Int32>      decimal_c = new List<Int32>();
        List<String>     tipoCampo = new List<String >();
        Int32    i;
        for (i=0;
             i<aDataTable.Columns.Count;i++)
            { lonCampo.Add(0);
              decimal_c.Add(0);
              tipoCampo.Add("C");
              if (!(aDataTable.Columns[i].DataType != null))
                 aDataTable.Columns[i].DataType =                 ResolveColumnType("C",0);
              if (aDataTable.Columns[i].DataType.ToString() == "System.String")
                 { tipoCampo[i] = "C";
                   // A positive MaxLength wins. Otherwise the width is the longest ToString()
                   // among the column's values: values "ab" and "abcd" give 4, and an empty table
                   // gives 0.
                   if (aDataTable.Columns[i].MaxLength > 0)
                      lonCampo[i]=aDataTable.Columns[i].MaxLength;
                   else
                      foreach (DataRow row
                                    in aDataTable.Rows)
                        if (!(lonCampo[i] >= row.ItemArray[i].ToString().Length))
                           lonCampo[i]=row.ItemArray[i].ToString().Length;
                 }
              // Integer widths come from the text of the type's minimum value, sign included: 11
              // for Int32, 6 for Int16 and 20 for Int64.
              if (!(aDataTable.Columns[i].DataType.ToString() != "System.Int32"))
                 { tipoCampo[i] = "N";
                   lonCampo[i] = (int.MinValue  .ToString()).Length;
                   decimal_c[i] = 0;
                 }
              else
                 if (!(aDataTable.Columns[i].DataType.ToString() != "System.Int16"))
                    { tipoCampo[i] = "N";
                      lonCampo[i] = (Int16.MinValue.ToString()).Length;
                      decimal_c[i] = 0;
                    }
                 else
                    if (!(aDataTable.Columns[i].DataType.ToString() != "System.Int64"))
                       { tipoCampo[i] = "N";
                         lonCampo[i] = (Int64.MinValue.ToString()).Length;
                         decimal_c[i] = 0;
                       }
                    else
                       if (!(aDataTable.Columns[i].DataType.ToString() != "System.Boolean"))
                          { tipoCampo[i] = "L";
                            // Booleans use the length of "False", which is 5, so ToString() of
                            // either value fits.
                            lonCampo[i] = (bool.FalseString.ToString()).Length;
                            decimal_c[i] = 0;
                          }
                       else
                          if (aDataTable.Columns[i].DataType.ToString() == "System.Double" ||
                              aDataTable.Columns[i].DataType.ToString() == "System.Decimal" ||
                              aDataTable.Columns[i].DataType.ToString() == "System.Single")
                             { tipoCampo[i] = "N";
                               Object defaultValue =          aDataTable.Columns[i].DefaultValue;
                               if (!(defaultValue         == null))
                                  decimal_c[i]=0;
                               // The decimal count is the largest ParseInt result over the
                               // column's values. The width then adds that count to the length of
                               // double.MinValue's text.
                               foreach (DataRow row
                                             in aDataTable.Rows)
                                 if (!(decimal_c[i] >= ParseInt(row.ItemArray[i].ToString())))
                                    decimal_c[i]=ParseInt(row.ItemArray[i].ToString());
                               lonCampo[i]  = double.MinValue.ToString().Length + decimal_c[i];
                             }
                          else
                             if (aDataTable.Columns[i].DataType.ToString() == "System.DateTime")
                                { tipoCampo[i] = "D";
                                  // Dates take 8 characters, matching the yyyyMMdd format used
                                  // when records are written.
                                  lonCampo[i] = 8;
                                }
              DbfField field =    new DbfField(aDataTable.Columns[i].ColumnName,tipoCampo[i],lonCampo[i],decimal_c[i],aEncoding);
              // The width is read back from the descriptor, so the record padding below uses the
              // same width the header declares.
              lonCampo[i] =       field.Fieldlength;
              campos =        campos.Concat(field.ToBits()).ToArray();
            }
        SEPARADOR    =        new Byte[1] {13};
        // A 0x0D byte ends the field descriptor list. Concat with ToArray copies the byte, so
        // reusing SEPARADOR later leaves campos unchanged.
        campos       =        campos.Concat(SEPARADOR).ToArray();
        SEPARADOR[0] =        (Byte)' ';
        recL         =        lonCampo.ToArray().Sum();
        // Convert.ToInt16 throws OverflowException when the summed widths exceed 32767.
        DbfHeader cabezera = new DbfHeader(col_c,row_c,Convert.ToInt16(recL));
        contenido =          cabezera.ToBits();
        contenido =          contenido.Concat(campos).ToArray();
        String[]   elemento     =  new String[col_c];
        String     linea        =  "";
        i     =    0;
        foreach (DataRow row in    aDataTable.Rows)
                { i               = 0;
                  // Each record starts with its blank deletion flag, which is not counted in recL.
                  linea           = " ";
                  // Each value becomes text, with DateTime as yyyyMMdd, and is then cut or
                  // right-padded with spaces to its column width. With width 5, "abcdefg" becomes
                  // "abcde" and "ab" becomes "ab" plus three spaces.
                  while (i       < col_c)
                        { elemento[i] =           row.ItemArray[i] is DateTime ? ((DateTime)row.ItemArray[i]).ToString("yyyyMMdd") : row.ItemArray[i].ToString();
                          while (elemento[i].Length > lonCampo.ToArray()[i]) elemento[i]= elemento[i].Remove(lonCampo.ToArray()[i]);
                          while (elemento[i].Length < lonCampo.ToArray()[i]) elemento[i]=elemento[i] + " ";
                          linea+=elemento[i]; 
                          i++;
                        }
                  // Each record is encoded on its own and appended after the header and
                  // descriptors.
                  campos    = aEncoding.GetBytes(linea);
                  contenido = contenido.Concat(campos).ToArray();
                }
        // The 0x1A byte marks the end of file after the last record.
        SEPARADOR[0] =        (Byte)26;
        contenido    =        contenido.Concat(SEPARADOR).ToArray();
        // FileMode.Create has already replaced any existing file. The whole byte array is written
        // in one call, and then the writer closes.
        fichero.Write(contenido);
        fichero.Close();
      }
  }
}
