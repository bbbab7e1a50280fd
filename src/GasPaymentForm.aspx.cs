/*
 * Records a payment against a utility bill for one billing category, either by cheque or in cash.
 * Page_Load turns away requests without session credentials and, on first load, fills the bill,
 * bank and method lists. Choosing a bill loads its two due amounts and due date into the form, and
 * choosing a method shows or hides the cheque panel. On submit, the panel's visibility picks the
 * cheque or cash branch. Each branch compares the entered amount with the due amounts to set a
 * status, saves through Main and rebinds the three lists.
 */
using System;
using System.Web;
using System.Data;

public partial class GasPaymentForm : System.Web.UI.Page
{
    /// <summary>
    /// A new instance is created with each page instance, so values set in one request are gone in
    /// the next; Page_Load sets the category again every time.
    /// </summary>
    PropertiesLayer variables = new PropertiesLayer();
    Main dfc = new Main();
    DataTable table = new DataTable();


    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] != null && Session["password"] != null)
        {
            // This runs on postbacks too, so the category is in place when btnsubmit_Click rebinds
            // the bill list from the same object.
            variables.BILLINGCATEGORY = 1;
            // Binding only on the first load keeps a postback from resetting the user's selections
            // before the handlers read them.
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
    /// <summary>
    /// Indices 1 and 2 show the cheque fields and 0 and 3 hide them; any other index leaves the
    /// panel as it was. The visibility set here decides which branch btnsubmit_Click takes.
    /// </summary>
    protected void slctmethod_TextChanged(object sender, EventArgs e)
    {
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


        // The lookup takes the selected bill's id and this page's category.
        variables.UBID = Convert.ToInt32(Slctbill.SelectedValue);
        variables.billcategory = 1;
        table = dfc.utilitybill(variables);
        // Only row 0 is read: column 0 is the amount before the due date, 1 the amount after and 2
        // the due date. With no rows the three fields keep their previous values.
        if (table.Rows.Count > 0)
        {
            txtauntbeforeduedate.Value = table.Rows[0][0].ToString().Trim();
            txtamountafterduedate.Value = table.Rows[0][1].ToString().Trim();
            txtduedate.Value = Convert.ToDateTime(table.Rows[0][2]).ToLongDateString().Trim();
        }







    }

    protected void btnsubmit_Click(object sender, EventArgs e)
    {
        // Both amount fields and the paid amount must hold whole numbers, since Convert.ToInt64
        // throws on an empty or decimal string, so a bill has to be selected before submitting.
        if (pnlcheque.Visible == true)
        {
            // Status 3 when both due amounts exceed the cheque, else 2; for example with 5000
            // before, 5200 after and 5000 paid gives 2, and 4999 paid gives 3.
            if (Convert.ToInt64(txtauntbeforeduedate.Value) > Convert.ToInt64(txtamount.Value) && Convert.ToInt64(txtamountafterduedate.Value) > Convert.ToInt64(txtamount.Value))
            {
                variables.billstatus = 3;
            }
            else
            {
                variables.billstatus = 2;
            }
            variables.UBID = Convert.ToInt32(Slctbill.SelectedValue);
            variables.methodno = txtcheqno.Value;
            variables.cheqname = txtcheqname.Value;
            variables.cheqdatetime = Convert.ToDateTime(txtchequedate.Value);
            variables.cheqamount = Convert.ToInt64(txtamount.Value);
            variables.paiddate = Convert.ToDateTime(txtpaiddate.Value);
            // The bank and method ids go through Int16, so an empty value here throws before
            // anything is saved.
            variables.bank = Convert.ToInt16(slctbank.Value);
            variables.methodtype = Convert.ToInt16(slctmethod.SelectedValue);
            variables.utilitybill = Convert.ToInt32(Slctbill.SelectedValue);
            variables.accountowner = slctchequeowner.Value;

            // The save comes first; the three lists are then rebound from fresh queries, which
            // clears their selections and relies on the category set in Page_Load.
            dfc.GMOutilitybillpaid(variables);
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
        else if (pnlcheque.Visible == false)
        {
            // Cash is status 2 if the amount reaches one of the two due amounts, as with a cheque;
            // for example 5000 or more against 5000 gives 2, and 4999 gives 3.
            if (Convert.ToInt64(txtauntbeforeduedate.Value) <= Convert.ToInt64(txtamount.Value) || (Convert.ToInt64(txtamountafterduedate.Value)) <= Convert.ToInt64(txtamount.Value))
            {

                variables.billstatus = 2;
            }
            else
            {
                variables.billstatus = 3;
            }
            variables.UBID = Convert.ToInt32(Slctbill.SelectedValue);
            // The cash amount goes into the same cheqamount field; no cheque, bank or owner values
            // are set on this path.
            variables.cheqamount = Convert.ToInt64(txtamount.Value);
            variables.paiddate = Convert.ToDateTime(txtpaiddate.Value);
            variables.methodtype = Convert.ToInt16(slctmethod.SelectedValue);
            variables.utilitybill = Convert.ToInt32(Slctbill.SelectedValue);

            // The cash routine is called instead of GMOutilitybillpaid, followed by the same
            // rebind of all three lists.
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
