/*
 * Checks the session and exposes getattendance. That method runs
 * sp_GMOfetchpartiallypaidfinancereport and returns its rows as ten-cell HTML table rows in one
 * string.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;

public partial class financepartiallypaidreport : System.Web.UI.Page
{

    /// <summary>
    /// Reassigned and disposed by the using blocks in each getattendance call.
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



    /// <summary>
    /// Returns an empty string when the procedure yields no rows.
    /// </summary>
    public String getattendance()
    {
        string content = "";
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOfetchpartiallypaidfinancereport";
            // The connection must be open for ExecuteReader to run.
            cmd.Connection = Getconnected.getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                if (sdr.HasRows == true)
                {
                    while (sdr.Read())
                    {
                        // Ten columns are read by position. The id and the dates at 3 and 6 must
                        // be non-NULL, since their Convert calls throw on DBNull.
                        int FinanceId = Convert.ToInt32(sdr[0]);
                        String Payee = Convert.ToString(sdr[1]);

                        String Comments = Convert.ToString(sdr[2]);
                       
                        // The paid date comes from column 3 and is shown in short format. The due
                        // date from column 6 uses long format.
                        String Paiddate = Convert.ToDateTime(sdr[3]).ToShortDateString();
                        // Amount and CPaid stay strings and, unlike the fully paid report, get no
                        // " Rs" suffix.
                        String Amount = Convert.ToString(sdr[4]);
                        String CPaid = Convert.ToString(sdr[5]);
                        
                        String Duedate = Convert.ToDateTime(sdr[6]).ToLongDateString();

                        String Chequeno = Convert.ToString(sdr[7]);
                        
                        String Paymentmethod = Convert.ToString(sdr[8]);
                        String Bank = Convert.ToString(sdr[9]);


                        // Cells are written in the same order the columns were read. Every value
                        // except the integer id is HTML-encoded.
                        content = content + "<tr><td>" + FinanceId + "</td><td>" + HttpUtility.HtmlEncode(Payee) + "</td><td>" + HttpUtility.HtmlEncode(Comments) + "</td><td>" +HttpUtility.HtmlEncode(Paiddate)+"</td><td>"+ HttpUtility.HtmlEncode(Amount) + "</td><td>" + HttpUtility.HtmlEncode(CPaid) + "</td><td>" + HttpUtility.HtmlEncode(Duedate) + "</td><td>"+ HttpUtility.HtmlEncode(Chequeno) + "</td><td>" +HttpUtility.HtmlEncode(Paymentmethod)+"</td><td>"+ HttpUtility.HtmlEncode(Bank) + "</td></tr>";
                    }
                }


            }


            return content;
        }
    }
}
