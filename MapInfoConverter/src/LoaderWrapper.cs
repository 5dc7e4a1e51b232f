using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MapInfoConverter.Internal;

namespace MapInfoConverter
{
    /// <summary>
    /// Загрузка таблицы MapInfo: читает пару MIF/MID рядом с файлом tab
    /// </summary>
    internal static class LoaderWrapper
    {
        /// <summary>
        /// A MIF object: the rows of the grid it gives and the .mid row they take their values from.
        /// </summary>
        private class Shape
        {
            /// <summary>
            /// List the info is added to, only after the projection dialog.
            /// </summary>
            internal List<GeographicalObjectInfo> Target;
            internal GeographicalObjectInfo Info;
            /// <summary>
            /// Index into the .mid table. It may exceed the row count; LoadTab then reads an empty
            /// row.
            /// </summary>
            internal int Row;
        }

        internal static SettingSelectForm LoadTab(string fileName, Form owner, List<GeographicalObjectInfo> conturs, List<GeographicalObjectInfo> lines, List<GeographicalObjectInfo> points, SettingSelectForm setting)
        {
            // Only the MIF/MID pair is read. The tab file supplies just the path and the layer
            // name.
            string mifName = Path.ChangeExtension(fileName, ".mif");
            string midName = Path.ChangeExtension(fileName, ".mid");
            if (!File.Exists(mifName) || !File.Exists(midName))
            {
                MessageBox.Show(owner, string.Format("Рядом с файлом {0} нет файлов {1} и {2}. Для загрузки таблицы MapInfo сохраните её в формате MIF/MID.", Path.GetFileName(fileName), Path.GetFileName(mifName), Path.GetFileName(midName)), "Загрузка", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return setting;
            }
            // Both files are read in code page 1251, the page Export writes.
            Encoding encoding = Encoding.GetEncoding(1251);
            string[] mif = File.ReadAllLines(mifName, encoding);
            // Used when the header has no Delimiter clause.
            string delimiter = "\t";
            List<string> columns = new List<string>();
            SettingProjection sp = new SettingProjection();
            int pos = 0;
            for (; pos < mif.Length; pos++)
            {
                string text = mif[pos].Trim();
                string lower = text.ToLower();
                if (lower.StartsWith(ShapeKeywords.Delimiter))
                {
                    // Takes the text between the first two double quotes.
                    delimiter = text.Split('"')[1];
                }
                else if (lower.StartsWith(ShapeKeywords.Columns))
                {
                    int count = int.Parse(text.Substring(ShapeKeywords.Columns.Length).Trim());
                    // Each of the next count lines defines one column, and only its first word,
                    // the name, is kept. pos moves past them so the loop does not read them as
                    // keywords.
                    for (int i = 0; i < count; i++) columns.Add(mif[++pos].Trim().Split(' ', '\t')[0]);
                }
                else if (lower.StartsWith(ShapeKeywords.CoordSysEarthProjection))
                {
                    ReadCoordSys(text, sp);
                }
                else if (lower == ShapeKeywords.Data)
                {
                    break;
                }
            }
            List<Shape> shapes = ReadObjects(mif, pos + 1, conturs, lines, points);

            string[] mid = File.ReadAllLines(midName, encoding);
            DataTable table = new DataTable(Path.GetFileNameWithoutExtension(fileName));
            foreach (string column in columns) table.Columns.Add(column);
            foreach (string row in mid)
            {
                // Empty lines make no table row, so Shape.Row counts non-empty rows only.
                if (row.Length == 0) continue;
                string[] values = SplitRow(row, delimiter);
                DataRow data = table.NewRow();
                // Values beyond the column count are dropped, and missing ones stay DBNull.
                for (int i = 0; i < table.Columns.Count && i < values.Length; i++) data[i] = values[i];
                table.Rows.Add(data);
            }

            if (setting == null) setting = new SettingSelectForm();
            SelectType select = new SelectType();
            select.sourceTable = table;
            select.layerName = Path.GetFileName(fileName);
            select.defaultColumnIndex = 0;
            // The column chosen on an earlier load is reused only if this table has it.
            select.typeColumnIndex = setting.SelectedIndex >= 0 && setting.SelectedIndex < table.Columns.Count ? setting.SelectedIndex : 0;
            if (shapes.Count > 0)
            {
                List<GeographicalObjectInfo> kind = shapes[0].Target;
                // The palette follows the kind of the first object only.
                select.palettes = kind == conturs ? Palettes.ContourPalette : kind == lines ? Palettes.LinePalette : Palettes.PointPalette;
            }
            // Окно восстанавливается, только когда его состояние уже сохранено
            if (setting.SelectedIndex >= 0)
            {
                // Manual placement lets RestoreState put the dialog where it was last.
                select.StartPosition = FormStartPosition.Manual;
                setting.RestoreState(select);
            }
            select.ShowDialog(owner);
            // The dialog result is not checked, so the field choices are used however it was
            // closed.
            setting.SaveState(select);
            setting.SelectedIndex = select.typeColumnIndex;

            foreach (Shape shape in shapes)
            {
                GeographicalObjectInfo info = shape.Info;
                // An object without a .mid row reads from a detached empty row whose values print
                // as empty text.
                DataRow row = shape.Row < table.Rows.Count ? table.Rows[shape.Row] : table.NewRow();
                if (select.selectedPalette != null)
                {
                    // A selected palette gives every object the same code.
                    info.Code = select.selectedPalette.Code;
                }
                else
                {
                    double code;
                    // Parsed as an invariant-culture double and truncated, so "12.7" gives 12. A
                    // value that does not parse gives 0.
                    double.TryParse(row[select.typeColumnIndex].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out code);
                    info.Code = (int)code;
                }
                // For example, values River and 12 in the chosen label fields give "River 12".
                info.Label = string.Join(" ", select.labelFields.Select(f => row[f.Index].ToString()));
                info.Coment = string.Join(" ", select.fixedFields.Select(f => row[f.Index].ToString()));
                info.Name = table.TableName;
                // The row is joined with the .mid delimiter, single quotes are doubled and the
                // whole is wrapped in quotes. This makes it a ready SQL string literal for the
                // INSERT in MainForm.Export: a'b,c becomes 'a''b,c'.
                info.SQLiteDataStr = "'" + string.Join(delimiter, row.ItemArray.Select(v => v.ToString())).Replace("'", "''") + "'";
            }

            // gsp and sp go to the projection dialog, and the conversion below uses them after it
            // closes.
            GeoParamStart gsp = MonsterGeo.InitEllipsoidStart(sp.DatumId);
            FormChangeProjection projection = new FormChangeProjection();
            projection.gsp = gsp;
            projection.sp = sp;
            projection.FileName = Path.GetFileName(fileName);
            projection.ShowDialog(owner);
            foreach (Shape shape in shapes)
            {
                // Objects reach the target lists only here, after both dialogs, in MIF order.
                MonsterGeo.ProjectedToGeographic(shape.Info.Points, gsp, sp.GeoMethod);
                shape.Target.Add(shape.Info);
            }
            return setting;
        }

        /// <summary>
        /// CoordSys Earth Projection method, datum, parameters... [Bounds (x1, y1) (x2, y2)]
        /// </summary>
        private static void ReadCoordSys(string text, SettingProjection sp)
        {
            // The whole CoordSys line is kept as the projection name.
            sp.ProjectionName = text;
            string parameters = text.Substring(ShapeKeywords.CoordSysEarthProjection.Length);
            // Bounds is found case-insensitively.
            int bounds = parameters.ToLower().IndexOf(ShapeKeywords.Bounds);
            if (bounds >= 0)
            {
                // "Bounds (-1000, -2000) (1000, 2000)" gives corners -1000, -2000, 1000, 2000.
                double[] corners = Numbers(parameters.Substring(bounds + ShapeKeywords.Bounds.Length));
                sp.ControlPoints = new[] { new PointDouble(corners[0], corners[1]), new PointDouble(corners[2], corners[3]) };
                // Cut at Bounds, so the comma split below sees only the projection parameters.
                parameters = parameters.Substring(0, bounds);
            }
            // " 1, 104, ..." gives GeoMethod 1 and DatumId 104.
            sp.ProjectionParameters = parameters.Split(',');
            sp.GeoMethod = int.Parse(sp.ProjectionParameters[0].Trim());
            sp.DatumId = int.Parse(sp.ProjectionParameters[1].Trim());
        }

        /// <summary>
        /// Objects of the Data section; every object takes one .mid row, also one that gives no
        /// grid row.
        /// </summary>
        private static List<Shape> ReadObjects(string[] mif, int pos, List<GeographicalObjectInfo> conturs, List<GeographicalObjectInfo> lines, List<GeographicalObjectInfo> points)
        {
            List<Shape> shapes = new List<Shape>();
            List<Shape> current = new List<Shape>();
            // Starts at -1 so the first object takes .mid row 0.
            int row = -1;
            while (pos < mif.Length)
            {
                string text = mif[pos++].Trim();
                // The keyword's length is cut from the original text, so the keyword must be the
                // first characters of the trimmed line.
                string[] words = text.ToLower().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                string keyword = words[0];
                if (keyword == ShapeKeywords.Pen)
                {
                    // Pen (width, pattern, color): the colour is packed RGB, so 0xFF0000 gives red
                    // 255, green 0, blue 0.
                    double[] pen = Numbers(text.Substring(ShapeKeywords.Pen.Length));
                    int color = (int)pen[2];
                    // Pen applies to the shapes of the last object read. A Pen before any object
                    // changes nothing, since current is empty.
                    foreach (Shape shape in current)
                    {
                        shape.Info.LineWidth = (int)pen[0];
                        shape.Info.pencolor = Color.FromArgb((color >> 16) & 0xFF, (color >> 8) & 0xFF, color & 0xFF);
                    }
                    continue;
                }
                if (keyword != ShapeKeywords.Region && keyword != ShapeKeywords.Pline && keyword != ShapeKeywords.Line
                    && keyword != ShapeKeywords.Rect && keyword != ShapeKeywords.RoundRect && keyword != ShapeKeywords.Point
                    && keyword != ShapeKeywords.Text && keyword != ShapeKeywords.Ellipse && keyword != ShapeKeywords.Arc)
                {
                    // Other clauses, such as Brush, are skipped and take no .mid row.
                    continue;
                }
                // The row is counted before the kind is known. Ellipse and Arc add no shape but
                // still use a row, which keeps later objects aligned with the .mid file.
                row++;
                // A new list, so a later Pen affects only this object.
                current = new List<Shape>();
                string rest = text.Substring(keyword.Length);
                if (keyword == ShapeKeywords.Region)
                {
                    // "Region n" is followed by n polygons, each starting with its own point count
                    // line.
                    int polygons = (int)Numbers(rest)[0];
                    for (int i = 0; i < polygons; i++) current.Add(NewShape(conturs, ReadPoints(mif, ref pos, -1), row));
                }
                else if (keyword == ShapeKeywords.Pline && words.Length > 1 && words[1] == ShapeKeywords.Multiple)
                {
                    // "Pline Multiple n" is followed by n sections, each with its own count line.
                    int sections = (int)Numbers(rest.Trim().Substring(ShapeKeywords.Multiple.Length))[0];
                    for (int i = 0; i < sections; i++) current.Add(NewShape(lines, ReadPoints(mif, ref pos, -1), row));
                    // As in the ann loader, the first section carries the count of the sections
                    // that follow it.
                    if (sections > 1) current[0].Info.DependentObject = sections - 1;
                }
                else if (keyword == ShapeKeywords.Pline)
                {
                    double[] count = Numbers(rest);
                    // "Pline n" gives the count on its own line. A bare "Pline" reads it from the
                    // next line.
                    current.Add(NewShape(lines, ReadPoints(mif, ref pos, count.Length > 0 ? (int)count[0] : -1), row));
                }
                else if (keyword == ShapeKeywords.Line)
                {
                    double[] values = Numbers(rest);
                    // Line x1 y1 x2 y2 becomes a two-point line.
                    current.Add(NewShape(lines, new[] { new PointDouble(values[0], values[1]), new PointDouble(values[2], values[3]) }, row));
                }
                else if (keyword == ShapeKeywords.Rect || keyword == ShapeKeywords.RoundRect)
                {
                    double[] values = Numbers(rest);
                    // Corners in ring order: 0 0 10 5 gives (0,0) (10,0) (10,5) (0,5). The
                    // rounding of RoundRect is dropped.
                    current.Add(NewShape(conturs, new[] { new PointDouble(values[0], values[1]), new PointDouble(values[2], values[1]), new PointDouble(values[2], values[3]), new PointDouble(values[0], values[3]) }, row));
                }
                else if (keyword == ShapeKeywords.Point)
                {
                    double[] values = Numbers(rest);
                    current.Add(NewShape(points, new[] { new PointDouble(values[0], values[1]) }, row));
                }
                else if (keyword == ShapeKeywords.Text)
                {
                    // Текст: строка, затем углы x1 y1 x2 y2; точка ставится в первый угол
                    if (rest.Trim().Length == 0) pos++;
                    // With the text on the keyword line, pos already points at the corners.
                    // Otherwise the text line was skipped first.
                    double[] values = Numbers(mif[pos++]);
                    current.Add(NewShape(points, new[] { new PointDouble(values[0], values[1]) }, row));
                }
                // Shapes keep file order, which LoadTab relies on when it adds them to the lists.
                shapes.AddRange(current);
            }
            return shapes;
        }

        private static Shape NewShape(List<GeographicalObjectInfo> target, PointDouble[] points, int row)
        {
            GeographicalObjectInfo info = new GeographicalObjectInfo();
            info.Points = points;
            return new Shape { Target = target, Info = info, Row = row };
        }

        /// <summary>
        /// The given point count, or one read from its own line, then one "x y" line per point.
        /// </summary>
        private static PointDouble[] ReadPoints(string[] mif, ref int pos, int count)
        {
            // A negative count means the count is on its own line.
            if (count < 0) count = (int)Numbers(mif[pos++])[0];
            PointDouble[] points = new PointDouble[count];
            for (int i = 0; i < count; i++)
            {
                // Only the first two numbers of each line are used.
                double[] xy = Numbers(mif[pos++]);
                points[i] = new PointDouble(xy[0], xy[1]);
            }
            return points;
        }

        private static double[] Numbers(string text)
        {
            // "(1.5, -2) (3,4)" gives 1.5, -2, 3, 4. The invariant culture needs a dot as decimal
            // point, and any token that is not a number throws FormatException.
            return text.Split(new[] { ' ', '\t', '(', ')', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(v => double.Parse(v, NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>
        /// A .mid row split by the delimiter; a quoted value may hold the delimiter, and its quotes
        /// are removed.
        /// </summary>
        private static string[] SplitRow(string row, string delimiter)
        {
            List<string> values = new List<string>();
            StringBuilder value = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < row.Length; i++)
            {
                if (row[i] == '"')
                {
                    // Inside quotes, a doubled quote stands for one quote character: "a""b",c
                    // gives a"b and c.
                    if (quoted && i + 1 < row.Length && row[i + 1] == '"') value.Append(row[++i]);
                    else quoted = !quoted;
                }
                else if (!quoted && string.CompareOrdinal(row, i, delimiter, 0, delimiter.Length) == 0)
                {
                    values.Add(value.ToString());
                    value.Clear();
                    // Skips the rest of a delimiter longer than one character.
                    i += delimiter.Length - 1;
                }
                else
                {
                    value.Append(row[i]);
                }
            }
            // The last value is always added, so a trailing delimiter gives a final empty value:
            // a,b, gives a, b and "".
            values.Add(value.ToString());
            return values.ToArray();
        }
    }
}
