using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;

public partial class financepartiallypaidchequepayoderreport : System.Web.UI.Page
{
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
    /// Uses the same cmd and sdr pattern as the paid salary report; each request has its own
    /// command and reader.
    /// </summary>
    public string getattendance()
    {
        string str1 = "";
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOfetchpaidchequepartiallypaidfinancereport";
            cmd.Connection = Getconnected.getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                if (sdr.HasRows)
                {
                    while (sdr.Read())
                    {
                        // The serial number is read as a 32-bit value, the type of the column.
                        int sno = Convert.ToInt32(sdr[0]);
                        String payee = Server.HtmlEncode(Convert.ToString(sdr[1])),
                               comments = Server.HtmlEncode(Convert.ToString(sdr[2])),
                               financeamount = Server.HtmlEncode(Convert.ToString(sdr[3])), 
                               paidamount = Server.HtmlEncode(Convert.ToString(sdr[4])),
                               strduedate = Server.HtmlEncode(Convert.ToDateTime(sdr[5]).ToLongDateString()),
                               chequeno = Server.HtmlEncode(Convert.ToString(sdr[6])),
                               stramountpaiddate = Server.HtmlEncode(Convert.ToDateTime(sdr[7]).ToShortDateString()),
                                totalpaid = Server.HtmlEncode(Convert.ToString(sdr[8])),
                               remaining = Server.HtmlEncode(Convert.ToString(sdr[9])),
                               method = Server.HtmlEncode(Convert.ToString(sdr[10]));
                        // Cells are written in a different order from the reader columns: remaining
                        // goes before totalpaid, and the paid date comes after both. The header
                        // markup has to follow this order.
                        str1 += "<tr><td>" + sno + "</td><td>" + payee + "</td><td>" + comments + "</td><td>" + financeamount + " Rs</td><td>" + paidamount + " Rs</td><td>" + strduedate + "</td><td>" + chequeno + "</td><td>" + remaining + "</td><td>" + totalpaid + "</td><td>" + stramountpaiddate + "</td><td>" + method + "</td></tr>";

                    }
                }
            }
        }
        return str1;
    }
}
