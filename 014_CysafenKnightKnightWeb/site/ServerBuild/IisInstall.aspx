<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.ServerBuild.IisInstall" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>IIS环境安装</title></head>
<body>
    <form id="form1" runat="server">
        <h3>IIS环境</h3>
        <table border="1" cellpadding="4">
            <tr><td>IIS</td><td>
                <asp:Panel ID="pnlServerInstall" runat="server">未安装 端口：<asp:TextBox ID="txtPort" runat="server" Text="80" /></asp:Panel>
                <asp:Panel ID="pnlServerUninstall" runat="server">版本：<asp:Literal ID="ltrServerVersion" runat="server" /> 端口：<asp:Literal ID="ltrPort" runat="server" /></asp:Panel></td></tr>
            <tr><td>PHP</td><td>
                <asp:Panel ID="pnlPHPInstall" runat="server">未安装 <asp:Button ID="btnInstallPhp" runat="server" Text="安装" /></asp:Panel>
                <asp:Panel ID="pnlPHPUninstall" runat="server">版本：<asp:Literal ID="ltrPhpVersion" runat="server" /> 路径：<asp:Literal ID="ltrPhpPath" runat="server" /> <asp:Button ID="Button1" runat="server" Text="卸载" /></asp:Panel></td></tr>
            <tr><td>MySQL</td><td>
                <asp:Panel ID="pnlMysqlInstall" runat="server">未安装 <asp:Button ID="btnInstallMysql" runat="server" Text="安装" /></asp:Panel>
                <asp:Panel ID="pnlMysqlUninstall" runat="server">版本：<asp:Literal ID="ltrMysqlVersion" runat="server" /> 路径：<asp:Literal ID="ltrMysqlPath" runat="server" /> <asp:Button ID="btnUnistallMysql" runat="server" Text="卸载" /></asp:Panel></td></tr>
            <tr><td>phpMyAdmin</td><td>
                <asp:Panel ID="pnlPhpMyAdminInstall" runat="server">未安装 <asp:Button ID="btnInstallPhpMyAdmin" runat="server" Text="安装" /></asp:Panel>
                <asp:Panel ID="pnlPhpMyAdminUninstall" runat="server">版本：<asp:Literal ID="ltrPhpMyAdminVersion" runat="server" /> 路径：<asp:Literal ID="ltrPhpMyAdminPath" runat="server" /> <asp:Button ID="Button5" runat="server" Text="卸载" /></asp:Panel></td></tr>
            <tr><td>Serv-U</td><td>
                <asp:Panel ID="pnlServUInstall" runat="server">未安装 <asp:Button ID="btnServUInstall" runat="server" Text="安装" /></asp:Panel>
                <asp:Panel ID="pnlServUUninstall" runat="server">版本：<asp:Literal ID="ltrServUVersion" runat="server" /> 路径：<asp:Literal ID="ltrServUPath" runat="server" /> <asp:Button ID="btnServUUninstall" runat="server" Text="卸载" /></asp:Panel></td></tr>
            <tr><td>Zend</td><td>
                <asp:Panel ID="pnlZendInstall" runat="server">未安装 <asp:Button ID="btnZendInstall" runat="server" Text="安装" /></asp:Panel>
                <asp:Panel ID="pnlZendUninstall" runat="server">版本：<asp:Literal ID="ltrZendVersion" runat="server" /> 路径：<asp:Literal ID="ltrZendPath" runat="server" /> <asp:Button ID="btnZendUninstall" runat="server" Text="卸载" /></asp:Panel></td></tr>
        </table>
        <p>安装目录：<asp:TextBox ID="txtPath" runat="server" Width="300" />
            <asp:Button ID="btnAllInstall" runat="server" Text="一键安装" /> <asp:Button ID="btnAllUninstall" runat="server" Text="一键卸载" /></p>
    </form>
</body>
</html>
