<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.GoodsType2.Show" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>二级商品分类</h3>
    <p>编号：<asp:Label ID="lblGT2_ID" runat="server" /></p>
    <p>名称：<asp:Label ID="lblGT2_Name" runat="server" /></p>
    <p>一级分类编号：<asp:Label ID="lblGT1_ID" runat="server" /></p>
    <p><a href="list.aspx">返回列表</a></p>
</asp:Content>
