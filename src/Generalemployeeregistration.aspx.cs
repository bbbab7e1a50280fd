/*
 * Registers an employee. On the first request it fills the branch, designation and salary-type
 * selects, and on submit it copies the form fields into variables and passes them to
 * Seniormanageremployee. Requests without both session keys go to login.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class Generalemployeeregistration : System.Web.UI.Page
{
    PropertiesLayer variables=new PropertiesLayer();
    Main emp=new Main();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] != null && Session["password"] != null)
        {
            // Binding only on the first request keeps the user's selections across the submit
            // postback.
            if (!IsPostBack)
            {
                Slctbranch.DataSource = Dropdown.GetSeniormanagerbranchname();
                Slctbranch.DataTextField = "Text";
                Slctbranch.DataValueField = "Value";
                Slctbranch.DataBind();

                slctdesignation.DataSource = Dropdown.GetSeniorManagerDesignationname();
                slctdesignation.DataTextField = "Text";
                slctdesignation.DataValueField = "Value";
                slctdesignation.DataBind();

                slctacct.DataSource = Dropdown.GetGMOsalarytype();
                slctacct.DataTextField = "Text";
                slctacct.DataValueField = "Value";
                slctacct.DataBind();

              }
        }
        else
        {
            Response.Redirect("login.aspx");

        }
}
    protected void btnsubmit_Click(object sender, EventArgs e)
    {
        // The text fields are passed on unchecked, but the hiring date, salary and the three
        // select values are converted. Any value that fails to convert throws before
        // Seniormanageremployee runs.
        variables.Empname = txtname.Value;
        variables.Empfathername = txtfathername.Value;
        variables.cnic = txtcnic.Value;
        variables.Empaddress = txtaddress.Value;
        variables.primaryphone = txtprimaryphone.Value;
        variables.secondaryphone = txtseconadoryphone.Value;
        variables.additionalphone = txtadditionalphone.Value;
        variables.hiringdate = Convert.ToDateTime(txthiringdate.Text);
        variables.salary = Convert.ToInt64(txtsalary.Value);
        // The HtmlSelect Value strings must be numeric. The salary type must also fit in a 16-bit
        // integer.
        variables.designation = Convert.ToInt32(slctdesignation.Value);
        variables.branch = Convert.ToInt32(Slctbranch.Value);
        variables.salarytype = Convert.ToInt16(slctacct.Value);
        emp.Seniormanageremployee(variables);
    }
}
