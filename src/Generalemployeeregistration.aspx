<%@ Page Language="C#" AutoEventWireup="true" Inherits="Generalemployeeregistration" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Employee registration</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Employee registration</h1>
    <form id="form_advanced_validation" runat="server">
        <p>Name <input type="text" id="txtname" runat="server" /></p>
        <p>Father's name <input type="text" id="txtfathername" runat="server" /></p>
        <p>CNIC <input type="text" id="txtcnic" runat="server" /></p>
        <p>Address <input type="text" id="txtaddress" runat="server" /></p>
        <p>Primary phone <input type="text" id="txtprimaryphone" runat="server" /></p>
        <p>Secondary phone <input type="text" id="txtseconadoryphone" runat="server" /></p>
        <p>Additional phone <input type="text" id="txtadditionalphone" runat="server" /></p>
        <p>Hiring date (yyyy-mm-dd) <asp:TextBox ID="txthiringdate" runat="server" /></p>
        <p>Salary <input type="text" id="txtsalary" runat="server" /></p>
        <p>Branch <select id="Slctbranch" runat="server"></select></p>
        <p>Designation <select id="slctdesignation" runat="server"></select></p>
        <p>Salary type <select id="slctacct" runat="server"></select></p>
        <p><asp:Button ID="btnsubmit" runat="server" Text="Save" OnClick="btnsubmit_Click" /></p>
    </form>
</body>
</html>
