/*
 * Writes a DataTable to a dBase-style file. The first loop picks a type letter, width and decimal
 * count for each column and builds the field descriptors. Those widths set the header's record
 * length and also control how each row's values are padded. Each record is a space followed by its
 * fixed-width fields, and the output ends with a 0x1A byte.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;

using System.Linq;


using exartimata;
namespace exartimata
{
	public partial class DbfFile
	{
		public static void WriteDBF(string filename, DataTable dt, System.Text.Encoding enc)
		{
			// FileMode.Create replaces any existing file at this path.
			BinaryWriter bw = new BinaryWriter(File.Open(filename, FileMode.Create));

			byte[] myByteRecord = new byte[0];
			byte[] myByteRecord2 = new byte[0];
			int columns = dt.Columns.Count;
			int records = dt.Rows.Count;
			int totalLength = 0;

			List<int> myMaxLengthArray = new List<int>();
			List<int> myDecimalArray = new List<int>();
			List<string> myTypeArray = new List<string>();


			for (int i = 0; i < columns; i++)
			{
				myMaxLengthArray.Add(0);
				myDecimalArray.Add(0);
				myTypeArray.Add("C");

				if (dt.Columns[i].DataType == null)
				{
					dt.Columns[i].DataType = ResolveColumnType("C", 0);
				}

				if (dt.Columns[i].DataType.ToString() == "System.String")
				{
					myTypeArray[i] = "C";
					// A MaxLength of zero or below makes the width equal to the longest value
					// string in that column, so an empty table gives width 0. Otherwise the width
					// is MaxLength, capped at 255.
					if (dt.Columns[i].MaxLength <= 0)
					{
						foreach (DataRow row in dt.Rows)
						{
							if (row.ItemArray[i].ToString().Length > myMaxLengthArray[i])
							{
								myMaxLengthArray[i] = (row.ItemArray[i].ToString().Length);
							}
						}
					}
					else
					{
						if (dt.Columns[i].MaxLength < 255)
						{
							myMaxLengthArray[i] = dt.Columns[i].MaxLength;
						}
						else
						{
							myMaxLengthArray[i] = 255;
						}
					}
				}
				else if (dt.Columns[i].DataType.ToString() == "System.Int32")
				{
					myTypeArray[i] = "N";
					// The width is the length of the most negative value's string: 11 for
					// "-2147483648", 6 for Int16 and 20 for Int64.
					myMaxLengthArray[i] = int.MinValue.ToString().Length;
					myDecimalArray[i] = 0;
				}
				else if (dt.Columns[i].DataType.ToString() == "System.Int16")
				{
					myTypeArray[i] = "N";
					myMaxLengthArray[i] = short.MinValue.ToString().Length;
					myDecimalArray[i] = 0;
				}
				else if (dt.Columns[i].DataType.ToString() == "System.Int64")
				{
					myTypeArray[i] = "N";
					myMaxLengthArray[i] = long.MinValue.ToString().Length;
					myDecimalArray[i] = 0;
				}
				else if (dt.Columns[i].DataType.ToString() == "System.Boolean")
				{
					myTypeArray[i] = "L";
					myMaxLengthArray[i] = false.ToString().Length;
					myDecimalArray[i] = 0;
				}
				else if (dt.Columns[i].DataType.ToString() == "System.DateTime")
				{
					myTypeArray[i] = "D";
					myMaxLengthArray[i] = 8;
				}

				// This is a separate if, so Double, Decimal and Single columns get type "N". Their
				// decimal count is the largest ParseInt result over all row values, starting from
				// 0, and that count is added to the width.
				if (dt.Columns[i].DataType.ToString() == "System.Double" ||
						dt.Columns[i].DataType.ToString() == "System.Decimal" ||
						dt.Columns[i].DataType.ToString() == "System.Single")
				{

					myTypeArray[i] = "N";
					if (dt.Columns[i].DefaultValue != null)
					{
						myDecimalArray[i] = 0;
					}

					foreach (DataRow row in dt.Rows)
					{
						if (myDecimalArray[i] < ParseInt(row.ItemArray[i].ToString()))
						{
							myDecimalArray[i] = ParseInt(row.ItemArray[i].ToString());
						}
					}
					myMaxLengthArray[i] = double.MinValue.ToString().Length + myDecimalArray[i];
				}


				DbfField wh = new DbfField(dt.Columns[i].ColumnName, myTypeArray[i],
					myMaxLengthArray[i], myDecimalArray[i], enc);
				// The width DbfField reports replaces the computed one, so padding and record
				// length follow the descriptor.
				myMaxLengthArray[i] = wh.Fieldlength;

				myByteRecord2 = myByteRecord2.Concat(wh.ToBits()).ToArray();

			}
			byte[] myReturn = new byte[1];
			myReturn[0] = 0x0D;
			myByteRecord2 = myByteRecord2.Concat(myReturn).ToArray();

			myReturn[0] = 0x20;
			// The record length is the sum of the field widths. Convert.ToInt16 throws
			// OverflowException if it exceeds 32767.
			totalLength = myMaxLengthArray.ToArray().Sum();



			DbfHeader Head = new DbfHeader(columns, records, Convert.ToInt16(totalLength));
			myByteRecord = Head.ToBits();
			myByteRecord = myByteRecord.Concat(myByteRecord2).ToArray();

			int rows = dt.Rows.Count;
			//byte array of each record
			List<byte>[] mybArray = new List<byte>[rows];
			//byte array for output
			byte[] myByteArray = new byte[(totalLength + 1) * (records) + myByteRecord.Length + 1];

			int myArrayPos = 0;

			foreach (byte headerByte in myByteRecord)
			{
				myByteArray[myArrayPos] = headerByte;
				myArrayPos++;
			}

			List<int> myIntArray = new List<int>();

			int i2;
			for (i2 = 0; i2 <= rows - 1; i2++)
			{
				string[] myFields = new string[columns];
				DataRow dr = dt.Rows[i2];
				int j = 0;
				//Create string with DELETE bit
				string myString = " ";

				for (j = 0; j <= columns - 1; j++)
				{
					// Dates become eight yyyyMMdd characters, matching the "D" width. Every other
					// value uses ToString.
					myFields[j] = dr.ItemArray[j] is DateTime ? ((DateTime)dr.ItemArray[j]).ToString("yyyyMMdd") : dr.ItemArray[j].ToString();
				}

				for (j = 0; j <= columns - 1; j++)
				{
					if (myFields[j].Length > myMaxLengthArray[j])
					{
						// Remove keeps the first width characters, so a truncated value
						// fills the column exactly.
						myFields[j] = myFields[j].Remove(myMaxLengthArray[j]);
					}

					//Left justify
					while (myFields[j].Length < myMaxLengthArray[j])
					{
						myFields[j] = myFields[j] + " ";
					}
					myString += myFields[j];
				}
				myString += " ";



				//Convert string to byte array
				mybArray[i2] = enc.GetBytes(myString).ToList();
				// Record i2 begins after the header at a stride of totalLength+1. For example,
				// with totalLength 19 the second row begins 20 bytes after the first.
				int recordStart = myByteRecord.Length + (i2 * (totalLength+1));

	 
				//Copy to byte array
				foreach (byte recordByte in mybArray[i2])
				{
					myByteArray[recordStart] = recordByte;

					recordStart++;
				}
			}

			//End of file marker
			myByteArray[myByteArray.Length - 1] = 0x1A;



			bw.Write(myByteArray);
			bw.Close();
		}



	}
}
