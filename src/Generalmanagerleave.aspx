<%@ Page Language="C#" AutoEventWireup="true" Inherits="Generalmanagerleave" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Leave</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Leave</h1>
    <form id="form_advanced_validation" runat="server">
        <p>Employee <select id="Slctemp" runat="server"></select></p>
        <p>Day (yyyy-mm-dd) <input type="text" id="txtentrydate" runat="server" /></p>
        <p>Comment <textarea id="txtcomments" runat="server"></textarea></p>
        <p><asp:Button ID="btnsubmit" runat="server" Text="Save" OnClick="btnsubmit_Click" /></p>
    </form>
</body>
</html>
