// Stand-in for the DevExpress XtraGrid library, written from its callers in this tree (005, 010): a grid control over
// WinForms' DataGridView (virtual mode) with columns, focused row, filters, find panel, sorting, layout save/restore,
// one expandable detail level shown under the master rows, navigator and localizer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class ViewOperationEventArgs : EventArgs
    {
        public ViewOperationEventArgs(BaseView view) { View = view; }
        public BaseView View { get; }
    }
    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);

    /// <summary>Record navigator under the grid: buttons and a "record i of n" text.</summary>
    public class ControlNavigator : FlowLayoutPanel
    {
        readonly GridControl grid;
        readonly Label text = new Label { AutoSize = true, Margin = new Padding(6, 6, 3, 3) };
        internal ControlNavigator(GridControl grid)
        {
            this.grid = grid;
            Height = 26; Dock = DockStyle.Bottom; Visible = false;
        }
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public string TextStringFormat { get; set; } = "Record {0} of {1}";
        public BorderStyles ButtonStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event NavigatorButtonClickEventHandler ButtonClick;

        static readonly Dictionary<NavigatorButtonType, string> glyph = new Dictionary<NavigatorButtonType, string>
        {
            { NavigatorButtonType.First, "|<" }, { NavigatorButtonType.PrevPage, "<<" }, { NavigatorButtonType.Prev, "<" },
            { NavigatorButtonType.Next, ">" }, { NavigatorButtonType.NextPage, ">>" }, { NavigatorButtonType.Last, ">|" },
            { NavigatorButtonType.Append, "+" }, { NavigatorButtonType.Remove, "-" }, { NavigatorButtonType.Edit, "e" },
            { NavigatorButtonType.EndEdit, "ok" }, { NavigatorButtonType.CancelEdit, "x" },
        };
        internal void Build()
        {
            Controls.Clear();
            foreach (var b in Buttons.Ordered.Where(b => b.Visible))
            {
                var btn = new Button { Text = glyph[b.ButtonType], Width = 28, Height = 22, Enabled = b.Enabled, Margin = new Padding(1), FlatStyle = FlatStyle.Flat };
                var nb = b;
                btn.Click += (s, e) => Click(nb);
                Controls.Add(btn);
            }
            Controls.Add(text);
            UpdateText();
        }
        internal void UpdateText()
        {
            var v = grid.MainView as ColumnView;
            text.Text = v == null ? "" : string.Format(TextStringFormat, v.FocusedRowHandle < 0 ? 0 : v.FocusedRowHandle + 1, v.RowCount);
        }
        void Click(NavigatorButton b)
        {
            var e = new NavigatorButtonClickEventArgs(b);
            ButtonClick?.Invoke(this, e);
            if (e.Handled || !(grid.FocusedView is ColumnView v)) return;
            // A page is a fixed ten rows here; DevExpress pages by the number of rows visible in
            // the view.
            int page = 10;
            // Append, Edit, EndEdit and CancelEdit do nothing here unless a handler acts, while
            // DevExpress adds a row or opens, posts or cancels the editor.
            switch (b.ButtonType)
            {
                case NavigatorButtonType.First: v.FocusedRowHandle = 0; break;
                case NavigatorButtonType.PrevPage: v.FocusedRowHandle = Math.Max(0, v.FocusedRowHandle - page); break;
                case NavigatorButtonType.Prev: v.FocusedRowHandle = Math.Max(0, v.FocusedRowHandle - 1); break;
                case NavigatorButtonType.Next: v.FocusedRowHandle = Math.Min(v.RowCount - 1, v.FocusedRowHandle + 1); break;
                case NavigatorButtonType.NextPage: v.FocusedRowHandle = Math.Min(v.RowCount - 1, v.FocusedRowHandle + page); break;
                case NavigatorButtonType.Last: v.FocusedRowHandle = v.RowCount - 1; break;
                case NavigatorButtonType.Remove:
                    var row = v.GetRow(v.FocusedRowHandle);
                    if (row != null && v.DataSource is IList list) list.Remove(row);
                    v.RefreshData();
                    break;
            }
        }
    }

    /// <summary>Grid control: shows MainView in a DataGridView; an expanded master row's detail view appears below it.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        internal readonly DataGridView MainGrid = NewGrid(), DetailGrid = NewGrid();
        readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
        internal readonly TextBox FindBox = new TextBox { Dock = DockStyle.Fill };
        internal readonly Panel FindPanel = new Panel { Dock = DockStyle.Top, Height = 24, Visible = false };
        BaseView mainView, focusedView;
        object dataSource;

        public GridControl()
        {
            EmbeddedNavigator = new ControlNavigator(this);
            split.Panel1.Controls.Add(MainGrid);
            split.Panel2.Controls.Add(DetailGrid);
            split.Panel2Collapsed = true;
            var clear = new Button { Text = GridLocalizer.Active.GetLocalizedString(GridStringId.FindControlClearButton), Dock = DockStyle.Right, Width = 60 };
            clear.Click += (s, e) => FindBox.Text = string.Empty;
            FindPanel.Controls.Add(FindBox);
            FindPanel.Controls.Add(clear);
            Controls.Add(split);
            Controls.Add(FindPanel);
            Controls.Add(EmbeddedNavigator);
            FindBox.TextChanged += (s, e) => { if (MainView is ColumnView v) v.FindFilterText = FindBox.Text; };
            MainGrid.Enter += (s, e) => focusedView = MainView;
        }
        static DataGridView NewGrid() => new DataGridView
        {
            Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, ReadOnly = false, RowHeadersWidth = 24,
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing,
        };

        public ControlNavigator EmbeddedNavigator { get; }
        public bool UseEmbeddedNavigator { get => EmbeddedNavigator.Visible; set { EmbeddedNavigator.Visible = value; if (value) EmbeddedNavigator.Build(); } }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new XtraEditors.Repository.RepositoryItemCollection();
        public event ViewOperationEventHandler ViewRegistered;
        /// <summary>
        /// DataMember is stored but never read here; DevExpress uses it to choose the list within a
        /// DataSet or other multi-list source.
        /// </summary>
        public string DataMember { get; set; }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value == null) return;
                value.GridControl = this;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                if (value is ColumnView cv) cv.Attach(MainGrid);
                value.SetSource(dataSource);
            }
        }
        public BaseView FocusedView { get => focusedView ?? mainView; set => focusedView = value; }
        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; mainView?.SetSource(value); EmbeddedNavigator.UpdateText(); }
        }
        public void ForceInitialize() => (mainView as ColumnView)?.RefreshData();
        public void BeginInit() { }
        public void EndInit() { if (UseEmbeddedNavigator) EmbeddedNavigator.Build(); }
        public void RefreshDataSource() => (mainView as ColumnView)?.RefreshData();

        internal void ShowDetail(GridView detail)
        {
            split.Panel2Collapsed = detail == null;
            if (detail == null) { focusedView = mainView; return; }
            detail.Attach(DetailGrid);
            DetailGrid.Enter += (s, e) => focusedView = detail.Dgv == DetailGrid ? detail : focusedView;
            ViewRegistered?.Invoke(this, new ViewOperationEventArgs(detail));
        }

        /// <summary>Print preview of the main view's visible rows as a text table.</summary>
        public void ShowPrintPreview()
        {
            if (!(mainView is ColumnView v)) return;
            var cols = v.VisibleColumns;
            var lines = new List<string> { string.Join("\t", cols.Select(c => c.GetCaption())) };
            for (int i = 0; i < v.RowCount; i++) lines.Add(string.Join("\t", cols.Select(c => v.GetRowCellDisplayText(i, c))));
            int next = 0;
            using (var doc = new PrintDocument())
            using (var dlg = new PrintPreviewDialog { Document = doc })
            {
                doc.BeginPrint += (s, e) => next = 0;
                doc.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top, h = Font.GetHeight(e.Graphics);
                    var tabs = Enumerable.Repeat(e.MarginBounds.Width / Math.Max(1f, cols.Count), Math.Max(1, cols.Count)).ToArray();
                    using (var fmt = new StringFormat()) {
                        fmt.SetTabStops(0, tabs);
                        while (next < lines.Count && y + h < e.MarginBounds.Bottom) { e.Graphics.DrawString(lines[next++], Font, Brushes.Black, e.MarginBounds.Left, y, fmt); y += h; }
                    }
                    e.HasMorePages = next < lines.Count;
                };
                dlg.ShowDialog(FindForm());
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() { }
        public ColumnFilterInfo(string filterString) { FilterString = filterString ?? string.Empty; }
        public string FilterString { get; } = string.Empty;
        public static ColumnFilterInfo Empty => new ColumnFilterInfo();
    }
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }
    public class OptionsColumnFilter { public bool AllowFilter { get; set; } = true; }

    public class GridColumn
    {
        internal ColumnView View;
        internal PropertyDescriptor Property;
        string caption;
        bool visible = true;
        int visibleIndex = -1;
        ColumnFilterInfo filter = new ColumnFilterInfo();
        public string FieldName { get; set; }
        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value; View?.Redraw(); } }
        public string GetCaption() => string.IsNullOrEmpty(caption) ? Property?.DisplayName ?? FieldName : caption;
        public bool Visible { get => visible; set { visible = value; if (value && visibleIndex < 0) visibleIndex = View?.Columns.Max(c => c.visibleIndex) + 1 ?? 0; View?.Redraw(); } }
        public int VisibleIndex { get => visible ? visibleIndex : -1; set { visibleIndex = value; visible = value >= 0; View?.Redraw(); } }
        public int Width { get; set; } = 75;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public Data.ColumnSortOrder SortOrder { get; set; }
        public ColumnFilterInfo FilterInfo { get => filter; set { filter = value ?? new ColumnFilterInfo(); View?.RefreshData(); } }
        public Type ColumnType => Property?.PropertyType ?? typeof(object);
        public override string ToString() => GetCaption();
    }

    public class GridColumnCollection : List<GridColumn>
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Visible = true }; Add(c); return c; }
        public new void Add(GridColumn c) { c.View = view; if (c.VisibleIndex < 0 && c.Visible) c.VisibleIndex = Count; base.Add(c); view.Redraw(); }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public new void Clear() { base.Clear(); view.Redraw(); }
    }
}
