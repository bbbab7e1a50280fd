<%@ Page Language="C#" AutoEventWireup="true" Inherits="financepartiallypaidreport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Partially paid finance records</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Partially paid finance records</h1>
    <table border="1">
        <tr><th>ID</th><th>Payee</th><th>Comments</th><th>Paid date</th><th>Amount</th><th>Paid</th><th>Due date</th><th>Cheque no</th><th>Method</th><th>Bank</th></tr>
        <%= getattendance() %>
    </table>
</body>
</html>
