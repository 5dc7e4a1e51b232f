/*
 * Lower-case keyword strings that match MapInfo interchange file elements: object types such as
 * region, pline, point, text, rect, arc and ellipse, the pen and brush style clauses, and header
 * words such as delimiter, columns, data, coordsys and bounds.
 */
using System.Runtime.CompilerServices;

namespace MapInfoConverter.Internal
{
	internal class ShapeKeywords
	{
		internal const string Region = "region";

		internal const string Brush = "brush";

		internal const string Pline = "pline";

		internal const string Multiple = "multiple";

		internal const string Pen = "pen";

		internal const string Text = "text";

		internal const string Point = "point";

		internal const string Delimiter = "delimiter";

		internal const string Columns = "columns";

		internal const string Data = "data";

		internal const string Rect = "rect";

		internal const string Line = "line";

		internal const string Arc = "arc";

		internal const string RoundRect = "roundrect";

		internal const string Ellipse = "ellipse";

		internal const string CoordSysEarthProjection = "coordsys earth projection";

		internal const string Bounds = "bounds";
	}
}
