<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.DatabaseManager.MysqlIndex" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>MySQL数据库</title></head>
<body>
    <form id="form1" runat="server">
        <h3>MySQL数据库</h3>
        <table border="1" cellpadding="4">
            <tr><th>数据库</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate><tr><td><%# ((System.Data.DataRowView)Container.DataItem)[0] %></td></tr></ItemTemplate>
            </asp:Repeater>
        </table>
        <p><asp:Button ID="btnRefresh" runat="server" Text="刷新" /> <a href="MysqlCreate.aspx">创建数据库</a></p>
    </form>
</body>
</html>
