<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.ServerManager.FirewalManager" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>防火墙</title></head>
<body>
    <form id="form1" runat="server">
        <h3>Windows 防火墙</h3>
        <p>当前状态：<asp:Literal ID="lState" runat="server" /> <asp:Button ID="btnOpen" runat="server" OnClick="btnOpen_Click" /></p>
    </form>
</body>
</html>
