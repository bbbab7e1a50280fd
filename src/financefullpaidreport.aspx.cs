/*
 * Shows the fully paid finance report to signed-in users. Page_Load only checks the session and
 * redirects to login.aspx when credentials are missing. getattendance runs the paid-report
 * procedure and returns one HTML table row per record, or an empty string when there are none.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
public partial class financefullpaidreport : System.Web.UI.Page
{
    /// <summary>
    /// Instance fields, so each request to this page has its own.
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
    public string getattendance()
    {
        string rowdata = "";
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOfetchpaidfinancereport";
            cmd.Connection = Getconnected.getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                if (sdr.HasRows == true)
                {
                    while (sdr.Read() == true)
                    {
                        // The nine columns are, in order: id, payee, method, paid date, cheque
                        // name, cheque amount, cheque date, bank and status.
                        int id = Convert.ToInt32(sdr[0]);
                        string payee = Convert.ToString(sdr[1]);
                        string methodtype = Convert.ToString(sdr[2]);
                        // The paid date uses the short date format and the cheque date the long
                        // one, both in the current culture.
                        string paiddate = Convert.ToDateTime(sdr[3]).ToShortDateString();
                        string cheqname = Convert.ToString(sdr[4]);
                        string cheqamount = Convert.ToString(sdr[5]);
                        // Convert.ToDateTime throws on DBNull, so for a payment with no cheque date
                        // the procedure gives its paid date.
                        string cheqdatetime = Convert.ToDateTime(sdr[6]).ToLongDateString();
                        string bankname = Convert.ToString(sdr[7]);
                        string status = Convert.ToString(sdr[8]);
                        // Every text cell is HTML-encoded; the id is an int and is inserted as is.
                        rowdata = rowdata + "<tr><td>" + id + "</td><td>" + HttpUtility.HtmlEncode(payee) + "</td><td>" + HttpUtility.HtmlEncode(methodtype) + "</td><td>" + HttpUtility.HtmlEncode(paiddate) + "</td><td>" + HttpUtility.HtmlEncode(cheqname) + "</td><td>" + HttpUtility.HtmlEncode(cheqamount) + "</td><td>" + HttpUtility.HtmlEncode(cheqdatetime) + "</td><td>" + HttpUtility.HtmlEncode(bankname) + "</td><td>" + HttpUtility.HtmlEncode(status) + "</td></tr>";
                    }
                }
            }
        }
        return rowdata;
    }
}
