/*
 * Lists partially paid utility bills for signed-in users. Page_Load redirects to login.aspx
 * without session credentials, and getbill turns each row of the partially-paid procedure into an
 * HTML table row, returning an empty string when there are none.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;

public partial class utilitypartiallypaidreport : System.Web.UI.Page
{
    /// <summary>
    /// These fields are kept per page instance, so each request has its own.
    /// </summary>
    private SqlCommand cmd;
    private SqlDataReader sdr;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] != null && Session["password"] != null)
        {
        }
        else
        {
            Response.Redirect("login.aspx");
        }

    }
    public string getbill()
    {
        string rowdata = "";
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOpartiallypaidutilitybillreport";
            cmd.Connection = Getconnected.getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                if (sdr.HasRows == true)
                {
                    while (sdr.Read() == true)
                    {
                        // The id is read as Int32, the type it is stored in.
                        int id = Convert.ToInt32(sdr[0]);
                        string category = Convert.ToString(sdr[1]);
                        // Amounts are read through ToInt64, the type they are stored in.
                        long PeriodBillAmount = Convert.ToInt64(sdr[2]);
                        // A DBNull in either amount column makes Convert.ToInt64 throw.
                        long PaidAmount = Convert.ToInt64(sdr[3]);
                        // Both dates throw on DBNull, while status and last paid use ToString, so
                        // a DBNull in either of those becomes an empty cell.
                        string billdate = Convert.ToDateTime(sdr[4]).ToLongDateString();
                        string duedate = Convert.ToDateTime(sdr[5]).ToLongDateString();
                        string status = sdr[6].ToString();
                        string lastpaid = sdr[7].ToString();
                        // The two amounts are longs, inserted without encoding and with " Rs"
                        // appended; a row with 5000 billed and 2000 paid shows "5000 Rs" and "2000
                        // Rs".
                        rowdata = rowdata + "<tr><td>" + id + "</td><td>" + HttpUtility.HtmlEncode(category) + "</td><td>" + PeriodBillAmount + " Rs</td><td>" + PaidAmount + " Rs</td><td>" + HttpUtility.HtmlEncode(billdate) + "</td><td>" + HttpUtility.HtmlEncode(duedate) + "</td><td>" + HttpUtility.HtmlEncode(status) + "</td><td>" + HttpUtility.HtmlEncode(lastpaid) + "</td></tr>";
                    }
                }
            }
        }
        return rowdata;
    }
}
