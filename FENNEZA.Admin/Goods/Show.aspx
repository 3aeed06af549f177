<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Goods.Show" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>商品</h3>
    <p>编号：<asp:Label ID="lblGoods_ID" runat="server" /></p>
    <p>一级分类编号：<asp:Label ID="lblGT1_ID" runat="server" /></p>
    <p>二级分类编号：<asp:Label ID="lblGT2_ID" runat="server" /></p>
    <p>三级分类编号：<asp:Label ID="lblGT3_ID" runat="server" /></p>
    <p>四级分类编号：<asp:Label ID="lblGT4_ID" runat="server" /></p>
    <p>名称：<asp:Label ID="lblGoods_Name" runat="server" /></p>
    <p>图片：<asp:Image ID="imgGoods" runat="server" AlternateText="商品图片" /></p>
    <p>描述：<asp:Label ID="lblGoods_Description" runat="server" /></p>
    <p>单位：<asp:Label ID="lblGoods_Unit" runat="server" /></p>
    <p><a href="list.aspx">返回列表</a></p>
</asp:Content>
