<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Accounts.Role.Modify" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>角色名称：<asp:TextBox ID="txtRoleName" runat="server" /></p>
    <p>描　　述：<asp:TextBox ID="txtDescription" runat="server" /></p>
    <p>
        <asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:Button ID="btnCancle" runat="server" Text="取消" OnClick="btnCancle_Click" />
    </p>
</asp:Content>
