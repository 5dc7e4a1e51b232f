/*
 * Loads MapInfo tables and checks how they fill the polygon, line and point lists, handling the
 * dialogs that Load opens through hooks on Session. OnSelectType receives the SelectType form,
 * where a test picks .mid columns for labels and comments, the object type or a palette.
 * OnProjection receives the projection form's data. Drop and Press stand in for dragging a column
 * and clicking a list button, calling the private handlers by reflection. Session.Answer supplies
 * the reply to the add-or-replace question asked when objects are already loaded.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace MapInfoConverter.Tests
{
    /// <summary>Загрузить with a MapInfo table: SelectType, FormChangeProjection and the grids.</summary>
    public class LoadTabTests
    {
        /// <summary>
        /// Calls a private drag-drop handler of SelectType with a null sender and a drop whose text
        /// is the column number, as when a .mid column is dragged onto a list. handler names the
        /// list, such as gridLabels_DragDrop.
        /// </summary>
        internal static void Drop(SelectType select, string handler, int column)
        {
            typeof(SelectType).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(select,
                new object[] { null, new DragEventArgs(new DataObject(DataFormats.Text, column.ToString()), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
        }

        [Fact]
        public void TransverseMercatorTableFillsTheGridsInDegrees()
        {
            string tab = Tables.Write(Tables.NewFolder(), "tm", Tables.TransverseMercator, Tables.Objects, Tables.Rows);
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    GeoParamStart shown = null;
                    SettingProjection setting = null;
                    session.OnSelectType = select =>
                    {
                        // Column 1 goes to the labels and column 2 to the comments. As the asserts
                        // below show, each is written after the object's code.
                        Drop(select, "gridLabels_DragDrop", 1);
                        Drop(select, "gridFixed_DragDrop", 2);
                    };
                    // Keeps the projection parameters and control points the projection form was
                    // given.
                    session.OnProjection = projection => { shown = projection.gsp; setting = projection.sp; };
                    session.Load(tab);

                    // The false easting and central meridian come from the table's CoordSys line.
                    Assert.Equal(7500000, shown.FalseEasting);
                    Assert.Equal(39, shown.CentralMeridian);
                    // The two control points are compared as x1, y1, x2, y2.
                    Assert.Equal(new[] { 7000000, 5000000, 8000000, 7000000.0 }, new[] { setting.ControlPoints[0].X, setting.ControlPoints[0].Y, setting.ControlPoints[1].X, setting.ControlPoints[1].Y });
                    GeographicalObjectInfo contur = session.Conturs.Single();
                    Assert.Equal(5, contur.Code);
                    Assert.Equal("5 Лес \"густой\"", contur.Label);
                    Assert.Equal("5 первый", contur.Coment);
                    Assert.Equal("tm", contur.Name);
                    // The SQLite data is the .mid row in single quotes, with its inner double
                    // quotes kept.
                    Assert.Equal("'5,Лес \"густой\",первый'", contur.SQLiteDataStr);
                    Assert.Equal(4, contur.Points.Length);

                    Assert.Equal(new[] { 7, 7, 8 }, session.Lines.Select(l => l.Code));
                    Assert.Equal(new[] { 1, -1, -1 }, session.Lines.Select(l => l.DependentObject));
                    // Colors are compared as ARGB values, because Color equality also compares
                    // names and a named color would not equal the same value made by FromArgb.
                    Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), session.Lines[0].pencolor.ToArgb());
                    Assert.Equal(2, session.Lines[1].LineWidth);
                    Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), session.Lines[2].pencolor.ToArgb());

                    Assert.Equal(new[] { 9, 10 }, session.Points.Select(p => p.Code));
                    // Point 9 comes out on the central meridian, 39. Coordinates are compared to
                    // seven decimals.
                    Assert.Equal(39, session.Points[0].Points[0].X, 7);
                    Assert.Equal(54.1255882, session.Points[0].Points[0].Y, 7);
                    Assert.Equal(40.5292346, session.Points[1].Points[0].X, 7);
                    Assert.Equal(54.1158735, session.Points[1].Points[0].Y, 7);

                    // The lines grid is bound to the same list object the session reads, not to a
                    // copy.
                    Assert.Same(session.Lines, ((DevExpress.XtraGrid.GridControl)Ui.Field(session.Form, "gridControlLines")).DataSource);
                }
            });
        }

        /// <summary>
        /// Projection 10 is Mercator in meters: 1000000 m divided by the WGS 84 radius of 6378137 m
        /// is 0.156785 rad, or 8.9831528°. Projection 1 (longitude and latitude) and a missing
        /// CoordSys leave the values as they are.
        /// </summary>
        [Theory]
        [InlineData("CoordSys Earth Projection 10, 104, \"m\", 0\n", 8.9831528, 41.1067450)]
        [InlineData("CoordSys Earth Projection 1, 104\n", 1000000, 5000000)]
        [InlineData("", 1000000, 5000000)]
        public void MercatorIsConvertedAndLongitudeLatitudeIsNot(string coordSys, double x, double y)
        {
            string tab = Tables.Write(Tables.NewFolder(), "m", coordSys, "Point 1000000 5000000\n", "1,\"a\",\"b\"\n");
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    session.Load(tab);
                    PointDouble point = session.Points.Single().Points[0];
                    Assert.Equal(x, point.X, 7);
                    Assert.Equal(y, point.Y, 7);
                }
            });
        }

        [Fact]
        public void PaletteModeGivesItsCodeAndTheNextLoadStartsOnTheLastColumn()
        {
            string tab = Tables.Write(Tables.NewFolder(), "tm", Tables.TransverseMercator, Tables.Objects, Tables.Rows);
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    Point first = Point.Empty;
                    // Type index 2 with the palette on gives every object the chosen palette
                    // entry's code.
                    session.OnSelectType = select =>
                    {
                        ((RadioGroup)Ui.Field(select, "radioGroupType")).SelectedIndex = 2;
                        ((CheckEdit)Ui.Field(select, "checkByPalette")).EditValue = true;
                        ((LookUpEdit)Ui.Field(select, "lookUpPalette")).EditValue = Palettes.ContourPalette[2];
                        // The dialog is moved, so the next load can show it reopens where it was
                        // left.
                        select.Location = first = new Point(40, 30);
                    };
                    session.Load(tab);
                    Assert.All(session.Conturs.Concat(session.Lines).Concat(session.Points), o => Assert.Equal(Palettes.ContourPalette[2].Code, o.Code));

                    int startedOn = -1;
                    Point second = Point.Empty;
                    // Yes replaces the loaded objects, so the second load's codes stand alone.
                    session.Answer = "Yes";
                    session.OnSelectType = select =>
                    {
                        startedOn = ((RadioGroup)Ui.Field(select, "radioGroupType")).SelectedIndex;
                        second = select.Location;
                        ((RadioGroup)Ui.Field(select, "radioGroupType")).SelectedIndex = 0;
                    };
                    session.Load(tab);
                    // The dialog reopens on the type chosen last and at its last place. Choosing
                    // type 0 then gives back the table's codes 7, 7 and 8.
                    Assert.Equal(2, startedOn);
                    Assert.Equal(first, second);
                    Assert.Equal(new[] { 7, 7, 8 }, session.Lines.Select(l => l.Code));
                }
            });
        }

        [Fact]
        public void SecondLoadReplacesAddsOrKeeps()
        {
            string tab = Tables.Write(Tables.NewFolder(), "tm", Tables.TransverseMercator, Tables.Objects, Tables.Rows);
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    session.Load(tab);
                    // No adds the second load to the first. One load gives 1, 3 and 2 objects; two
                    // give 2, 6 and 4.
                    session.Answer = "No";
                    session.Load(tab);
                    Assert.Equal(new[] { 2, 6, 4 }, new[] { session.Conturs.Count, session.Lines.Count, session.Points.Count });
                    // Cancel stops the load before the column dialog opens, and the lists stay as
                    // they are.
                    session.Answer = "Cancel";
                    bool asked = false;
                    session.OnSelectType = select => asked = true;
                    session.Load(tab);
                    Assert.False(asked);
                    Assert.Equal(6, session.Lines.Count);
                    session.Answer = "Yes";
                    session.Load(tab);
                    Assert.Equal(new[] { 1, 3, 2 }, new[] { session.Conturs.Count, session.Lines.Count, session.Points.Count });
                    // The question is asked only when objects are already loaded: three times for
                    // the three later loads, never for the first.
                    Assert.Equal(new[] { "Добавить или заменить", "Добавить или заменить", "Добавить или заменить" }, session.Messages);
                }
            });
        }

        [Fact]
        public void TableWithoutMifLoadsNothingAndSaysSo()
        {
            string folder = Tables.NewFolder();
            string tab = System.IO.Path.Combine(folder, "alone.tab");
            // An empty .tab with no .mif beside it.
            System.IO.File.WriteAllText(tab, "");
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    bool asked = false;
                    session.OnSelectType = select => asked = true;
                    session.Load(tab);
                    // The load shows one message, Загрузка (loading), and stops before the column
                    // dialog.
                    Assert.Equal(new[] { "Загрузка" }, session.Messages);
                    Assert.False(asked);
                    Assert.Empty(session.Conturs.Concat(session.Lines).Concat(session.Points));
                }
            });
        }

        /// <summary>Each MIF object takes its own .mid row, also one that gives no grid row.</summary>
        [Fact]
        public void EveryObjectKindTakesItsOwnRow()
        {
            // Eight MIF objects whose .mid rows carry codes 1 to 8, in this order: pline, ellipse,
            // pline with its count on a line of its own, arc, rectangle, rounded rectangle, region
            // of two polygons, and text.
            string objects = "Pline 2\n0 0\n1 1\n"
                + "Ellipse 0 0 1 1\n"
                + "Pline\n  3\n0 0\n1 1\n2 2\n"
                + "Arc 0 0 1 1\n  0 90\n"
                + "Rect 0 0 2 1\n"
                + "Roundrect 0 0 3 1\n  0.5\n"
                + "Region 2\n  3\n0 0\n1 0\n0 1\n  3\n5 5\n6 5\n5 6\n"
                + "Text \"label\"\n  4 4 5 5\n";
            string rows = "1,a,b\n2,a,b\n3,a,b\n4,a,b\n5,a,b\n6,a,b\n7,a,b\n8,a,b\n";
            string tab = Tables.Write(Tables.NewFolder(), "kinds", "CoordSys Earth Projection 1, 104\n", objects, rows);
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    session.Load(tab);
                    // Ellipse 2 and arc 4 give no row, yet pline 3 still takes code 3. The two
                    // lines hold 2 and 3 points.
                    Assert.Equal(new[] { 1, 3 }, session.Lines.Select(l => l.Code));
                    Assert.Equal(new[] { 2, 3 }, session.Lines.Select(l => l.Points.Length));
                    // Rectangle 5 and rounded rectangle 6 become contours, and region 7 gives one
                    // contour per polygon.
                    Assert.Equal(new[] { 5, 6, 7, 7 }, session.Conturs.Select(c => c.Code));
                    // The rectangle runs from its first corner along x, then up and back: (0,0)
                    // (2,0) (2,1) (0,1).
                    Assert.Equal("0 0,2 0,2 1,0 1", string.Join(",", session.Conturs[0].Points.Select(p => p.X + " " + p.Y)));
                    // Conturs[3] is region 7's second polygon, which starts at 5 5.
                    Assert.Equal(5, session.Conturs[3].Points[0].X);
                    // The text object becomes a point at the first corner of its box, 4 4.
                    Assert.Equal(8, session.Points.Single().Code);
                    Assert.Equal(4, session.Points.Single().Points[0].X);
                }
            });
        }

        /// <summary>The label list's buttons move a column down and remove it, in SelectType's grid.</summary>
        [Fact]
        public void LabelColumnsFollowTheListButtons()
        {
            // One point whose .mid row is 1,"a","b". Column 0 holds the code 1, column 1 holds "a"
            // and column 2 holds "b".
            string tab = Tables.Write(Tables.NewFolder(), "m", "", "Point 1 2\n", "1,\"a\",\"b\"\n");
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    session.OnSelectType = select =>
                    {
                        Drop(select, "gridLabels_DragDrop", 2);
                        // Column 2 is dropped twice, yet the expected label holds "b" only once.
                        Drop(select, "gridLabels_DragDrop", 2);
                        Drop(select, "gridFixed_DragDrop", 1);
                        DevExpress.XtraGrid.GridControl labels = (DevExpress.XtraGrid.GridControl)Ui.Field(select, "gridLabels");
                        // Button 0 in the first row of the label list. The expected label "b 1"
                        // puts "b" ahead of the code.
                        Press(labels, 0, 0);
                        DevExpress.XtraGrid.GridControl fixedList = (DevExpress.XtraGrid.GridControl)Ui.Field(select, "gridFixed");
                        // Button 2 in the first row of the comment list. The expected comment
                        // keeps only "a".
                        Press(fixedList, 0, 2);
                    };
                    session.Load(tab);
                    Assert.Equal("b 1", session.Points[0].Label);
                    Assert.Equal("a", session.Points[0].Coment);
                }
            });
        }

        /// <summary>Clicks the editor button of a row, as the mouse does.</summary>
        private static void Press(DevExpress.XtraGrid.GridControl grid, int row, int button)
        {
            // The button is picked by its place among the button columns only, so button 2 is the
            // third button column.
            DataGridViewColumn column = grid.Columns.Cast<DataGridViewColumn>().Where(c => c is DataGridViewButtonColumn).ElementAt(button);
            // The current cell is moved to the button first, as a mouse press there would do.
            grid.CurrentCell = grid.Rows[row].Cells[column.Index];
            // OnCellMouseClick is protected, so it is reached by reflection. It raises
            // CellMouseClick for that cell with a single left click.
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid,
                new object[] { new DataGridViewCellMouseEventArgs(column.Index, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
        }
    }
}
