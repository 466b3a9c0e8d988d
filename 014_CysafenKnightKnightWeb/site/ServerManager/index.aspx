<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.ServerManager.index" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>服务器管理</title></head>
<body>
    <form id="form1" runat="server">
        <h3>服务器管理</h3>
        <ul>
            <li><a href="ServerSummary.aspx">服务器概况</a></li>
            <li><a href="RemoteDesktop.aspx">远程桌面</a></li>
            <li><a href="FirewalManager.aspx">防火墙</a></li>
        </ul>
    </form>
</body>
</html>
