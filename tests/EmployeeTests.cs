/*
 * Registers employees through the site's forms and checks that they reach the employee lists, the
 * attendance sheet and the salary reports. Register submits the registration form, then finds the
 * new id on the attendance form's Slctemp list by its unique name, and every test starts from it.
 * Attend records one day's entry and leaving times, and Pay picks a month, an employee and a
 * method before submitting an amount. The report checks keep only rows containing the test's own
 * employee name, so rows from other runs are ignored.
 */
using Xunit;

public class EmployeeTests
{
    /// <summary>The two months before this one, whose salaries are paid now.</summary>
    static readonly DateTime Earlier = DateTime.Now.AddMonths(-2), Later = DateTime.Now.AddMonths(-1);

    static async Task<(string Id, string Name)> Register(Site site, long salary = 30000)
    {
        var name = $"Employee {Site.Unique()}";
        await site.Get("Generalemployeeregistration.aspx");
        await site.Submit(("txtname", name), ("txtfathername", "Father"), ("txtcnic", "35202-1234567-1"), ("txtaddress", "Mall Road"),
            ("txtprimaryphone", "0300"), ("txtseconadoryphone", "0301"), ("txtadditionalphone", "0302"), ("txthiringdate", "2026-01-05"),
            ("txtsalary", $"{salary}"), ("Slctbranch", "2"), ("slctdesignation", "2"), ("slctacct", "1"));
        await site.Get("GeneralAttendanceform.aspx");
        // Single throws unless exactly one option carries the new name.
        return (site.Options("Slctemp").Single(o => o.Text == name).Value, name);
    }

    static async Task Attend(Site site, string id, string day)
    {
        await site.Get("GeneralAttendanceform.aspx");
        await site.Submit(("Slctemp", id), ("txtentrydate", day), ("txtentrytime", "09:00"), ("txtleaving", "17:30"));
    }

    static async Task Pay(Site site, string id, string month, string method, long amount)
    {
        await site.Get("salarypaidform.aspx");
        // The month is posted without an event target; the page that comes back supplies slctmnth
        // again to the later Choose posts through Fields.
        await site.Post(("slctmnth", month));
        await site.Choose("Slctemp", id);
        await site.Choose("slctmethod", method);
        var paid = new[] { ("txtamountpaid", $"{amount}"), ("txtpaiddate", "2026-12-13") };
        var cheque = new[] { ("txtcheqno", "CH-77"), ("txtcheqname", "Salary"), ("txtchequedate", "2026-12-13"), ("slctbank", "1"), ("slctchequeowner", "Company") };
        // Method 3 sends only the amount and date; any other method adds the cheque fields.
        await site.Submit(method == "3" ? paid : paid.Concat(cheque).ToArray());
    }

    [Fact]
    public async Task RegisteredEmployeeIsInEveryEmployeeList()
    {
        var site = await Site.SignIn();
        var (id, name) = await Register(site);
        foreach (var page in new[] { "Generalmanagerleave.aspx", "Generalsalarymaintain.aspx", "salarypaidform.aspx" })
        {
            await site.Get(page);
            Assert.Contains((id, name), site.Options("Slctemp"));
        }
    }

    [Fact]
    public async Task AttendanceAndLeaveAreToldApartOnTheSheet()
    {
        var site = await Site.SignIn();
        var (id, name) = await Register(site);
        await Attend(site, id, "2026-03-02");
        await site.Get("Generalmanagerleave.aspx");
        await site.Submit(("Slctemp", id), ("txtentrydate", "2026-03-03"), ("txtcomments", "Wedding"));

        Assert.Equal(new[]
        {
            $"{id} | {name} | Monday, 02 March 2026 | City Branch | Present 09:00 to 17:30",
            $"{id} | {name} | Tuesday, 03 March 2026 | City Branch | Leave: Wedding",
        }, await site.Rows("EmployeeAttendancereport.aspx", name));
    }

