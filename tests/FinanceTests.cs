/*
 * Follows finance payment records from entry through the unpaid, partially paid and fully paid
 * reports. Enter submits a record with a unique payee, due 2026-12-25 and commented Diesel, then
 * finds its id on the payment form's Slctbil list. Pay chooses the record and method by postback
 * and submits the amount. Offered tells whether the id is still in that list.
 */
using Xunit;

public class FinanceTests
{
    static async Task<(string Id, string Payee)> Enter(Site site, long amount)
    {
        var payee = $"Payee {Site.Unique()}";
        await site.Get("FinanceForm.aspx");
        await site.Submit(("txtpaymentto", payee), ("txtduedate", "2026-12-25"), ("txtcomments", "Diesel"), ("txtamount", $"{amount}"));
        await site.Get("financepaymentform.aspx");
        return (site.Options("Slctbil").Single(o => o.Text.Contains(payee)).Value, payee);
    }

    /// <summary>Pays a record on financepaymentform: method 3 is cash, 1 and 2 cheque and pay order.</summary>
    internal static async Task Pay(Site site, string id, string method, long amount)
    {
        await site.Get("financepaymentform.aspx");
        await site.Choose("Slctbil", id);
        await site.Choose("slctmethod", method);
        var paid = new[] { ("txtamountpaid", $"{amount}"), ("txtpaiddate", "2026-12-14") };
        var cheque = new[] { ("txtcheqno", "PO-9"), ("txtcheqname", "Fuel Co"), ("txtchequedate", "2026-12-15"), ("slctbank", "3"), ("slctchequeowner", "Company") };
        // Method 3 needs no cheque details; methods 1 and 2 send them too.
        await site.Submit(method == "3" ? paid : paid.Concat(cheque).ToArray());
    }

    static async Task<bool> Offered(Site site, string id)
    {
        await site.Get("financepaymentform.aspx");
        return site.Options("Slctbil").Any(o => o.Value == id);
    }

    [Fact]
    public async Task EnteredPaymentDueIsUnpaidAndOffered()
    {
        var site = await Site.SignIn();
        var (id, payee) = await Enter(site, 5000);
        // The doubled braces give {4} in the pattern; the first date is matched by shape only, for
        // any weekday and day.
        Assert.Matches($"^{id} \\| {payee} \\| \\w+, \\d\\d \\w+ \\d{{4}} \\| 5000 \\| 5000 \\| 25 December 2026$",
            Assert.Single(await site.Rows("financeunpaidreport1.aspx", payee)));
        Assert.True(await Offered(site, id));
    }

    [Fact]
    public async Task APartPaymentThenTheRestMakeItPartiallyThenFullyPaid()
    {
        var site = await Site.SignIn();
        var (id, payee) = await Enter(site, 5000);
        // Enter left the site on financepaymentform, so this postback goes to that page.
        await site.Choose("Slctbil", id);
        // Before any payment, the total and the remaining amount are both 5000.
        Assert.Equal(new[] { "Friday, 25 December 2026", "Diesel", "5000", "5000" },
            new[] { "txtduedate", "txtcomments", "txtamoount", "txtremaining" }.Select(site.Field));

        await Pay(site, id, "1", 2000);
        Assert.Equal($"{id} | {payee} | Diesel | 12/14/2026 | 5000 | 2000 | Friday, 25 December 2026 | PO-9 | Cheque | Habib Bank",
            Assert.Single(await site.Rows("financepartiallypaidreport.aspx", payee)));
        Assert.Equal($"{id} | {payee} | Diesel | 5000 Rs | 2000 Rs | Friday, 25 December 2026 | PO-9 | 3000 | 2000 | 12/14/2026 | Cheque",
            Assert.Single(await site.Rows("financepartiallypaidchequepayoderreport.aspx", payee)));
        await site.Get("financepaymentform.aspx");
        await site.Choose("Slctbil", id);
        // Remaining after the cheque payment: 5000 − 2000 = 3000.
        Assert.Equal("3000", site.Field("txtremaining"));

        await Pay(site, id, "2", 3000);
        Assert.Empty(await site.Rows("financepartiallypaidreport.aspx", payee));
        // One row per payment: the cheque and the pay order.
        Assert.Equal(2, (await site.Rows("financefullpaidreport.aspx", payee)).Count);
        Assert.Equal(new[]
        {
            $"{id} | {payee} | Diesel | 5000 Rs | 2000 Rs | Friday, 25 December 2026 | PO-9 | Habib Bank | Cheque | 12/14/2026 | Company",
            $"{id} | {payee} | Diesel | 5000 Rs | 3000 Rs | Friday, 25 December 2026 | PO-9 | Habib Bank | Pay Order | 12/14/2026 | Company",
        }, await site.Rows("financefullpaidpayoderchequereport.aspx", payee));
        // Once fully paid, the record is no longer offered for payment.
        Assert.False(await Offered(site, id));
    }

    [Fact]
    public async Task CashPaymentsAreAbsentFromTheChequeAndPayOrderReports()
    {
        var site = await Site.SignIn();
        var (partId, part) = await Enter(site, 4000);
        var (fullId, full) = await Enter(site, 1500);
        // Cash 1000 of 4000 leaves one record partially paid; cash 1500 of 1500 pays the other
        // off.
        await Pay(site, partId, "3", 1000);
        await Pay(site, fullId, "3", 1500);

        Assert.Single(await site.Rows("financepartiallypaidreport.aspx", part));
        Assert.Empty(await site.Rows("financepartiallypaidchequepayoderreport.aspx", part));
        Assert.Equal($"{fullId} | {full} | Cash | 12/14/2026 |  | 1500 | Monday, 14 December 2026 |  | Paid",
            Assert.Single(await site.Rows("financefullpaidreport.aspx", full)));
        Assert.Empty(await site.Rows("financefullpaidpayoderchequereport.aspx", full));
    }

    [Fact]
    public async Task AnAmountAboveTheTotalSavesNothing()
    {
        var site = await Site.SignIn();
        var (id, payee) = await Enter(site, 5000);
        // 5001 exceeds the 5000 total, so the record must still be unpaid and offered.
        await Pay(site, id, "3", 5001);
        Assert.Single(await site.Rows("financeunpaidreport1.aspx", payee));
        Assert.True(await Offered(site, id));
    }
}
