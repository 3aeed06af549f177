<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Accounts.UserRole" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p><asp:Label ID="lblUser" runat="server" /></p>
    <p>角色：<asp:CheckBoxList ID="cblRolesList" runat="server" /></p>
    <p>
        <asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:Button ID="btnCancel" runat="server" Text="返回" OnClick="btnCancel_Click" />
    </p>
</asp:Content>
