using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class Generalemployeeregistration : System.Web.UI.Page
{
    PropertiesLayer variavbles=new PropertiesLayer();
    Main emp=new Main();
    Dropdown d = new Dropdown();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] != null && Session["password"] != null)
        {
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
        variavbles.Empname = txtname.Value;
        variavbles.Empfathername = txtfathername.Value;
        variavbles.cnic = txtcnic.Value;
        variavbles.Empaddress = txtaddress.Value;
        variavbles.primaryphone = txtprimaryphone.Value;
        variavbles.secondaryphone = txtseconadoryphone.Value;
        variavbles.additionalphone = txtadditionalphone.Value;
        variavbles.hiringdate = Convert.ToDateTime(txthiringdate.Text);
        variavbles.salary = Convert.ToInt64(txtsalary.Value);
        variavbles.designation = Convert.ToInt32(slctdesignation.Value);
        variavbles.branch = Convert.ToInt32(Slctbranch.Value);
        variavbles.salarytype = Convert.ToInt16(slctacct.Value);
        emp.Seniormanageremployee(variavbles);
    }
}
