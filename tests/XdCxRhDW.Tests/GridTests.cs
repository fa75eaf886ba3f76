/*
 * Tests the GridControl extensions on grids bound to a List<Sig>. They cover the default columns
 * and date formats, the copy shortcut, and layout files named after the hosting control, the grid
 * and an MD5 of the field names. They also cover the add, edit, delete and clear menus in sync and
 * async forms, CSV and Excel export, conditional custom menus, display texts, row-number width and
 * painting. Each test builds its grid inside Ui.Run and acts only through Ui's right-click,
 * menu-click and dialog-answer helpers. It then checks both the bound list and the view.
 */
using ClosedXML.Excel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using XdCxRhDw.Framework;
using Xunit;

namespace XdCxRhDW.Tests
{
    /// <summary>
    /// Row type with a string, two DateTimes and a nullable int, so text, whole-second, millisecond
    /// and null cells all occur. Its property names joined in order ("NameTimeSigTimeLevel") are
    /// what the layout file names hash.
    /// </summary>
    public class Sig
    {
        public string Name { get; set; }
        public DateTime Time { get; set; }
        public DateTime SigTime { get; set; }
        public int? Level { get; set; }
    }

    public class GridTests
    {
        /// <summary>
        /// Row i is named "s" + i, its Time is the base time plus i days and its Level is i, while
        /// every row shares a SigTime with 678 ms. For example, Sigs(2) gives Time one and two days
        /// after the base, which the date and CSV assertions expect. Sigs(0) gives an empty list.
        /// </summary>
        static List<Sig> Sigs(int count)
        {
            return Enumerable.Range(1, count).Select(i => new Sig
            {
                Name = "s" + i,
                Time = new DateTime(2024, 1, 2, 3, 4, 5).AddDays(i),
                SigTime = new DateTime(2024, 1, 2, 3, 4, 5, 678),
                Level = i,
            }).ToList();
        }

        [Fact]
        public void DefaultShowsDatesCopiesTheCellAndKeepsTheLayout()
        {
            Ui.Run(() =>
            {
                var list = Sigs(2);
                // The second row's Name is null, so copying from a null cell can be checked below.
                list[1].Name = null;
                var form = new Form { Name = "TestForm" };
                var grid = new GridControl { Name = "grid" };
                form.Controls.Add(grid);
                grid.UseDefault(list);
                form.Show();
                Application.DoEvents();
                var table = Ui.Table(grid);
                // table[1, 0] is the Time column of the first row: the base time plus one day,
                // shown to the second with no milliseconds.
                Assert.Equal("2024-01-03 03:04:05", table[1, 0].FormattedValue);
                // Column 2 is SigTime; Ctrl+Shift+C on key-up copies the current cell's text with
                // its milliseconds.
                table.CurrentCell = table[2, 1];
                Ui.KeyUp(grid, Keys.Control | Keys.Shift | Keys.C);
                Assert.Equal("2024-01-02 03:04:05.678", Clipboard.GetText());
                // Column 0 of row 1 is the null Name, and the clipboard is expected to keep the
                // SigTime text, so copying a null cell writes nothing over it.
                table.CurrentCell = table[0, 1];
                Ui.KeyUp(grid, Keys.Control | Keys.Shift | Keys.C);
                Assert.Equal("2024-01-02 03:04:05.678", Clipboard.GetText());

                // Level is hidden and the form then hidden; the file check shows the layout is
                // saved by then. The name is form name, grid name and the MD5 of the joined field
                // names.
                grid.HideColumn("Level");
                form.Hide();
                Assert.True(File.Exists("Layout\\TestForm_grid_" + MD5Helper.StrToMD5("NameTimeSigTimeLevel") + ".xml"));
                form.Dispose();
                // A fresh form and grid with the same names and fields load that file from the
                // run's directory, so Level comes back hidden while Name stays visible.
                form = new Form { Name = "TestForm" };
                grid = new GridControl { Name = "grid" };
                form.Controls.Add(grid);
                grid.UseDefault(Sigs(1));
                Assert.False(grid.MainView.Columns.Single(c => c.FieldName == "Level").Visible);
                Assert.True(grid.MainView.Columns.Single(c => c.FieldName == "Name").Visible);
            });
        }

