<%@ Page Language="C#" AutoEventWireup="true" Inherits="Managerdashboard" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Dashboard</title>
</head>
<body>
    <h1>Dashboard</h1>
    <form id="form1" runat="server">
        <p>Finance records to pay: <span id="fuelneed" runat="server"></span></p>
        <p>Utility bills to pay: <span id="billneed" runat="server"></span></p>
        <p>Inventory items: <span id="inventoryneed" runat="server"></span></p>
        <p>Inventory types: <span id="inventorytype" runat="server"></span></p>

        <table border="1">
            <tr><th></th><th>Paid</th><th>Unpaid</th><th>Next due date</th></tr>
            <tr><th>Gas</th><td><span id="txtgaspaid" runat="server"></span></td><td><span id="txtgasunpaid" runat="server"></span></td><td><span id="txtgasdue" runat="server"></span></td></tr>
            <tr><th>Electricity</th><td><span id="txtelectpaid" runat="server"></span></td><td><span id="txtelectunpaid" runat="server"></span></td><td><span id="txtelctdue" runat="server"></span></td></tr>
            <tr><th>PTCL</th><td><span id="txtptclpaid" runat="server"></span></td><td><span id="txtptclunpaid" runat="server"></span></td><td><span id="txtptcldue" runat="server"></span></td></tr>
            <tr><th>Finance</th><td><span id="txtfuelpaid" runat="server"></span></td><td><span id="txtfuelunpaid" runat="server"></span></td><td><span id="txtfueldue" runat="server"></span></td></tr>
        </table>

        <h2>Paid finance (top 5)</h2>
        <ul><%= getriderunpaidlist() %></ul>
        <h2>Unpaid finance (top 5)</h2>
        <ul><%= getinventoryunpaidlist() %></ul>
        <h2>Partially paid finance (top 5)</h2>
        <ul><%= getinventorymostusedlist() %></ul>

        <h2>Unpaid finance records</h2>
        <table border="1">
            <tr><th>ID</th><th>Payee</th><th>Due date</th><th>Amount</th><th>Paid</th><th>Status</th></tr>
            <%= getsalary() %>
        </table>
        <h2>Partially paid finance records</h2>
        <table border="1">
            <tr><th>ID</th><th>Payee</th><th>Due date</th><th>Amount</th><th>Paid</th><th>Status</th></tr>
            <%= getfuelbill() %>
        </table>

        <asp:Panel ID="pnlpendingbill" runat="server">
            <p>There are pending bills.</p>
        </asp:Panel>

        <h2>Pages</h2>
        <ul>
            <li><a href="Generalgasbillform.aspx">Gas bill</a></li>
            <li><a href="Generalelectricitybillform.aspx">Electricity bill</a></li>
            <li><a href="Generalptclbillform.aspx">PTCL bill</a></li>
            <li><a href="GeneralGSTbillform.aspx">GST bill</a></li>
            <li><a href="GasPaymentForm.aspx">Pay gas bill</a></li>
            <li><a href="ElectricityPaymentform.aspx">Pay electricity bill</a></li>
            <li><a href="PTCLPaymentform.aspx">Pay PTCL bill</a></li>
            <li><a href="GSTPaymentform.aspx">Pay GST bill</a></li>
            <li><a href="Utilitybillreport.aspx">Paid utility bills</a></li>
            <li><a href="utilitypartiallypaidreport.aspx">Partially paid utility bills</a></li>
            <li><a href="utilityunpaidreport.aspx">Unpaid utility bills</a></li>
            <li><a href="FinanceForm.aspx">Payment due</a></li>
            <li><a href="financepaymentform.aspx">Finance payment</a></li>
            <li><a href="financefullpaidreport.aspx">Fully paid finance records</a></li>
            <li><a href="financefullpaidpayoderchequereport.aspx">Fully paid by cheque / pay order</a></li>
            <li><a href="financepartiallypaidreport.aspx">Partially paid finance records</a></li>
            <li><a href="financepartiallypaidchequepayoderreport.aspx">Partially paid by cheque / pay order</a></li>
            <li><a href="financeunpaidreport1.aspx">Unpaid finance records</a></li>
            <li><a href="Generalemployeeregistration.aspx">Employee registration</a></li>
            <li><a href="GeneralAttendanceform.aspx">Attendance</a></li>
            <li><a href="Generalmanagerleave.aspx">Leave</a></li>
            <li><a href="Generalsalarymaintain.aspx">Salary type</a></li>
            <li><a href="salarypaidform.aspx">Salary payment</a></li>
            <li><a href="EmployeeAttendancereport.aspx">Attendance sheet</a></li>
            <li><a href="EmployeeSalaryReport.aspx">This month's salary sheet</a></li>
            <li><a href="employeepaidsalaryreport.aspx">Paid salaries</a></li>
            <li><a href="login.aspx">Sign in again</a></li>
        </ul>
    </form>
</body>
</html>
