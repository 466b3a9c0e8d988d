<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>管理员登录</title>
    <script type="text/javascript">
        function doLogin() {
            var id = document.getElementById("loginId").value, pwd = document.getElementById("password").value;
            var msg = document.getElementById("msg");
            if (id.replace(/\s/g, "") == "" || pwd.replace(/\s/g, "") == "") { msg.innerHTML = "请输入帐号和密码!"; return false; }
            var xhr = new XMLHttpRequest();
            xhr.open("POST", "Ashx/login.ashx", true);
            xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            xhr.onreadystatechange = function () {
                if (xhr.readyState != 4) return;
                var r;
                try { r = (new Function("return " + xhr.responseText))(); } catch (e) { r = { success: false, msg: "未知错误!" }; }
                if (r.success) location.href = "Index.aspx"; else msg.innerHTML = r.msg;
            };
            xhr.send("act=login&loginId=" + encodeURIComponent(id) + "&password=" + encodeURIComponent(pwd));
            return false;
        }
    </script>
</head>
<body>
    <form id="form1" onsubmit="return doLogin();">
        <h3>服务器管理面板 - 管理员登录</h3>
        <p>帐号：<input type="text" id="loginId" name="loginId" /></p>
        <p>密码：<input type="password" id="password" name="password" /></p>
        <p><input type="submit" id="btnLogin" value="登录" /> <span id="msg" style="color:red"></span></p>
    </form>
</body>
</html>
