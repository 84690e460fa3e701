// Stand-in for the DevExpress WinForms suite (commercial, served by no package registry): only the
// members the program calls, each doing its plain System.Windows.Forms work. This file: the
// appearance settings that the controls share.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum WordWrap { Default, Wrap, NoWrap }

    public enum HorzAlignment { Default, Near, Center, Far }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Font and colour of a control: set here, they are the control's.</summary>
    public class AppearanceObject
    {
        readonly Control _owner;

        public AppearanceObject(Control owner)
        {
            _owner = owner;
        }

        public Font Font { get { return _owner.Font; } set { _owner.Font = value; } }
        public Color ForeColor { get { return _owner.ForeColor; } set { _owner.ForeColor = value; } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }
}
