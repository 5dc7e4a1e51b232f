/*
 * Loads geographic objects from .tab and .ann files into three editable grids (polygons, lines,
 * points) and exports them on a worker thread. Reading goes through LoaderWrapper.LoadTab and
 * LoaderAGWrapper.LoadAnn, which fill the shared conturs, lines and points lists that the grids
 * are bound to. Export builds one comma-separated text in code page 1251 in memory, then writes it
 * as is or hands it to MPLoader, and can also write the same objects into a SQLite file. The
 * worker reports progress through Invoke, so the UI thread must keep pumping messages while it
 * waits for the worker to stop. Window bounds, folders and the two option checks persist in
 * converter.xml beside the executable.
 */
namespace MapInfoConverter
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using Maler;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Grid rows are the GeographicalObjectInfo objects held in the lists, so edits made in a grid
    /// change what Export later writes.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Signalled to ask the running export to stop. A new one is created for each export and
        /// handed to the worker inside SettingThread. Once set it stays set, so every later
        /// WaitOne(0) check keeps reporting cancellation.
        /// </summary>
        private ManualResetEvent stopEvent;
        /// <summary>
        /// Set when the form starts closing; UpdateProgress and ExportThreadProc test it so the
        /// worker stops calling Invoke on a form that is going away.
        /// </summary>
        private bool closing;
        /// <summary>
        /// Worker running ExportThreadProc; StopExport polls IsAlive on it. Null until the first
        /// export.
        /// </summary>
        private Thread exportThread;
        /// <summary>
        /// Percentage for the current export phase, written by the worker and read by ShowProgress
        /// on the UI thread.
        /// </summary>
        private int progressPercent;
        /// <summary>
        /// Returned by each loader call and passed back into the next one, across files and across
        /// reads.
        /// </summary>
        private SettingSelectForm settingSelectForm;
        private IContainer components;
        private OpenFileDialog openFileDialog;
        private XtraTabControl tabControl;
        private XtraTabPage tabPageContur;
        private GridControl gridControlContur;
        private GridView gridViewContur;
        private GridColumn gridColumnLabelContur;
        private GridColumn gridColumnCodeContur;
        private RepositoryItemLookUpEdit repositoryItemLookUpEditContur;
        private XtraTabPage tabPageLines;
        private GridControl gridControlLines;
        private GridView gridViewLines;
        private GridColumn gridColumnLabelLines;
        private GridColumn gridColumnCodeLines;
        private RepositoryItemLookUpEdit repositoryItemLookUpEditLines;
        private SaveFileDialog saveFileDialog;
        private GridColumn gridColumnNumberContur;
        private GridColumn gridColumnNumberLines;
        private RepositoryItemTextEdit repositoryItemTextEditContur;
        private RepositoryItemTextEdit repositoryItemTextEditLines;
        private XtraTabPage tabPagePoints;
        private GridControl gridControlPoints;
        private GridView gridViewPoints;
        private GridColumn gridColumnNumberPoints;
        private GridColumn gridColumnCodePoints;
        private GridColumn gridColumnLabelPoints;
        private RepositoryItemLookUpEdit repositoryItemLookUpEditPoints;
        private RepositoryItemTextEdit repositoryItemTextEditPoints;
        private BarManager barManager;
        /// <summary>
        /// Polygon, line and point objects. The loaders append to them, the grids bind to them, and
        /// Export reads them from the worker thread in this order: polygons, lines, points.
        /// </summary>
        private List<GeographicalObjectInfo> conturs = new List<GeographicalObjectInfo>();
        private List<GeographicalObjectInfo> lines = new List<GeographicalObjectInfo>();
        private List<GeographicalObjectInfo> points = new List<GeographicalObjectInfo>();
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Phase text shown before the percentage in the status bar; Export replaces it at each
        /// phase and with the final result.
        /// </summary>
        private string progressText = "";
        /// <summary>
        /// Last percentage sent to the UI. Export calls UpdateProgress only when the percentage
        /// changes, so each phase costs at most one Invoke per distinct percentage, however many
        /// objects there are.
        /// </summary>
        private int lastProgress = -1;
        private BarButtonItem barButtonItemCreateContextMenu;
        private BarButtonItem barButtonItemCreateContextMenuBorder;
        private PopupMenu popupMenu;
        private BarEditItem barEditItemCode;
        private RepositoryItemLookUpEdit repositoryItemLookUpEditPopup;
        private BarEditItem barEditItemLabel;
        private RepositoryItemTextEdit repositoryItemTextEditPopup;
        private Bar barStatus;
        private BarEditItem barEditItemProgressBarMenu;
        private RepositoryItemProgressBar repositoryItemProgressBarMenu;
        private BarEditItem barEditItemProgressBar;
        private RepositoryItemProgressBar repositoryItemProgressBar;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemTextEdit repositoryItemTextEditPopupMenu;
        private BarStaticItem barStaticItemProgress;
        private Bar barMainMenu;
        private BarButtonItem barButtonItemRead;
        private BarButtonItem barButtonItemWrite;
        private BarButtonItem barButtonItemAbort;
        private BarButtonItem barButtonItemHelp;
        private BarSubItem barSubItemOptions;
        private BarCheckItem barCheckItemAddText;
        private BarCheckItem barCheckItemSaveSqlite;
        private GridColumn gridColumnComentContur;
        private GridColumn gridColumnComentLines;
        private GridColumn gridColumnComentPoints;
        private RepositoryItemMemoExEdit repositoryItemMemoExEditContur;
        private RepositoryItemMemoExEdit repositoryItemMemoExEditLines;
        private RepositoryItemMemoExEdit repositoryItemMemoExEditPoints;
        public MainForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Folder of the running assembly; holds converter.xml and is the default folder for both
        /// file dialogs.
        /// </summary>
        public static string ExePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set before StopExport so the worker skips its remaining Invoke calls while the form
            // waits for it.
            this.closing = true;
            this.StopExport();
            try
            {
                // The state is saved, but the window is set to Normal first, so Location and Size
                // below record the restored bounds rather than maximized or minimized ones.
                FormWindowState windowState = base.WindowState;
                base.WindowState = FormWindowState.Normal;
                SettingsMapConverter obj = new SettingsMapConverter(
                    base.Location, 
                    base.Size, 
                    windowState, 
                    this.openFileDialog.InitialDirectory, 
                    this.saveFileDialog.InitialDirectory, 
                    this.barCheckItemAddText.Checked, 
                    this.barCheckItemSaveSqlite.Checked
                );
                // Serialized to memory first and then written in one piece to converter.xml,
                // overwriting it; any failure is swallowed so closing goes on.
                XmlSerializer serializer = new XmlSerializer(typeof(SettingsMapConverter));
                MemoryStream stream = new MemoryStream();
                serializer.Serialize(stream, obj);
                byte[] buffer = stream.ToArray();
                FileStream fileStream = new FileStream(Path.Combine(ExePath, "converter.xml"), FileMode.Create);
                fileStream.Write(buffer, 0, buffer.Length);
                fileStream.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// A right-click on a selection of more than one row opens a popup that sets the code or
        /// the label of every selected row at once. Columns[1] and Columns[2] are Code and Label
        /// because InitializeComponent adds Number, Code, Label and Coment in that order in every
        /// grid. A click on any other column shows the popup with both editors hidden.
        /// </summary>
        private void gridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            GridView view = (GridView)sender;
            if (e.Button == MouseButtons.Right && (view.GetSelectedRows().Length > 1))
            {
                this.barEditItemLabel.Visibility = BarItemVisibility.Never;
                this.barEditItemCode.Visibility = BarItemVisibility.Never;
                // The popup reuses the clicked grid's own look-up editor, so it lists that grid's
                // palette. Its DataSource must be a PaletteInfo array with at least one entry,
                // whose first code becomes the default.
                RepositoryItemLookUpEdit columnEdit = (RepositoryItemLookUpEdit)view.Columns[1].ColumnEdit;
                this.barEditItemCode.Edit = columnEdit;
                PaletteInfo[] source = (PaletteInfo[])columnEdit.DataSource;
                this.barEditItemCode.EditValue = source[0].Code;
                this.barEditItemLabel.EditValue = "";
                if (e.Column == view.Columns[1])
                {
                    this.barEditItemCode.Visibility = BarItemVisibility.Always;
                }
                else if (e.Column == view.Columns[2])
                {
                    this.barEditItemLabel.Visibility = BarItemVisibility.Always;
                }
                // The popup position is the click point shifted by the form and tab control
                // positions and by the main menu height.
                Point p = new Point(e.X + base.Location.X, e.Y + this.Location.Y + this.tabControl.Location.Y);
                p = new Point(p.X, p.Y + this.barMainMenu.Size.Height);
                // Tag carries the grid view so the HiddenEditor handlers know which grid's
                // selected rows to update.
                this.barEditItemCode.Tag = view;
                this.barEditItemLabel.Tag = view;
                this.popupMenu.ShowPopup(p);
            }
        }

        /// <summary>
        /// Only data rows are painted, since negative handles are not list rows. The label text of
        /// each line takes that object's pencolor; the points grid has no such handler.
        /// </summary>
        private void gridViewLines_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                GeographicalObjectInfo info = this.gridViewLines.GetRow(e.RowHandle) as GeographicalObjectInfo;
                if (e.Column == this.gridColumnLabelLines)
                {
                    e.Appearance.ForeColor = info.pencolor;
                }
            }
        }

        /// <summary>
        /// Same as for lines: the polygon label cell is drawn in the object's pencolor.
        /// </summary>
        private void gridViewContur_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                GeographicalObjectInfo info = this.gridViewContur.GetRow(e.RowHandle) as GeographicalObjectInfo;
                if (e.Column == this.gridColumnLabelContur)
                {
                    e.Appearance.ForeColor = info.pencolor;
                }
            }
        }

        /// <summary>
        /// Runs when the popup label editor closes. It writes the editor's text into Label of every
        /// selected row of the view stored in Tag, then refreshes the grid so the new values show.
        /// If nothing was typed, EditValue is still the empty string set in gridView_RowCellClick,
        /// and that is what gets written.
        /// </summary>
        private void barEditItemLabel_HiddenEditor(object sender, ItemClickEventArgs e)
        {
            BarEditItem item = (BarEditItem)sender;
            GridView tag = (GridView)item.Tag;
            int[] selectedRows = tag.GetSelectedRows();
            string editValue = (string)item.EditValue;
            for (int i = 0; i < selectedRows.Length; i++)
            {
                GeographicalObjectInfo info = tag.GetRow(selectedRows[i]) as GeographicalObjectInfo;
                info.Label = editValue;
            }
            tag.GridControl.RefreshDataSource();
        }

        /// <summary>
        /// Same pattern for the code: the chosen look-up value, an int Code, is written into every
        /// selected row. Without a new choice it is the first palette code preset in
        /// gridView_RowCellClick.
        /// </summary>
        private void barEditItemCode_HiddenEditor(object sender, ItemClickEventArgs e)
        {
            BarEditItem item = (BarEditItem)sender;
            GridView tag = (GridView)item.Tag;
            int[] selectedRows = tag.GetSelectedRows();
            int editValue = (int)item.EditValue;
            for (int i = 0; i < selectedRows.Length; i++)
            {
                GeographicalObjectInfo info = tag.GetRow(selectedRows[i]) as GeographicalObjectInfo;
                info.Code = editValue;
            }
            tag.GridControl.RefreshDataSource();
        }

        /// <summary>
        /// Worker entry point. It locks the menu through Invoke, runs Export, then unlocks the
        /// menu, except while closing, when FormClosing is waiting for this thread to end.
        /// </summary>
        private void ExportThreadProc(object settings)
        {
            base.Invoke(new EventHandler(this.OnExportStarted));
            Export((SettingThread)settings);
            if (!closing)
                base.Invoke(new EventHandler(this.OnExportFinished));
        }

        /// <summary>
        /// Runs on the UI thread. Read, Write and Options are disabled so no new read or export can
        /// start mid-export; Abort is the only action left enabled.
        /// </summary>
        private void OnExportStarted(object sender, EventArgs e)
        {
            this.barButtonItemRead.Enabled = this.barButtonItemWrite.Enabled = false;
            this.barButtonItemAbort.Enabled = true;
            this.barSubItemOptions.Enabled = false;
        }

        /// <summary>
        /// Returns the menu to its idle state after an export ends, whatever the outcome.
        /// </summary>
        private void OnExportFinished(object sender, EventArgs e)
        {
            this.barButtonItemRead.Enabled = this.barButtonItemWrite.Enabled = true;
            this.barButtonItemAbort.Enabled = false;
            this.barSubItemOptions.Enabled = true;
        }

        /// <summary>
        /// Signals the worker and waits for it to end. The wait pumps messages with DoEvents
        /// instead of blocking in Join because the worker calls Invoke, which blocks until the UI
        /// thread runs the delegate; a blocked UI thread would leave both threads waiting on each
        /// other. The worker checks the event only every 50 items, so the wait lasts until its next
        /// check. Does nothing before the first export.
        /// </summary>
        private void StopExport()
        {
            if ((this.exportThread != null) && (this.stopEvent != null))
            {
                this.stopEvent.Set();
                while (this.exportThread.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
            }
        }

        private void barButtonItemHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            InfoProg prog = new InfoProg();
            prog.ShowDialog(this);
        }

        private void barButtonItemAbort_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.StopExport();
        }

        /// <summary>
        /// Starts an export when any list has objects; otherwise shows a warning that nothing is
        /// loaded.
        /// </summary>
        private void barButtonItemWrite_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (((this.points.Count > 0) || (this.lines.Count > 0)) || (this.conturs.Count > 0))
            {
                // Commits any cell still being edited, so the last typed values are in the objects
                // before the worker reads them.
                this.gridViewContur.CloseEditor();
                this.gridViewLines.CloseEditor();
                this.gridViewPoints.CloseEditor();
                DialogResult result = this.saveFileDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Settings are copied into a SettingThread, so the worker reads no dialogs or
                    // check items. The dialog keeps the chosen folder and the bare file name for
                    // next time. FilterIndex is 1-based over the save filter: 1 is the .ann entry
                    // and 2 the .tab entry.
                    this.exportThread = new Thread(new ParameterizedThreadStart(this.ExportThreadProc));
                    SettingThread thread = new SettingThread
                    {
                        FileName = this.saveFileDialog.FileName
                    };
                    this.saveFileDialog.InitialDirectory = Path.GetDirectoryName(this.saveFileDialog.FileName);
                    this.saveFileDialog.FileName = Path.GetFileName(this.saveFileDialog.FileName);
                    // A fresh event for each export, shared by the form field (for StopExport) and
                    // the settings (for Export).
                    this.stopEvent = new ManualResetEvent(false);
                    thread.FilterIndex = this.saveFileDialog.FilterIndex;
                    thread.StopEvent = this.stopEvent;
                    thread.AddText = this.barCheckItemAddText.Checked;
                    thread.SaveSqlite = this.barCheckItemSaveSqlite.Checked;
                    this.exportThread.Start(thread);
                }
            }
            else
            {
                MessageBox.Show(this, "Данные для экспорта не загружены. Для экспорта данных откройте первый файл в формате MapInfo tab или Atlas GIS ann.", "Экспорт", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Loads the selected files into the lists. If data is already loaded, Yes clears
        /// everything first, No appends to it, and Cancel returns before any file is read.
        /// </summary>
        private void barButtonItemRead_ItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult result = this.openFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.barStaticItemProgress.Caption = "";
                this.barEditItemProgressBar.EditValue = 0;
                if (((this.lines.Count > 0) || (this.conturs.Count > 0)) || (this.points.Count > 0))
                {
                    DialogResult result2 = MessageBox.Show(this, "Вы загрузили первый слой. Добавить данные или заменить?\r\nДля замены нажмите \"Ок\" иначе \"Добавить\".", "Добавить или заменить", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                    if (result2 == DialogResult.Cancel)
                    {
                        return;
                    }
                    if (result2 == DialogResult.Yes)
                    {
                        // The grids are unbound first, so none of them stays bound to a list while
                        // it is emptied.
                        this.gridControlContur.DataSource = null;
                        this.gridControlLines.DataSource = null;
                        this.gridControlPoints.DataSource = null;
                        this.lines.Clear();
                        this.conturs.Clear();
                        this.points.Clear();
                    }
                }
                // All selected files share one folder, so each full path is that folder plus a
                // SafeFileNames entry. Extensions are compared in lower case; files that are
                // neither .tab nor .ann are skipped.
                this.openFileDialog.InitialDirectory = Path.GetDirectoryName(this.openFileDialog.FileName);
                for (int i = 0; i < this.openFileDialog.SafeFileNames.Length; i++)
                {
                    string extension = Path.GetExtension(this.openFileDialog.SafeFileNames[i]).ToLower();
                    if (extension == ".tab")
                    {
                        // The loader appends into the three lists; the SettingSelectForm it
                        // returns is passed into the next call.
                        this.settingSelectForm = LoaderWrapper.LoadTab(Path.Combine(Path.GetDirectoryName(this.openFileDialog.FileName), this.openFileDialog.SafeFileNames[i]), this, this.conturs, this.lines, this.points, this.settingSelectForm);
                    }
                    else if (extension == ".ann")
                    {
                        this.settingSelectForm = LoaderAGWrapper.LoadAnn(Path.Combine(Path.GetDirectoryName(this.openFileDialog.FileName), this.openFileDialog.SafeFileNames[i]), this, this.conturs, this.lines, this.points, this.settingSelectForm);
                    }
                }
                // Setting null and then the list again makes each grid rebind to its list, which
                // may be the same instance with new rows. An empty list leaves its grid unbound.
                this.gridControlContur.DataSource = null;
                this.gridControlLines.DataSource = null;
                this.gridControlPoints.DataSource = null;
                if (this.conturs.Count > 0)
                {
                    this.gridControlContur.DataSource = this.conturs;
                }
                if (this.lines.Count > 0)
                {
                    this.gridControlLines.DataSource = this.lines;
                }
                if (this.points.Count > 0)
                {
                    this.gridControlPoints.DataSource = this.points;
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. It builds the whole output as text in memory: a fixed header
        /// line, then one record per polygon, per line object and per point, each made of a header
        /// line followed by coordinate lines. Every piece is converted from the default encoding to
        /// code page 1251 before it is written. Unless cancelled, the buffer is saved as is or
        /// through MPLoader, and with SaveSqlite on the same objects also go into a .sqlite file.
        /// Failures end up in the status text and are not thrown.
        /// </summary>
        private void Export(SettingThread settings)
        {
            bool addText = settings.AddText;
            bool saveSqlite = settings.SaveSqlite;
            string fileName = settings.FileName;
            ManualResetEvent cancelEvent = settings.StopEvent;
            MemoryStream stream = new MemoryStream();
            // Fixed first line of every output, written before any object.
            string line = "textence,number,pencolor,symbol,lenght,square\r\n";
            byte[] array = Encoding.Convert(Encoding.Default, Encoding.GetEncoding(1251), Encoding.Default.GetBytes(line));
            stream.Write(array, 0, array.Length);
            // proceed turns false once cancellation is seen; every loop tests it, so the rest of
            // the export is skipped. error holds the message shown at the end, and a later failure
            // replaces an earlier one.
            bool proceed = true;
            string error = null;
            this.lastProgress = -1;
            this.progressText = "";
            if (this.conturs.Count > 0)
            {
                this.progressText = "Подготовка: Геообъекты (полигоны) : ";
            }
            for (int i = 0; (i < this.conturs.Count) && proceed; i++)
            {
                // Example: item 3 of 8 gives 300 / 8 = 37 percent. Because of the integer
                // division, 100 is only shown by the final status.
                this.progressPercent = (i * 100) / this.conturs.Count;
                if (this.lastProgress != this.progressPercent)
                {
                    this.lastProgress = this.progressPercent;
                    this.UpdateProgress();
                }
                // Cancellation is polled on every 50th item, starting at item 0, with a zero
                // timeout so the poll never blocks. The item where it is seen is still written,
                // and the loop ends before the next one.
                if (((i % 50) == 0) && ((cancelEvent != null) && cancelEvent.WaitOne(0)))
                {
                    proceed = false;
                }
                GeographicalObjectInfo info = this.conturs[i];
                line = "";
                // Record header: the quoted code, then the quoted label only when it is non-empty,
                // the comment unquoted when AddText is on, and the 1-based index when SaveSqlite
                // is on. That index equals the Number of the matching SQLite row. Example: code
                // 12, label River, AddText off, index 0 gives "12","River",1.
                line = line + string.Format("\"{0}\"", info.Code);
                if (info.Label.Length > 0)
                {
                    line = line + string.Format(",\"{0}\"", info.Label);
                }
                if (addText)
                {
                    line = line + string.Format(",{0}", info.Coment);
                }
                if (saveSqlite)
                {
                    line = line + string.Format(",{0}", i + 1);
                }
                line = line + "\r\n";
                array = Encoding.Convert(Encoding.Default, Encoding.GetEncoding(1251), Encoding.Default.GetBytes(line));
                stream.Write(array, 0, array.Length);
                line = "";
                // Each point is written as a leading space and X,Y in the invariant culture, so
                // decimals use a dot whatever the locale. Points are joined by line breaks and the
                // last one also ends with one. Within an object, cancellation is polled on every
                // 50th point after the first.
                for (int j = 0; (j < info.Points.Length) && proceed; j++)
                {
                    if (j > 0)
                    {
                        if (((j % 50) == 0) && (cancelEvent != null) && cancelEvent.WaitOne(0))
                        {
                            proceed = false;
                        }
                        line = line + "\r\n";
                    }
                    line = line + string.Format(CultureInfo.InvariantCulture, " {0},{1}", info.Points[j].X, info.Points[j].Y);
                }
                line = line + "\r\n";
                array = Encoding.Convert(Encoding.Default, Encoding.GetEncoding(1251), Encoding.Default.GetBytes(line));
                stream.Write(array, 0, array.Length);
            }
            if (this.lines.Count > 0)
            {
                this.progressText = "Подготовка: Геообъекты (линии) : ";
            }
            for (int i = 0; (i < this.lines.Count) && proceed; i++)
            {
                this.progressPercent = (i * 100) / this.lines.Count;
                if (this.lastProgress != this.progressPercent)
                {
                    this.lastProgress = this.progressPercent;
                    this.UpdateProgress();
                }
                if (((i % 50) == 0) && ((cancelEvent != null) && cancelEvent.WaitOne(0)))
                {
                    proceed = false;
                }
                GeographicalObjectInfo info = this.lines[i];
                line = "";
                line = line + string.Format("\"{0}\"", info.Code);
                if (info.Label.Length > 0)
                {
                    line = line + string.Format(",\"{0}\"", info.Label);
                }
                if (addText)
                {
                    line = line + string.Format(",{0}", info.Coment);
                }
                if (saveSqlite)
                {
                    line = line + string.Format(",{0}", i + 1);
                }
                line = line + "\r\n";
                array = Encoding.Convert(Encoding.Default, Encoding.GetEncoding(1251), Encoding.Default.GetBytes(line));
                stream.Write(array, 0, array.Length);
                line = "";
                for (int j = 0; (j < info.Points.Length) && proceed; j++)
                {
                    if (j > 0)
                    {
                        if (((j % 50) == 0) && (cancelEvent != null) && cancelEvent.WaitOne(0))
                        {
                            proceed = false;
                        }
                        line = line + "\r\n";
                    }
                    line = line + string.Format(CultureInfo.InvariantCulture, " {0},{1}", info.Points[j].X, info.Points[j].Y);
                }
                line = line + "\r\n";
                // DependentObject -1 marks a line with no extra parts, so its record just ends
                // with a 0 line.
                if ((info.DependentObject == -1))
                {
                    line = line + "0 \r\n";
                    array = Encoding.Convert(Encoding.Default, Encoding.GetEncoding(1251), Encoding.Default.GetBytes(line));
                    stream.Write(array, 0, array.Length);
                }
                else
                {
                    array = Encoding.Convert(Encoding.Default, Encoding.GetEncoding(1251), Encoding.Default.GetBytes(line));
                    stream.Write(array, 0, array.Length);
                    // Otherwise the next DependentObject entries of the list are written as
                    // further parts of this record, each after a blank line. i is advanced past
                    // them so the outer loop does not write them again. Example: at i = 5 with
                    // DependentObject 2, lines[6] and lines[7] follow as parts, one 0 line closes
                    // the record, and the outer loop resumes at 8. The count is cut short at the
                    // end of the list.
                    int dependentCount = info.DependentObject;
                    for (int k = 0; (k < dependentCount) && (i < (this.lines.Count - 1)) && proceed; k++)
                    {
                        if (((k % 50) == 0) && (cancelEvent != null) && cancelEvent.WaitOne(0))
                        {
                            proceed = false;
                        }
                        i++;
                        // Progress follows the advanced index, so the bar keeps moving through
                        // dependent parts.
                        this.progressPercent = (i * 100) / this.lines.Count;
                        if (this.lastProgress != this.progressPercent)
                        {
                            this.lastProgress = this.progressPercent;
                            this.UpdateProgress();
                        }
                        info = this.lines[i];
                        // Parts have no header of their own, only the blank separator and their
                        // points.
                        line = "\r\n";
                        for (int j = 0; (j < info.Points.Length) && proceed; j++)
                        {
                            if (j > 0)
                            {
                                if (((j % 50) == 0) && (cancelEvent != null) && cancelEvent.WaitOne(0))
                                {
                                    proceed = false;
                                }
                                line = line + "\r\n";
                            }
                            line = line + string.Format(CultureInfo.InvariantCulture, " {0},{1}", info.Points[j].X, info.Points[j].Y);
                        }
                        line = line + "\r\n";
                        array = Encoding.Convert(Encoding.Default, Encoding.GetEncoding(1251), Encoding.Default.GetBytes(line));
                        stream.Write(array, 0, array.Length);
                    }
                    // Closing marker after the last part, the same as for a line without parts.
                    line = "0 \r\n";
                    array = Encoding.Convert(Encoding.Default, Encoding.GetEncoding(1251), Encoding.Default.GetBytes(line));
                    stream.Write(array, 0, array.Length);
                }
            }
            if (this.points.Count > 0)
            {
                this.progressText = "Подготовка: Геообъекты (точки) : ";
            }
            for (int i = 0; (i < this.points.Count) && proceed; i++)
            {
                this.progressPercent = (i * 100) / this.points.Count;
                if (this.lastProgress != this.progressPercent)
                {
                    this.lastProgress = this.progressPercent;
                    this.UpdateProgress();
                }
                if (((i % 50) == 0) && ((cancelEvent != null) && cancelEvent.WaitOne(0)))
                {
                    proceed = false;
                }
                // Point objects write only their first coordinate, so each must have at least one.
                GeographicalObjectInfo info = this.points[i];
                line = "";
                line = line + string.Format("\"{0}\"", info.Code);
                if (info.Label.Length > 0)
                {
                    line = line + string.Format(",\"{0}\"", info.Label);
                }
                if (addText)
                {
                    line = line + string.Format(",{0}", info.Coment);
                }
                if (saveSqlite)
                {
                    line = line + string.Format(",{0}", i + 1);
                }
                line = line + "\r\n";
                line = line + string.Format(CultureInfo.InvariantCulture, " {0},{1}", info.Points[0].X, info.Points[0].Y);
                line = line + "\r\n";
                array = Encoding.Convert(Encoding.Default, Encoding.GetEncoding(1251), Encoding.Default.GetBytes(line));
                stream.Write(array, 0, array.Length);
            }
            // Nothing is written if cancellation was requested at any point, because the event
            // stays set.
            if ((cancelEvent == null) || !cancelEvent.WaitOne(0))
            {
                // FilterIndex 1 (the .ann entry) writes the buffer as it is, replacing any
                // existing file.
                if (settings.FilterIndex == 1)
                {
                    try
                    {
                        using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
                        {
                            byte[] buf = stream.ToArray();
                            fileStream.Write(buf, 0, buf.Length);
                            fileStream.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        error = ex.Message;
                    }
                }
                else if (settings.FilterIndex == 2)
                {
                    // FilterIndex 2 rewinds the buffer so MPLoader can parse the same text into a
                    // VectorMap and save it. A false return from SaveMap records the file name as
                    // the error.
                    try
                    {
                        stream.Position = 0L;
                        MPLoader loader = new MPLoader();
                        VectorMap map = loader.CreateMap(stream, true);
                        bool saved = loader.SaveMap(map, fileName, null, "", false);
                        if (!saved) error = fileName;
                    }
                    catch (Exception ex)
                    {
                        error = ex.Message;
                    }
                }
            }
            // Extra parameters go to a file named like the output but with a .sqlite extension. It
            // is written even if the main file failed, but not after cancellation.
            if (saveSqlite && ((cancelEvent == null) || !cancelEvent.WaitOne(0)))
            {
                string filename = Path.ChangeExtension(fileName, ".sqlite");
                try
                {
                    // If the old file cannot be deleted, it is reused: its three tables are
                    // dropped so the CREATE statements below do not hit existing tables.
                    bool deleteFailed = false;
                    if (File.Exists(filename))
                    {
                        try
                        {
                            File.Delete(filename);
                        }
                        catch
                        {
                            deleteFailed = true;
                        }
                    }
                    SQLiteConnection cnn = new SQLiteConnection("Data Source=" + filename);
                    cnn.Open();
                    try
                    {
                        SQLiteCommand command = new SQLiteCommand(cnn);
                        if (deleteFailed)
                        {
                            try
                            {
                                command.CommandText = "DROP TABLE Contur";
                                command.ExecuteNonQuery();
                            }
                            catch
                            {
                                command.CommandText = "";
                                command.ExecuteNonQuery();
                            }
                            try
                            {
                                command.CommandText = "DROP TABLE Lines";
                                command.ExecuteNonQuery();
                            }
                            catch
                            {
                                command.CommandText = "";
                                command.ExecuteNonQuery();
                            }
                            try
                            {
                                command.CommandText = "DROP TABLE FRAMEWORK";
                                command.ExecuteNonQuery();
                            }
                            catch
                            {
                                command.CommandText = "";
                                command.ExecuteNonQuery();
                            }
                        }
                        {
                            // Each table has Number, the 1-based list index that matches the
                            // number in the text records, and Data, whose SQL text comes from
                            // SQLiteDataStr and is placed into the INSERT statement exactly as
                            // returned.
                            command.CommandText = "CREATE TABLE Contur (Number INTEGER, Data TEXT)";
                            command.ExecuteNonQuery();
                            command.CommandText = "CREATE TABLE Lines (Number INTEGER, Data TEXT)";
                            command.ExecuteNonQuery();
                            command.CommandText = "CREATE TABLE FRAMEWORK (Number INTEGER, Data TEXT)";
                            command.ExecuteNonQuery();
                        }
                        if (this.conturs.Count > 0)
                        {
                            this.progressText = "Создание файла PSM-Контуры";
                        }
                        // All inserts run in one transaction: any failure rolls everything back
                        // and rethrows to the catch below, which records the message. A
                        // cancellation seen here stops the loops, but rows already inserted are
                        // still committed. Lines get one row per list entry, dependent parts
                        // included, so numbering here follows the list rather than the text
                        // records.
                        SQLiteTransaction transaction = cnn.BeginTransaction();
                        try
                        {
                            for (int i = 0; (i < this.conturs.Count) && proceed; i++)
                            {
                                this.progressPercent = (i * 100) / this.conturs.Count;
                                if (this.lastProgress != this.progressPercent)
                                {
                                    this.lastProgress = this.progressPercent;
                                    this.UpdateProgress();
                                }
                                if (((i % 50) == 0) && ((cancelEvent != null) && cancelEvent.WaitOne(0)))
                                {
                                    proceed = false;
                                }
                                GeographicalObjectInfo contur = this.conturs[i];
                                command.CommandText = "INSERT INTO Contur VALUES" + string.Format("({0},{1})", i + 1, contur.SQLiteDataStr);
                                command.ExecuteNonQuery();
                            }
                            if (this.lines.Count > 0)
                            {
                                this.progressText = "Создание файла PSM-Линии";
                            }
                            for (int i = 0; (i < this.lines.Count) && proceed; i++)
                            {
                                this.progressPercent = (i * 100) / this.lines.Count;
                                if (this.lastProgress != this.progressPercent)
                                {
                                    this.lastProgress = this.progressPercent;
                                    this.UpdateProgress();
                                }
                                if (((i % 50) == 0) && ((cancelEvent != null) && cancelEvent.WaitOne(0)))
                                {
                                    proceed = false;
                                }
                                GeographicalObjectInfo lineInfo = this.lines[i];
                                command.CommandText = "INSERT INTO Lines VALUES" + string.Format("({0},{1})", i + 1, lineInfo.SQLiteDataStr);
                                command.ExecuteNonQuery();
                            }
                            if (this.points.Count > 0)
                            {
                                this.progressText = "Создание файла PSM-Точки";
                            }
                            for (int i = 0; (i < this.points.Count) && proceed; i++)
                            {
                                this.progressPercent = (i * 100) / this.points.Count;
                                if (this.lastProgress != this.progressPercent)
                                {
                                    this.lastProgress = this.progressPercent;
                                    this.UpdateProgress();
                                }
                                if (((i % 50) == 0) && ((cancelEvent != null) && cancelEvent.WaitOne(0)))
                                {
                                    proceed = false;
                                }
                                GeographicalObjectInfo point = this.points[i];
                                command.CommandText = "INSERT INTO FRAMEWORK VALUES" + string.Format("({0},{1})", i + 1, point.SQLiteDataStr);
                                command.ExecuteNonQuery();
                            }
                        }
                        catch
                        {
                            transaction.Rollback();
                            throw;
                        }
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        error = ex.Message;
                    }
                    cnn.Close();
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
            }
            // Final status: an error message comes first, then success at 100 percent, then the
            // cancelled text, since a set event means the user stopped the export.
            if (error != null)
            {
                this.progressText = "Ошибка: " + error + " ";
                this.UpdateProgress();
            }
            else if ((cancelEvent == null) || !cancelEvent.WaitOne(0))
            {
                this.progressText = "Ok";
                this.progressPercent = 100;
                this.UpdateProgress();
            }
            else
            {
                this.progressText = "Прервано пользователем";
                this.UpdateProgress();
            }

            stream.Close();
        }

        /// <summary>
        /// Called from the worker. Invoke blocks the worker until ShowProgress has run on the UI
        /// thread, so the fields it shows cannot change while they are being read. Skipped once the
        /// form is closing.
        /// </summary>
        private void UpdateProgress()
        {
            if (!this.closing)
            {
                base.Invoke(new EventHandler(this.ShowProgress));
            }
        }

        /// <summary>
        /// Shows the phase text followed by the completion percentage.
        /// </summary>
        private void ShowProgress(object sender, EventArgs e)
        {
            this.barEditItemProgressBar.EditValue = this.progressPercent;
            this.barStaticItemProgress.Caption = this.progressText + string.Format("Выполнено {0}%", this.progressPercent);
        }

        /// <summary>
        /// Runs before Shown, so when converter.xml exists the saved folders read there replace
        /// these defaults. The palettes become the look-up sources of the Code columns, and
        /// gridView_RowCellClick reads them back as PaletteInfo arrays.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.openFileDialog.InitialDirectory = ExePath;
            this.saveFileDialog.InitialDirectory = ExePath;
            this.repositoryItemLookUpEditContur.DataSource = Palettes.ContourPalette;
            this.repositoryItemLookUpEditLines.DataSource = Palettes.LinePalette;
            this.repositoryItemLookUpEditPoints.DataSource = Palettes.PointPalette;
        }

        /// <summary>
        /// Restores the settings saved by MainForm_FormClosing. DTD processing is prohibited and no
        /// resolver is used while reading the XML. A missing or unreadable file is ignored and the
        /// defaults stay in place.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            try
            {
                FileStream stream = new FileStream(Path.Combine(ExePath, "converter.xml"), FileMode.Open);
                byte[] buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);
                stream.Close();
                XmlSerializer serializer = new XmlSerializer(typeof(SettingsMapConverter));
                MemoryStream stream2 = new MemoryStream(buffer);
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                SettingsMapConverter converter = (SettingsMapConverter)serializer.Deserialize(XmlReader.Create(stream2, readerSettings));
                // A manual start position lets the saved Location take effect.
                this.StartPosition = FormStartPosition.Manual;
                this.Location = converter.LocationForm;
                this.Size = converter.SizeForm;
                this.WindowState = converter.formWindowState;
                this.openFileDialog.InitialDirectory = converter.lastFileNameOpen;
                this.saveFileDialog.InitialDirectory = converter.lastFileNameSave;
                this.barCheckItemAddText.Checked = converter.bAddText;
                this.barCheckItemSaveSqlite.Checked = converter.bSaveSqlite;
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each of the three tabs gets a grid with the same four columns in the same order: a
        /// read-only number bound to __index, Code through a look-up that stores Code and shows
        /// Name, Label through a text editor, and Coment through a memo popup.
        /// gridView_RowCellClick depends on that order. The open dialog allows several files, the
        /// save dialog's filter order defines FilterIndex in Export, and the popup menu holds the
        /// two bar editors used for bulk edits.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageContur = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlContur = new DevExpress.XtraGrid.GridControl();
            this.gridViewContur = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnNumberContur = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCodeContur = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditContur = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumnLabelContur = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditContur = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumnComentContur = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoExEditContur = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.tabPageLines = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlLines = new DevExpress.XtraGrid.GridControl();
            this.gridViewLines = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnNumberLines = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCodeLines = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditLines = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumnLabelLines = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditLines = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumnComentLines = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPagePoints = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlPoints = new DevExpress.XtraGrid.GridControl();
            this.gridViewPoints = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnNumberPoints = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCodePoints = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditPoints = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumnLabelPoints = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditPoints = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumnComentPoints = new DevExpress.XtraGrid.Columns.GridColumn();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.barEditItemProgressBar = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barStaticItemProgress = new DevExpress.XtraBars.BarStaticItem();
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.barButtonItemRead = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemWrite = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAbort = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemOptions = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItemAddText = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemSaveSqlite = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemCreateContextMenu = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCreateContextMenuBorder = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemCode = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEditPopup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barEditItemLabel = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEditPopup = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItemProgressBarMenu = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBarMenu = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditPopupMenu = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.repositoryItemMemoExEditLines = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repositoryItemMemoExEditPoints = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            ((ISupportInitialize)this.tabControl).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageContur.SuspendLayout();
            ((ISupportInitialize)this.gridControlContur).BeginInit();
            ((ISupportInitialize)this.gridViewContur).BeginInit();
            ((ISupportInitialize)this.repositoryItemLookUpEditContur).BeginInit();
            ((ISupportInitialize)this.repositoryItemTextEditContur).BeginInit();
            ((ISupportInitialize)this.repositoryItemMemoExEditContur).BeginInit();
            this.tabPageLines.SuspendLayout();
            ((ISupportInitialize)this.gridControlLines).BeginInit();
            ((ISupportInitialize)this.gridViewLines).BeginInit();
            ((ISupportInitialize)this.repositoryItemLookUpEditLines).BeginInit();
            ((ISupportInitialize)this.repositoryItemTextEditLines).BeginInit();
            this.tabPagePoints.SuspendLayout();
            ((ISupportInitialize)this.gridControlPoints).BeginInit();
            ((ISupportInitialize)this.gridViewPoints).BeginInit();
            ((ISupportInitialize)this.repositoryItemLookUpEditPoints).BeginInit();
            ((ISupportInitialize)this.repositoryItemTextEditPoints).BeginInit();
            ((ISupportInitialize)this.barManager).BeginInit();
            ((ISupportInitialize)this.repositoryItemProgressBar).BeginInit();
            ((ISupportInitialize)this.repositoryItemLookUpEditPopup).BeginInit();
            ((ISupportInitialize)this.repositoryItemTextEditPopup).BeginInit();
            ((ISupportInitialize)this.repositoryItemProgressBarMenu).BeginInit();
            ((ISupportInitialize)this.repositoryItemTextEdit1).BeginInit();
            ((ISupportInitialize)this.repositoryItemTextEditPopupMenu).BeginInit();
            ((ISupportInitialize)this.popupMenu).BeginInit();
            ((ISupportInitialize)this.repositoryItemMemoExEditLines).BeginInit();
            ((ISupportInitialize)this.repositoryItemMemoExEditPoints).BeginInit();
            this.SuspendLayout();
            this.openFileDialog.DefaultExt = "ann";
            this.openFileDialog.FileName = "openFileDialog1";
            this.openFileDialog.Filter = "MapInfo tab (*.tab)|*tab|Atlas GIS ann (*.ann)|*.ann";
            this.openFileDialog.FilterIndex = 3;
            this.openFileDialog.Multiselect = true;
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(0, 0x16);
            this.tabControl.Name = "cpNames";
            this.tabControl.SelectedTabPage = this.tabPageContur;
            this.tabControl.Size = new Size(0x203, 0x16a);
            this.tabControl.TabIndex = 2;
            XtraTabPage[] pages = new XtraTabPage[] { this.tabPageContur, this.tabPageLines, this.tabPagePoints };
            this.tabControl.TabPages.AddRange(pages);
            this.tabPageContur.Controls.Add(this.gridControlContur);
            this.tabPageContur.Name = "tabPageContur";
            this.tabPageContur.Size = new Size(0x1fd, 0x14e);
            this.tabPageContur.Text = "Полигоны";
            this.gridControlContur.Dock = DockStyle.Fill;
            this.gridControlContur.Location = new Point(0, 0);
            this.gridControlContur.MainView = this.gridViewContur;
            this.gridControlContur.Name = "gridControlCont";
            RepositoryItem[] items = new RepositoryItem[] { this.repositoryItemLookUpEditContur, this.repositoryItemTextEditContur, this.repositoryItemMemoExEditContur };
            this.gridControlContur.RepositoryItems.AddRange(items);
            this.gridControlContur.Size = new Size(0x1fd, 0x14e);
            this.gridControlContur.TabIndex = 2;
            BaseView[] views = new BaseView[] { this.gridViewContur };
            this.gridControlContur.ViewCollection.AddRange(views);
            GridColumn[] columns = new GridColumn[] { this.gridColumnNumberContur, this.gridColumnCodeContur, this.gridColumnLabelContur, this.gridColumnComentContur };
            this.gridViewContur.Columns.AddRange(columns);
            this.gridViewContur.GridControl = this.gridControlContur;
            this.gridViewContur.Name = "gridViewContur";
            this.gridViewContur.OptionsSelection.MultiSelect = true;
            this.gridViewContur.OptionsView.ShowGroupPanel = false;
            this.gridViewContur.RowCellClick += new RowCellClickEventHandler(this.gridView_RowCellClick);
            this.gridViewContur.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gridViewContur_CustomDrawCell);
            this.gridColumnNumberContur.Caption = "№";
            this.gridColumnNumberContur.FieldName = "__index";
            this.gridColumnNumberContur.Name = "__index";
            this.gridColumnNumberContur.OptionsColumn.ReadOnly = true;
            this.gridColumnNumberContur.Visible = true;
            this.gridColumnNumberContur.VisibleIndex = 0;
            this.gridColumnCodeContur.Caption = "Файл кодирования";
            this.gridColumnCodeContur.ColumnEdit = this.repositoryItemLookUpEditContur;
            this.gridColumnCodeContur.FieldName = "Code";
            this.gridColumnCodeContur.Name = "gridColumnCodeCont";
            this.gridColumnCodeContur.Visible = true;
            this.gridColumnCodeContur.VisibleIndex = 1;
            this.repositoryItemLookUpEditContur.AutoHeight = false;
            EditorButton[] buttons = new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) };
            this.repositoryItemLookUpEditContur.Buttons.AddRange(buttons);
            LookUpColumnInfo[] lookUpColumns = new LookUpColumnInfo[] { new LookUpColumnInfo("Code", "", 15, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Center), new LookUpColumnInfo("Name", 0x23, "Объект БПВ") };
            this.repositoryItemLookUpEditContur.Columns.AddRange(lookUpColumns);
            this.repositoryItemLookUpEditContur.DisplayMember = "Name";
            this.repositoryItemLookUpEditContur.Name = "repositoryItemLookUpEditCont";
            this.repositoryItemLookUpEditContur.ValueMember = "Code";
            this.gridColumnLabelContur.Caption = "Надпись";
            this.gridColumnLabelContur.ColumnEdit = this.repositoryItemTextEditContur;
            this.gridColumnLabelContur.FieldName = "Label";
            this.gridColumnLabelContur.Name = "gridColumnLabelCont";
            this.gridColumnLabelContur.Visible = true;
            this.gridColumnLabelContur.VisibleIndex = 2;
            this.repositoryItemTextEditContur.AutoHeight = false;
            this.repositoryItemTextEditContur.Name = "repositoryItemTextEditCont";
            this.gridColumnComentContur.Caption = "Примечания";
            this.gridColumnComentContur.ColumnEdit = this.repositoryItemMemoExEditContur;
            this.gridColumnComentContur.FieldName = "Coment";
            this.gridColumnComentContur.Name = "gridColumnComent";
            this.gridColumnComentContur.Visible = true;
            this.gridColumnComentContur.VisibleIndex = 3;
            this.repositoryItemMemoExEditContur.AutoHeight = false;
            buttons = new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) };
            this.repositoryItemMemoExEditContur.Buttons.AddRange(buttons);
            this.repositoryItemMemoExEditContur.Name = "repositoryItemMemoExEditComent";
            this.repositoryItemMemoExEditContur.ScrollBars = ScrollBars.Vertical;
            this.repositoryItemMemoExEditContur.ShowIcon = false;
            this.tabPageLines.Controls.Add(this.gridControlLines);
            this.tabPageLines.Name = "tabPageLines";
            this.tabPageLines.Size = new Size(0x1fd, 0x14e);
            this.tabPageLines.Text = "Линии";
            this.gridControlLines.Dock = DockStyle.Fill;
            this.gridControlLines.Location = new Point(0, 0);
            this.gridControlLines.MainView = this.gridViewLines;
            this.gridControlLines.Name = "gridControlLines";
            items = new RepositoryItem[] { this.repositoryItemLookUpEditLines, this.repositoryItemTextEditLines, this.repositoryItemMemoExEditLines };
            this.gridControlLines.RepositoryItems.AddRange(items);
            this.gridControlLines.Size = new Size(0x1fd, 0x14e);
            this.gridControlLines.TabIndex = 0;
            views = new BaseView[] { this.gridViewLines };
            this.gridControlLines.ViewCollection.AddRange(views);
            columns = new GridColumn[] { this.gridColumnNumberLines, this.gridColumnCodeLines, this.gridColumnLabelLines, this.gridColumnComentLines };
            this.gridViewLines.Columns.AddRange(columns);
            this.gridViewLines.GridControl = this.gridControlLines;
            this.gridViewLines.Name = "gridViewLines";
            this.gridViewLines.OptionsSelection.MultiSelect = true;
            this.gridViewLines.OptionsView.ShowGroupPanel = false;
            this.gridViewLines.RowCellClick += new RowCellClickEventHandler(this.gridView_RowCellClick);
            this.gridViewLines.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gridViewLines_CustomDrawCell);
            this.gridColumnNumberLines.Caption = "№";
            this.gridColumnNumberLines.FieldName = "__index";
            this.gridColumnNumberLines.Name = "gridColumn10";
            this.gridColumnNumberLines.OptionsColumn.ReadOnly = true;
            this.gridColumnNumberLines.Visible = true;
            this.gridColumnNumberLines.VisibleIndex = 0;
            this.gridColumnCodeLines.Caption = "Файл кодирования";
            this.gridColumnCodeLines.ColumnEdit = this.repositoryItemLookUpEditLines;
            this.gridColumnCodeLines.FieldName = "Code";
            this.gridColumnCodeLines.Name = "gridColumnCodeLines";
            this.gridColumnCodeLines.Visible = true;
            this.gridColumnCodeLines.VisibleIndex = 1;
            this.repositoryItemLookUpEditLines.AutoHeight = false;
            buttons = new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) };
            this.repositoryItemLookUpEditLines.Buttons.AddRange(buttons);
            lookUpColumns = new LookUpColumnInfo[] { new LookUpColumnInfo("Code", "", 15, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Center), new LookUpColumnInfo("Name", 0x23, "Объект БПВ") };
            this.repositoryItemLookUpEditLines.Columns.AddRange(lookUpColumns);
            this.repositoryItemLookUpEditLines.DisplayMember = "Name";
            this.repositoryItemLookUpEditLines.Name = "repositoryItemLookUpEditLines";
            this.repositoryItemLookUpEditLines.ValueMember = "Code";
            this.gridColumnLabelLines.Caption = "Надпись";
            this.gridColumnLabelLines.ColumnEdit = this.repositoryItemTextEditLines;
            this.gridColumnLabelLines.FieldName = "Label";
            this.gridColumnLabelLines.Name = "gridColumnLabelLines";
            this.gridColumnLabelLines.Visible = true;
            this.gridColumnLabelLines.VisibleIndex = 2;
            this.repositoryItemTextEditLines.AutoHeight = false;
            this.repositoryItemTextEditLines.Name = "repositoryItemTextEditLines";
            this.gridColumnComentLines.Caption = "Примечания";
            this.gridColumnComentLines.ColumnEdit = this.repositoryItemMemoExEditLines;
            this.gridColumnComentLines.FieldName = "Coment";
            this.gridColumnComentLines.Name = "gridColumnComentLines";
            this.gridColumnComentLines.Visible = true;
            this.gridColumnComentLines.VisibleIndex = 3;
            this.tabPagePoints.Controls.Add(this.gridControlPoints);
            this.tabPagePoints.Name = "tabPagePoints";
            this.tabPagePoints.Size = new Size(0x1fd, 0x14e);
            this.tabPagePoints.Text = "Точки";
            this.gridControlPoints.Dock = DockStyle.Fill;
            this.gridControlPoints.Location = new Point(0, 0);
            this.gridControlPoints.MainView = this.gridViewPoints;
            this.gridControlPoints.Name = "gridControlPoints";
            items = new RepositoryItem[] { this.repositoryItemTextEditPoints, this.repositoryItemLookUpEditPoints, this.repositoryItemMemoExEditPoints };
            this.gridControlPoints.RepositoryItems.AddRange(items);
            this.gridControlPoints.Size = new Size(0x1fd, 0x14e);
            this.gridControlPoints.TabIndex = 0;
            views = new BaseView[] { this.gridViewPoints };
            this.gridControlPoints.ViewCollection.AddRange(views);
            columns = new GridColumn[] { this.gridColumnNumberPoints, this.gridColumnCodePoints, this.gridColumnLabelPoints, this.gridColumnComentPoints };
            this.gridViewPoints.Columns.AddRange(columns);
            this.gridViewPoints.GridControl = this.gridControlPoints;
            this.gridViewPoints.Name = "gridViewPoints";
            this.gridViewPoints.OptionsSelection.MultiSelect = true;
            this.gridViewPoints.OptionsView.ShowGroupPanel = false;
            this.gridViewPoints.RowCellClick += new RowCellClickEventHandler(this.gridView_RowCellClick);
            this.gridColumnNumberPoints.Caption = "№";
            this.gridColumnNumberPoints.FieldName = "__index";
            this.gridColumnNumberPoints.Name = "gridColumnNumberPoints";
            this.gridColumnNumberPoints.OptionsColumn.ReadOnly = true;
            this.gridColumnNumberPoints.Visible = true;
            this.gridColumnNumberPoints.VisibleIndex = 0;
            this.gridColumnCodePoints.Caption = "Файл кодирования";
            this.gridColumnCodePoints.ColumnEdit = this.repositoryItemLookUpEditPoints;
            this.gridColumnCodePoints.FieldName = "Code";
            this.gridColumnCodePoints.Name = "gridColumnCodePoints";
            this.gridColumnCodePoints.Visible = true;
            this.gridColumnCodePoints.VisibleIndex = 1;
            this.repositoryItemLookUpEditPoints.AutoHeight = false;
            buttons = new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) };
            this.repositoryItemLookUpEditPoints.Buttons.AddRange(buttons);
            lookUpColumns = new LookUpColumnInfo[] { new LookUpColumnInfo("Code", "", 15, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Center), new LookUpColumnInfo("Name", 0x23, "Объект БПВ") };
            this.repositoryItemLookUpEditPoints.Columns.AddRange(lookUpColumns);
            this.repositoryItemLookUpEditPoints.DisplayMember = "Name";
            this.repositoryItemLookUpEditPoints.Name = "repositoryItemLookUpEditPoints";
            this.repositoryItemLookUpEditPoints.ValueMember = "Code";
            this.gridColumnLabelPoints.Caption = "Надпись";
            this.gridColumnLabelPoints.ColumnEdit = this.repositoryItemTextEditPoints;
            this.gridColumnLabelPoints.FieldName = "Label";
            this.gridColumnLabelPoints.Name = "gridColumnLabelPoints";
            this.gridColumnLabelPoints.Visible = true;
            this.gridColumnLabelPoints.VisibleIndex = 2;
            this.repositoryItemTextEditPoints.AutoHeight = false;
            this.repositoryItemTextEditPoints.Name = "repositoryItemMemoExEditComent";
            this.gridColumnComentPoints.Caption = "Примечания";
            this.gridColumnComentPoints.ColumnEdit = this.repositoryItemMemoExEditPoints;
            this.gridColumnComentPoints.FieldName = "Coment";
            this.gridColumnComentPoints.Name = "gridColumnComentPoints";
            this.gridColumnComentPoints.Visible = true;
            this.gridColumnComentPoints.VisibleIndex = 3;
            this.saveFileDialog.DefaultExt = "Ann";
            this.saveFileDialog.FileName = "saveFileDialog1";
            this.saveFileDialog.Filter = "Atlas Gis Ann (*.ann)|*.ann|PELNOVIO MapInfo tab (*.tab)|*tab";
            Bar[] barArray = new Bar[] { this.barStatus, this.barMainMenu };
            this.barManager.Bars.AddRange(barArray);
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            BarItem[] barItems = new BarItem[14];
            barItems[0] = this.barButtonItemCreateContextMenu;
            barItems[1] = this.barButtonItemCreateContextMenuBorder;
            barItems[2] = this.barEditItemCode;
            barItems[3] = this.barEditItemLabel;
            barItems[4] = this.barEditItemProgressBarMenu;
            barItems[5] = this.barEditItemProgressBar;
            barItems[6] = this.barStaticItemProgress;
            barItems[7] = this.barButtonItemRead;
            barItems[8] = this.barButtonItemWrite;
            barItems[9] = this.barButtonItemAbort;
            barItems[10] = this.barButtonItemHelp;
            barItems[11] = this.barSubItemOptions;
            barItems[12] = this.barCheckItemAddText;
            barItems[13] = this.barCheckItemSaveSqlite;
            this.barManager.Items.AddRange(barItems);
            this.barManager.MainMenu = this.barMainMenu;
            this.barManager.MaxItemId = 0x11;
            items = new RepositoryItem[] { this.repositoryItemLookUpEditPopup, this.repositoryItemTextEditPopup, this.repositoryItemProgressBarMenu, this.repositoryItemTextEdit1, this.repositoryItemTextEditPopupMenu, this.repositoryItemProgressBar };
            this.barManager.RepositoryItems.AddRange(items);
            this.barManager.StatusBar = this.barStatus;
            this.barStatus.BarName = "Status bar";
            this.barStatus.CanDockStyle = BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = BarDockStyle.Bottom;
            LinkPersistInfo[] links = new LinkPersistInfo[] { new LinkPersistInfo(this.barEditItemProgressBar), new LinkPersistInfo(this.barStaticItemProgress) };
            this.barStatus.LinksPersistInfo.AddRange(links);
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Status bar";
            this.barEditItemProgressBar.AutoFillWidth = true;
            this.barEditItemProgressBar.Edit = this.repositoryItemProgressBar;
            this.barEditItemProgressBar.EditValue = 0;
            this.barEditItemProgressBar.Id = 7;
            this.barEditItemProgressBar.Name = "barEditItemProgessBar";
            this.barEditItemProgressBar.Width = 0x144;
            this.repositoryItemProgressBar.AccessibleDescription = "";
            this.repositoryItemProgressBar.Name = "progressBar";
            this.repositoryItemProgressBar.Step = 1;
            this.barStaticItemProgress.Id = 9;
            this.barStaticItemProgress.Name = "barStaticItemProgress";
            this.barStaticItemProgress.TextAlignment = StringAlignment.Near;
            this.barMainMenu.BarName = "Main menu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = BarDockStyle.Top;
            links = new LinkPersistInfo[] { new LinkPersistInfo(this.barButtonItemRead), new LinkPersistInfo(this.barButtonItemWrite), new LinkPersistInfo(this.barButtonItemAbort), new LinkPersistInfo(this.barSubItemOptions), new LinkPersistInfo(this.barButtonItemHelp) };
            this.barMainMenu.LinksPersistInfo.AddRange(links);
            this.barMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = "Main menu";
            this.barButtonItemRead.Caption = "Загрузить";
            this.barButtonItemRead.Id = 10;
            this.barButtonItemRead.Name = "barButtonItemRead";
            this.barButtonItemRead.ItemClick += new ItemClickEventHandler(this.barButtonItemRead_ItemClick);
            this.barButtonItemWrite.Caption = "Выгрузить";
            this.barButtonItemWrite.Id = 11;
            this.barButtonItemWrite.Name = "barButtonItemWrite";
            this.barButtonItemWrite.ItemClick += new ItemClickEventHandler(this.barButtonItemWrite_ItemClick);
            this.barButtonItemAbort.Caption = "Прервать";
            this.barButtonItemAbort.Enabled = false;
            this.barButtonItemAbort.Id = 12;
            this.barButtonItemAbort.Name = "barButtonItemAbout";
            this.barButtonItemAbort.ItemClick += new ItemClickEventHandler(this.barButtonItemAbort_ItemClick);
            this.barSubItemOptions.Caption = "Опции";
            this.barSubItemOptions.Id = 14;
            links = new LinkPersistInfo[] { new LinkPersistInfo(this.barCheckItemAddText), new LinkPersistInfo(this.barCheckItemSaveSqlite) };
            this.barSubItemOptions.LinksPersistInfo.AddRange(links);
            this.barSubItemOptions.Name = "barSubItemOptions";
            this.barCheckItemAddText.Caption = "Включить текст в файл";
            this.barCheckItemAddText.Checked = true;
            this.barCheckItemAddText.Id = 15;
            this.barCheckItemAddText.Name = "barCheckItemAddText";
            this.barCheckItemSaveSqlite.Caption = "Сохранить дополнительные параметры";
            this.barCheckItemSaveSqlite.Checked = true;
            this.barCheckItemSaveSqlite.Id = 0x10;
            this.barCheckItemSaveSqlite.Name = "barCheckItemSaveMIF";
            this.barButtonItemHelp.Caption = "О программе...";
            this.barButtonItemHelp.Id = 13;
            this.barButtonItemHelp.Name = "barButtonItemHelp";
            this.barButtonItemHelp.ItemClick += new ItemClickEventHandler(this.barButtonItemHelp_ItemClick);
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Size = new Size(0x203, 0x16);
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 0x180);
            this.barDockControlBottom.Size = new Size(0x203, 0x17);
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0x16);
            this.barDockControlLeft.Size = new Size(0, 0x16a);
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(0x203, 0x16);
            this.barDockControlRight.Size = new Size(0, 0x16a);
            this.barButtonItemCreateContextMenu.Caption = "barButtonItemCreateContextMenu";
            this.barButtonItemCreateContextMenu.Id = 0;
            this.barButtonItemCreateContextMenu.Name = "barButtonItemCreateContextMenu";
            this.barButtonItemCreateContextMenuBorder.Caption = "barButtonItemCreateContextMenuBorder";
            this.barButtonItemCreateContextMenuBorder.Id = 1;
            this.barButtonItemCreateContextMenuBorder.Name = "barButtonItemCreateContextMenuBorder";
            this.barEditItemCode.Caption = "barEditItem1";
            this.barEditItemCode.Edit = this.repositoryItemLookUpEditPopup;
            this.barEditItemCode.Id = 2;
            this.barEditItemCode.Name = "barEditItemCode";
            this.barEditItemCode.Width = 0x99;
            this.barEditItemCode.HiddenEditor += new ItemClickEventHandler(this.barEditItemCode_HiddenEditor);
            this.repositoryItemLookUpEditPopup.AutoHeight = false;
            buttons = new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) };
            this.repositoryItemLookUpEditPopup.Buttons.AddRange(buttons);
            this.repositoryItemLookUpEditPopup.DisplayMember = "Name";
            this.repositoryItemLookUpEditPopup.Name = "repositoryItemLookUpEditPopup";
            this.repositoryItemLookUpEditPopup.ValueMember = "Code";
            this.barEditItemLabel.Caption = "barEditItem1";
            this.barEditItemLabel.Edit = this.repositoryItemTextEditPopup;
            this.barEditItemLabel.Id = 3;
            this.barEditItemLabel.Name = "barEditItemLabel";
            this.barEditItemLabel.Width = 0x98;
            this.barEditItemLabel.HiddenEditor += new ItemClickEventHandler(this.barEditItemLabel_HiddenEditor);
            this.repositoryItemTextEditPopup.AutoHeight = false;
            this.repositoryItemTextEditPopup.Name = "repositoryItemTextEditPopup";
            this.barEditItemProgressBarMenu.Edit = this.repositoryItemProgressBarMenu;
            this.barEditItemProgressBarMenu.Id = 4;
            this.barEditItemProgressBarMenu.Name = "barEditItemProgssBarMenu";
            this.barEditItemProgressBarMenu.Width = 0x1ec;
            this.repositoryItemProgressBarMenu.Name = "repositoryItemProgressBarMenu";
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEditPopupMenu.AutoHeight = false;
            this.repositoryItemTextEditPopupMenu.Name = "repositoryItemTextEditPopupMenu";
            LinkPersistInfo[] popupLinks = new LinkPersistInfo[] { new LinkPersistInfo(this.barEditItemCode), new LinkPersistInfo(this.barEditItemLabel) };
            this.popupMenu.LinksPersistInfo.AddRange(popupLinks);
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            this.repositoryItemMemoExEditLines.AutoHeight = false;
            buttons = new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) };
            this.repositoryItemMemoExEditLines.Buttons.AddRange(buttons);
            this.repositoryItemMemoExEditLines.Name = "repositoryItemMemoExEditComent";
            this.repositoryItemMemoExEditLines.ScrollBars = ScrollBars.Vertical;
            this.repositoryItemMemoExEditLines.ShowIcon = false;
            this.repositoryItemMemoExEditPoints.AutoHeight = false;
            buttons = new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) };
            this.repositoryItemMemoExEditPoints.Buttons.AddRange(buttons);
            this.repositoryItemMemoExEditPoints.Name = "repositoryItemMemoExEdit1";
            this.repositoryItemMemoExEditPoints.ScrollBars = ScrollBars.Vertical;
            this.repositoryItemMemoExEditPoints.ShowIcon = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x203, 0x197);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = (Icon)manager.GetObject("$this.Icon");
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Конвертер";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new EventHandler(this.MainForm_Load);
            this.Shown += new EventHandler(this.MainForm_Shown);
            ((ISupportInitialize)this.tabControl).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageContur.ResumeLayout(false);
            ((ISupportInitialize)this.gridControlContur).EndInit();
            ((ISupportInitialize)this.gridViewContur).EndInit();
            ((ISupportInitialize)this.repositoryItemLookUpEditContur).EndInit();
            ((ISupportInitialize)this.repositoryItemTextEditContur).EndInit();
            ((ISupportInitialize)this.repositoryItemMemoExEditContur).EndInit();
            this.tabPageLines.ResumeLayout(false);
            ((ISupportInitialize)this.gridControlLines).EndInit();
            ((ISupportInitialize)this.gridViewLines).EndInit();
            ((ISupportInitialize)this.repositoryItemLookUpEditLines).EndInit();
            ((ISupportInitialize)this.repositoryItemTextEditLines).EndInit();
            this.tabPagePoints.ResumeLayout(false);
            ((ISupportInitialize)this.gridControlPoints).EndInit();
            ((ISupportInitialize)this.gridViewPoints).EndInit();
            ((ISupportInitialize)this.repositoryItemLookUpEditPoints).EndInit();
            ((ISupportInitialize)this.repositoryItemTextEditPoints).EndInit();
            ((ISupportInitialize)this.barManager).EndInit();
            ((ISupportInitialize)this.repositoryItemProgressBar).EndInit();
            ((ISupportInitialize)this.repositoryItemLookUpEditPopup).EndInit();
            ((ISupportInitialize)this.repositoryItemTextEditPopup).EndInit();
            ((ISupportInitialize)this.repositoryItemProgressBarMenu).EndInit();
            ((ISupportInitialize)this.repositoryItemTextEdit1).EndInit();
            ((ISupportInitialize)this.repositoryItemTextEditPopupMenu).EndInit();
            ((ISupportInitialize)this.popupMenu).EndInit();
            ((ISupportInitialize)this.repositoryItemMemoExEditLines).EndInit();
            ((ISupportInitialize)this.repositoryItemMemoExEditPoints).EndInit();
            this.ResumeLayout(false);
        }
    }
}