        [Fact]
        public void LayoutIsNamedAfterTheUserControlOrTheLookUpEditThatHoldsTheGrid()
        {
            Ui.Run(() =>
            {
                var form = new Form { Name = "TestForm" };
                var panel = new UserControl { Name = "panel" };
                var grid = new GridControl { Name = "grid" };
                var lookup = new SearchLookUpEdit { Name = "lookup" };
                // The grid sits in a UserControl, so its layout file takes the UserControl's name,
                // not the form's.
                panel.Controls.Add(grid);
                form.Controls.Add(panel);
                form.Controls.Add(lookup);
                grid.UseDefault(Sigs(1));
                var popup = new GridControl { Name = "popup" };
                // With the lookup in the view's Tag, the popup grid's layout is named after the
                // lookup and the lookup's form. It is not named after the "PopupForm" host it is
                // shown in, as the second file name shows.
                popup.MainView.Tag = lookup;
                popup.UseDefault(Sigs(1));
                form.Show();
                using (Ui.Show(popup, "PopupForm"))
                {
                    // Both files are checked after only the main form hides, while the popup's own
                    // form is still open.
                    form.Hide();
                    var md5 = MD5Helper.StrToMD5("NameTimeSigTimeLevel");
                    Assert.True(File.Exists("Layout\\panel_grid_" + md5 + ".xml"));
                    Assert.True(File.Exists("Layout\\TestForm_lookup_" + md5 + ".xml"));
                }
                form.Dispose();
            });
        }

        [Theory, InlineData(false), InlineData(true)]
        public void AddPutsTheCallbacksRowInTheList(bool async)
        {
            Ui.Run(() =>
            {
                var list = Sigs(0);
                Sig next = null;
                var grid = new GridControl().UseDefault(list);
                // The callback returns whatever next holds when the menu is clicked; a null result
                // must leave the list untouched.
                if (async) grid.UseAddAsync(() => Task.FromResult(next));
                else grid.UseAdd(() => next);
                using (Ui.Show(grid))
                {
                    Ui.RightClick(grid, 0);
                    Ui.Click(grid, "新增");
                    Assert.Empty(list);
                    next = new Sig { Name = "new" };
                    Ui.Click(grid, "新增");
                    // The exact object from the callback is appended to the list, and the view's
                    // row count follows.
                    Assert.Same(next, Assert.Single(list));
                    Assert.Equal(1, grid.MainView.RowCount);
                }
            });
        }

        [Theory, InlineData(false), InlineData(true)]
        public void EditReplacesTheRowInPlace(bool async)
        {
            Ui.Run(() =>
            {
                var list = Sigs(3);
                // Editing s1 returns null, which must keep the original row. Any other row comes
                // back as a new Sig with a starred name that must replace it at the same index.
                Func<Sig, Sig> edit = s => s.Name == "s1" ? null : new Sig { Name = s.Name + "*" };
                var grid = new GridControl().UseDefault(list);
                if (async) grid.UseEditAsync<Sig>(s => Task.FromResult(edit(s)));
                else grid.UseEdit(edit);
                using (Ui.Show(grid))
                {
                    Ui.RightClick(grid, 0);
                    Ui.Click(grid, "编辑");
                    // Row 0 is s1, whose edit gives null, so the list is unchanged.
                    Assert.Equal(new[] { "s1", "s2", "s3" }, list.Select(s => s.Name));
                    Ui.RightClick(grid, 1);
                    Ui.Click(grid, "编辑");
                    // Only s2 was replaced, in place: the order and the count stay the same.
                    Assert.Equal(new[] { "s1", "s2*", "s3" }, list.Select(s => s.Name));
                }
            });
        }