    [Fact]
    public async Task AnEmptyDateOnTheAttendanceFormSavesNothing()
    {
        var site = await Site.SignIn();
        var (id, name) = await Register(site);
        await Attend(site, id, "");
        Assert.Empty(await site.Rows("EmployeeAttendancereport.aspx", name));
    }

    [Fact]
    public async Task SalaryTypeChangeShowsOnTheSalarySheet()
    {
        var site = await Site.SignIn();
        var (id, name) = await Register(site);
        // Assert.Single also requires that the employee has exactly one row on the sheet.
        Assert.Contains($"| {name} | Monthly |", Assert.Single(await site.Rows("EmployeeSalaryReport.aspx", name)));

        await site.Get("Generalsalarymaintain.aspx");
        await site.Submit(("Slctemp", id), ("Slctsalary", "2"));
        Assert.Contains($"| {name} | Daily wages |", Assert.Single(await site.Rows("EmployeeSalaryReport.aspx", name)));
    }

    [Fact]
    public async Task PayIsComputedFromDaysPresentInTheChosenMonthOnly()
    {
        var site = await Site.SignIn();
        var days = DateTime.DaysInMonth(Earlier.Year, Earlier.Month);
        // The salary is 1000 per day of Earlier's month, so in a 30-day month it is 30000 and the
        // per-day rate is 1000.
        var (id, _) = await Register(site, 1000 * days);
        await Attend(site, id, $"{Earlier:yyyy-MM}-01");
        await Attend(site, id, $"{Earlier:yyyy-MM}-{days}");
        // Two days fall in Earlier and one in Later; only the first two should count for Earlier.
        await Attend(site, id, $"{Later:yyyy-MM}-01");

        await site.Get("salarypaidform.aspx");
        await site.Post(("slctmnth", $"{Earlier:MMMM}"));
        await site.Choose("Slctemp", id);
        // Expected for a 30-day month: 30000 salary, 1000 per day, 30 days in the month, 2
        // present, and 2 × 1000 = 2000 computed.
        Assert.Equal(new[] { $"{1000 * days}", "1000", $"{days}", "2 Days Present", "2000" },
            new[] { "txtsalary", "txtperday", "txtattendace", "txtdays", "txtcalculated" }.Select(site.Field));
    }

    [Fact]
    public async Task CashAndChequeSalaryPaymentsAreRecordedWithTheirMethod()
    {
        var site = await Site.SignIn();
        var (id, name) = await Register(site);
        await Pay(site, id, $"{Earlier:MMMM}", "3", 2000);
        await Pay(site, id, $"{Later:MMMM}", "1", 3000);

        // Each row is cut at its first '|', dropping its first cell; the cash row has an empty
        // owner cell, while the cheque row shows the owner chosen in Pay.
        Assert.Equal(new[]
        {
            $"| {name} | {Earlier:MMMM}{Earlier.Year} | 2000 Rs | Sunday, 13 December 2026 |  | Cash",
            $"| {name} | {Later:MMMM}{Later.Year} | 3000 Rs | Sunday, 13 December 2026 | Company | Cheque",
        }, (await site.Rows("employeepaidsalaryreport.aspx", name)).Select(r => r[r.IndexOf('|')..]));
    }

    [Fact]
    public async Task ThisMonthsSheetShowsDaysPresentAndWhatWasPaidThisMonth()
    {
        var site = await Site.SignIn();
        var (id, name) = await Register(site, 45000);
        var today = DateTime.Now;
        await Attend(site, id, today.ToString("yyyy-MM-dd"));
        await Pay(site, id, today.ToString("MMMM"), "3", 700);
        // The 900 goes to another month, so the sheet's 700 shows that only this month's payment
        // is counted.
        await Pay(site, id, "January" == today.ToString("MMMM") ? "February" : "January", "3", 900);

        Assert.Equal($"{id} | {name} | Monthly | 1 | 45000 | 700 | 13 December 2026",
            Assert.Single(await site.Rows("EmployeeSalaryReport.aspx", name)));
    }
}
