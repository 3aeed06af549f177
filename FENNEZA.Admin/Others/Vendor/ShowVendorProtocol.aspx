<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Others.Vendor.ShowVendorProtocol" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>编号：</td><td><asp:Label ID="lblPtl_ID" runat="server" /></td></tr>
        <tr><td>协议内容：</td><td><asp:Label ID="lblContext" runat="server" /></td></tr>
        <tr><td>更新时间：</td><td><asp:Label ID="lblUpdated_Date" runat="server" /></td></tr>
    </table>
    <p><a href="EditVendorProtocol.aspx">修改协议</a></p>
</asp:Content>
