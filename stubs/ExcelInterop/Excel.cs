// Stands in for Microsoft.Office.Interop.Excel (Application, Workbook, Worksheet, Range). Excel is
// not installed, so creating an ApplicationClass fails with "class not registered".
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlAutoFilterOperator { xlAnd = 1, xlOr = 2, xlTop10Items = 3, xlBottom10Items = 4 }

    public interface Application
    {
        bool Visible { get; set; }
        Application Application { get; }
        Workbooks Workbooks { get; }
        Workbook ActiveWorkbook { get; }
        object ActiveSheet { get; }
        Range Cells { get; }
    }

    public interface Workbooks { Workbook Add(object Template); }
    public interface Workbook { object ActiveSheet { get; } }

    public interface Worksheet
    {
        Range UsedRange { get; }
        void Activate();
    }

    public interface Range
    {
        object this[object RowIndex, object ColumnIndex] { get; set; }
        Range Cells { get; }
        Range EntireColumn { get; }
        Font Font { get; }
        object AutoFit();
        object AutoFilter(object Field, object Criteria1, XlAutoFilterOperator Operator, object Criteria2, object VisibleDropDown);
    }

    public interface Font { object Bold { get; set; } }

    public class ApplicationClass : Application
    {
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        public ApplicationClass() { throw NotInstalled(); }

        private static COMException NotInstalled()
        {
            return new COMException("Microsoft Excel is not installed: its COM class is not registered.", REGDB_E_CLASSNOTREG);
        }

        // No instance can be made, so these are never reached.
        public bool Visible { get { throw NotInstalled(); } set { throw NotInstalled(); } }
        public Application Application { get { throw NotInstalled(); } }
        public Workbooks Workbooks { get { throw NotInstalled(); } }
        public Workbook ActiveWorkbook { get { throw NotInstalled(); } }
        public object ActiveSheet { get { throw NotInstalled(); } }
        public Range Cells { get { throw NotInstalled(); } }
    }
}
