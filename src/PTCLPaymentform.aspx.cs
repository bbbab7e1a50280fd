/*
 * Records a payment against a bill of billing category 3 chosen from Slctbill, using the same page
 * flow as ElectricityPaymentform. Page_Load checks the session and binds the bill, bank and method
 * dropdowns once. Picking a bill fills in its amounts and due date, and picking a method toggles
 * pnlcheque. Submit calls GMOutilitybillpaid or GMOutilitybillcash depending on that panel. Unlike
 * the electricity page, the dropdowns are not rebound after saving, so they keep their current
 * items and selections.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;



public partial class PTCLPaymentform : System.Web.UI.Page
{
   /// <summary>
   /// Property bag rebuilt on each request and passed to the Main and Dropdown calls.
   /// </summary>
   PropertiesLayer variables=new PropertiesLayer();
   Main dfc = new Main();
   DataTable table = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] != null && Session["password"] != null)
        {
            // Category 3 is set on every request, before the first-request-only binding that uses
            // it.
            variables.BILLINGCATEGORY = 3;
            // Skipping the bind on postback preserves the posted selections.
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

        // Indexes 1 and 2 show the cheque fields, and 0 and 3 hide them. The indexes follow the
        // order of the items from GMOpaymentmethod.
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
        // The bill id must be numeric. The category is set again here as billcategory, a separate
        // property from BILLINGCATEGORY.
        variables.UBID = Convert.ToInt32(Slctbill.SelectedValue);
        variables.billcategory = 3;
        table = dfc.utilitybill(variables);
        // With no row returned, the amount and due date fields are left unchanged.
        if (table.Rows.Count > 0)
        {
            // Positions 0, 1 and 2 are the amount before the due date, the amount after it, and
            // the due date.
            txtauntbeforeduedate.Value = table.Rows[0][0].ToString().Trim();
            txtamountafterduedate.Value = table.Rows[0][1].ToString().Trim();
            txtduedate.Value = Convert.ToDateTime(table.Rows[0][2]).ToLongDateString().Trim();
        }
    }
    protected void btnsubmit_Click(object sender, EventArgs e)
    {

        // Panel visibility, kept in view state from slctmethod_TextChanged, chooses the cheque or
        // cash path.
        if (pnlcheque.Visible == true)
        {
            // Status is 2 if the paid amount is at least either bill amount, and 3 otherwise. For
            // example, before 500, after 550 and paid 520 gives 2, since 500 ≤ 520.
            if (Convert.ToInt64(txtauntbeforeduedate.Value) <= Convert.ToInt64(txtamount.Value) || Convert.ToInt64(txtamountafterduedate.Value) <= Convert.ToInt64(txtamount.Value))
            {
                variables.billstatus = 2;
            }
            else
            {
                variables.billstatus = 3;


            }


            variables.UBID = Convert.ToInt32(Slctbill.SelectedValue);
            variables.methodno = txtcheqno.Value;
            variables.cheqname = txtcheqname.Value;
            variables.cheqdatetime = Convert.ToDateTime(txtchequedate.Value);
            variables.cheqamount = Convert.ToInt64(txtamount.Value);
            variables.paiddate = Convert.ToDateTime(txtpaiddate.Value);

            // The bank select's Value must parse into a 16-bit integer.
            variables.bank = Convert.ToInt16(slctbank.Value);



            variables.methodtype = Convert.ToInt16(slctmethod.SelectedValue);
            variables.utilitybill = Convert.ToInt32(Slctbill.SelectedValue);

            variables.accountowner = slctchequeowner.Value;


            // Nothing is rebound after this call, so the form keeps its entries.
            dfc.GMOutilitybillpaid(variables);








        }
        else if(pnlcheque.Visible ==false)
        {
            // Same status rule as the cheque path.
            if (Convert.ToInt64(txtauntbeforeduedate.Value) <= Convert.ToInt64(txtamount.Value) || Convert.ToInt64(txtamountafterduedate.Value) <= Convert.ToInt64(txtamount.Value))
            {
                variables.billstatus = 2;
            }
            else
            {
                variables.billstatus = 3;


            }


            // The cheque-only fields are not set on this path.
            variables.UBID = Convert.ToInt32(Slctbill.SelectedValue);


            variables.cheqamount = Convert.ToInt64(txtamount.Value);
            variables.paiddate = Convert.ToDateTime(txtpaiddate.Value);




            variables.methodtype = Convert.ToInt16(slctmethod.SelectedValue);
            variables.utilitybill = Convert.ToInt32(Slctbill.SelectedValue);



            // Cash payments go to GMOutilitybillcash.
            dfc.GMOutilitybillcash(variables);






        }
        

    }
}
