<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Accounts.Role.Show" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>角色名称：<asp:Label ID="lblRoleName" runat="server" /></p>
    <p>描　　述：<asp:Label ID="lblDescription" runat="server" /></p>
    <p><a href="list.aspx">返回</a></p>
</asp:Content>
