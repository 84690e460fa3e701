// Stand-in for the DevExpress WinForms suite (see Utils.cs): the ribbon (a bar of page groups
// holding buttons and editors), its items, and the gallery of images that can be dragged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    /// <summary>
    /// Holds True and False only; DevExpress also has Default.
    /// </summary>
    public enum DefaultBoolean { True, False }
}

namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Squeeze }
}

namespace DevExpress.XtraBars
{
    public enum BarItemEventFireMode { Immediate }

    /// <summary>
    /// Carries no data, while the DevExpress one gives the clicked Item and Link.
    /// </summary>
    public class ItemClickEventArgs : EventArgs
    {
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>An item of the ribbon; Enabled follows to the control that shows it.</summary>
    public class BarItem : Component
    {
        bool _enabled = true;

        public string Name { get; set; }
        public string Caption { get; set; }
        public int Id { get; set; }
        public HorzAlignment CaptionAlignment { get; set; }
        public bool AllowRightClickInMenu { get; set; }
        public BarItemEventFireMode ItemClickFireMode { get; set; }
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public Ribbon.ImageOptions ImageOptions { get; } = new Ribbon.ImageOptions();

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; if (Control != null) Control.Enabled = value; }
        }

        public event ItemClickEventHandler ItemClick;

        /// <summary>The control that shows the item, once the ribbon made it.</summary>
        internal Control Control { get; private set; }

        internal Control CreateControl()
        {
            Control = Create();
            Control.Enabled = _enabled;
            return Control;
        }

        internal virtual Control Create()
        {
            var button = new Button { Text = Caption, AutoSize = true, Image = ImageOptions.LargeImage, TextImageRelation = TextImageRelation.ImageAboveText };
            button.Click += (s, e) => PerformClick();
            return button;
        }

