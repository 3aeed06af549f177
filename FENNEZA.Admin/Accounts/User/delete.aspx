<%@ Page Language="C#" AutoEventWireup="true" Inherits="FENNEZA.Admin.Accounts.User.delete" %>
<!DOCTYPE html>
<html>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
