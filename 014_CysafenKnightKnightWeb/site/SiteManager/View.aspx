<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.SiteManager.View" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>站点信息</title></head>
<body>
    <form id="form1" runat="server">
        <input type="hidden" id="hiddendefdoc" runat="server" />
        <input type="hidden" id="hiddendomain" runat="server" />
        <fieldset>
            <legend id="leg" runat="server"></legend>
            <asp:Panel ID="pnlShow" runat="server">
                <p>站点名称：<asp:TextBox ID="txtSiteName" runat="server" /></p>
                <p>站点目录：<asp:TextBox ID="txtSitePath" runat="server" Width="300" /></p>
                <p>日志目录：<asp:TextBox ID="txtLogPath" runat="server" Width="300" /></p>
                <p>域名：<asp:ListBox ID="lbDomain" runat="server" Rows="4" Width="200" /></p>
                <p id="p1" runat="server"><asp:TextBox ID="txtDomain" runat="server" />
                    <asp:LinkButton ID="lbtnDomainAdd" runat="server" Text="添加" OnClick="lbtnDomainAdd_Click" />
                    <asp:LinkButton ID="lbtnDomainRemove" runat="server" Text="删除" OnClick="lbtnDomainRemove_Click" /></p>
                <p>默认文档：<asp:ListBox ID="lbDefDoc" runat="server" Rows="4" Width="200" /></p>
                <p id="p2" runat="server"><asp:TextBox ID="txtdefdoc" runat="server" />
                    <asp:LinkButton ID="lbtnDocAdd" runat="server" Text="添加" OnClick="lbtnDocAdd_Click" />
                    <asp:LinkButton ID="lbtnDocRemove" runat="server" Text="删除" OnClick="lbtnDocRemove_Click" /></p>
                <p>端口：<asp:TextBox ID="txtPort" runat="server" /></p>
                <p>最大连接数：<asp:TextBox ID="txtMaxNum" runat="server" /></p>
                <p>最大带宽(KB)：<asp:TextBox ID="txtMaxWidth" runat="server" /></p>
                <p>ASP.NET版本：<asp:DropDownList ID="drlASPver" runat="server" />
                    <input type="checkbox" id="cboIsSingleAppPool" runat="server" /> 独立应用程序池</p>
            </asp:Panel>
            <asp:Panel ID="pnlSet" runat="server">
                <asp:Button ID="btnSet" runat="server" Text="保存" OnClick="btnSet_Click" />
                <asp:Button ID="btnCancel" runat="server" Text="取消" OnClick="btnCancel_Click" />
                <asp:Literal ID="litFaile" runat="server" Visible="false" Text="修改失败！" />
            </asp:Panel>
            <p><a href="SiteList.aspx">返回站点列表</a></p>
        </fieldset>
    </form>
</body>
</html>
