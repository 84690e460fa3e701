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
        /// <summary>
        /// ShowToolTips is never read in this stub, so a tip set through ToolTip shows even when it
        /// is false, unlike DevExpress, where false keeps the tip hidden.
        /// </summary>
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
        /// <summary>
        /// ButtonStyle is stored and never applied here, so the button keeps its WinForms look
        /// whatever the value, unlike DevExpress, which draws the chosen border.
        /// </summary>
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

        public new Controls.BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? DevExpress.XtraEditors.Controls.BorderStyles.NoBorder : DevExpress.XtraEditors.Controls.BorderStyles.Simple; }
            set { base.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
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
        /// <summary>
        /// The mask in Properties is never applied in this stub: the box takes any text and shows
        /// it as typed, unlike DevExpress, where a Numeric mask limits what can be entered and
        /// formats the display.
        /// </summary>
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

        /// <summary>
        /// A value set by code is taken as it is: the range bounds what the user enters, so it
        /// widens to hold the value (a NumericUpDown throws on a value outside its range).
        /// </summary>
        public new decimal Value
        {
            get { return base.Value; }
            set
            {
                Minimum = Math.Min(Minimum, value);
                Maximum = Math.Max(Maximum, value);
                base.Value = value;
            }
        }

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
            // This stub only raises OpenLink; DevExpress also opens the link itself after the
            // handlers unless one marks the event handled, and these event arguments have no way
            // to do that.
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
    public enum BorderStyles { NoBorder, Simple, Style3D }

    public enum TextEditStyles { HideTextEditor }

    public enum PictureSizeMode { Clip, Stretch, Zoom }

    public enum PictureStoreMode { Image }

    public enum StyleIndeterminate { Unchecked }

    public enum ButtonPredefines { Close, Combo }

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
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }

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
    /// <summary>
    /// The settings of an editor. A ribbon's edit item asks its repository item for an editor
    /// control and reads and writes the value through it.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        readonly System.Collections.Generic.List<Control> _editors = new System.Collections.Generic.List<Control>();
        bool _enabled = true;

        public string Name { get; set; }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; _editors.ForEach(e => e.Enabled = value); }
        }

        public Control CreateEditor()
        {
            Control editor = NewEditor();
            editor.Enabled = _enabled;
            _editors.Add(editor);
            return editor;
        }

        protected virtual Control NewEditor() { return new TextBox(); }
        public virtual object GetValue(Control editor) { return editor.Text; }
        public virtual void SetValue(Control editor, object value) { editor.Text = Convert.ToString(value); }
        public virtual void ValueChanged(Control editor, Action changed) { editor.TextChanged += (s, e) => changed(); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public System.Collections.Generic.List<Controls.EditorButton> Buttons { get; } = new System.Collections.Generic.List<Controls.EditorButton>();
    }

    /// <summary>A colour, chosen with the colour dialog; the button shows it.</summary>
    public class RepositoryItemColorEdit : RepositoryItemTextEdit
    {
        protected override Control NewEditor()
        {
            var button = new Button { Width = 60 };
            button.Click += (s, e) =>
            {
                using (var dialog = new ColorDialog { Color = button.BackColor })
                    if (dialog.ShowDialog() == DialogResult.OK)
                        button.BackColor = dialog.Color;
            };
            return button;
        }

        public override object GetValue(Control editor) { return editor.BackColor; }
        public override void SetValue(Control editor, object value) { editor.BackColor = (System.Drawing.Color)value; }
        public override void ValueChanged(Control editor, Action changed) { editor.BackColorChanged += (s, e) => changed(); }
    }

    /// <summary>A font family's name, chosen from the installed ones.</summary>
    public class RepositoryItemFontEdit : RepositoryItemTextEdit
    {
        protected override Control NewEditor()
        {
            var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
            box.Items.AddRange(System.Drawing.FontFamily.Families.Select(f => (object)f.Name).ToArray());
            return box;
        }

        public override object GetValue(Control editor) { return ((ComboBox)editor).SelectedItem; }

        public override void SetValue(Control editor, object value)
        {
            var box = (ComboBox)editor;
            if (!box.Items.Contains(value))
                box.Items.Add(value);
            box.SelectedItem = value;
        }

        public override void ValueChanged(Control editor, Action changed) { ((ComboBox)editor).SelectedIndexChanged += (s, e) => changed(); }
    }

    /// <summary>A number; detached from a SpinEdit, its settings go to each editor it makes.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemTextEdit
    {
        readonly NumericUpDown _owner;

        public RepositoryItemSpinEdit() : this(new NumericUpDown()) { }

        public RepositoryItemSpinEdit(NumericUpDown owner)
        {
            _owner = owner;
            DisplayFormat = new FormatInfo(owner);
        }

        public event EventHandler EditValueChanged;

        protected override Control NewEditor()
        {
            var editor = new SpinEdit { Minimum = _owner.Minimum, Maximum = _owner.Maximum, DecimalPlaces = _owner.DecimalPlaces, Increment = _owner.Increment, Width = 60 };
            editor.ValueChanged += (s, e) => EditValueChanged?.Invoke(s, e);
            return editor;
        }

        public override object GetValue(Control editor) { return ((NumericUpDown)editor).Value; }
        public override void SetValue(Control editor, object value) { ((SpinEdit)editor).Value = Convert.ToDecimal(value); }
        public override void ValueChanged(Control editor, Action changed) { ((NumericUpDown)editor).ValueChanged += (s, e) => changed(); }

        /// <summary>
        /// In this stub, true fixes two places after the point and false sets none, so the flag
        /// also decides what is shown; in DevExpress it only allows fractional values, and the
        /// places follow the display format.
        /// </summary>
        public bool IsFloatValue { get { return _owner.DecimalPlaces > 0; } set { _owner.DecimalPlaces = value ? 2 : 0; } }
        public decimal MinValue { get { return _owner.Minimum; } set { _owner.Minimum = value; } }
        public decimal MaxValue { get { return _owner.Maximum; } set { _owner.Maximum = value; } }
        /// <summary>
        /// HideTextEditor has no effect in this stub: the number box stays editable by typing,
        /// unlike DevExpress, where it hides the text area.
        /// </summary>
        public Controls.TextEditStyles TextEditStyle { get; set; }
        public decimal Increment { get { return _owner.Increment; } set { _owner.Increment = value; } }
        /// <summary>
        /// MaxLength is stored and never applied in this stub, so any number of characters may be
        /// typed, unlike DevExpress, which limits the length of the input.
        /// </summary>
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
        readonly PictureBox _owner;

        public RepositoryItemPictureEdit(PictureBox owner)
        {
            _owner = owner;
            Appearance = new AppearanceObject(owner);
        }

        public AppearanceObject Appearance { get; }
        /// <summary>
        /// BorderStyle, NullText and ShowMenu here are stored only: the picture's border is set
        /// through PictureEdit itself, an empty picture shows no text and there is no context menu,
        /// unlike DevExpress, which applies all three.
        /// </summary>
        public Controls.BorderStyles BorderStyle { get; set; }
        public bool AllowFocused { get; set; }
        public string NullText { get; set; }
        public bool ShowMenu { get; set; }
        public Controls.PictureStoreMode PictureStoreMode { get; set; }

        public Controls.PictureSizeMode SizeMode
        {
            get { return _owner.SizeMode == PictureBoxSizeMode.Zoom ? Controls.PictureSizeMode.Zoom : _owner.SizeMode == PictureBoxSizeMode.StretchImage ? Controls.PictureSizeMode.Stretch : Controls.PictureSizeMode.Clip; }
            set { _owner.SizeMode = value == Controls.PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom : value == Controls.PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal; }
        }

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
        /// <summary>
        /// LargeImages and ImageIndex are never read in this stub, so the drop-down shows only each
        /// item's description, unlike DevExpress, which draws the image of each item.
        /// </summary>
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

    /// <summary>A check box's settings; detached from a CheckEdit, it makes check boxes for the ribbon.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        readonly CheckBox _owner;

        public RepositoryItemCheckEdit() : this(new CheckBox()) { }

        public RepositoryItemCheckEdit(CheckBox owner)
        {
            _owner = owner;
            Appearance = new AppearanceObject(owner);
        }

        public Controls.StyleIndeterminate NullStyle { get; set; }

        /// <summary>Raised by the check boxes made for the ribbon, with the check box as sender.</summary>
        public event EventHandler CheckStateChanged;

        protected override Control NewEditor()
        {
            var editor = new CheckEdit();
            editor.CheckedChanged += (s, e) => CheckStateChanged?.Invoke(s, e);
            return editor;
        }

        public override object GetValue(Control editor) { return ((CheckBox)editor).Checked; }
        public override void SetValue(Control editor, object value) { ((CheckBox)editor).Checked = value is bool && (bool)value; }
        public override void ValueChanged(Control editor, Action changed) { ((CheckBox)editor).CheckedChanged += (s, e) => changed(); }

        public string Caption { get { return _owner.Text; } set { _owner.Text = value; } }
        public bool AutoWidth { get { return _owner.AutoSize; } set { _owner.AutoSize = value; } }
        public AppearanceObject Appearance { get; }

        /// <summary>Far puts the box right of its caption.</summary>
        public HorzAlignment GlyphAlignment
        {
            get { return _owner.CheckAlign == System.Drawing.ContentAlignment.MiddleRight ? HorzAlignment.Far : HorzAlignment.Near; }
            set { _owner.CheckAlign = value == HorzAlignment.Far ? System.Drawing.ContentAlignment.MiddleRight : System.Drawing.ContentAlignment.MiddleLeft; }
        }
    }
}
