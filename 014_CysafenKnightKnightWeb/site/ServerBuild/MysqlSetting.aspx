<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.ServerBuild.MysqlSetting" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>MySQL设置</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="pnlInstall" runat="server"><p>未安装MySQL，请先<a href="install.aspx">安装环境</a>。</p></asp:Panel>
        <asp:Panel ID="pnlSetting" runat="server">
            <h3>MySQL设置</h3>
            <p>版本：<asp:Literal ID="litVer" runat="server" /> 路径：<asp:Literal ID="litPath" runat="server" /></p>
            <p>服务：<asp:LinkButton ID="lbtnStart" runat="server" Text="启动" OnClick="lbtnStart_Click" />
                <asp:LinkButton ID="lbtnStop" runat="server" Text="停止" OnClick="lbtnStop_Click" /></p>
            <p><input type="checkbox" id="cbxPort" runat="server" /> 修改端口：<asp:TextBox ID="txtPort" runat="server" /></p>
            <p><input type="checkbox" id="cbxPwd" runat="server" /> 修改root密码：<asp:TextBox ID="txtPwd1" runat="server" TextMode="Password" />
                确认：<asp:TextBox ID="txtPwd2" runat="server" TextMode="Password" /></p>
            <p><asp:Button ID="btnOK" runat="server" Text="保存" OnClick="btnOK_Click" /> <asp:Literal ID="litTip" runat="server" /></p>
        </asp:Panel>
    </form>
</body>
</html>
