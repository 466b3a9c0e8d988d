<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.DatabaseManager.MysqlBackup" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>MySQL备份</title></head>
<body>
    <form id="form1" runat="server">
        <h3>备份数据库</h3>
        <p>数据库：<asp:DropDownList ID="ddlDatabase" runat="server" /> 备份路径：<asp:TextBox ID="txtPath" runat="server" Width="300" /></p>
        <p><asp:Button ID="btnBackup" runat="server" Text="备份" OnClick="btnBackup_Click" /> <asp:Label ID="lblMsg" runat="server" /></p>
    </form>
</body>
</html>
