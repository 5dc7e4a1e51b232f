// Stand-in for the maker's map library Maler: the map model that MPLoader reads and writes.
using System.Collections.Generic;

namespace Maler
{
    public enum MapObjectKind { Contour, Line, Point }

    public class MapPoint
    {
        public MapPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; private set; }
        public double Y { get; private set; }
    }

    /// <summary>One map object; a line object may have several sections, the others have one.</summary>
    public class MapObject
    {
        public MapObject()
        {
            Label = "";
            Text = "";
            Sections = new List<List<MapPoint>>();
        }

        public MapObjectKind Kind { get; set; }
        public string Code { get; set; }
        public string Label { get; set; }
        public string Text { get; set; }
        public List<List<MapPoint>> Sections { get; private set; }
    }

    public class VectorMap
    {
        public VectorMap() { Objects = new List<MapObject>(); }
        public List<MapObject> Objects { get; private set; }
    }
}
