/*
 * Records payments against a finance entry. Page_Load checks the session and fills the entry, bank
 * and method lists on the first request. Choosing an entry loads its due date, comments, amount
 * and remaining value from Main.gmofinanceform, and choosing a method shows or hides the cheque
 * panel. On submit, the panel's visibility picks the cheque path, which calls GMOfinancebillcash
 * with cheque details, or the cash path, which calls GMOfinancebillcash2 without them.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;

public partial class financepaymentform : System.Web.UI.Page
{
    Main dfc = new Main();
    PropertiesLayer variables = new PropertiesLayer();
    DataTable table = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] != null && Session["password"] != null)
        {
            // Binding only on the first request keeps the user's selections across postbacks.
            if (!IsPostBack)
            {
                Slctbil.DataSource = Dropdown.GetGMOfinance();
                Slctbil.DataTextField = "Text";
                Slctbil.DataValueField = "Value";
                Slctbil.DataBind();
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




    protected void btnsubmit_Click(object sender, EventArgs e)
    {
        if (pnlcheque.Visible)
        {
            // A save happens only when the paid amount is no more than the amount field. In each
            // path, the less-than and equal branches set the same fields and call the same method.
            // For an amount of 1000, paying 400 or 1000 saves, and paying 1200 saves nothing.
            if (Convert.ToInt64(txtamoount.Value) > Convert.ToInt64(txtamountpaid.Value))
            {
                // The cheque date and paid date are read through Text and throw if the text is not
                // a date.
                variables.payoderdate = Convert.ToDateTime(txtchequedate.Text);
                variables.payodername = txtcheqname.Value;
                variables.financeamount = Convert.ToInt64(txtamountpaid.Value);
                variables.financepaiddate = Convert.ToDateTime(txtpaiddate.Text);
                variables.bank = Convert.ToInt16(slctbank.Value);
                variables.accountowner = slctchequeowner.Value;
                variables.financeid = Convert.ToInt32(Slctbil.SelectedValue);
                variables.methodtype = Convert.ToInt16(slctmethod.SelectedValue);
                variables.cheqno = txtcheqno.Value;
                dfc.GMOfinancebillcash(variables);
            }
            else if (Convert.ToInt64(txtamoount.Value) == Convert.ToInt64(txtamountpaid.Value))
            {
                variables.payoderdate = Convert.ToDateTime(txtchequedate.Text);
                variables.payodername = txtcheqname.Value;
                variables.financeamount = Convert.ToInt64(txtamountpaid.Value);
                variables.financepaiddate = Convert.ToDateTime(txtpaiddate.Text);
                variables.bank = Convert.ToInt16(slctbank.Value);
                variables.accountowner = slctchequeowner.Value;
                variables.financeid = Convert.ToInt32(Slctbil.SelectedValue);
                variables.methodtype = Convert.ToInt16(slctmethod.SelectedValue);
                variables.cheqno = txtcheqno.Value;
                dfc.GMOfinancebillcash(variables);
            }
        }
        else if (!pnlcheque.Visible)
        {

            if (Convert.ToInt64(txtamoount.Value) > Convert.ToInt64(txtamountpaid.Value))
            {
                // The cash path leaves the cheque date, name, bank and owner unset, but still
                // copies txtcheqno into cheqno.
                variables.financeamount = Convert.ToInt64(txtamountpaid.Value);
                variables.financepaiddate = Convert.ToDateTime(txtpaiddate.Text);
                variables.financeid = Convert.ToInt32(Slctbil.SelectedValue);
                variables.methodtype = Convert.ToInt16(slctmethod.SelectedValue);
                variables.cheqno = txtcheqno.Value;
                dfc.GMOfinancebillcash2(variables);
            }
            else if (Convert.ToInt64(txtamoount.Value) == Convert.ToInt64(txtamountpaid.Value))
            {
                variables.financeamount = Convert.ToInt64(txtamountpaid.Value);
                variables.financepaiddate = Convert.ToDateTime(txtpaiddate.Text);
                variables.financeid = Convert.ToInt32(Slctbil.SelectedValue);
                variables.methodtype = Convert.ToInt16(slctmethod.SelectedValue);
                variables.cheqno = txtcheqno.Value;
                dfc.GMOfinancebillcash2(variables);
            }
        }
    }
    protected void slctmethod_TextChanged(object sender, EventArgs e)
    {
        // Indexes 1 and 2 show the cheque panel, 0 and 3 hide it, and any other index leaves it
        // unchanged.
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

    protected void Slctbil_TextChanged(object sender, EventArgs e)
    {
        variables.financeid = Convert.ToInt32(Slctbil.SelectedValue);
        table = dfc.gmofinanceform(variables);
        // With no row, the fields keep their earlier values. Column 0 is not read, and columns 1
        // to 4 fill the due date, comments, amount and remaining fields.
        if (table.Rows.Count > 0)
        {
            txtduedate.Value = Convert.ToDateTime(table.Rows[0][1]).ToLongDateString().Trim();
            txtcomments.Value = table.Rows[0][2].ToString().Trim();
            // The amount filled here is the figure btnsubmit_Click compares the paid amount
            // against.
            txtamoount.Value = table.Rows[0][3].ToString().Trim();
            txtremaining.Value = table.Rows[0][4].ToString().Trim();
        }
    }

   

}
