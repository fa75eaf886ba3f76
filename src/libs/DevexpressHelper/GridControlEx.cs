/*
 * Extension methods that configure the main GridView of a DevExpress GridControl and attach a
 * shared right-click menu to it. UseDefault must run first. It sets appearance and behaviour,
 * hooks the date-format, copy-key and popup handlers, restores a saved XML layout, arranges for
 * the layout to be saved when the form's visibility changes, and stores a fresh GridTag in
 * grid.Tag. Every menu method reads that GridTag and creates its BarManager and PopupMenu on first
 * use. Row and multi-row items keep a Func<bool> in their Tag, which View_PopupMenuShowing
 * evaluates to show or hide them before opening the menu. Add, edit, delete and clear actions
 * change the bound List<T> in place and then call RefreshData.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Menu;
using DxHelper;
using XdCxRhDw.Framework;



/*
 * 网格扩展类
 * 2022-8-16
 */
public static class GridControlEx
{
    /// <summary>
    /// Per-grid menu state kept in GridControl.Tag; every menu-adding method shares the one
    /// BarManager and PopupMenu held here.
    /// </summary>
    internal class GridTag
    {
        /// <summary>
        /// Created on demand by the first menu method called on this grid.
        /// </summary>
        public PopupMenu PopupMenu { get; set; }

        /// <summary>
        /// Hosted by the grid itself (Form = grid) and owns every BarButtonItem added to the popup.
        /// </summary>
        public BarManager BarM { get; set; }

        /// <summary>
        /// Filled by AddRowMenu and AddRowMenuAsync with each single-row item they create.
        /// </summary>
        public List<BarButtonItem> RowButtonsItems { get; set; } = new List<BarButtonItem>();

        public List<BarButtonItem> MultRowButtonsItems { get; set; } = new List<BarButtonItem>();
    }

    /// <summary>
    /// 使用默认的样式初始化GridControl默认的MainView
    /// </summary>
    /// <param name="grid"></param>
    /// <returns></returns>
    public static DevExpress.XtraGrid.GridControl UseDefault<T>(this DevExpress.XtraGrid.GridControl grid, List<T> dataSource, int rowHeight = 24, bool showScrollH = false)
    {
        // The list is bound as-is, so later Add/Remove/Clear calls on it by the other methods
        // change what the grid shows once RefreshData runs.
        grid.DataSource = dataSource;
        grid.MainView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
        // The cast assumes MainView is a GridView; every other method here makes the same
        // assumption.
        DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
        // Subscribed on every UseDefault call, so calling it twice on one grid runs the date
        // formatting twice.
        view.CustomColumnDisplayText += View_CustomColumnDisplayText;

        view.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        view.Appearance.Row.Options.UseTextOptions = true;
        view.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;


        /////  外观  ////
        view.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
        // Default 24 pixels; UseRowNumber and the empty-text painters do not depend on this value.
        view.RowHeight = rowHeight;
        view.OptionsView.ShowGroupPanel = false;
        view.OptionsBehavior.Editable = false;
        view.OptionsView.ShowDetailButtons = false;//不显示 分组行的详解按钮
        view.OptionsView.ShowIndicator = false;   //不显示  行指示器
        view.OptionsMenu.EnableColumnMenu = true;//显示 列右键菜单
        view.OptionsCustomization.AllowFilter = true;//允许 筛选行
        view.OptionsCustomization.AllowGroup = false;//禁止 分组
        view.OptionsCustomization.AllowSort = true;//允许 单列排序
        view.OptionsCustomization.AllowColumnMoving = true;//允许 修改列显示位置
        view.OptionsCustomization.AllowMergedGrouping = DefaultBoolean.False;//禁止 合并分组
        // Single-row selection by default; AddMultRowMenu and AddMultRowMenuAsync switch this on
        // when they are used.
        view.OptionsSelection.MultiSelect = false;//禁止 多行选择
        view.OptionsCustomization.AllowRowSizing = false;//禁止 修改列高 
        view.OptionsCustomization.AllowQuickHideColumns = false;//禁止 列管理中修改列是否隐藏列
        view.OptionsMenu.EnableGroupPanelMenu = false;//禁止 分组面板上的右键菜单
        view.OptionsMenu.EnableGroupRowMenu = false;//禁止 分组行上的右键菜单

        view.OptionsMenu.EnableFooterMenu = false;//禁用 底部菜单


        ///// 布局保存 
        view.OptionsLayout.StoreAllOptions = true;
        view.OptionsLayout.StoreAppearance = true;
        view.OptionsLayout.StoreDataSettings = true;
        view.OptionsLayout.StoreVisualOptions = true;
        view.OptionsLayout.StoreFormatRules = true;
        // With showScrollH true, columns keep their own widths and a horizontal scrollbar appears;
        // otherwise columns are squeezed to fit the grid width.
        view.OptionsView.ColumnAutoWidth = !showScrollH;

        // View_PopupMenuShowing replaces the view's own context menu with the GridTag popup built
        // by the menu methods.
        view.PopupMenuShowing += View_PopupMenuShowing;
        view.OptionsSelection.EnableAppearanceFocusedCell = false;
        // The layout file name is computed now, so it depends on the grid's parent chain and names
        // at the time UseDefault runs.
        string name = GetLayoutName<T>(grid, view);
        //需要等grid加载完成,才能获取到form,然后保存布局
        if (grid.IsLoaded)
        {
            // Already loaded: FindForm can succeed immediately.
            SaveFormVisibleChangedEvent(grid, view, name);
        }
        else
        {
            // Not loaded yet: the grid may not have a parent form until its Load event, so the
            // save hook is attached then.
            grid.Load += (sender, e) => SaveFormVisibleChangedEvent(grid, view, name);
        }

        //读取布局
        if (name != null && File.Exists("Layout\\" + name + ".xml"))
        {
            // Restore only runs when a file from an earlier save exists under the relative Layout
            // folder.
            view.RestoreLayoutFromXml("Layout\\" + name + ".xml", DevExpress.Utils.OptionsLayoutBase.FullLayout);
            // Filters, search text, sorting and selection restored from the file are cleared so
            // each session starts unfiltered and unsorted, keeping only the column arrangement and
            // options.
            view.ClearColumnsFilter(); //清除筛选
            view.ClearFindFilter(); //清除搜索
            view.ClearInHeaderSearchText();//清除列表头搜索
            view.ClearSorting();// 清除排序
            view.ClearSelection();//清除选择
        }

        // Adds the Ctrl+Shift+C copy-cell shortcut handled by View_KeyUp.
        view.KeyUp += View_KeyUp;

        // Every menu method casts grid.Tag to GridTag, so they must be called after this line; a
        // second UseDefault call replaces the tag and drops the menu references stored in the old
        // one.
        grid.Tag = new GridTag();


        return grid;
    }

