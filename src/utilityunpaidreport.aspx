<%@ Page Language="C#" AutoEventWireup="true" Inherits="utilityunpaidreport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Unpaid utility bills</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Unpaid utility bills</h1>
    <table border="1">
        <tr><th>ID</th><th>Category</th><th>Amount</th><th>Paid</th><th>Due date</th><th>Status</th></tr>
        <%= getbill() %>
    </table>
</body>
</html>
