/*
 * Saves a bill's before-due amount, after-due amount and due date with bill category 1 through
 * Main.SeniorManagerInsertBillDetail. Page_Load only checks that the session holds a username and
 * password.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Generalgasbillform : System.Web.UI.Page
{
    PropertiesLayer variables = new PropertiesLayer();
    Main gasinsert = new Main();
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

    protected void btnsubmit_Click(object sender, EventArgs e)
    {
        variables.Amountwithinduedate = Convert.ToInt64(txtauntbeforeduedate.Value);
        variables.Amountafterduedate = Convert.ToInt64(txtamountafterduedate.Value);
        variables.Duedate = Convert.ToDateTime(txtduedate.Text);
        // Category 1 is fixed here, while the GST payment page works with category 4.
        variables.Billcategory = 1;
        gasinsert.SeniorManagerInsertBillDetail(variables);
    }
}
