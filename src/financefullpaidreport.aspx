<%@ Page Language="C#" AutoEventWireup="true" Inherits="financefullpaidreport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Fully paid finance records</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Fully paid finance records</h1>
    <table border="1">
        <tr><th>ID</th><th>Payee</th><th>Method</th><th>Paid date</th><th>Cheque name</th><th>Amount paid</th><th>Cheque date</th><th>Bank</th><th>Status</th></tr>
        <%= getattendance() %>
    </table>
</body>
</html>
