/*
 * Signs in eight sessions at once and checks that concurrent loads of each report match a single
 * load. For every page, the first session's response is read alone, then all eight sessions fetch
 * the page three times each in parallel, and every response must equal it exactly.
 */
using Xunit;

public class ReportTests
{
    [Fact]
    public async Task ReportsLoadedAtOnceBySeveralUsersShowWhatTheyShowOneUser()
    {
        var sites = await Task.WhenAll(Enumerable.Range(0, 8).Select(_ => Site.SignIn()));
        Assert.All(sites, site => Assert.Equal("Managerdashboard.aspx", site.Page));
        foreach (var page in new[] { "Managerdashboard.aspx", "Utilitybillreport.aspx", "utilitypartiallypaidreport.aspx", "utilityunpaidreport.aspx",
            "EmployeeAttendancereport.aspx", "EmployeeSalaryReport.aspx", "employeepaidsalaryreport.aspx", "financefullpaidreport.aspx",
            "financefullpaidpayoderchequereport.aspx", "financepartiallypaidreport.aspx", "financepartiallypaidchequepayoderreport.aspx", "financeunpaidreport1.aspx" })
        {
            var alone = await sites[0].Get(page);
            await Task.WhenAll(sites.Select(async site =>
            {
                for (var i = 0; i < 3; i++) Assert.Equal(alone, await site.Get(page));
            }));
        }
    }
}
