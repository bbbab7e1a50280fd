<%@ Page Language="C#" AutoEventWireup="true" Inherits="financepartiallypaidchequepayoderreport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Partially paid by cheque / pay order</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Partially paid by cheque / pay order</h1>
    <table border="1">
        <tr><th>ID</th><th>Payee</th><th>Comments</th><th>Amount</th><th>Paid</th><th>Due date</th><th>Cheque no</th><th>Remaining</th><th>Total paid</th><th>Paid date</th><th>Method</th></tr>
        <%= getattendance() %>
    </table>
</body>
</html>
