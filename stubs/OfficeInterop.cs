// Stand-in for the Office interop assemblies (Microsoft.Office.Interop.Excel and office.dll),
// which no package registry here serves. It holds only the members that ExcelHelper names, with
// the values Excel defines. On a machine with Excel the real interop assemblies take its place.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167,
    }

    public interface Range
    {
        Interior Interior { get; }
    }

    public interface Interior
    {
        object ColorIndex { get; set; }
    }
}

namespace Microsoft.Office.Core
{
    public enum MsoPresetTextEffect
    {
        msoTextEffect1 = 0,
    }

    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0,
    }
}
