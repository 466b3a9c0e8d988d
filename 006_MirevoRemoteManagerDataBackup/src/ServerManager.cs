/*
 * Runs three separate groups of scheduled backup plans: "mssql", "file" and "mysql". The
 * constructor builds a one-second timer for each group. RunPlans loads that group's XML plan file
 * and starts its timer. On each tick the handler walks the loaded document, asks myPlan.isRunTime
 * whether each plan is due, and dispatches the plan's runfunc value. A type must go through
 * RunPlans before its timer fires, because the handlers read the document RunPlans loads. An
 * unrecognised type string does nothing in RunPlans or StopServer.
 */
using System.Xml;
using System.Collections;
using System.Timers;
namespace Mirevo.RemoteManager.DataBackup
{
    class ServerManager
    {
        private XmlDocument xmldb;
        private XmlDocument xmlmysql;
        private XmlDocument xmlfile;
        public ServerManager()
        {
            // The timers start disabled. The one-second interval only sets how often plans are
            // checked; isRunTime decides whether a given tick is a plan's scheduled time.
            DbTimer = new System.Timers.Timer(1000);
            DbTimer.Elapsed += new ElapsedEventHandler(RunDbPlans);
            FileTimer = new System.Timers.Timer(1000);
            FileTimer.Elapsed += new ElapsedEventHandler(RunFilePlans);
            MysqlTimer = new System.Timers.Timer(1000);
            MysqlTimer.Elapsed += new ElapsedEventHandler(RunMysqlPlans);
        }
        //运行服务器设置
        public void RunPlans( string type )
        {
            if (type == "mssql")
            {
                xmldb = new XmlDocument();
                // The path is the config folder plus a file name taken from app settings. The
                // document is reloaded only here, so edits to the plan file apply after RunPlans
                // runs again.
                xmldb.Load(SqlHelper.cfgPath + "\\" + SqlHelper.getAppSetting("autoDbBackupTaskFile"));
                // With AutoReset true the timer fires every second instead of once.
                DbTimer.AutoReset = true;
                DbTimer.Enabled = true;
            }
            else if (type == "file")
            {
                xmlfile = new XmlDocument();
                xmlfile.Load(SqlHelper.cfgPath + "\\" + SqlHelper.getAppSetting("autoFileTaskFile"));
                FileTimer.AutoReset = true;
                FileTimer.Enabled = true;
            }
            else if (type == "mysql")
            {
                xmlmysql = new XmlDocument();
                xmlmysql.Load(SqlHelper.cfgPath + "\\" + SqlHelper.getAppSetting("autoMysqlBackupTaskFile"));
                MysqlTimer.AutoReset = true;
                MysqlTimer.Enabled = true;
            }
        }
        //停止计划计数
        public void StopServer(string type)
        {
            if (type == "mssql")
            {
                // Close stops the timer and releases its resources.
                DbTimer.Close();
            }
            else if(type=="file")
            {
                FileTimer.Close();
            }
            else if (type == "mysql")
            {
                MysqlTimer.Close();
            }
        }
        private System.Timers.Timer FileTimer;
        private System.Timers.Timer DbTimer;
        private System.Timers.Timer MysqlTimer;
        /// <summary>
        /// 读取数据库备份计划并依次调用计划
        /// </summary>
        public void RunDbPlans(object source, ElapsedEventArgs e)
        {
            Hashtable htparams;
            XmlNode xn = xmldb.DocumentElement;         
            // Each child of the root element is one plan. myPlanInfo turns the node into a
            // Hashtable, and its runfunc entry names the command to run.
            foreach (XmlNode childNode in xn.ChildNodes)
            {
                htparams = SqlHelper.myPlanInfo(childNode);
                if (myPlan.isRunTime(htparams))
                {
                    SqlHelper.runTimerCommand(htparams["runfunc"].ToString(), "mssql");
                }
            }
        }
        public void RunMysqlPlans(object source, ElapsedEventArgs e)
        {
            Hashtable htparams;
            XmlNode xn = xmlmysql.DocumentElement;
            foreach (XmlNode childNode in xn.ChildNodes)
            {
                htparams = SqlHelper.myPlanInfo(childNode);
                if (myPlan.isRunTime(htparams) == true)
                {
                    // MySQL plans go to MysqlHelper instead of runTimerCommand, passing only
                    // runfunc.
                    MysqlHelper.RunAutoPlans(htparams["runfunc"].ToString());
                }
            }
        }
        public void RunFilePlans(object source, ElapsedEventArgs e)
        {
            Hashtable htparams;
            //读取xml计划
            XmlNode xn = xmlfile.DocumentElement;
            foreach (XmlNode childNode in xn.ChildNodes)
            {
                htparams = SqlHelper.myPlanInfo(childNode);
                if (myPlan.isRunTime(htparams))
                {
                    // File plans use the same dispatcher as mssql, with the type "file".
                    SqlHelper.runTimerCommand(htparams["runfunc"].ToString(), "file");
                }
            }
        }
    }

}
