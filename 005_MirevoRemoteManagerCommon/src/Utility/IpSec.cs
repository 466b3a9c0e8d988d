/*
 * Manages Windows IPsec blacklist and whitelist policies by building netsh ipsec static command
 * lines, running them in a hidden cmd.exe and parsing the printed text. Filters live in
 * blackFilterList or whiteFilterList and are bound to myBlackPolicy with a block action or to
 * myWhitePolicy with a permit action plus a deny-all rule. addFilter rebuilds the matching policy
 * through initFilter when that policy is not found, and UsePolicy assigns one policy while
 * unassigning the other. Queries pull "label: value" lines from English or Chinese output with
 * regular expressions and turn them into XML for the HTML builders.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Text.RegularExpressions;
using System.Xml;
using System.Data;



namespace Mirevo.RemoteManager.Common.Utility
{
    public class IpSec
    {

       /// <summary>
       /// 设置IpSec使用的策略类型
       /// </summary>
       /// <param name="sort">b（黑名单） 其他（白名单）</param>
       /// <returns></returns>
        public static string UsePolicy(string sort)
        {
            StringBuilder sb = new StringBuilder();
            string filter="";
            // Any sort other than exactly "b" selects the whitelist.
            if (sort == "b")
            {
                filter = "blackFilterList";
            }
            else
            {
                filter = "whiteFilterList";
            }

            // Each source-address line in the verbose listing becomes one child element. Zero
            // children means the list has no filters or could not be shown.
            filter = ipSecinfoToXml("netsh ipsec static show filterlist name=" + filter + " level=verbose");
        
             if(sort=="b")
            {
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(filter);
                // The rule is attached and the policies swapped only when the list has filters.
                // Otherwise nothing runs and a prompt message is returned, so an empty list is
                // never assigned.
                if (xd.DocumentElement.ChildNodes.Count > 0)
                {//存在该筛选器
                    sb.Append("netsh ipsec static add rule name=拒绝操作黑名单 policy=myBlackPolicy filterlist=blackFilterList filteraction=拒绝操作\r\n");
                    sb.Append("netsh ipsec static set policy name=myBlackPolicy assign=y\r\n");
                    sb.Append("netsh ipsec static set policy name=myWhitePolicy assign=n\r\n");
                    // RunDosCmd's output is not inspected, so the success message is returned
                    // whatever netsh printed.
                    RunDosCmd(sb.ToString());
                }
                else
                {
                    return "请添加黑名单筛选器";
                }
            }
            else
            {
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(filter);
                if (xd.DocumentElement.ChildNodes.Count > 0)
                {//存在该筛选器
                    sb.Append("netsh ipsec static add rule name=允许操作白名单 policy=myWhitePolicy filterlist=whiteFilterList filteraction=允许操作\r\n");
                    sb.Append("netsh ipsec static set policy name=myBlackPolicy assign=n\r\n");
                    sb.Append("netsh ipsec static set policy name=myWhitePolicy assign=y\r\n");
                    RunDosCmd(sb.ToString());
                }
                else
                {
                    return "请添加白名单筛选器";
                }
            }
             return "操作成功！";
        }
        /// <summary>
        /// 添加筛选器
        /// </summary>
        /// <param name="filterlistname">筛选器名称</param>
        /// <param name="srcip"></param>
        /// <param name="dstport"></param>
        /// <param name="protocol"></param>
        /// <param name="descript"></param>
        /// <returns></returns>
        public static string addFilter(string filterlistname, string srcip, string dstport, string protocol, string descript)
        {
            string returnMessage="";
            StringBuilder sb = new StringBuilder();
            // Any list name other than blackFilterList is handled as the whitelist. If the
            // matching policy name is not found in the policy listing, initFilter rebuilds it
            // before the filter is added.
            if (filterlistname == "blackFilterList")
            {
                if (!isHaveFilter("netsh ipsec static show policy all", "myBlackPolicy", "策略"))
                {
                    initFilter(false);
                }
            }
            else
            {
                if (!isHaveFilter("netsh ipsec static show policy all", "myWhitePolicy", "策略"))
                {
                    initFilter(true);
                }
            }
            // The new source IP, port and protocol are compared with the list's existing filters;
            // an exact match returns a message and runs nothing.
            if (isHaveFilter(filterlistname, dstport, srcip, protocol))//是否该策略已经存在
            {
                returnMessage = "已存在该策略";
                return returnMessage;
            }
            // The destination is always this machine (dstaddr=me). CleanArg quotes each caller
            // value, but null or empty values pass through unquoted; for example, an empty
            // descript leaves "description=" with nothing after it.
            string filter = "netsh ipsec static add filter filterlist=" + CleanArg(filterlistname) + " srcaddr=" + CleanArg(srcip) + " dstaddr=me protocol=" + CleanArg(protocol) + " dstport=" + CleanArg(dstport) + " description=" + CleanArg(descript);


            sb.Append(filter + "\r\n");

            if (filterlistname == "blackFilterList")
            {
                // The rule line is appended on every call, binding the list to its policy with the
                // list's filter action.
                sb.Append("netsh ipsec static add rule name=拒绝操作黑名单 policy=myBlackPolicy filterlist=blackFilterList filteraction=拒绝操作\r\n");
            }
            else
            {
                sb.Append("netsh ipsec static add rule name=允许操作白名单 policy=myWhitePolicy filterlist=whiteFilterList filteraction=允许操作\r\n");
            }

            string rs = RunDosCmd(sb.ToString());
            if (rs != "")
            {
                // Empty output returns an empty message. Only output containing ERR IPSec[05085]
                // produces a message, cut from that marker up to the next carriage return; for
                // example, "...ERR IPSec[05085] text\r\n" gives "ERR IPSec[05085] text".
                int idx = rs.IndexOf("ERR IPSec[05085]");
                if (idx > -1)
                {
                    //策略超出最大范围
                    int endIdx = rs.IndexOf("\r", idx);
                    returnMessage = rs.Substring(idx, endIdx - idx);
                }

            }
            return returnMessage;
        }
        //初始化筛选器
        private static void initFilter(bool isWhite)
        {
            StringBuilder sb = new StringBuilder();
            // Each branch first deletes the existing policy and filter list by name, then
            // recreates the filter actions and an empty policy, so filters previously in that list
            // are discarded.
            if (isWhite)
            {
                //白名单策略
                sb.Append("netsh ipsec static delete policy name=myWhitePolicy\r\n");//删除白名单筛选器
                sb.Append("netsh ipsec static delete filterlist name=whiteFilterList\r\n");
                sb.Append("netsh ipsec static add filteraction name=允许操作 action=permit\r\n");
                sb.Append("netsh ipsec static add filteraction name=拒绝操作 action=block\r\n");
                sb.Append("netsh ipsec static add policy name=myWhitePolicy\r\n");

                // RefuseAll is shared and added only when absent. It holds two filters covering
                // all traffic from and to this machine, and the rule below binds it to
                // myWhitePolicy with the block action.
                if (!isHaveFilter("netsh ipsec static show filterlist all", "RefuseAll", "筛选器列表"))
                {
                    //未添加禁止所有的filter
                    sb.Append("netsh ipsec static add filter filterlist=RefuseAll dstaddr=any srcaddr=me protocol=any description=我到别人\r\n");
                    sb.Append("netsh ipsec static add filter filterlist=RefuseAll dstaddr=me srcaddr=any protocol=any description=别人到我\r\n");
                }

                sb.Append("netsh ipsec static add rule name=白名单拒绝所有 policy=myWhitePolicy filterlist=RefuseAll filteraction=拒绝操作\r\n");

            }
            else
            {
                //黑名单策略
                sb.Append("netsh ipsec static delete policy name=myBlackPolicy\r\n");
                sb.Append("netsh ipsec static delete filterlist name=blackFilterList\r\n");
                sb.Append("netsh ipsec static add filteraction name=拒绝操作 action=block\r\n");
                sb.Append("netsh ipsec static add policy name=myBlackPolicy\r\n");
            }
            // All lines run in one cmd session, and each is executed even if an earlier one fails,
            // such as deleting a policy that does not exist yet.
            RunDosCmd(sb.ToString());
        }
        /// <summary>
        /// 删除筛选器
        /// </summary>
        /// <param name="filterlistname">筛选器名称</param>
        /// <param name="srcip"></param>
        /// <param name="dstport"></param>
        public static void deleteFilter(string filterlistname, string srcip, string dstport)
        {
            // The filter to remove is identified by list, source and port; the protocol is not
            // part of the command, and the output is not checked.
            string cmd = "netsh ipsec static delete filter filterlist=" + CleanArg(filterlistname) + " dstaddr=me srcaddr=" + CleanArg(srcip) + " dstport=" + CleanArg(dstport);
            RunDosCmd(cmd);
        }
        /// <summary>
        /// 获取所有筛选器对象,是否存在指定策略
        /// </summary>
        /// <param name="filterlistname"></param>
        /// <param name="port"></param>
        /// <param name="ip"></param>
        /// <param name="protocol"></param>
        /// <returns></returns>
        private static bool isHaveFilter(string filterlistname, string port, string ip, string protocol)
        {
            bool result = false;
            string cmd = "netsh ipsec static show filterlist " + CleanArg(filterlistname) + " level=verbose";
            string text = RunDosCmdAndGetReturn(cmd);

            // All three lists are parsed from the same output, and the loop pairs them by index,
            // taking entry i of each as the same filter.
            List<string> ipList = getIpSecInfo(text, @"^((源 IP 地址)|(Source IP Address)).*\r$");
            List<string> portList = getIpSecInfo(text, @"^((目标端口)|(Destination Port)).*\r$");
            List<string> procotolList = getIpSecInfo(text, @"^((协议)|(Protocol)).*\r$");
            string tempport = "";
            string tempip = "";
            string tempprotocol = "";
            for (int i = 0; i < ipList.Count; i++)
            {

                // Addresses or ports shown as any, in English or Chinese, become "any" and "0", so
                // callers must pass those forms; for example, a filter printed with port "Any"
                // matches port "0". Protocol is compared case-insensitively, while IP and port
                // must match exactly.
                tempip = ipList[i].ToString().IndexOf("任何") > -1 || ipList[i].ToLower().IndexOf("any") > -1 ? "any" : ipList[i].ToString();
                tempport = portList[i].ToString().IndexOf("任何") > -1 || portList[i].ToLower().IndexOf("any") > -1 ? "0" : portList[i].ToString();
                tempprotocol = procotolList[i].ToLower();
                if (tempip == ip && tempport == port && protocol.ToLower() == tempprotocol)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 是否存在指定策略或筛选器
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private static bool isHaveFilter(string cmd, string name, string type)
        {
            string reg = "";
            // The pattern matches any line that starts with the label followed by name, so
            // myWhitePolicy also matches a line for myWhitePolicy2. Any other type leaves reg
            // empty, which matches at every position, so the result is true.
            if (type == "策略")
                reg = @"^((策略名称)|(Policy Name))\s*:\s*" + name + @".*\r$";
            else if (type == "筛选器列表")
            {
                reg = @"^((筛选器列表名称)|(FilterList Name))\s*:\s*" + name + @".*\r$";
            }

            string text = RunDosCmdAndGetReturn(cmd);
            List<string> ipList = getIpSecInfo(text, reg);
            if (ipList.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// 生成IpSecInfo的xml
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public static string ipSecinfoToXml(string cmd)
        {
            // The result holds one filter element per source-address line, always with dstip="me"
            // and with any normalised to "any" and "0" as in isHaveFilter. With no filters it is
            // just "<root></root>".
            string result = "<root>";

            string text = RunDosCmdAndGetReturn(cmd);
            List<string> ipList = getIpSecInfo(text, @"^((源 IP 地址)|(Source IP Address)).*\r$");
            List<string> portList = getIpSecInfo(text, @"^((目标端口)|(Destination Port)).*\r$");
            List<string> procotolList = getIpSecInfo(text, @"^((协议)|(Protocol)).*\r$");
            List<string> descriptList=getIpSecInfo(text, @"^((描述)|(Description)).*\r$");

            for (int i = 0; i < ipList.Count; i++)
            {
                // Descriptions are read one index ahead, so the first Description line in the
                // output is skipped and filter i takes the next one.
                result += "<filter id=\"" + i + "\" dstip=\"me\" srcip=\"" + (ipList[i].ToString().IndexOf("任何") > -1 || ipList[i].ToLower().IndexOf("any") > -1 ? "any" : ipList[i].ToString()) + "\" dstport=\"" + (portList[i].ToString().IndexOf("任何") > -1 || portList[i].ToLower().IndexOf("any") > -1 ? "0" : portList[i].ToString()) + "\" protocol=\"" + procotolList[i].ToString() + "\" descript=\"" + descriptList[i + 1].ToString() + "\"/>";
            }
            result += "</root>";
            return result;
        }


        /// <summary>
        /// 输出下拉列表
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="filterlistname"></param>
        /// <param name="type">ip列出ip,其他列出端口</param>
        public static string getIpsecInfoToSelect(string cmd, string filterlistname, string type)
        {
            // cmd is run as given, so the caller supplies the full netsh show command;
            // filterlistname only labels the option values.
            string xml = ipSecinfoToXml(cmd);
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(xml);
            StringBuilder sb = new StringBuilder();
            // In ip mode only filters with a concrete source address are listed; any other type
            // lists only TCP filters with a concrete port.
            if (type == "ip")
                sb.Append("<select id='myiplist' multiple='multiple'>");
            else
                sb.Append("<select id='myportlist' multiple='multiple'>");
            foreach (XmlNode xn in xd.DocumentElement.ChildNodes)
            {
                string val = "";
                if (type == "ip")
                {
                    if (xn.Attributes["srcip"].Value != "any")//过滤 any 形式
                        val = xn.Attributes["srcip"].Value;
                    else
                        continue;
                }
                else
                {
                    if (xn.Attributes["dstport"].Value != "0" && xn.Attributes["protocol"].Value == "TCP")//只保留指定端口的TCP筛选器
                        val = xn.Attributes["dstport"].Value;
                    else
                        continue;
                }
                // Each option value joins the list name, source IP and port with dashes, while the
                // visible text is just the IP or the port.
                sb.AppendFormat("<option value='{0}-{1}-{2}'>{3}</option>", filterlistname, xn.Attributes["srcip"].Value, xn.Attributes["dstport"].Value, val);

            }
            sb.Append("</select>");
            return sb.ToString();
        }

        /// <summary>
        /// 输出To Html DataTable
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="filterlistname"></param>
        /// <param name="type">ip列出ip,其他列出端口</param>
        public static string getIpsecInfoToHtml(string cmd, string filterlistname, string type)
        {
            string xml = ipSecinfoToXml(cmd);
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(xml);

            StringBuilder sb = new StringBuilder();
            sb.Append("<table class='mytb'><tr>");
            sb.Append("<th width='50' scope='col'>操作</th>");
            if (type == "ip")
                sb.Append("<th width='50' scope='col'>I P</th>");
            else
                sb.Append("<th width='50' scope='col'>端口</th>");
            sb.Append("</tr>");

            // Because isOdd starts false and skipped filters continue before the toggle, only
            // shown rows alternate, beginning with line2.
            bool isOdd = false;
            foreach (XmlNode xn in xd.DocumentElement.ChildNodes)
            {
                string val = "";
                if (type == "ip")
                {
                    if (xn.Attributes["srcip"].Value != "any")//过滤 any 形式
                        val = xn.Attributes["srcip"].Value;
                    else
                        continue;
                }
                else
                {
                    if (xn.Attributes["dstport"].Value != "0" && xn.Attributes["protocol"].Value == "TCP")//只保留指定端口的TCP筛选器
                        val = xn.Attributes["dstport"].Value;
                    else
                        continue;
                }
                if (isOdd)
                {
                    sb.Append("<tr class='line1'>");
                    // The delete link passes the list name, source IP and port, the same three
                    // values deleteFilter takes.
                    sb.AppendFormat("<td><a onclick='deleteIpSec(\""+filterlistname+"\",\"{0}\",\"{1}\")'>删除</a></td>", xn.Attributes["srcip"].Value, xn.Attributes["dstport"].Value);
                    sb.AppendFormat("<td>{0}</td>", val);
                    sb.Append("</tr>");
                }
                else
                {
                    sb.Append("<tr class='line2'>");
                    sb.AppendFormat("<td><a onclick='deleteIpSec(\"" + filterlistname + "\",\"{0}\",\"{1}\")'>删除</a></td>", xn.Attributes["srcip"].Value, xn.Attributes["dstport"].Value);
                    sb.AppendFormat("<td>{0}</td>", val);
                    sb.Append("</tr>");
                }
                isOdd = !isOdd;
            }
            sb.Append("</table>");
            return sb.ToString();
        }

        /// <summary>
        /// 使用正则批量获取网络配置信息
        /// </summary>
        /// <param name="text">结果集</param>
        /// <param name="reg">正则表达式</param>
        /// <returns></returns>
        private static List<string> getIpSecInfo(string text, string reg)

        {

            List<string> infoList = new List<string>();


            // Multiline makes ^ and $ apply per line. Because netsh lines end in \r\n and $
            // matches before \n, the patterns end in \r to take the carriage return.
            Regex regex = new Regex(reg, RegexOptions.Multiline);

            MatchCollection matched = regex.Matches(text);

            foreach (Match match in matched)

            {

                // The text after the first colon is kept and trimmed, so "Destination Port : 3389"
                // gives "3389". A line with no colon keeps the whole line, because IndexOf returns
                // -1.
                string result = match.Value.Substring(match.Value.IndexOf(':') + 1).Trim();

                infoList.Add(result);

            }

            return infoList;

        }

        //去除命令行中的特殊字符，并用引号包裹为单个参数值
        private static string CleanArg(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            // Control characters including CR and LF, double quotes and the cmd metacharacters & |
            // < > ^ % ! are removed before the result is quoted, so a&b becomes "ab". Null or
            // empty input comes back unchanged and unquoted.
            return "\"" + Regex.Replace(value, "[&|<>^\"%!\\r\\n\\x00-\\x1f]", "") + "\"";
        }


        //执行cmd命令,返回结果
        public static string RunDosCmdAndGetReturn(string cmd)
        {
            string path = null;
            // cmd.exe is found through SystemRoot. The command and then exit are written to its
            // standard input, so lines joined with \r\n run as separate commands in one session.
            string windows = Environment.GetEnvironmentVariable("SystemRoot");
            path = windows + @"\system32\cmd.exe";
            Process testProcess = new Process();
            //设置processstrated的属性 
            testProcess.StartInfo.FileName = path;
            testProcess.StartInfo.UseShellExecute = false;
            testProcess.StartInfo.RedirectStandardInput = true;
            testProcess.StartInfo.RedirectStandardOutput = true;
            testProcess.StartInfo.CreateNoWindow = true;
            testProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            testProcess.Start();

            testProcess.StandardInput.WriteLine(cmd);


            testProcess.StandardInput.WriteLine("exit");
            string queryString = null;
            StreamReader myStreamReader_cmd = testProcess.StandardOutput;
            // All output is read before WaitForExit, so a full output pipe cannot leave both
            // processes waiting. The text also holds what cmd itself prints, and standard error is
            // not captured.
            queryString = myStreamReader_cmd.ReadToEnd();
            myStreamReader_cmd.Close();

            testProcess.WaitForExit();
            testProcess.Close();
            return queryString;
        }



        //执行cmd命令
        public static string RunDosCmd(string cmd)
        {
            // Starts cmd.exe and captures its output exactly as RunDosCmdAndGetReturn does.
            // addFilter inspects the returned text, while the other callers here ignore it.
            string path = null;
            string windows = Environment.GetEnvironmentVariable("SystemRoot");
            path = windows + @"\system32\cmd.exe";
            Process testProcess = new Process();
            //设置processstrated的属性 
            testProcess.StartInfo.FileName = path;
            testProcess.StartInfo.UseShellExecute = false;
            testProcess.StartInfo.RedirectStandardInput = true;
            testProcess.StartInfo.RedirectStandardOutput = true;
            testProcess.StartInfo.CreateNoWindow = true;
            testProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            testProcess.Start();

            testProcess.StandardInput.WriteLine(cmd);


            testProcess.StandardInput.WriteLine("exit");
            string queryString = null;
            StreamReader myStreamReader_cmd = testProcess.StandardOutput;
            queryString = myStreamReader_cmd.ReadToEnd();
            myStreamReader_cmd.Close();

            testProcess.WaitForExit();
            testProcess.Close();
            return queryString;
        }
    }
}
