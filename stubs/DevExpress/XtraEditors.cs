// Stand-in for the DevExpress WinForms suite (see Utils.cs): the editors.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }
        public bool ShowToolTips { get; set; }

        ToolTip _toolTip;

        public string ToolTip
        {
            get { return _toolTip?.GetToolTip(this) ?? ""; }
            set { (_toolTip = _toolTip ?? new ToolTip()).SetToolTip(this, value); }
        }
    }

    public class SimpleButton : Button
    {
        public Controls.BorderStyles ButtonStyle { get; set; }
    }

    public class XtraUserControl : UserControl
    {
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }

        /// <summary>NoBorder draws none, the others a single line.</summary>
        public new Controls.BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? DevExpress.XtraEditors.Controls.BorderStyles.NoBorder : DevExpress.XtraEditors.Controls.BorderStyles.Simple; }
            set { base.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A label that reads as a link; it is used through its Click.</summary>
    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            ForeColor = System.Drawing.Color.Blue;
            Cursor = Cursors.Hand;
        }
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A picture; its settings are kept in Properties.</summary>
    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            Properties = new Repository.RepositoryItemPictureEdit(this);
        }

        public Repository.RepositoryItemPictureEdit Properties { get; }

        public object EditValue { get { return Image; } set { Image = value as System.Drawing.Image; } }
    }

    /// <summary>
    /// A drop-down list of items, each a description with a value. A change of the selected
    /// value raises EditValueChanging with the old and new values; a cancelled change is undone.
    /// </summary>
    public class ImageComboBoxEdit : ComboBox
    {
        object _editValue;
        bool _reverting;

        public ImageComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new Repository.RepositoryItemImageComboBox(this);
        }

        public Repository.RepositoryItemImageComboBox Properties { get; }

        public object EditValue { get { return _editValue; } }

        public event Controls.ChangingEventHandler EditValueChanging;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (_reverting)
                return;
            object newValue = (SelectedItem as Controls.ComboBoxItem)?.Value;
            if (!Equals(newValue, _editValue))
            {
                var args = new Controls.ChangingEventArgs(_editValue, newValue);
                EditValueChanging?.Invoke(this, args);
                if (args.Cancel)
                {
                    _reverting = true;
                    SelectedItem = Properties.Items.FirstOrDefault(x => Equals(((Controls.ComboBoxItem)x).Value, _editValue));
                    _reverting = false;
                    return;
                }
                _editValue = newValue;
            }
            base.OnSelectedIndexChanged(e);
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A text box; the mask settings are kept in Properties.</summary>
    public class TextEdit : TextBox
    {
        public Repository.RepositoryItemTextEdit Properties { get; } = new Repository.RepositoryItemTextEdit();
    }

    /// <summary>A number box whose range is set through Properties.</summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Properties = new Repository.RepositoryItemSpinEdit(this);
        }

        public Repository.RepositoryItemSpinEdit Properties { get; }

        public event EventHandler EditValueChanged
        {
            add { ValueChanged += value; }
            remove { ValueChanged -= value; }
        }
    }

    /// <summary>A link showing its text; a click raises OpenLink with the text.</summary>
    public class HyperLinkEdit : LinkLabel
    {
        public HyperLinkEdit()
        {
            Properties = new Repository.RepositoryItemHyperLinkEdit(this);
        }

        public Repository.RepositoryItemHyperLinkEdit Properties { get; }

        public event Controls.OpenLinkEventHandler OpenLink;

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            OpenLink?.Invoke(this, new Controls.OpenLinkEventArgs(Text));
        }
    }

    /// <summary>A check box whose settings are kept in Properties.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            AutoSize = true;
            Properties = new Repository.RepositoryItemCheckEdit(this);
        }

        public Repository.RepositoryItemCheckEdit Properties { get; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, OK, Delete, Undo, Redo, Plus, Minus, Separator, DropDown, Clear, Search }

    public class EditorButton
    {
        public EditorButton() { }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    /// <summary>An item of a combo box: what it shows and the value it stands for.</summary>
    public class ComboBoxItem
    {
        public ComboBoxItem(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }

        public ImageComboBoxItem(string description, object value, int imageIndex) : base(value)
        {
            Description = description;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }

    public class ChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue)
        {
            EditValue = editValue;
        }

        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; }
        public bool SaveLiteral { get; set; }
        public bool ShowPlaceHolders { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : ISupportInitialize
    {
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemSpinEdit : RepositoryItemTextEdit
    {
        readonly NumericUpDown _owner;

        public RepositoryItemSpinEdit(NumericUpDown owner)
        {
            _owner = owner;
            DisplayFormat = new FormatInfo(owner);
        }

        public System.Collections.Generic.List<Controls.EditorButton> Buttons { get; } = new System.Collections.Generic.List<Controls.EditorButton>();
        public bool IsFloatValue { get { return _owner.DecimalPlaces > 0; } set { _owner.DecimalPlaces = value ? 2 : 0; } }
        public decimal MinValue { get { return _owner.Minimum; } set { _owner.Minimum = value; } }
        public decimal MaxValue { get { return _owner.Maximum; } set { _owner.Maximum = value; } }
        public Controls.TextEditStyles TextEditStyle { get; set; }
        public decimal Increment { get { return _owner.Increment; } set { _owner.Increment = value; } }
        public int MaxLength { get; set; }

        /// <summary>The places after the point follow the format, as "#0.0" shows one.</summary>
        public FormatInfo DisplayFormat { get; }

        public class FormatInfo
        {
            readonly NumericUpDown _owner;

            public FormatInfo(NumericUpDown owner)
            {
                _owner = owner;
            }

            public string FormatString
            {
                get { return "#0." + new string('0', _owner.DecimalPlaces); }
                set { int point = value.IndexOf('.'); _owner.DecimalPlaces = point < 0 ? 0 : value.Length - point - 1; }
            }
        }
    }

    public class RepositoryItemPictureEdit : ISupportInitialize
    {
        public RepositoryItemPictureEdit(Control owner)
        {
            Appearance = new AppearanceObject(owner);
        }

        public AppearanceObject Appearance { get; }
        public Controls.BorderStyles BorderStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemImageComboBox : RepositoryItemTextEdit
    {
        public RepositoryItemImageComboBox(ComboBox owner)
        {
            Items = new ImageComboBoxItemCollection(owner);
        }

        public ImageComboBoxItemCollection Items { get; }
        public bool AutoHeight { get; set; }
        public System.Collections.Generic.List<Controls.EditorButton> Buttons { get; } = new System.Collections.Generic.List<Controls.EditorButton>();
        public ImageCollection LargeImages { get; set; }
    }

    /// <summary>The items of an image combo box, kept in the combo box's own list.</summary>
    public class ImageComboBoxItemCollection : System.Collections.Generic.IEnumerable<object>
    {
        readonly ComboBox _owner;

        public ImageComboBoxItemCollection(ComboBox owner)
        {
            _owner = owner;
        }

        public void Add(Controls.ImageComboBoxItem item)
        {
            _owner.Items.Add(item);
        }

        public System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return _owner.Items.Cast<object>().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
        public RepositoryItemHyperLinkEdit(Control owner)
        {
            Appearance = new AppearanceObject(owner);
        }

        public AppearanceObject Appearance { get; }
        public bool AllowFocused { get; set; }
        public bool AutoHeight { get; set; }
        public Controls.BorderStyles BorderStyle { get; set; }
        public HorzAlignment ImageAlignment { get; set; }
        public string NullValuePrompt { get; set; }
    }

    public class RepositoryItemCheckEdit : ISupportInitialize
    {
        readonly CheckBox _owner;

        public RepositoryItemCheckEdit(CheckBox owner)
        {
            _owner = owner;
            Appearance = new AppearanceObject(owner);
        }

        public string Caption { get { return _owner.Text; } set { _owner.Text = value; } }
        public bool AutoWidth { get { return _owner.AutoSize; } set { _owner.AutoSize = value; } }
        public AppearanceObject Appearance { get; }

        /// <summary>Far puts the box right of its caption.</summary>
        public HorzAlignment GlyphAlignment
        {
            get { return _owner.CheckAlign == System.Drawing.ContentAlignment.MiddleRight ? HorzAlignment.Far : HorzAlignment.Near; }
            set { _owner.CheckAlign = value == HorzAlignment.Far ? System.Drawing.ContentAlignment.MiddleRight : System.Drawing.ContentAlignment.MiddleLeft; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
