<%@ Page Language="C#" AutoEventWireup="true" Inherits="GeneralAttendanceform" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Attendance</title>
</head>
<body>
    <p><a href="Managerdashboard.aspx">Dashboard</a></p>
    <h1>Attendance</h1>
    <form id="form_advanced_validation" runat="server">
        <p>Employee <select id="Slctemp" runat="server"></select></p>
        <p>Day (yyyy-mm-dd) <input type="text" id="txtentrydate" runat="server" /></p>
        <p>Entry time (yyyy-mm-dd hh:mm) <input type="text" id="txtentrytime" runat="server" /></p>
        <p>Leaving time (yyyy-mm-dd hh:mm) <input type="text" id="txtleaving" runat="server" /></p>
        <p><asp:Button ID="btnsubmit" runat="server" Text="Save" OnClick="btnsubmit_Click" /></p>
    </form>
</body>
</html>
