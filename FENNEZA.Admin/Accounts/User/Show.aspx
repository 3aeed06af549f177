<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Accounts.User.Show" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>用 户 名：<asp:Label ID="lblUserName" runat="server" /></p>
    <p>真实姓名：<asp:Label ID="lblTrueName" runat="server" /></p>
    <p>性　　别：<asp:Label ID="lblSex" runat="server" /></p>
    <p>手　　机：<asp:Label ID="lblPhone" runat="server" /></p>
    <p>Email　 ：<asp:Label ID="lblEmail" runat="server" /></p>
    <p><a href="list.aspx">返回</a></p>
</asp:Content>