        [Theory, InlineData(false), InlineData(true)]
        public void DeleteRemovesTheSelectedRowsWhenConfirmedAndAllowed(bool async)
        {
            Ui.Run(() =>
            {
                var list = Sigs(3);
                bool allow = false;
                List<Sig> asked = null;
                // Records the rows handed to the callback and returns allow, which decides whether
                // they are removed.
                Func<List<Sig>, bool> action = rows => { asked = rows; return allow; };
                var grid = new GridControl().UseDefault(list);
                if (async) grid.UseDeleteAsync<Sig>(rows => Task.FromResult(action(rows)));
                else grid.UseDelete(action);
                using (Ui.Show(grid))
                {
                    var table = Ui.Table(grid);
                    // Rows 0 and 2 are selected before row 2 is right-clicked, so the delete acts
                    // on s1 and s3, not just the clicked row.
                    table.Rows[0].Selected = true;
                    table.Rows[2].Selected = true;
                    Ui.RightClick(grid, 2);

                    // Answering No to the confirmation means the callback is never reached, so
                    // asked stays null.
                    var answered = Ui.Answer("No");
                    Ui.Click(grid, "删除");
                    Assert.True(answered());
                    Assert.Null(asked);
                    Ui.Answer("Yes");
                    Ui.Click(grid, "删除");
                    Assert.Equal(new[] { "s1", "s3" }, asked.Select(s => s.Name));
                    // The callback got s1 and s3 but returned false, so all three rows remain.
                    Assert.Equal(3, list.Count);

                    allow = true;
                    Ui.Answer("Yes");
                    Ui.Click(grid, "删除");
                    // With allow true, the confirmed s1 and s3 are removed from both the list and
                    // the view, leaving s2.
                    Assert.Equal("s2", Assert.Single(list).Name);
                    Assert.Equal(1, grid.MainView.RowCount);
                }
            });
        }

        [Fact]
        public void DeleteAsyncRemovesTheConfirmedRowsThoughTheSelectionMovesMeanwhile()
        {
            Ui.Run(() =>
            {
                var list = Sigs(3);
                var done = new TaskCompletionSource<bool>();
                // The callback waits on done, so the deletion stays pending while the selection is
                // changed.
                var grid = new GridControl().UseDefault(list).UseDeleteAsync<Sig>(rows => done.Task);
                using (Ui.Show(grid))
                {
                    Ui.RightClick(grid, 0);
                    Ui.Answer("Yes");
                    Ui.Click(grid, "删除");
                    // Row 0 (s1) was confirmed; clicking row 2 now moves the selection before the
                    // task completes.
                    Ui.RightClick(grid, 2);
                    done.SetResult(true);
                    // Completing the task and pumping messages lets the waiting deletion resume.
                    // It removes s1, the row that was confirmed, and not s3, the row now selected.
                    Application.DoEvents();
                    Assert.Equal(new[] { "s2", "s3" }, list.Select(s => s.Name));
                }
            });
        }

        [Theory, InlineData(false), InlineData(true)]
        public void ClearEmptiesTheListAndAsksNothingWhenEmpty(bool async)
        {
            Ui.Run(() =>
            {
                var list = Sigs(0);
                var grid = new GridControl().UseDefault(list);
                // The async callback always allows the clear; the sync form only asks for
                // confirmation.
                if (async) grid.UseClearAsync<Sig>(rows => Task.FromResult(true));
                else grid.UseClear<Sig>();
                using (Ui.Show(grid))
                {
                    Ui.RightClick(grid, 0);
                    // The Yes answer is armed, but with an empty list no confirmation appears.
                    // answered() therefore gives false and also stops that timer.
                    var answered = Ui.Answer("Yes");
                    Ui.Click(grid, "清除");
                    Assert.False(answered());

                    list.AddRange(Sigs(2));
                    answered = Ui.Answer("Yes");
                    Ui.Click(grid, "清除");
                    // With two rows the confirmation shows, and Yes empties both the list and the
                    // view.
                    Assert.True(answered());
                    Assert.Empty(list);
                    Assert.Equal(0, grid.MainView.RowCount);
                }
            });
        }

