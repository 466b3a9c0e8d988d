<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.DatabaseManager.MssqlBackup" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>MS SQL备份还原</title></head>
<body>
    <form id="form1" runat="server">
        <h3>备份数据库</h3>
        <p>数据库：<asp:DropDownList ID="ddlDatabase" runat="server" /> 备份路径：<asp:TextBox ID="txtPath" runat="server" Width="300" /></p>
        <p><asp:Button ID="btnBackup" runat="server" Text="备份" OnClick="btnBackup_Click" /> <asp:Label ID="lblMsg" runat="server" /></p>
        <h3>还原数据库</h3>
        <p>数据库名：<asp:TextBox ID="txtDBNameBackup" runat="server" /> 备份文件：<asp:FileUpload ID="fileBackup" runat="server" /></p>
        <p><asp:Button ID="btnRestore" runat="server" Text="还原" OnClick="btnRestore_Click" /> <asp:Label ID="lblRestoreMsg" runat="server" /></p>
    </form>
</body>
</html>
