using System.Runtime.CompilerServices;

namespace MapInfoConverter.Internal
{
	/// <summary>
	/// Each keyword is lowercase, and one is a three-word phrase, so input only matches with the
	/// same casing and single spaces.
	/// </summary>
	internal class ShapeKeywords
	{
		private const string Region = "region";

		private const string Brush = "brush";

		private const string Pline = "pline";

		private const string Multiple = "multiple";

		private const string Pen = "pen";

		private const string Text = "text";

		private const string Point = "point";

		private const string Delimiter = "delimiter";

		private const string Columns = "columns";

		private const string Data = "data";

		private const string Rect = "rect";

		private const string Line = "line";

		private const string Arc = "arc";

		private const string RoundRect = "roundrect";

		private const string Ellipse = "ellipse";

		private const string CoordSysEarthProjection = "coordsys earth projection";

		private const string Bounds = "bounds";
	}
}
