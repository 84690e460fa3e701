// Stand-in for the DevExpress WinForms suite (commercial, served by no package registry): only the
// members the program calls, each doing its plain System.Windows.Forms work. This file: the
// appearance settings that the controls share.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum WordWrap { Default, Wrap, NoWrap }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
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
        public Color BackColor { get { return _owner.BackColor; } set { _owner.BackColor = value; } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }
}

namespace DevExpress.Utils.Behaviors
{
    /// <summary>Attaches behaviours to controls; the program attaches none.</summary>
    public class BehaviorManager : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
        public BehaviorManager(System.ComponentModel.IContainer container)
        {
            container.Add(this);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
