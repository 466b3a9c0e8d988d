<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.DatabaseManager.MssqlZip" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>压缩MS SQL数据库</title></head>
<body>
    <form id="form1" runat="server">
        <h3>压缩数据库</h3>
        <p>数据库：<asp:DropDownList ID="ddlDatabase" runat="server" /> <asp:Button ID="btnZip" runat="server" Text="压缩" OnClick="btnZip_Click" /> <asp:Label ID="lblMsg" runat="server" /></p>
    </form>
</body>
</html>
