/*
 * Shows an 800 by 500 window filled with one grid bound to an empty List<SigRecord>. The grid is
 * set up through one chain of calls. The factory given to UseAdd builds each new record with
 * SigTime set to the current time.
 */
using DevExpress.XtraGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace XdCxRhDW
{
    /// <summary>
    /// 信号记录
    /// </summary>
    class SigRecord
    {
        public DateTime SigTime { get; set; }

        public string Remark { get; set; }
    }

    /// <summary>
    /// 主窗口: 一个由 GridControlEx 设置的表格
    /// </summary>
    class MainForm : Form
    {
        public MainForm()
        {
            Name = "MainForm";
            Text = "XdCxRhDW";
            Width = 800;
            Height = 500;
            Grid = new GridControl { Name = "gridSig", Dock = DockStyle.Fill };
            Controls.Add(Grid);
            Grid.UseDefault(new List<SigRecord>())
                .UseRowNumber()
                .UseAdd(() => new SigRecord { SigTime = DateTime.Now })
                .UseDelete<SigRecord>()
                .UseClear<SigRecord>()
                .UseExportCsv()
                .UseExportXlsx();
        }

        internal GridControl Grid { get; }
    }
}
