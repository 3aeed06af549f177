<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.BusinessType.Modify" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>修改业务类型</h3>
    <p>编号：<asp:Label ID="lblB_TypeID" runat="server" /></p>
    <p>名称：<asp:TextBox ID="txtB_TypeName" runat="server" /></p>
    <p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:Button ID="btnCancle" runat="server" Text="取消" OnClick="btnCancle_Click" /></p>
</asp:Content>
