<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Comment.Show" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>编号：</td><td><asp:Label ID="lblComment_ID" runat="server" /></td></tr>
        <tr><td>评论人：</td><td><asp:Label ID="lblCommentBy" runat="server" /></td></tr>
        <tr><td>评论内容：</td><td><asp:Label ID="lblComment_Context" runat="server" /></td></tr>
        <tr><td>评分：</td><td><asp:Label ID="lblScoreValue" runat="server" /></td></tr>
        <tr><td>评论类型：</td><td><asp:Label ID="lblComment_Type" runat="server" /></td></tr>
        <tr><td>评论时间：</td><td><asp:Label ID="lblComment_Date" runat="server" /></td></tr>
        <tr><td>评论对象：</td><td><asp:Label ID="lblCommentTo" runat="server" /></td></tr>
        <tr><td>回复内容：</td><td><asp:Label ID="lblReply_Context" runat="server" /></td></tr>
        <tr><td>回复时间：</td><td><asp:Label ID="lblReply_Date" runat="server" /></td></tr>
    </table>
    <p><a href="list.aspx">返回列表</a></p>
</asp:Content>
