<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Accounts.User.List" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>用户名：<asp:TextBox ID="txtKeyword" runat="server" />
        <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
        <a href="add.aspx">新增操作员</a></p>
    <asp:GridView ID="gridView" runat="server" AutoGenerateColumns="false" DataKeyNames="UserID"
        AllowPaging="true" PageSize="10" OnPageIndexChanging="gridView_PageIndexChanging"
        OnRowCreated="gridView_OnRowCreated" OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="UserName" HeaderText="用户名" />
            <asp:BoundField DataField="TrueName" HeaderText="真实姓名" />
            <asp:BoundField DataField="Sex" HeaderText="性别" />
            <asp:BoundField DataField="Phone" HeaderText="手机" />
            <asp:BoundField DataField="Email" HeaderText="Email" />
            <asp:HyperLinkField HeaderText="详细" Text="详细" DataNavigateUrlFields="UserID" DataNavigateUrlFormatString="Show.aspx?UserID={0}" />
            <asp:HyperLinkField HeaderText="编辑" Text="编辑" DataNavigateUrlFields="UserID" DataNavigateUrlFormatString="Modify.aspx?UserID={0}" />
            <asp:HyperLinkField HeaderText="角色" Text="分配角色" DataNavigateUrlFields="UserID" DataNavigateUrlFormatString="../UserRole.aspx?UserID={0}" />
            <asp:HyperLinkField HeaderText="删除" Text="删除" DataNavigateUrlFields="UserID" DataNavigateUrlFormatString="delete.aspx?id={0}" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" Visible="false">删除</asp:LinkButton></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" /></p>
</asp:Content>
