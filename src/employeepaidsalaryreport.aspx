<%@ Page Language="C#" AutoEventWireup="true" Inherits="employeepaidsalaryreport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Paid salaries</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Paid salaries</h1>
    <table border="1">
        <tr><th>ID</th><th>Employee</th><th>Month</th><th>Amount</th><th>Paid date</th><th>Account owner</th><th>Method</th></tr>
        <%= getattendance() %>
    </table>
</body>
</html>
