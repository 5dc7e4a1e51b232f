// Stand-in for DevExpress.XtraGrid: a grid control built on the System.Windows.Forms DataGridView
// in virtual mode, showing the rows of a List<T> or a DataTable in the columns of its view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Derives from DataGridView, unlike the real GridControl, which is a DevExpress control of its
    /// own, so DataGridView members reached through this class have no match in the library.
    /// </summary>
    public class GridControl : DataGridView, ISupportInitialize
    {
        private object dataSource;
        private BaseView mainView;
        private IList rows = new object[0];
        private PropertyDescriptorCollection fields = new PropertyDescriptorCollection(null);
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        private readonly List<BaseView> viewCollection = new List<BaseView>();
        private bool syncing, positionPending;
        private MouseEventArgs headerDown;
        private GridColumn headerColumn;
        private ComboBox lookupBox;
        private GridColumn lookupColumn;
        private int lookupRow;
        private List<object> lookupItems;

        public GridControl()
        {
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null && value.GridControl == null) value.GridControl = this;
            }
        }

        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }

        public List<BaseView> ViewCollection { get { return viewCollection; } }

        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RefreshDataSource();
            }
        }

        private GridView View { get { return mainView as GridView; } }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { RefreshDataSource(); }

        /// <summary>Reads the source again; a view with no columns gets one per data field.</summary>
        public void RefreshDataSource()
        {
            GridView view = View;
            if (view == null) return;
            CommitLookup();
            rows = dataSource == null ? new object[0] : (ListBindingHelper.GetList(dataSource) as IList ?? new object[0]);
            fields = dataSource == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(dataSource);
            if (dataSource != null && view.Columns.Count == 0)
            {
                for (int i = 0; i < fields.Count; i++)
                {
                    view.Columns.Add(new GridColumn { FieldName = fields[i].Name, Caption = fields[i].DisplayName, Visible = true, VisibleIndex = i });
                }
            }
            if (view.ColumnsChanged) BuildColumns(view);
            int count = Columns.Count == 0 ? 0 : rows.Count;
            if (RowCount != count) RowCount = count;
            Invalidate();
        }

        private void BuildColumns(GridView view)
        {
            view.ColumnsChanged = false;
            syncing = true;
            Columns.Clear();
            RowHeadersVisible = view.OptionsView.ShowIndicator;
            MultiSelect = view.OptionsSelection.MultiSelect;
            SelectionMode = view.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect
                ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            AllowUserToOrderColumns = view.OptionsCustomization.AllowColumnMoving;
            foreach (GridColumn column in view.Columns.OrderBy(c => c.VisibleIndex))
            {
                // Every column is a text box column, whatever its ColumnEdit, so check, progress
                // bar and memo columns show their value as text. The real grid draws each cell
                // with its own editor.
                DataGridViewColumn shown = new DataGridViewTextBoxColumn();
                shown.HeaderText = column.Caption ?? column.FieldName;
                shown.Tag = column;
                // Columns are never sortable here, and OptionsColumn.AllowSort is not read. The
                // real grid sorts by a header click unless sorting is turned off.
                shown.SortMode = DataGridViewColumnSortMode.NotSortable;
                shown.Visible = column.Visible;
                column.Shown = shown;
                Columns.Add(shown);
                RepositoryItemButtonEdit buttons = column.ColumnEdit as RepositoryItemButtonEdit;
                // Only an editor of exactly this type gets its buttons, each as a narrow column of
                // its own to the right of the value. The real grid draws the buttons inside the
                // cell's editor.
                if (buttons == null || buttons.GetType() != typeof(RepositoryItemButtonEdit)) continue;
                foreach (EditorButton button in buttons.Buttons)
                {
                    DataGridViewButtonColumn press = new DataGridViewButtonColumn();
                    press.Tag = button;
                    press.Text = ButtonText(button.Kind);
                    press.UseColumnTextForButtonValue = true;
                    press.Width = 24;
                    press.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    Columns.Add(press);
                }
                shown.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            syncing = false;
        }

        private static string ButtonText(ButtonPredefines kind)
        {
            switch (kind)
            {
                case ButtonPredefines.Ellipsis: return "...";
                case ButtonPredefines.SpinUp: return "^";
                case ButtonPredefines.Right: return ">";
                default: return "";
            }
        }

        internal object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }

        internal int FocusedRowHandle { get { return CurrentCell == null ? -1 : CurrentCell.RowIndex; } }

        internal int[] GetSelectedRows()
        {
            SortedSet<int> handles = new SortedSet<int>();
            foreach (DataGridViewCell cell in SelectedCells) handles.Add(cell.RowIndex);
            if (handles.Count == 0 && FocusedRowHandle >= 0) handles.Add(FocusedRowHandle);
            return handles.ToArray();
        }

        internal void CloseEditor()
        {
            EndEdit();
            CommitLookup();
        }

        private object GetValue(object row, GridColumn column)
        {
            PropertyDescriptor field = fields.Find(column.FieldName ?? "", false);
            return row == null || field == null ? null : field.GetValue(row);
        }

        private void SetValue(object row, GridColumn column, object value)
        {
            PropertyDescriptor field = fields.Find(column.FieldName ?? "", false);
            if (row == null || field == null || field.IsReadOnly) return;
            if (value == null || value == DBNull.Value)
            {
                value = field.PropertyType == typeof(string) ? "" : null;
            }
            else if (!field.PropertyType.IsInstanceOfType(value))
            {
                try
                {
                    value = field.Converter.ConvertFrom(value.ToString());
                }
                catch (Exception)
                {
                    return;
                }
            }
            field.SetValue(row, value);
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            GridColumn column = Columns[e.ColumnIndex].Tag as GridColumn;
            if (column != null)
            {
                object value = GetValue(GetRow(e.RowIndex), column);
                RepositoryItemLookUpEdit lookup = column.ColumnEdit as RepositoryItemLookUpEdit;
                e.Value = lookup == null ? value : lookup.DisplayText(value);
            }
            base.OnCellValueNeeded(e);
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            GridColumn column = Columns[e.ColumnIndex].Tag as GridColumn;
            if (column != null) SetValue(GetRow(e.RowIndex), column, e.Value);
            base.OnCellValuePushed(e);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            GridColumn column = Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null || View.OptionsBehavior.ReadOnly || column.OptionsColumn.ReadOnly)
            {
                e.Cancel = true;
            }
            else if (column.ColumnEdit is RepositoryItemLookUpEdit)
            {
                e.Cancel = true;
                ShowLookup(e.RowIndex, column);
            }
            base.OnCellBeginEdit(e);
        }

        /// <summary>The look-up editor: a drop-down list of the column edit's items over the cell.</summary>
        private void ShowLookup(int row, GridColumn column)
        {
            // The list shows only the DisplayMember text of each item, and Columns is never read.
            // The real look-up editor opens a popup with a column for each LookUpColumnInfo.
            RepositoryItemLookUpEdit edit = (RepositoryItemLookUpEdit)column.ColumnEdit;
            if (lookupBox == null)
            {
                lookupBox = new ComboBox();
                lookupBox.DropDownStyle = ComboBoxStyle.DropDownList;
                lookupBox.SelectionChangeCommitted += delegate { CommitLookup(); };
                lookupBox.Leave += delegate { CommitLookup(); };
                Controls.Add(lookupBox);
            }
            lookupItems = edit.Items();
            lookupBox.Items.Clear();
            object value = GetValue(GetRow(row), column);
            foreach (object item in lookupItems)
            {
                lookupBox.Items.Add(edit.DisplayOf(item));
                if (Equals(edit.ValueOf(item), value)) lookupBox.SelectedIndex = lookupBox.Items.Count - 1;
            }
            lookupRow = row;
            lookupColumn = column;
            lookupBox.Bounds = GetCellDisplayRectangle(column.Shown.Index, row, false);
            lookupBox.Visible = true;
            lookupBox.Focus();
            lookupBox.DroppedDown = true;
        }

        private void CommitLookup()
        {
            GridColumn column = lookupColumn;
            if (column == null) return;
            lookupColumn = null;
            lookupBox.Visible = false;
            if (lookupBox.SelectedIndex >= 0 && lookupRow < rows.Count)
            {
                RepositoryItemLookUpEdit edit = (RepositoryItemLookUpEdit)column.ColumnEdit;
                SetValue(GetRow(lookupRow), column, edit.ValueOf(lookupItems[lookupBox.SelectedIndex]));
                InvalidateRow(lookupRow);
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = Columns[e.ColumnIndex].Tag as GridColumn;
            if (column != null && e.RowIndex >= 0)
            {
                // Only the ForeColor set by the handler is used, and it is raised while
                // formatting. The real CustomDrawCell is raised while painting, and its handler
                // can draw the cell itself.
                AppearanceObject appearance = new AppearanceObject { ForeColor = e.CellStyle.ForeColor };
                View.RaiseCustomDrawCell(new RowCellCustomDrawEventArgs(e.RowIndex, column, appearance));
                if (!appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = appearance.ForeColor;
            }
            base.OnCellFormatting(e);
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            EditorButton button = e.ColumnIndex < 0 ? null : Columns[e.ColumnIndex].Tag as EditorButton;
            if (e.RowIndex < 0 || button == null || e.Button != MouseButtons.Left) return;
            for (int i = e.ColumnIndex; i >= 0; i--)
            {
                GridColumn owner = Columns[i].Tag as GridColumn;
                if (owner == null) continue;
                ((RepositoryItemButtonEdit)owner.ColumnEdit).RaiseButtonClick(this, button);
                break;
            }
        }

        /// <summary>
        /// A right press keeps the selection. A left press on a column header is held back until the
        /// mouse moves: then DragObjectStart is raised, and the grid's own column move goes on only
        /// while Allow stays true.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) return;
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.ColumnHeader && hit.ColumnIndex >= 0)
            {
                Rectangle header = GetColumnDisplayRectangle(hit.ColumnIndex, false);
                headerColumn = Columns[hit.ColumnIndex].Tag as GridColumn;
                if (headerColumn != null && e.X > header.Left + 4 && e.X < header.Right - 4)
                {
                    headerDown = e;
                    return;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (headerDown != null)
            {
                Size drag = SystemInformation.DragSize;
                if (Math.Abs(e.X - headerDown.X) <= drag.Width && Math.Abs(e.Y - headerDown.Y) <= drag.Height) return;
                MouseEventArgs down = headerDown;
                headerDown = null;
                DragObjectStartEventArgs start = new DragObjectStartEventArgs(headerColumn);
                View.RaiseDragObjectStart(start);
                if (!start.Allow) return;
                base.OnMouseDown(down);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (headerDown != null)
            {
                base.OnMouseDown(headerDown);
                headerDown = null;
            }
            if (e.Button != MouseButtons.Right) base.OnMouseUp(e);
            HitTestInfo hit = HitTest(e.X, e.Y);
            GridColumn column = hit.Type == DataGridViewHitTestType.Cell ? Columns[hit.ColumnIndex].Tag as GridColumn : null;
            if (column != null) View.RaiseRowCellClick(new RowCellClickEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta, hit.RowIndex, column));
        }

        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnDisplayIndexChanged(e);
            if (syncing || positionPending || !IsHandleCreated) return;
            positionPending = true;
            BeginInvoke(new MethodInvoker(delegate
            {
                positionPending = false;
                syncing = true;
                foreach (DataGridViewColumn shown in Columns)
                {
                    GridColumn column = shown.Tag as GridColumn;
                    if (column != null) column.VisibleIndex = shown.DisplayIndex;
                }
                syncing = false;
                View.RaiseColumnPositionChanged();
            }));
        }

        internal bool Syncing { get { return syncing; } }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn() { AllowSort = DefaultBoolean.Default; }
        public DefaultBoolean AllowSort { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class OptionsColumnFilter
    {
        /// <summary>
        /// Never read: the stub offers no filtering. In the real grid, column headers offer a
        /// filter drop-down by default.
        /// </summary>
        public bool AllowFilter { get; set; }
    }

    public class GridColumn
    {
        private bool visible;
        private int visibleIndex = -1;
        private readonly OptionsColumn optionsColumn = new OptionsColumn();
        private readonly OptionsColumnFilter optionsFilter = new OptionsColumnFilter();

        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public object Tag { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public OptionsColumn OptionsColumn { get { return optionsColumn; } }
        public OptionsColumnFilter OptionsFilter { get { return optionsFilter; } }

        /// <summary>The grid column that shows this column once the grid is built.</summary>
        internal DataGridViewColumn Shown;

        /// <summary>
        /// Visible and VisibleIndex are kept apart here: a hidden column is still placed by
        /// VisibleIndex, and a VisibleIndex of -1 does not hide it. In the real GridColumn, setting
        /// one updates the other.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (Shown != null) Shown.Visible = value;
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                visibleIndex = value;
                GridControl grid = Shown == null ? null : Shown.DataGridView as GridControl;
                if (grid != null && !grid.Syncing && value >= 0 && value < grid.Columns.Count) Shown.DisplayIndex = value;
            }
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        /// <summary>
        /// Remove, Insert and Clear come from List and do not raise Changed, so the grid keeps the
        /// columns it built. The real collection updates the view on any change.
        /// </summary>
        internal event EventHandler Changed;

        public new void Add(GridColumn column)
        {
            base.Add(column);
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        public new void AddRange(IEnumerable<GridColumn> columns)
        {
            base.AddRange(columns);
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways }

    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class DragObjectStartEventArgs : EventArgs
    {
        public DragObjectStartEventArgs(object dragObject)
        {
            DragObject = dragObject;
            Allow = true;
        }

        public object DragObject { get; private set; }
        public bool Allow { get; set; }
    }

    public delegate void DragObjectStartEventHandler(object sender, DragObjectStartEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridOptionsView
    {
        public GridOptionsView() { ShowIndicator = true; }
        /// <summary>
        /// Never read, and false by default. In the real GridView a group panel shows above the
        /// columns by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool ReadOnly { get; set; }
    }

    public class GridOptionsCustomization
    {
        public GridOptionsCustomization() { AllowColumnMoving = true; }
        public bool AllowColumnMoving { get; set; }
    }

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseButtons button, int clicks, int x, int y, int delta, int rowHandle, GridColumn column)
            : base(button, clicks, x, y, delta)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class GridView : BaseView
    {
        private readonly GridColumnCollection columns = new GridColumnCollection();
        private readonly GridOptionsSelection optionsSelection = new GridOptionsSelection();
        private readonly GridOptionsView optionsView = new GridOptionsView();
        private readonly GridOptionsBehavior optionsBehavior = new GridOptionsBehavior();
        private readonly GridOptionsCustomization optionsCustomization = new GridOptionsCustomization();

        public GridView()
        {
            ColumnsChanged = true;
            columns.Changed += delegate { ColumnsChanged = true; };
        }

        public GridColumnCollection Columns { get { return columns; } }
        public GridOptionsSelection OptionsSelection { get { return optionsSelection; } }
        public GridOptionsView OptionsView { get { return optionsView; } }
        public GridOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public GridOptionsCustomization OptionsCustomization { get { return optionsCustomization; } }
        /// <summary>
        /// Never read, like GridColumn.ShowButtonMode. In the real grid these settings decide when
        /// editor buttons are shown.
        /// </summary>
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        /// <summary>Set when the grid must build its columns again.</summary>
        internal bool ColumnsChanged;

        public event RowCellClickEventHandler RowCellClick;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event DragObjectStartEventHandler DragObjectStart;
        public event EventHandler ColumnPositionChanged;

        public object GetRow(int rowHandle) { return GridControl == null ? null : GridControl.GetRow(rowHandle); }

        public object GetFocusedRow() { return GridControl == null ? null : GridControl.GetRow(GridControl.FocusedRowHandle); }

        public int[] GetSelectedRows() { return GridControl == null ? new int[0] : GridControl.GetSelectedRows(); }

        /// <summary>Commits the value of the open in-place editor.</summary>
        public void CloseEditor()
        {
            if (GridControl != null) GridControl.CloseEditor();
        }

        internal void RaiseRowCellClick(RowCellClickEventArgs e)
        {
            if (RowCellClick != null) RowCellClick(this, e);
        }

        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e)
        {
            if (CustomDrawCell != null) CustomDrawCell(this, e);
        }

        internal void RaiseDragObjectStart(DragObjectStartEventArgs e)
        {
            if (DragObjectStart != null) DragObjectStart(this, e);
        }

        internal void RaiseColumnPositionChanged()
        {
            if (ColumnPositionChanged != null) ColumnPositionChanged(this, EventArgs.Empty);
        }
    }
}
