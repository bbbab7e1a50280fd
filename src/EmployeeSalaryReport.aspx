<%@ Page Language="C#" AutoEventWireup="true" Inherits="EmployeeSalaryReport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>This month's salary sheet</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>This month's salary sheet</h1>
    <table border="1">
        <tr><th>ID</th><th>Employee</th><th>Salary type</th><th>Days present</th><th>Salary</th><th>Paid this month</th><th>Paid date</th></tr>
        <%= getattendance() %>
    </table>
</body>
</html>
