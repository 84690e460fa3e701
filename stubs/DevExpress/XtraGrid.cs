// Stand-in for the DevExpress WinForms suite (see Utils.cs): a read-only grid of a list's rows,
// one column per GridColumn of its main view.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        BaseView _mainView;

        public GridControl()
        {
            AutoGenerateColumns = false;
            // Always read-only in this stub: the view's OptionsBehavior.Editable and ReadOnly are
            // never read, unlike DevExpress, where they decide whether cells can be edited.
            ReadOnly = true;
            AllowUserToAddRows = false;
            RowHeadersVisible = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        public System.Collections.Generic.List<BaseView> ViewCollection { get; } = new System.Collections.Generic.List<BaseView>();

        public BaseView MainView
        {
            get { return _mainView; }
            set { _mainView = value; _mainView.GridControl = this; }
        }

        /// <summary>Shows the list's rows again, after the list changed.</summary>
        public void RefreshDataSource()
        {
            object source = DataSource;
            DataSource = null;
            DataSource = source;
        }

        internal void ShowColumns(GridView view)
        {
            Columns.Clear();
            foreach (GridColumn column in view.Columns)
                Columns.Add(new DataGridViewTextBoxColumn { Name = column.Name, DataPropertyName = column.FieldName, HeaderText = column.Caption, Visible = column.Visible });
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public virtual GridControl GridControl { get; set; }

        public void BeginInit() { }
        public virtual void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class ViewOptions
    {
        public bool Editable { get; set; }
        public bool ReadOnly { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; }
        public bool EnableAppearanceHideSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
    }

    public class GridView : BaseView
    {
        public System.Collections.Generic.List<GridColumn> Columns { get; } = new System.Collections.Generic.List<GridColumn>();
        public ViewOptions OptionsBehavior { get; } = new ViewOptions();
        public ViewOptions OptionsSelection { get; } = new ViewOptions();
        public ViewOptions OptionsView { get; } = new ViewOptions();

        /// <summary>The columns are shown once the grid is initialized.</summary>
        public override void EndInit()
        {
            // Columns are copied only here, so columns added or changed in the view after EndInit
            // do not show in this stub, unlike DevExpress.
            GridControl?.ShowColumns(this);
        }
    }
}
