/*
 * Shows every .llk backup package found in the target folders saved in the filebackupobj table,
 * newest first. The load handler reads the folder paths from the database, scans each folder once,
 * and binds the result to the read-only grid. The close button only ends the dialog with OK.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.DataBackup
{
    /// <summary>
    /// 所有备份文件：列出各文件备份对象的备份路径下的 .llk 备份包
    /// </summary>
    public partial class FileBackupLogForm : Form
    {
        public FileBackupLogForm()
        {
            InitializeComponent();
        }

        private void FileBackupLogForm_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("文件名");
            dt.Columns.Add("备份文件");
            dt.Columns.Add("大小(KB)", typeof(long));
            dt.Columns.Add("备份时间", typeof(DateTime));
            try
            {
                // Holds folders already scanned, so objects that share a target folder list its
                // files once. Matching is exact text, so "D:\a" and "D:\a\" are both scanned.
                ArrayList done = new ArrayList();
                DataTable objs = SqlHelper.executeAccessSqlReTable("select topath from filebackupobj");
                foreach (DataRow row in objs.Rows)
                {
                    string topath = row["topath"].ToString();
                    if (done.Contains(topath) || !Directory.Exists(topath)) continue;
                    done.Add(topath);
                    // Only the top level of the folder is searched; packages in subfolders are not
                    // listed.
                    foreach (string file in Directory.GetFiles(topath, "*.llk"))
                    {
                        FileInfo fi = new FileInfo(file);
                        // The size is rounded up to whole KB: 1 byte gives 1, 1024 gives 1, and
                        // 1025 gives 2.
                        dt.Rows.Add(fi.Name, fi.FullName, (fi.Length + 1023) / 1024, fi.LastWriteTime);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the rows gathered so far are still shown.
                MessageBox.Show("读取备份文件失败：" + ex.Message);
            }
            dt.DefaultView.Sort = "备份时间 desc";
            dataGridView1.DataSource = dt;
            // The width is set after binding because the grid generates its columns from the table
            // when it is bound.
            dataGridView1.Columns["备份文件"].Width = 330;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
