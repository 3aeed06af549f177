<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Accounts.Role.List" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>角色名称：<asp:TextBox ID="txtKeyword" runat="server" />
        <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></p>
    <asp:GridView ID="gridView" runat="server" AutoGenerateColumns="false" DataKeyNames="RoleID"
        AllowPaging="true" PageSize="10" OnPageIndexChanging="gridView_PageIndexChanging"
        OnRowCreated="gridView_OnRowCreated" OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="RoleName" HeaderText="角色名称" />
            <asp:BoundField DataField="Description" HeaderText="描述" />
            <asp:HyperLinkField HeaderText="详细" Text="详细" DataNavigateUrlFields="RoleID" DataNavigateUrlFormatString="Show.aspx?roleID={0}" />
            <asp:HyperLinkField HeaderText="编辑" Text="编辑" DataNavigateUrlFields="RoleID" DataNavigateUrlFormatString="Modify.aspx?roleID={0}" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" Visible="false">删除</asp:LinkButton></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" /></p>
</asp:Content>
