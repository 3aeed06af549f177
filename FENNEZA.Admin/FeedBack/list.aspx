<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.FeedBack.List" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>用户：<asp:TextBox ID="txtKeyword" runat="server" />
        <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></p>
    <asp:GridView ID="gridView" runat="server" DataKeyNames="FB_ID" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" OnPageIndexChanging="gridView_PageIndexChanging" OnRowCreated="gridView_OnRowCreated" OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
        <Columns>
            <asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="User_ID" HeaderText="用户" />
            <asp:BoundField DataField="Context" HeaderText="反馈内容" />
            <asp:BoundField DataField="FB_Date" HeaderText="反馈时间" />
            <asp:HyperLinkField HeaderText="详细" Text="详细" DataNavigateUrlFields="FB_ID" DataNavigateUrlFormatString="Show.aspx?id={0}" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" Visible="false">删除</asp:LinkButton></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" /></p>
</asp:Content>
