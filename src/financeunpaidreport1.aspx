<%@ Page Language="C#" AutoEventWireup="true" Inherits="financeunpaidreport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Unpaid finance records</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Unpaid finance records</h1>
    <table border="1">
        <tr><th>ID</th><th>Payee</th><th>Entry date</th><th>Amount</th><th>Remaining</th><th>Due date</th></tr>
        <%= getattendance() %>
    </table>
</body>
</html>
