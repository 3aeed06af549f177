<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Order.Show" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>编号：</td><td><asp:Label ID="lblOrder_ID" runat="server" /></td></tr>
        <tr><td>买家：</td><td><asp:Label ID="lblBuyer" runat="server" /></td></tr>
        <tr><td>商家：</td><td><asp:Label ID="lblVendor_ID" runat="server" /></td></tr>
        <tr><td>订单号：</td><td><asp:Label ID="lblOrder_Code" runat="server" /></td></tr>
        <tr><td>下单时间：</td><td><asp:Label ID="lblCreated_Date" runat="server" /></td></tr>
        <tr><td>配送方式：</td><td><asp:Label ID="lblDelivery_Type" runat="server" /></td></tr>
        <tr><td>收货人：</td><td><asp:Label ID="lblDelivery_Name" runat="server" /></td></tr>
        <tr><td>收货电话：</td><td><asp:Label ID="lblDelivery_Phone" runat="server" /></td></tr>
        <tr><td>收货地址：</td><td><asp:Label ID="lblDelivery_Address" runat="server" /></td></tr>
        <tr><td>预约收货起：</td><td><asp:Label ID="lblReceive_PreReceiveDateTimeFrom" runat="server" /></td></tr>
        <tr><td>预约收货止：</td><td><asp:Label ID="lblReceive_PreReceiveDateTimeTo" runat="server" /></td></tr>
        <tr><td>商家取货起：</td><td><asp:Label ID="lblVender_GetGoodsDateFrom" runat="server" /></td></tr>
        <tr><td>商家取货止：</td><td><asp:Label ID="lblVender_GetGoodsDateTo" runat="server" /></td></tr>
        <tr><td>支付方式：</td><td><asp:Label ID="lblPay_Type" runat="server" /></td></tr>
        <tr><td>支付状态：</td><td><asp:Label ID="lblPay_Status" runat="server" /></td></tr>
        <tr><td>订单状态：</td><td><asp:Label ID="lblOrder_Status" runat="server" /></td></tr>
        <tr><td>商品金额：</td><td><asp:Label ID="lblGoods_Money" runat="server" /></td></tr>
        <tr><td>运费：</td><td><asp:Label ID="lblDelivery_Money" runat="server" /></td></tr>
        <tr><td>支付时间：</td><td><asp:Label ID="lblPay_Date" runat="server" /></td></tr>
        <tr><td>收货时间：</td><td><asp:Label ID="lblReceive_Date" runat="server" /></td></tr>
        <tr><td>关闭时间：</td><td><asp:Label ID="lblClosed_Date" runat="server" /></td></tr>
    </table>
    <asp:GridView ID="gridView" runat="server" />
    <p><a href="list.aspx">返回列表</a></p>
</asp:Content>
