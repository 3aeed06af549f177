<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.FeedBack.Show" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>编号：</td><td><asp:Label ID="lblFB_ID" runat="server" /></td></tr>
        <tr><td>用户：</td><td><asp:Label ID="lblUser_ID" runat="server" /></td></tr>
        <tr><td>反馈内容：</td><td><asp:Label ID="lblContext" runat="server" /></td></tr>
        <tr><td>反馈时间：</td><td><asp:Label ID="lblFB_Date" runat="server" /></td></tr>
    </table>
    <p><a href="list.aspx">返回列表</a></p>
</asp:Content>
