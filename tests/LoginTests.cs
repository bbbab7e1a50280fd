/*
 * Signs in with the default pair and checks that it lands on the dashboard with an inventoryneed
 * of 0, reading digits only. A wrong password stays on login.aspx with a message, and protected
 * pages send that session back to login.
 */
using Xunit;

public class LoginTests
{
    [Fact]
    public async Task RightPairReachesTheDashboardAndAWrongPasswordIsRefused()
    {
        var site = await Site.SignIn();
        Assert.Equal("Managerdashboard.aspx", site.Page);
        Assert.Equal("0", new string(site.Element("inventoryneed").Where(char.IsDigit).ToArray()));

        var wrong = await Site.SignIn(password: "wrong");
        Assert.Equal("login.aspx", wrong.Page);
        Assert.Contains("Wrong user name or password", wrong.Html);
        foreach (var page in new[] { "Managerdashboard.aspx", "financefullpaidpayoderchequereport.aspx" })
        {
            await wrong.Get(page);
            Assert.Equal("login.aspx", wrong.Page);
        }
    }
}
