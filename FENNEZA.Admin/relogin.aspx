<%@ Page Language="C#" AutoEventWireup="true" Inherits="FENNEZA.Admin.Relogin" %>
<!DOCTYPE html>
<html>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
