// Stand-in for the DevExpress WinForms suite (see Utils.cs): tab pages that can be hidden.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { SelectedTab = value; }
        }
    }

    /// <summary>A tab page; a hidden one leaves its tab control until it is shown again.</summary>
    public class XtraTabPage : TabPage
    {
        TabControl _owner;
        int _index;

        public bool PageVisible
        {
            get { return Parent != null || _owner == null; }
            set
            {
                var tabs = Parent as TabControl;
                if (!value && tabs != null)
                {
                    _owner = tabs;
                    _index = tabs.TabPages.IndexOf(this);
                    tabs.TabPages.Remove(this);
                }
                else if (value && tabs == null && _owner != null)
                {
                    _owner.TabPages.Insert(System.Math.Min(_index, _owner.TabPages.Count), this);
                    _owner = null;
                }
            }
        }
    }
}
