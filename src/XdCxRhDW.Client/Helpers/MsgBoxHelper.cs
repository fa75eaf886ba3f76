/*
 * Wraps the DevExpress message box so callers pass only the text and get a modal dialog with a
 * fixed Chinese caption and an icon matching the severity.
 */
using System.Windows.Forms;

namespace DxHelper
{
    public static class MsgBoxHelper
    {
        public static void ShowInfo(string msg)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public static void ShowWarning(string msg)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        public static void ShowError(string msg)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static bool ShowConfirm(string msg)
        {
            var res =DevExpress.XtraEditors.XtraMessageBox.Show(msg, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any result other than Yes yields false.
            return res == DialogResult.Yes;
        }
    }
}
