<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.SiteManager.SiteList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>站点管理</title></head>
<body>
    <form id="form1" runat="server">
        <p>
            <asp:LinkButton ID="lbIIS" runat="server" Text="IIS" OnClick="lbIIS_Click" />
            <asp:LinkButton ID="lbApache" runat="server" Text="Apache" OnClick="lbApache_Click" />
            <asp:LinkButton ID="lbNginx" runat="server" Text="Nginx" OnClick="lbNginx_Click" />
        </p>
        <h3><asp:Literal ID="ltServerName" runat="server" /></h3>
        <p>
            <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="Add.aspx" Text="新建站点" />
            <asp:LinkButton ID="lbInSite" runat="server" Text="导入站点" />
            <asp:LinkButton ID="lbOutSite" runat="server" Text="导出站点" />
            <asp:LinkButton ID="lbDel" runat="server" Text="删除所选" OnClick="lbDel_Click" OnClientClick="return confirm('确定删除所选站点吗?');" />
            <asp:LinkButton ID="lbWebSer" runat="server" OnClick="lbWebSer_Click" />
            <asp:Label ID="lbMsg" runat="server" ForeColor="Red" />
        </p>
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="15" OnPageIndexChanging="GridView1_PageIndexChanging" EmptyDataText="暂无站点">
            <Columns>
                <asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="cbxSelect" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="站点名称"><ItemTemplate><asp:LinkButton ID="lbSiteName" runat="server" Text='<%# Eval("siteName") %>' OnClick="lbSiteName_Click" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="FTP"><ItemTemplate><%# Eval("siteFTPinfo") %> <asp:LinkButton ID="lbFTP" runat="server" Text='<%# Eval("siteFTP") %>' OnClick="lbFTP_Click" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="状态"><ItemTemplate><%# Eval("siteStatusinfo") %> <asp:LinkButton ID="lbState" runat="server" Text='<%# Eval("siteStatus") %>' OnClick="lbState_Click" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="操作"><ItemTemplate><asp:LinkButton ID="lbSet" runat="server" Text="高级设置" OnClick="lbSet_Click1" /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
