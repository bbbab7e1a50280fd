<%@ Page Language="C#" AutoEventWireup="true" Inherits="GSTPaymentform" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>GST bill payment</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>GST bill payment</h1>
    <form id="form_advanced_validation" runat="server">
        <p>Bill <asp:DropDownList ID="Slctbill" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Slctbill_TextChanged" /></p>
        <p>Amount before due date <input type="text" id="txtauntbeforeduedate" runat="server" readonly="readonly" /></p>
        <p>Amount after due date <input type="text" id="txtamountafterduedate" runat="server" readonly="readonly" /></p>
        <p>Due date <input type="text" id="txtduedate" runat="server" readonly="readonly" /></p>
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
        <p>Amount paid <input type="text" id="txtamount" runat="server" /></p>
        <p>Paid date (yyyy-mm-dd) <input type="text" id="txtpaiddate" runat="server" /></p>
        <p><asp:Button ID="btnsubmit" runat="server" Text="Pay" OnClick="btnsubmit_Click" /></p>
    </form>
</body>
</html>
