/*
 * Declares the state that the partial DbfFile class shares: text encoding, file name, a DataTable,
 * the header and field descriptor lists, and a kernel32 import for resizing the process working
 * set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;

namespace exartimata
{
    public partial class DbfFile
    {
		private System.Text.Encoding Encoding;
		private string FileName;
		private System.Data.DataTable DataTable;
		public DbfFile.Bdata BData;
		private System.Collections.Generic.List<bool> ColumnFlags;
		private DbfFile.DbfHeader Header;
		List<DbfFile.DbfField> FieldDescriptors;
		List<int> FieldOffsets;

		/// <summary>
		/// SetLastError lets callers read a failure code through Marshal.GetLastWin32Error after
		/// this Win32 call.
		/// </summary>
		[DllImport("kernel32.dll", ExactSpelling = true, SetLastError = true)]
		private static extern int SetProcessWorkingSetSize(IntPtr pid, int min, int max);
	}
}
