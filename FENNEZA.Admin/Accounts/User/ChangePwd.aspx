<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Accounts.User.ChangePwd" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>原 密 码：<asp:TextBox ID="txtOldPwd" runat="server" TextMode="Password" /></p>
    <p>新 密 码：<asp:TextBox ID="txtNewPwd" runat="server" TextMode="Password" /></p>
    <p>确认密码：<asp:TextBox ID="txtConfirmPwd" runat="server" TextMode="Password" /></p>
    <p>
        <asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:Button ID="btnCancle" runat="server" Text="取消" OnClick="btnCancle_Click" />
    </p>
</asp:Content>
