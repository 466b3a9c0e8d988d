<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.DatabaseManager.Index" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>数据库管理</title></head>
<body>
    <form id="form1" runat="server">
        <h3>数据库管理</h3>
        <ul>
            <li>MySQL：<a href="MysqlConfig.aspx">连接设置</a> | <a href="MysqlIndex.aspx">数据库列表</a> | <a href="MysqlCreate.aspx">创建/附加</a> | <a href="MysqlBackup.aspx">备份</a> | <a href="MysqlExecute.aspx">执行SQL</a></li>
            <li>MS SQL：<a href="MssqlIndex.aspx">数据库列表</a> | <a href="MssqlCreate.aspx">创建/附加</a> | <a href="MssqlBackup.aspx">备份/还原</a> | <a href="MssqlZip.aspx">压缩</a> | <a href="MssqlExecute.aspx">执行SQL</a></li>
        </ul>
    </form>
</body>
</html>
