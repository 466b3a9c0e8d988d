<%@ Page Language="C#" ValidateRequest="false" Inherits="Cysafen.Knight.KnightWeb.DatabaseManager.Tips" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>提示</title></head>
<body>
    <form id="form1" runat="server">
        <p><asp:Literal ID="ltTips" runat="server" /></p>
        <p><a href="Index.aspx">返回数据库管理</a></p>
    </form>
</body>
</html>
