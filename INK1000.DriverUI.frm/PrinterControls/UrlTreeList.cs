using System.Collections.Generic;

namespace INK1000.DriverUI.frm.PrinterControls
{
    /// <summary>The video links of the help page: categories, each holding its links.</summary>
    public class UrlTreeList : List<UrlNode>
    {
    }

    /// <summary>A category of video links, or one link with its address.</summary>
    public class UrlNode
    {
        public UrlNode(string name, bool isCategory, string url)
        {
            Links = name;
            IsCategory = isCategory;
            URL = url;
        }

        /// <summary>The text the tree shows.</summary>
        public string Links { get; }

        public bool IsCategory { get; }

        public string URL { get; }

        /// <summary>The links of a category.</summary>
        public UrlTreeList TreeList { get; } = new UrlTreeList();
    }
}