    /// <summary>
    /// 没有数据时，在GridView中显示提示文字
    /// </summary>
    /// <param name="grid"></param>
    /// <param name="emptyText"></param>
    /// <returns></returns>
    public static DevExpress.XtraGrid.GridControl UseEmptyText(this DevExpress.XtraGrid.GridControl grid, string emptyText = "暂无数据")
    {

        // A null, empty or whitespace text leaves the grid unchanged and no handler is added.
        if (string.IsNullOrWhiteSpace(emptyText)) return grid;

        DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

        // Runs only while the view has no rows to draw; this handler paints over the empty area.
        view.CustomDrawEmptyForeground += (sender, e) =>
        {
            // Measured with the bounds width as limit, so long text wraps instead of overflowing.
            Size textSize = e.Appearance.CalcTextSize(e.Cache, emptyText, e.Bounds.Width).ToSize();
            // Centres the text: bounds 400 wide and text 100 wide give x = (400 - 100) / 2 = 150.
            int x = (e.Bounds.Width - textSize.Width) / 2;
            int y = (e.Bounds.Height - textSize.Height) / 2;
            e.Appearance.ForeColor = Color.Gray;
            e.Appearance.DrawString(e.Cache, emptyText, new Rectangle(x, y, textSize.Width, textSize.Height));
        };
        return grid;

    }


    /// <summary>
    /// Adds a content-menu item that appends the row returned by callback to the bound
    /// List&lt;T&gt;; it also paints a gray hint in the empty grid.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseAdd<T>(this DevExpress.XtraGrid.GridControl grid, Func<T> callback, string menuCaption = "新增")
    {
        DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

        // Separate from UseEmptyText; if both are used, both handlers paint text in the empty
        // area.
        view.CustomDrawEmptyForeground += (sender, e) =>
        {
            string emptyText = "右键添加";
            Size textSize = e.Appearance.CalcTextSize(e.Cache, emptyText, e.Bounds.Width).ToSize();
            int x = (e.Bounds.Width - textSize.Width) / 2;
            int y = (e.Bounds.Height - textSize.Height) / 2;
            e.Appearance.ForeColor = Color.Gray;
            e.Appearance.DrawString(e.Cache, emptyText, new Rectangle(x, y, textSize.Width, textSize.Height));
        };

        // The item appears whenever the menu opens, because AddContentMenu sets no visibility
        // condition; the data argument is not used and the list is read from grid.DataSource
        // instead.
        AddContentMenu(grid, menuCaption, SvgHelper.CreateAdd("#039C23", 24, 24), (List<T> data) =>
        {
            if (callback != null)
            {
                T addRow = callback();
                // Returning null from callback cancels the add.
                if (addRow == null) return;

                // Requires DataSource to be a List<T> of the same T passed to UseDefault.
                List<T> ds = grid.DataSource as List<T>;
                ds.Add(addRow);
                view.RefreshData();
            }
        });
        return grid;
    }


