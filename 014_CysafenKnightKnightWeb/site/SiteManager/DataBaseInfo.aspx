<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.SiteManager.DataBaseInfo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>站点数据库</title></head>
<body>
    <form id="form1" runat="server">
        <fieldset>
            <legend id="leg" runat="server"></legend>
            <p>数据库名：<asp:TextBox ID="txtname" runat="server" /></p>
            <p>用户名：<asp:TextBox ID="txtuser" runat="server" /></p>
            <p>密码：<asp:TextBox ID="txtpwd" runat="server" TextMode="Password" /></p>
            <p><asp:Button ID="btnSet" runat="server" OnClick="btnSet_Click" />
                <asp:Button ID="btnCancel" runat="server" Text="取消" OnClick="btnCancel_Click" />
                <asp:Literal ID="liTip" runat="server" /></p>
        </fieldset>
    </form>
</body>
</html>
