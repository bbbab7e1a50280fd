<%@ Page Language="C#" AutoEventWireup="true" Inherits="Utilitybillreport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Paid utility bills</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Paid utility bills</h1>
    <table border="1">
        <tr><th>ID</th><th>Category</th><th>Amount</th><th>Bill date</th><th>Due date</th><th>Paid</th><th>Status</th></tr>
        <%= getbill() %>
    </table>
</body>
</html>
