/*
 * Checks that the manager dashboard's figures, lists and tables move by exactly what one run
 * enters and pays. Read loads the dashboard and parses each id in Figures, in that order, as a
 * whole number after removing its " Rs" suffix. The test reads the figures before and after its
 * changes and compares the differences, so amounts left by earlier runs on the shared database
 * cancel out.
 */
using Xunit;

public class DashboardTests
{
    static readonly string[] Figures = { "txtgaspaid", "txtgasunpaid", "txtelectpaid", "txtelectunpaid", "txtptclpaid", "txtptclunpaid",
        "txtfuelpaid", "txtfuelunpaid", "fuelneed", "billneed" };

    static async Task<long[]> Read(Site site)
    {
        await site.Get("Managerdashboard.aspx");
        return Figures.Select(f => long.Parse(site.Element(f).Replace(" Rs", ""))).ToArray();
    }

    [Fact]
    public async Task FiguresListsAndTablesFollowWhatIsEnteredAndPaid()
    {
        var site = await Site.SignIn();
        var before = await Read(site);

        long gas = Site.Unique(), electricity = Site.Unique();
        await UtilityBillTests.EnterBill(site, "Generalgasbillform.aspx", gas);
        await site.Choose("Slctbill", (await UtilityBillTests.Offered(site, "GasPaymentForm.aspx", gas))!);
        await site.Choose("slctmethod", "3");
        await site.Submit(("txtamount", $"{gas}"), ("txtpaiddate", "2026-12-14"));
        await UtilityBillTests.EnterBill(site, "Generalelectricitybillform.aspx", electricity);

        var payees = new List<string>();
        foreach (var amount in new[] { 700, 900, 1100 })
        {
            payees.Add($"Payee {Site.Unique()}");
            await site.Get("FinanceForm.aspx");
            // Count is read after the Add, so the three records fall due on 2020-01-01, 02 and 03
            // for 700, 900 and 1100.
            await site.Submit(("txtpaymentto", payees[^1]), ("txtduedate", "2020-01-0" + payees.Count), ("txtcomments", ""), ("txtamount", $"{amount}"));
        }
        await site.Get("financepaymentform.aspx");
        // Each id is found by its payee's unique text in the Slctbil list; Single throws if that
        // text is missing or repeated.
        var ids = payees.Select(p => site.Options("Slctbil").Single(o => o.Text.Contains(p)).Value).ToList();
        await FinanceTests.Pay(site, ids[0], "3", 700);
        await FinanceTests.Pay(site, ids[1], "1", 400);

        var after = await Read(site);
        // Worked through: fuel paid rises by 700 + 400 = 1100, fuel unpaid by (900 − 400) + 1100 =
        // 1600, fuelneed by the two records still owed, and billneed by the unpaid electricity
        // bill.
        Assert.Equal(new long[] { gas, 0, 0, electricity, 0, 0, 1100, 1600, 2, 1 }, after.Zip(before, (a, b) => a - b));
        Assert.Equal("02 January 2020", site.Element("txtfueldue"));
        Assert.Contains($"<li>#{payees[0]}<span class='pull - right'><b>700 Rs</b> <small>14 December 2026</small></span></li>", site.Html);
        Assert.Contains($"<li>#{payees[2]} ( 1100 Rs  )</li>", site.Html);
        Assert.Contains($"<li>#{payees[1]}</li>", site.Html);
        var rows = site.Rows();
        Assert.Contains($"{ids[2]} | {payees[2]} | Friday, 03 January 2020 | 1100 | 0 Rs | Unpaid", rows);
        Assert.Contains($"{ids[1]} | {payees[1]} | Thursday, 02 January 2020 | 900 | 400 Rs | Partially paid", rows);

        // Paid off, so that their early due dates leave the top-5 lists to later runs.
        await FinanceTests.Pay(site, ids[1], "3", 500);
        await FinanceTests.Pay(site, ids[2], "3", 1100);
    }
}
