<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.Index" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>服务器管理面板</title>
    <script type="text/javascript">
        function act(name, confirmText, done) {
            if (confirmText && !confirm(confirmText)) return false;
            var xhr = new XMLHttpRequest();
            xhr.open("GET", "Index.aspx?act=" + name, true);
            xhr.onreadystatechange = function () { if (xhr.readyState == 4 && xhr.status == 200 && done) done(xhr.responseText); };
            xhr.send(null);
            return false;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <div style="float:left;width:180px">
            <ul>
                <li><a href="Welcome.aspx" target="main">首页(实时监控)</a></li>
                <li><a href="ServerManager/index.aspx" target="main">服务器管理</a></li>
                <li><a href="SiteManager/SiteList.aspx" target="main">站点管理</a></li>
                <li><a href="ServerBuild/install.aspx" target="main">环境配置</a></li>
                <li><a href="DatabaseManager/Index.aspx" target="main">数据库管理</a></li>
                <li><a href="DataBackup/Index.aspx" target="main">数据备份</a></li>
                <li><a href="SystemTools/Processes.aspx" target="main">进程</a> | <a href="SystemTools/Services.aspx" target="main">服务</a> | <a href="SystemTools/Softwares.aspx" target="main">软件</a></li>
                <li><a href="ModifyPwd.aspx" target="main">修改管理员</a></li>
                <li><a href="#" id="lnkReboot" onclick="return act('RebootOS', '确定要重启服务器吗?', function (t) { alert('重启指令已发送'); });">重启服务器</a></li>
                <li><a href="#" id="lnkExit" onclick="return act('exit', '', function (t) { location.href = 'Login.aspx'; });">安全退出</a></li>
            </ul>
        </div>
        <iframe name="main" src="Welcome.aspx" style="width:calc(100% - 200px);height:600px;border:0"></iframe>
    </form>
</body>
</html>
