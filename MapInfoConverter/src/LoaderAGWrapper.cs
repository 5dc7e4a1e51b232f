using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Maler;

namespace MapInfoConverter
{
    /// <summary>
    /// Загрузка файла Atlas GIS ann
    /// </summary>
    internal static class LoaderAGWrapper
    {
        /// <summary>
        /// A line of several sections gives its first section, carrying the number of the further
        /// sections, then one object per further section, as the export reads them.
        /// </summary>
        internal static SettingSelectForm LoadAnn(string fileName, Form owner, List<GeographicalObjectInfo> conturs, List<GeographicalObjectInfo> lines, List<GeographicalObjectInfo> points, SettingSelectForm setting)
        {
            VectorMap map;
            using (FileStream stream = File.OpenRead(fileName))
            {
                map = new MPLoader().CreateMap(stream, true);
            }
            foreach (MapObject item in map.Objects)
            {
                List<GeographicalObjectInfo> target = item.Kind == MapObjectKind.Contour ? conturs : item.Kind == MapObjectKind.Line ? lines : points;
                for (int i = 0; i < item.Sections.Count; i++)
                {
                    GeographicalObjectInfo info = new GeographicalObjectInfo();
                    int code;
                    int.TryParse(item.Code, out code);
                    info.Code = code;
                    info.Label = item.Label;
                    info.Coment = item.Text;
                    // У объекта ann нет строки атрибутов: пустой текст для INSERT
                    info.SQLiteDataStr = "''";
                    info.Points = item.Sections[i].ConvertAll(p => new PointDouble(p.X, p.Y)).ToArray();
                    if (i == 0 && item.Sections.Count > 1) info.DependentObject = item.Sections.Count - 1;
                    target.Add(info);
                }
            }
            return setting;
        }
    }
}
