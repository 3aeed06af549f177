<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.BusinessType.Show" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>业务类型</h3>
    <p>编号：<asp:Label ID="lblB_TypeID" runat="server" /></p>
    <p>名称：<asp:Label ID="lblB_TypeName" runat="server" /></p>
    <p><a href="list.aspx">返回列表</a></p>
</asp:Content>
