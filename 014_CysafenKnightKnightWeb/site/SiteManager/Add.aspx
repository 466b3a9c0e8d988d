<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.SiteManager.Add" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>新建站点</title>
    <script type="text/javascript">
        function listAdd(list, box) { var t = document.getElementById(box).value.replace(/^\s+|\s+$/g, ""); if (t == "") return false; var o = document.createElement("option"); o.text = o.value = t; document.getElementById(list).add(o); return false; }
        function listRemove(list) { var l = document.getElementById(list); if (l.selectedIndex >= 0) l.remove(l.selectedIndex); return false; }
        // 提交前把列表各项(以空格分隔)写入隐藏域，并取消选择(客户端添加的项不参与回发验证)
        function listJoin(list, hidden) { var l = document.getElementById(list), a = []; for (var i = 0; i < l.options.length; i++) a.push(l.options[i].value); l.selectedIndex = -1; document.getElementById(hidden).value = a.join(" "); return true; }
    </script></head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="pnlNav" runat="server"><p><a href="SiteList.aspx">站点管理</a> &gt; 新建站点</p></asp:Panel>
        <input type="hidden" id="Hidden1" runat="server" />
        <p>服务器：<asp:RadioButton ID="rbtnIIS" runat="server" GroupName="svr" Text="IIS" Checked="true" />
            <asp:RadioButton ID="rbtnApa" runat="server" GroupName="svr" Text="Apache" />
            <asp:RadioButton ID="rbtnNgi" runat="server" GroupName="svr" Text="Nginx" /></p>
        <p>站点名称：<asp:TextBox ID="txtSiteName" runat="server" /></p>
        <p>站点目录：<asp:TextBox ID="txtPath" runat="server" Width="300" /></p>
        <p>域名：<asp:TextBox ID="txtDomain" runat="server" /> <a href="#" onclick="return listAdd('ListBox1', 'txtDomain');">添加</a> <a href="#" onclick="return listRemove('ListBox1');">删除</a><br />
            <asp:ListBox ID="ListBox1" runat="server" Rows="4" Width="200" /></p>
        <p><asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" OnClientClick="listAdd('ListBox1', 'txtDomain'); return listJoin('ListBox1', 'Hidden1');" />
            <asp:Button ID="btnCancel" runat="server" Text="取消" OnClick="btnCancel_Click" />
            <asp:Literal ID="liAddtip" runat="server" /></p>
    </form>
</body>
</html>
