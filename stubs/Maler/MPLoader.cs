// Stand-in for the maker's map library Maler: reads the Atlas GIS text that the converter writes
// and saves a map as MapInfo Interchange (.mif and .mid).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Maler
{
    public class MPLoader
    {
        private static readonly Encoding Cyrillic = Encoding.GetEncoding(1251);

        /// <summary>
        /// Reads Atlas GIS text: a header line, then per object a line "code"[,"label"][,text][,number]
        /// and its points, one " x,y" line each. A blank line starts another section of a line
        /// object and "0 " ends a line object; an object with one point is a point, with more a
        /// contour. The flag is taken for the caller's call and changes nothing here.
        /// </summary>
        public VectorMap CreateMap(Stream stream, bool flag)
        {
            VectorMap map = new VectorMap();
            MapObject current = null;
            StreamReader reader = new StreamReader(stream, Cyrillic);
            reader.ReadLine();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.StartsWith("\""))
                {
                    current = ReadHeader(line);
                    current.Sections.Add(new List<MapPoint>());
                    map.Objects.Add(current);
                }
                else if (current == null)
                {
                    continue;
                }
                else if (line.Contains(","))
                {
                    string[] xy = line.Trim().Split(',');
                    current.Sections[current.Sections.Count - 1].Add(new MapPoint(
                        double.Parse(xy[0], CultureInfo.InvariantCulture), double.Parse(xy[1], CultureInfo.InvariantCulture)));
                }
                else if (line.Trim().Length == 0)
                {
                    current.Sections.Add(new List<MapPoint>());
                }
                else if (line.Trim() == "0")
                {
                    current.Kind = MapObjectKind.Line;
                    current.Sections.RemoveAll(s => s.Count == 0);
                    current = null;
                }
            }
            foreach (MapObject item in map.Objects)
            {
                if (item.Kind != MapObjectKind.Line) item.Kind = item.Sections[0].Count == 1 ? MapObjectKind.Point : MapObjectKind.Contour;
            }
            return map;
        }

        /// <summary>"code", then an optional quoted label, then the text and the number.</summary>
        private static MapObject ReadHeader(string line)
        {
            MapObject item = new MapObject();
            int end = line.IndexOf('"', 1);
            item.Code = line.Substring(1, end - 1);
            string rest = line.Substring(end + 1);
            if (rest.StartsWith(",\""))
            {
                // The label is written unescaped: it closes at the quote before the next field.
                end = rest.IndexOf("\",", 2);
                if (end < 0) end = rest.LastIndexOf('"');
                item.Label = rest.Substring(2, end - 2);
                rest = rest.Substring(end + 1);
            }
            if (rest.StartsWith(",")) rest = rest.Substring(1);
            int last = rest.LastIndexOf(',');
            int number;
            item.Text = last >= 0 && int.TryParse(rest.Substring(last + 1), out number) ? rest.Substring(0, last) : rest;
            return item;
        }

        /// <summary>
        /// Writes the map as MapInfo Interchange beside fileName: the .mif with its objects in degrees
        /// and the .mid with each object's code, label and text. The last three arguments are taken
        /// for the caller's call and change nothing here.
        /// </summary>
        public bool SaveMap(VectorMap map, string fileName, object options, string note, bool flag)
        {
            StringBuilder mif = new StringBuilder();
            StringBuilder mid = new StringBuilder();
            mif.Append("Version 300\r\nCharset \"WindowsCyrillic\"\r\nDelimiter \",\"\r\nCoordSys Earth Projection 1, 104\r\n");
            mif.Append("Columns 3\r\n  Code Integer\r\n  Label Char(254)\r\n  Text Char(254)\r\nData\r\n\r\n");
            foreach (MapObject item in map.Objects)
            {
                if (item.Kind == MapObjectKind.Point)
                {
                    mif.Append("Point ").Append(Coordinates(item.Sections[0][0])).Append("\r\n");
                }
                else
                {
                    mif.Append(item.Kind == MapObjectKind.Contour ? "Region " + item.Sections.Count + "\r\n"
                        : item.Sections.Count > 1 ? "Pline Multiple " + item.Sections.Count + "\r\n" : "Pline ");
                    foreach (List<MapPoint> section in item.Sections)
                    {
                        mif.Append(item.Kind == MapObjectKind.Contour || item.Sections.Count > 1 ? "  " : "").Append(section.Count).Append("\r\n");
                        foreach (MapPoint point in section) mif.Append(Coordinates(point)).Append("\r\n");
                    }
                }
                mid.Append(item.Code).Append(',').Append(Quoted(item.Label)).Append(',').Append(Quoted(item.Text)).Append("\r\n");
            }
            File.WriteAllText(Path.ChangeExtension(fileName, ".mif"), mif.ToString(), Cyrillic);
            File.WriteAllText(Path.ChangeExtension(fileName, ".mid"), mid.ToString(), Cyrillic);
            return true;
        }

        private static string Coordinates(MapPoint point)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} {1}", point.X, point.Y);
        }

        private static string Quoted(string text)
        {
            return "\"" + (text ?? "").Replace("\"", "\"\"") + "\"";
        }
    }
}
