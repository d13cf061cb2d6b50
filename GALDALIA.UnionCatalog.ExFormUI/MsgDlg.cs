/*
 * Wraps MessageBox.Show with a fixed owner window. Each method shows an OK-only box with its own
 * caption and icon: 警告 with the warning icon, 提示 with information, 错误 with error. WinUITests tells
 * dialogs apart by these captions.
 */
using System;
using System.Windows.Forms;

namespace GALDALIA.UnionCatalog.ExFormUI
{
    /// <summary>
    /// 消息框
    /// </summary>
    public class MsgDlg
    {
        readonly IWin32Window owner;

        public MsgDlg(IWin32Window owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// 警告
        /// </summary>
        public void WarnInfo(string message)
        {
            MessageBox.Show(owner, message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 提示
        /// </summary>
        public void MsgInfo(string message)
        {
            MessageBox.Show(owner, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 错误
        /// </summary>
        public void MsgError(string message)
        {
            MessageBox.Show(owner, message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 异常
        /// </summary>
        public void MsgError(Exception ex)
        {
            // Only ex.Message is shown; the stack trace and inner exceptions are not. A null ex
            // throws NullReferenceException.
            MsgError(ex.Message);
        }
    }
}
