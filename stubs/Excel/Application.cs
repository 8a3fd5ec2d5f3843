// Stands in for Microsoft.Office.Interop.Excel's Application, ApplicationClass, Workbooks, Workbook and Sheets
// (Excel through COM). Workbooks and sheets live in memory; SaveAs writes every sheet to the named file as
// tab-separated text: the sheet's name on a line, its cells from A1 row by row, then an empty line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit() { }
    }

    public class ApplicationClass : Application { }

    public class Workbooks
    {
        public Workbook Add(object Template) => new Workbook();
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();
        public Sheets Sheets => Worksheets;

        public Workbook() { Worksheets.Add(null, null, null, null); }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            StringBuilder text = new StringBuilder();
            foreach (Worksheet sheet in Worksheets.Items)
            {
                text.AppendLine(sheet.Name);
                sheet.WriteText(text);
                text.AppendLine();
            }
            File.WriteAllText(Convert.ToString(Filename), text.ToString());
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> Items = new List<Worksheet>();
        internal Worksheet Active;
        int made;

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public object this[object Index] => get_Item(Index);

        public object get_Item(object Index) => Items[Convert.ToInt32(Index) - 1];

        // As in Excel: the new sheet goes before the active one and becomes the active one.
        public object Add(object Before, object After, object Count, object Type)
        {
            Worksheet sheet = new Worksheet(this, "Hoja" + ++made);
            Items.Insert(Active == null ? 0 : Items.IndexOf(Active), sheet);
            Active = sheet;
            return sheet;
        }
    }
}
