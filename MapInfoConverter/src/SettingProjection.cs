/*
 * Projection settings: name, parameter strings, method, datum and control points. Defaults are
 * GeoMethod 1, DatumId 104 and an empty DatumName, and both arrays start null.
 */
using System.Runtime.CompilerServices;
namespace MapInfoConverter
{
	public class SettingProjection
	{
		internal SettingProjection()
		{
			this.GeoMethod = 1;
			this.DatumId = 104;
			this.DatumName = "";
		}

		internal string ProjectionName;

		internal string[] ProjectionParameters;

		internal int GeoMethod;

		internal int DatumId;

		internal string DatumName;

		internal MapInfoConverter.PointDouble[] ControlPoints;
	}
}
