using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MapInfoConverter.Tests
{
    /// <summary>
    /// The main window as a user drives it: menu clicks, and answers to the windows they open.
    /// Runs on the UI thread of Ui.
    /// </summary>
    internal class Session : IDisposable
    {
        public readonly MainForm Form;
        /// <summary>Captions and texts of the message boxes shown, in order.</summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>The button pressed in a message box that asks Yes, No or Cancel.</summary>
        public string Answer = "Yes";
        public Action<SelectType> OnSelectType = delegate { };
        public Action<FormChangeProjection> OnProjection = delegate { };
        private string file;
        private int filterIndex;

        public Session(bool keepSettings = false)
        {
            if (!keepSettings) File.Delete(SettingsFile);
            Form = new MainForm();
            Form.Show();
            Application.DoEvents();
        }

        public static string SettingsFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "converter.xml"); }
        }

        public List<GeographicalObjectInfo> Conturs { get { return (List<GeographicalObjectInfo>)Ui.Field(Form, "conturs"); } }
        public List<GeographicalObjectInfo> Lines { get { return (List<GeographicalObjectInfo>)Ui.Field(Form, "lines"); } }
        public List<GeographicalObjectInfo> Points { get { return (List<GeographicalObjectInfo>)Ui.Field(Form, "points"); } }

        public ToolStripMenuItem Item(string text)
        {
            MenuStrip menu = Ui.All(Form).OfType<MenuStrip>().Single();
            return menu.Items.Cast<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(i.DropDownItems.Cast<ToolStripMenuItem>()))
                .Single(i => i.Text == text);
        }

        public string Status
        {
            get { return Ui.All(Form).OfType<StatusStrip>().Single().Items.OfType<ToolStripStatusLabel>().Single().Text; }
        }

        /// <summary>Clicks a menu item and answers every window it opens.</summary>
        public void Click(string text)
        {
            Ui.WithDialogs(Respond, () => Item(text).PerformClick());
        }

        public void Load(string path)
        {
            file = path;
            Click("Загрузить");
        }

        /// <summary>Выгрузить to path (filter 1 Atlas GIS, 2 MapInfo), then waits for the export to end.</summary>
        public void Export(string path, int filter)
        {
            Start(path, filter);
            Ui.WaitFor(() => ExportThread == null || !ExportThread.IsAlive);
            Application.DoEvents();
        }

        /// <summary>Выгрузить to path; the export goes on in its thread.</summary>
        public void Start(string path, int filter)
        {
            file = path;
            filterIndex = filter;
            Click("Выгрузить");
        }

        public Thread ExportThread { get { return (Thread)Ui.Field(Form, "exportThread"); } }

        private void Respond(Form window)
        {
            if (window is SelectType)
            {
                OnSelectType((SelectType)window);
                window.Close();
            }
            else if (window is FormChangeProjection)
            {
                OnProjection((FormChangeProjection)window);
                window.Close();
            }
            else if (window.GetType().Name == "MessageBoxForm")
            {
                Messages.Add(window.Text);
                Button[] buttons = Ui.All(window).OfType<Button>().ToArray();
                (buttons.FirstOrDefault(b => b.Text == Answer) ?? buttons[0]).PerformClick();
            }
            else if (window.GetType().Name == "DialogForm")
            {
                // Mono's file dialog: the editable combo box is the file name, the other one the filter.
                ComboBox[] boxes = Ui.All(window).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToArray();
                if (filterIndex > 0) boxes.Single(c => c.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = filterIndex - 1;
                boxes.Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                Ui.All(window).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            }
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }

    /// <summary>MapInfo Interchange tables written for the tests (Windows-1251).</summary>
    internal static class Tables
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Writes name.mif, name.mid and an empty name.tab; returns the .tab path.</summary>
        public static string Write(string folder, string name, string coordSys, string objects, string rows)
        {
            string header = "Version 300\nCharset \"WindowsCyrillic\"\nDelimiter \",\"\n" + coordSys
                + "Columns 3\n  Code Integer\n  Name Char(50)\n  Note Char(50)\nData\n\n";
            Encoding cyrillic = Encoding.GetEncoding(1251);
            File.WriteAllText(Path.Combine(folder, name + ".mif"), (header + objects).Replace("\n", "\r\n"), cyrillic);
            File.WriteAllText(Path.Combine(folder, name + ".mid"), rows.Replace("\n", "\r\n"), cyrillic);
            string tab = Path.Combine(folder, name + ".tab");
            File.WriteAllText(tab, "");
            return tab;
        }

        public const string TransverseMercator = "CoordSys Earth Projection 8, 1001, \"m\", 39, 0, 1, 7500000, 0 Bounds (7000000, 5000000) (8000000, 7000000)\n";

        /// <summary>Region, Pline Multiple, Line, Point and Text, one .mid row each.</summary>
        public const string Objects =
            "Region 1\n  4\n7500000 6000000\n7600000 6000000\n7600000 6100000\n7500000 6000000\n    Pen (1,2,0)\n    Brush (2,16777215,16777215)\n"
            + "Pline Multiple 2\n  2\n7500000 6000000\n7600000 6000000\n  2\n7500000 6100000\n7600000 6100000\n    Pen (2,2,16711680)\n"
            + "Line 7500000 6000000 7600000 6000000\n    Pen (1,2,255)\n"
            + "Point 7500000 6000000\n    Symbol (35,0,12)\n"
            + "Text\n    \"Надпись\"\n    7600000 6000000 7610000 6010000\n    Font (\"Arial\",0,0,0)\n";

        public const string Rows = "5,\"Лес \"\"густой\"\"\",\"первый\"\n7,\"Дорога\",\"вторая\"\n8,\"Тропа\",\"третья\"\n9,\"Село\",\"четвёртая\"\n10,\"Текст\",\"пятая\"\n";
    }
}
