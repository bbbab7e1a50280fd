/*
 * Assigns a salary type to an employee. Page_Load turns away requests without session credentials
 * and binds the salary-type and employee lists on first load only. Submit saves the pair through
 * Main and then rebinds both lists, which clears the selections for the next entry.
 */
using System;
using System.Web;

public partial class Generalsalarymaintain : System.Web.UI.Page
{
    PropertiesLayer variables = new PropertiesLayer();
    Main ins = new Main();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] != null && Session["password"] != null)
        {
            // Binding only on the first load keeps a postback from replacing the chosen items
            // before btnsubmit_Click reads them.
            if (!IsPostBack)
            {
                Slctsalary.DataSource = Dropdown.seniormanagersalarytypename();
                Slctsalary.DataTextField = "Text";
                Slctsalary.DataValueField = "Value";
                Slctsalary.DataBind();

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
        // The salary type passes through Int16 and the employee id through Int32; an empty
        // selection throws before the save.
        variables.salarytype = Convert.ToInt16(Slctsalary.Value);
        variables.EID = Convert.ToInt32(Slctemp.Value);
        ins.seniormanagersalarytype(variables);
        Slctsalary.DataSource = Dropdown.seniormanagersalarytypename();
        Slctsalary.DataTextField = "Text";
        Slctsalary.DataValueField = "Value";
        Slctsalary.DataBind();

        Slctemp.DataSource = Dropdown.Getseniormanageremployeename();
        Slctemp.DataTextField = "Text";
        Slctemp.DataValueField = "Value";
        Slctemp.DataBind();
    }
}
