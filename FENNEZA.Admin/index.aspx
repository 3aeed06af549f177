<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Index" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>请从上方菜单选择要管理的内容。</p>
</asp:Content>
