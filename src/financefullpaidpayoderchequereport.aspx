<%@ Page Language="C#" AutoEventWireup="true" Inherits="financefullpaidpayoderchequereport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Fully paid by cheque / pay order</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Fully paid by cheque / pay order</h1>
    <table border="1">
        <tr><th>ID</th><th>Payee</th><th>Comments</th><th>Amount</th><th>Paid</th><th>Due date</th><th>Cheque no</th><th>Bank</th><th>Method</th><th>Paid date</th><th>Account owner</th></tr>
        <%= getattendance() %>
    </table>
</body>
</html>
