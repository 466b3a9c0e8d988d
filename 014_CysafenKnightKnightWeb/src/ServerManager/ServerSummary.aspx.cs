/*
 * Shows server details: machine name, IP, OS, CPU, disk, memory and uptime. Page_Load takes a
 * SystemInformation object from the ASP.NET cache under the key sysInfo, or fetches one from
 * InnerSvrCls and caches it. DisPlayInfo then copies its fields into the literals and the disk
 * progress bar.
 */
namespace Cysafen.Knight.KnightWeb.ServerManager
{
    using System;
    using System.Web;
    using KnightServer;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Cysafen.Knight.KnightWeb.Controls;

    public class ServerSummary : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Literal limachineName;
        protected Literal liosVision;
        protected Literal lirunTime;
        protected Literal liipAddress;
        protected Literal licpuType;
        protected Literal licpuCount;
        protected Literal lihardDiskType;
        protected Literal lihardDiskRemain;
        protected Literal lihardDiskTotal;
        protected Literal limemoryAvail;
        protected Literal limemoryTotal;
        protected Literal livirtualMemoryAvail;
        protected Literal livirtualMemoryTotal;
        protected ProgressBar pbToatl;
        protected Literal LTotal;

        //系统信息实例
        SystemInformation info = null;
        protected void Page_Load(object sender, EventArgs e)
        { 
            //缓存读取信息,超过30分钟,重新获取一次
            if(Cache["sysInfo"]==null)
            {
                //重新获取系统信息并缓存
                info = InnerSvrCls.Instance.SysInfo();
                // This is an absolute expiry 30 minutes ahead with no sliding window
                // (TimeSpan.Zero), so the figures can be up to 30 minutes old whatever the
                // traffic. The cache is application-wide, so every user sees the same snapshot.
                Cache.Insert("sysInfo", info, null, DateTime.Now.AddMinutes(30), System.TimeSpan.Zero);
            }
            else
            {
                info =(SystemInformation) Cache["sysInfo"];
            }
            DisPlayInfo(info);
        }

        //显示系统信息
        private void DisPlayInfo(SystemInformation info)
        {
            limachineName.Text = info.MachineName;
            liipAddress.Text = info.IpAddress;
            liosVision.Text = info.OsVersion;
            // Numeric fields are printed with plain ToString, with no unit or formatting.
            licpuCount.Text = info.CpuCount.ToString();
            licpuType.Text = info.CpuType;
            lihardDiskTotal.Text = info.HardDiskTotal.ToString();
            lihardDiskType.Text = info.HardDiskType;
            lihardDiskTotal.Text = info.HardDiskTotal.ToString();
            limemoryTotal.Text = info.MemoryTotal.ToString();
            livirtualMemoryTotal.Text = info.VirtualMemoryTotal.ToString();
            lirunTime.Text = info.RunTime.ToString();
            lihardDiskRemain.Text = info.HardDiskRemain.ToString();
            limemoryAvail.Text = info.MemoryAvail.ToString();
            livirtualMemoryAvail.Text = info.VirtualMemoryAvail.ToString();
            //显示硬盘占用情况
            pbToatl.MaxValue = info.HardDiskTotal;
            // The bar shows used space: a total of 500 with 120 remaining gives a value of 380 out
            // of 500.
            pbToatl.Value = info.HardDiskTotal - info.HardDiskRemain;
            // Both figures are labelled GB here, so HardDiskRemain and HardDiskTotal are presented
            // as gigabytes.
            LTotal.Text = string.Format("{0}GB可用,共{1}GB",info.HardDiskRemain, info.HardDiskTotal);
        }
    }
}
