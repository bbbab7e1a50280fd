/*
 * Builds the rows of a paid-salary table. getattendance runs the stored procedure
 * sp_GMOpaidsalarylist and turns each result row into an HTML table row, returning all rows joined
 * as one string. Page_Load only checks the session.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;

public partial class employeepaidsalaryreport : System.Web.UI.Page
{
    /// <summary>
    /// cmd and sdr are reassigned by each getattendance call and disposed by its using blocks.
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
        string str1="";
        // cmd and sdr belong to this page instance, so requests running at the same time do not
        // share them.
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOpaidsalarylist";
            // ExecuteReader requires an open connection, so getconnecting has to return one that
            // is already open.
            cmd.Connection = Getconnected.getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                // With no rows, the loop is skipped and an empty string is returned.
                if (sdr.HasRows)
                {
                    while (sdr.Read())
                    {
                        // The serial number is read as Int32, the type of the column.
                        int sno = Convert.ToInt32(sdr[0]);
                        // Every text cell is HTML-encoded before it is joined into markup. Column
                        // 4 must hold a value Convert.ToDateTime accepts, or the call throws.
                        String EmployeeName = Server.HtmlEncode(Convert.ToString(sdr[1])),
                               SalaryMonth = Server.HtmlEncode(Convert.ToString(sdr[2])), 
                               amount = Server.HtmlEncode(Convert.ToString(sdr[3])),
                               strdate = Server.HtmlEncode(Convert.ToDateTime(sdr[4]).ToLongDateString()),
                               accountholder = Server.HtmlEncode(Convert.ToString(sdr[5])),
                               method = Server.HtmlEncode(Convert.ToString(sdr[6]));
                        // Each row becomes seven cells in reader order, with " Rs" after the
                        // amount, so an amount of 5000 shows as 5000 Rs.
                        str1 += "<tr><td>" + sno + "</td><td>" + EmployeeName + "</td><td>" + SalaryMonth + "</td><td>"  + amount + " Rs</td><td>" + strdate + "</td><td>" + accountholder + "</td><td>" + method + "</td></tr>";
                    }
                }
            }
        }
        return str1;
    }
}
