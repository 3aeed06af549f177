<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Others.Vendor.EditVendorProtocol" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>编号：</td><td><asp:Label ID="lblPtl_ID" runat="server" /><asp:HiddenField ID="hfNew" runat="server" /></td></tr>
        <tr><td>协议内容：</td><td><textarea id="txtInfo" runat="server" rows="10" cols="60"></textarea></td></tr>
    </table>
    <p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" /></p>
</asp:Content>
