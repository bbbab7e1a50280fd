<%@ Page Language="C#" AutoEventWireup="true" Inherits="login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Sign in</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>General Manager Office</h1>
        <p>User name <input type="text" id="txtusername" runat="server" /></p>
        <p>Password <input type="password" id="txtpassword" runat="server" /></p>
        <p><asp:Button ID="btnlogin" runat="server" Text="Sign in" OnClick="btnlogin_Click" /></p>
        <p id="lblmessage" runat="server"></p>
    </form>
</body>
</html>
