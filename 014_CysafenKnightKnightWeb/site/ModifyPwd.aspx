<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.ModifyPwd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改管理员</title></head>
<body>
    <form id="form1" runat="server">
        <h3>修改管理员帐号和密码</h3>
        <p>帐号：<asp:TextBox ID="txtName" runat="server" /></p>
        <p>新密码：<asp:TextBox ID="txtPwd1" runat="server" TextMode="Password" /></p>
        <p>确认密码：<asp:TextBox ID="txtPwd2" runat="server" TextMode="Password" /></p>
        <p><asp:Button ID="btnOK" runat="server" Text="确定" OnClick="btnOK_Click" /> <asp:Label ID="lbMsg" runat="server" /></p>
    </form>
</body>
</html>
