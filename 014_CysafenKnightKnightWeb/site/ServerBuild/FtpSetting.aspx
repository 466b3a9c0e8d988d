<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.ServerBuild.FtpSetting" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>FTP设置</title></head>
<body>
    <form id="form1" runat="server">
        <h3>FTP设置</h3>
        <ul><li><a href="IisInstall.aspx">Serv-U 安装状态</a></li><li><a href="install.aspx">返回环境配置</a></li></ul>
    </form>
</body>
</html>
