<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.SystemTools.Services" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>服务管理</title></head>
<body>
    <form id="form1" runat="server">
        <h3>服务管理</h3>
        <p><a href="Processes.aspx">进程</a> | <a href="Services.aspx">服务</a> | <a href="Softwares.aspx">软件</a></p>
        <asp:ObjectDataSource ID="ods" runat="server" TypeName="Cysafen.Knight.KnightWeb.KnightServer.InService" SelectMethod="OsSvrList" />
        <asp:GridView ID="gvList" runat="server" DataSourceID="ods"></asp:GridView>
    </form>
</body>
</html>
