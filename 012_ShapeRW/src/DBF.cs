/*
 * Reads and writes dBASE-style .dbf tables through ADO.NET DataTables. The constructor parses the
 * 32-byte file header into DbfHeader, then reads 32-byte field descriptors into DbfField until it
 * meets the 0x0d terminator. It builds one column per field in a working table, decodes each
 * fixed-width record into a row, and copies the rows into the public BData table, leaving out
 * fields whose flag byte is 1. The static WriteDBF methods go the other way: they derive a type
 * code and width for each DataTable column, serialize DbfField and DbfHeader through their ToBits
 * methods, and write each row as space-padded text, ending the file with a 0x1a byte. getType,
 * Decimales, esDecimal, NumDecimals and JulianToDateTime are the conversion helpers used along
 * these paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Data;
using System.Diagnostics;
using lanlemex;

namespace ShapeRW
{
    /// <summary>
    /// An instance holds one file's parsed schema and data, and all reading happens in the
    /// constructor; the writers are static and need no instance.
    /// </summary>
    public class DBF
    {
        /// <summary>
        /// Decodes both field names and cell text; DbfField reads it through its back-reference to
        /// this instance, so it must be set before the first descriptor is parsed.
        /// </summary>
        private Encoding _encoding;
        private string _filename;
        /// <summary>
        /// Working table filled field by field during parsing; it keeps every column, including
        /// those later dropped, and is disposed once its rows are copied into BData.
        /// </summary>
        private DataTable _fulldata;
        /// <summary>
        /// Result table exposed to callers: the same schema and rows as the working table, minus
        /// the columns of fields whose flag byte was 1.
        /// </summary>
        public Bdata BData;
        /// <summary>
        /// One entry per field in file order, parallel to _DATAINFO and to the working table's
        /// columns; false marks a column to be removed from BData.
        /// </summary>
        private List<bool> permitNulValue;
        private DbfHeader _HEADERS;
        /// <summary>
        /// Field descriptors in file order; index x here matches column index x in the working
        /// table because each descriptor adds exactly one column.
        /// </summary>
        private List<DbfField> _DATAINFO;  
        /// <summary>
        /// Declared byte length of each field, in file order.
        /// </summary>
        private List<int> _ColumnWidths;

        /// <summary>
        /// Parses the whole file in one pass; on normal return BData holds every record and the
        /// reader has been disposed.
        /// </summary>
        public DBF(string filename, Encoding encod)
        {
            _encoding = encod;
            _filename = filename;
            BData = new Bdata();
            _fulldata = new Bdata();
            permitNulValue = new List<bool>();
            string year;
            string day;
            string month;
            

            // A missing path raises ArgumentNullException before any stream is opened.
            if (!File.Exists(filename)) throw new ArgumentNullException();

            // FileShare.ReadWrite lets the file be opened while another process holds it open for
            // writing.
            BinaryReader dbfFile = new BinaryReader(File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));

            // The first 32 bytes are the table header; the record count and header size parsed
            // from them drive the record loop below.
            byte[] buffer = dbfFile.ReadBytes(32);
            _HEADERS = new DbfHeader(buffer, this);

            _DATAINFO = new List<DbfField>();
            // A 32-byte block whose first byte is 0x0d ends the field list; every other block is
            // one field descriptor.
            int EofTable = 0x0d;
            // The first descriptor is read before the loop so that its leading byte can be tested
            // by the loop condition.
            buffer = dbfFile.ReadBytes(32);
            byte colindicator = buffer[0];

            int x = 0;
            _ColumnWidths = new List<int>();
            while (colindicator != EofTable)
            {
                _DATAINFO.Add(new DbfField(buffer, this));
                // A second field with an existing name gets a '^' prefix, so two fields named NAME
                // become columns NAME and ^NAME.
                if (!_fulldata.Columns.Contains(_DATAINFO[x].Name))
                    _fulldata.Columns.Add(_DATAINFO[x].Name, getType(_DATAINFO[x].Type, _DATAINFO[x].FieldDecimal));
                else
                    _fulldata.Columns.Add("^" + _DATAINFO[x].Name, getType(_DATAINFO[x].Type, _DATAINFO[x].FieldDecimal));

                _ColumnWidths.Add(_DATAINFO[x].Fieldlength);

                // The flag byte decides both AllowDBNull and whether the column stays in BData:
                // flag 2 allows nulls; 0, 3 and any unlisted value forbid them; 4 leaves the
                // column as created; 1 keeps the column here but marks it for removal from BData.
                switch (_DATAINFO[x].FildFlag)
                {
                    case 0:
                        permitNulValue.Add(true);
                        _fulldata.Columns[x].AllowDBNull = false;
                        break;
                    case 1:
                        permitNulValue.Add(false);
                        break;
                    case 2:
                        permitNulValue.Add(true);
                        _fulldata.Columns[x].AllowDBNull = true;
                        break;
                    case 3:
                        permitNulValue.Add(true);
                        _fulldata.Columns[x].AllowDBNull = false;
                        break;
                    case 4:
                        permitNulValue.Add(true);
                        break;
                    default:
                        permitNulValue.Add(true);
                        _fulldata.Columns[x].AllowDBNull = false;
                        break;
                }

                // These defaults fill the cells a record leaves unset, such as a blank numeric
                // value or an unparsable date: empty text, DateTime(1,1,1), zero rounded to the
                // field's decimals, or true for logicals.
                switch (_DATAINFO[x].Type)
                {
                    case "C":
                        _fulldata.Columns[x].DefaultValue = "";
                        break;
                    case "D":
                        _fulldata.Columns[x].DefaultValue = new DateTime(int.Parse("1"), int.Parse("1"), int.Parse("1"));
                        break;
                    case "T":
                        _fulldata.Columns[x].DefaultValue = new DateTime(int.Parse("1"), int.Parse("1"), int.Parse("1"));
                        break;
                    case "F":
                        _fulldata.Columns[x].DefaultValue = (float)Math.Round(0.0, _DATAINFO[x].FieldDecimal);
                        break;
                    case "L":
                        _fulldata.Columns[x].DefaultValue = true;
                        break;
                    case "N":
                        // N fields with decimals become Double columns and those without become
                        // Int32 columns (see getType), so the default is a double or an int to
                        // match.
                        if (_DATAINFO[x].FieldDecimal > 0)
                            _fulldata.Columns[x].DefaultValue = Math.Round(0.0, _DATAINFO[x].FieldDecimal);
                        else
                            _fulldata.Columns[x].DefaultValue = 0;
                        break;
                    default:
                        break;
                }
                x++;
                // Each pass reads the next 32 bytes; the loop ends when a block starts with the
                // terminator, which leaves the stream just past it.
                buffer = dbfFile.ReadBytes(32);
                colindicator = buffer[0];
            }
            x = 0;

            // Records start at the header-size offset stored in the header, not necessarily where
            // the descriptor loop stopped, so the stream is moved there explicitly.
            dbfFile.BaseStream.Seek(_HEADERS.headersize, SeekOrigin.Begin);

            for (int i = 0; i < _HEADERS.numrecords; i++)
            {
                // Each record begins with a one-byte deletion marker. Reading it keeps the field
                // reads aligned, and because its value is not consulted, every stored record
                // becomes a row.
                byte deletedflag = dbfFile.ReadByte();

                // Rows.Add() with no arguments creates a row filled with each column's
                // DefaultValue, and that value remains wherever a branch below assigns nothing.
                _fulldata.Rows.Add();
                int j = 0;
                foreach (DbfField o in _DATAINFO)
                {

                    // Fields sit back to back in descriptor order, each exactly Fieldlength bytes
                    // wide, and j tracks the matching column index.
                    buffer = dbfFile.ReadBytes(o.Fieldlength);
                    // The bytes are decoded as text up front; the C, F and N branches use this
                    // string, while D, T and L work from the raw buffer.
                    string convert = _encoding.GetString(buffer);
                    switch (o.Type)
                    {
                        case "C":
                            // Trailing spaces are stripped, so a width-8 field holding 'ABC     '
                            // becomes 'ABC'; the second Decimales call returns the same text
                            // because the first has already removed the spaces.
                            convert = Decimales(convert);
                            _fulldata.Rows[_fulldata.Rows.Count - 1][j] = Decimales(convert);
                            break;
                        case "D":
                            // Date fields hold eight text characters in year-month-day order: four
                            // for the year, then two each for month and day.
                            byte[] fecha;

                            fecha = new byte[4]; Array.Copy(buffer, 0, fecha, 0, 4);
                            year = _encoding.GetString(fecha);

                            fecha = new byte[2];
                            Array.Copy(buffer, 4, fecha, 0, 2);
                            month = _encoding.GetString(fecha);
                            fecha = new byte[2];
                            Array.Copy(buffer, 6, fecha, 0, 2);
                            day = _encoding.GetString(fecha);

                            // Nullable date columns start as DBNull, so a blank or unparsable date
                            // stays null there; in other date columns the default DateTime(1,1,1)
                            // remains.
                            if (_fulldata.Columns[j].AllowDBNull) _fulldata.Rows[_fulldata.Rows.Count - 1][j] = DBNull.Value;
                            try
                            {
                                // Each part must pass esDecimal and the year must exceed 1900. An
                                // all-space field has no digits and is skipped, and an impossible
                                // value such as month 13 makes the DateTime constructor throw,
                                // which the empty catch absorbs.
                                if (esDecimal(year) && esDecimal(month) && esDecimal(day))
                                {
                                    if (int.Parse(year) > 1900)
                                        _fulldata.Rows[_fulldata.Rows.Count - 1][j] = new DateTime(int.Parse(year), int.Parse(month), int.Parse(day));
                                }
                            }
                            catch
                            { }
                            break;
                        case "T":
                            // Timestamp fields are two 32-bit integers: a Julian day number, then
                            // milliseconds since midnight. Multiplying by 10000 turns milliseconds
                            // into .NET ticks, so 1500 ms becomes 15,000,000 ticks.
                            long julian = BitConverter.ToInt32(buffer, 0);
                            long milsecs = BitConverter.ToInt32(buffer, 4) * 10000L;
                            _fulldata.Rows[_fulldata.Rows.Count - 1][j] = JulianToDateTime(julian).AddTicks(milsecs);
                            break;
                        case "F":
                            // The text is rounded to the field's decimals, and the ToString form
                            // of the result is checked with esDecimal; a value printed in exponent
                            // form such as 1E+20 contains 'E', fails the check, and is stored as
                            // 0.0.
                            double number = Math.Round(Convert.ToDouble(convert), o.FieldDecimal);
                            if (esDecimal(number.ToString()))
                                _fulldata.Rows[_fulldata.Rows.Count - 1][j] = number;
                            else
                                _fulldata.Rows[_fulldata.Rows.Count - 1][j] = 0.0;
                            break;
                        case "L":
                            // A logical is true only when its first byte is T, t, Y or y; anything
                            // else, including '?' or a space, reads as false.
                            _fulldata.Rows[_fulldata.Rows.Count - 1][j] = "TtYy".IndexOf((char)buffer[0]) >= 0;
                            break;
                        case "M":
                            _fulldata.Rows[_fulldata.Rows.Count - 1][j] = "TtYy".IndexOf((char)buffer[0]) >= 0;
                            break;
                        case "N":
                            {
                                // Blank or non-numeric text fails esDecimal and leaves the column
                                // default of 0 in place.
                                bool convertible = esDecimal(convert);
                                if (convertible)
                                {
                                    // With decimals, the raw text is stored and the Double column
                                    // converts it on assignment; without decimals, Convert.ToInt32
                                    // parses it and accepts the padding spaces around the digits.
                                    bool decim = o.FieldDecimal > 0;
                                    if (decim)
                                        _fulldata.Rows[_fulldata.Rows.Count - 1][j] = convert;
                                    else
                                        _fulldata.Rows[_fulldata.Rows.Count - 1][j] = Convert.ToInt32(convert);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    j++;
                }
                x++;
            }
            //end read DBF
            buffer = dbfFile.ReadBytes(((int)dbfFile.BaseStream.Length - (int)dbfFile.BaseStream.Position));
            // The reader is disposed before the result table is assembled, so the file is released
            // as soon as every record has been read.
            dbfFile.Dispose();
            x = 0;

            // Clone copies only the schema, including column defaults and AllowDBNull, into a new
            // table of the same Bdata type; the rows are then copied value by value.
            BData = (Bdata)_fulldata.Clone();
            foreach (DataRow row in _fulldata.Rows)
            {
                // ItemArray gives a row's values in column order, and since the clone has the same
                // columns, each value lands in the same position.
                BData.Rows.Add(row.ItemArray);
            }
            //remove columns if NOT permit NULL values
            for (x = 0; x < _DATAINFO.Count; x++)
            {
                // Removing columns from BData shifts its indexes, so the name is looked up in the
                // untouched working table by the original index x.
                if (!permitNulValue[x])
                {
                    BData.Columns.Remove(_fulldata.Columns[x].ColumnName);
                }
            }
            // The working table can be disposed only after the copy above, because BData now holds
            // its own rows.
            _fulldata.Dispose();
        }


        /// <summary>
        /// Holds the fixed 32-byte table header, either parsed from a file or built for writing;
        /// ToBits places the values back at the same byte offsets.
        /// </summary>
        private class DbfHeader
        {
            private byte validDBF;
            private byte[] lastupdate;
            /// <summary>
            /// Count of records; the reader's record loop runs exactly this many times.
            /// </summary>
            public int numrecords;
            /// <summary>
            /// Byte offset at which the reader starts reading record data.
            /// </summary>
            public short headersize;
            private short recordsize;
            private byte num2;
            private byte languageIndex;
            public DBF _DBF=null;

            /// <summary>
            /// Reads values at fixed offsets: byte 0, bytes 1-3 as a last-update stamp, a 32-bit
            /// record count at 4, 16-bit header and record sizes at 8 and 10, and single bytes at
            /// 28 and 29; all other bytes are ignored.
            /// </summary>
            public DbfHeader(byte[] data, DBF DBF)
            {
                _DBF=DBF;
                lastupdate = new byte[3];
                validDBF = data[0];
                lastupdate[0] = data[1];
                lastupdate[1] = data[2];
                lastupdate[2] = data[3];
                numrecords = BitConverter.ToInt32(data, 4);
                headersize = BitConverter.ToInt16(data, 8);
                recordsize = BitConverter.ToInt16(data, 10);
                num2 = data[28];
                languageIndex = data[29];
            }

            /// <summary>
            /// Builds a header for writing. The header size counts one 32-byte block for the header
            /// plus one per column, so 3 columns give 128; the record size adds one byte to the
            /// summed field widths, so widths 5, 11 and 10 give 27.
            /// </summary>
            public DbfHeader(int colcount, int record_per_dynamic_rows, short _colsum)
            {
                // These locals shadow the fields of the same name and are copied into them near
                // the end.
                byte num2 = 0;
                byte languageIndex = 87;
                validDBF = 3;
                lastupdate = new byte[3];
                FillUpdateHeaderDate();
                numrecords = record_per_dynamic_rows;
                recordsize = (short)(_colsum + 1);
                headersize = (short)((colcount + 1) * 32);
                this.num2 = num2;
                this.languageIndex = languageIndex;
                FillUpdateHeaderDate();
            }

            /// <summary>
            /// Stamps the current date as three bytes: the last two digits of the year, then the
            /// month and the day.
            /// </summary>
            private void FillUpdateHeaderDate()
            {
                lastupdate = new byte[3];
                // Substring(2, 2) takes the third and fourth characters of the four-digit year
                // text; the '0' prefix does not change the parsed value.
                lastupdate[0] = (byte)Convert.ToInt32("0" + DateTime.Now.Year.ToString().Substring(2, 2));
                lastupdate[1] = (byte)DateTime.Now.Month;
                lastupdate[2] = (byte)DateTime.Now.Day;
            }

            public byte[] ToBits()
            {
                byte[] data = new byte[32];
                // The date is refreshed here too, so the written stamp reflects the time of
                // serialization rather than of construction.
                FillUpdateHeaderDate();
                data[0] = validDBF;
                data[1] = lastupdate[0];
                data[2] = lastupdate[1];
                data[3] = lastupdate[2];
                // Multi-byte values go through BitWorker with orden.Little into the same offsets
                // the parsing constructor reads them from; bytes not set here stay zero.
                byte[] _data = BitWorker.GetByte(numrecords, orden.Little);
                _data.CopyTo(data, 4);
                _data = BitWorker.Int16toByte(headersize, orden.Little);
                _data.CopyTo(data, 8);
                _data = BitWorker.Int16toByte(recordsize, orden.Little);
                _data.CopyTo(data, 10);
                data[28] = num2;
                data[29] = languageIndex;
                return data;
            }

        }

        /// <summary>
        /// One 32-byte field descriptor. The name, type code, width and decimal count drive both
        /// reading and writing; the other values are carried through unchanged.
        /// </summary>
        private class DbfField
        {
            public string Name;//10
            public string Type;//11
            public int Displacement;//12-15
            public int Fieldlength;//16
            public int FieldDecimal;//17
            public byte FildFlag;//18
            public int NextV;//19-22
            public int StepValue;//23
            public Encoding encod;
            public DBF _DBF =null;

            /// <summary>
            /// Parses a descriptor with the owning DBF's encoding: the first 10 bytes, minus NUL
            /// padding, give the name; byte 11 gives the one-letter type; bytes 16 and 17 give
            /// width and decimals; byte 18 is the flag the DBF constructor turns into AllowDBNull
            /// and column removal.
            /// </summary>
            public DbfField(byte[] data, DBF DBF)
            {
                _DBF=DBF;
                Name = _DBF._encoding.GetString(data, 0, 10);
                Name = Name.Replace("\0", "");
                Type = _DBF._encoding.GetString(data, 11, 1);
                Displacement = BitConverter.ToInt32(data, 12);
                Fieldlength = (int)(data[16]);
                FieldDecimal = (int)(data[17]);
                FildFlag = data[18];
                NextV = BitConverter.ToInt32(data, 19);
                StepValue = (int)(data[23]);
            }

            /// <summary>
            /// Builds a descriptor for writing, with zero displacement, flag and counters; widths
            /// above 256 are clamped to 256. Only this constructor sets encod, which ToBits uses
            /// for the name and type bytes.
            /// </summary>
            public DbfField(string colname, string typ, int width, int decimals, Encoding encod)
            {
                this.encod = encod;
                _DBF = null;

                Name = colname;
                Type = typ;
                Displacement = 0;
                Fieldlength = width;
                FieldDecimal = decimals;
                FildFlag = 0x0;
                NextV = 0;
                StepValue = 0;
                if (width > 256)
                {
                    Fieldlength = 256;
                }
            }

            /// <summary>
            /// Serializes into 32 bytes: the name in bytes 0-9 and the type code in byte 11 of a
            /// 12-byte block, then displacement, width, decimals, flag and NextV in bytes 12-22,
            /// then zero padding up to 32.
            /// </summary>
            public byte[] ToBits()
            {
                byte[] data = new byte[12];
                byte[] _data;
                // Names longer than 10 characters are cut to 10, and the cut changes Name itself,
                // so 'POPULATION2' stays 'POPULATION' after serialization.
                if (Name.Length > 10)
                {
                    Name = Name.Remove(10);
                }
                encod.GetBytes(Name, 0, Name.Length, data, 0);
                encod.GetBytes(Type, 0, 1, data, (11));
                _data = BitWorker.GetByte(Displacement, orden.Little);
                _data = _data.Concat(new byte[] { (byte)Fieldlength, (byte)FieldDecimal, FildFlag }).ToArray();
                _data = _data.Concat(BitWorker.GetByte(NextV, orden.Little)).ToArray();
                data = data.Concat(_data).ToArray();
                // The padding length is 32 minus the 23 bytes built so far, which gives 9 zero
                // bytes.
                _data = new byte[32 - (data.Length)];
                data = data.Concat(_data).ToArray();
                return data;
            }
        }
     
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);
        private static void ReduceMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
        }      
        
        /// <summary>
        /// A DataTable subtype with no members of its own. The reader uses it for both its working
        /// and result tables, and Clone returns the same type, which lets the cast after Clone
        /// succeed.
        /// </summary>
        public class Bdata : DataTable
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public Bdata()
            {
            }
            internal class ItemList : ArrayList
            {
                public ItemList()
                {
                }
            }
        }
       
        /// <summary>
        /// Writes grid to filename, replacing any existing file. It builds one descriptor per
        /// column, then the header, then every row as fixed-width text, assembles everything in one
        /// byte array, and writes it in a single call. String widths here are measured in encoded
        /// bytes.
        /// </summary>
        public static void WriteDBF(string filename, DataTable grid, Encoding encod)
        {
            BinaryWriter bwDBF = new BinaryWriter(File.Open(filename, FileMode.Create));

            byte[] bytedbf = new byte[0];
            byte[] datadbf = new byte[0];
            DbfHeader Header;
            int columntest = grid.Columns.Count;
            int rowtest = grid.Rows.Count;
            int colsum = 0;
            List<int> colWidtths = new List<int>();
            List<int> auxWidtths = new List<int>();
            List<string> colTypes = new List<string>();

            // Each column starts as type C with width and decimals 0; the checks below overwrite
            // these for the .NET types they recognize.
            for (int x = 0; x < columntest; x++)
            {
                colWidtths.Add(0);
                auxWidtths.Add(0);
                colTypes.Add("C");

                if (grid.Columns[x].DataType == null)
                {
                    grid.Columns[x].DataType = getType("C");
                }
                // Type checks compare the DataType's full name as text, so only exact name matches
                // take effect.
                if (grid.Columns[x].DataType.ToString() == "System.String")
                {
                    colTypes[x] = "C";
                    // MaxLength is -1 unless the column sets it, so an unrestricted string column
                    // takes the widest encoded value found in its rows; a set MaxLength is used
                    // but capped at 255.
                    if (grid.Columns[x].MaxLength <= 0)
                    {
                        foreach (DataRow row in grid.Rows)
                        {
                            if (colWidtths[x] < encod.GetByteCount(row.ItemArray[x].ToString()))
                            {
                                colWidtths[x] = encod.GetByteCount(row.ItemArray[x].ToString());
                            }
                        }
                    }
                    else
                    {
                        if (grid.Columns[x].MaxLength < 255)
                        {
                            colWidtths[x] = grid.Columns[x].MaxLength;
                        }
                        else
                        {
                            colWidtths[x] = 255;
                        }
                    }
                }


                if (grid.Columns[x].DataType.ToString() == "System.Int32")
                {
                    colTypes[x] = "N";
                    // Integer widths come from the length of the type's minimum value written as
                    // text, which includes the sign: 11 for Int32, 6 for Int16 and 20 for Int64.
                    colWidtths[x] = Int32.MinValue.ToString().Length;
                    auxWidtths[x] = 0;
                }
                if (grid.Columns[x].DataType.ToString() == "System.Int16")
                {
                    colTypes[x] = "N";
                    colWidtths[x] = Int16.MinValue.ToString().Length;
                    auxWidtths[x] = 0;

                }
                if (grid.Columns[x].DataType.ToString() == "System.Int64")
                {
                    colTypes[x] = "N";
                    colWidtths[x] = Int64.MinValue.ToString().Length;
                    auxWidtths[x] = 0;
                }
                if (grid.Columns[x].DataType.ToString() == "System.Boolean")
                {
                    colTypes[x] = "L";
                    // "False" has 5 characters, enough for either Boolean text; the reader checks
                    // only the first byte, so True and False read back as true and false.
                    colWidtths[x] = Boolean.FalseString.ToString().Length;
                    auxWidtths[x] = 0;
                }

                if (grid.Columns[x].DataType.ToString() == "System.Double"
                    || grid.Columns[x].DataType.ToString() == "System.Float"
                    || grid.Columns[x].DataType.ToString() == "System.Decimal")
                {
                    // The decimal count is the largest NumDecimals result over all values, so 1.5,
                    // 2.25 and 3 give 2; the width is the length of Double.MinValue's text plus
                    // that count.
                    colTypes[x] = "N";

                    if (grid.Columns[x].DefaultValue != null)
                    {

                        auxWidtths[x] = 0;
                    }
                    foreach (DataRow row in grid.Rows)
                    {
                        if ((auxWidtths[x]) < NumDecimals(row.ItemArray[x].ToString()))
                        {
                            auxWidtths[x] = NumDecimals(row.ItemArray[x].ToString());
                        }
                    }
                    colWidtths[x] = Double.MinValue.ToString().Length + auxWidtths[x];
                }
                // Descriptors are appended in column order, which matches the order of the row
                // text written later.
                DbfField DataHeader = new DbfField(grid.Columns[x].ColumnName, colTypes[x], colWidtths[x], auxWidtths[x], encod);
                datadbf = datadbf.Concat(DataHeader.ToBits()).ToArray();
            }
            byte[] tbyte = new byte[1];
            tbyte[0] = 0x0d;
            // The 0x0d byte after the last descriptor is the terminator that the reader's field
            // loop stops on.
            datadbf = datadbf.Concat(tbyte).ToArray();
            tbyte[0] = 0x20;
            colsum = Enumerable.Sum(colWidtths.ToArray());
            // colsum is converted to Int16, so summed widths above 32767 make Convert.ToInt16
            // throw OverflowException.
            Header = new DbfHeader(columntest, rowtest, Convert.ToInt16(colsum));
            bytedbf = Header.ToBits();
            bytedbf = bytedbf.Concat(datadbf).ToArray();

            int rowCount = grid.Rows.Count;
            List<byte>[] rowData = new List<byte>[rowCount];
            // The array is sized for the header block, each row at colsum + 1 bytes, and one
            // closing byte: 2 columns of widths 5 and 11 with 3 rows give 97 + 17 * 3 + 1 = 149
            // bytes.
            byte[] fullbyte = new byte[(colsum + 1) * rowtest + bytedbf.Length + 1];

            int cont = 0;
            foreach (byte cc in bytedbf)
            {
                fullbyte[cont] = cc;
                cont++;
            }

            List<int> ColumnsProblem = new List<int>();

            for (int i = 0; i < rowCount; i++)
            {
                string[] _columnstring = new string[columntest];
                DataRow rowdata = grid.Rows[i];
                for (int j = 0; j < columntest; j++)
                {
                    // ToString on DBNull yields an empty string, so null cells are written as all
                    // spaces.
                    _columnstring[j] = rowdata.ItemArray[j].ToString();
                }

                for (int j = 0; j < columntest; j++)
                {
                    // Values are cut to the width in characters and padded with spaces until their
                    // encoded size reaches it, so width 5 turns 'abc' into 'abc  ' and 'abcdefg'
                    // into 'abcde'.
                    if (_columnstring[j].Length > colWidtths[j])
                    {
                        string saux = _columnstring[j];
                        _columnstring[j] = _columnstring[j].Remove(colWidtths[j]);
                    }

                    while (encod.GetByteCount(_columnstring[j]) < colWidtths[j])
                    {
                        _columnstring[j] = _columnstring[j] + " ";
                    }
                }
                string linea = "";
                for (int j = 0; j < columntest; j++)
                {
                    linea += _columnstring[j];
                }
                // The extra space makes each row colsum + 1 bytes long, matching the record size
                // given to the header.
                linea += " ";
                
                rowData[i] = (encod.GetBytes(linea)).ToList<byte>();
                // Rows go at fixed offsets after the header, so row i starts at bytedbf.Length + i
                // * (colsum + 1).
                int pos = bytedbf.Length + i * (colsum + 1);
                foreach (byte rb in rowData[i])
                {
                    fullbyte[pos] = rb;
                    pos++;
                }
            }
            // The last byte is the 0x1a end marker; the array size reserved exactly this one slot
            // for it.
            fullbyte[fullbyte.Length-1] = 0x1a;
            bwDBF.Write(fullbyte);

            bwDBF.Close();
        }

        /// <summary>
        /// Same layout as the three-argument WriteDBF, except that string widths and padding are
        /// measured in characters rather than encoded bytes; with a single-byte encoding the two
        /// produce the same file.
        /// </summary>
        public static void WriteDBF(string filename, DataTable grid, Encoding encod,string ColumnasProblem)
        {
            BinaryWriter bwDBF = new BinaryWriter(File.Open(filename, FileMode.Create));

            byte[] bytedbf = new byte[0];
            byte[] datadbf = new byte[0];
            DbfHeader Header;
            int columntest = grid.Columns.Count;
            int rowtest = grid.Rows.Count;
            int colsum = 0;
            List<int> colWidtths = new List<int>();
            List<int> auxWidtths = new List<int>();
            List<string> colTypes = new List<string>();
            for (int x = 0; x < columntest; x++)
            {
                colWidtths.Add(0);
                auxWidtths.Add(0);
                colTypes.Add("C");

                if (grid.Columns[x].DataType == null)
                {
                    grid.Columns[x].DataType = getType("C");
                }
                if (grid.Columns[x].DataType.ToString() == "System.String")//string
                {
                    colTypes[x] = "C";
                    if (grid.Columns[x].MaxLength <= 0)
                    {
                        foreach (DataRow row in grid.Rows)
                        {
                            // The width is the longest value's character count, which can differ
                            // from its encoded size when characters take more than one byte.
                            if (colWidtths[x] < row.ItemArray[x].ToString().Length)
                            {
                                colWidtths[x] = row.ItemArray[x].ToString().Length;
                            }
                        }
                    }
                    else
                    {
                        if (grid.Columns[x].MaxLength < 255)
                        {
                            colWidtths[x] = grid.Columns[x].MaxLength;
                        }
                        else
                        {
                            colWidtths[x] = 255;
                        }
                    }
                }


                if (grid.Columns[x].DataType.ToString() == "System.Int32")//int
                {
                    colTypes[x] = "N";
                    colWidtths[x] = Int32.MinValue.ToString().Length;
                    auxWidtths[x] = 0;
                }
                if (grid.Columns[x].DataType.ToString() == "System.Int16")//int
                {
                    colTypes[x] = "N";
                    colWidtths[x] = Int16.MinValue.ToString().Length;
                    auxWidtths[x] = 0;

                }
                if (grid.Columns[x].DataType.ToString() == "System.Int64")//int
                {
                    colTypes[x] = "N";
                    colWidtths[x] = Int64.MinValue.ToString().Length;
                    auxWidtths[x] = 0;
                }
                if (grid.Columns[x].DataType.ToString() == "System.Boolean")//bool
                {
                    colTypes[x] = "L";
                    colWidtths[x] = Boolean.FalseString.ToString().Length;
                    auxWidtths[x] = 0;
                }

                if (grid.Columns[x].DataType.ToString() == "System.Double"
                    || grid.Columns[x].DataType.ToString() == "System.Float"
                    || grid.Columns[x].DataType.ToString() == "System.Decimal")
                {
                    colTypes[x] = "N";

                    if (grid.Columns[x].DefaultValue != null)
                    {

                        auxWidtths[x] = 0;
                    }
                    foreach (DataRow row in grid.Rows)
                    {
                        if ((auxWidtths[x]) < NumDecimals(row.ItemArray[x].ToString()))
                        {
                            auxWidtths[x] = NumDecimals(row.ItemArray[x].ToString());
                        }
                    }
                    colWidtths[x] = Double.MinValue.ToString().Length + auxWidtths[x];
                }
                DbfField DataHeader = new DbfField(grid.Columns[x].ColumnName, colTypes[x], colWidtths[x], auxWidtths[x], encod);
                datadbf = datadbf.Concat(DataHeader.ToBits()).ToArray();
            }
            byte[] tbyte = new byte[1];
            tbyte[0] = 0x0d;
            datadbf = datadbf.Concat(tbyte).ToArray();
            tbyte[0] = 0x20;
            colsum = Enumerable.Sum(colWidtths.ToArray());
            Header = new DbfHeader(columntest, rowtest, Convert.ToInt16(colsum));
            bytedbf = Header.ToBits();
            bytedbf = bytedbf.Concat(datadbf).ToArray();

            int rowCount = grid.Rows.Count;
            List<byte>[] rowData = new List<byte>[rowCount];
            byte[] fullbyte = new byte[(colsum + 1) * rowtest + bytedbf.Length + 1];

           
            int cont = 0;
            foreach (byte cc in bytedbf)
            {
                fullbyte[cont] = cc;
                cont++;
            }

            List<int> ColumnsProblem = new List<int>();

            for (int i = 0; i < rowCount; i++)
            {
                string[] _columnstring = new string[columntest];
                DataRow rowdata = grid.Rows[i];
                for (int j = 0; j < columntest; j++)
                {
                    _columnstring[j] = rowdata.ItemArray[j].ToString();
                }

                for (int j = 0; j < columntest; j++)
                {
                    if (_columnstring[j].Length > colWidtths[j])
                    {
                        string saux = _columnstring[j];
                        _columnstring[j] = _columnstring[j].Remove(colWidtths[j]);
                    }

                    // Padding by character count gives each row an encoded length of exactly
                    // colsum + 1 bytes only when every character encodes to one byte.
                    while (_columnstring[j].Length < colWidtths[j])
                    {
                        _columnstring[j] = _columnstring[j] + " ";
                    }
                }
                string linea = "";
                for (int j = 0; j < columntest; j++)
                {
                    linea += _columnstring[j];
                }
                linea += " ";

                rowData[i] = (encod.GetBytes(linea)).ToList<byte>();
                int pos = bytedbf.Length + i * (colsum + 1);
                foreach (byte rb in rowData[i])
                {
                    fullbyte[pos] = rb;
                    pos++;
                }
            }

            fullbyte[fullbyte.Length - 1] = 0x1a;
            bwDBF.Write(fullbyte);

            bwDBF.Close();
        }
    
        /// <summary>
        /// Writes the same header and row layout as the overloads above, but appends each row to
        /// the output with Concat, which copies the whole array every time, and writes the result
        /// once at the end.
        /// </summary>
        public static void WriteDBFOrigen(string filename, DataTable grid, Encoding encod)
        {
            BinaryWriter bwDBF = new BinaryWriter(File.Open(filename, FileMode.Create));

            byte[] bytedbf = new byte[0];
            byte[] datadbf = new byte[0];
            DbfHeader Header;
            int columntest = grid.Columns.Count;
            int rowtest = grid.Rows.Count;
            int colsum = 0;
            List<int> colWidtths = new List<int>();
            List<int> auxWidtths = new List<int>();
            List<string> colTypes = new List<string>();
            for (int x = 0; x < columntest; x++)
            {
                colWidtths.Add(0);
                auxWidtths.Add(0);
                colTypes.Add("C");

                if (grid.Columns[x].DataType == null)
                {
                    grid.Columns[x].DataType = getType("C");
                }
                if (grid.Columns[x].DataType.ToString() == "System.String")
                {
                    colTypes[x] = "C";
                    if (grid.Columns[x].MaxLength <= 0)
                    {
                        foreach (DataRow row in grid.Rows)
                        {
                            if (colWidtths[x] < row.ItemArray[x].ToString().Length)
                            {
                                colWidtths[x] = row.ItemArray[x].ToString().Length;
                            }
                        }
                    }
                    else
                    {
                        // Unlike in the WriteDBF overloads, a set MaxLength is used as it is,
                        // without the 255 cap.
                        colWidtths[x] = grid.Columns[x].MaxLength;
                    }
                }

                if (grid.Columns[x].DataType.ToString() == "System.Int32")
                {
                    colTypes[x] = "N";
                    colWidtths[x] = Int32.MinValue.ToString().Length;
                    auxWidtths[x] = 0;
                }
                if (grid.Columns[x].DataType.ToString() == "System.Int16")
                {
                    colTypes[x] = "N";
                    colWidtths[x] = Int16.MinValue.ToString().Length;
                    auxWidtths[x] = 0;

                }
                if (grid.Columns[x].DataType.ToString() == "System.Int64")
                {
                    colTypes[x] = "N";
                    colWidtths[x] = Int64.MinValue.ToString().Length;
                    auxWidtths[x] = 0;
                }
                if (grid.Columns[x].DataType.ToString() == "System.Boolean")
                {
                    colTypes[x] = "L";
                    colWidtths[x] = Boolean.FalseString.ToString().Length;
                    auxWidtths[x] = 0;
                }

                if (grid.Columns[x].DataType.ToString() == "System.Double"
                    || grid.Columns[x].DataType.ToString() == "System.Float"
                    || grid.Columns[x].DataType.ToString() == "System.Decimal")
                {
                    colTypes[x] = "N";

                    if (grid.Columns[x].DefaultValue != null)
                    {

                        auxWidtths[x] = 0;
                    }
                    foreach (DataRow row in grid.Rows)
                    {
                        if ((auxWidtths[x]) < NumDecimals(row.ItemArray[x].ToString()))
                        {
                            auxWidtths[x] = NumDecimals(row.ItemArray[x].ToString());
                        }
                    }
                    colWidtths[x] = Double.MinValue.ToString().Length + auxWidtths[x];
                }
                DbfField DataHeader = new DbfField(grid.Columns[x].ColumnName, colTypes[x], colWidtths[x], auxWidtths[x], encod);
                datadbf = datadbf.Concat(DataHeader.ToBits()).ToArray();
            }
            byte[] tbyte = new byte[1];
            tbyte[0] = 0x0d;
            datadbf = datadbf.Concat(tbyte).ToArray();
            tbyte[0] = 0x20;
            colsum = Enumerable.Sum(colWidtths.ToArray());
            Header = new DbfHeader(columntest, rowtest, Convert.ToInt16(colsum));
            bytedbf = Header.ToBits();
            bytedbf = bytedbf.Concat(datadbf).ToArray();

            string[] _columnstring = new string[columntest];
            string linea = "";
            int j = 0;
            foreach (DataRow rowdata in grid.Rows)
            {
                j = 0;
                linea = "";
                for (int i = 0; i < columntest; i++)
                {

                    _columnstring[i] = rowdata.ItemArray[i].ToString();

                }
                for (j = 0; j < columntest; j++)
                {

                    if (_columnstring[j].Length > colWidtths[j])
                    {

                        _columnstring[j] = _columnstring[j].Remove(colWidtths[j]);
                    }

                    while (_columnstring[j].Length < colWidtths[j])
                    {
                        _columnstring[j] = _columnstring[j] + " ";
                    }
                    linea += _columnstring[j];
                }
                linea += " ";
                
                // Each encoded row is appended directly after the previous one, so no row offsets
                // need to be computed in advance.
                datadbf = encod.GetBytes(linea);
                bytedbf = bytedbf.Concat(datadbf).ToArray();
            }
          
            // The closing 0x1a byte follows the last row, or follows the header when grid has no
            // rows.
            tbyte[0] = 0x1a;
            bytedbf = bytedbf.Concat(tbyte).ToArray();
            bwDBF.Write(bytedbf);

            bwDBF.Close();
        }

        /// <summary>
        /// Maps a one-letter field type to the DataColumn type used for it. The second argument
        /// matters only for N, where the reader passes the field's decimal count, so N with
        /// decimals becomes Double and N without becomes Int32; unknown codes return null.
        /// </summary>
        private static Type getType(string type, int lenght = 0)
        {
            Type r = null;
            switch (type)
            {
                case "C":
                    r = Type.GetType("System.String");
                    break;
                case "D":
                    r = Type.GetType("System.DateTime");
                    break;
                case "T":
                    r = Type.GetType("System.DateTime");
                    break;
                case "F":
                    r = Type.GetType("System.Double");
                    break;
                case "L":
                    r = Type.GetType("System.Boolean");
                    break;
                case "M":
                    r = Type.GetType("System.Boolean");
                    break;
                case "N":
                    if (lenght > 0)
                        r = Type.GetType("System.Double");
                    else
                        r = Type.GetType("System.Int32");
                    break;

                default:
                    break;
            }
            return r;
        }

        private static string nameType(DataColumn obj)
        {
            string r = "";
            switch (obj.GetType().ToString())
            {
                case "System.String":
                    r = "C";
                    break;
                case "System.DateTime":
                    r = "D";
                    break;
                case "System.Double":
                    r = "F";
                    break;
                case "System.Boolean":
                    r = "L";
                    break;
                case "System.Int32":
                    r = "N";
                    break;
                case "System.Int16":
                    r = "N";
                    break;
                default:
                    break;
            }
            return r;
        }

        private static string nameType(string obj)
        {
            string r = "";
            switch (obj)
            {
                case "System.String":
                    r = "C";
                    break;
                case "System.DateTime":
                    r = "D";
                    break;
                case "System.Double":
                    r = "F";
                    break;
                case "System.Boolean":
                    r = "L";
                    break;
                case "System.Int32":
                    r = "N";
                    break;
                case "System.Int16":
                    r = "N";
                    break;
                default:
                    break;
            }
            return r;
        }

        /// <summary>
        /// Removes the trailing run of spaces. fillpos holds where the current run of spaces began
        /// and resets on any other character, so 'A B  ' becomes 'A B', an all-space string becomes
        /// empty, and text without trailing spaces comes back unchanged.
        /// </summary>
        private static string Decimales(string text)
        {
            char[] ctxt = text.ToCharArray();

            int? fillpos = null;
            for (int i = 0; i < ctxt.Length; i++)
            {
                if (ctxt[i].Equals(' ') == true)
                {
                    if (fillpos == default(int?))
                        fillpos = i;
                }
                else
                {
                    fillpos = null;
                }
            }

            if (fillpos != default(int?))
                text = text.Remove(fillpos.Value);
            return text;
        }

        /// <summary>
        /// Converts a Julian day number to a Gregorian date at midnight using floor arithmetic; L,
        /// N, I, J and K step from the day count to century, year within the cycle, and month. A
        /// day number of 0 works out to year -4713, which DateTime rejects with
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static DateTime JulianToDateTime(long lDate)
        {
            double _dbl_JD, L, N, I, J, K, dldate;
            double dbl_value;
            int year, month, day;
            DateTime dt;
            dbl_value = Convert.ToDouble(lDate);
            _dbl_JD = dbl_value + 68569;
            L = Math.Floor(4 * _dbl_JD / 146097);
            N = _dbl_JD - Math.Floor((146097 * L + 3) / 4);
            I = Math.Floor(4000 * (N + 1) / 1461001);
            J = N - Math.Floor(1461 * I / 4) + 31;
            K = Math.Floor(80 * J / 2447);
            day = Convert.ToInt32(J - Math.Floor(2447 * K / 80));
            dldate = Math.Floor(K / 11);
            month = Convert.ToInt32(K + 2 - 12 * dldate);
            year = Convert.ToInt32(100 * (L - 49) + I + dldate);
            return new DateTime(year, month, day);
        }

        /// <summary>
        /// Accepts text made only of digits, minus signs, points and spaces, with at least one
        /// digit and at most one point: ' 12.50' passes, while '1.2.3', '   ' and '1E5' fail. The
        /// number and position of minus signs and spaces are not restricted.
        /// </summary>
        private static bool esDecimal(string num)
        {
            int digitos = 0;//digits
            int cpunto = 0;//decimal point
            int cuantos = 0;//spaces
            int menos = 0;//minus
            char[] cad = num.ToCharArray();

            foreach (char c in cad)
            {
                if (c >= '0' && c <= '9')
                {
                    digitos++;
                    continue;
                }
                if (c == '-')
                {
                    menos++;
                    continue;
                }
                if (c == '.')
                {
                    cpunto++;
                    continue;
                }
                if (c == ' ')
                {
                    cuantos++;
                    continue;
                }
                return false;
            }
            if (digitos <= 0) return false;

            return cpunto < 2;
        }

        /// <summary>
        /// Counts the digits that follow the first point and ignores all other characters: '3.14'
        /// gives 2, '-0.500' gives 3 and '12' gives 0. Digits after a second point count too, so
        /// '1.2.3' gives 2.
        /// </summary>
        private static int NumDecimals(string num)
        {
            int digitos = 0;//digits
            int cpunto = 0;//decimal point
            int cuantos = 0;//spaces
            int menos = 0;//minus
            int auxret = 0;
            char[] cad = num.ToCharArray();

            foreach (char c in cad)
            {
                if (c >= '0' && c <= '9')
                {
                    digitos++;
                    if (cpunto > 0) auxret++;
                    continue;
                }

                if (c == '-') { menos++; continue; }

                if (c == '.')
                {
                    cpunto = cpunto+1;
                    continue;
                }

                if (c == ' ')
                {
                    cuantos = cuantos+1;
                    continue;
                }
            }

            return auxret;
        }
    }
}
