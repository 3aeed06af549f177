<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.CollectionList.Show" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>编号：</td><td><asp:Label ID="lblCollection_ID" runat="server" /></td></tr>
        <tr><td>收藏人：</td><td><asp:Label ID="lblCollectionBy" runat="server" /></td></tr>
        <tr><td>收藏类型：</td><td><asp:Label ID="lblCollectionType" runat="server" /></td></tr>
        <tr><td>收藏对象：</td><td><asp:Label ID="lblCollectionTo" runat="server" /></td></tr>
        <tr><td>收藏时间：</td><td><asp:Label ID="lblCollection_Date" runat="server" /></td></tr>
    </table>
    <p><a href="list.aspx">返回列表</a></p>
</asp:Content>
