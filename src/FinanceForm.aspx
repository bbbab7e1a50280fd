<%@ Page Language="C#" AutoEventWireup="true" Inherits="FinanceForm" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Payment due</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Payment due</h1>
    <form id="form_advanced_validation" runat="server">
        <p>Pay to <input type="text" id="txtpaymentto" runat="server" /></p>
        <p>Due date (yyyy-mm-dd) <asp:TextBox ID="txtduedate" runat="server" /></p>
        <p>Comments <textarea id="txtcomments" runat="server"></textarea></p>
        <p>Amount <input type="text" id="txtamount" runat="server" /></p>
        <p><asp:Button ID="btnsubmit" runat="server" Text="Save" OnClick="btnsubmit_Click" /></p>
    </form>
</body>
</html>
