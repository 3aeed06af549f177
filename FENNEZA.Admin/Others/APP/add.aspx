<%@ Page Language="C#" MasterPageFile="~/Admin.Master" AutoEventWireup="true" Inherits="FENNEZA.Admin.Others.APP.AddAPPVersion" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>编号：</td><td><asp:TextBox ID="txtVer_ID" runat="server" /></td></tr>
        <tr><td>版本号：</td><td><asp:TextBox ID="txtVersion_Number" runat="server" /></td></tr>
        <tr><td>APP类型：</td><td><asp:DropDownList ID="ddlAPPType" runat="server">
            <asp:ListItem Value="1">Android</asp:ListItem>
            <asp:ListItem Value="2">iOS</asp:ListItem>
        </asp:DropDownList></td></tr>
        <tr><td>下载地址：</td><td><asp:TextBox ID="txtDownLoad_Path" runat="server" /></td></tr>
    </table>
    <p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:Button ID="btnCancle" runat="server" Text="取消" OnClick="btnCancle_Click" /></p>
</asp:Content>