        [Fact]
        public void ExportWritesTheDisplayTextsToTheChosenFile()
        {
            Ui.Run(() =>
            {
                var list = Sigs(2);
                // A comma and quotes in the first Name test CSV quoting: the field is wrapped in
                // quotes and each inner quote doubled, as the second expected line shows.
                list[0].Name = "a,\"b\"";
                var grid = new GridControl().UseDefault(list).UseExportCsv().UseExportXlsx();
                using (Ui.Show(grid))
                {
                    Ui.RightClick(grid, 0);
                    var csv = Path.GetFullPath("out.csv");
                    // Cancelling the save dialog must leave no file behind.
                    Ui.Answer("Cancel");
                    Ui.Click(grid, "导出(CSV)");
                    Assert.False(File.Exists(csv));
                    // Answer types the full path into the file-name box before pressing Save.
                    Ui.Answer("Save", csv);
                    Ui.Click(grid, "导出(CSV)");
                    // Cells are written as displayed: a header line of field names, dates in the
                    // grid's two formats and Level as plain digits.
                    Assert.Equal(new[]
                    {
                        "Name,Time,SigTime,Level",
                        "\"a,\"\"b\"\"\",2024-01-03 03:04:05,2024-01-02 03:04:05.678,1",
                        "s2,2024-01-04 03:04:05,2024-01-02 03:04:05.678,2",
                    }, File.ReadAllLines(csv));

                    var xlsx = Path.GetFullPath("out.xlsx");
                    Ui.Answer("Save", xlsx);
                    Ui.Click(grid, "导出(Excel)");
                    // Row 1 of the sheet holds the headers, so cell (3, 2) is the second record's
                    // Time, and the first Name is stored as plain text with no CSV quoting.
                    using (var book = new XLWorkbook(xlsx))
                    {
                        var sheet = book.Worksheet(1);
                        Assert.Equal("SigTime", sheet.Cell(1, 3).GetString());
                        Assert.Equal("2024-01-04 03:04:05", sheet.Cell(3, 2).GetString());
                        Assert.Equal("a,\"b\"", sheet.Cell(2, 1).GetString());
                    }
                }
            });
        }

        [Theory, InlineData(false), InlineData(true)]
        public void CustomMenusShowByTheirConditionAndGetTheirRows(bool async)
        {
            Ui.Run(() =>
            {
                var list = Sigs(3);
                Sig focused = null;
                List<Sig> selected = null, all = null;
                // The row menu shows only when this condition holds for the focused row, so it
                // stays hidden on s3.
                Func<Sig, bool> condition = s => s.Name != "s3";
                var grid = new GridControl().UseDefault(list);
                if (async)
                {
                    grid.AddRowMenuAsync<Sig>("行", null, s => Task.FromResult(focused = s), condition)
                        .AddMultRowMenuAsync<Sig>("多行", null, rows => Task.FromResult(selected = rows))
                        .AddContentMenuAsync<Sig>("全部", null, rows => Task.FromResult(all = rows));
                }
                else
                {
                    grid.AddRowMenu<Sig>("行", null, s => focused = s, condition)
                        .AddMultRowMenu<Sig>("多行", null, rows => selected = rows)
                        .AddContentMenu<Sig>("全部", null, rows => all = rows);
                }
                using (Ui.Show(grid))
                {
                    grid.MainView.ClearSelection();
                    // Row 9 lies past the three rows, so the click lands on blank space; with no
                    // row hit and the selection cleared, only the whole-list menu appears.
                    Ui.RightClick(grid, 9);
                    Assert.Equal(new[] { "全部" }, Ui.Menu(grid));
                    // Row 2 is s3, so the row menu stays hidden while the multi-row menu shows for
                    // the clicked row.
                    Ui.RightClick(grid, 2);
                    Assert.Equal(new[] { "多行", "全部" }, Ui.Menu(grid));

                    var table = Ui.Table(grid);
                    grid.MainView.ClearSelection();
                    table.Rows[0].Selected = true;
                    table.Rows[1].Selected = true;
                    // With rows 0 and 1 selected and row 1 clicked, all three menus show. The row
                    // menu gets s2 and the multi-row menu both selected rows. The content menu
                    // gets the very list given to UseDefault, as Assert.Same shows.
                    Ui.RightClick(grid, 1);
                    Assert.Equal(new[] { "行", "多行", "全部" }, Ui.Menu(grid));
                    Ui.Click(grid, "行");
                    Ui.Click(grid, "多行");
                    Ui.Click(grid, "全部");
                    Assert.Same(list[1], focused);
                    Assert.Equal(list.Take(2), selected);
                    Assert.Same(list, all);
                }
            });
        }

