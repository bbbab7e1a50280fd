<%@ Page Language="C#" AutoEventWireup="true" Inherits="salarypaidform" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Salary payment</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Salary payment</h1>
    <form id="form_advanced_validation" runat="server">
        <p>Month <select id="slctmnth" runat="server">
            <option value="January">January</option>
            <option value="February">February</option>
            <option value="March">March</option>
            <option value="April">April</option>
            <option value="May">May</option>
            <option value="June">June</option>
            <option value="July">July</option>
            <option value="August">August</option>
            <option value="September">September</option>
            <option value="October">October</option>
            <option value="November">November</option>
            <option value="December">December</option>
        </select></p>
        <p>Employee <asp:DropDownList ID="Slctemp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Slctemp_TextChanged" /></p>
        <p>Salary <input type="text" id="txtsalary" runat="server" readonly="readonly" /></p>
        <p>Per day <input type="text" id="txtperday" runat="server" readonly="readonly" /></p>
        <p>Days in the month <input type="text" id="txtattendace" runat="server" readonly="readonly" /></p>
        <p>Days present <input type="text" id="txtdays" runat="server" readonly="readonly" /></p>
        <p>Calculated pay <input type="text" id="txtcalculated" runat="server" readonly="readonly" /></p>
        <p>Payment method <asp:DropDownList ID="slctmethod" runat="server" AutoPostBack="true" OnSelectedIndexChanged="slctmethod_TextChanged" /></p>
        <asp:Panel ID="pnlcheque" runat="server" Visible="false">
            <p>Cheque / pay order number <input type="text" id="txtcheqno" runat="server" /></p>
            <p>Name on cheque <input type="text" id="txtcheqname" runat="server" /></p>
            <p>Cheque date (yyyy-mm-dd) <input type="text" id="txtchequedate" runat="server" /></p>
            <p>Bank <select id="slctbank" runat="server"></select></p>
            <p>Account owner <select id="slctchequeowner" runat="server">
                <option value="Company">Company</option>
                <option value="General Manager">General Manager</option>
            </select></p>
        </asp:Panel>
        <p>Amount paid <input type="text" id="txtamountpaid" runat="server" /></p>
        <p>Paid date (yyyy-mm-dd) <input type="text" id="txtpaiddate" runat="server" /></p>
        <p><asp:Button ID="btnsubmit" runat="server" Text="Pay" OnClick="btnsubmit_Click" /></p>
    </form>
</body>
</html>
