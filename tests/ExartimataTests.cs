using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using exartimata;
using Xunit;

public class ExartimataTests
{
    // Both writers: text, number (integer and decimal), date and logical columns read back equal.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void DbfFileWritesAndReadsBackTable(bool origen)
    {
        var table = new DataTable("estaciones");
        table.Columns.Add("NOMBRE", typeof(string));
        table.Columns.Add("CLAVE", typeof(int));
        table.Columns.Add("LLUVIA", typeof(double));
        table.Columns.Add("FECHA", typeof(DateTime));
        table.Columns.Add("ACTIVA", typeof(bool));
        table.Rows.Add("Toluca", 15001, 12.25, new DateTime(1998, 7, 3), true);
        table.Rows.Add("Lerma", -15, 0.5, new DateTime(2003, 12, 31), false);
        table.Rows.Add(new string('x', 300), 7, 1.5, new DateTime(2010, 1, 2), true); // text past the 255 a field holds

        string path = Path.Combine(Path.GetTempPath(), "dbf_" + Path.GetRandomFileName() + ".dbf");
        if (origen) DbfFile.WriteDBFOrigen(path, table, Encoding.ASCII);
        else DbfFile.WriteDBF(path, table, Encoding.ASCII);
        DataTable read = new DbfFile(path, Encoding.ASCII).BData;
        // the shapefile reader takes the same file: its date fields (flag byte 0) read back too
        Assert.Equal(new DateTime(2003, 12, 31), new ShapeRW.DBF(path, Encoding.ASCII).BData.Rows[1]["FECHA"]);
        File.Delete(path);

        Assert.Equal(new[] { "NOMBRE", "CLAVE", "LLUVIA", "FECHA", "ACTIVA" },
            read.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(3, read.Rows.Count);
        for (int r = 0; r < 2; r++)
            Assert.Equal(table.Rows[r].ItemArray, read.Rows[r].ItemArray);
        Assert.Equal(new object[] { new string('x', 255), 7 }, read.Rows[2].ItemArray.Take(2));
    }

    // Grid bound to a DataTable: number format from Presicion; copy all / copy the selection as
    // tab-separated text (full values), hidden columns left out.
    [Fact]
    public void BasicTableCopiesCellsToClipboard()
    {
        var table = new DataTable();
        table.Columns.Add("Estacion", typeof(string));
        table.Columns.Add("Lluvia", typeof(double));
        table.Rows.Add("Toluca", 1.25);
        table.Rows.Add("Lerma", 3.14159);

        string format = null, shown = null, all = null, selection = null;
        Exception error = null;
        var thread = new Thread(() =>
        {
            try
            {
                using (var grid = new BasicTable())
                {
                    grid.BindingContext = new BindingContext();
                    grid.Presicion = 2;
                    grid.DataSource = table;
                    format = grid.Columns[1].DefaultCellStyle.Format;
                    shown = (string)grid.Rows[1].Cells[1].FormattedValue;
                    grid.CopyDataToClipboard();
                    all = Clipboard.GetText();
                    grid.SetNonVisibleColumns(new List<int> { 0 });
                    grid.Rows[1].Selected = true;
                    grid.CopyDataSelectToClipboard();
                    selection = Clipboard.GetText();
                }
            }
            catch (Exception e) { error = e; }
        });
        thread.CurrentCulture = CultureInfo.InvariantCulture;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();

        Assert.Null(error);
        Assert.Equal("0.00", format);
        Assert.Equal("3.14", shown);
        Assert.Equal("Estacion\tLluvia\t\nToluca\t1.25\nLerma\t3.14159\n", all);
        Assert.Equal("Lluvia\t\n3.14159\n", selection);
    }
}
