<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.ServerManager.RemoteDesktop" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>远程桌面</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="PnlRemoteDesk" runat="server">
            <h3>远程桌面</h3>
            <p>当前状态：<asp:Literal ID="liState" runat="server" /> <asp:Button ID="btnState" runat="server" OnClick="btnState_Click" /> <asp:Literal ID="liStateTip" runat="server" /></p>
            <p>当前端口：<asp:Literal ID="liPort" runat="server" /></p>
            <p>新端口：<asp:TextBox ID="txtPort" runat="server" /> <asp:Button ID="btnSave" runat="server" Text="修改" OnClick="btnSave_Click" /> <asp:Literal ID="liChange" runat="server" /></p>
        </asp:Panel>
    </form>
</body>
</html>
