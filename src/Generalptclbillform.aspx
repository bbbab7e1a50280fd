<%@ Page Language="C#" AutoEventWireup="true" Inherits="Generalptclbillform" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>PTCL bill</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>PTCL bill</h1>
    <form id="form_advanced_validation" runat="server">
        <p>Amount before due date <input type="text" id="txtauntbeforeduedate" runat="server" /></p>
        <p>Amount after due date <input type="text" id="txtamountafterduedate" runat="server" /></p>
        <p>Due date (yyyy-mm-dd) <asp:TextBox ID="txtduedate" runat="server" /></p>
        <p><asp:Button ID="btnsubmit" runat="server" Text="Save" OnClick="btnsubmit_Click" /></p>
    </form>
</body>
</html>
