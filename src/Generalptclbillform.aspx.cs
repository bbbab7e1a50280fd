/*
 * Saves a PTCL bill entered by hand. After the session check, submit reads both due amounts as
 * Int64 and the due date, sets the bill category to 3 and passes everything to Main in one call;
 * an empty or non-integer amount makes Convert throw before the save.
 */
using System;
using System.Web;

public partial class Generalptclbillform : System.Web.UI.Page
{
    PropertiesLayer variables = new PropertiesLayer();
    Main ptclinsert = new Main();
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
        variables.Billcategory = 3;
        ptclinsert.SeniorManagerInsertBillDetail(variables);
    }
}
