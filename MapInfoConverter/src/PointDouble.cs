/*
 * Mutable 2D point with double X and Y; the parameterless constructor gives the origin.
 */
using System.Runtime.CompilerServices;
namespace MapInfoConverter
{
	public class PointDouble
	{
		internal PointDouble(double x, double y)
		{
			this.X = x;
			this.Y = y;
		}

		internal PointDouble()
		{
			this.X = 0.0;
			this.Y = 0.0;
		}

		internal double X;

		internal double Y;
	}
}
