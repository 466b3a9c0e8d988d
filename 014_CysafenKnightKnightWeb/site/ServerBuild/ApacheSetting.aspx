<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.ServerBuild.ApacheSetting" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Apache设置</title>
    <script type="text/javascript">
        function listAdd(list, box) { var t = document.getElementById(box).value.replace(/^\s+|\s+$/g, ""); if (t == "") return false; var o = document.createElement("option"); o.text = o.value = t; document.getElementById(list).add(o); return false; }
        function listRemove(list) { var l = document.getElementById(list); if (l.selectedIndex >= 0) l.remove(l.selectedIndex); return false; }
        // 提交前把列表各项(以空格分隔)写入隐藏域，并取消选择(客户端添加的项不参与回发验证)
        function listJoin(list, hidden) { var l = document.getElementById(list), a = []; for (var i = 0; i < l.options.length; i++) a.push(l.options[i].value); l.selectedIndex = -1; document.getElementById(hidden).value = a.join(" "); return true; }
    </script></head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="pnlInstall" runat="server"><p>未安装Apache，请先<a href="install.aspx">安装环境</a>。</p></asp:Panel>
        <asp:Panel ID="pnlSetting" runat="server">
            <h3>Apache设置</h3>
            <p>已安装组件：<asp:Literal ID="litApache" runat="server" Text="Apache" />
                <asp:Literal ID="litMysql" runat="server" Visible="false" Text=" MySQL" />
                <asp:Literal ID="litPHP" runat="server" Visible="false" Text=" PHP" />
                <asp:LinkButton ID="lbtnPHP" runat="server" Visible="false" Text="(PHP设置)" OnClick="lbtnPHP_Click" />
                <asp:Literal ID="litphpMyAdmin" runat="server" Visible="false" Text=" phpMyAdmin" />
                <asp:Literal ID="litZend" runat="server" Visible="false" Text=" Zend" /></p>
            <p>服务：<asp:LinkButton ID="lbtnStart" runat="server" Text="启动" OnClick="lbtnStart_Click" />
                <asp:LinkButton ID="lbtnStop" runat="server" Text="停止" OnClick="lbtnStop_Click" />
                <asp:LinkButton ID="lbtnReStart" runat="server" Text="重启" OnClick="lbtnReStart_Click" /></p>
            <input type="hidden" id="hiddenDefDoc" runat="server" />
            <p>默认文档：<asp:ListBox ID="lbxDefDoc" runat="server" Rows="5" Width="200" /><br />
                <asp:TextBox ID="txtDoc" runat="server" /> <a href="#" onclick="return listAdd('lbxDefDoc', 'txtDoc');">添加</a> <a href="#" onclick="return listRemove('lbxDefDoc');">删除</a></p>
            <p>端口：<asp:TextBox ID="txtPort" runat="server" /></p>
            <p><asp:Button ID="btnSet" runat="server" Text="保存设置" OnClick="btnSet_Click" OnClientClick="return listJoin('lbxDefDoc', 'hiddenDefDoc');" />
                <asp:Literal ID="Literal1" runat="server" /></p>
        </asp:Panel>
    </form>
</body>
</html>
