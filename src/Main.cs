/*
 * Runs the stored procedures behind the bill, finance, employee, salary and dashboard pages. Every
 * call builds its command through command(), which names the procedure and borrows the calling
 * thread's open connection from Getconnected, then copies the properties the page set on a
 * PropertiesLayer into named parameters. Writes run with ExecuteNonQuery, reads go through fill()
 * into a DataTable, and dashboard figures go through scalar() as text. The using blocks dispose
 * each command but leave the connection open for the next call on the same thread, so a page must
 * set every property a method reads before it calls that method.
 */
using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// Each method runs the stored procedure "sp_" + its own name with the values that the page set.
/// </summary>
public class Main
{
    /// <summary>
    /// Holds only the command of the latest call. Each method reassigns it through command(), and
    /// no method reads it after its own using block, where it has already been disposed.
    /// </summary>
    private SqlCommand cmd;

    /// <summary>
    /// Builds a stored-procedure command named "sp_" + name on the thread's shared open connection;
    /// for example, command("GMOleave") runs sp_GMOleave. Callers add the parameters and dispose
    /// the command, and disposing a SqlCommand does not close its connection.
    /// </summary>
    private SqlCommand command(string name)
    {
        cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "sp_" + name;
        cmd.Connection = Getconnected.getconnecting();
        return cmd;
    }

    /// <summary>
    /// Reads only the first result set of cmd into a new table. The connection is already open, so
    /// the adapter leaves it open after filling. A result with no rows gives an empty table, not
    /// null.
    /// </summary>
    private DataTable fill(SqlCommand cmd)
    {
        DataTable table = new DataTable();
        using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
        {
            sda.Fill(table);
        }
        return table;
    }

    /// <summary>
    /// Returns the first column of the first row as text. A procedure that yields no row, or NULL
    /// in that cell, gives an empty string rather than "0".
    /// </summary>
    private string scalar(string name)
    {
        using (cmd = command(name))
        {
            return Convert.ToString(cmd.ExecuteScalar());
        }
    }

    // Utility bills

