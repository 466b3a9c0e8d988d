<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.DatabaseManager.MysqlConfig" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>MySQL连接设置</title></head>
<body>
    <form id="form1" runat="server">
        <h3>MySQL连接设置</h3>
        <p>服务器：<asp:TextBox ID="txtServer" runat="server" Text="127.0.0.1" /> 端口：<asp:TextBox ID="txtPort" runat="server" Text="3306" /></p>
        <p>用户名：<asp:TextBox ID="txtUserName" runat="server" /> 密码：<asp:TextBox ID="txtUsePwd" runat="server" TextMode="Password" /></p>
        <p>连接名称：<asp:TextBox ID="txtNick" runat="server" /></p>
        <p><asp:Button ID="btnConnect" runat="server" Text="连接" OnClick="btnConnect_Click" /> <asp:Label ID="lblMsg" runat="server" /></p>
    </form>
</body>
</html>
