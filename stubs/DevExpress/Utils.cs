// Stand-in for DevExpress.Utils: only the types the converter's forms use.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, False }

    public enum FormatType { None }

    public enum HorzAlignment { Default, Center }

    /// <summary>Cell appearance handed to CustomDrawCell; the grid paints the cell with it.</summary>
    public class AppearanceObject
    {
        public Color ForeColor { get; set; }
    }
}