    /// <summary>
    /// Async counterpart of UseAdd; the item stays disabled until callback's task and the list
    /// update finish, because AddContentMenuAsync awaits this lambda.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseAddAsync<T>(this DevExpress.XtraGrid.GridControl grid, Func<Task<T>> callback, string menuCaption = "新增")
    {

        AddContentMenuAsync<T>(grid, menuCaption, SvgHelper.CreateAdd("#039C23", 24, 24), async (List<T> data) =>
        {
            if (callback != null)
            {
                T addRow = await callback();
                if (addRow == null) return;
                // The view is read after the await, when the dialog or task started by callback
                // has already finished.
                DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                List<T> ds = grid.DataSource as List<T>;
                ds.Add(addRow);
                view.RefreshData();
            }
        });
        return grid;
    }

    /// <summary>
    /// Adds a row-menu item that passes the focused row to callback and replaces it in the list
    /// with the returned object.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseEdit<T>(this DevExpress.XtraGrid.GridControl grid, Func<T, T> callback, string menuCaption = "编辑")
    {

        AddRowMenu<T>(grid, menuCaption, SvgHelper.CreateEdit("#1177D7", 24, 24), (data) =>
        {
            if (callback != null)
            {
                T newRow = callback(data);
                // A null result leaves the original row untouched.
                if (newRow == null) return;
                DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                List<T> ds = grid.DataSource as List<T>;
                // Removing and then inserting at the saved index keeps the edited row in the same
                // list position, for example the third item stays third.
                var idx = ds.IndexOf(data);
                ds.Remove(data);
                ds.Insert(idx, newRow);
                view.RefreshData();
            }
        });
        return grid;
    }

    /// <summary>
    /// Async edit; this lambda becomes an Action&lt;T&gt; for AddRowMenu, so that method's Enabled
    /// toggle finishes at the first await, not when callback completes.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseEditAsync<T>(this DevExpress.XtraGrid.GridControl grid, Func<T, Task<T>> callback, string menuCaption = "编辑")
    {

        AddRowMenu<T>(grid, menuCaption, SvgHelper.CreateEdit("#1177D7", 24, 24), async (data) =>
        {
            if (callback != null)
            {
                T newRow = await callback(data);
                if (newRow == null) return;
                DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                List<T> ds = grid.DataSource as List<T>;
                var idx = ds.IndexOf(data);
                ds.Remove(data);
                ds.Insert(idx, newRow);
                view.RefreshData();
            }
        });
        return grid;
    }

    /// <summary>
    /// Adds a multi-row item for the selected rows; action may veto the delete by returning false,
    /// and nothing is removed then.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseDelete<T>(this DevExpress.XtraGrid.GridControl grid, Func<List<T>, bool> action = null, string menuCaption = "删除")
    {

        AddMultRowMenu(grid, menuCaption, SvgHelper.CreateClose("#D11C1C", 1), (List<T> data) =>
        {
            // The count shown is the number of selected data rows gathered by AddMultRowMenu;
            // group rows are excluded.
            if (!MsgBoxHelper.ShowConfirm($"确认删除选中的记录?共[{data.Count}]条")) return;
            if (action != null)
            {
                bool succeed = action(data);
                if (!succeed) return;
            }

            DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            // DeleteSelectedRows works on the view's current selection; this runs without
            // awaiting, so the selection is still the confirmed one.
            view.DeleteSelectedRows();
            view.RefreshData();
        });
        return grid;
    }

    /// <summary>
    /// Async delete; removes the confirmed row objects from the list itself rather than from the
    /// view's selection.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseDeleteAsync<T>(this DevExpress.XtraGrid.GridControl grid, Func<List<T>, Task<bool>> action = null, string menuCaption = "删除")
    {

        AddMultRowMenu(grid, menuCaption, SvgHelper.CreateClose("#D11C1C", 1), async (List<T> data) =>
        {
            if (!MsgBoxHelper.ShowConfirm($"确认删除选中的记录?共[{data.Count()}]条")) return;
            if (action != null)
            {
                bool succeed = await action(data);
                if (!succeed) return;
            }

            DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            List<T> ds = grid.DataSource as List<T>;
            data.ForEach(row => ds.Remove(row));//等待期间选择可能已变, 删除确认的行
            view.RefreshData();
        });
        return grid;
    }

    /// <summary>
    /// Adds a content item that empties the whole bound list after confirmation; passing false to
    /// AddContentMenu makes clicks on an empty or non-list data source do nothing.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseClear<T>(this DevExpress.XtraGrid.GridControl grid, Func<List<T>, bool> action = null, string menuCaption = "清除")
    {
        AddContentMenu<T>(grid, menuCaption, SvgHelper.CreateClear(), (List<T> data) =>
        {
            if (data == null || data.Count == 0) return;
            if (!MsgBoxHelper.ShowConfirm($"确认清空所有记录?共[{data.Count}]条")) return;
            if (action != null)
            {
                bool succeed = action(data);
                if (!succeed) return;
            }

            DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            // data is the bound DataSource list itself, so clearing it empties the grid once
            // RefreshData runs.
            data.Clear();
            view.RefreshData();
        }, false);
        return grid;
    }

