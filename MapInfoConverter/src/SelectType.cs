/*
 * Lets the user choose, from the columns of a DataTable, which column drives the type, which
 * columns make up the label list and which make up the fixed list; the user can also pick a
 * palette instead of a type column. The caller fills the internal fields before showing the form,
 * Load builds the grids and radio items from them, and the same fields hold the results once the
 * form closes. Column headers in the top grid are dragged as their index in text form and dropped
 * onto either list or onto the type radio group. Each drop handler resolves that index through
 * displayColumns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using System.Data.SQLite;

using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraBars;
using MapInfoConverter.Internal;



namespace MapInfoConverter
{
    public class SelectType : Form
    {
        /// <summary>
        /// Read once by Load to preselect a radio item, then rewritten on every selection change or
        /// radio-group drop, so it holds the last chosen column when the form closes.
        /// </summary>
        internal int typeColumnIndex;
        /// <summary>
        /// Must be a valid column index of sourceTable, since Load uses it to seed both labelFields
        /// and fixedFields with one entry each.
        /// </summary>
        internal int defaultColumnIndex;
        /// <summary>
        /// When null, Load closes the form before building anything.
        /// </summary>
        internal DataTable sourceTable;
        /// <summary>
        /// When null, palette mode is disabled; when set, Load selects element 0, so the array must
        /// not be empty.
        /// </summary>
        internal PaletteInfo[] palettes; // 调色板值
        /// <summary>
        /// Assigned only in FormClosed and only while palette mode is checked, so otherwise it
        /// keeps its prior value.
        /// </summary>
        internal PaletteInfo selectedPalette; // 所选的颜色表

        internal string layerName = "";
        internal List<MidTabl> labelFields = new List<MidTabl>(); // 注记列表
        internal List<MidTabl> fixedFields = new List<MidTabl>(); // 固定字符

        /// <summary>
        /// Entry i matches grid column i and its Tag, so a dragged index can be turned back into a
        /// field name.
        /// </summary>
        private List<MidTabl> displayColumns; // 列表显示字段
        private IContainer components;
        private GroupBox groupBoxButtons;
        private SplitContainer splitMain;
        private GroupBox groupBoxFields;
        private GroupBox groupBoxType;
        private RadioGroup radioGroupType;

        private SplitContainer splitFields;
        private GridControl gridData;
        private GridView gridViewData;
        private SimpleButton btnOk;

        private CheckEdit checkByField;
        private CheckEdit checkByPalette;

        private LookUpEdit lookUpPalette;
        private SplitContainerControl splitLists;
        private GridControl gridLabels;
        private GridView gridViewLabels;
        private GridColumn colLabelField;
        private RepositoryItemButtonEdit repoLabelButtons;

        private GridControl gridFixed;
        private GridView gridViewFixed;
        private GridColumn colFixedField;
        private RepositoryItemButtonEdit repoFixedButtons;

        public SelectType()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Palette binding runs before the sourceTable check, so a form that closes at once has
        /// still set up or disabled the palette controls.
        /// </summary>
        private void SelectType_Load(object sender, EventArgs e)
        {
            if (this.palettes != null)
            {
                this.lookUpPalette.Properties.DataSource = this.palettes;
                this.lookUpPalette.EditValue = this.palettes[0];
            }
            else
            {
                this.checkByPalette.Enabled = false;
            }
            if (this.sourceTable == null)
            {
                this.Close();
                return;
            }
            if (this.layerName.Length > 0)
            {
                this.Text = this.Text + EmbeddedDataHolder.GetString(99) + this.layerName;
            }
            this.displayColumns = new List<MidTabl>();
            this.gridData.DataSource = this.sourceTable;
            // Each column gets its position as Tag, which DragObjectStart sends as the drag
            // payload, and becomes read-only and unsortable so row order stays as loaded.
            for (int i = 0; i < this.gridViewData.Columns.Count; i++)
            {
                GridColumn column = this.gridViewData.Columns[i];
                column.Tag = i;
                column.Visible = true;
                column.OptionsColumn.AllowSort = DefaultBoolean.False;
                column.OptionsColumn.ReadOnly = true;
                this.displayColumns.Add(new MidTabl()
                {
                    Index = i,
                    FilterString = this.gridViewData.Columns[i].FieldName
                });
            }
            // Both lists start with the default column. Drops and button removals change them
            // later.
            this.labelFields.Add(new MidTabl()
            {
                Index = this.defaultColumnIndex,
                FilterString = this.displayColumns[this.defaultColumnIndex].FilterString
            });
            this.fixedFields.Add(new MidTabl()
            {
                Index = this.defaultColumnIndex,
                FilterString = this.displayColumns[this.defaultColumnIndex].FilterString
            });
            this.gridLabels.DataSource = this.labelFields;
            this.gridFixed.DataSource = this.fixedFields;
            // Radio items hold the MidTabl itself as value, and their captions are a format string
            // filled with the position i, followed by the field name. Item i therefore matches
            // column i, and typeColumnIndex can be used as SelectedIndex.
            for (int i = 0; i < this.displayColumns.Count; i++)
            {
                RadioGroupItem item = new RadioGroupItem(this.displayColumns[i], string.Format(EmbeddedDataHolder.GetString(4544), i) + this.displayColumns[i].FilterString);
                this.radioGroupType.Properties.Items.Add(item);
            }
            this.radioGroupType.SelectedIndex = this.typeColumnIndex;
        }

        private void radioGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.typeColumnIndex = this.radioGroupType.SelectedIndex;
        }

        /// <summary>
        /// Puts every column back to visible at its original position after any move, so the grid
        /// order always matches displayColumns and the Tag indices.
        /// </summary>
        private void gridViewData_ColumnPositionChanged(object sender, EventArgs e)
        {
            if (this.gridData.DataSource != null)
            {
                for (int i = 0; i < this.gridViewData.Columns.Count; i++)
                {
                    this.gridViewData.Columns[i].Visible = true;
                    this.gridViewData.Columns[i].VisibleIndex = i;
                }
            }
        }

        /// <summary>
        /// Cancels the grid's own header drag and starts an OLE drag that carries the column index
        /// as text, with Copy as the only effect.
        /// </summary>
        private void gridViewData_DragObjectStart(object sender, DragObjectStartEventArgs e)
        {
            GridColumn column = e.DragObject as GridColumn;
            if (column != null)
            {
                e.Allow = false;
                this.gridData.DoDragDrop(column.Tag.ToString(), DragDropEffects.Copy);
            }
        }

        private void gridLabels_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Parses the dropped text as a column index. For example, the payload "3" adds column 3
        /// unless an entry with Index 3 is already present. A payload that fails to parse or falls
        /// outside displayColumns is swallowed by the empty catch and changes nothing.
        /// </summary>
        private void gridLabels_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                int columnIndex = int.Parse(e.Data.GetData(DataFormats.Text).ToString());
                bool isNew = true;
                for (int i = 0; i < this.labelFields.Count; i++)
                {
                    if (this.labelFields[i].Index == columnIndex)
                    {
                        isNew = false;
                        break;
                    }
                }
                if (isNew)
                {
                    this.labelFields.Add(new MidTabl()
                    {
                        Index = columnIndex,
                        FilterString = this.displayColumns[columnIndex].FilterString
                    });
                    // A plain List raises no change notifications, so RefreshDataSource makes the
                    // grid show the new row.
                    this.gridLabels.DataSource = this.labelFields;
                    this.gridLabels.RefreshDataSource();
                }
            }
            catch
            {
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Both check edits share RadioGroupIndex 100, so only one is ever checked. The handler
        /// fires on both check and uncheck; only the checked one sets the layout.
        /// </summary>
        private void checkByField_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.checkByField.Checked) return;
            this.radioGroupType.Visible = true;
            this.lookUpPalette.Visible = false;
        }

        private void checkByPalette_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.checkByPalette.Checked) return;
            this.radioGroupType.Visible = false;
            this.lookUpPalette.Visible = true;
        }

        /// <summary>
        /// Reads the lookup only when palettes existed and palette mode is checked. In field mode,
        /// typeColumnIndex alone carries the choice.
        /// </summary>
        private void SelectType_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.palettes != null)
            {
                if (this.checkByPalette.Checked)
                {
                    this.selectedPalette = (this.lookUpPalette.EditValue as PaletteInfo);
                }
            }
        }

        private void gridFixed_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Works like the label-list drop: it adds the column index once to fixedFields and ignores
        /// duplicates and bad payloads.
        /// </summary>
        private void gridFixed_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                int columnIndex = int.Parse(e.Data.GetData(DataFormats.Text).ToString());
                bool isNew = true;
                for (int i = 0; i < this.fixedFields.Count; i++)
                {
                    if (this.fixedFields[i].Index == columnIndex)
                    {
                        isNew = false;
                        break;
                    }
                }
                if (isNew)
                {
                    this.fixedFields.Add(new MidTabl()
                    {
                        Index = columnIndex,
                        FilterString = this.displayColumns[columnIndex].FilterString
                    });
                    this.gridFixed.DataSource = this.fixedFields;
                    this.gridFixed.RefreshDataSource();
                }
            }
            catch
            {
            }
        }

        private void radioGroupType_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Sets SelectedIndex and typeColumnIndex to the dropped index together. An index outside
        /// the radio items, or an unparsable payload, lands in the empty catch.
        /// </summary>
        private void radioGroupType_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                int columnIndex = int.Parse(e.Data.GetData(DataFormats.Text).ToString());
                this.typeColumnIndex = (this.radioGroupType.SelectedIndex = columnIndex);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Button 0 moves the focused row down, button 1 moves it up and button 2 removes it. Moves
        /// swap the Index and FilterString values of two entries instead of the list objects. For
        /// example, with [A(2), B(5)] and A focused, button 0 leaves the first object holding 5 and
        /// B's name, and the second object holding 2 and A's name.
        /// </summary>
        private void repoFixedButtons_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            MidTabl current = (this.gridViewFixed.GetFocusedRow() as MidTabl);
            int position = this.fixedFields.IndexOf(current);
            if (e.Button.Index == 0)
            {
                // At the last row there is no next entry, so nothing is swapped.
                if (position < this.fixedFields.Count - 1)
                {
                    string nextText = this.fixedFields[position + 1].FilterString;
                    int nextIndex = this.fixedFields[position + 1].Index;
                    this.fixedFields[position + 1].Index = current.Index;
                    this.fixedFields[position + 1].FilterString = current.FilterString;
                    current.Index = nextIndex;
                    current.FilterString = nextText;
                }
            }
            else if (e.Button.Index == 1)
            {
                // At the first row there is no previous entry, so nothing is swapped.
                if (position > 0)
                {
                    string previousText = this.fixedFields[position - 1].FilterString;
                    int previousIndex = this.fixedFields[position - 1].Index;
                    this.fixedFields[position - 1].Index = current.Index;
                    this.fixedFields[position - 1].FilterString = current.FilterString;
                    current.Index = previousIndex;
                    current.FilterString = previousText;
                }
            }
            else if (e.Button.Index == 2)
            {
                this.fixedFields.Remove(current);
            }
            // Setting the source to null and back makes the grid re-read the list, since changes
            // to a List's items are not announced.
            this.gridFixed.DataSource = null;
            this.gridFixed.DataSource = this.fixedFields;
        }

        /// <summary>
        /// Mirrors the fixed-list handler for labelFields: button 0 swaps with the next entry,
        /// button 1 with the previous one, and button 2 removes the entry.
        /// </summary>
        private void repoLabelButtons_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            MidTabl current = (this.gridViewLabels.GetFocusedRow() as MidTabl);
            int position = this.labelFields.IndexOf(current);
            if (e.Button.Index == 0)
            {
                if (position < this.labelFields.Count - 1)
                {
                    string nextText = this.labelFields[position + 1].FilterString;
                    int nextIndex = this.labelFields[position + 1].Index;
                    this.labelFields[position + 1].Index = current.Index;
                    this.labelFields[position + 1].FilterString = current.FilterString;
                    current.Index = nextIndex;
                    current.FilterString = nextText;
                }
            }
            else if (e.Button.Index == 1)
            {
                if (position > 0)
                {
                    string previousText = this.labelFields[position - 1].FilterString;
                    int previousIndex = this.labelFields[position - 1].Index;
                    this.labelFields[position - 1].Index = current.Index;
                    this.labelFields[position - 1].FilterString = current.FilterString;
                    current.Index = previousIndex;
                    current.FilterString = previousText;
                }
            }
            else if (e.Button.Index == 2)
            {
                this.labelFields.Remove(current);
            }
            this.gridLabels.DataSource = null;
            this.gridLabels.DataSource = this.labelFields;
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
        /// lookUpPalette is hidden and sits at the same location as radioGroupType, so the two
        /// radio-style check edits switch which one shows. checkByField starts checked, which makes
        /// field mode the default. btnOk is the AcceptButton, so Enter closes the form, and the
        /// results are stored in FormClosed.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectType));
            this.groupBoxButtons = new GroupBox();
            this.btnOk = new SimpleButton();
            this.splitMain = new SplitContainer();
            this.groupBoxFields = new GroupBox();
            this.splitFields = new SplitContainer();
            this.gridData = new GridControl();
            this.gridViewData = new GridView();
            this.splitLists = new SplitContainerControl();
            this.gridLabels = new GridControl();
            this.gridViewLabels = new GridView();
            this.colLabelField = new GridColumn();
            this.repoLabelButtons = new RepositoryItemButtonEdit();
            this.gridFixed = new GridControl();
            this.gridViewFixed = new GridView();
            this.colFixedField = new GridColumn();
            this.repoFixedButtons = new RepositoryItemButtonEdit();
            this.groupBoxType = new GroupBox();
            this.lookUpPalette = new LookUpEdit();
            this.checkByPalette = new CheckEdit();
            this.checkByField = new CheckEdit();
            this.radioGroupType = new RadioGroup();
            this.groupBoxButtons.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.splitMain).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.groupBoxFields.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.splitFields).BeginInit();
            this.splitFields.Panel1.SuspendLayout();
            this.splitFields.Panel2.SuspendLayout();
            this.splitFields.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.gridData).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.gridViewData).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.splitLists).BeginInit();
            this.splitLists.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.gridLabels).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.gridViewLabels).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.repoLabelButtons).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.gridFixed).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.gridViewFixed).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.repoFixedButtons).BeginInit();
            this.groupBoxType.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.lookUpPalette.Properties).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.checkByPalette.Properties).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.checkByField.Properties).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.radioGroupType.Properties).BeginInit();
            base.SuspendLayout();
            this.groupBoxButtons.Controls.Add(this.btnOk);
            this.groupBoxButtons.Dock = DockStyle.Bottom;
            this.groupBoxButtons.Location = new Point(0, 466);
            this.groupBoxButtons.Name = EmbeddedDataHolder.GetString(2708);
            this.groupBoxButtons.Size = new Size(544, 40);
            this.groupBoxButtons.TabIndex = 3;
            this.groupBoxButtons.TabStop = false;
            this.btnOk.Location = new Point(6, 11);
            this.btnOk.Name = EmbeddedDataHolder.GetString(3020);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = EmbeddedDataHolder.GetString(3047);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.splitMain.Dock = DockStyle.Fill;
            this.splitMain.Location = new Point(0, 0);
            this.splitMain.Name = EmbeddedDataHolder.GetString(4559);
            this.splitMain.Orientation = Orientation.Horizontal;
            this.splitMain.Panel1.Controls.Add(this.groupBoxFields);
            this.splitMain.Panel2.Controls.Add(this.groupBoxType);
            this.splitMain.Size = new Size(544, 466);
            this.splitMain.SplitterDistance = 373;
            this.splitMain.TabIndex = 4;
            this.groupBoxFields.Controls.Add(this.splitFields);
            this.groupBoxFields.Dock = DockStyle.Fill;
            this.groupBoxFields.Location = new Point(0, 0);
            this.groupBoxFields.Name = EmbeddedDataHolder.GetString(3001);
            this.groupBoxFields.Size = new Size(544, 373);
            this.groupBoxFields.TabIndex = 3;
            this.groupBoxFields.TabStop = false;
            this.groupBoxFields.Text = EmbeddedDataHolder.GetString(4590);
            this.splitFields.Dock = DockStyle.Fill;
            this.splitFields.Location = new Point(3, 16);
            this.splitFields.Name = EmbeddedDataHolder.GetString(4641);
            this.splitFields.Orientation = Orientation.Horizontal;
            this.splitFields.Panel1.Controls.Add(this.gridData);
            this.splitFields.Panel2.Controls.Add(this.splitLists);
            this.splitFields.Size = new Size(538, 354);
            this.splitFields.SplitterDistance = 185;
            this.splitFields.TabIndex = 1;
            this.gridData.AllowDrop = true;
            this.gridData.Dock = DockStyle.Fill;
            this.gridData.Location = new Point(0, 0);
            this.gridData.MainView = this.gridViewData;
            this.gridData.Name = EmbeddedDataHolder.GetString(4672);
            this.gridData.Size = new Size(538, 185);
            this.gridData.TabIndex = 3;
            this.gridData.ViewCollection.AddRange(new BaseView[]
            {
                this.gridViewData
            });
            this.gridViewData.GridControl = this.gridData;
            this.gridViewData.Name = EmbeddedDataHolder.GetString(4697);
            this.gridViewData.OptionsBehavior.ReadOnly = true;
            this.gridViewData.OptionsSelection.MultiSelect = true;
            this.gridViewData.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.gridViewData.OptionsView.ShowGroupPanel = false;
            this.gridViewData.OptionsView.ShowIndicator = false;
            this.gridViewData.DragObjectStart += new DragObjectStartEventHandler(this.gridViewData_DragObjectStart);
            this.gridViewData.ColumnPositionChanged += new EventHandler(this.gridViewData_ColumnPositionChanged);
            this.splitLists.Dock = DockStyle.Fill;
            this.splitLists.Horizontal = false;
            this.splitLists.Location = new Point(0, 0);
            this.splitLists.Name = EmbeddedDataHolder.GetString(2486);
            this.splitLists.Panel1.Controls.Add(this.gridLabels);
            this.splitLists.Panel1.Text = EmbeddedDataHolder.GetString(2531);
            this.splitLists.Panel2.Controls.Add(this.gridFixed);
            this.splitLists.Panel2.Text = EmbeddedDataHolder.GetString(2544);
            this.splitLists.Size = new Size(538, 165);
            this.splitLists.SplitterPosition = 79;
            this.splitLists.TabIndex = 1;
            this.splitLists.Text = EmbeddedDataHolder.GetString(2486);
            this.gridLabels.AllowDrop = true;
            this.gridLabels.Dock = DockStyle.Fill;
            this.gridLabels.Location = new Point(0, 0);
            this.gridLabels.MainView = this.gridViewLabels;
            this.gridLabels.Name = EmbeddedDataHolder.GetString(4716);
            this.gridLabels.RepositoryItems.AddRange(new RepositoryItem[]
            {
                this.repoLabelButtons
            });
            this.gridLabels.Size = new Size(538, 79);
            this.gridLabels.TabIndex = 1;
            this.gridLabels.ViewCollection.AddRange(new BaseView[]
            {
                this.gridViewLabels
            });
            this.gridLabels.DragDrop += new DragEventHandler(this.gridLabels_DragDrop);
            this.gridLabels.DragEnter += new DragEventHandler(this.gridLabels_DragEnter);
            this.gridViewLabels.Columns.AddRange(new GridColumn[]
            {
                this.colLabelField
            });
            this.gridViewLabels.GridControl = this.gridLabels;
            this.gridViewLabels.Name = EmbeddedDataHolder.GetString(4731);
            this.gridViewLabels.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewLabels.OptionsView.ShowGroupPanel = false;
            this.gridViewLabels.OptionsView.ShowIndicator = false;
            this.gridViewLabels.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            this.colLabelField.Caption = EmbeddedDataHolder.GetString(4750);
            this.colLabelField.ColumnEdit = this.repoLabelButtons;
            this.colLabelField.FieldName = EmbeddedDataHolder.GetString(4880);
            this.colLabelField.Name = EmbeddedDataHolder.GetString(4905);
            this.colLabelField.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colLabelField.OptionsColumn.ReadOnly = true;
            this.colLabelField.OptionsFilter.AllowFilter = false;
            this.colLabelField.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            this.colLabelField.Visible = true;
            this.colLabelField.VisibleIndex = 0;
            this.repoLabelButtons.AutoHeight = false;
            this.repoLabelButtons.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Ellipsis),
                new EditorButton(ButtonPredefines.SpinUp),
                new EditorButton(ButtonPredefines.Right)
            });
            this.repoLabelButtons.Name = EmbeddedDataHolder.GetString(4928);
            this.repoLabelButtons.ButtonClick += new ButtonPressedEventHandler(this.repoLabelButtons_ButtonClick);
            this.gridFixed.AllowDrop = true;
            this.gridFixed.Dock = DockStyle.Fill;
            this.gridFixed.Location = new Point(0, 0);
            this.gridFixed.MainView = this.gridViewFixed;
            this.gridFixed.Name = EmbeddedDataHolder.GetString(4947);
            this.gridFixed.RepositoryItems.AddRange(new RepositoryItem[]
            {
                this.repoFixedButtons
            });
            this.gridFixed.Size = new Size(538, 81);
            this.gridFixed.TabIndex = 0;
            this.gridFixed.ViewCollection.AddRange(new BaseView[]
            {
                this.gridViewFixed
            });
            this.gridFixed.DragDrop += new DragEventHandler(this.gridFixed_DragDrop);
            this.gridFixed.DragEnter += new DragEventHandler(this.gridFixed_DragEnter);
            this.gridViewFixed.Columns.AddRange(new GridColumn[]
            {
                this.colFixedField
            });
            this.gridViewFixed.GridControl = this.gridFixed;
            this.gridViewFixed.Name = EmbeddedDataHolder.GetString(4964);
            this.gridViewFixed.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewFixed.OptionsView.ShowGroupPanel = false;
            this.gridViewFixed.OptionsView.ShowIndicator = false;
            this.gridViewFixed.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            this.colFixedField.Caption = EmbeddedDataHolder.GetString(4983);
            this.colFixedField.ColumnEdit = this.repoFixedButtons;
            this.colFixedField.FieldName = EmbeddedDataHolder.GetString(4880);
            this.colFixedField.Name = EmbeddedDataHolder.GetString(5119);
            this.colFixedField.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colFixedField.OptionsColumn.ReadOnly = true;
            this.colFixedField.OptionsFilter.AllowFilter = false;
            this.colFixedField.Visible = true;
            this.colFixedField.VisibleIndex = 0;
            this.repoFixedButtons.AutoHeight = false;
            this.repoFixedButtons.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Ellipsis),
                new EditorButton(ButtonPredefines.SpinUp),
                new EditorButton(ButtonPredefines.Right)
            });
            this.repoFixedButtons.Name = EmbeddedDataHolder.GetString(5142);
            this.repoFixedButtons.ButtonClick += new ButtonPressedEventHandler(this.repoFixedButtons_ButtonClick);
            this.groupBoxType.Controls.Add(this.lookUpPalette);
            this.groupBoxType.Controls.Add(this.checkByPalette);
            this.groupBoxType.Controls.Add(this.checkByField);
            this.groupBoxType.Controls.Add(this.radioGroupType);
            this.groupBoxType.Dock = DockStyle.Fill;
            this.groupBoxType.Location = new Point(0, 0);
            this.groupBoxType.Name = EmbeddedDataHolder.GetString(5163);
            this.groupBoxType.Size = new Size(544, 89);
            this.groupBoxType.TabIndex = 5;
            this.groupBoxType.TabStop = false;
            this.groupBoxType.Text = EmbeddedDataHolder.GetString(5176);
            this.lookUpPalette.Location = new Point(6, 44);
            this.lookUpPalette.Name = EmbeddedDataHolder.GetString(5215);
            this.lookUpPalette.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.lookUpPalette.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo(EmbeddedDataHolder.GetString(5256), EmbeddedDataHolder.GetString(5271), 20, FormatType.None, "", true, HorzAlignment.Center),
                new LookUpColumnInfo(EmbeddedDataHolder.GetString(5278), EmbeddedDataHolder.GetString(5287))
            });
            this.lookUpPalette.Properties.DisplayMember = EmbeddedDataHolder.GetString(5278);
            this.lookUpPalette.Size = new Size(249, 20);
            this.lookUpPalette.TabIndex = 6;
            this.lookUpPalette.Visible = false;
            this.checkByPalette.Location = new Point(261, 19);
            this.checkByPalette.Name = EmbeddedDataHolder.GetString(5304);
            this.checkByPalette.Properties.Caption = EmbeddedDataHolder.GetString(5333);
            this.checkByPalette.Properties.CheckStyle = CheckStyles.Radio;
            this.checkByPalette.Properties.RadioGroupIndex = 100;
            this.checkByPalette.Size = new Size(257, 19);
            this.checkByPalette.TabIndex = 5;
            this.checkByPalette.TabStop = false;
            this.checkByPalette.CheckedChanged += new EventHandler(this.checkByPalette_CheckedChanged);
            this.checkByField.EditValue = true;
            this.checkByField.Location = new Point(12, 19);
            this.checkByField.Name = EmbeddedDataHolder.GetString(5416);
            this.checkByField.Properties.Caption = EmbeddedDataHolder.GetString(5441);
            this.checkByField.Properties.CheckStyle = CheckStyles.Radio;
            this.checkByField.Properties.RadioGroupIndex = 100;
            this.checkByField.Size = new Size(243, 19);
            this.checkByField.TabIndex = 4;
            this.checkByField.CheckedChanged += new EventHandler(this.checkByField_CheckedChanged);
            this.radioGroupType.AllowDrop = true;
            this.radioGroupType.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.radioGroupType.Location = new Point(6, 44);
            this.radioGroupType.Name = EmbeddedDataHolder.GetString(5518);
            this.radioGroupType.Size = new Size(532, 38);
            this.radioGroupType.TabIndex = 3;
            this.radioGroupType.SelectedIndexChanged += new EventHandler(this.radioGroupType_SelectedIndexChanged);
            this.radioGroupType.DragDrop += new DragEventHandler(this.radioGroupType_DragDrop);
            this.radioGroupType.DragEnter += new DragEventHandler(this.radioGroupType_DragEnter);
            base.AcceptButton = this.btnOk;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(544, 506);
            base.Controls.Add(this.splitMain);
            base.Controls.Add(this.groupBoxButtons);
            base.Icon = (Icon)resources.GetObject(EmbeddedDataHolder.GetString(3128));
            base.Name = EmbeddedDataHolder.GetString(5559);
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = EmbeddedDataHolder.GetString(5580);
            base.FormClosed += new FormClosedEventHandler(this.SelectType_FormClosed);
            base.Load += new EventHandler(this.SelectType_Load);
            this.groupBoxButtons.ResumeLayout(false);
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)this.splitMain).EndInit();
            this.splitMain.ResumeLayout(false);
            this.groupBoxFields.ResumeLayout(false);
            this.splitFields.Panel1.ResumeLayout(false);
            this.splitFields.Panel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)this.splitFields).EndInit();
            this.splitFields.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)this.gridData).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.gridViewData).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.splitLists).EndInit();
            this.splitLists.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)this.gridLabels).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.gridViewLabels).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.repoLabelButtons).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.gridFixed).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.gridViewFixed).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.repoFixedButtons).EndInit();
            this.groupBoxType.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)this.lookUpPalette.Properties).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.checkByPalette.Properties).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.checkByField.Properties).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.radioGroupType.Properties).EndInit();
            base.ResumeLayout(false);
        }
    }
}
