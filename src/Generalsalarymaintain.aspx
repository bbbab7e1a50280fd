<%@ Page Language="C#" AutoEventWireup="true" Inherits="Generalsalarymaintain" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Salary type</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Salary type</h1>
    <form id="form_advanced_validation" runat="server">
        <p>Employee <select id="Slctemp" runat="server"></select></p>
        <p>Salary type <select id="Slctsalary" runat="server"></select></p>
        <p><asp:Button ID="btnsubmit" runat="server" Text="Save" OnClick="btnsubmit_Click" /></p>
    </form>
</body>
</html>
