/*
 * Saves a general GST bill entered by hand. After the session check, submit reads the two amounts
 * as Int64 and the due date and passes them to Main in one call, setting no bill category, unlike
 * the PTCL form.
 */
using System;
using System.Web;

public partial class GeneralGSTbillform : System.Web.UI.Page
{
    PropertiesLayer variables = new PropertiesLayer();
    Main gst = new Main();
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


        gst.GMOGSTinsertformcash(variables);

    }
}
