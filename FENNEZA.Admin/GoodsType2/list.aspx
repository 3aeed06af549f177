<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.GoodsType2.List" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>二级商品分类</h3>
    <p>名称：<asp:TextBox ID="txtKeyword" runat="server" />
        <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
        <a href="add.aspx">添加</a></p>
    <asp:GridView ID="gridView" runat="server" AutoGenerateColumns="false" DataKeyNames="GT2_ID"
        AllowPaging="true" PageSize="10" OnPageIndexChanging="gridView_PageIndexChanging"
        OnRowCreated="gridView_OnRowCreated" OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="GT2_Name" HeaderText="名称" />
            <asp:BoundField DataField="GT1_ID" HeaderText="一级分类" />
            <asp:HyperLinkField HeaderText="详细" Text="详细" DataNavigateUrlFields="GT2_ID" DataNavigateUrlFormatString="Show.aspx?id={0}" />
            <asp:HyperLinkField HeaderText="编辑" Text="编辑" DataNavigateUrlFields="GT2_ID" DataNavigateUrlFormatString="Modify.aspx?id={0}" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" Visible="false">删除</asp:LinkButton></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" /></p>
</asp:Content>
