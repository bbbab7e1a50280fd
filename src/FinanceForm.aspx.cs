/*
 * Records a finance entry for a signed-in session. The submit handler copies the payee, due date,
 * comments and amount from the form into a PropertiesLayer object and passes it to
 * Main.GMOfinanceInsertDetail.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class FinanceForm : System.Web.UI.Page
{
    Main dfc = new Main();
    PropertiesLayer variables = new PropertiesLayer();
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
        variables.financename = txtpaymentto.Value;
        variables.financeduedate = Convert.ToDateTime(txtduedate.Text);
        variables.financetextarea = txtcomments.Value;
        // Convert.ToInt64 throws on blank or non-numeric text, so a bad amount stops the handler
        // before the insert runs.
        variables.financeamount = Convert.ToInt64(txtamount.Value);
        dfc.GMOfinanceInsertDetail(variables);
        
    }
    
    
}
