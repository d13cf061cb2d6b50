using System.Windows.Forms;

namespace GALDALIA.UnionCatalog.ExFormUI
{
    /// <summary>
    /// 模态窗体基类：上、中、下三个面板及消息框
    /// </summary>
    public class ExModalFrom : Form
    {
        protected Panel plTop = new Panel { Name = "plTop", Dock = DockStyle.Top };
        protected Panel plMain = new Panel { Name = "plMain", Dock = DockStyle.Fill };
        protected Panel plBottom = new Panel { Name = "plBottom", Dock = DockStyle.Bottom };
        protected MsgDlg _msgDlg;

        public ExModalFrom()
        {
            // plMain is added first so it fills what the top and bottom panels leave.
            Controls.Add(plMain);
            Controls.Add(plTop);
            Controls.Add(plBottom);
            _msgDlg = new MsgDlg(this);
        }
    }
}
