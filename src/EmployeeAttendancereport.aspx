<%@ Page Language="C#" AutoEventWireup="true" Inherits="EmployeeAttendancereport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Attendance sheet</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Attendance sheet</h1>
    <table border="1">
        <tr><th>ID</th><th>Employee</th><th>Date</th><th>Branch</th><th>Status</th></tr>
        <%= getattendance() %>
    </table>
</body>
</html>
