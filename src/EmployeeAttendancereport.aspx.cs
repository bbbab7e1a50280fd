/*
 * Checks the session and exposes getattendance, which runs the stored procedure
 * sp_GMOattandancesheet and returns its rows as HTML table-row markup in one string.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;

public partial class EmployeeAttendancereport : System.Web.UI.Page
{

    /// <summary>
    /// Reassigned and disposed by the using blocks on each call to getattendance.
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
            cmd.CommandText = "sp_GMOattandancesheet";
            // The connection from Getconnected.getconnecting must already be open, because
            // ExecuteReader needs an open connection.
            cmd.Connection = Getconnected.getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                if (sdr.HasRows == true)
                {
                    while (sdr.Read())
                    {
                        // Columns are read by position: id, name, date, branch and status. A NULL
                        // in the id or date column makes the Convert call throw.
                        int EmployeeId = Convert.ToInt32(sdr[0]);
                        String EmployeeName = Convert.ToString(sdr[1]);

                        String day = Convert.ToDateTime(sdr[2]).ToLongDateString();
                        String Branch = Convert.ToString(sdr[3]);
                     
                        String Status = Convert.ToString(sdr[4]);


                        // Text columns are HTML-encoded and the integer id is written as it is.
                        // Each row is appended through string concatenation.
                        content = content + "<tr><td>" + EmployeeId + "</td><td>" + HttpUtility.HtmlEncode(EmployeeName) + "</td><td>"+HttpUtility.HtmlEncode(day)+"</td><td>" + HttpUtility.HtmlEncode(Branch) + "</td><td>" + HttpUtility.HtmlEncode(Status) + "</td></tr>";
                    }
                }


            }


            return content;
        }
    }
}
