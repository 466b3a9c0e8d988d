/*
 * Lets the user pick a download folder and passes the choice back through public fields. On load
 * the path box shows a Download folder under the startup directory, and the folder dialog can
 * replace it. The save button accepts the path only if it holds no whitespace, then sets quittype
 * to "save" and savepath to the box text and closes. The close button leaves both fields as they
 * were, so the caller tells the two exits apart by quittype.
 */
using System;
using System.Windows.Forms;


namespace Mirevo.RemoteManager.ResourceCenter
{
    public partial class DownloadSavepath : Form
    {
        public Button savebutton;
        
        string current_dir = Application.StartupPath;
        public string quittype = "";
        public string savepath = "";
    
        public DownloadSavepath()
        {
            InitializeComponent();
        }

        private void InvokeShowDialog()
        {
            SavepathfolderBD.ShowDialog( );
        }

        private void selectpathB_Click(object sender, EventArgs e)
        {
            SavepathfolderBD.ShowDialog(this);

            // A non-empty SelectedPath replaces the box text; otherwise the box keeps its current
            // path.
            if (SavepathfolderBD.SelectedPath.Length>0)
                pathtextbox.Text = SavepathfolderBD.SelectedPath.ToString( );
        }

        /// <summary>
        /// DownloadSavepath窗体加载函数
        /// 默认路径是当前目录下的Download文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadSavepath_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so the box always starts as StartupPath plus
            // \Download, e.g. C:\App gives C:\App\Download.
            pathtextbox.Text = current_dir + @"\Download";
        }

        private void savebutton_Click(object sender, EventArgs e)
        {
            //判断储存路径中是否有空格
            string A = @"\s";
            System.Text.RegularExpressions.Regex p = new System.Text.RegularExpressions.Regex(A);    

            // \s matches any whitespace, so a path such as C:\My Files fails this check and the
            // form stays open.
            if( p.Match(pathtextbox.Text.ToString()).Success )
            {
                DialogResult result = MessageBox.Show("存储路径中不能存在空格！", "自定义系统退出对话框", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            else
            {
                quittype = "save";
                savepath = pathtextbox.Text;
                Close();
            }
        }


        protected override void WndProc(ref Message m)
        {
            const int WM_LBUTTONDOWN = 513;
            // Each left-button press on the form itself is rewritten before default handling, so
            // base.WndProc never sees it as a plain button-down message.
            if (m.Msg == WM_LBUTTONDOWN)
            {
                m.Msg = 161;
                m.LParam = IntPtr.Zero;
                m.WParam = new IntPtr(2);
            }
            base.WndProc(ref m);

        }

        private void minisizebtn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void closebtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
