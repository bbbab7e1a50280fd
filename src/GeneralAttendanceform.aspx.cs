/*
 * Records one attendance entry for a chosen employee. Page_Load checks the session and fills the
 * employee list on the first request. The submit handler parses the entry time, leaving time and
 * date, then passes them with the employee id to Main.seniormanagerattendance.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class GeneralAttendanceform : System.Web.UI.Page
{
    PropertiesLayer variables = new PropertiesLayer();
    Main ins = new Main();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] != null && Session["password"] != null)
        {
            if (!IsPostBack)
            {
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
        // Each Convert.ToDateTime throws on text it cannot parse, which stops the handler before
        // the save.
        variables.entrytime = Convert.ToDateTime(txtentrytime.Value);
        variables.leavingtime = Convert.ToDateTime(txtleaving.Value);
        variables.daydate = Convert.ToDateTime(txtentrydate.Value);
        // The employee id comes from Value and is converted with Convert.ToInt32.
        variables.EID = Convert.ToInt32(Slctemp.Value);
        ins.seniormanagerattendance(variables);
    }
}
