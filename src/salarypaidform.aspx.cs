/*
 * Records a salary payment for an employee and month. Page_Load checks the session and fills the
 * employee, bank and method lists on the first request. Choosing an employee loads that employee's
 * salary figures for the selected month from Main.empsalpaidform, and choosing a method shows or
 * hides the cheque panel. On submit, the panel's visibility picks GMOsalarypaidinsertform with
 * cheque details or GMOsalarypaidinsertformcash without them. Both paths rebind the three lists
 * afterwards.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;


public partial class salarypaidform : System.Web.UI.Page
{
    Main dfc = new Main();
    PropertiesLayer variables = new PropertiesLayer();
    DataTable table = new DataTable();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] != null && Session["password"] != null)
        {
            // Binding only on the first request keeps the selected employee, bank and method
            // across postbacks.
            if (!IsPostBack)
            {
                Slctemp.DataSource = Dropdown.GetGMOsalaryemployeefuelname();
                Slctemp.DataTextField = "Text";
                Slctemp.DataValueField = "Value";
                Slctemp.DataBind();
                slctbank.DataSource = Dropdown.seniormanagerbankname();
                slctbank.DataTextField = "Text";
                slctbank.DataValueField = "Value";
                slctbank.DataBind();
                slctmethod.DataSource = Dropdown.GMOpaymentmethod();
                slctmethod.DataTextField = "Text";
                slctmethod.DataValueField = "Value";
                slctmethod.DataBind();
            }
        }
        else
        {
            Response.Redirect("login.aspx");
        }
    }



    protected void Slctemp_TextChanged(object sender, EventArgs e)
    {
        // The month is taken as it stands at the moment the employee selection changes.
        variables.strmonth = slctmnth.Value;
        variables.intempid = Convert.ToInt32(Slctemp.SelectedValue);
        table = dfc.empsalpaidform(variables);
        if (table.Rows.Count > 0)
        {
            // Columns are written out of order: 0 is the salary, 1 the per-day figure, 2 the
            // calculated amount, 3 the attendance, and 4 the day count. The day count gets " Days
            // Present" appended, so 22 shows as 22 Days Present.
            txtcalculated.Value = table.Rows[0][2].ToString().Trim();
            txtsalary.Value = table.Rows[0][0].ToString().Trim();
            txtperday.Value = table.Rows[0][1].ToString().Trim();
            txtdays.Value = table.Rows[0][4].ToString().Trim() + " Days Present";
            txtattendace.Value = table.Rows[0][3].ToString().Trim();
        }
    }

    protected void slctmethod_TextChanged(object sender, EventArgs e)
    {
        // Indexes 1 and 2 show the cheque panel, 0 and 3 hide it, and any other index leaves it
        // unchanged. btnsubmit_Click reads this visibility to choose its path.
        if (slctmethod.SelectedIndex == 1)
        {
            pnlcheque.Visible = true;
        }
        else if (slctmethod.SelectedIndex == 2)
        {
            pnlcheque.Visible = true;
        }
        else if (slctmethod.SelectedIndex == 3)
        {
            pnlcheque.Visible = false;
        }
        else if (slctmethod.SelectedIndex == 0)
        {
            pnlcheque.Visible = false;
        }
    }

    protected void btnsubmit_Click(object sender, EventArgs e)
    {
        if (pnlcheque.Visible)
        {
            // The month text is joined to its latest year that is not after the server clock, so a
            // January payment for December gets the year before.
            variables.monthyear = slctmnth.Value + (Convert.ToDateTime("1 " + slctmnth.Value + " " + DateTime.Now.Year) > DateTime.Now ? DateTime.Now.Year - 1 : DateTime.Now.Year);
            // The month text and year are joined with no separator, so March and a year Y give
            // "March" followed directly by the digits of Y. The parse above needs month text that
            // Convert.ToDateTime accepts inside "1 month year", or it throws.
            variables.paidamount = Convert.ToInt64(txtamountpaid.Value);
            variables.paiddate = Convert.ToDateTime(txtpaiddate.Value);
            variables.EmployeeID = Convert.ToInt32(Slctemp.SelectedValue);
            variables.methodtype = Convert.ToInt16(slctmethod.SelectedValue);
            variables.accountowner= slctchequeowner.Value;
            variables.cheqno = txtcheqno.Value;
            variables.cheqname = txtcheqname.Value;
            variables.cheqdatetime = Convert.ToDateTime(txtchequedate.Value);
            variables.bank = Convert.ToInt16(slctbank.Value);
            // This save runs only after every conversion above succeeds. A blank or malformed
            // amount, date or id throws first, so nothing is written.
            dfc.GMOsalarypaidinsertform(variables);
            // After the save, the employee, bank and method lists are rebound from their sources.
            Slctemp.DataSource = Dropdown.GetGMOsalaryemployeefuelname();
            Slctemp.DataTextField = "Text";
            Slctemp.DataValueField = "Value";
            Slctemp.DataBind();
            slctbank.DataSource = Dropdown.seniormanagerbankname();
            slctbank.DataTextField = "Text";
            slctbank.DataValueField = "Value";
            slctbank.DataBind();
            slctmethod.DataSource = Dropdown.GMOpaymentmethod();
            slctmethod.DataTextField = "Text";
            slctmethod.DataValueField = "Value";
            slctmethod.DataBind();
        }
        else if (!pnlcheque.Visible)
        {
            // This uses the same month-year rule as the cheque path. The cash save leaves out the
            // cheque number, name, date, bank and owner.
            variables.monthyear = slctmnth.Value + (Convert.ToDateTime("1 " + slctmnth.Value + " " + DateTime.Now.Year) > DateTime.Now ? DateTime.Now.Year - 1 : DateTime.Now.Year);
            variables.paidamount = Convert.ToInt64(txtamountpaid.Value);
            variables.paiddate = Convert.ToDateTime(txtpaiddate.Value);
            variables.EmployeeID = Convert.ToInt32(Slctemp.SelectedValue);
            variables.methodtype = Convert.ToInt16(slctmethod.SelectedValue);
            // A blank or malformed amount, date or id throws during the conversions above, before
            // this save runs.
            dfc.GMOsalarypaidinsertformcash(variables);
            // After the save, the three lists are rebound from their sources, as on the cheque
            // path.
            Slctemp.DataSource = Dropdown.GetGMOsalaryemployeefuelname();
            Slctemp.DataTextField = "Text";
            Slctemp.DataValueField = "Value";
            Slctemp.DataBind();
            slctbank.DataSource = Dropdown.seniormanagerbankname();
            slctbank.DataTextField = "Text";
            slctbank.DataValueField = "Value";
            slctbank.DataBind();
            slctmethod.DataSource = Dropdown.GMOpaymentmethod();
            slctmethod.DataTextField = "Text";
            slctmethod.DataValueField = "Value";
            slctmethod.DataBind();
        }
    }
}
