<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.Welcome" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>实时监控</title>
    <script type="text/javascript">
        var kinds = ["cpu", "memory", "virtualmemory", "diskread", "diskwrite", "netsend", "netrecv"];
        function refresh() {
            for (var i = 0; i < kinds.length; i++) (function (k) {
                var xhr = new XMLHttpRequest();
                xhr.open("GET", "Ashx/ServerMonitor.ashx?monitor=" + k, true);
                xhr.onreadystatechange = function () { if (xhr.readyState == 4) document.getElementById("m_" + k).innerHTML = xhr.responseText.replace(/</g, "&lt;"); };
                xhr.send(null);
            })(kinds[i]);
        }
        window.onload = function () { refresh(); setInterval(refresh, 5000); };
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>实时监控</h3>
        <table border="1" cellpadding="4">
            <tr><td>CPU</td><td id="m_cpu"></td></tr>
            <tr><td>物理内存</td><td id="m_memory"></td></tr>
            <tr><td>虚拟内存</td><td id="m_virtualmemory"></td></tr>
            <tr><td>磁盘读</td><td id="m_diskread"></td></tr>
            <tr><td>磁盘写</td><td id="m_diskwrite"></td></tr>
            <tr><td>网络发送</td><td id="m_netsend"></td></tr>
            <tr><td>网络接收</td><td id="m_netrecv"></td></tr>
        </table>
    </form>
</body>
</html>
