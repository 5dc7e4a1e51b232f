/*
 * Loads data into the converter's main window through a Session run inside Ui.Run, exports it, and
 * checks what each export writes. Tables.Write builds a MapInfo table in a fresh folder, and Load
 * fills the contour, line and point lists. Export or Start then writes in the chosen mode: 1 gives
 * Atlas GIS .ann text with a .sqlite beside it, 2 gives MapInfo .mif and .mid. Status and Messages
 * report how each step ended. Summary flattens the three lists into one string, so a load, its
 * export and a reload of that export can be compared as a whole.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MapInfoConverter.Tests
{
    /// <summary>Atlas GIS .ann in and out, MapInfo out, the SQLite file, and stopping an export.</summary>
    public class ExportTests
    {
        /// <summary>
        /// Code page 1251, in which the .ann, .mif and .mid files are written and read back here,
        /// so Cyrillic text compares as written.
        /// </summary>
        private static readonly Encoding Cyrillic = Encoding.GetEncoding(1251);

        /// <summary>
        /// Writes each object as code;label;comment;dependent object;points and splits the objects
        /// with "|". Each point is x,y in invariant culture with up to six decimals. For example,
        /// point object 1 with comment мост at (30.1, 60.1) gives "1;;мост;-1;30.1,60.1".
        /// </summary>
        private static string Summary(IEnumerable<GeographicalObjectInfo> objects)
        {
            return string.Join("|", objects.Select(o => o.Code + ";" + o.Label + ";" + o.Coment + ";" + o.DependentObject + ";"
                + string.Join(" ", o.Points.Select(p => p.X.ToString("0.######", System.Globalization.CultureInfo.InvariantCulture) + "," + p.Y.ToString("0.######", System.Globalization.CultureInfo.InvariantCulture)))));
        }

        /// <summary>
        /// Puts contours, lines and points on three lines in that order, so one Equal checks all
        /// three lists and the order within each.
        /// </summary>
        private static string Summary(Session session)
        {
            return Summary(session.Conturs) + "\n" + Summary(session.Lines) + "\n" + Summary(session.Points);
        }

        [Fact]
        public void AnnFileFillsTheGrids()
        {
            string ann = Path.Combine(Tables.NewFolder(), "in.ann");
            // The header line is skipped by the reader. Three objects follow: a lake with three
            // points, a river in two sections split by a blank line and closed by "0 ", and a
            // bridge with one point and no quoted label.
            File.WriteAllText(ann, "textence,number,pencolor,symbol,lenght,square\r\n"
                + "\"3\",\"Озеро\",глубокое,1\r\n 30.5,60.25\r\n 30.6,60.25\r\n 30.6,60.3\r\n"
                + "\"2\",\"Река\",,2\r\n 30,60\r\n 31,61\r\n\r\n 32,62\r\n 33,63\r\n0 \r\n"
                + "\"1\",мост\r\n 30.1,60.1\r\n", Cyrillic);
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    session.Load(ann);
                    // The river comes back as two line rows. The first has DependentObject 1 and
                    // the second -1, while single objects have -1. The trailing numbers 1 and 2 of
                    // the headers are dropped, and the bridge's unquoted field becomes its comment
                    // with an empty label.
                    Assert.Equal("3;Озеро;глубокое;-1;30.5,60.25 30.6,60.25 30.6,60.3\n"
                        + "2;Река;;1;30,60 31,61|2;Река;;-1;32,62 33,63\n"
                        + "1;;мост;-1;30.1,60.1", Summary(session));
                    // Objects read from an .ann have no table row, so each holds an empty quoted
                    // string as its SQLite data.
                    Assert.All(session.Conturs.Concat(session.Lines).Concat(session.Points), o => Assert.Equal("''", o.SQLiteDataStr));
                }
            });
        }

        [Fact]
        public void AnnExportWithAndWithoutOptionsLoadsBackTheSameObjects()
        {
            string folder = Tables.NewFolder();
            string tab = Tables.Write(folder, "tm", Tables.TransverseMercator, Tables.Objects, Tables.Rows);
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    session.Load(tab);
                    // Kept to compare with the reload of the exported .ann at the end.
                    string loaded = Summary(session);
                    string full = Path.Combine(folder, "full.ann");
                    // Mode 1 writes Atlas GIS text; both options are still on, as they are at
                    // start.
                    session.Export(full, 1);
                    string[] text = File.ReadAllLines(full, Cyrillic);
                    Assert.Equal("textence,number,pencolor,symbol,lenght,square", text[0]);
                    Assert.Equal(new[] { "\"5\",\"5\",5,1", "\"7\",\"7\",7,1", "\"8\",\"8\",8,3", "\"9\",\"9\",9,1", "\"10\",\"10\",10,2" }, text.Where(l => l.StartsWith("\"")));
                    Assert.Equal(2, text.Count(l => l == "0 "));
                    Assert.Single(text, "");

                    // Both options start checked, so these clicks turn them off. The headers then
                    // lose the text and the number, and no .sqlite is written beside the .ann.
                    session.Item("Включить текст в файл").PerformClick();
                    session.Item("Сохранить дополнительные параметры").PerformClick();
                    string bare = Path.Combine(folder, "bare.ann");
                    session.Export(bare, 1);
                    Assert.Equal(new[] { "\"5\",\"5\"", "\"7\",\"7\"", "\"8\",\"8\"", "\"9\",\"9\"", "\"10\",\"10\"" }, File.ReadAllLines(bare, Cyrillic).Where(l => l.StartsWith("\"")));
                    Assert.False(File.Exists(Path.Combine(folder, "bare.sqlite")));

                    // Reloading the full export must give back the summary of the table load, with
                    // points to six decimals.
                    session.Load(full);
                    Assert.Equal(loaded, Summary(session));

                    // A folder that does not exist makes the export fail, and the status then
                    // starts with Ошибка (error).
                    session.Export(Path.Combine(folder, "missing", "bare.ann"), 1);
                    Assert.StartsWith("Ошибка", session.Status);
                }
            });
        }

        [Fact]
        public void MapInfoExportLoadsBackAsATable()
        {
            string folder = Tables.NewFolder();
            string tab = Tables.Write(folder, "tm", Tables.TransverseMercator, Tables.Objects, Tables.Rows);
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    // The label list takes .mid column 1, so the exported labels read like "5 Лес
                    // "густой"".
                    session.OnSelectType = select => LoadTabTests.Drop(select, "gridLabels_DragDrop", 1);
                    session.Load(tab);
                    string loaded = Summary(session);
                    string output = Path.Combine(folder, "out.tab");
                    // Mode 2 writes MapInfo Interchange, read back here as the .mif and .mid
                    // beside out.tab.
                    session.Export(output, 2);
                    string mif = File.ReadAllText(Path.Combine(folder, "out.mif"), Cyrillic);
                    Assert.Contains("CoordSys Earth Projection 1, 104", mif);
                    // Each .mid row holds the code, then the label with its inner quotes doubled,
                    // then the text, which here is just the code.
                    Assert.Equal(new[] { "5,\"5 Лес \"\"густой\"\"\",\"5\"", "7,\"7 Дорога\",\"7\"", "8,\"8 Тропа\",\"8\"", "9,\"9 Село\",\"9\"", "10,\"10 Текст\",\"10\"" },
                        File.ReadAllLines(Path.Combine(folder, "out.mid"), Cyrillic));

                    // Load is given a .tab to open; its objects and rows are in the .mif and .mid
                    // beside it.
                    File.WriteAllText(output, "");
                    // The lists are set straight to .mid columns 1 and 2, the label and text
                    // written above, and the reload must match the first load's summary.
                    session.OnSelectType = select =>
                    {
                        select.labelFields.Clear();
                        select.labelFields.Add(new MidTabl { Index = 1 });
                        select.fixedFields.Clear();
                        select.fixedFields.Add(new MidTabl { Index = 2 });
                    };
                    session.Load(output);
                    Assert.Equal(loaded, Summary(session));

                    // With this option off, a MapInfo export into a missing folder still ends in
                    // an error status.
                    session.Item("Сохранить дополнительные параметры").PerformClick();
                    session.Export(Path.Combine(folder, "missing", "out.tab"), 2);
                    Assert.StartsWith("Ошибка", session.Status);
                }
            });
        }

        [Fact]
        public void SqliteFileHoldsARowPerObjectNumberedAsInTheAnn()
        {
            string folder = Tables.NewFolder();
            string tab = Tables.Write(folder, "tm", Tables.TransverseMercator, Tables.Objects, Tables.Rows);
            string output = Path.Combine(folder, "out.ann");
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    session.Load(tab);
                    session.Export(output, 1);
                    // A finished export reports a status starting with "Ok".
                    Assert.StartsWith("Ok", session.Status);

                    // A folder named dir.sqlite already stands where the database of dir.ann would
                    // go, so that export must end with an error status.
                    Directory.CreateDirectory(Path.Combine(folder, "dir.sqlite"));
                    session.Export(Path.Combine(folder, "dir.ann"), 1);
                    Assert.StartsWith("Ошибка", session.Status);
                }
            });
            // Opened after the session is disposed; the database lies beside out.ann under the
            // same name.
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.ChangeExtension(output, ".sqlite")))
            {
                connection.Open();
                SQLiteCommand command = new SQLiteCommand(connection);
                List<string> rows = new List<string>();
                // Contours, lines and points are kept in the tables Contur, Lines and FRAMEWORK.
                // Ordering by the first column lists the rows by their number.
                foreach (string table in new[] { "Contur", "Lines", "FRAMEWORK" })
                {
                    command.CommandText = "SELECT * FROM " + table + " ORDER BY 1";
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read()) rows.Add(table + " " + reader.GetValue(0) + " " + reader.GetValue(1));
                    }
                }
                Assert.Equal(new[] { "Contur 1 5,Лес \"густой\",первый", "Lines 1 7,Дорога,вторая", "Lines 2 7,Дорога,вторая", "Lines 3 8,Тропа,третья",
                    "FRAMEWORK 1 9,Село,четвёртая", "FRAMEWORK 2 10,Текст,пятая" }, rows);
            }
        }

        [Fact]
        public void AbortStopsALongExport()
        {
            string output = Path.Combine(Tables.NewFolder(), "long.ann");
            Ui.Run(() =>
            {
                using (Session session = new Session())
                {
                    // 400000 points keep the export running long enough to click Прервать (abort)
                    // while it works.
                    for (int i = 0; i < 400000; i++)
                    {
                        GeographicalObjectInfo point = new GeographicalObjectInfo { Label = "", Coment = "" };
                        point.Points = new[] { new PointDouble(i, i) };
                        session.Points.Add(point);
                    }
                    session.Start(output, 1);
                    // The single progress bar of the status strip, read to see that the export has
                    // started work.
                    ToolStripProgressBar progress = Ui.All(session.Form).OfType<StatusStrip>().Single().Items.OfType<ToolStripProgressBar>().Single();
                    // The first step of the bar shows the export is busy preparing the points, as
                    // the status then says.
                    Ui.WaitFor(() => progress.Value > 0);
                    Assert.StartsWith("Подготовка: Геообъекты (точки)", session.Status);
                    Assert.True(session.Item("Прервать").Enabled);
                    session.Item("Прервать").PerformClick();
                    Ui.WaitFor(() => !session.ExportThread.IsAlive);
                    // Lets the form handle its pending messages before the status and the menu
                    // items are read.
                    Application.DoEvents();
                    Assert.StartsWith("Прервано пользователем", session.Status);
                    Assert.True(session.Item("Выгрузить").Enabled);
                    Assert.False(session.Item("Прервать").Enabled);
                    // An aborted export leaves no .ann behind.
                    Assert.False(File.Exists(output));

                    // Closed while the export waits for the window: the export ends before the window goes.
                    session.Start(output, 1);
                    // Waits until the export is preparing and then a little longer, so the form is
                    // closed in the middle of the export.
                    Ui.WaitFor(() => session.Status.StartsWith("Подготовка"));
                    Thread.Sleep(200);
                    session.Form.Close();
                    Assert.False(session.ExportThread.IsAlive);
                }
            });
        }
    }
}
