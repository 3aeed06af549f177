<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Others.APP.ShowAPPVersion" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>编号：</td><td><asp:Label ID="lblVer_ID" runat="server" /></td></tr>
        <tr><td>版本号：</td><td><asp:Label ID="lblVersion_Number" runat="server" /></td></tr>
        <tr><td>APP类型：</td><td><asp:Label ID="lblAPP_Type" runat="server" /></td></tr>
        <tr><td>下载地址：</td><td><asp:Label ID="lblDownLoad_Path" runat="server" /></td></tr>
        <tr><td>创建时间：</td><td><asp:Label ID="lblCreated_Date" runat="server" /></td></tr>
        <tr><td>最新版本：</td><td><asp:Label ID="lblNewVersion" runat="server" /></td></tr>
    </table>
    <p><a href="APPVersionList.aspx">返回列表</a></p>
</asp:Content>
