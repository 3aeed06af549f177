<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.GoodsType2.Add" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>添加二级商品分类</h3>
    <p>一级分类：<asp:DropDownList ID="ddlGoodsType1" runat="server" /></p>
    <p>名称：<asp:TextBox ID="txtGT2_Name" runat="server" /></p>
    <p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:Button ID="btnCancle" runat="server" Text="取消" OnClick="btnCancle_Click" /></p>
</asp:Content>
