// Stand-in for DevExpress.XtraBars: the bar manager shows its main menu as a MenuStrip and its
// status bar as a StatusStrip in the form's dock controls; a popup menu shows its edit items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Top, Bottom }

    public enum BarCanDockStyle { None, Bottom }

    public enum BarItemVisibility { Always, Never }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        /// <summary>The menu and status items that show this bar item.</summary>
        internal readonly List<ToolStripItem> Shown = new List<ToolStripItem>();

        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Only PopupMenu reads Visibility in this stub, so a bar still shows an item set to Never,
        /// which DevExpress hides.
        /// </summary>
        public BarItemVisibility Visibility { get; set; }
        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                foreach (ToolStripItem item in Shown) item.Text = value;
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                foreach (ToolStripItem item in Shown) item.Enabled = value;
            }
        }

        internal ToolStripItem Show()
        {
            ToolStripItem item = CreateItem();
            item.Text = caption;
            item.Enabled = enabled;
            Shown.Add(item);
            return item;
        }

        protected virtual ToolStripItem CreateItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Click += delegate { if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this)); };
            return item;
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarSubItem : BarItem
    {
        private readonly List<LinkPersistInfo> links = new List<LinkPersistInfo>();
        public List<LinkPersistInfo> LinksPersistInfo { get { return links; } }

        protected override ToolStripItem CreateItem()
        {
            ToolStripMenuItem item = (ToolStripMenuItem)base.CreateItem();
            foreach (LinkPersistInfo link in links) item.DropDownItems.Add(link.Item.Show());
            return item;
        }
    }

    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                foreach (ToolStripItem item in Shown) ((ToolStripMenuItem)item).Checked = value;
            }
        }

        protected override ToolStripItem CreateItem()
        {
            ToolStripMenuItem item = (ToolStripMenuItem)base.CreateItem();
            item.Checked = isChecked;
            item.CheckOnClick = true;
            item.CheckedChanged += delegate { Checked = item.Checked; };
            return item;
        }
    }

    public class BarStaticItem : BarItem
    {
        /// <summary>
        /// TextAlignment is kept but never applied to the status label in this stub, whereas
        /// DevExpress aligns the item's text with it.
        /// </summary>
        public StringAlignment TextAlignment { get; set; }

        protected override ToolStripItem CreateItem()
        {
            return new ToolStripStatusLabel();
        }
    }

    /// <summary>An item with an editor: on a bar, a progress bar of EditValue (0 to 100).</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;

        public bool AutoFillWidth { get; set; }
        public RepositoryItem Edit { get; set; }
        public int Width { get; set; }
        /// <summary>Raised, with the item as sender, when its popup editor closes.</summary>
        public event ItemClickEventHandler HiddenEditor;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                foreach (ToolStripItem item in Shown)
                {
                    ToolStripProgressBar bar = item as ToolStripProgressBar;
                    if (bar != null) bar.Value = Percent();
                }
            }
        }

        private int Percent()
        {
            return Math.Max(0, Math.Min(100, Convert.ToInt32(editValue ?? 0)));
        }

        protected override ToolStripItem CreateItem()
        {
            if (!(Edit is RepositoryItemProgressBar)) return new ToolStripLabel();
            ToolStripProgressBar bar = new ToolStripProgressBar();
            bar.Minimum = 0;
            bar.Maximum = 100;
            bar.Width = Width;
            bar.Value = Percent();
            return bar;
        }

        internal void RaiseHiddenEditor()
        {
            if (HiddenEditor != null) HiddenEditor(this, new ItemClickEventArgs(this));
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
    }

    public class Bar
    {
        private readonly List<LinkPersistInfo> links = new List<LinkPersistInfo>();
        private readonly BarOptions optionsBar = new BarOptions();
        internal ToolStrip Strip;

        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get { return links; } }
        public BarOptions OptionsBar { get { return optionsBar; } }
        public Size Size { get { return Strip == null ? Size.Empty : Strip.Size; } }
    }

    public class BarDockControl : Panel { }

    public class BarManager : Component, ISupportInitialize
    {
        private readonly List<Bar> bars = new List<Bar>();
        private readonly List<BarDockControl> dockControls = new List<BarDockControl>();
        private readonly List<BarItem> items = new List<BarItem>();
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();

        public BarManager(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public List<Bar> Bars { get { return bars; } }
        public List<BarDockControl> DockControls { get { return dockControls; } }
        public List<BarItem> Items { get { return items; } }
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        public Form Form { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit() { }

        /// <summary>Shows each bar in the dock control on its side of the form.</summary>
        public void EndInit()
        {
            foreach (Bar bar in bars)
            {
                if (bar.Strip != null) continue;
                bar.Strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip() : new ToolStrip();
                bar.Strip.Text = bar.Text;
                bar.Strip.Dock = DockStyle.Fill;
                foreach (LinkPersistInfo link in bar.LinksPersistInfo) bar.Strip.Items.Add(link.Item.Show());
                DockStyle side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                Control host = dockControls.Find(d => d.Dock == side);
                if (host == null) host = Form;
                if (host == null) continue;
                host.Controls.Add(bar.Strip);
                if (host != Form) host.Height = bar.Strip.PreferredSize.Height;
                if (bar == MainMenu && Form != null) Form.MainMenuStrip = (MenuStrip)bar.Strip;
            }
        }
    }

    /// <summary>
    /// ShowPopup shows the edit items whose Visibility is Always as editors of their EditValue; when
    /// the popup closes their values are kept and HiddenEditor is raised for each.
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private readonly List<LinkPersistInfo> links = new List<LinkPersistInfo>();

        public PopupMenu(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public List<LinkPersistInfo> LinksPersistInfo { get { return links; } }
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        public void ShowPopup(Point point)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            List<Action> closes = new List<Action>();
            foreach (LinkPersistInfo link in links)
            {
                BarEditItem item = link.Item as BarEditItem;
                // This stub skips links that are not edit items and edit items not set to Always,
                // whereas the DevExpress popup menu shows every visible link, buttons included.
                if (item == null || item.Visibility != BarItemVisibility.Always) continue;
                RepositoryItemLookUpEdit lookup = item.Edit as RepositoryItemLookUpEdit;
                if (lookup != null)
                {
                    ToolStripComboBox box = new ToolStripComboBox();
                    box.DropDownStyle = ComboBoxStyle.DropDownList;
                    box.Width = item.Width;
                    List<object> choices = lookup.Items();
                    foreach (object choice in choices)
                    {
                        box.Items.Add(lookup.DisplayOf(choice));
                        if (Equals(lookup.ValueOf(choice), item.EditValue)) box.SelectedIndex = box.Items.Count - 1;
                    }
                    box.SelectedIndexChanged += delegate { menu.Close(); };
                    menu.Items.Add(box);
                    closes.Add(delegate
                    {
                        if (box.SelectedIndex >= 0) item.EditValue = lookup.ValueOf(choices[box.SelectedIndex]);
                        item.RaiseHiddenEditor();
                    });
                }
                else
                {
                    ToolStripTextBox box = new ToolStripTextBox();
                    box.Width = item.Width;
                    box.Text = item.EditValue == null ? "" : item.EditValue.ToString();
                    box.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) menu.Close(); };
                    menu.Items.Add(box);
                    closes.Add(delegate
                    {
                        item.EditValue = box.Text;
                        item.RaiseHiddenEditor();
                    });
                }
            }
            menu.Closed += delegate
            {
                foreach (Action close in closes) close();
            };
            menu.Show(point);
            if (menu.Items.Count > 0) ((ToolStripControlHost)menu.Items[0]).Focus();
        }
    }
}
