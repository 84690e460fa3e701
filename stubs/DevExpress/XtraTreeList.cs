// Stand-in for the DevExpress WinForms suite (see Utils.cs): a tree of a list's records; a record's
// children are the records of its list property, and each node shows its first column's field.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class GetStateImageEventArgs : EventArgs
    {
        public GetStateImageEventArgs(TreeListNode node) { Node = node; NodeImageIndex = -1; }
        public TreeListNode Node { get; }
        public int NodeImageIndex { get; set; }
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class TreeListHitInfo
    {
        internal TreeListHitInfo(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class TreeListOptionsView
    {
        public bool ShowHorzLines { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowVertLines { get; set; }
    }

    public class TreeList : TreeView, ISupportInitialize
    {
        ImageCollection _stateImages;

        public TreeList()
        {
            Nodes = new TreeListNodes(base.Nodes);
        }

        /// <summary>
        /// Only the first column's FieldName is read, to label nodes; Caption, Width and Visible
        /// draw nothing here, unlike DevExpress, which shows each visible column.
        /// </summary>
        public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public object DataSource { get; set; }
        public new TreeListNodes Nodes { get; }

        public new ImageCollection StateImageList
        {
            get { return _stateImages; }
            set { _stateImages = value; ImageList = value?.ToImageList(); ApplyStateImages(base.Nodes); }
        }

        public TreeListNode FocusedNode
        {
            get { return SelectedNode as TreeListNode; }
            set { SelectedNode = value; }
        }

        public event GetStateImageEventHandler GetStateImage;

        /// <summary>Builds the nodes again from the data source.</summary>
        public void RefreshDataSource()
        {
            base.Nodes.Clear();
            AddNodes(base.Nodes, DataSource as IEnumerable);
            ApplyStateImages(base.Nodes);
        }

        void AddNodes(TreeNodeCollection nodes, IEnumerable records)
        {
            if (records == null)
                return;
            string field = Columns.Select(c => c.FieldName).FirstOrDefault();
            foreach (object record in records)
            {
                var properties = TypeDescriptor.GetProperties(record);
                var node = new TreeListNode { Tag = record, Text = Convert.ToString(field == null ? record : properties[field]?.GetValue(record)) };
                nodes.Add(node);
                foreach (PropertyDescriptor property in properties)
                    if (property.PropertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
                        AddNodes(node.Nodes, property.GetValue(record) as IEnumerable);
            }
        }

        void ApplyStateImages(TreeNodeCollection nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                var args = new GetStateImageEventArgs(node);
                GetStateImage?.Invoke(this, args);
                node.ImageIndex = node.SelectedImageIndex = args.NodeImageIndex;
                ApplyStateImages(node.Nodes);
            }
        }

        public object GetDataRecordByNode(TreeListNode node) { return node?.Tag; }

        public TreeListHitInfo CalcHitInfo(Point point) { return new TreeListHitInfo(GetNodeAt(point) as TreeListNode); }

        /// <summary>
        /// An empty body here, unlike DevExpress, where BestFitColumns resizes the columns to fit
        /// their content.
        /// </summary>
        public void BestFitColumns() { }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TreeListNodes
    {
        readonly TreeNodeCollection _nodes;
        internal TreeListNodes(TreeNodeCollection nodes) { _nodes = nodes; }
        public TreeListNode FirstNode { get { return _nodes.Count > 0 ? (TreeListNode)_nodes[0] : null; } }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode
    {
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
        public ColumnOptions OptionsColumn { get; } = new ColumnOptions();

        public class ColumnOptions
        {
            public bool AllowEdit { get; set; }
        }
    }
}