        [Fact]
        public void DisplayTextsFollowNullTextSetDisplayTextAndHiddenColumns()
        {
            Ui.Run(() =>
            {
                var list = Sigs(2);
                list[0].Name = null;
                list[1].Level = null;
                // Null cells show "--". The null Level in row 2 also shows "--", so the null text
                // takes precedence over the "L" + value formatter. Time and SigTime are hidden and
                // SigTime shown again, so only Time drops out of the export.
                var grid = new GridControl().UseDefault(list).UseNullValueText()
                    .SetDisplayText("Level", v => "L" + v).HideColumn("Time", "SigTime").ShowColumn("SigTime");
                using (Ui.Show(grid))
                {
                    grid.MainView.ExportToCsv("out.csv");
                    Assert.Equal(new[]
                    {
                        "Name,SigTime,Level",
                        "--,2024-01-02 03:04:05.678,L1",
                        "s2,2024-01-02 03:04:05.678,--",
                    }, File.ReadAllLines("out.csv"));
                }
            });
        }

        [Fact]
        public void RowNumberWidthFollowsTheDigitsOfTheRowCount()
        {
            Ui.Run(() =>
            {
                var list = Sigs(0);
                var grid = new GridControl().UseDefault(list).UseRowNumber();
                using (Ui.Show(grid))
                {
                    list.AddRange(Sigs(12));
                    grid.MainView.RefreshData();
                    // Twelve rows have two digits, and the expected width is 6 per digit plus 20:
                    // 2 × 6 + 20 = 32.
                    Assert.Equal(2 * 6 + 20, grid.MainView.IndicatorWidth);
                    list.Clear();
                    grid.MainView.RefreshData();
                    // Emptying the list sets the width back to -1 once the data is refreshed.
                    Assert.Equal(-1, grid.MainView.IndicatorWidth);
                }
            });
        }

        [Fact]
        public void EmptyTextAndFooterAreDrawnWhenTheGridPaints()
        {
            Ui.Run(() =>
            {
                bool footer = false;
                var grid = new GridControl().UseDefault(Sigs(0)).UseEmptyText("暂无数据").UseFooter((s, e) => footer = true).UseAdd(() => new Sig());
                // An empty hint string must draw nothing, so the blank grid's middle third stays
                // light.
                var blank = new GridControl().UseDefault(Sigs(0)).UseEmptyText("");
                using (Ui.Show(grid))
                using (Ui.Show(blank))
                {
                    Assert.True(Ui.DrawsInTheMiddle(grid));
                    Assert.False(Ui.DrawsInTheMiddle(blank));
                    Assert.True(footer);

                    // 新增一行后底部重画
                    Ui.RightClick(grid, 0);
                    // Reset after the menu is open, so only the repaint caused by adding a row can
                    // set it again.
                    footer = false;
                    Ui.Click(grid, "新增");
                    Assert.True(footer);
                }
            });
        }
    }
}
