/*
 * Shows the unpaid finance report to signed-in users. Page_Load redirects to login.aspx without
 * session credentials, and getattendance runs the unpaid-report procedure and returns one HTML
 * table row per record, or an empty string when there are none. The class name differs from the
 * file name.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
public partial class financeunpaidreport : System.Web.UI.Page
{
    /// <summary>
    /// Per page instance, so each request to this page has its own command and reader.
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
            cmd.CommandText = "sp_GMOfetchunpaidfinancereport";
            cmd.Connection = Getconnected.getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                if (sdr.HasRows == true)
                {
                    while (sdr.Read() == true)
                    {
                        // Ids are read as Int32, the type of the column.
                        int id = Convert.ToInt32(sdr[0]);
                        string payee = Convert.ToString(sdr[1]);
                        // The entry date is reformatted as a long date and throws on DBNull. The
                        // due date at column 5 is shown as the reader's string, so a null due date
                        // becomes an empty cell.
                        string entrydate = Convert.ToDateTime(sdr[2]).ToLongDateString();
                        string amount = Convert.ToString(sdr[3]);
                        // Column 4 is shown as is next to the amount, with no currency suffix.
                        string remaining = Convert.ToString(sdr[4]);
                        string duedate = Convert.ToString(sdr[5]);
                        rowdata = rowdata + "<tr><td>" + id + "</td><td>" + HttpUtility.HtmlEncode(payee) + "</td><td>" + HttpUtility.HtmlEncode(entrydate) + "</td><td>" + HttpUtility.HtmlEncode(amount) + "</td><td>" + HttpUtility.HtmlEncode(remaining) + "</td><td>" + HttpUtility.HtmlEncode(duedate) + "</td></tr>";
                    }
                }
            }
        }
        return rowdata;
    }
}