    /// <summary>
    /// Async clear; same flow as UseClear with an awaited veto.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseClearAsync<T>(this DevExpress.XtraGrid.GridControl grid, Func<List<T>, Task<bool>> action = null, string menuCaption = "清除")
    {
        AddContentMenu<T>(grid, menuCaption, SvgHelper.CreateClear(), async (List<T> data) =>
        {
            if (data == null || data.Count == 0) return;
            if (!MsgBoxHelper.ShowConfirm($"确认清空所有记录?共[{data.Count}]条")) return;
            if (action != null)
            {
                bool succeed = await action(data);
                if (!succeed) return;
            }

            DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            data.Clear();
            view.RefreshData();
        }, false);
        return grid;
    }

    /// <summary>
    /// Adds an always-visible item that exports the view to a CSV file chosen by the user; requires
    /// UseDefault to have set the GridTag.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseExportCsv(this DevExpress.XtraGrid.GridControl grid)
    {
        GridTag tag = grid.Tag as GridTag;

        if (tag.BarM == null)
        {
            tag.BarM = new BarManager();
            tag.BarM.Form = grid;
        }
        if (tag.PopupMenu == null)
        {
            tag.PopupMenu = new PopupMenu();      //创建右键菜单
        }
        PopupMenu popupMenu = tag.PopupMenu;
        BarButtonItem item = new BarButtonItem();
        // Cancelling the dialog writes nothing.
        item.ItemClick += (sender, e) =>
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "csv|*.csv";
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                // Exports the view as displayed, so custom display texts, hidden columns and
                // filters apply to the file.
                view.ExportToCsv(saveFileDialog.FileName);
            }
        };
        item.ImageOptions.SvgImage = SvgHelper.CreateExportCsv();
        item.Caption = "导出(CSV)";
        // The item must be registered with the BarManager as well as linked into the popup; both
        // steps are repeated in every menu method.
        tag.BarM.Items.Add(item);
        popupMenu.AddItem(item);
        popupMenu.Manager = tag.BarM;

        return grid;
    }
    /// <summary>
    /// Same as UseExportCsv but writes an .xlsx file through ExportToXlsx.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseExportXlsx(this DevExpress.XtraGrid.GridControl grid)
    {
        GridTag tag = grid.Tag as GridTag;
        if (tag.BarM == null)
        {
            tag.BarM = new BarManager();
            tag.BarM.Form = grid;
        }
        if (tag.PopupMenu == null)
        {
            tag.PopupMenu = new PopupMenu();      //创建右键菜单
        }
        PopupMenu popupMenu = tag.PopupMenu;
        BarButtonItem item = new BarButtonItem();
        item.ItemClick += (sender, e) =>
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel文件|*.xlsx";
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                view.ExportToXlsx(saveFileDialog.FileName);
            }
        };
        item.ImageOptions.SvgImage = SvgHelper.CreateExportXlsx();
        item.Caption = "导出(Excel)";
        tag.BarM.Items.Add(item);
        popupMenu.AddItem(item);
        popupMenu.Manager = tag.BarM;
        return grid;
    }

    private static void View_KeyUp(object sender, KeyEventArgs e)
    {
        // C# precedence reads this as Control && (Shift & (KeyCode == C)), so it fires only for
        // Ctrl+Shift+C.
        if (e.Control && e.Shift & e.KeyCode == Keys.C)
        {
            //复制当前焦点所在的单元格内容
            GridView view = sender as GridView;
            // No focused column means there is no cell to copy.
            if (view.FocusedColumn == null) return;
            string text = view.GetFocusedRowCellDisplayText(view.FocusedColumn);
            // Blank display text is skipped, so the clipboard keeps its previous contents.
            if (string.IsNullOrWhiteSpace(text)) return;
            Clipboard.SetText(text);
        }
    }


    /// <summary>
    /// Formats every DateTime and DateTime? cell; null values keep their default text so
    /// UseNullValueText can still apply.
    /// </summary>
    private static void View_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
        if (e.Column.ColumnType == typeof(DateTime) || e.Column.ColumnType == typeof(DateTime?))
        {
            if (e.Value == null) return;
            // The SigTime field is shown with three-digit milliseconds; all other date columns are
            // shown to the second.
            if (e.Column.FieldName == "SigTime")
                e.DisplayText = Convert.ToDateTime(e.Value).ToString("yyyy-MM-dd HH:mm:ss.fff");
            else
                e.DisplayText = Convert.ToDateTime(e.Value).ToString("yyyy-MM-dd HH:mm:ss");
        }
    }

    /// <summary>
    /// Makes the named columns visible by field name; names with no matching column are ignored.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl ShowColumn(this DevExpress.XtraGrid.GridControl grid, params string[] colField)
    {
        GridView view = grid.MainView as GridView;
        // Columns exist only after the data source has produced them, so calling this earlier does
        // nothing.
        if (view.Columns.Count == 0) return grid;
        if (colField == null || colField.Length == 0) return grid;
        foreach (GridColumn c in view.Columns)
        {
            if (colField.Contains(c.FieldName)) c.Visible = true;
        }
        return grid;
    }

    /// <summary>
    /// Row-level multi-selection; also called by both multi-row menu methods.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseMultiSelect(this DevExpress.XtraGrid.GridControl grid)
    {
        GridView view = grid.MainView as GridView;
        view.OptionsSelection.MultiSelect = true;
        view.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        return grid;
    }

    /// <summary>
    /// Turns on the group panel and grouping that UseDefault switched off, with group footers
    /// hidden.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseGroup(this DevExpress.XtraGrid.GridControl grid)
    {
        GridView view = grid.MainView as GridView;
        view.OptionsView.GroupFooterShowMode = GroupFooterShowMode.Hidden;
        view.OptionsView.ShowGroupPanel = true;
        view.OptionsCustomization.AllowGroup = true;
        view.OptionsCustomization.AllowSort = true;
        return grid;
    }

    /// <summary>
    /// Shows the footer and forwards each footer paint to act, which does the drawing itself.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseFooter(this DevExpress.XtraGrid.GridControl grid, Action<Object, RowObjectCustomDrawEventArgs> act)
    {
        GridView view = grid.MainView as GridView;
        view.OptionsView.ShowFooter = true;
        view.CustomDrawFooter += (object s, RowObjectCustomDrawEventArgs e) => act(s, e);
        return grid;
    }

    /// <summary>
    /// Turns editing on for the view but sets AllowEdit false on every column that exists now, so
    /// cells stay read-only until a column is enabled separately; columns added later are not
    /// affected.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseEdit(this DevExpress.XtraGrid.GridControl grid)
    {
        GridView view = grid.MainView as GridView;
        view.OptionsBehavior.Editable = true;
        view.OptionsSelection.EnableAppearanceFocusedCell = true;//是否显示焦点 (真为单元格获取焦点)
        foreach (GridColumn col in view.Columns)
        {
            col.OptionsColumn.AllowEdit = false;
        }
        return grid;
    }

    /// <summary>
    /// Shows the row indicator and paints a 1-based row number in it.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseRowNumber(this DevExpress.XtraGrid.GridControl grid)
    {
        DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
        view.OptionsView.ShowIndicator = true;
        view.CustomDrawRowIndicator += (s, e) =>
        {
            // Only indicator cells of real data rows are painted; negative handles, such as group
            // rows, keep the default drawing.
            if (!e.Info.IsRowIndicator) return;
            if (e.RowHandle < 0)
            {
                return;
            }

            // Handled stops DevExpress from drawing the default indicator over this custom
            // painting.
            e.Handled = true;

            //获取绘制单元格的字符串
            int num = e.RowHandle + 1;
            string text = num.ToString();

            //通过System.Drawing.Graphics对象转换字符串为SizeF
            SizeF sizeF = e.Graphics.MeasureString(text, e.Appearance.Font);
            // If the number plus 20 pixels of padding does not fit, the width grows by one pixel
            // each paint until it does.
            if (view.IndicatorWidth < sizeF.Width + 20)
            {
                view.IndicatorWidth = view.IndicatorWidth + 1;
            }
            //获取单元格内绘制的位置
            PointF pointF = new PointF(e.Bounds.X + e.Bounds.Width / 2f - sizeF.Width / 2 + 2, e.Bounds.Y + e.Bounds.Height / 2f - sizeF.Height / 2);
            //绘制背景色
            e.Cache.FillRectangle(new SolidBrush(e.Appearance.BackColor), e.Bounds);
            //绘制字符串
            e.Cache.DrawString(text, e.Appearance.Font, new SolidBrush(e.Appearance.ForeColor), pointF);

        };

        // Resets the width from the digit count: 150 rows gives 3 * 6 + 20 = 38 pixels; zero rows
        // sets -1, the view's automatic width.
        view.RowCountChanged += (sender, e) =>
        {
            if (view.RowCount == 0)
                view.IndicatorWidth = -1;
            else
                view.IndicatorWidth = view.RowCount.ToString().Length * 6 + 20;
        };


        return grid;
    }

    /// <summary>
    /// Shows nullText in place of any null cell, in every column.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl UseNullValueText(this DevExpress.XtraGrid.GridControl grid, string nullText = "--")
    {
        DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
        view.CustomColumnDisplayText += (sender, e) =>
        {
            if (e.Value == null) e.DisplayText = nullText;
        };
        return grid;
    }

    /// <summary>
    /// Custom display text for one column by field name; null values are skipped, so they keep the
    /// null text or default text.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl SetDisplayText(this DevExpress.XtraGrid.GridControl grid, string columnFieldName, Func<object, string> action)
    {
        DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
        view.CustomColumnDisplayText += (sender, e) =>
        {
            if (e.Column.FieldName != columnFieldName) return;
            if (e.Value == null || action == null) return;
            e.DisplayText = action(e.Value);
        };
        return grid;
    }

    /// <summary>
    /// Hides the named columns; an empty or null list leaves the grid unchanged.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl HideColumn(this DevExpress.XtraGrid.GridControl grid, params string[] colField)
    {
        GridView view = grid.MainView as GridView;
        if (colField == null || colField.Length == 0) return grid;
        foreach (GridColumn c in view.Columns)
        {
            if (colField.Contains(c.FieldName)) c.Visible = false;
        }
        return grid;
    }

    /// <summary>
    /// Adds a single-row popup item; action receives the focused row cast to T, and showCondition
    /// can hide the item based on that row.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl AddRowMenu<T>(this DevExpress.XtraGrid.GridControl grid, string menuText, DevExpress.Utils.Svg.SvgImage meunImage, Action<T> action, Func<T, bool> showCondition = null)
    {
        GridTag tag = grid.Tag as GridTag;

        DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;


        if (tag.BarM == null)
        {
            tag.BarM = new BarManager();
            tag.BarM.Form = grid;
        }

        if (tag.PopupMenu == null)
        {
            tag.PopupMenu = new PopupMenu();      //创建右键菜单
        }


        PopupMenu popupMenu = tag.PopupMenu;
        BarButtonItem item = new BarButtonItem();
        tag.RowButtonsItems.Add(item);

        // Evaluated by View_PopupMenuShowing each time the menu opens: hidden with no selection,
        // otherwise decided by showCondition on the focused row.
        Func<bool> itemShowCondition = () =>
        {
            if (!view.GetSelectedRows().Any()) return false;
            if (showCondition == null) return true;
            return showCondition((T)view.GetFocusedRow());
        };
        // Storing the condition in Tag is how View_PopupMenuShowing finds it; items without a
        // Func<bool> tag are never hidden.
        item.Tag = itemShowCondition;

        ItemClickEventHandler itemClick = (sender, e) =>
        {
            if (action != null)
            {
                // The focused row can be null, for example on an empty grid, and then the click
                // does nothing.
                if (view.GetFocusedRow() == null) return;
                // The item is disabled while action runs, so it cannot be clicked again during
                // that time.
                item.Enabled = false;
                action((T)view.GetFocusedRow());
                item.Enabled = true;
            }
        };

        DevExpress.Utils.Helpers.ComponentEventsHelper.Events(item).AddHandler(menuText, itemClick);
        item.ItemClick += itemClick;
        item.ImageOptions.SvgImage = meunImage;
        item.Caption = menuText;

        tag.BarM.Items.Add(item);
        popupMenu.AddItem(item);

        popupMenu.Manager = tag.BarM;

        return grid;
    }


    /// <summary>
    /// Async form of AddRowMenu; the item stays disabled until the awaited action completes.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl AddRowMenuAsync<T>(this DevExpress.XtraGrid.GridControl grid, string menuText, DevExpress.Utils.Svg.SvgImage meunImage, Func<T, Task> action, Func<T, bool> showCondition = null)
    {
        GridTag tag = grid.Tag as GridTag;
        DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

        if (tag.BarM == null)
        {
            tag.BarM = new BarManager();
            tag.BarM.Form = grid;
        }

        if (tag.PopupMenu == null)
        {
            tag.PopupMenu = new PopupMenu();      //创建右键菜单
        }


        PopupMenu popupMenu = tag.PopupMenu;
        BarButtonItem item = new BarButtonItem();
        tag.RowButtonsItems.Add(item);

        Func<bool> itemShowCondition = () =>
        {
            if (!view.GetSelectedRows().Any()) return false;
            if (showCondition == null) return true;
            return showCondition((T)view.GetFocusedRow());
        };
        item.Tag = itemShowCondition;
        ItemClickEventHandler itemClick = async (sender, e) =>
        {
            if (action != null)
            {
                if (view.GetFocusedRow() == null) return;
                item.Enabled = false;
                await action((T)view.GetFocusedRow());
                item.Enabled = true;
            }
        };


        DevExpress.Utils.Helpers.ComponentEventsHelper.Events(item).AddHandler(menuText, itemClick);
        item.ItemClick += itemClick;
        item.ImageOptions.SvgImage = meunImage;
        item.Caption = menuText;

        tag.BarM.Items.Add(item);
        popupMenu.AddItem(item);

        popupMenu.Manager = tag.BarM;

        return grid;
    }

    /// <summary>
    /// Adds an item that passes all selected data rows to action; multi-selection is switched on so
    /// several rows can be selected.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl AddMultRowMenu<T>(this DevExpress.XtraGrid.GridControl grid, string menuText, DevExpress.Utils.Svg.SvgImage meunImage, Action<List<T>> action)
    {

        UseMultiSelect(grid);

        GridTag tag = grid.Tag as GridTag;
        DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;


        if (tag.BarM == null)
        {
            tag.BarM = new BarManager();
            tag.BarM.Form = grid;
        }

        if (tag.PopupMenu == null)
        {
            tag.PopupMenu = new PopupMenu();      //创建右键菜单
        }


        PopupMenu popupMenu = tag.PopupMenu;
        BarButtonItem item = new BarButtonItem();

        ItemClickEventHandler itemClick = (sender, e) =>
        {
            if (action != null)
            {
                // Selected handles can include negative group-row handles, which are skipped so
                // only data objects reach the list.
                int[] rows = view.GetSelectedRows();
                List<T> list = new List<T>();
                foreach (var row in rows)
                {
                    if (row < 0) { continue; }
                    list.Add((T)view.GetRow(row));
                }

                // action is not called when only group rows were selected.
                if (list.Any())
                    action(list);

            }
        };

        DevExpress.Utils.Helpers.ComponentEventsHelper.Events(item).AddHandler(menuText, itemClick);
        item.ItemClick += itemClick;
        item.ImageOptions.SvgImage = meunImage;
        item.Caption = menuText;
        // Shown only when at least one row is selected.
        Func<bool> itemShowCondition = () => view.GetSelectedRows().Any();
        item.Tag = itemShowCondition;
        tag.BarM.Items.Add(item);
        popupMenu.AddItem(item);

        popupMenu.Manager = tag.BarM;

        return grid;

    }

    /// <summary>
    /// Async form of AddMultRowMenu.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl AddMultRowMenuAsync<T>(this DevExpress.XtraGrid.GridControl grid, string menuText, DevExpress.Utils.Svg.SvgImage meunImage, Func<List<T>, Task> action)
    {

        UseMultiSelect(grid);

        GridTag tag = grid.Tag as GridTag;
        DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;


        if (tag.BarM == null)
        {
            tag.BarM = new BarManager();
            tag.BarM.Form = grid;
        }

        if (tag.PopupMenu == null)
        {
            tag.PopupMenu = new PopupMenu();      //创建右键菜单
        }


        PopupMenu popupMenu = tag.PopupMenu;
        BarButtonItem item = new BarButtonItem();

        ItemClickEventHandler itemClick = async (sender, e) =>
        {
            if (action != null)
            {
                int[] rows = view.GetSelectedRows();
                List<T> list = new List<T>();
                foreach (var row in rows)
                {
                    if (row < 0) { continue; }
                    list.Add((T)view.GetRow(row));
                }

                if (list.Any())
                    await action(list);

            }
        };

        DevExpress.Utils.Helpers.ComponentEventsHelper.Events(item).AddHandler(menuText, itemClick);
        item.ItemClick += itemClick;
        item.ImageOptions.SvgImage = meunImage;
        item.Caption = menuText;
        Func<bool> itemShowCondition = () => view.GetSelectedRows().Any();
        item.Tag = itemShowCondition;
        tag.BarM.Items.Add(item);
        popupMenu.AddItem(item);

        popupMenu.Manager = tag.BarM;

        return grid;

    }

    /// <summary>
    /// Adds an item that applies to the whole bound list; it has no Tag condition, so it is shown
    /// every time the menu opens.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl AddContentMenu<T>(this DevExpress.XtraGrid.GridControl grid, string menuText, DevExpress.Utils.Svg.SvgImage meunImage, Action<List<T>> action, bool showWithNoneDataRow = true)
    {
        GridTag tag = grid.Tag as GridTag;
        DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
        if (tag.BarM == null)
        {
            tag.BarM = new BarManager();
            tag.BarM.Form = grid;
        }

        if (tag.PopupMenu == null)
        {
            tag.PopupMenu = new PopupMenu();      //创建右键菜单
        }


        PopupMenu popupMenu = tag.PopupMenu;
        BarButtonItem item = new BarButtonItem();
        ItemClickEventHandler itemClick = (sender, e) =>
        {
            if (action != null)
            {
                List<T> ds = grid.DataSource as List<T>;
                // With showWithNoneDataRow false, a null or empty list, or a DataSource that is
                // not a List<T>, makes the click do nothing.
                if (!showWithNoneDataRow && (ds == null || ds.Count == 0)) return;
                item.Enabled = false;
                action(ds);
                item.Enabled = true;
            }
        };

        DevExpress.Utils.Helpers.ComponentEventsHelper.Events(item).AddHandler(menuText, itemClick);
        item.ItemClick += itemClick;
        item.ImageOptions.SvgImage = meunImage;
        item.Caption = menuText;

        tag.BarM.Items.Add(item);
        popupMenu.AddItem(item);
        popupMenu.Manager = tag.BarM;


        return grid;
    }

    /// <summary>
    /// Async form of AddContentMenu; the item stays disabled until the awaited action finishes.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl AddContentMenuAsync<T>(this DevExpress.XtraGrid.GridControl grid, string menuText, DevExpress.Utils.Svg.SvgImage meunImage, Func<List<T>, Task> action, bool showWithNoneDataRow = true)
    {
        GridTag tag = grid.Tag as GridTag;
        DevExpress.XtraGrid.Views.Grid.GridView view = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
        if (tag.BarM == null)
        {
            tag.BarM = new BarManager();
            tag.BarM.Form = grid;
        }

        if (tag.PopupMenu == null)
        {
            tag.PopupMenu = new PopupMenu();      //创建右键菜单
        }


        PopupMenu popupMenu = tag.PopupMenu;
        BarButtonItem item = new BarButtonItem();
        ItemClickEventHandler itemClick = async (sender, e) =>
        {
            if (action != null)
            {
                List<T> ds = grid.DataSource as List<T>;
                if (!showWithNoneDataRow && (ds == null || ds.Count == 0)) return;
                item.Enabled = false;
                await action(ds);
                item.Enabled = true;
            }
        };

        DevExpress.Utils.Helpers.ComponentEventsHelper.Events(item).AddHandler(menuText, itemClick);
        item.ItemClick += itemClick;
        item.ImageOptions.SvgImage = meunImage;
        item.Caption = menuText;

        tag.BarM.Items.Add(item);
        popupMenu.AddItem(item);

        popupMenu.Manager = tag.BarM;


        return grid;
    }

    private static void View_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {

        // e.Menu is the view's built-in menu for the clicked area, if any; its disabled entries
        // are hidden.
        if (e.Menu != null)
        {
            // 隐藏默认菜单中不可用的项
            foreach (DXMenuItem item in e.Menu.Items)
            {
                if (!item.Enabled)
                {
                    item.Visible = false;
                }
            }
        }

        GridView view = sender as GridView;
        GridControl grid = view.GridControl;
        // e.Point is in grid client coordinates; ShowPopup needs screen coordinates.
        Point p = grid.PointToScreen(e.Point);
        // A grid set up without UseDefault has no GridTag, and then no custom menu is shown.
        GridTag tag = grid.Tag as GridTag;

        if (tag?.PopupMenu != null)
        {
            foreach (BarButtonItemLink item in tag.PopupMenu.ItemLinks)
            {
                var btn = item.Item;
                // Each Func<bool> condition is re-run on every opening, so visibility follows the
                // current selection and focused row.
                if (btn.Tag != null && btn.Tag is Func<bool>)
                {
                    Func<bool> condition = btn.Tag as Func<bool>;
                    if (condition())
                    {
                        btn.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        btn.Visibility = BarItemVisibility.Never;
                    }
                }
            }
            // The custom popup opens at the click point whenever it exists, even if all its items
            // were hidden.
            tag?.PopupMenu?.ShowPopup(p);
        }
    }

    /// <summary>
    /// Switches to check-box row selection, which adds a check column and a header check box;
    /// editing is enabled as well.
    /// </summary>
    public static DevExpress.XtraGrid.GridControl DrawGridColumnHeaderCheckBox(this DevExpress.XtraGrid.GridControl grid)
    {
        GridView view = grid.MainView as GridView;
        view.OptionsBehavior.Editable = true;
        view.OptionsSelection.MultiSelect = true;
        view.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
        return grid;
    }



    /// <summary>
    /// Builds the layout file name from the nearest UserControl ancestor, the grid's name and an
    /// MD5 of T's property names, so changing T's properties creates a new file.
    /// </summary>
    private static string GetLayoutName<T>(DevExpress.XtraGrid.GridControl grid, GridView view)
    {
        Control ctrl;
        // When a SearchLookUpEdit is stored in the view's Tag, the climb starts from that editor
        // and its name replaces the grid's.
        if (view.Tag is DevExpress.XtraEditors.SearchLookUpEdit search) ctrl = search;
        else ctrl = grid;
        //向上寻找UserControl对象
        while (ctrl.Parent != null)
        {
            ctrl = ctrl.Parent;
            if (ctrl is UserControl)
            {
                break;
            }
        }
        PropertyInfo[] ps = typeof(T).GetProperties();
        StringBuilder sb = new StringBuilder();
        foreach (PropertyInfo p in ps)
        {
            // Names are joined with no separator, in the order GetProperties returns them.
            sb.Append(p.Name);
        }

        string md5 = MD5Helper.StrToMD5(sb.ToString());
        if (view.Tag is DevExpress.XtraEditors.SearchLookUpEdit) return ctrl.Name + "_" + ((DevExpress.XtraEditors.SearchLookUpEdit)view.Tag).Name + "_" + md5;

        else
            return ctrl.Name + "_" + grid.Name + "_" + md5;
    }



    /// <summary>
    /// Saves the full view layout each time the owning form is shown or hidden, to the same file
    /// UseDefault reads.
    /// </summary>
    private static void SaveFormVisibleChangedEvent(DevExpress.XtraGrid.GridControl grid, GridView view, string name)
    {
        Form form = null;
        if (view.Tag is DevExpress.XtraEditors.SearchLookUpEdit)
            form = ((DevExpress.XtraEditors.SearchLookUpEdit)view.Tag).FindForm();
        else
            form = grid.FindForm();


        // Without a form no save hook is attached, and changes to the layout are never written.
        if (form != null)
        {
            form.VisibleChanged += (sender2, e2) =>
            {
                // The Layout folder is relative to the current working directory, as is the path
                // used by UseDefault.
                Directory.CreateDirectory("Layout");//不存在则创建目录
                if (name == null) return;
                grid.MainView?.SaveLayoutToXml("Layout\\" + name + ".xml", DevExpress.Utils.OptionsLayoutBase.FullLayout);//保存整个表格视图布局
            };
        }
    }

}
