<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.DataBackup.Index" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>数据备份</title></head>
<body>
    <form id="form1" runat="server">
        <h3>数据备份</h3>
        <ul><li><a href="../DatabaseManager/MysqlBackup.aspx">MySQL数据库备份</a></li><li><a href="../DatabaseManager/MssqlBackup.aspx">MS SQL数据库备份/还原</a></li></ul>
    </form>
</body>
</html>
