/*
 * Starts the application. It first swaps the grid, bar, document manager and layout localizers for
 * Chinese ones through their static Active properties. It then turns on visual styles, selects GDI
 * text rendering and runs MainForm until that window closes.
 */
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraLayout.Localization;
using System;
using System.Windows.Forms;

namespace XdCxRhDW
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            UseChinese();
            Application.EnableVisualStyles();
            // This must run before any window is created, because WinForms throws once one exists.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        /// <summary>
        /// 在打开窗口之前汉化表格, 工具栏, 文档管理器和布局控件
        /// </summary>
        internal static void UseChinese()
        {
            GridLocalizer.Active = new ChsGridLocalizer();
            BarLocalizer.Active = new ChsBarLocalizer();
            DocumentManagerLocalizer.Active = new ChsDocumentManagerLocalizer();
            LayoutLocalizer.Active = new ChsLayoutLocalizer();
        }
    }
}
