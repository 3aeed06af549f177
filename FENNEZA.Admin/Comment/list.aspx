<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Comment.List" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>评论内容：<asp:TextBox ID="txtKeyword" runat="server" />
        <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></p>
    <asp:GridView ID="gridView" runat="server" DataKeyNames="Comment_ID" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" OnPageIndexChanging="gridView_PageIndexChanging" OnRowCreated="gridView_OnRowCreated" OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
        <Columns>
            <asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="CommentBy" HeaderText="评论人" />
            <asp:BoundField DataField="Comment_Context" HeaderText="评论内容" />
            <asp:BoundField DataField="ScoreValue" HeaderText="评分" />
            <asp:BoundField DataField="CommentTo" HeaderText="评论对象" />
            <asp:BoundField DataField="Comment_Date" HeaderText="评论时间" />
            <asp:HyperLinkField HeaderText="详细" Text="详细" DataNavigateUrlFields="Comment_ID" DataNavigateUrlFormatString="Show.aspx?id={0}" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" Visible="false">删除</asp:LinkButton></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" /></p>
</asp:Content>
