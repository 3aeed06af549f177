<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Order.List" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>订单号：<asp:TextBox ID="txtOrderNumber" runat="server" />
        <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></p>
    <asp:GridView ID="gridView" runat="server" DataKeyNames="Order_ID" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" OnPageIndexChanging="gridView_PageIndexChanging" OnRowCreated="gridView_OnRowCreated" OnRowDataBound="gridView_RowDataBound" OnRowDeleting="gridView_RowDeleting">
        <Columns>
            <asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="DeleteThis" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Order_Code" HeaderText="订单号" />
            <asp:BoundField DataField="Buyer" HeaderText="买家" />
            <asp:BoundField DataField="Vendor_ID" HeaderText="商家" />
            <asp:BoundField DataField="Goods_Money" HeaderText="商品金额" />
            <asp:BoundField DataField="Delivery_Money" HeaderText="运费" />
            <asp:BoundField DataField="Order_Status" HeaderText="订单状态" />
            <asp:BoundField DataField="Created_Date" HeaderText="下单时间" />
            <asp:HyperLinkField HeaderText="详细" Text="详细" DataNavigateUrlFields="Order_ID" DataNavigateUrlFormatString="Show.aspx?id={0}" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" Visible="false">删除</asp:LinkButton></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" /></p>
</asp:Content>