        public void PerformClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs());
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>An item that edits a value with the editor its repository item makes.</summary>
    public class BarEditItem : BarItem
    {
        object _editValue;
        Control _editor;

        public RepositoryItem Edit { get; set; }

        public object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value))
                    return;
                _editValue = value;
                if (_editor != null)
                    Edit.SetValue(_editor, value);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        internal override Control Create()
        {
            var panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            _editor = Edit.CreateEditor();
            if (_editValue != null)
                Edit.SetValue(_editor, _editValue);
            Edit.ValueChanged(_editor, () => EditValue = Edit.GetValue(_editor));
            if (!(_editor is CheckBox))
                panel.Controls.Add(new Label { Text = Caption, AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            else
                _editor.Text = Caption;
            panel.Controls.Add(_editor);
            return panel;
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// Each of these enums holds a single value, where DevExpress has several; its RibbonItemStyles
    /// is a set of flags.
    /// </summary>
    public enum RibbonItemStyles { Large }

    public enum RibbonQuickAccessToolbarLocation { Hidden }

    public enum RibbonVisibility { Visible }

    public class RibbonPageGroup : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool AllowTextClipping { get; set; }
        public bool ShowCaptionButton { get; set; }
        public ItemLinkCollection ItemLinks { get; } = new ItemLinkCollection();

        public class ItemLinkCollection : List<BarItem>
        {
            /// <summary>
            /// beginGroup is ignored; in DevExpress true starts a new group with a separator before
            /// the item.
            /// </summary>
            public void Add(BarItem item, bool beginGroup) { Add(item); }
        }
    }

    public class RibbonPage : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
    }

    public class RibbonToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    /// <summary>The ribbon: its first page's groups side by side, each showing its items.</summary>
    public class RibbonControl : FlowLayoutPanel, ISupportInitialize
    {
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            AutoSize = true;
            WrapContents = false;
            BackColor = SystemColors.ControlLight;
        }

        public BarItem ExpandCollapseItem { get; } = new BarItem();
        public BarItem SearchEditItem { get; } = new BarItem();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        /// <summary>
        /// MaxItemId and the Show and Toolbar settings are only stored here and change nothing
        /// shown, unlike DevExpress.
        /// </summary>
        public int MaxItemId { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonToolbar Toolbar { get; } = new RibbonToolbar();
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        public void BeginInit() { }

        /// <summary>
        /// Builds controls from the first page only, with no page tabs, and only when called;
        /// DevExpress shows every page and follows items, groups or pages added later.
        /// </summary>
        public void EndInit()
        {
            Controls.Clear();
            foreach (var group in Pages.Take(1).SelectMany(p => p.Groups))
            {
                var box = new GroupBox { Text = group.Text, AutoSize = true };
                // The items stand in columns at most 90 high. A wrapping FlowLayoutPanel sizes itself
                // for one column, and a docked one leaves the group at its first size, so the
                // columns are laid out here.
                var items = new FlowLayoutPanel { Location = new Point(3, 16), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
                FlowLayoutPanel column = null;
                foreach (var item in group.ItemLinks.Distinct())
                {
                    var control = item.CreateControl();
                    if (column == null || column.PreferredSize.Height + control.PreferredSize.Height + control.Margin.Vertical > 90)
                        items.Controls.Add(column = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Margin = Padding.Empty });
                    column.Controls.Add(control);
                }
                box.Controls.Add(items);
                Controls.Add(box);
            }
        }
    }

    public class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonVisibility RibbonVisibility { get; set; }
    }

    public class GalleryItem
    {
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    public class GalleryItemGroup : IDisposable
    {
        public List<GalleryItem> Items { get; } = new List<GalleryItem>();

        /// <summary>A disposed group shows no items.</summary>
        public void Dispose() { Items.Clear(); }
    }

    /// <summary>The groups of a gallery; a change redraws it.</summary>
    public class GalleryItemGroupCollection : List<GalleryItemGroup>
    {
        readonly Control _owner;
        internal GalleryItemGroupCollection(Control owner) { _owner = owner; }
        public new void Add(GalleryItemGroup group) { base.Add(group); _owner.Invalidate(); }
        public new void Clear() { base.Clear(); _owner.Invalidate(); }
    }

    public class GalleryControlGallery
    {
        internal GalleryControlGallery(Control owner) { Groups = new GalleryItemGroupCollection(owner); }
        public GalleryItemGroupCollection Groups { get; }
        public bool DrawImageBackground { get; set; }
        public bool FixedHoverImageSize { get; set; }
        public bool FixedImageSize { get; set; }
        public Size HoverImageSize { get; set; }
        /// <summary>
        /// Each item is drawn at its own image size and ImageSize serves only an item without an
        /// image; the hover, check-mode, caption and background settings are stored but unused,
        /// while DevExpress applies them.
        /// </summary>
        public Size ImageSize { get; set; }
        public DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode ItemCheckMode { get; set; }
        public DevExpress.Utils.Drawing.ImageLayoutMode ItemImageLayout { get; set; }
        public bool ShowGroupCaption { get; set; }
    }

    /// <summary>The gallery's items drawn in rows; CalcHitInfo tells which item lies under a point.</summary>
    public class GalleryControl : Control, ISupportInitialize
    {
        const int Spacing = 6;

        public GalleryControl()
        {
            Gallery = new GalleryControlGallery(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
        }

        public GalleryControlGallery Gallery { get; }

        /// <summary>Each item with the place it is drawn at.</summary>
        IEnumerable<Tuple<GalleryItem, Rectangle>> ItemBounds()
        {
            int x = Spacing, y = Spacing, rowHeight = 0;
            foreach (var item in Gallery.Groups.SelectMany(g => g.Items))
            {
                Size size = item.Image?.Size ?? Gallery.ImageSize;
                if (x > Spacing && x + size.Width > Width)
                {
                    x = Spacing;
                    y += rowHeight + Spacing;
                    rowHeight = 0;
                }
                yield return Tuple.Create(item, new Rectangle(new Point(x, y), size));
                x += size.Width + Spacing;
                rowHeight = Math.Max(rowHeight, size.Height);
            }
        }

        public ViewInfo.RibbonHitInfo CalcHitInfo(Point point)
        {
            var hit = ItemBounds().FirstOrDefault(l => l.Item2.Contains(point));
            return new ViewInfo.RibbonHitInfo(point, hit?.Item1);
        }

        /// <summary>
        /// Draws straight onto the control with no scrolling, so items past the bottom edge can be
        /// neither seen nor hit, unlike the scrolling DevExpress gallery.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var placed in ItemBounds())
            {
                if (placed.Item1.Image != null)
                    e.Graphics.DrawImage(placed.Item1.Image, placed.Item2);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, placed.Item2);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GalleryControlClient : Control
    {
        public GalleryControl GalleryControl { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum ItemCheckMode { SingleRadio }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public class RibbonHitInfo
    {
        internal RibbonHitInfo(Point hitPoint, GalleryItem item) { HitPoint = hitPoint; GalleryItem = item; }
        public Point HitPoint { get; }
        public GalleryItem GalleryItem { get; }
        public bool InGalleryItem { get { return GalleryItem != null; } }
    }
}
