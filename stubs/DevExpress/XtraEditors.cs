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
    }

    public class SimpleButton : Button
    {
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

namespace DevExpress.XtraEditors.Repository
{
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
