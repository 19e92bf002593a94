// Stands in for SpreadsheetGear (enums and flags the parts use).
namespace SpreadsheetGear
{
    public enum FileFormat { Excel8, OpenXMLWorkbook }
    public enum FormatConditionType { CellValue, Expression }
    public enum FormatConditionOperator { Between, NotBetween, Equal, NotEqual, Greater, Less, GreaterEqual, LessEqual }
    public enum PageOrientation { Portrait, Landscape }
    public enum HAlign { General, Left, Center, Right, Fill, Justify, CenterAcrossSelection, Distributed }
    public enum VAlign { Top, Center, Bottom, Justify, Distributed }
    public enum BordersIndex { EdgeLeft, EdgeTop, EdgeBottom, EdgeRight, InsideVertical, InsideHorizontal }
    public enum BorderWeight { Hairline, Thin, Medium, Thick }
    public enum LineStyle { None, Continuous, Dash, Dot, Double }
}

namespace SpreadsheetGear.Data
{
    /// <summary>AllText stores every value as text.</summary>
    [System.Flags]
    public enum SetDataFlags { None = 0, AllText = 1 }

    /// <summary>FormattedText reads each cell as the text it shows.</summary>
    [System.Flags]
    public enum GetDataFlags { None = 0, FormattedText = 1 }
}

// The parts import these namespaces but use nothing from them.
namespace SpreadsheetGear.Drawing { internal static class NamespaceMarker { } }
namespace SpreadsheetGear.Advanced.Cells { internal static class NamespaceMarker { } }
