<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Accounts.User.ModifySelf" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>用 户 名：<asp:TextBox ID="txtUserName" runat="server" /></p>
    <p>密　　码：<asp:TextBox ID="txtUserPwd" runat="server" TextMode="Password" />（留空则不修改）</p>
    <p>真实姓名：<asp:TextBox ID="txtTrueName" runat="server" /></p>
    <p>性　　别：<asp:DropDownList ID="ddlSex" runat="server">
        <asp:ListItem Value="男">男</asp:ListItem>
        <asp:ListItem Value="女">女</asp:ListItem>
    </asp:DropDownList></p>
    <p>手　　机：<asp:TextBox ID="txtPhone" runat="server" /></p>
    <p>Email　 ：<asp:TextBox ID="txtEmail" runat="server" /></p>
    <p>
        <asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:Button ID="btnCancle" runat="server" Text="取消" OnClick="btnCancle_Click" />
    </p>
</asp:Content>
