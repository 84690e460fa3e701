// Stand-in for the DevExpress WinForms suite (see Utils.cs): the editors.
using System;
using System.ComponentModel;
using System.Windows.Forms;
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

    public class EditorButton
    {
    }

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
        }

        public System.Collections.Generic.List<Controls.EditorButton> Buttons { get; } = new System.Collections.Generic.List<Controls.EditorButton>();
        public bool IsFloatValue { get { return _owner.DecimalPlaces > 0; } set { _owner.DecimalPlaces = value ? 2 : 0; } }
        public decimal MinValue { get { return _owner.Minimum; } set { _owner.Minimum = value; } }
        public decimal MaxValue { get { return _owner.Maximum; } set { _owner.Maximum = value; } }
        public Controls.TextEditStyles TextEditStyle { get; set; }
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
