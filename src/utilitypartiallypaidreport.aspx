<%@ Page Language="C#" AutoEventWireup="true" Inherits="utilitypartiallypaidreport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Partially paid utility bills</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Partially paid utility bills</h1>
    <table border="1">
        <tr><th>ID</th><th>Category</th><th>Bill amount</th><th>Paid amount</th><th>Bill date</th><th>Due date</th><th>Status</th><th>Last paid</th></tr>
        <%= getbill() %>
    </table>
</body>
</html>
