/*
 * Saves a new bill of billing category 2 from its two amounts and due date by calling
 * SeniorManagerInsertBillDetail, after the same session check as the other pages.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class Generalelectricitybillform : System.Web.UI.Page
{
    PropertiesLayer variables = new PropertiesLayer();
    Main electricinsert = new Main();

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
        // txtduedate is a server TextBox, so its Text is parsed in the current culture. An
        // unparsable value throws before anything is saved.
        variables.Duedate = Convert.ToDateTime(txtduedate.Text);
        // This is the same category that ElectricityPaymentform lists for payment.
        variables.Billcategory = 2;
        electricinsert.SeniorManagerInsertBillDetail(variables);
    }
}
