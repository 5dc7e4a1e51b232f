// Stand-in for DevExpress.XtraEditors.Repository and .Controls: the settings of the in-place and
// bar editors, as the converter's forms set and read them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Ellipsis, SpinUp, Right }

    public enum CheckStyles { Standard, Radio }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; private set; }
        /// <summary>The button's place in its collection.</summary>
        public int Index { get; internal set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        public new void Add(EditorButton button)
        {
            button.Index = Count;
            base.Add(button);
        }

        public new void AddRange(IEnumerable<EditorButton> buttons)
        {
            foreach (EditorButton button in buttons) Add(button);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption) { }
        /// <summary>
        /// Width, format, visibility and alignment are dropped. The real look-up editor builds its
        /// popup columns from them.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption) { }
        public string FieldName { get; private set; }
        public string Caption { get; private set; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; private set; }
        public string Description { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public string AccessibleDescription { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Raised when a setting that the owning editor shows changes.</summary>
        internal event EventHandler Changed;

        internal void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemCollection : List<RepositoryItem> { }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private bool readOnly;

        /// <summary>
        /// The grid does not read this when a cell starts an edit. In the real grid, a read-only
        /// editor keeps the cell from being changed.
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnChanged(); }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        public EditorButtonCollection Buttons { get { return buttons; } }
        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender, EditorButton button)
        {
            if (ButtonClick != null) ButtonClick(sender, new ButtonPressedEventArgs(button));
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private readonly List<LookUpColumnInfo> columns = new List<LookUpColumnInfo>();
        public List<LookUpColumnInfo> Columns { get { return columns; } }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; OnChanged(); }
        }

        /// <summary>The items of DataSource.</summary>
        internal List<object> Items()
        {
            List<object> items = new List<object>();
            System.Collections.IEnumerable source = dataSource as System.Collections.IEnumerable;
            if (source != null) foreach (object item in source) items.Add(item);
            return items;
        }

        /// <summary>The stored value of an item: its ValueMember, or the item itself.</summary>
        internal object ValueOf(object item)
        {
            return string.IsNullOrEmpty(ValueMember) || item == null ? item : Member(item, ValueMember);
        }

        internal string DisplayOf(object item)
        {
            object text = string.IsNullOrEmpty(DisplayMember) || item == null ? item : Member(item, DisplayMember);
            return text == null ? "" : text.ToString();
        }

        /// <summary>The text shown for a stored value; a value that no item has is shown as it is.</summary>
        internal string DisplayText(object value)
        {
            foreach (object item in Items())
            {
                if (Equals(ValueOf(item), value)) return DisplayOf(item);
            }
            return value == null ? "" : value.ToString();
        }

        private static object Member(object item, string name)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(name, false);
            return property == null ? null : property.GetValue(item);
        }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
        /// <summary>
        /// ScrollBars and ShowIcon are only stored. The grid shows a memo column as plain text,
        /// without the popup the real memo editor opens.
        /// </summary>
        public ScrollBars ScrollBars { get; set; }
        public bool ShowIcon { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Step { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;
        public CheckStyles CheckStyle { get; set; }
        public int RadioGroupIndex { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnChanged(); }
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection items = new RadioGroupItemCollection();
        public RadioGroupItemCollection Items { get { return items; } }
    }

    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
        internal event EventHandler Changed;

        public new void Add(RadioGroupItem item)
        {
            base.Add(item);
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }
}
