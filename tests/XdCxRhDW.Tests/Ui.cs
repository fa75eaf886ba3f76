/*
 * Drives WinForms controls for the tests without a user. Run executes each test body on a new STA
 * thread with a fresh temporary current directory and rethrows any failure on the calling thread.
 * RightClick and KeyUp call Control's protected handlers on the grid's single DataGridView through
 * reflection. Menu and Click read and press the popup menu kept in the grid's Tag. Answer arms a
 * timer that presses a dialog button once a modal loop pumps messages. The assembly attribute runs
 * tests one at a time, since they share the current directory, the clipboard and the open forms.
 */
using DevExpress.XtraGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XdCxRhDW.Tests
{
    /// <summary>界面测试的操作: 每个测试在自己的 STA 线程和临时工作目录中运行, 像用户一样点击和回答对话框</summary>
    static class Ui
    {
        /// <summary>
        /// Protected handlers fetched once, so mouse and key events reach the table as if they came
        /// from input, without any window messages.
        /// </summary>
        static readonly MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
        static readonly MethodInfo onMouseUp = typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
        static readonly MethodInfo onKeyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic);

        public static void Run(Action body)
        {
            Exception error = null;
            // A new folder per run, so each test's layout and export files start from an empty
            // directory.
            var dir = Path.Combine(Path.GetTempPath(), "xdcx-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var thread = new Thread(() =>
            {
                var old = Environment.CurrentDirectory;
                // Relative paths such as "Layout\\" and "out.csv" resolve here; the old directory
                // is restored even when the body throws.
                Environment.CurrentDirectory = dir;
                try { body(); }
                catch (Exception e) { error = e; }
                finally { Environment.CurrentDirectory = old; }
            });
            // Must be set before Start: the clipboard and WinForms dialogs need a single-threaded
            // apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Rethrows on the test's own thread with the body's original stack trace, so xUnit
            // reports the real failure.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static Form Show(Control control, string name = "TestForm")
        {
            // One pump after Show lays out and paints the docked control before it is used; the
            // caller disposes the returned form.
            var form = new Form { Name = name, Width = 600, Height = 400 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static DataGridView Table(GridControl grid)
        {
            return grid.Controls.OfType<DataGridView>().Single();
        }

        /// <summary>右键单击一行(-1 为列头, 超出行数为空白处)</summary>
        public static void RightClick(GridControl grid, int row, int column = 0)
        {
            var table = Table(grid);
            // The default point is bottom centre, 10 pixels above the edge, and is used for rows
            // at or past RowCount. A row of -1 takes the header cell, because the table gives the
            // column header's rectangle for row -1.
            var p = new Point(table.Width / 2, table.Height - 10);
            if (row < table.RowCount)
            {
                var cell = table.GetCellDisplayRectangle(column, row, false);
                p = new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
            }
            // 按下再松开, 像鼠标一样
            onMouseDown.Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Right, 1, p.X, p.Y, 0) });
            onMouseUp.Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Right, 1, p.X, p.Y, 0) });
            // Pumping lets the grid build and show its popup menu before the caller reads it.
            Application.DoEvents();
        }

        public static void KeyUp(GridControl grid, Keys keys)
        {
            // Only the key-up handler is raised; the copy shortcut in the tests works on key-up
            // alone.
            onKeyUp.Invoke(Table(grid), new object[] { new KeyEventArgs(keys) });
        }

        /// <summary>右键菜单中显示的项</summary>
        public static string[] Menu(GridControl grid)
        {
            // Captions come from the ToolStrip items of the popup menu that the grid keeps in its
            // Tag.
            return ((GridControlEx.GridTag)grid.Tag).PopupMenu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }

        public static void Click(GridControl grid, string caption)
        {
            ((GridControlEx.GridTag)grid.Tag).PopupMenu.Items.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            // A dialog opened by the click runs its own modal loop inside PerformClick, where an
            // armed Answer presses it. This pump then lets continuations scheduled by the click
            // run.
            Application.DoEvents();
        }

        /// <summary>对话框出现时按下按钮(保存对话框先填文件名); 返回是否已回答</summary>
        public static Func<bool> Answer(string button, string fileName = null)
        {
            bool answered = false;
            // A WinForms timer ticks on this thread only while messages are pumped, as a modal
            // dialog's loop does. Each tick scans all open forms and presses the first button
            // whose text matches exactly.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    var target = All(form).OfType<Button>().FirstOrDefault(b => b.Text == button);
                    if (target == null) continue;
                    if (fileName != null)
                        All(form).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = fileName;
                    // Stopped before the press, so a tick during the click's handling cannot press
                    // a button again.
                    timer.Stop();
                    answered = true;
                    target.PerformClick();
                    return;
                }
            };
            timer.Start();
            // Checking also stops the timer. Until it is answered or checked, the timer stays
            // armed and would press the next matching button that appears.
            return () =>
            {
                timer.Stop();
                return answered;
            };
        }

        /// <summary>
        /// Depth-first, each parent before its children, over every nested control.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in All(c)) yield return d;
            }
        }

        /// <summary>空表格中央是否画了字</summary>
        public static bool DrawsInTheMiddle(GridControl grid)
        {
            var table = Table(grid);
            using (var image = new Bitmap(table.Width, table.Height))
            {
                table.DrawToBitmap(image, new Rectangle(Point.Empty, table.Size));
                // Scans the middle third of the width and height for any pixel with red below 200.
                // For a 300-pixel-wide table, x runs over 100..199. A light empty grid has no such
                // pixel, while dark hint text does.
                return Enumerable.Range(table.Height / 3, table.Height / 3).Any(y => Enumerable.Range(table.Width / 3, table.Width / 3).Any(x => image.GetPixel(x, y).R < 200));
            }
        }

        /// <summary>像素颜色 "#RRGGBB", 不透明</summary>
        public static string Html(Image image, int x, int y)
        {
            var c = ((Bitmap)image).GetPixel(x, y);
            // Rejects partly transparent pixels, so the colour compared is never blended with a
            // background.
            Assert.Equal(255, c.A);
            return string.Format("#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
        }
    }
}
