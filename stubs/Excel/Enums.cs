// Stand-in for Microsoft.Office.Interop.Excel enumerations: the values the program names or casts.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Each of these enums holds only a few of Excel's members.
    /// </summary>
    public enum XlCellType { xlCellTypeLastCell = 11 }
    public enum XlPasteType { xlPasteAll = -4104, xlPasteFormats = -4122, xlPasteFormulasAndNumberFormats = 11 }
    public enum XlPasteSpecialOperation { xlPasteSpecialOperationNone = -4142 }
    public enum XlSearchDirection { xlNext = 1 }
    public enum XlFindLookIn { xlFormulas = -4123 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }
    public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140 }
    public enum XlRangeValueDataType { xlRangeValueDefault = 10 }
    public enum XlThemeFont { xlThemeFontNone = 0 }
}
