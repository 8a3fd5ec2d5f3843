// Stands in for the Xl* enums of Microsoft.Office.Interop.Excel (Excel through COM): the members the code names,
// with Excel's values.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookNormal = -4143 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlExclusive = 3 }
    public enum XlHAlign { xlHAlignCenter = -4108 }
    public enum XlLineStyle { xlContinuous = 1 }
    public enum XlBorderWeight { xlMedium = -4138 }
    public enum XlColorIndex { xlColorIndexAutomatic = -4105 }
    public enum XlTextParsingType { xlDelimited = 1 }
    public enum XlTextQualifier { xlTextQualifierNone = -4142 }
    public enum XlPasteType { xlPasteAll = -4104 }
    public enum XlPasteSpecialOperation { xlPasteSpecialOperationNone = -4142 }
}
