<%@ Page Language="C#" Inherits="Cysafen.Knight.KnightWeb.ServerBuild.PhpSetting" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>PHP设置</title></head>
<body>
    <form id="form1" runat="server">
        <h3>PHP设置</h3>
        <input type="hidden" id="hidwebtype" runat="server" />
        <p>允许上传文件：<input type="radio" id="rdoYes" name="upload" runat="server" />是
            <input type="radio" id="rdoNo" name="upload" runat="server" />否</p>
        <p>最大上传(MB)：<asp:TextBox ID="txtFileSize" runat="server" /></p>
        <p><asp:Button ID="btnOK" runat="server" Text="保存" OnClick="btnOK_Click" />
            <asp:LinkButton ID="lbtnCancel" runat="server" Text="返回" OnClick="lbtnCancel_Click" />
            <asp:Literal ID="litTip" runat="server" /></p>
    </form>
</body>
</html>
