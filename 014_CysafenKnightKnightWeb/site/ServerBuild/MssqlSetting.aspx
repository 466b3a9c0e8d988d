<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.ServerBuild.MssqlSetting" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>MS SQL设置</title></head>
<body>
    <form id="form1" runat="server">
        <h3>MS SQL设置</h3>
        <ul><li><a href="../DatabaseManager/MssqlIndex.aspx">MS SQL数据库</a></li><li><a href="install.aspx">返回环境配置</a></li></ul>
    </form>
</body>
</html>
