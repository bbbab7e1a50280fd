/*
 * Checks the session and exposes getbill. getbill runs sp_GMOutilitypaidbillreport and turns each
 * returned row into one HTML table row, returning them all as a single string.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;

public partial class Utilitybillreport : System.Web.UI.Page
{

    /// <summary>
    /// Reassigned and disposed by the using blocks in each getbill call.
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
    /// Returns an empty string when the procedure returns no rows.
    /// </summary>
    public String getbill()
    {
        string content = "";
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOutilitypaidbillreport";
            // The connection must come back open, since ExecuteReader needs an open connection.
            cmd.Connection = Getconnected.getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                if (sdr.HasRows == true)
                {
                    while (sdr.Read())
                    {
                        // Seven columns are read by position. The id, amount and both dates must
                        // be non-NULL, because the Convert calls throw on DBNull.
                        int utilitybillid = Convert.ToInt32(sdr[0]);
                        String BillingCategory = Convert.ToString(sdr[1]);

                        // The amount is read as a 64-bit integer and later written with a " Rs"
                        // suffix.
                        long Amount = Convert.ToInt64(sdr[2]);
                        String Billdate = Convert.ToDateTime(sdr[3]).ToLongDateString();
                        String Duedate = Convert.ToDateTime(sdr[4]).ToLongDateString();

                        // Columns 5 and 6 use ToString, so a NULL becomes an empty cell instead of
                        // throwing.
                        String Paidbill = sdr[5].ToString();
                        String Billstatus = sdr[6].ToString();


                        // The numeric id and amount are written as they are, and the text columns
                        // are HTML-encoded. Cells follow the read order.
                        content = content + "<tr><td>" + utilitybillid + "</td><td>" + HttpUtility.HtmlEncode(BillingCategory) + "</td><td>" +Amount+" Rs</td><td>" +HttpUtility.HtmlEncode(Billdate)+"</td><td>"+HttpUtility.HtmlEncode(Duedate)+"</td><td>"+HttpUtility.HtmlEncode(Paidbill)+"</td><td>"+HttpUtility.HtmlEncode(Billstatus)+"</td></tr>";
                    }
                }


            }


            return content;
        }
    }
}
