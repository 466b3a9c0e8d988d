<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.DatabaseManager.MysqlCreate" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>创建MySQL数据库</title></head>
<body>
    <form id="form1" runat="server">
        <h3>创建数据库</h3>
        <p>数据库名：<asp:TextBox ID="txtDBName" runat="server" /></p>
        <p>存放路径：<asp:TextBox ID="txtPath" runat="server" Width="300" /></p>
        <p>数据文件(MB)：<asp:TextBox ID="txtDBSize" runat="server" Text="10" /> 日志文件(MB)：<asp:TextBox ID="txtDBLogSize" runat="server" Text="3" /></p>
        <p><asp:Button ID="btnCreate" runat="server" Text="创建" OnClick="btnCreate_Click" /> <asp:Label ID="lblCreateMsg" runat="server" /></p>
        <h3>附加数据库</h3>
        <p>数据库文件放在站点的 temp 目录后，填写数据库名：<asp:TextBox ID="txtAddtionalName" runat="server" /></p>
        <p><asp:Button ID="btnAdditional" runat="server" Text="附加" OnClick="btnAdditional_Click" /> <asp:Label ID="lblAdditionalMsg" runat="server" /></p>
    </form>
</body>
</html>
