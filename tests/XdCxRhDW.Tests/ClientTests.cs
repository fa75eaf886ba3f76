/*
 * Checks the client's main window and its Chinese localizers. The UI cases run through Ui.Run and
 * call Program.UseChinese before any grid is built. They then drive the grid with simulated
 * right-clicks and menu clicks and read back the captions and rows; the localizer case only
 * compares strings.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraLayout.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace XdCxRhDW.Tests
{
    public class ClientTests
    {
        [Fact]
        public void MainWindowHintsAndAddsRowsFromItsMenu()
        {
            Ui.Run(() =>
            {
                // Called before MainForm is built, so its grid menu captions come out in Chinese,
                // as the caption list below expects.
                Program.UseChinese();
                using (var form = new MainForm())
                {
                    form.Show();
                    Application.DoEvents();
                    var grid = form.Grid;
                    // The main grid has no rows yet, so dark pixels in its middle third can only
                    // be the empty-grid hint.
                    Assert.True(Ui.DrawsInTheMiddle(grid));
                    Ui.RightClick(grid, 0);
                    Assert.Equal(new[] { "新增", "清除", "导出(CSV)", "导出(Excel)" }, Ui.Menu(grid));
                    // Taken just before the click, so the new row's SigTime can be bounded by this
                    // value and the time right after the click.
                    var before = DateTime.Now;
                    Ui.Click(grid, "新增");
                    Assert.Equal(1, grid.MainView.RowCount);
                    Assert.InRange(((SigRecord)grid.MainView.GetRow(0)).SigTime, before, DateTime.Now);
                }
            });
        }

        [Fact]
        public void LocalizersGiveChineseForTheirIdsAndTheBaseTextForOthers()
        {
            Assert.Equal("升序排列", new ChsGridLocalizer().GetLocalizedString(GridStringId.MenuColumnSortAscending));
            Assert.Equal("关闭", new ChsBarLocalizer().GetLocalizedString(BarString.CloseButton));
            Assert.Equal("关闭所有文档", new ChsDocumentManagerLocalizer().GetLocalizedString(DocumentManagerStringId.CloseAllDocuments));
            Assert.Equal("添加项", new ChsLayoutLocalizer().GetLocalizedString(LayoutStringId.CaptionAddNewItem));

            // Id 999 is outside the ids given Chinese texts, so each Chinese localizer must return
            // exactly what its base localizer gives.
            Assert.Equal(new GridLocalizer().GetLocalizedString((GridStringId)999), new ChsGridLocalizer().GetLocalizedString((GridStringId)999));
            Assert.Equal(new BarLocalizer().GetLocalizedString((BarString)999), new ChsBarLocalizer().GetLocalizedString((BarString)999));
            Assert.Equal(new DocumentManagerLocalizer().GetLocalizedString((DocumentManagerStringId)999), new ChsDocumentManagerLocalizer().GetLocalizedString((DocumentManagerStringId)999));
            Assert.Equal(new LayoutLocalizer().GetLocalizedString((LayoutStringId)999), new ChsLayoutLocalizer().GetLocalizedString((LayoutStringId)999));
        }

        [Fact]
        public void ColumnHeaderMenuIsInChineseOnceProgramSetsTheLocalizers()
        {
            Ui.Run(() =>
            {
                Program.UseChinese();
                DXPopupMenu menu = null;
                var grid = new GridControl().UseDefault(new List<SigRecord>());
                // Keeps the DXPopupMenu that the view raises, because its items are read after the
                // host form has been disposed.
                grid.MainView.PopupMenuShowing += (s, e) => menu = e.Menu;
                using (Ui.Show(grid))
                    Ui.RightClick(grid, -1);
                var shown = menu.Items.Where(i => i.Visible).Select(i => i.Caption).ToList();
                Assert.Contains("升序排列", shown);
                // Only visible items are compared; with no sort applied, the clear-sorting entry
                // is expected to be hidden.
                Assert.DoesNotContain("清除排序", shown);
            });
        }
    }
}
