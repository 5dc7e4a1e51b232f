/*
 * Defines a mutable longitude/latitude pair and an enum of map projection kinds.
 */
namespace GeoClasses
{
    public class PointDouble
    {
        public double Longitude;
        public double Latitude;
    }

    public enum MapProjection
    {
        LatLon = 0,
        Spherical = 1,
        Elliptic = 2,
        Progorod = 3,
    }
}
