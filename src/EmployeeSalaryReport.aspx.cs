/*
 * Guards a page behind session values and builds HTML table rows from a salary result set.
 * Page_Load sends any request lacking a session username or password to login.aspx, while
 * getattendance runs the stored procedure sp_GMOCurrentmonthsalarymaintaince, reads seven columns
 * of each record by position and concatenates one tr element per record, HTML-encoding every text
 * cell.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class EmployeeSalaryReport : System.Web.UI.Page
{
    /// <summary>
    /// Instance fields, so each request has its own command and reader.
    /// </summary>
    private SqlCommand cmd;
    private SqlDataReader sdr;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Both session keys must be set; if either is null the request is redirected, and
        // Response.Redirect with one argument ends the response there.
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
        // Stays empty when the procedure returns no rows, so the caller gets an empty string
        // rather than null.
        string attendance = "";
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOCurrentmonthsalarymaintaince";
            cmd.Connection = Getconnected.getconnecting();
            // Columns are read by position, so the procedure must return them in this order: id,
            // name, salary type, days worked, basic salary, salary paid, paid date.
            using (sdr = cmd.ExecuteReader())
            {
                if (sdr.HasRows)
                {
                    while (sdr.Read())
                    {
                        // Ids are read as Int32, the type of the column.
                        int employeeid = Convert.ToInt32(sdr[0]);
                        string employee_name = Convert.ToString(sdr[1]);
                        string salary_type = Convert.ToString(sdr[2]);
                        string days_worked = Convert.ToString(sdr[3]);
                        string basic_salary = Convert.ToString(sdr[4]);
                        string salary_paid = Convert.ToString(sdr[5]);
                        string paid_date = Convert.ToString(sdr[6]);
                        // The integer id goes in unencoded while text is encoded, so a record (7,
                        // "A&B", ...) yields <td>7</td><td>A&amp;B</td> and so on.
                        attendance += "<tr><td>" + employeeid + "</td><td>" + HttpUtility.HtmlEncode(employee_name) + "</td><td>" + HttpUtility.HtmlEncode(salary_type) + "</td><td>" + HttpUtility.HtmlEncode(days_worked) + "</td><td>" + HttpUtility.HtmlEncode(basic_salary) + "</td><td>" + HttpUtility.HtmlEncode(salary_paid) + "</td><td>" + HttpUtility.HtmlEncode(paid_date) + "</td></tr>";
                    }
                }
            }
            return attendance;
        }
    }
}
