<%@ Page Language="C#" AutoEventWireup="true" Inherits="FENNEZA.Admin.Login" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>FENNEZA 后台登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>
            <asp:DropDownList ID="dropLanguage" runat="server">
                <asp:ListItem Value="zh-CN">中文</asp:ListItem>
            </asp:DropDownList>
        </p>
        <p>用户名：<asp:TextBox ID="txtUsername" runat="server" />
            <asp:RequiredFieldValidator ID="validateName" runat="server" ControlToValidate="txtUsername" ErrorMessage="*" EnableClientScript="false" /></p>
        <p>密　码：<asp:TextBox ID="txtPass" runat="server" TextMode="Password" />
            <asp:RequiredFieldValidator ID="validatePwd" runat="server" ControlToValidate="txtPass" ErrorMessage="*" EnableClientScript="false" /></p>
        <p><asp:ImageButton ID="btnLogin" runat="server" AlternateText="登录" OnClick="btnLogin_Click" /></p>
        <p><asp:Label ID="lblMsg" runat="server" ForeColor="Red" /><asp:Label ID="lblGUID" runat="server" Visible="false" /></p>
    </form>
</body>
</html>
