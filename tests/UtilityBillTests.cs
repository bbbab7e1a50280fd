/*
 * Drives the utility-bill web pages end to end: each test signs in, enters a bill with a fresh
 * amount from Site.Unique, and checks the bill on the unpaid, paid and partially paid reports and
 * in the Slctbill list of the payment pages. EnterBill and Offered are the shared steps, and the
 * amount is what identifies a bill in every later lookup. A payment always goes in the same order:
 * choose the bill, then the method, then submit the paid amount.
 */
using Xunit;

public class UtilityBillTests
{
    public static async Task<string> EnterBill(Site site, string form, long amount)
    {
        await site.Get(form);
        // The after-due amount is always the before-due amount plus 100, so for an amount of 5000
        // the bill holds 5000 and 5100; the payment tests rely on this gap.
        await site.Submit(("txtauntbeforeduedate", $"{amount}"), ("txtamountafterduedate", $"{amount + 100}"), ("txtduedate", "2026-12-20"));
        // Returned in the form the reports show, so callers can pass it to Rows as the filter.
        return $"{amount} Rs";
    }

    /// <summary>The bill's value in a payment page's list, or null where it is not offered.</summary>
    public static async Task<string?> Offered(Site site, string payPage, long amount)
    {
        await site.Get(payPage);
        // Matching on ": amount Rs" with the colon and space keeps 50 from matching an option for
        // 150 Rs or 1500 Rs; FirstOrDefault gives null when no option matches.
        return site.Options("Slctbill").Where(o => o.Text.Contains($": {amount} Rs")).Select(o => o.Value).FirstOrDefault();
    }

    /// <summary>
    /// Each row pairs a form with its own payment page and another category's page, so the bill
    /// must appear on the first page and be absent from the second.
    /// </summary>
    [Theory]
    [InlineData("Generalgasbillform.aspx", "Gas", "GasPaymentForm.aspx", "ElectricityPaymentform.aspx")]
    [InlineData("Generalelectricitybillform.aspx", "Electricity", "ElectricityPaymentform.aspx", "PTCLPaymentform.aspx")]
    [InlineData("Generalptclbillform.aspx", "PTCL", "PTCLPaymentform.aspx", "GSTPaymentform.aspx")]
    [InlineData("GeneralGSTbillform.aspx", "GST", "GSTPaymentform.aspx", "GasPaymentForm.aspx")]
    public async Task EnteredBillIsUnpaidAndOfferedOnItsOwnPaymentPageOnly(string form, string category, string payPage, string otherPage)
    {
        var site = await Site.SignIn();
        long amount = Site.Unique();
        var shown = await EnterBill(site, form, amount);

        var row = Assert.Single(await site.Rows("utilityunpaidreport.aspx", shown));
        // The leading \d+ accepts whatever number the report puts first; the paid column must be 0
        // Rs and the status Unpaid.
        Assert.Matches($"^\\d+ \\| {category} \\| {shown} \\| 0 Rs \\| Sunday, 20 December 2026 \\| Unpaid$", row);
        Assert.NotNull(await Offered(site, payPage, amount));
        Assert.Null(await Offered(site, otherPage, amount));
    }

    [Theory]
    [InlineData("Generalgasbillform.aspx", "GasPaymentForm.aspx")]
    [InlineData("Generalelectricitybillform.aspx", "ElectricityPaymentform.aspx")]
    [InlineData("Generalptclbillform.aspx", "PTCLPaymentform.aspx")]
    [InlineData("GeneralGSTbillform.aspx", "GSTPaymentform.aspx")]
    public async Task ChosenBillFillsInAndCashPaidExactlyIsPaid(string form, string payPage)
    {
        var site = await Site.SignIn();
        long amount = Site.Unique();
        var shown = await EnterBill(site, form, amount);
        var bill = (await Offered(site, payPage, amount))!;

        // Choosing a bill must fill the three fields from the stored bill, with the due date
        // returned in long form.
        await site.Choose("Slctbill", bill);
        Assert.Equal($"{amount}", site.Field("txtauntbeforeduedate"));
        Assert.Equal($"{amount + 100}", site.Field("txtamountafterduedate"));
        Assert.Equal("Sunday, 20 December 2026", site.Field("txtduedate"));
        // Method "3" is the one that hides the cheque panel (see the panel test), so no cheque
        // fields are sent.
        await site.Choose("slctmethod", "3");
        await site.Submit(("txtamount", $"{amount}"), ("txtpaiddate", "2026-12-14"));

        var row = Assert.Single(await site.Rows("Utilitybillreport.aspx", shown));
        // The paid report shows the paid amount without the Rs suffix.
        Assert.EndsWith($"| {amount} | Paid", row);
        Assert.Null(await Offered(site, payPage, amount));
        Assert.Empty(await site.Rows("utilityunpaidreport.aspx", shown));
    }

