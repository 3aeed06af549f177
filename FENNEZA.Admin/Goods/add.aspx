<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Goods.Add" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>添加商品</h3>
    <p>业务类型：<asp:DropDownList ID="ddlBusinessType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlBusinessType_SelectedIndexChanged" /></p>
    <p>一级分类：<asp:DropDownList ID="ddlGoodsType1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlGoodsType1_SelectedIndexChanged" /></p>
    <p>二级分类：<asp:DropDownList ID="ddlGoodsType2" runat="server" /></p>
    <p>名称：<asp:TextBox ID="txtGoods_Name" runat="server" /></p>
    <p>图片：<asp:Image ID="imgGoods" runat="server" AlternateText="商品图片" /><br />
        <asp:FileUpload ID="imgUpload" runat="server" />
        <asp:Button ID="btnUploadImage" runat="server" Text="上传" OnClick="btnUploadImage_Click" />
        <asp:Label ID="Label1" runat="server" Text="（jpg、jpeg、png、gif，不大于200K）" /></p>
    <p>描述：<textarea id="txtInfo" runat="server" rows="5" cols="50"></textarea></p>
    <p>单位：<asp:TextBox ID="txtGoods_Unit" runat="server" /></p>
    <p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:Button ID="btnCancle" runat="server" Text="取消" OnClick="btnCancle_Click" /></p>
</asp:Content>
