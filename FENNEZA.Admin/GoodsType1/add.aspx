<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.GoodsType1.Add" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>添加一级商品分类</h3>
    <p>业务类型：<asp:DropDownList ID="ddlBusinessType" runat="server" /></p>
    <p>名称：<asp:TextBox ID="txtGT1_Name" runat="server" /></p>
    <p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:Button ID="btnCancle" runat="server" Text="取消" OnClick="btnCancle_Click" /></p>
</asp:Content>
