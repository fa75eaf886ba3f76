// Stand-in for DevExpress WinForms (DevExpress.XtraGrid): a grid control whose GridView shows a List<T>
// in a WinForms DataGridView (virtual mode), with the events, menus, export and layout that this project uses.
// It has no grouping, filtering or search.
using ClosedXML.Excel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl
    {
        object dataSource;

        public GridControl()
        {
            var table = new DataGridView { Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = Color.White };
            var footer = new Panel { Dock = DockStyle.Bottom, Height = 24, Visible = false };
            Controls.Add(table);
            Controls.Add(footer);
            MainView = new GridView(this, table, footer);
        }

        public GridView MainView { get; }

        public bool IsLoaded { get; private set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                // Only an IList is shown, and its columns come from the generic argument of the
                // list's type. A DataTable, which the DevExpress grid displays, therefore gives an
                // empty grid here, and an array gets no columns.
                MainView.Bind(value as IList);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            IsLoaded = true;
            MainView.RefreshData();
            base.OnLoad(e);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    public class GridColumn
    {
        internal GridColumn(PropertyInfo property, DataGridViewColumn column)
        {
            Property = property;
            Column = column;
        }

        internal PropertyInfo Property { get; }
        internal DataGridViewColumn Column { get; }

        public string FieldName => Property.Name;
        public Type ColumnType => Property.PropertyType;
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public bool Visible
        {
            get { return Column.Visible; }
            set { Column.Visible = value; }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        /// <summary>处理程序已自行绘制</summary>
        public bool Handled { get; set; }
    }

    public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) : base(cache, bounds, appearance)
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CheckBoxRowSelect }

    public enum GroupFooterShowMode { Hidden }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(DXPopupMenu menu, Point point)
        {
            Menu = menu;
            Point = point;
        }

        public DXPopupMenu Menu { get; set; }
        /// <summary>网格控件坐标</summary>
        public Point Point { get; }
    }

    public class RowIndicatorCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle) : base(cache, bounds, appearance)
        {
            RowHandle = rowHandle;
            Info = new IndicatorObjectInfoArgs { IsRowIndicator = rowHandle >= 0 };
        }

        public IndicatorObjectInfoArgs Info { get; }
        public int RowHandle { get; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public class GridOptionsView
    {
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowDetailButtons { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowFooter { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; }
        public bool EnableGroupRowMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowSort { get; set; }
        public bool AllowColumnMoving { get; set; } = true;
        public DefaultBoolean AllowMergedGrouping { get; set; }
        public bool AllowRowSizing { get; set; }
        public bool AllowQuickHideColumns { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; }
    }

    public class OptionsLayoutGrid
    {
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; }
        public bool StoreVisualOptions { get; set; }
        public bool StoreFormatRules { get; set; }
    }

    /// <summary>行句柄为显示顺序 0..RowCount-1</summary>
    public class GridView
    {
        readonly DataGridView table;
        readonly Panel footer;
        readonly ContextMenuStrip menuStrip = new ContextMenuStrip();
        readonly int defaultIndicatorWidth;
        IList list;
        List<object> rows = new List<object>();
        List<DataGridViewRow> selectedAtMouseDown = new List<DataGridViewRow>();
        GridColumn sortColumn;
        bool sortDescending;
        int indicatorWidth = -1;

        internal GridView(GridControl grid, DataGridView table, Panel footer)
        {
            GridControl = grid;
            this.table = table;
            this.footer = footer;
            defaultIndicatorWidth = table.RowHeadersWidth;
            table.CellValueNeeded += (s, e) => e.Value = GetRowCellDisplayText(e.RowIndex, Columns[e.ColumnIndex]);
            table.CellValuePushed += Table_CellValuePushed;
            table.CellBeginEdit += (s, e) => e.Cancel = !OptionsBehavior.Editable || !Columns[e.ColumnIndex].OptionsColumn.AllowEdit;
            table.CellPainting += Table_CellPainting;
            table.Paint += Table_Paint;
            // Mono 的 DataGridView 在右键按下时已改变选择, 先记下按下前的选择
            table.MouseDown += (s, e) => selectedAtMouseDown = table.SelectedRows.Cast<DataGridViewRow>().ToList();
            table.MouseUp += Table_MouseUp;
            table.KeyUp += (s, e) => KeyUp?.Invoke(this, e);
            // The footer shows only what a CustomDrawFooter handler paints; unlike DevExpress, it
            // draws no column summaries.
            footer.Paint += (s, e) => CustomDrawFooter?.Invoke(this, new RowObjectCustomDrawEventArgs(new GraphicsCache(e.Graphics), footer.ClientRectangle, new AppearanceObject { Font = footer.Font }));
        }

        public GridControl GridControl { get; }
        public object Tag { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public int RowHeight { get; set; } = -1;
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public OptionsLayoutGrid OptionsLayout { get; } = new OptionsLayoutGrid();

        public event EventHandler<CustomColumnDisplayTextEventArgs> CustomColumnDisplayText;
        public event EventHandler<PopupMenuShowingEventArgs> PopupMenuShowing;
        public event KeyEventHandler KeyUp;
        public event EventHandler<CustomDrawEventArgs> CustomDrawEmptyForeground;
        public event EventHandler<RowIndicatorCustomDrawEventArgs> CustomDrawRowIndicator;
        public event EventHandler<RowObjectCustomDrawEventArgs> CustomDrawFooter;
        public event EventHandler RowCountChanged;

        /// <summary>行头宽度, -1 为默认宽度</summary>
        public int IndicatorWidth
        {
            get { return indicatorWidth; }
            set
            {
                indicatorWidth = value;
                table.RowHeadersWidth = value < 0 ? defaultIndicatorWidth : Math.Max(4, value);
            }
        }

        public int RowCount => rows.Count;

        public GridColumn FocusedColumn => table.CurrentCellAddress.X < 0 ? null : Columns[table.CurrentCellAddress.X];

        internal void Bind(IList source)
        {
            list = source;
            // Each new data source replaces every column and drops the sort, so column settings
            // made before the assignment are lost. The DevExpress view keeps the columns it
            // already has.
            sortColumn = null;
            Columns.Clear();
            table.Rows.Clear();
            table.Columns.Clear();
            var type = source?.GetType().GetGenericArguments().FirstOrDefault();
            foreach (var p in type?.GetProperties() ?? new PropertyInfo[0])
            {
                var column = new DataGridViewTextBoxColumn { Name = p.Name, HeaderText = p.Name, SortMode = DataGridViewColumnSortMode.Programmatic };
                table.Columns.Add(column);
                Columns.Add(new GridColumn(p, column));
            }
            RefreshData();
        }

        /// <summary>重新读取数据源</summary>
        public void RefreshData()
        {
            // The rows are a copy of the list taken here, so items added to or removed from the
            // list show only after this call. DevExpress also follows a BindingList's change
            // events, which this stub does not.
            int count = rows.Count;
            var items = list?.Cast<object>() ?? new object[0];
            if (sortColumn != null)
                items = sortDescending ? items.OrderByDescending(sortColumn.Property.GetValue, Comparer<object>.Default) : items.OrderBy(sortColumn.Property.GetValue, Comparer<object>.Default);
            rows = items.ToList();
            ApplyOptions();
            table.RowCount = rows.Count;
            table.Invalidate();
            footer.Invalidate();
            if (count != rows.Count) RowCountChanged?.Invoke(this, EventArgs.Empty);
        }

        void ApplyOptions()
        {
            // Only these settings take effect, and they are reread at each refresh. The grouping,
            // filtering, menu, sort-permission, layout and multi-select-mode options are kept but
            // change nothing here, unlike in DevExpress.
            table.RowHeadersVisible = OptionsView.ShowIndicator;
            table.MultiSelect = OptionsSelection.MultiSelect;
            table.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            table.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            table.ColumnHeadersDefaultCellStyle.Alignment = Alignment(Appearance.HeaderPanel);
            table.DefaultCellStyle.Alignment = Alignment(Appearance.Row);
            table.BorderStyle = BorderStyle == BorderStyles.Flat ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.Fixed3D;
            footer.Visible = OptionsView.ShowFooter;
            if (RowHeight > 0 && table.RowTemplate.Height != RowHeight)
            {
                // 行高只用于新建的行
                table.RowTemplate.Height = RowHeight;
                table.Rows.Clear();
            }
        }

        static DataGridViewContentAlignment Alignment(AppearanceObject appearance)
        {
            switch (appearance.TextOptions.HAlignment)
            {
                case HorzAlignment.Near: return DataGridViewContentAlignment.MiddleLeft;
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
            }
            return DataGridViewContentAlignment.NotSet;
        }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(table.CurrentCellAddress.Y);
        }

        public int[] GetSelectedRows()
        {
            return table.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }

        public void DeleteSelectedRows()
        {
            foreach (var row in GetSelectedRows().Select(GetRow).ToList())
                list.Remove(row);
            RefreshData();
        }

        public void ClearSelection()
        {
            table.ClearSelection();
        }

        public void ClearSorting()
        {
            Sort(null, false);
        }

        // 本替身没有筛选和搜索, 无可清除
        public void ClearColumnsFilter() { }
        public void ClearFindFilter() { }
        public void ClearInHeaderSearchText() { }

        void Sort(GridColumn column, bool descending)
        {
            sortColumn = column;
            sortDescending = descending;
            foreach (var c in Columns)
                c.Column.HeaderCell.SortGlyphDirection = c != column ? SortOrder.None : descending ? SortOrder.Descending : SortOrder.Ascending;
            RefreshData();
        }

        public string GetFocusedRowCellDisplayText(GridColumn column)
        {
            return GetRowCellDisplayText(table.CurrentCellAddress.Y, column);
        }

        string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            var row = GetRow(rowHandle);
            if (row == null) return "";
            var value = column.Property.GetValue(row);
            var e = new CustomColumnDisplayTextEventArgs(column, value, Convert.ToString(value));
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        void Table_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // The editor starts from the display text given after CustomColumnDisplayText, and the
            // property type's converter parses that text back. Text the converter cannot parse is
            // dropped without a message, and the cell shows the old value again. DevExpress edits
            // the raw value and reports an invalid entry.
            var column = Columns[e.ColumnIndex];
            var converter = TypeDescriptor.GetConverter(column.ColumnType);
            var text = Convert.ToString(e.Value);
            if (GetRow(e.RowIndex) == null || !converter.IsValid(text)) return;
            column.Property.SetValue(rows[e.RowIndex], converter.ConvertFromString(text));
        }

        void Table_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // 行头列, 含左上角 (RowIndex -1)
            if (e.ColumnIndex != -1 || CustomDrawRowIndicator == null) return;
            var appearance = new AppearanceObject { Font = e.CellStyle.Font, ForeColor = e.CellStyle.ForeColor, BackColor = e.CellStyle.BackColor };
            var args = new RowIndicatorCustomDrawEventArgs(new GraphicsCache(e.Graphics), e.CellBounds, appearance, e.RowIndex);
            CustomDrawRowIndicator(this, args);
            e.Handled = args.Handled;
        }

        void Table_Paint(object sender, PaintEventArgs e)
        {
            if (rows.Count > 0) return;
            // 没有数据时的空白区域
            int top = table.ColumnHeadersVisible ? table.ColumnHeadersHeight : 0;
            var bounds = new Rectangle(0, top, table.ClientSize.Width, table.ClientSize.Height - top);
            CustomDrawEmptyForeground?.Invoke(this, new CustomDrawEventArgs(new GraphicsCache(e.Graphics), bounds, new AppearanceObject { Font = table.Font }));
        }

        void Table_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            var hit = table.HitTest(e.X, e.Y);
            DXPopupMenu menu = null;
            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
                menu = ColumnMenu(Columns[hit.ColumnIndex]);
            else if (hit.RowIndex >= 0)
                FocusRow(hit.RowIndex, hit.ColumnIndex);
            var args = new PopupMenuShowingEventArgs(menu, GridControl.PointToClient(table.PointToScreen(e.Location)));
            PopupMenuShowing?.Invoke(this, args);
            if (args.Menu == null) return;
            menuStrip.Items.Clear();
            foreach (var item in args.Menu.Items.Where(i => i.Visible))
                menuStrip.Items.Add(new ToolStripMenuItem(item.Caption, null, (s, a) => item.RaiseClick()) { Enabled = item.Enabled });
            PopupManager.Show(menuStrip, table.PointToScreen(e.Location));
        }

        /// <summary>右键的行成为焦点行并选中, 它所在的多选保留</summary>
        void FocusRow(int rowHandle, int columnIndex)
        {
            var row = table.Rows[rowHandle];
            var keep = selectedAtMouseDown.Contains(row) ? selectedAtMouseDown : new List<DataGridViewRow>();
            var column = columnIndex >= 0 ? table.Columns[columnIndex] : table.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (column != null) table.CurrentCell = table[column.Index, rowHandle];
            table.ClearSelection();
            foreach (var r in keep)
                r.Selected = true;
            row.Selected = true;
        }

        /// <summary>
        /// This column menu has only sort ascending, sort descending, clear sorting and hide. It is
        /// built even when OptionsMenu.EnableColumnMenu or OptionsCustomization.AllowSort is false.
        /// The DevExpress menu offers more commands and honours those options.
        /// </summary>
        DXPopupMenu ColumnMenu(GridColumn column)
        {
            var localizer = GridLocalizer.Active;
            var menu = new DXPopupMenu();
            menu.Items.Add(MenuItem(localizer.GetLocalizedString(GridStringId.MenuColumnSortAscending), true, () => Sort(column, false)));
            menu.Items.Add(MenuItem(localizer.GetLocalizedString(GridStringId.MenuColumnSortDescending), true, () => Sort(column, true)));
            menu.Items.Add(MenuItem(localizer.GetLocalizedString(GridStringId.MenuColumnClearSorting), sortColumn == column, ClearSorting));
            menu.Items.Add(MenuItem(localizer.GetLocalizedString(GridStringId.MenuColumnRemoveColumn), true, () => column.Visible = false));
            return menu;
        }

        static DXMenuItem MenuItem(string caption, bool enabled, Action click)
        {
            var item = new DXMenuItem { Caption = caption, Enabled = enabled };
            item.Click += (s, e) => click();
            return item;
        }

        /// <summary>可见列的字段名, 然后每行的显示文本</summary>
        IEnumerable<string[]> ExportTable()
        {
            // Headers are field names rather than column captions as in DevExpress. The cells are
            // the display texts after CustomColumnDisplayText, taken in the current sort order.
            var columns = Columns.Where(c => c.Visible).OrderBy(c => c.Column.DisplayIndex).ToList();
            yield return columns.Select(c => c.FieldName).ToArray();
            for (int i = 0; i < rows.Count; i++)
                yield return columns.Select(c => GetRowCellDisplayText(i, c)).ToArray();
        }

        public void ExportToCsv(string path)
        {
            File.WriteAllLines(path, ExportTable().Select(r => string.Join(",", r.Select(CsvField))), Encoding.UTF8);
        }

        static string CsvField(string text)
        {
            if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0) return text;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        public void ExportToXlsx(string path)
        {
            using (var book = new XLWorkbook())
            {
                var sheet = book.Worksheets.Add("Sheet1");
                int r = 1;
                foreach (var line in ExportTable())
                {
                    for (int c = 0; c < line.Length; c++)
                        sheet.Cell(r, c + 1).SetValue(line[c]);
                    r++;
                }
                book.SaveAs(path);
            }
        }

        /// <summary>保存每列的可见, 顺序, 宽度和排序</summary>
        public void SaveLayoutToXml(string path, OptionsLayoutBase options)
        {
            // The layout is written in this stub's own small XML of visibility, order, width and
            // sort, and the options argument is ignored. This file format differs from DevExpress
            // layout files, and neither can be read by the other.
            var layout = new XElement("Layout", Columns.Select(c => new XElement("Column",
                new XAttribute("FieldName", c.FieldName), new XAttribute("Visible", c.Visible),
                new XAttribute("Index", c.Column.DisplayIndex), new XAttribute("Width", c.Column.Width),
                c != sortColumn ? null : new XAttribute("Sort", sortDescending ? "Descending" : "Ascending"))));
            File.WriteAllText(path, layout.ToString());
        }

        public void RestoreLayoutFromXml(string path, OptionsLayoutBase options)
        {
            foreach (var e in XElement.Parse(File.ReadAllText(path)).Elements("Column"))
            {
                var column = Columns.FirstOrDefault(c => c.FieldName == (string)e.Attribute("FieldName"));
                if (column == null) continue;
                column.Visible = (bool)e.Attribute("Visible");
                column.Column.DisplayIndex = (int)e.Attribute("Index");
                column.Column.Width = (int)e.Attribute("Width");
                var sort = (string)e.Attribute("Sort");
                if (sort != null) Sort(column, sort == "Descending");
            }
        }
    }
}
