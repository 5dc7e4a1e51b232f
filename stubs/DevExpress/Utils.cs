// Stand-in for DevExpress.Utils: only the types the converter's forms use.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>Cell appearance handed to CustomDrawCell; the grid paints the cell with it.</summary>
    public class AppearanceObject
    {
        public Color ForeColor { get; set; }
    }
}
