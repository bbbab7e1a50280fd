/*
 * Records payments against utility bills of category 4. Page_Load checks the session and, on the
 * first request, fills the bill, bank and payment-method lists. Choosing a bill loads its
 * before-due amount, after-due amount and due date through Main.utilitybill, and choosing a method
 * shows or hides the cheque panel. On submit, that panel's visibility picks the cheque path or the
 * cash path. Each path sets a bill status from the amount paid, saves through Main and rebinds all
 * three lists.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;

public partial class GSTPaymentform : System.Web.UI.Page
{
    Main dfc = new Main();
    PropertiesLayer variables = new PropertiesLayer();
    DataTable table = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] != null && Session["password"] != null)
        {
            // BILLINGCATEGORY is set on every request, before the IsPostBack test. This way the
            // shared variables object carries category 4 into every call to
            // Dropdown.gmoutilitybill, including the rebinding after a submit.
            variables.BILLINGCATEGORY = 4;
            // Binding only on the first request keeps the user's selections across postbacks.
            // Rebinding here would replace the lists before the change and click handlers read
            // them.
            if (!IsPostBack)
            {
                Slctbill.DataSource = Dropdown.gmoutilitybill(variables);
                Slctbill.DataTextField = "Text";
                Slctbill.DataValueField = "Value";
                Slctbill.DataBind();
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

    protected void slctmethod_TextChanged(object sender, EventArgs e)
    {
        // Indexes 1 and 2 show the cheque panel, and 0 and 3 hide it. Any other index leaves the
        // panel as it was. btnsubmit_Click reads this visibility to choose its path.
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

    protected void Slctbill_TextChanged(object sender, EventArgs e)
    {
        // The lookup takes the selected bill's id and this page's category, 4.
        variables.UBID = Convert.ToInt32(Slctbill.SelectedValue);
        variables.billcategory = 4;
        table = dfc.utilitybill(variables);
        // With no matching row, the three fields keep whatever they held before.
        if (table.Rows.Count > 0)
        {
            // Columns are read by position. Column 0 fills the before-due field, column 1 the
            // after-due field, and column 2 the due date, shown as a long date string.
            txtauntbeforeduedate.Value = table.Rows[0][0].ToString().Trim();
            txtamountafterduedate.Value = table.Rows[0][1].ToString().Trim();
            txtduedate.Value = Convert.ToDateTime(table.Rows[0][2]).ToLongDateString().Trim();
        }
    }

    protected void btnsubmit_Click(object sender, EventArgs e)
    {
        if (pnlcheque.Visible)
        {
            // With a cheque, the bill is marked status 3 if the amount paid is less than both
            // the before-due and after-due figures, and status 2 otherwise. For example, with 1000
            // before and 1100 after, paying 1000 gives status 2, and paying 999 gives status 3.
            if (Convert.ToInt64(txtauntbeforeduedate.Value) > Convert.ToInt64(txtamount.Value) && Convert.ToInt64(txtamountafterduedate.Value) > Convert.ToInt64(txtamount.Value))
            {
                variables.billstatus = 3;
            }
            else
            {
                variables.billstatus = 2;
            }

            // UBID and utilitybill both receive the selected bill id.
            variables.UBID = Convert.ToInt32(Slctbill.SelectedValue);
            variables.methodno = txtcheqno.Value;
            variables.cheqname = txtcheqname.Value;
            variables.cheqdatetime = Convert.ToDateTime(txtchequedate.Value);
            variables.cheqamount = Convert.ToInt64(txtamount.Value);
            variables.paiddate = Convert.ToDateTime(txtpaiddate.Value);
            variables.bank = Convert.ToInt16(slctbank.Value);
            variables.methodtype = Convert.ToInt16(slctmethod.SelectedValue);
            variables.utilitybill = Convert.ToInt32(Slctbill.SelectedValue);
            variables.accountowner = slctchequeowner.Value;
            // The status test above also converts the before-due and after-due fields. If any of
            // those, the amount or a date is blank or malformed, a conversion throws before this
            // save runs.
            dfc.GMOutilitybillpaid(variables);
            // Rebinding passes the same variables object, which now holds the payment fields just
            // set, back into Dropdown.gmoutilitybill.
            Slctbill.DataSource = Dropdown.gmoutilitybill(variables);
            Slctbill.DataTextField = "Text";
            Slctbill.DataValueField = "Value";
            Slctbill.DataBind();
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
            // The cash path uses the opposite test. Status 2 is set when the amount reaches one of
            // the two figures, so 1000 or more against 1000 and 1100 gives status 2, and any lower
            // amount gives status 3.
            if (Convert.ToInt64(txtauntbeforeduedate.Value) <= Convert.ToInt64(txtamount.Value) || Convert.ToInt64(txtamountafterduedate.Value) <= Convert.ToInt64(txtamount.Value))
            {
                variables.billstatus = 2;
            }
            else
            {
                variables.billstatus = 3;
            }
            // The cash path sets only the bill id, amount, paid date and method. It leaves the
            // cheque number, name, date, bank and owner unset before calling GMOutilitybillcash.
            variables.UBID = Convert.ToInt32(Slctbill.SelectedValue);
            variables.cheqamount = Convert.ToInt64(txtamount.Value);
            variables.paiddate = Convert.ToDateTime(txtpaiddate.Value);
            variables.methodtype = Convert.ToInt16(slctmethod.SelectedValue);
            variables.utilitybill = Convert.ToInt32(Slctbill.SelectedValue);
            dfc.GMOutilitybillcash(variables);
            Slctbill.DataSource = Dropdown.gmoutilitybill(variables);
            Slctbill.DataTextField = "Text";
            Slctbill.DataValueField = "Value";
            Slctbill.DataBind();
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
