/*
 * Records a leave entry for an employee chosen from a select that is filled on the first request.
 * On submit it passes the date, employee id and comment to GMOleave.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class Generalmanagerleave : System.Web.UI.Page
{
    PropertiesLayer variables=new PropertiesLayer();
    Main ins=new Main();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] != null && Session["password"] != null)
        {
            if (!IsPostBack)
            {

                // Filled only on the first request so the chosen employee survives the postback.
                Slctemp.DataSource = Dropdown.Getseniormanageremployeename();
                Slctemp.DataTextField = "Text";
                Slctemp.DataValueField = "Value";
                Slctemp.DataBind();

            }
        }
        else
        {
            Response.Redirect("login.aspx");

        }
    }
    protected void btnsubmit_Click(object sender, EventArgs e)
    {
        // The date text and the select value must parse, or the conversion throws before GMOleave
        // is called.
        variables.leavedate = Convert.ToDateTime(txtentrydate.Value);
        variables.EmployeeID = Convert.ToInt32(Slctemp.Value);
        variables.leavecomment = txtcomments.Value;

        ins.GMOleave(variables);
    }
}
