<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.ServerBuild.install" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>环境配置</title></head>
<body>
    <form id="form1" runat="server">
        <h3>环境配置</h3>
        <ul>
            <li>安装环境：<a href="IisInstall.aspx">IIS</a> | <a href="ApacheInstall.aspx">Apache</a></li>
            <li>Web服务器设置：<a href="IisSetting.aspx">IIS</a> | <a href="ApacheSetting.aspx">Apache</a> | <a href="Nginx.aspx">Nginx</a></li>
            <li>PHP设置：<a href="PhpSetting.aspx?type=IIS">IIS</a> | <a href="PhpSetting.aspx?type=Apache">Apache</a> | <a href="PhpSetting.aspx?type=Nginx">Nginx</a></li>
            <li><a href="MysqlSetting.aspx">MySQL设置</a> | <a href="MssqlSetting.aspx">MS SQL设置</a> | <a href="FtpSetting.aspx">FTP设置</a></li>
        </ul>
    </form>
</body>
</html>
