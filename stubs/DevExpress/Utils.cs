// Stand-in for the DevExpress WinForms suite (commercial, served by no package registry): only the
// members the program calls, each doing its plain System.Windows.Forms work. This file: the
// appearance settings that the controls share.
using System.Drawing;
using System.Windows.Forms;
using ColorDepth = System.Windows.Forms.ColorDepth;

namespace DevExpress.Utils
{
    public enum WordWrap { Wrap, NoWrap }

    public enum HorzAlignment { Default, Near, Far }

    public enum VertAlignment { Top, Bottom }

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
        /// <summary>A control that can't draw a transparent background keeps its own.</summary>
        public Color BackColor
        {
            get { return _owner.BackColor; }
            set { if (value.A == 255 || !(_owner is TextBoxBase)) _owner.BackColor = value; }
        }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }
}

namespace DevExpress.Utils
{
    /// <summary>A line of a super tool tip.</summary>
    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    /// <summary>A tool tip of several lines.</summary>
    public class SuperToolTip
    {
        public System.Collections.Generic.List<ToolTipItem> Items { get; } = new System.Collections.Generic.List<ToolTipItem>();
    }

    /// <summary>Images by index and by name.</summary>
    public class ImageCollection
    {
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageList Images { get; } = new ImageList();

        public void AddImage(Image image, string name)
        {
            Images.Add(image, name);
        }

        public class ImageList : System.Collections.Generic.List<Image>
        {
            readonly System.Collections.Generic.List<string> _names = new System.Collections.Generic.List<string>();

            public void Add(Image image, string name)
            {
                Add(image);
                _names.Add(name);
            }

            public Image this[string name]
            {
                get { int i = _names.IndexOf(name); return i < 0 ? null : this[i]; }
            }
        }

        /// <summary>A WinForms image list of the images, at ImageSize.</summary>
        public System.Windows.Forms.ImageList ToImageList()
        {
            var list = new System.Windows.Forms.ImageList { ImageSize = ImageSize, ColorDepth = ColorDepth.Depth32Bit };
            foreach (Image image in Images)
                list.Images.Add(image);
            return list;
        }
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
