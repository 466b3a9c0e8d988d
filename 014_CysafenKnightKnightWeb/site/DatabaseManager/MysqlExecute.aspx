<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.DatabaseManager.MysqlExecute" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>MySQL执行SQL</title></head>
<body>
    <form id="form1" runat="server">
        <h3>MySQL 执行SQL</h3>
        <p><asp:TextBox ID="txtSQL" runat="server" TextMode="MultiLine" Rows="10" Columns="80" /></p>
        <p><asp:Button ID="btnCreate" runat="server" Text="执行" OnClick="btnCreate_Click" /> <asp:Label ID="lblMsg" runat="server" /></p>
    </form>
</body>
</html>
