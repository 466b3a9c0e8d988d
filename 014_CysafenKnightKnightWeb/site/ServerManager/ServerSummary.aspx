<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.ServerManager.ServerSummary" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>服务器概况</title></head>
<body>
    <form id="form1" runat="server">
        <h3>服务器概况</h3>
        <table border="1" cellpadding="4">
            <tr><td>计算机名</td><td><asp:Literal ID="limachineName" runat="server" /></td></tr>
            <tr><td>操作系统</td><td><asp:Literal ID="liosVision" runat="server" /></td></tr>
            <tr><td>运行时间</td><td><asp:Literal ID="lirunTime" runat="server" /></td></tr>
            <tr><td>IP地址</td><td><asp:Literal ID="liipAddress" runat="server" /></td></tr>
            <tr><td>CPU型号</td><td><asp:Literal ID="licpuType" runat="server" /></td></tr>
            <tr><td>CPU个数</td><td><asp:Literal ID="licpuCount" runat="server" /></td></tr>
            <tr><td>硬盘类型</td><td><asp:Literal ID="lihardDiskType" runat="server" /></td></tr>
            <tr><td>硬盘可用/总量(GB)</td><td><asp:Literal ID="lihardDiskRemain" runat="server" /> / <asp:Literal ID="lihardDiskTotal" runat="server" /></td></tr>
            <tr><td>硬盘占用</td><td><knight:ProgressBar ID="pbToatl" runat="server" /> <asp:Literal ID="LTotal" runat="server" /></td></tr>
            <tr><td>物理内存可用/总量</td><td><asp:Literal ID="limemoryAvail" runat="server" /> / <asp:Literal ID="limemoryTotal" runat="server" /></td></tr>
            <tr><td>虚拟内存可用/总量</td><td><asp:Literal ID="livirtualMemoryAvail" runat="server" /> / <asp:Literal ID="livirtualMemoryTotal" runat="server" /></td></tr>
        </table>
    </form>
</body>
</html>