    [Theory]
    [InlineData("Generalgasbillform.aspx", "GasPaymentForm.aspx")]
    [InlineData("Generalelectricitybillform.aspx", "ElectricityPaymentform.aspx")]
    [InlineData("Generalptclbillform.aspx", "PTCLPaymentform.aspx")]
    [InlineData("GeneralGSTbillform.aspx", "GSTPaymentform.aspx")]
    public async Task AChequeBetweenTheTwoAmountsAndCashAboveBothArePaid(string form, string payPage)
    {
        var site = await Site.SignIn();
        // Method "1" pays amount + 50, which lies between the before-due amount and the after-due
        // amount (amount + 100); method "3" pays amount + 500, above both.
        foreach (var (method, extra) in new[] { ("1", 50), ("3", 500) })
        {
            long amount = Site.Unique();
            var shown = await EnterBill(site, form, amount);
            await site.Choose("Slctbill", (await Offered(site, payPage, amount))!);
            await site.Choose("slctmethod", method);
            var paid = new[] { ("txtamount", $"{amount + extra}"), ("txtpaiddate", "2026-12-14") };
            // Only the cheque method gets a cheque date, since method "3" has no cheque panel.
            await site.Submit(method == "3" ? paid : paid.Append(("txtchequedate", "2026-12-14")).ToArray());
            Assert.EndsWith($"| {amount + extra} | Paid", Assert.Single(await site.Rows("Utilitybillreport.aspx", shown)));
        }
    }

    [Fact]
    public async Task CashBelowTheAmountIsPartiallyPaid()
    {
        var site = await Site.SignIn();
        long amount = Site.Unique();
        var shown = await EnterBill(site, "Generalelectricitybillform.aspx", amount);
        await site.Choose("Slctbill", (await Offered(site, "ElectricityPaymentform.aspx", amount))!);
        await site.Choose("slctmethod", "3");
        // One rupee short of the before-due amount is the smallest underpayment.
        await site.Submit(("txtamount", $"{amount - 1}"), ("txtpaiddate", "2026-12-14"));

        var row = Assert.Single(await site.Rows("utilitypartiallypaidreport.aspx", shown));
        Assert.Contains($"| {amount - 1} Rs |", row);
        Assert.EndsWith("| Partially paid | 14 December 2026", row);
        Assert.Empty(await site.Rows("Utilitybillreport.aspx", shown));
        // A partially paid bill stays off the paid report and can still be chosen for payment.
        Assert.NotNull(await Offered(site, "ElectricityPaymentform.aspx", amount));
    }

    [Fact]
    public async Task MethodShowsAndHidesTheChequePanelAndAGasChequeOfTheBeforeDueAmountPays()
    {
        var site = await Site.SignIn();
        long amount = Site.Unique();
        var shown = await EnterBill(site, "Generalgasbillform.aspx", amount);
        await site.Choose("Slctbill", (await Offered(site, "GasPaymentForm.aspx", amount))!);

        // Methods "1" and "2" show the txtcheqno field and "3" removes it, checked in the page
        // HTML after each choice.
        await site.Choose("slctmethod", "1");
        Assert.Contains("txtcheqno", site.Html);
        await site.Choose("slctmethod", "3");
        Assert.DoesNotContain("txtcheqno", site.Html);
        await site.Choose("slctmethod", "2");
        Assert.Contains("txtcheqno", site.Html);
        // Pays with method "2" at exactly the before-due amount.
        await site.Submit(("txtcheqno", "PO-1"), ("txtcheqname", "Gas Co"), ("txtchequedate", "2026-12-14"), ("slctbank", "2"),
            ("txtamount", $"{amount}"), ("txtpaiddate", "2026-12-14"));

        Assert.EndsWith($"| {amount} | Paid", Assert.Single(await site.Rows("Utilitybillreport.aspx", shown)));
    }

    [Fact]
    public async Task AnEmptyAmountSavesNothing()
    {
        var site = await Site.SignIn();
        long amount = Site.Unique();
        // Each submission leaves out one field (the before-due amount, then the due date), and the
        // form is loaded again before each.
        await site.Get("Generalptclbillform.aspx");
        await site.Submit(("txtauntbeforeduedate", ""), ("txtamountafterduedate", $"{amount}"), ("txtduedate", "2026-12-20"));
        await site.Get("Generalptclbillform.aspx");
        await site.Submit(("txtauntbeforeduedate", $"{amount}"), ("txtamountafterduedate", $"{amount}"), ("txtduedate", ""));

        // Both attempts used the same amount, so one lookup shows that neither was saved.
        Assert.Null(await Offered(site, "PTCLPaymentform.aspx", amount));
        Assert.Empty(await site.Rows("utilityunpaidreport.aspx", $"{amount} Rs"));
    }
}
