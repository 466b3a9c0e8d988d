<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.SystemTools.Processes" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>进程管理</title></head>
<body>
    <form id="form1" runat="server">
        <h3>进程管理</h3>
        <p><a href="Processes.aspx">进程</a> | <a href="Services.aspx">服务</a> | <a href="Softwares.aspx">软件</a></p>
        <asp:ObjectDataSource ID="ods" runat="server" TypeName="Cysafen.Knight.KnightWeb.KnightServer.InService" SelectMethod="ProcList" DeleteMethod="ProcKill" />
        <asp:GridView ID="gvList" runat="server" DataSourceID="ods" DataKeyNames="PID">
            <Columns><asp:CommandField ShowDeleteButton="true" DeleteText="结束进程" /></Columns>
        </asp:GridView>
    </form>
</body>
</html>
