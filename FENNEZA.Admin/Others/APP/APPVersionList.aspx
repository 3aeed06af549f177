<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Others.APP.APPVersionList" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p><a href="add.aspx">新增版本</a></p>
    <p>版本号：<asp:TextBox ID="txtKeyword" runat="server" />
        <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></p>
    <asp:GridView ID="gridView" runat="server" DataKeyNames="Ver_ID" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" OnPageIndexChanging="gridView_PageIndexChanging" OnRowCreated="gridView_OnRowCreated" OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
        <Columns>
            <asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Ver_ID" HeaderText="编号" />
            <asp:BoundField DataField="Version_Number" HeaderText="版本号" />
            <asp:BoundField DataField="APP_Type" HeaderText="APP类型" />
            <asp:BoundField DataField="DownLoad_Path" HeaderText="下载地址" />
            <asp:BoundField DataField="Created_Date" HeaderText="创建时间" />
            <asp:HyperLinkField HeaderText="详细" Text="详细" DataNavigateUrlFields="Ver_ID" DataNavigateUrlFormatString="ShowAPPVersion.aspx?id={0}" />
            <asp:HyperLinkField HeaderText="修改" Text="修改" DataNavigateUrlFields="Ver_ID" DataNavigateUrlFormatString="ModifyAPPVersion.aspx?id={0}" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" Visible="false">删除</asp:LinkButton></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" /></p>
</asp:Content>
