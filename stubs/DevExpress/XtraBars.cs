// Stand-in for the DevExpress WinForms suite (see Utils.cs): the backstage view (a left pane of
// tabs and buttons, the selected tab's content on the right) and the bar items the program reads.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>A menu item of a bar; the program reads its super tip.</summary>
    public class BarSubItem : Component
    {
        public string Caption { get; set; }
        public SuperToolTip SuperTip { get; set; } = new SuperToolTip();
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum BackstageViewStyle { Full }

    public enum RibbonControlColorScheme { Default }

    public class BackstageViewItemEventArgs : EventArgs
    {
    }

    public delegate void BackstageViewItemEventHandler(object sender, BackstageViewItemEventArgs e);

    public class ImageOptions
    {
        public ItemImages ItemNormal { get; } = new ItemImages();
        public Image LargeImage { get; set; }

        public class ItemImages
        {
            public Image Image { get; set; }
        }
    }

    public class BackstageViewItemBase : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool CloseBackstageViewOnClick { get; set; } = true;
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public AppearanceOptionsHolder AppearanceDisabled { get; } = new AppearanceOptionsHolder();

        public event BackstageViewItemEventHandler ItemClick;

        internal void OnItemClick()
        {
            ItemClick?.Invoke(this, new BackstageViewItemEventArgs());
        }

        public class AppearanceOptionsHolder
        {
            public AppearanceOptions Options { get; } = new AppearanceOptions();
        }
    }

    public class BackstageViewButtonItem : BackstageViewItemBase
    {
    }

    public class BackstageViewItemSeparator : BackstageViewItemBase
    {
    }

    /// <summary>A tab of the backstage view; selecting it shows its content.</summary>
    public class BackstageViewTabItem : BackstageViewItemBase
    {
        bool _selected;

        internal BackstageViewControl Owner { get; set; }

        public BackstageViewClientControl ContentControl { get; set; }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                if (value && Owner != null)
                    Owner.SelectedTab = this;
                else
                    _selected = value;
            }
        }

        public event BackstageViewItemEventHandler SelectedChanged;

        internal void SetSelected(bool selected)
        {
            if (_selected == selected)
                return;
            _selected = selected;
            if (ContentControl != null)
                ContentControl.Visible = selected;
            SelectedChanged?.Invoke(this, new BackstageViewItemEventArgs());
        }
    }

    public class BackstageViewClientControl : Panel
    {
        public BackstageViewClientControl()
        {
            Appearance = new AppearanceObject(this);
            Dock = DockStyle.Fill;
        }

        public AppearanceObject Appearance { get; }
    }

    /// <summary>
    /// The backstage view: a left pane with a back button and one button per item, and the
    /// selected tab's content beside it. It raises Shown each time it becomes visible; Close
    /// hides it.
    /// </summary>
    public class BackstageViewControl : Control, ISupportInitialize
    {
        readonly FlowLayoutPanel _leftPane = new FlowLayoutPanel { Dock = DockStyle.Left, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = SystemColors.ControlDark };
        BackstageViewTabItem _selectedTab;

        public BackstageViewControl()
        {
            Controls.Add(_leftPane);
        }

        public List<BackstageViewItemBase> Items { get; } = new List<BackstageViewItemBase>();
        public BackstageViewStyle Style { get; set; }
        /// <summary>
        /// Style and ColorScheme are stored and never read in this stub, so the view looks the same
        /// whatever they hold, unlike DevExpress, which draws by them.
        /// </summary>
        public RibbonControlColorScheme ColorScheme { get; set; }
        public int LeftPaneMinWidth { get { return _leftPane.Width; } set { _leftPane.Width = value; } }

        public event EventHandler BackButtonClick;
        public event EventHandler Shown;

        public BackstageViewTabItem SelectedTab
        {
            get { return _selectedTab; }
            set
            {
                var previous = _selectedTab;
                _selectedTab = value;
                previous?.SetSelected(false);
                value?.SetSelected(true);
            }
        }

        public int SelectedTabIndex
        {
            get { return Items.FindAll(i => i is BackstageViewTabItem).IndexOf(_selectedTab); }
            set { SelectedTab = (BackstageViewTabItem)Items.FindAll(i => i is BackstageViewTabItem)[value]; }
        }

        public void Close()
        {
            Visible = false;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
                Shown?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { }

        /// <summary>Builds the left pane from the items and shows the selected tab's content.</summary>
        public void EndInit()
        {
            // The left pane is built only here, so in this stub items added, hidden, renamed or
            // disabled after EndInit do not show until EndInit runs again, unlike DevExpress,
            // whose view follows changes to its items.
            _leftPane.Controls.Clear();
            var back = new Button { Text = "\u2190", Width = _leftPane.Width - 8, FlatStyle = FlatStyle.Flat };
            back.Click += (s, e) => BackButtonClick?.Invoke(this, EventArgs.Empty);
            _leftPane.Controls.Add(back);
            foreach (var item in Items)
            {
                if (!item.Visible)
                    continue;
                if (item is BackstageViewItemSeparator)
                {
                    _leftPane.Controls.Add(new Label { Height = 2, Width = _leftPane.Width - 8, BorderStyle = BorderStyle.Fixed3D });
                    continue;
                }
                // Each button shows only its caption in this stub: the item's ImageOptions images
                // and its disabled appearance are never drawn, as DevExpress draws them.
                var button = new Button { Text = item.Caption, Width = _leftPane.Width - 8, Height = 32, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, Enabled = item.Enabled, Name = item.Name };
                var tab = item as BackstageViewTabItem;
                if (tab != null)
                {
                    tab.Owner = this;
                    if (tab.ContentControl != null)
                        tab.ContentControl.Visible = tab == _selectedTab;
                    button.Click += (s, e) => { SelectedTab = tab; tab.OnItemClick(); };
                }
                else
                {
                    button.Click += (s, e) => { item.OnItemClick(); if (item.CloseBackstageViewOnClick) Close(); };
                }
                _leftPane.Controls.Add(button);
            }
            _leftPane.SendToBack();
        }
    }

    public class RecentStackPanel : Component
    {
        public string Name { get; set; }
    }

    public class RecentItemControl : Control, ISupportInitialize
    {
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public RecentStackPanel DefaultContentPanel { get; set; }
        public RecentStackPanel MainPanel { get; set; }
        public object SelectedTab { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
