/*
 * Loads a dBase-style table file into memory: a 32-byte header, then 32-byte field descriptors up
 * to a block starting with byte 13, then fixed-length records starting at the header size. Each
 * descriptor becomes one column of DataTable with a type, nullability and default, and each record
 * becomes one row whose cells are decoded by field type. FieldDescriptors, ColumnFlags,
 * FieldOffsets and DataTable's columns stay parallel by index, so cell j of a row belongs to
 * descriptor j. The rows are then copied into BData, which drops the columns whose flag byte is 1.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace exartimata
{
    public partial class DbfFile
    {
        public DbfFile(string Path, Encoding Code)
        {
            Encoding = Code;
            FileName = Path;
            BData = new Bdata();
            DataTable = new Bdata();
            ColumnFlags = new List<bool>();
            if (!File.Exists(Path))
                throw new ArgumentNullException("Error");
            // One reader walks the header, descriptors and records in turn, so its position
            // carries from each stage to the next.
            BinaryReader stream = new BinaryReader(File.Open(Path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite));
            byte[] bytes = stream.ReadBytes(32);
            Header = new DbfHeader(bytes, this);
            FieldDescriptors = new List<DbfField>();
            byte fild_separator = 13;
			bytes = stream.ReadBytes(32);
			byte first_byte = bytes[0];
            int fild_col = 0;
            FieldOffsets = new List<int>();
            // The block that starts with 13 is read but not parsed; record reading finds its start
            // by seeking to the header size instead.
            while (first_byte != fild_separator)
            {
                FieldDescriptors.Add(new DbfField(bytes, this));
                // A repeated name gets one leading underscore, for example a second NAME column
                // becomes _NAME, which keeps one column per descriptor.
                if (!DataTable.Columns.Contains(FieldDescriptors[fild_col].Name))
                    DataTable.Columns.Add(FieldDescriptors[fild_col].Name, ResolveColumnType(FieldDescriptors[fild_col].Type, FieldDescriptors[fild_col].FieldDecimal));
                else
                    DataTable.Columns.Add("_"+FieldDescriptors[fild_col].Name, ResolveColumnType(FieldDescriptors[fild_col].Type, FieldDescriptors[fild_col].FieldDecimal));
                // This list holds each field's length in descriptor order, not a running position.
                FieldOffsets.Add(FieldDescriptors[fild_col].Fieldlength);
                // Flag 1 marks the field for removal from BData at the end. Flag 0 and any
                // unlisted value forbid nulls, flag 2 allows them, and flag 4 leaves the column's
                // setting as it is.
                switch (FieldDescriptors[fild_col].FildFlag)
                {
                    case 0:
                        ColumnFlags.Add(true);
                        DataTable.Columns[fild_col].AllowDBNull = false;
                        break;
                    case 1:
                        ColumnFlags.Add(false);
                        break;
                    case 2:
                        ColumnFlags.Add(true);
                        DataTable.Columns[fild_col].AllowDBNull = true;
                        break;
                    case 4:
                        ColumnFlags.Add(true);
                        break;
                    default:
                        ColumnFlags.Add(true);
                        DataTable.Columns[fild_col].AllowDBNull = false;
                        break;
                }
				// Each row is first added empty, so these defaults fill any cell a record leaves
				// unset. For example, an N field with 2 decimals defaults to the double 0.0, and
				// one with 0 decimals defaults to the int 0.
				string type = FieldDescriptors[fild_col].Type;
				if (type == "C")
					DataTable.Columns[fild_col].DefaultValue = "Null";
				else if (type == "D")
					DataTable.Columns[fild_col].DefaultValue = new DateTime(int.Parse("0001"), int.Parse("1"), int.Parse("1"));
				else if (type == "T")
					DataTable.Columns[fild_col].DefaultValue = new DateTime(int.Parse("0001"), int.Parse("1"), int.Parse("1"));
				else if (type == "F")
					DataTable.Columns[fild_col].DefaultValue = (float)Math.Round(0.0, FieldDescriptors[fild_col].FieldDecimal);
				else if (type == "L")
                    DataTable.Columns[fild_col].DefaultValue = true;
				else if (type == "N")
				{
					if (FieldDescriptors[fild_col].FieldDecimal <= 0)
						DataTable.Columns[fild_col].DefaultValue = 0;
					else
						DataTable.Columns[fild_col].DefaultValue = Math.Round(0.0, FieldDescriptors[fild_col].FieldDecimal);
				}
				fild_col++;
                bytes = stream.ReadBytes(32);
                first_byte = bytes[0];
            }
            fild_col = 0;
            stream.BaseStream.Seek(Header.headersize, SeekOrigin.Begin);
            while (fild_col < Header.numrecords)
            {
                // Skips the one-byte marker before each record. The counter fild_col is reused
                // here as the record index.
                stream.ReadByte();
                // The empty row takes each column's default, and the cells below overwrite it by
                // index j.
                DataTable.Rows.Add(new object[0]);
				int j = 0;
				foreach (DbfField fild_j in FieldDescriptors)
				{
					bytes = stream.ReadBytes(fild_j.Fieldlength);
					string recString = Encoding.GetString(bytes);
					switch (fild_j.Type)
					{
						case "C":
							recString = StripTrailingSpaces(recString);
							DataTable.Rows[DataTable.Rows.Count - 1][j] = StripTrailingSpaces(recString);
							break;
						case "D":
						{
							// A D field is read as yyyyMMdd text. The cell stays DBNull (or the column
							// default, where the column takes no nulls) unless all three parts are
							// numeric, the year is above 1900, and DateTime accepts the values.
							byte[] date_rec = new byte[4]; Array.Copy(bytes, 0, date_rec, 0, 4);
							recString = Encoding.GetString(date_rec);
							byte[] month_rec = new byte[2]; Array.Copy(bytes, 4, month_rec, 0, 2);
							string recString2 = Encoding.GetString(month_rec);
							byte[] day_rec = new byte[2]; Array.Copy(bytes, 6, day_rec, 0, 2);
							string recString3 = Encoding.GetString(day_rec);
							if (DataTable.Columns[j].AllowDBNull) DataTable.Rows[DataTable.Rows.Count - 1][j] = DBNull.Value;
							try
							{
								if (IsNumeric(recString))
								{
									if (IsNumeric(recString2))
									{
										if (IsNumeric(recString3))
										{
											if (int.Parse(recString) > 1900)
											{
												DataTable.Rows[DataTable.Rows.Count - 1][j] = new DateTime(int.Parse(recString), int.Parse(recString2), int.Parse(recString3));
											}
										}
									}
								}
							}
							catch
							{
							}
							break;
						}
						case "T":
						{
							// The eight bytes hold a 32-bit day number for FromJulianDay and a
							// 32-bit millisecond count scaled to ticks. For example, 3600000 ms
							// times 10000 gives 36,000,000,000 ticks, which is one hour.
							long days = BitConverter.ToInt32(bytes, 0);
							long t = BitConverter.ToInt32(bytes, 4) * 10000L;
							DataTable.Rows[DataTable.Rows.Count - 1][j] = FromJulianDay(days).AddTicks(t);
							break;
						}
						case "F":
						{
							// The text is converted and rounded to the field's decimals, so
							// "3.14159" with 2 decimals becomes 3.14.
							double db_d = Math.Round(Convert.ToDouble(recString), fild_j.FieldDecimal);
							if (IsNumeric(db_d.ToString()))
								DataTable.Rows[DataTable.Rows.Count - 1][j] = db_d;
							else
								DataTable.Rows[DataTable.Rows.Count - 1][j] = 0d;
							break;
						}
						case "L":
							// True only when the first byte is T, t, Y or y; any other byte,
							// including a space, gives false.
							DataTable.Rows[DataTable.Rows.Count - 1][j] = "TtYy".IndexOf((char)bytes[0]) >= 0;
							break;
						case "M":
							// Stores whether the field's first byte is nonzero.
							DataTable.Rows[DataTable.Rows.Count - 1][j] = BitConverter.ToBoolean(bytes, 0);
							break;
						case "N":
							// Text that fails IsNumeric leaves the column default. Whole-number
							// fields become Int32, and fields with decimals keep the text as read.
							if (IsNumeric(recString))
							{
								if (fild_j.FieldDecimal <= 0)
									DataTable.Rows[DataTable.Rows.Count - 1][j] = Convert.ToInt32(recString);
								else
									DataTable.Rows[DataTable.Rows.Count - 1][j] = recString;
							}
							break;
					}
					j++;
				}
                fild_col++;
            }
            byte[] bts = stream.ReadBytes((int)stream.BaseStream.Length - (int)stream.BaseStream.Position);
            stream.Dispose();
			fild_col = 0;
            // Clone copies the columns but no rows, so each row is copied over through its value
            // array.
            BData = (Bdata)DataTable.Clone();
			foreach (DataRow Row_del in DataTable.Rows)
				BData.Rows.Add(Row_del.ItemArray);
            // Columns are removed by name, so indexes that shift in BData after a removal don't
            // misalign the later removals, while DataTable keeps every column.
            while (fild_col < FieldDescriptors.Count)
            {
                if (!ColumnFlags[fild_col])
                {
                    BData.Columns.Remove(DataTable.Columns[fild_col].ColumnName);
                }
                fild_col++;
            }
            DataTable.Dispose();
        }
    }
}