    public void SeniorManagerInsertBillDetail(PropertiesLayer variables)
    {
        using (cmd = command("SeniorManagerInsertBillDetail"))
        {
            cmd.Parameters.AddWithValue("@Amountwithinduedate", variables.Amountwithinduedate);
            cmd.Parameters.AddWithValue("@Amountafterduedate", variables.Amountafterduedate);
            // AddWithValue sends Duedate as a SqlClient datetime. Left unset, it stays
            // DateTime.MinValue, which lies before 1753, where that type starts, so SqlClient
            // throws before the call reaches the server. The same holds for every DateTime
            // property the methods below send.
            cmd.Parameters.AddWithValue("@Duedate", variables.Duedate);
            cmd.Parameters.AddWithValue("@Billcategory", variables.Billcategory);
            // The affected-row count is discarded, so a procedure that changes nothing still
            // returns normally.
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Saves a GST bill: category 4, which its page does not set.
    /// </summary>
    public void GMOGSTinsertformcash(PropertiesLayer variables)
    {
        // This overwrites the caller's Billcategory, so the same PropertiesLayer keeps category 4
        // after the call.
        variables.Billcategory = 4;
        SeniorManagerInsertBillDetail(variables);
    }

    /// <summary>
    /// The amounts and due date of bill UBID, if it is of category billcategory.
    /// </summary>
    public DataTable utilitybill(PropertiesLayer variables)
    {
        using (cmd = command("utilitybill"))
        {
            cmd.Parameters.AddWithValue("@UBID", variables.UBID);
            // This reads the lower-case billcategory property, which is separate from the
            // Billcategory used when a bill is saved, so the page must set this one for the
            // category check.
            cmd.Parameters.AddWithValue("@billcategory", variables.billcategory);
            return fill(cmd);
        }
    }

    public void GMOutilitybillpaid(PropertiesLayer variables)
    {
        // This records a payment with cheque details. Here methodno carries the cheque or order
        // number and cheqamount the amount, while the finance and salary payments send cheqno
        // instead.
        using (cmd = command("GMOutilitybillpaid"))
        {
            cmd.Parameters.AddWithValue("@UBID", variables.UBID);
            cmd.Parameters.AddWithValue("@utilitybill", variables.utilitybill);
            cmd.Parameters.AddWithValue("@billstatus", variables.billstatus);
            cmd.Parameters.AddWithValue("@methodtype", variables.methodtype);
            cmd.Parameters.AddWithValue("@methodno", variables.methodno);
            cmd.Parameters.AddWithValue("@cheqname", variables.cheqname);
            cmd.Parameters.AddWithValue("@cheqdatetime", variables.cheqdatetime);
            cmd.Parameters.AddWithValue("@cheqamount", variables.cheqamount);
            cmd.Parameters.AddWithValue("@paiddate", variables.paiddate);
            cmd.Parameters.AddWithValue("@bank", variables.bank);
            cmd.Parameters.AddWithValue("@accountowner", variables.accountowner);
            cmd.ExecuteNonQuery();
        }
    }

    public void GMOutilitybillcash(PropertiesLayer variables)
    {
        // This is the cash counterpart of GMOutilitybillpaid. It sends the bill, status, method,
        // amount and paid date, but no number, cheque name, cheque date, bank or owner, so those
        // properties may stay unset.
        using (cmd = command("GMOutilitybillcash"))
        {
            cmd.Parameters.AddWithValue("@UBID", variables.UBID);
            cmd.Parameters.AddWithValue("@utilitybill", variables.utilitybill);
            cmd.Parameters.AddWithValue("@billstatus", variables.billstatus);
            cmd.Parameters.AddWithValue("@methodtype", variables.methodtype);
            cmd.Parameters.AddWithValue("@cheqamount", variables.cheqamount);
            cmd.Parameters.AddWithValue("@paiddate", variables.paiddate);
            cmd.ExecuteNonQuery();
        }
    }

    // Finance

    public void GMOfinanceInsertDetail(PropertiesLayer variables)
    {
        using (cmd = command("GMOfinanceInsertDetail"))
        {
            cmd.Parameters.AddWithValue("@financename", variables.financename);
            cmd.Parameters.AddWithValue("@financeduedate", variables.financeduedate);
            cmd.Parameters.AddWithValue("@financetextarea", variables.financetextarea);
            cmd.Parameters.AddWithValue("@financeamount", variables.financeamount);
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// The finance record in financeid: id, due date, comments, amount, remaining amount.
    /// </summary>
    public DataTable gmofinanceform(PropertiesLayer variables)
    {
        using (cmd = command("gmofinanceform"))
        {
            // The finance id is sent under the name @EmployeeID, as in both finance payment
            // methods below.
            cmd.Parameters.AddWithValue("@EmployeeID", variables.financeid);
            return fill(cmd);
        }
    }

    /// <summary>
    /// A cheque or pay order payment of the finance record in financeid.
    /// </summary>
    public void GMOfinancebillcash(PropertiesLayer variables)
    {
        // Here payodername and payoderdate carry the cheque name and date, unlike the utility and
        // salary payments, which send cheqname and cheqdatetime.
        using (cmd = command("GMOfinancebillcash"))
        {
            cmd.Parameters.AddWithValue("@EmployeeID", variables.financeid);
            cmd.Parameters.AddWithValue("@financeamount", variables.financeamount);
            cmd.Parameters.AddWithValue("@financepaiddate", variables.financepaiddate);
            cmd.Parameters.AddWithValue("@methodtype", variables.methodtype);
            cmd.Parameters.AddWithValue("@cheqno", variables.cheqno);
            cmd.Parameters.AddWithValue("@payodername", variables.payodername);
            cmd.Parameters.AddWithValue("@payoderdate", variables.payoderdate);
            cmd.Parameters.AddWithValue("@bank", variables.bank);
            cmd.Parameters.AddWithValue("@accountowner", variables.accountowner);
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// A cash payment of the finance record in financeid.
    /// </summary>
    public void GMOfinancebillcash2(PropertiesLayer variables)
    {
        // This is the cash version: only the id, amount, paid date and method type are sent, so
        // the cheque fields may be left unset.
        using (cmd = command("GMOfinancebillcash2"))
        {
            cmd.Parameters.AddWithValue("@EmployeeID", variables.financeid);
            cmd.Parameters.AddWithValue("@financeamount", variables.financeamount);
            cmd.Parameters.AddWithValue("@financepaiddate", variables.financepaiddate);
            cmd.Parameters.AddWithValue("@methodtype", variables.methodtype);
            cmd.ExecuteNonQuery();
        }
    }

    // Employees

    public void Seniormanageremployee(PropertiesLayer variables)
    {
        // This sends all twelve employee values in one call. Because hiringdate is sent, it must
        // be set, for the reason given at Duedate.
        using (cmd = command("Seniormanageremployee"))
        {
            cmd.Parameters.AddWithValue("@Empname", variables.Empname);
            cmd.Parameters.AddWithValue("@Empfathername", variables.Empfathername);
            cmd.Parameters.AddWithValue("@cnic", variables.cnic);
            cmd.Parameters.AddWithValue("@Empaddress", variables.Empaddress);
            cmd.Parameters.AddWithValue("@primaryphone", variables.primaryphone);
            cmd.Parameters.AddWithValue("@secondaryphone", variables.secondaryphone);
            cmd.Parameters.AddWithValue("@additionalphone", variables.additionalphone);
            cmd.Parameters.AddWithValue("@hiringdate", variables.hiringdate);
            cmd.Parameters.AddWithValue("@salary", variables.salary);
            cmd.Parameters.AddWithValue("@designation", variables.designation);
            cmd.Parameters.AddWithValue("@branch", variables.branch);
            cmd.Parameters.AddWithValue("@salarytype", variables.salarytype);
            cmd.ExecuteNonQuery();
        }
    }

    public void seniormanagerattendance(PropertiesLayer variables)
    {
        using (cmd = command("seniormanagerattendance"))
        {
            // Entry and leaving times go as full DateTime values next to daydate, so all three
            // must be set.
            cmd.Parameters.AddWithValue("@EID", variables.EID);
            cmd.Parameters.AddWithValue("@daydate", variables.daydate);
            cmd.Parameters.AddWithValue("@entrytime", variables.entrytime);
            cmd.Parameters.AddWithValue("@leavingtime", variables.leavingtime);
            cmd.ExecuteNonQuery();
        }
    }

    public void GMOleave(PropertiesLayer variables)
    {
        using (cmd = command("GMOleave"))
        {
            cmd.Parameters.AddWithValue("@EmployeeID", variables.EmployeeID);
            cmd.Parameters.AddWithValue("@leavedate", variables.leavedate);
            cmd.Parameters.AddWithValue("@leavecomment", variables.leavecomment);
            cmd.ExecuteNonQuery();
        }
    }

    public void seniormanagersalarytype(PropertiesLayer variables)
    {
        using (cmd = command("seniormanagersalarytype"))
        {
            cmd.Parameters.AddWithValue("@EID", variables.EID);
            cmd.Parameters.AddWithValue("@salarytype", variables.salarytype);
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Salary, per-day rate, calculated pay, days in the month and days present of employee
    /// intempid in month strmonth of its latest year that is not after today.
    /// </summary>
    public DataTable empsalpaidform(PropertiesLayer variables)
    {
        using (cmd = command("empsalpaidform"))
        {
            cmd.Parameters.AddWithValue("@strmonth", variables.strmonth);
            cmd.Parameters.AddWithValue("@intempid", variables.intempid);
            return fill(cmd);
        }
    }

    public void GMOsalarypaidinsertform(PropertiesLayer variables)
    {
        // This is the cheque version of a salary payment. Its monthyear string is separate from
        // the strmonth used by empsalpaidform, so the page must set it as well.
        using (cmd = command("GMOsalarypaidinsertform"))
        {
            cmd.Parameters.AddWithValue("@EmployeeID", variables.EmployeeID);
            cmd.Parameters.AddWithValue("@monthyear", variables.monthyear);
            cmd.Parameters.AddWithValue("@paidamount", variables.paidamount);
            cmd.Parameters.AddWithValue("@paiddate", variables.paiddate);
            cmd.Parameters.AddWithValue("@methodtype", variables.methodtype);
            cmd.Parameters.AddWithValue("@cheqno", variables.cheqno);
            cmd.Parameters.AddWithValue("@cheqname", variables.cheqname);
            cmd.Parameters.AddWithValue("@cheqdatetime", variables.cheqdatetime);
            cmd.Parameters.AddWithValue("@bank", variables.bank);
            cmd.Parameters.AddWithValue("@accountowner", variables.accountowner);
            cmd.ExecuteNonQuery();
        }
    }

    public void GMOsalarypaidinsertformcash(PropertiesLayer variables)
    {
        // This is the cash version: it sends the first five values of GMOsalarypaidinsertform and
        // none of the cheque details.
        using (cmd = command("GMOsalarypaidinsertformcash"))
        {
            cmd.Parameters.AddWithValue("@EmployeeID", variables.EmployeeID);
            cmd.Parameters.AddWithValue("@monthyear", variables.monthyear);
            cmd.Parameters.AddWithValue("@paidamount", variables.paidamount);
            cmd.Parameters.AddWithValue("@paiddate", variables.paiddate);
            cmd.Parameters.AddWithValue("@methodtype", variables.methodtype);
            cmd.ExecuteNonQuery();
        }
    }

    // Dashboard: each returns one figure as text

    public string dashboardGMOfuelneed() { return scalar("dashboardGMOfuelneed"); }
    /// <summary>
    /// Each figure opens its own command on the thread's shared connection and goes through
    /// scalar().
    /// </summary>
    public string dashboardGMOinventoryneed() { return scalar("dashboardGMOinventoryneed"); }
    public string dashboardGMOinventorytypeneed() { return scalar("dashboardGMOinventorytypeneed"); }
    public string dashboardGMOunpaidbillrequest() { return scalar("dashboardGMOunpaidbillrequest"); }
    public string dashboardGMOgasbill() { return scalar("dashboardGMOgasbill"); }
    public string dashboardGMOelectbill() { return scalar("dashboardGMOelectbill"); }
    public string dashboardGMOptclbill() { return scalar("dashboardGMOptclbill"); }
    public string dashboardfuelbillpaid() { return scalar("dashboardfuelbillpaid"); }
    public string dashboardGMOgasbillunpaid() { return scalar("dashboardGMOgasbillunpaid"); }
    public string dashboardGMOptclbillunpaid() { return scalar("dashboardGMOptclbillunpaid"); }
    public string dashboardGMOelectbillunpaid() { return scalar("dashboardGMOelectbillunpaid"); }
    public string dashboardfuelbillunpaid() { return scalar("dashboardfuelbillunpaid"); }
    public string dashboardelectduedateunpaid() { return scalar("dashboardelectduedateunpaid"); }
    public string dashboardgasduedateunpaid() { return scalar("dashboardgasduedateunpaid"); }
    public string dashboardptclduedateunpaid() { return scalar("dashboardptclduedateunpaid"); }
    /// <summary>
    /// Like every figure above, this returns "" rather than null when the procedure yields nothing.
    /// </summary>
    public string dashboardfuelduedateunpaid() { return scalar("dashboardfuelduedateunpaid"); }
}
