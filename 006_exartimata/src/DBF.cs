/*
 * Reads a dBase-style table file into a DataTable and writes DataTables back out in the same
 * layout. The constructor parses the 32-byte file header and the 32-byte field descriptors with
 * the nested Header and FieldDescriptor classes. It then builds a typed working table, decodes
 * each fixed-width record into it, and publishes a copy as BData with some columns dropped
 * according to each field's flag byte. The two static writers run the reverse path: they infer a
 * type letter, width and decimal count for each DataTable column, emit a header and descriptors
 * through ToBits, and lay out each row as space-padded text in the given encoding. Small static
 * helpers map type letters to .NET types, trim trailing spaces, test numeric text, count decimal
 * digits and turn Julian day numbers into dates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Drawing.Design;
using System.Linq;
using System.Text;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Runtime;
using System.IO;
using lanlemex;


using System.Runtime.InteropServices;
using System.Diagnostics;




namespace exartimata
{
    /// <summary>
    /// Each instance reads one file in its constructor; after construction only BData is public,
    /// and the reader has already been disposed.
    /// </summary>
    public class DBF
    {
        /// <summary>
        /// Parsed file header; its numrecords drives the record loop and headersize is the offset
        /// where records start.
        /// </summary>
        private DBF.Header HEAD;
        /// <summary>
        /// Field descriptors in file order; index i here matches column i of the working table, of
        /// acNull and of colDimensions.
        /// </summary>
        private List<DBF.FieldDescriptor> COLUMNS;
        /// <summary>
        /// Encoding used to decode names and field text; FieldDescriptor's parsing constructor
        /// reads it through its owner, so it must be set before any descriptor is built.
        /// </summary>
        private Encoding encod;
        private string archivo;
        /// <summary>
        /// Result table handed to callers: a copy of the working table without the columns whose
        /// flag byte is 1.
        /// </summary>
        public DBF.Bdata BData;
        /// <summary>
        /// Working table filled while reading; it is created as Bdata so that Clone later yields a
        /// Bdata too, and it is disposed at the end of the constructor.
        /// </summary>
        private DataTable Data;
        /// <summary>
        /// One entry per field: false means the column is removed from BData, and only flag value 1
        /// produces false.
        /// </summary>
        private List<bool> acNull;

        /// <summary>
        /// Win32 call; passing -1 for both sizes asks Windows to trim the process working set.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

        /// <summary>
        /// Forces a full collection and lets finalizers finish before trimming, so memory released
        /// by the collection is also given back from the working set.
        /// </summary>
        private static void FlushMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
        }


        /// <summary>
        /// Declared length of each field in descriptor order, recorded while the descriptors are
        /// read.
        /// </summary>
        private List<int> colDimensions;

        /// <summary>
        /// Reads the whole file at once: header, descriptors up to the 0x0d terminator, then
        /// numrecords records. The encoding must match the file's code page, since every name and
        /// text field is decoded with it.
        /// </summary>
        public DBF(string path, Encoding encode)
        {
            encod = encode;
            this.archivo = path;
            BData = new Bdata();
            Data = new Bdata();
            acNull = new List<bool>();
            // A missing path is rejected before any stream is opened.
            if (!File.Exists(path))
                throw new ArgumentNullException("Debe Existir el Archivo");
            
            // The reader shares read and write access so the file can stay open elsewhere; it is
            // disposed only after all records are read.
            BinaryReader bin = new BinaryReader(File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite));

            byte[] bit = bin.ReadBytes(32);


            // The Header constructor takes the record count, header size and record length from
            // fixed offsets in these 32 bytes.
            this.HEAD = new Header(bit, this);

            this.COLUMNS = new List<FieldDescriptor>();
            // Descriptors are read in 32-byte blocks until a block starts with 0x0d; the
            // terminator block is read in full, which overshoots, so the stream is repositioned to
            // headersize afterwards.
            byte endFields = 0x0d;
            bit = bin.ReadBytes(32);
            byte valField = bit[0];
            int filComuntas = 0;
            colDimensions = new List<int>();
            while (valField != endFields)
            {

                this.COLUMNS.Add(new FieldDescriptor(bit, this));
                // A repeated field name gets a leading underscore, because DataTable column names
                // must be unique.
                if (!Data.Columns.Contains(COLUMNS[filComuntas].Name)) 
                    Data.Columns.Add(COLUMNS[filComuntas].Name, GetType(COLUMNS[filComuntas].Type, COLUMNS[filComuntas].FieldDecimal));
                else 
                    Data.Columns.Add(@"_" + COLUMNS[filComuntas].Name, GetType(COLUMNS[filComuntas].Type, COLUMNS[filComuntas].FieldDecimal));
                colDimensions.Add(COLUMNS[filComuntas].Fieldlength);

                // The flag byte sets both acNull, which decides whether the column survives into
                // BData, and AllowDBNull on the working column. Flag 2 allows nulls, flag 1 drops
                // the column, flag 0 and unlisted values forbid nulls, and flag 4 leaves
                // AllowDBNull at the DataColumn default.
                switch (COLUMNS[filComuntas].FildFlag)
                {
                    case 0:

                        acNull.Add(true);
                        Data.Columns[filComuntas].AllowDBNull = false;
                        
                        break;
                   
                    case 1: acNull.Add(false);  break;
                    case 2:
                        acNull.Add(true); 
                        Data.Columns [filComuntas ].AllowDBNull = true ;
                        break;
                    case 4: acNull.Add(true); break;
                    default:
                        acNull.Add(true);
                        Data.Columns[filComuntas].AllowDBNull = false ;
                        break;
                }
                // These defaults fill any cell the record loop leaves unassigned, such as a date
                // or numeric field whose text is not numeric.
                switch (COLUMNS[filComuntas].Type)
                {
                    case "C":
                        Data.Columns[filComuntas].DefaultValue = String.Empty;
                        break;
                    case "D":
                        // Dates default to the earliest day DateTime can hold.
                        Data.Columns[filComuntas].DefaultValue = new DateTime(int.Parse("0001"), int.Parse("1"), int.Parse("1"));
                        break;
                    case "T":
                        Data.Columns[filComuntas].DefaultValue = new DateTime(int.Parse("0001"), int.Parse("1"), int.Parse("1"));
                        break;
                    case "F":
                        // GetType makes float columns Double, but this default is boxed as a
                        // Single zero.
                        Data.Columns[filComuntas].DefaultValue =(Single) Math.Round( 0.00, COLUMNS[filComuntas].FieldDecimal);
                        break;
                    case "L":
                        // Logical fields default to true.
                        Data.Columns[filComuntas].DefaultValue = true;
                        break;
                    case "N":
                        // Numeric fields are String columns (see GetType); the default is a zero
                        // rounded to the field's decimals, or plain 0 when it has none.
                        if (COLUMNS[filComuntas].FieldDecimal > 0)
                            Data.Columns[filComuntas].DefaultValue = Math.Round(0.00, COLUMNS[filComuntas].FieldDecimal);
                        else
                            Data.Columns[filComuntas].DefaultValue = 0;
                        break;
                }
                filComuntas++;
                bit = bin.ReadBytes(32);
                valField = bit[0];
            }
            filComuntas = 0;

            
            ((FileStream)bin.BaseStream).Seek(HEAD.headersize, SeekOrigin.Begin);

#region ciclo de lectura principal

            for (int i = 0; i < HEAD.numrecords; i++)
            {
                // Each record begins with one byte ahead of its fields; reading it keeps the field
                // reads aligned.
                byte h= bin.ReadByte();
                // An empty value array adds a row filled with each column's DefaultValue, which
                // any unassigned field then keeps.
                Data.Rows.Add(new object[0]);

                int filas = 0;

#region ciclo de filas adyacentes
                foreach (FieldDescriptor col in COLUMNS)
                {

                    // Fields are consumed back to back using each descriptor's length, so the lead
                    // byte plus all lengths must equal the record length in the file for the next
                    // record to line up.
                    bit = bin.ReadBytes(col.Fieldlength);
                     string val = encod.GetString(bit);

                    byte[] marg;
                    string year, month, day;

                    switch (col.Type)
                    {

                        case "C":
                            // Character fields lose trailing spaces only; leading spaces are kept.
                            val = trim (val);
                            Data.Rows[Data.Rows.Count - 1][filas] = trim(val);
                            break;
                        // Dates are eight characters: four for the year, two for the month, two
                        // for the day.
                        case "D":
                            System.Array.Copy(bit, 0, marg = new byte[4], 0, 4);
                            year = encod.GetString(marg);

                            System.Array.Copy(bit, 4, marg = new byte[2], 0, 2);

                            month = encod.GetString(marg);
                            System.Array.Copy(bit, 6, marg = new byte[2], 0, 2);

                            day = encod.GetString(marg);

                            // A nullable column is set to DBNull first, so an unparsable date ends
                            // up null rather than at its default.
                            if (Data.Columns[filas].AllowDBNull) Data.Rows[Data.Rows.Count - 1][filas] = DBNull.Value ;
                            try
                            {
                                // All three parts must pass isInt and the year must exceed 1900;
                                // an all-space field fails isInt because it has no digits. An
                                // impossible month or day throws inside the DateTime constructor
                                // and is swallowed, leaving the value set before.
                                if (isInt(year) && isInt(month) && isInt(day) ) 

                                {
                                    if (int.Parse(year) > 1900)
                                        Data.Rows[Data.Rows.Count - 1][filas] = new DateTime(int.Parse(year), int.Parse(month), int.Parse(day));

                                }                            
                            }
                            catch { }
                           
                            break ;
                        // Timestamp fields hold two 32-bit integers read with BitConverter in
                        // machine byte order: a Julian day number, then milliseconds since
                        // midnight. Each millisecond is 10,000 ticks, so 1500 ms adds 15,000,000
                        // ticks, which is 1.5 seconds.
                        case "T":
                            Int32 dato1 = BitConverter.ToInt32(bit, 0);
                            Int64 dato2 = BitConverter.ToInt32(bit,4); dato2 *= 10000;
                           
                            Data.Rows[Data.Rows.Count - 1][filas] = JD_To_Date(dato1).AddTicks(dato2);
                            break;
                        case "F":

                            double c = (Math.Round(System.Convert.ToDouble(val), col.FieldDecimal));
                            bool nD = isInt(c.ToString());
                            if(nD)
                                Data.Rows[Data.Rows.Count - 1][filas] = c;
                            else
                                Data.Rows[Data.Rows.Count - 1][filas] = 0.00;
                            break;
                        // BitConverter.ToBoolean looks only at the first byte: any nonzero byte
                        // gives true, and only a zero byte gives false.
                        case "L":
                            Data.Rows[Data.Rows.Count - 1][filas] = System.BitConverter.ToBoolean(bit, 0);
                            break;
                        // Memo fields are read the same way as logical ones, and GetType gives
                        // them a Boolean column.
                        case "M":
                            Data.Rows[Data.Rows.Count - 1][filas] = System.BitConverter.ToBoolean(bit, 0);
                            break;
                        case "N":

                            // Numeric text must pass isInt; otherwise the cell keeps its default.
                            bool nuevo = isInt(val);
                            if (nuevo)
                            {


                                // With decimals, the raw field text, padding included, goes into
                                // the String column; without decimals Convert.ToInt32 parses it
                                // and accepts surrounding spaces, so "   42" becomes 42.
                                if (col.FieldDecimal > 0)
                                {
                                    Data.Rows[Data.Rows.Count - 1][filas] = val;
                                }
                                else
                                {


                                    Data.Rows[Data.Rows.Count - 1][filas] = Convert.ToInt32(val);
                                }
                            }                            
                            break;

                    }
                    filas++;
                }
#endregion
                filComuntas++;

            }
#endregion
            // Consumes everything after the last record, up to the end of the stream.
            bit = bin.ReadBytes((int)bin.BaseStream.Length - (int)bin.BaseStream.Position);


            bin.Dispose();
            filComuntas = 0;

            // Clone copies the schema and, because Data was created as Bdata, produces a Bdata;
            // the rows are then copied through their item arrays.
            BData = (DBF.Bdata)Data.Clone();
            foreach (DataRow item in Data.Rows)
            {
                BData.Rows.Add(item.ItemArray);
            }


            // Flagged columns are dropped by name, because each removal shifts BData's column
            // indexes while Data's names stay fixed.
            while (filComuntas < COLUMNS.Count)
            {
                if (acNull[filComuntas] == false)
                    BData.Columns.Remove(Data.Columns[filComuntas].ColumnName);

                filComuntas++;
            }



            // Only BData remains after construction; the working table is released.
            Data.Dispose();


        }
        /// <summary>
        /// Creates or overwrites the file with a header, one 32-byte descriptor per column, the
        /// 0x0d terminator, fixed-width text records and a final 0x1a byte. Widths come from column
        /// types and the data, and the whole file is assembled in one preallocated buffer before a
        /// single write.
        /// </summary>
        public static void WriteDBF(string archivo,DataTable Datos,Encoding CPage )
        {
             BinaryWriter bin = new BinaryWriter(File.Open(archivo, FileMode.Create));
            byte[] dbfdata = new byte[0];

            byte[] bitsTotales = new byte[0];
            DataTable Data = Datos;
            DBF.Header Head;

            int Cols = Data.Columns.Count;
            int Rows = Data.Rows.Count;
            int regLen = 0;

            List<int > Colun_Size = new List<int>();
            List<int> Colun_Decimals = new List<int>();
            List<string> Tipos = new List<string>();


            // For each column the loop picks a type letter, a width and a decimal count; a type
            // not matched below stays type C with width 0, so its values contribute no bytes to a
            // record.
            for (int i = 0; i < Cols; i++)
            {
                Colun_Size.Add(0);
                Colun_Decimals.Add(0);
                Tipos.Add("C");

                if (Data.Columns[i].DataType == null)
                {
                    Data.Columns[i].DataType= GetType("C", 0);

                }
                if (Data.Columns[i].DataType.ToString() == "System.String")
                {
                    Tipos[i] = "C";
                    // MaxLength is -1 unless set, so an unbounded string column takes the
                    // character length of its longest value; a bounded one uses MaxLength capped
                    // at 255.
                    if (Data.Columns[i].MaxLength <= 0)
                    {
                        foreach (DataRow item in Data.Rows )
                        {
                            if (Colun_Size[i] < item[i].ToString().Length)
                                Colun_Size[i] = item[i].ToString().Length;

                        }
                    }
                    else
                    {
                        if (Data.Columns[i].MaxLength < 255)
                            Colun_Size[i] = Data.Columns[i].MaxLength;
                        else
                            Colun_Size[i] = 255;
                    }
                }
                else if (Data.Columns[i].DataType.ToString() == "System.Int32")
                {
                    Tipos[i] = "N";
                    // Integer widths are the character count of the type's minimum value, the
                    // longest text it can print: 11 for Int32, 6 for Int16 and 20 for Int64.
                    Colun_Size[i] = Int32.MinValue.ToString().Length;
                    Colun_Decimals[i] = 0;
                }
                else if (Data.Columns[i].DataType.ToString() == "System.Int16")
                {
                    Tipos[i] = "N";
                    Colun_Size[i] = Int16.MinValue.ToString().Length;
                    Colun_Decimals[i] = 0;
                }
                else if (Data.Columns[i].DataType.ToString() == "System.Int64")
                {
                    Tipos[i] = "N";
                    Colun_Size[i] = Int64.MinValue.ToString().Length;
                    Colun_Decimals[i] = 0;
                }
                else if (Data.Columns[i].DataType.ToString() == "System.Boolean")
                {
                    Tipos[i] = "L";
                    // Booleans get width 5, the length of "False", so "True" is padded to "True ".
                    Colun_Size[i] = Boolean.FalseString.ToString().Length;
                    Colun_Decimals[i] = 0;
                  }
                else if (Data.Columns[i].DataType.ToString() == "System.Double"
                     || Data.Columns[i].DataType.ToString() == "System.Float"
                    || Data.Columns[i].DataType.ToString() == "System.Single")
                {
                    // Floating values are written as type N; the decimal count is the most digits
                    // seen after a point in any row's text, and the width adds that count to the
                    // length of Double.MinValue's text.
                    Tipos[i] = "N";

                    if (Data.Columns[i].DefaultValue != null)
                        Colun_Decimals[i] = 0;


                    foreach (DataRow item in Data.Rows)
                    {
                        if (Colun_Decimals[i] < Ultimo_de(item[i].ToString()))
                            Colun_Decimals[i] = Ultimo_de(item[i].ToString());
                    }
                    Colun_Size[i] = Double.MinValue.ToString().Length + Colun_Decimals[i];
                }

                    
#region "FieldWrite"
                // The descriptor carries the column name, letter, width and decimals in the given
                // code page; its ToBits output is appended to the descriptor block.
                DBF.FieldDescriptor ColumnField = new FieldDescriptor(Data.Columns[i].ColumnName , Tipos[i], Colun_Size[i], Colun_Decimals[i], CPage);                
                bitsTotales = bitsTotales.Concat(ColumnField.ToBits()).ToArray();
                #endregion

            }
            // 0x0d ends the descriptor block, matching the terminator the reading constructor
            // looks for.
            byte[] junk = {(byte)0x0d};
            bitsTotales = bitsTotales.Concat(junk).ToArray();
            junk[0] = (byte)0x20;
           
            // The header's record length is this sum plus one, for the extra byte each record
            // carries.
            regLen = Colun_Size.ToArray().Sum();

          
            Head  = new Header(Cols, Rows,Convert.ToInt16(regLen));
            dbfdata = Head.ToBits();
            dbfdata = dbfdata.Concat(bitsTotales).ToArray();
            int procs = Data.Rows.Count;
            List<byte>[] texts = new List<byte>[procs];

            // The buffer holds the header and descriptors, one slot of regLen + 1 bytes per row,
            // and one trailing byte. For 2 columns and 2 rows with regLen 16, the header part is
            // 32 + 64 + 1 = 97 bytes and the total is 97 + 34 + 1 = 132.
            byte[] gTotA = new byte[((regLen + 1) *Rows) + dbfdata.Length + 1];
            int mp1 = 0;
            foreach (byte ig in dbfdata)
            {
                gTotA[mp1] = ig;
                ++mp1;
            }
            string[] datFi;
            string finRegi;
            #region "Record Write"
            int row = 0;
            // Each row becomes one string: every value's ToString is cut to its column width or
            // padded on the right with spaces, then one space is appended. With width 5, "abcdefg"
            // becomes "abcde" and "ab" becomes "ab   ".
            foreach (DataRow fila in Data.Rows)
            {
                datFi = new string[Cols];
                finRegi = "";
                for (int col = 0; col < Cols; col++)
                    datFi[col] = fila.ItemArray[col].ToString();

                for (int jc = 0; jc < Cols; jc++)
                {

                    if (datFi[jc].Length > Colun_Size[jc])
                        datFi[jc] = datFi[jc].Remove(Colun_Size[jc]);
                    while (datFi[jc].Length < Colun_Size[jc])
                        datFi[jc] += " ";

                    finRegi += datFi[jc];
                }
                finRegi += " ";

                // Row slots start at dbfdata.Length + row * (regLen + 1); this arithmetic assumes
                // the code page encodes each character as one byte.
                texts[row] = CPage.GetBytes(finRegi).ToList();
              
                int filaT=  dbfdata.Length + row * (regLen + 1);
                foreach (byte z in  texts[row])    
                {
                    gTotA[filaT]=z;
                    filaT ++;
                }

                row++;

            }
           
            #endregion
            // The last buffer byte, reserved by the size calculation, is set to 0x1a to close the
            // file.
            gTotA[gTotA.Length - 1] = (byte)0x1a ;
            bin.Write(gTotA);
            bin.Close();
        }
        /// <summary>
        /// Produces the same layout as WriteDBF with two differences: a bounded string column uses
        /// its MaxLength with no 255 cap, and each record's bytes are appended to a growing array
        /// instead of a preallocated buffer.
        /// </summary>
        public static void WriteDBFOrigen(string archivo, DataTable Datos, Encoding CPage)
        {
            BinaryWriter bin = new BinaryWriter(File.Open(archivo, FileMode.Create));
            byte[] dbfdata = new byte[0];

            byte[] bitsTotales = new byte[0];
            DataTable Data = Datos;
            DBF.Header Head;

            int Cols = Data.Columns.Count;
            int Rows = Data.Rows.Count;
            int regLen = 0;

            List<int> Colun_Size = new List<int>();
            List<int> Colun_Decimals = new List<int>();
            List<string> Tipos = new List<string>();


            for (int i = 0; i < Cols; i++)
            {
                Colun_Size.Add(0);
                Colun_Decimals.Add(0);
                Tipos.Add("C");

                if (Data.Columns[i].DataType == null)
                {
                    Data.Columns[i].DataType = GetType("C", 0);

                }
                if (Data.Columns[i].DataType.ToString() =="System.String")
                {
                    Tipos[i] = "C";
                    if (Data.Columns[i].MaxLength <= 0)
                    {
                        foreach (DataRow item in Data.Rows)
                        {
                            if (Colun_Size[i] < item[i].ToString().Length)
                                Colun_Size[i] = item[i].ToString().Length;

                        }
                    }
                    else
                    {
                       
                            Colun_Size[i] = Data.Columns[i].MaxLength;
                    }
                }
                else if (Data.Columns[i].DataType.ToString() == "System.Int32")
                {
                    Tipos[i] = "N";
                    Colun_Size[i] = Int32.MinValue.ToString().Length;
                    Colun_Decimals[i] = 0;
                }
                else if (Data.Columns[i].DataType.ToString() == "System.Int16")
                {
                    Tipos[i] = "N";
                    Colun_Size[i] = Int16.MinValue.ToString().Length;
                    Colun_Decimals[i] = 0;
                }
                else if (Data.Columns[i].DataType.ToString() == "System.Int64")
                {
                    Tipos[i] = "N";
                    Colun_Size[i] = Int64.MinValue.ToString().Length;
                    Colun_Decimals[i] = 0;
                }
                else if (Data.Columns[i].DataType.ToString() == "System.Boolean")
                {
                    Tipos[i] = "L";
                    Colun_Size[i] = Boolean.FalseString.ToString().Length;
                    Colun_Decimals[i] = 0;
                }
                else if (Data.Columns[i].DataType.ToString() == "System.Double"
                     || Data.Columns[i].DataType.ToString() == "System.Float"
                    || Data.Columns[i].DataType.ToString() == "System.Single")
                {
                    Tipos[i] = "N";

                    if (Data.Columns[i].DefaultValue != null)
                        Colun_Decimals[i] = 0;


                    foreach (DataRow item in Data.Rows)
                    {
                        if (Colun_Decimals[i] < Ultimo_de(item[i].ToString()))
                            Colun_Decimals[i] = Ultimo_de(item[i].ToString());
                    }
                    Colun_Size[i] = Double.MinValue.ToString().Length + Colun_Decimals[i];
                }


                #region "FieldWrite"
                DBF.FieldDescriptor ColumnField = new FieldDescriptor(Data.Columns[i].ColumnName, Tipos[i], Colun_Size[i], Colun_Decimals[i], CPage);
                bitsTotales = bitsTotales.Concat(ColumnField.ToBits()).ToArray();
                #endregion

            }
            byte[] junk = { (byte)0x0d };
            bitsTotales = bitsTotales.Concat(junk).ToArray();
            junk[0] = (byte)0x20;

            regLen = Colun_Size.ToArray().Sum();


            Head = new Header(Cols, Rows, Convert.ToInt16(regLen));
            dbfdata = Head.ToBits();
            
            dbfdata = dbfdata.Concat(bitsTotales).ToArray();

            #region "Record Write"
            // datFi is reused across rows; every element is overwritten for each row, so no value
            // carries over.
            string[] datFi = new string[Cols];
            string finRegi = "";
            foreach (DataRow fila in Data.Rows)
            {
                for (int col = 0; col < Cols; col++)
                    datFi[col] = fila.ItemArray[col].ToString();

                finRegi = "";
                for (int jc = 0; jc < Cols; jc++)
                {

                    if (datFi[jc].Length > Colun_Size[jc])
                        datFi[jc] = datFi[jc].Remove(Colun_Size[jc]);
                    while (datFi[jc].Length < Colun_Size[jc])
                        datFi[jc] += " ";
                    
                    finRegi += datFi[jc];
                }
                finRegi += " ";
               byte[] finB = CPage.GetBytes(finRegi);
               dbfdata = dbfdata.Concat(finB).ToArray();

            }
            // The end marker 0x1a reuses the one-byte array that held the descriptor terminator.
            junk[0] = 0x1a;
            dbfdata = dbfdata.Concat(junk).ToArray();
            #endregion
            bin.Write(dbfdata);
            bin.Close();
        }
        /// <summary>
        /// Maps a type letter to the .NET type of its column: F to Double, D and T to DateTime, L
        /// and M to Boolean, and N and C to String. Any other letter returns null.
        /// </summary>
        static private Type GetType(string Tipo, int Decs = 0)
        {
            Type Typeja = null ;
            string Senial = Tipo;
            switch (Senial)
            {
                case "F": Typeja = Type.GetType("System.Double"); break;
                case "D": Typeja = Type.GetType("System.DateTime"); break;
                case "L": Typeja = Type.GetType("System.Boolean"); break;
                case "N":
                    Typeja = Type.GetType("System.String");
                    break;
                case "T": Typeja = Type.GetType("System.DateTime"); break;
                case "M": Typeja = Type.GetType("System.Boolean"); break;
                case "C": Typeja = Type.GetType("System.String");  break;
            }

                return Typeja;
        }
        /// <summary>
        /// Removes only trailing spaces by remembering where the last run of spaces began. For "AB
        /// C  " the start moves to 2, resets at C and moves to 5, giving "AB  C"; an all-space
        /// string becomes empty, and a string without trailing spaces comes back unchanged.
        /// </summary>
        private static string trim(string cadena )
        {
            char[] car = cadena.ToCharArray();
            int? poss =default(int?) ;

            for (int i = 0; i < car.Length; i++)
            {
                char a = car[i];

                if (a == ' ')
                {
                    if (poss.HasValue == false)
                        poss = i;
                }
                else
                    poss = default(int?);
                
            }
                if (poss.HasValue == true)
                    cadena = cadena.Remove(poss.Value);

               
            return cadena;
        }
        /// <summary>
        /// Converts a Julian day number to a Gregorian date with floor arithmetic. l and n split
        /// the day count into 400-year cycles, and anio and mes then locate the year and a month
        /// counted from March. The final steps turn the last two month indexes into January and
        /// February of the following year. The time of day is zero, and callers add it separately.
        /// </summary>
        private static DateTime JD_To_Date(long diaJuliano)
        {
            double jd = Convert.ToDouble(diaJuliano);
            double l = jd + 68569;
            double n = Math.Floor(4 * l / 146097);
            l = l - Math.Floor((146097 * n + 3) / 4);
            double anio = Math.Floor(4000 * (l + 1) / 1461001);
            l = l - Math.Floor(1461 * anio / 4) + 31;
            double mes = Math.Floor(80 * l / 2447);
            double dia = l - Math.Floor(2447 * mes / 80);
            l = Math.Floor(mes / 11);
            mes = mes + 2 - 12 * l;
            anio = 100 * (n - 49) + anio + l;
            return new DateTime(Convert.ToInt32(anio), Convert.ToInt32(mes), Convert.ToInt32(dia));
        }
        /// <summary>
        /// Returns true when the text holds only digits, '-', '.' and spaces, with at least one
        /// digit and at most one point; the position of signs and spaces is not checked. " -12.50"
        /// passes, while "1.2.3" and all-space text fail, and any other character, such as a comma
        /// or E, fails at once.
        /// </summary>
        private static bool isInt(string cadena)
        {
            int digitos = 0;
            int puntos = 0;
            int espacios = 0;
            int negativos = 0;
            foreach (char car in cadena.ToCharArray())
            {
                if (car >= '0' && car <= '9')
                    digitos++;
                else if (car == '-')
                    negativos++;
                else if (car == '.')
                    puntos++;
                else if (car == ' ')
                    espacios++;
                else
                    return false;
            }
            if (digitos > 0)
                return puntos < 2;
            return false;
        }
        /// <summary>
        /// Counts the digits that appear after the first '.' anywhere in the text, skipping other
        /// characters. "3.1400" gives 4, "12" gives 0, "1.5E-05" gives 3, and text using a comma as
        /// its decimal separator gives 0.
        /// </summary>
        private static int Ultimo_de(string cadena)
        {
            int digitos = 0;
            int puntos = 0;
            int espacios = 0;
            int negativos = 0;
            int decimales = 0;
            foreach (char car in cadena.ToCharArray())
            {
                if (car >= '0' && car <= '9')
                {
                    digitos++;
                    if (puntos > 0)
                        decimales++;
                }
                else if (car == '-')
                    negativos++;
                else if (car == '.')
                    puntos++;
                else if (car == ' ')
                    espacios++;
            }
            return decimales;
        }
        /// <summary>
        /// Holds the fixed 32-byte file header; one constructor parses it from the file, the other
        /// fills it for writing, and ToBits serializes it back to 32 bytes.
        /// </summary>
        private class Header
        {

            byte Flags;
            byte[] YMD;
            public Int32 numrecords;
            public Int16 headersize;
            Int16 longRecord;
            byte FLAGS_bytes_21;
            byte FLAGS_bytes_22;

        
            public DBF owner = null ;
            /// <summary>
            /// Reads the record count as a 32-bit integer at offset 4 and the header and record
            /// lengths as 16-bit integers at 8 and 10, in BitConverter's machine byte order; bytes
            /// 28 and 29 are kept as read.
            /// </summary>
            public Header(Byte[] record , DBF Data)
            {
                owner = Data;
                YMD = new byte[3];
                Flags = record[0];
                YMD[0] = record[1];
                YMD[1] = record[2];
                YMD[2] = record[3];

                numrecords = BitConverter.ToInt32(record, 4);
                headersize = BitConverter.ToInt16(record, 8);
                longRecord = BitConverter.ToInt16(record, 10);


                FLAGS_bytes_21 = record[28];
                FLAGS_bytes_22 = record[29];
            }
            /// <summary>
            /// Builds a header for writing: the record length is one byte more than the summed
            /// field widths, and headersize is 32 bytes per field plus 32 for the header itself, so
            /// 3 fields give 128.
            /// </summary>
            public Header(int NoOfFields, int NoOfRecords, Int16 lenOfRecord)
            {

             
             
                byte FLAGS_bytes_21_c = (byte)0x0;
                byte FLAGS_bytes_22_c = (byte)0x57;
                Flags = 0x03;
                YMD = new byte[3];
                FillYMD();
                numrecords = NoOfRecords;
                longRecord = (Int16)(lenOfRecord + 1);
                headersize = (Int16)((NoOfFields + 1) * 32);
                FLAGS_bytes_21 = FLAGS_bytes_21_c;
                FLAGS_bytes_22 = FLAGS_bytes_22_c;

                FillYMD();

                
            }
            /// <summary>
            /// Stores the current date as the last two digits of the year, then month and day; the
            /// leading "0" does not change the parsed number.
            /// </summary>
            private void FillYMD()
            {
                YMD = new byte[3];
                YMD[0] = (byte)Convert.ToInt32("0"+DateTime.Now.Year.ToString().Substring(2,2));
                YMD[1] =  (byte)DateTime.Now.Month ;
                YMD[2] = (byte)DateTime.Now.Day ;


            }
            /// <summary>
            /// FillYMD runs again here, so the stamped date is the moment of serialization. The
            /// counts go through BitWorker with orden.Inverso at offsets 4, 8 and 10, and every
            /// byte not set stays zero.
            /// </summary>
            public byte[] ToBits()
            {
                byte[] bits = new byte[32];
                FillYMD();

                bits[0] = Flags ;
                bits[1] = YMD[0];
                bits[2] = YMD[1];
                bits[3] = YMD[2];

                byte[] temp = BitWorker.GetByte(numrecords, orden.Inverso);
                temp.CopyTo(bits, 4);
                temp = BitWorker.Int16toByte(headersize, orden.Inverso);
                temp.CopyTo(bits, 8);
                temp = BitWorker.Int16toByte(longRecord, orden.Inverso);
                temp.CopyTo(bits, 10);
           
                bits[28] = FLAGS_bytes_21;
                bits[29] = FLAGS_bytes_22 ;

                return bits;

            }

        }
        /// <summary>
        /// One 32-byte field descriptor: name, type letter, length, decimal count and flag byte,
        /// plus the remaining integer slots.
        /// </summary>
        private class FieldDescriptor
        {

            public string Name;
            public string Type;
            public int Displacement;
            public int Fieldlength;
            public int FieldDecimal;
            public byte FildFlag;
            public int NextV;
            public int StepValue;
            public Encoding encod;
            public DBF owner = null;
            /// <summary>
            /// Parses a descriptor from the file: the name in bytes 0-9 with NUL padding removed,
            /// the type letter at 11, a 32-bit value at 12, length, decimals and flag in bytes
            /// 16-18, a 32-bit value at 19 and one byte at 23. The length is a single byte, so at
            /// most 255. Text is decoded with the owning DBF's encoding, and this object's encod
            /// stays null.
            /// </summary>
            public FieldDescriptor(Byte[] record, DBF Data)
            {
                owner = Data;
                Name = owner.encod.GetString(record, 0, 10);

                Name = Name.Replace("\0", "");
                Type = owner.encod.GetString(record, 11, 1);

                Displacement = BitConverter.ToInt32(record, 12);
                Fieldlength = (int)record[16];
                FieldDecimal = (int)record[17];
                FildFlag = record[18];
                NextV = BitConverter.ToInt32(record, 19);
                StepValue = (int)record[23];

            }
            /// <summary>
            /// Builds a descriptor for writing with zero displacement, flag and counters; this is
            /// the only constructor that sets encod, which ToBits needs.
            /// </summary>
            public FieldDescriptor(string Name ,string Type ,int FieldLength , int FieldDecimal ,Encoding Encode)
            {

                encod = Encode;
                owner = null;
                this.Name = Name;
                this.Type = Type;
                this.Displacement = 0;
                this.Fieldlength = FieldLength;
                this.FieldDecimal = FieldDecimal;
                this.FildFlag = 0 ;  
                this.NextV = 0;
                this.StepValue = 0;

                if (FieldLength > 256)
                     this.Fieldlength =256;
            }
            /// <summary>
            /// Lays the name into the first 10 bytes, leaves byte 10 zero and puts the type letter
            /// at 11, then appends displacement, length, decimals, flag and NextV. A name over 10
            /// characters keeps its first 9, so "CUSTOMERNAME" is written as "CUSTOMERN"; a
            /// 10-character name fills bytes 0-9.
            /// </summary>
            public byte[] ToBits()
            {
                byte[] temp = new Byte[12];

                if (Name.Length > 10)
                    Name = Name.Remove(9);

                encod.GetBytes(this.Name, 0, this.Name.Length, temp, 0);
                encod.GetBytes(this.Type, 0, 1, temp, 11);

                byte[] narray = BitWorker.GetByte(this.Displacement, orden.Inverso);
                narray = narray.Concat(new byte[] {(byte) this.Fieldlength ,( byte) this.FieldDecimal, this.FildFlag}).ToArray();
                narray = narray.Concat(BitWorker.GetByte(this.NextV, orden.Inverso)).ToArray();


                temp = temp.Concat(narray).ToArray();


                // The padding length is whatever brings the descriptor to exactly 32 bytes, which
                // keeps the reader's fixed 32-byte stride aligned.
                narray = new byte[32 - temp.Length];
                temp = temp.Concat(narray).ToArray();

                return temp;

            }
        }
          
        /// <summary>
        /// DataTable subtype used for both the working table and the published table; it adds no
        /// members beyond its nested list type.
        /// </summary>
        public class Bdata : System.Data.DataTable 
        {
         
        public Bdata()
        { }

         /// <summary>
         /// ArrayList subtype with only a parameterless constructor.
         /// </summary>
         internal class LegacyList : System.Collections.ArrayList
         {
             public LegacyList()
             { }
         }

}
    }
}
