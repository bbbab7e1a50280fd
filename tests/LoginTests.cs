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
        await wrong.Get("Managerdashboard.aspx");
        Assert.Equal("login.aspx", wrong.Page);
    }
}
