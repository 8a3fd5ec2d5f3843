/*
 * Reads and writes the binary header parts of a DBF table file. DbfHeader models the 32-byte table
 * header and DbfField one 32-byte field descriptor; each can be built from raw bytes or from
 * values, and ToBits turns it back into bytes. The byte readers use BitConverter at fixed offsets,
 * while the writers go through BitWorker with the LittleEndian constant, and any byte a writer
 * does not set stays zero. Two text helpers support field typing: IsNumeric checks whether a
 * string looks like a number, and ParseInt counts the digits after a decimal point.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using lanlemex;

namespace exartimata
{
public partial class DbfFile
{
    /// <summary>
    /// Passed as the byte order to every BitWorker call in the header and field serializers.
    /// </summary>
    private const orden LittleEndian = (orden)1;

    public class Bdata             : DataTable
    {
        public Bdata()             {
        }

        internal class FieldList   : ArrayList
        {
            public FieldList()     {
            }

        }

    }

    /// <summary>
    /// Accepts only digits, '-', spaces and '.', and needs at least one digit and at most one
    /// point. For example, "-12.5" gives true, "1.2.3" gives false, and an empty or all-space
    /// string gives false.
    /// </summary>
    private static bool IsNumeric(string text)
    {
        int digits = 0,
            points = 0,
            index;
        var chars = text.ToCharArray();
        for (index = 0 ; index < chars.Length ; index++)
        {
            var current = chars[index];
            switch (current)
            {
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                {
                    digits++;
                    break;
                }

                case '-':
                case ' ':
                {
                    break;
                }

                case '.':
                {
                    points++;
                    break;
                }

                // Any other character, such as a letter or a comma, rejects the whole string at
                // once.
                default:
                {
                    return false;
                }

            }

        }

        if (digits <= 0)
        {
            return false;
        }

        return points < 2;
    }

    /// <summary>
    /// Returns the number of digits that come after the first '.', not an integer value; other
    /// characters are ignored. For example, "12.345" gives 3, "1.2.3" gives 2, and "42" gives 0.
    /// </summary>
    private static int ParseInt(string text)
    {
        int points = 0,
            decimals = 0,
            index;
        var chars = text.ToCharArray();
        for (index = 0 ; index < chars.Length ; index++)
        {
            var current = chars[index];
            switch (current)
            {
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                {
                    if (points > 0)
                    {
                        decimals++;
                    }

                    break;
                }

                case '.':
                {
                    points++;
                    break;
                }

            }

        }

        return decimals;
    }

    private class DbfHeader
    {
        public int numrecords;

        public short headersize;
        private short RecordSize;
        public DbfFile Owner;
        private byte Version;

        private byte[] LastUpdate;
        private byte Flags1,
                     Flags2;
        /// <summary>
        /// Expects at least 30 bytes laid out as a DBF table header; bytes 12 to 27 are not read.
        /// </summary>
        public DbfHeader(byte[] data, DbfFile owner)
        {
            this.Owner = owner;
            this.LastUpdate = new byte[3];
            this.Version = data[0];
            this.LastUpdate[0] = data[1];
            this.LastUpdate[1] = data[2];
            this.LastUpdate[2] = data[3];
            this.numrecords = BitConverter.ToInt32(data, 4);
            this.headersize = BitConverter.ToInt16(data, 8);
            this.RecordSize = BitConverter.ToInt16(data, 10);
            this.Flags1 = data[28];
            this.Flags2 = data[29];
        }

        /// <summary>
        /// Builds a header for writing, with the version set to 3 and the two flag bytes set to
        /// fixed values.
        /// </summary>
        public DbfHeader(int fieldCount, int recordCount, short recordLength)
        {
            byte flags1 = 0x00;
            byte flags2 = 0x57;
            this.Version = 3;
            this.LastUpdate = new byte[3];
            this.SetUpdateDate();
            this.numrecords = recordCount;
            // One byte is added to each record beyond its fields, so fields totalling 40 bytes
            // give a record size of 41.
            this.RecordSize = (short)(recordLength + 1);
            // The header holds one 32-byte descriptor per field plus 32 bytes for the table header
            // itself and the 0x0D byte that ends the descriptors, so 5 fields give 193.
            this.headersize = (short)((fieldCount + 1) * 32 + 1);
            this.Flags1 = flags1;
            this.Flags2 = flags2;
            this.SetUpdateDate();
        }

        private void SetUpdateDate()
        {
            // The stored year byte is parsed from a decoded prefix followed by the current year's
            // last two digits; the month and day are stored as plain byte values.
            this.LastUpdate = new byte[3];
            string century = StringDecoder.Decode(
                SecondaryStringDecoder.Decode(
                    TertiaryStringDecoder.Decode(
                        QuaternaryStringDecoder.Decode("1")
                    )
                )
            );
            this.LastUpdate[0] = (byte)Convert.ToInt32(century + DateTime.Now.Year.ToString()
                .Substring(2, 2));
            this.LastUpdate[1] = (byte)DateTime.Now.Month;
            this.LastUpdate[2] = (byte)DateTime.Now.Day;
        }

        /// <summary>
        /// Refreshes the update date each time it is called, so the bytes always carry the date of
        /// the call. Bytes 12 to 27 and 30 to 31 stay zero.
        /// </summary>
        public byte[] ToBits()
        {
            var bytes = new byte[32];
            this.SetUpdateDate();
            bytes[0] = this.Version;
            bytes[1] = this.LastUpdate[0];
            bytes[2] = this.LastUpdate[1];
            bytes[3] = this.LastUpdate[2];
            BitWorker.GetByte(this.numrecords, LittleEndian)
                .CopyTo(bytes, 4);
            BitWorker.Int16toByte(this.headersize, LittleEndian)
                .CopyTo(bytes, 8);
            BitWorker.Int16toByte(this.RecordSize, LittleEndian)
                .CopyTo(bytes, 10);
            bytes[28] = this.Flags1;
            bytes[29] = this.Flags2;
            return bytes;
        }
    }

    private class DbfField
    {
        public int Displacement,
                    Fieldlength,
                    FieldDecimal;
        public byte FildFlag;
        public int NextV,
                   StepValue;
        public string Name,
                     Type;
        public Encoding encod;
        public DbfFile Owner;

        /// <summary>
        /// Reads a descriptor laid out as name at bytes 0 to 9, type at 11, displacement at 12,
        /// length at 16, decimals at 17, flag at 18, NextV at 19 and StepValue at 23.
        /// </summary>
        public DbfField(byte[] data, DbfFile owner)
        {
            this.Owner = owner;

            // The name is decoded with the owning DbfFile's Encoding, and then one decoded
            // substring is replaced with another.
            this.Name = this.Owner.Encoding.GetString(data, 0, 10);
            this.Name = this.Name.Replace(StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode("\x0"))
                        )
                    )
                ,
                StringDecoder.Decode(SecondaryStringDecoder.Decode(TertiaryStringDecoder.Decode(QuaternaryStringDecoder.Decode(""))))
            );

            this.Type = this.Owner.Encoding.GetString(data, 11, 1);
            this.Displacement = BitConverter.ToInt32(data, 12);
            this.Fieldlength = data[16];
            this.FieldDecimal = data[17];
            this.FildFlag = data[18];
            this.NextV = BitConverter.ToInt32(data, 19);
            this.StepValue = data[23];
        }

        /// <summary>
        /// Builds a descriptor for writing; it has no owner, and its bytes use the encoding passed
        /// in here.
        /// </summary>
        public DbfField(string name, string type, int length, int decimals, Encoding encoding)
        {
            encod = encoding;
            this.Owner = null;
            this.Name = name;
            this.Type = type;
            this.Displacement = 0;
            this.Fieldlength = length;
            this.FieldDecimal = decimals;
            this.FildFlag = 0;
            this.NextV = 0;
            this.StepValue = 0;
            // Lengths above 255 are capped at 255, the most the descriptor's length byte holds.
            if (length > 255)
            {
                this.Fieldlength = 255;
            }
        }

        public byte[] ToBits()
        {
            var bytes = new byte[12];
            // Names longer than 10 characters are cut in place, so Name itself stays shortened
            // after this call.
            if (this.Name.Length > 10)
            {
                this.Name = this.Name.Remove(10);
            }

            // The name goes into bytes 0 to 9, and the type character goes into byte 11.
            this.encod.GetBytes(this.Name,
                0,
                this.Name.Length,
                bytes,
                0
            );
            this.encod.GetBytes(this.Type, 0, 1, bytes, 11);
            byte[] tail = BitWorker.GetByte(this.Displacement, LittleEndian);

            // Length and decimals are cast to byte; the constructor keeps the length within 255.
            tail = tail.Concat(new[] {
                    (byte)this.Fieldlength,
                    (byte)this.FieldDecimal,
                    this.FildFlag
                })
                .ToArray();

            tail = tail.Concat(BitWorker.GetByte(this.NextV, LittleEndian))
                .ToArray();
            // At this point the layout is 12 name and type bytes, 4 displacement bytes, 3 bytes
            // for length, decimals and flag, and 4 NextV bytes, which makes 23.
            bytes = bytes.Concat(tail)
                .ToArray();
            // Zero bytes pad the descriptor to 32; with the 23 bytes above, that adds 9.
            tail = new byte[32 - bytes.Length];

            bytes = bytes.Concat(tail)
                .ToArray();

            return bytes;
        }
    }
}
}
