// Stand-in for DevExpress.XtraEditors: the editors of the converter's dialogs, built on the
// System.Windows.Forms controls that do the same work.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties = new RepositoryItemTextEdit();

        public TextEdit()
        {
            properties.Changed += delegate { ReadOnly = properties.ReadOnly; };
        }

        public RepositoryItemTextEdit Properties { get { return properties; } }
    }

    /// <summary>Sized to its text, as the real label control is.</summary>
    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class SimpleButton : Button { }

    /// <summary>Horizontal puts the panels side by side; SplitterPosition is the first panel's size.</summary>
    public class SplitContainerControl : SplitContainer
    {
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { SplitterDistance = value; }
        }
    }

    /// <summary>A drop-down list of Properties.DataSource; EditValue is the chosen item's value.</summary>
    public class LookUpEdit : ComboBox
    {
        private readonly RepositoryItemLookUpEdit properties = new RepositoryItemLookUpEdit();
        private List<object> items = new List<object>();

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            properties.Changed += delegate { Fill(); };
        }

        public RepositoryItemLookUpEdit Properties { get { return properties; } }

        public object EditValue
        {
            get { return SelectedIndex < 0 ? null : properties.ValueOf(items[SelectedIndex]); }
            set
            {
                SelectedIndex = -1;
                for (int i = 0; i < items.Count; i++)
                {
                    if (Equals(properties.ValueOf(items[i]), value)) SelectedIndex = i;
                }
            }
        }

        private void Fill()
        {
            items = properties.Items();
            Items.Clear();
            foreach (object item in items) Items.Add(properties.DisplayOf(item));
        }
    }

    /// <summary>
    /// A check box; with CheckStyle Radio, checking it unchecks the others of its RadioGroupIndex
    /// among its siblings, and a click does not uncheck it.
    /// </summary>
    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();

        public CheckEdit()
        {
            AutoCheck = false;
            properties.Changed += delegate { Text = properties.Caption; };
        }

        public RepositoryItemCheckEdit Properties { get { return properties; } }

        public object EditValue
        {
            get { return Checked; }
            set { SetChecked(Convert.ToBoolean(value)); }
        }

        protected override void OnClick(EventArgs e)
        {
            SetChecked(properties.CheckStyle != CheckStyles.Radio || !Checked);
            base.OnClick(e);
        }

        private void SetChecked(bool value)
        {
            if (value && properties.CheckStyle == CheckStyles.Radio && Parent != null)
            {
                foreach (Control control in Parent.Controls)
                {
                    CheckEdit other = control as CheckEdit;
                    if (other != null && other != this && other.properties.CheckStyle == CheckStyles.Radio
                        && other.properties.RadioGroupIndex == properties.RadioGroupIndex)
                    {
                        other.Checked = false;
                    }
                }
            }
            Checked = value;
        }
    }

    /// <summary>Radio buttons for Properties.Items; drops on its buttons are the group's.</summary>
    public class RadioGroup : FlowLayoutPanel
    {
        private readonly RepositoryItemRadioGroup properties = new RepositoryItemRadioGroup();
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private int selectedIndex = -1;

        public RadioGroup()
        {
            AutoScroll = true;
            properties.Items.Changed += delegate { AddButton(properties.Items[properties.Items.Count - 1]); };
        }

        public RepositoryItemRadioGroup Properties { get { return properties; } }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= buttons.Count) throw new ArgumentOutOfRangeException("value");
                if (value == selectedIndex) return;
                selectedIndex = value;
                for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == value;
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        private void AddButton(RadioGroupItem item)
        {
            RadioButton button = new RadioButton();
            button.Text = item.Description;
            button.AutoSize = true;
            button.AutoCheck = false;
            button.AllowDrop = true;
            int index = buttons.Count;
            button.Click += delegate { SelectedIndex = index; };
            button.DragEnter += delegate(object sender, DragEventArgs e) { OnDragEnter(e); };
            button.DragOver += delegate(object sender, DragEventArgs e) { OnDragOver(e); };
            button.DragDrop += delegate(object sender, DragEventArgs e) { OnDragDrop(e); };
            buttons.Add(button);
            Controls.Add(button);
        }
    }
}
