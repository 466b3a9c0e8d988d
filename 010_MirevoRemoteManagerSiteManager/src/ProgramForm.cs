/*
 * Fixed wait box without a control box; callers set the public labProgressMessage.
 */
using System.Windows.Forms;

namespace Mirevo.RemoteManager.SiteManager
{
    /// <summary>
    /// 操作进行中的模态状态框，由执行操作的线程通过Invoke关闭
    /// </summary>
    public partial class ProgramForm : Form
    {
        public ProgramForm()
        {
            InitializeComponent();
        }
    }
}
