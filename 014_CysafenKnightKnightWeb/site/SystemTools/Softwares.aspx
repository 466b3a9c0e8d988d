<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.SystemTools.Softwares" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>已安装软件</title></head>
<body>
    <form id="form1" runat="server">
        <h3>已安装软件</h3>
        <p><a href="Processes.aspx">进程</a> | <a href="Services.aspx">服务</a> | <a href="Softwares.aspx">软件</a></p>
        <asp:ObjectDataSource ID="ods" runat="server" TypeName="Cysafen.Knight.KnightWeb.KnightServer.InService" SelectMethod="OsSoftList" />
        <asp:GridView ID="gvList" runat="server" DataSourceID="ods"></asp:GridView>
    </form>
</body>
</html>
