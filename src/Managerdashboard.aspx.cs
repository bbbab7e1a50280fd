/*
 * Builds the manager dashboard: Page_Load fills counts, paid and unpaid totals and due dates from
 * Main. Each public get method runs one stored procedure and returns its rows as an HTML fragment
 * of list items or table rows. All of them create a new command on the shared cmd field and a
 * reader on the shared sdr field, encode each text value with HttpUtility.HtmlEncode before
 * concatenating it, and return an empty string when the procedure gives no rows. Because each call
 * reassigns and disposes cmd and sdr, the methods have to run one after another.
 */
using System;
using System.Web;

using System.Data;
using System.Data.SqlClient;
public partial class Managerdashboard : System.Web.UI.Page
{
    /// <summary>
    /// Main supplies the ready-made strings that Page_Load puts into the dashboard fields.
    /// </summary>
    Main dfc = new Main();
    DataTable table = new DataTable();
    /// <summary>
    /// Shared by the dashboard methods of one request; each request has its own.
    /// </summary>
    private SqlCommand cmd;
    private SqlDataReader sdr;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["username"] != null && Session["password"] != null)
        {
            // The pending-bill panel is hidden on every load, postbacks included.
            pnlpendingbill.Visible = false;
            fuelneed.InnerText= dfc.dashboardGMOfuelneed();
            inventoryneed.InnerText = dfc.dashboardGMOinventoryneed();
            inventorytype.InnerText = dfc.dashboardGMOinventorytypeneed();
            billneed.InnerText = dfc.dashboardGMOunpaidbillrequest();

            // The totals get a " Rs" suffix here; the counts above and the due dates below are
            // shown as returned.
            txtgaspaid.InnerText= dfc.dashboardGMOgasbill()+" Rs";
            txtelectpaid.InnerText = dfc.dashboardGMOelectbill()+" Rs";
            txtptclpaid.InnerText = dfc.dashboardGMOptclbill()+" Rs";
            txtfuelpaid.InnerText = dfc.dashboardfuelbillpaid()+ " Rs";

            txtgasunpaid.InnerText = dfc.dashboardGMOgasbillunpaid() + " Rs";
            txtptclunpaid.InnerText = dfc.dashboardGMOptclbillunpaid() + " Rs";
            txtelectunpaid.InnerText = dfc.dashboardGMOelectbillunpaid() + " Rs";
            txtfuelunpaid.InnerText = dfc.dashboardfuelbillunpaid() + " Rs";


            // Due dates come back from Main as strings and are shown unchanged.
            txtelctdue.InnerText = dfc.dashboardelectduedateunpaid();
            txtgasdue.InnerText = dfc.dashboardgasduedateunpaid();
            txtptcldue.InnerText = dfc.dashboardptclduedateunpaid();
            txtfueldue.InnerText = dfc.dashboardfuelduedateunpaid();



        }
        else if (Session["username"] == null && Session["password"] == null)
        {
            // This is reached only when both session values are missing; with just one missing,
            // the page neither redirects nor fills the fields.
            Response.Redirect("login.aspx");
        }

    }
    public string getinventorymostusedlist()
    {
        // The string starts empty, so a procedure with no rows yields an empty fragment.
        string rowdata = "";
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            // The procedure name concerns fuel, not inventory; each item shows one payee.
            cmd.CommandText = "sp_GMOFetchFinanceFuelPartiallyReporttop5";
            cmd.Connection = Getconnected.getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                if (sdr.HasRows == true)
                {
                    while (sdr.Read() == true)
                    {

                        string payee = Convert.ToString(sdr[0]);
                        // The "#" is literal text before the payee; payee A gives "<li>#A</li>".
                        rowdata = rowdata + "<li>#" + HttpUtility.HtmlEncode(payee) + "</li>";
                    }
                }
            }
        }
        // The returned string is raw HTML, and only the encoding above keeps row data from
        // becoming markup.
        return rowdata;
    }
    /// <summary>
    /// Column 0 is shown as the label and column 1 as the rupee amount; column 2 is not shown.
    /// </summary>
    public string getinventoryunpaidlist()
    {
        string rowdata = "";
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOFetchFinanceFueluNPAIDReporttop5";
            cmd.Connection = Getconnected.getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                if (sdr.HasRows == true)
                {
                    while (sdr.Read() == true)
                    {
                        string payee = Convert.ToString(sdr[0]);
                        string amount = Convert.ToString(sdr[1]);
                        // A row with payee A and amount 1200 becomes "<li>#A ( 1200 Rs  )</li>".
                        rowdata = rowdata + "<li>#" +  HttpUtility.HtmlEncode(payee) + " ( "+HttpUtility.HtmlEncode(amount)+" Rs  )</li>";
                    }
                }
            }
        }
        return rowdata;
    }
    /// <summary>
    /// Reads the paid-fuel procedure despite the method name; column 0 is the payee, 1 the
    /// amount, 2 the paid date.
    /// </summary>
    public string getriderunpaidlist()
    {
        string rowdata = "";
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOFetchFinanceFuelPAIDReporttop5";
            cmd.Connection = Getconnected.getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                if (sdr.HasRows == true)
                {
                    while (sdr.Read() == true)
                    {
                        string amount = Convert.ToString(sdr[1]);
                        string paiddate = Convert.ToString(sdr[2]);
                        string payee = Convert.ToString(sdr[0]);
                        // The payee is on the left, with the amount and paid date in a span after
                        // it; the paid date is shown as the reader's string form, not reformatted.
                        rowdata = rowdata + "<li>#" + HttpUtility.HtmlEncode(payee) + "<span class='pull - right'><b>" + HttpUtility.HtmlEncode(amount) + " Rs</b> <small>"+HttpUtility.HtmlEncode(paiddate)+"</small></span></li>";
                    }
                }
            }
        }
        return rowdata;
    }
    /// <summary>
    /// Rows come from the unpaid fuel report: id, payee, due date, amount, paid, status.
    /// </summary>
    public string getsalary()
    {
        string rowdata = "";
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOFetchFinanceFuelUnpaidReport";
            cmd.Connection = Getconnected.getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                if (sdr.HasRows == true)
                {
                    while (sdr.Read() == true)
                    {
                        // Ids are read as Int32, the type of the column.
                        int id = Convert.ToInt32(sdr[0]);
                        string payee = Convert.ToString(sdr[1]);
                        // Convert.ToDateTime throws on a DBNull due date, which stops the whole
                        // list from being built.
                        string duedate = Convert.ToDateTime(sdr[2]).ToLongDateString();
                        string amount = Convert.ToString(sdr[3]);
                        string paid = Convert.ToString(sdr[4]);
                        string status = Convert.ToString(sdr[5]);
                        // The amount gets no " Rs" suffix while the paid column does.
                        rowdata = rowdata + "<tr><td>" + id + "</td><td>" + HttpUtility.HtmlEncode(payee) + "</td><td><span>" + HttpUtility.HtmlEncode(duedate) + "</span></td><td><span class='label bg-green'>" + HttpUtility.HtmlEncode(amount) + "</span></td><td><span class='label bg-orange'>" + HttpUtility.HtmlEncode(paid) + " Rs</span></td><td><span class='label bg-red'>" + HttpUtility.HtmlEncode(status) + "</span></span></td></tr>";
                    }
                }
            }
        }
        return rowdata;
    }
    /// <summary>
    /// Uses the same six columns and the same table-row markup as getsalary, read from the
    /// partially paid fuel report instead of the unpaid one.
    /// </summary>
    public string getfuelbill()
    {
        string rowdata = "";
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOFetchFinanceFuelPartiallyReport";
            cmd.Connection = Getconnected.getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                if (sdr.HasRows == true)
                {
                    while (sdr.Read() == true)
                    {
                        int id = Convert.ToInt32(sdr[0]);
                        string payee = Convert.ToString(sdr[1]);
                        // ToLongDateString formats the date by the request thread's current
                        // culture.
                        string duedate = Convert.ToDateTime(sdr[2]).ToLongDateString();
                        string amount = Convert.ToString(sdr[3]);
                        string paid = Convert.ToString(sdr[4]);
                        string status = Convert.ToString(sdr[5]);
                        rowdata = rowdata + "<tr><td>" + id + "</td><td>" + HttpUtility.HtmlEncode(payee) + "</td><td><span>" + HttpUtility.HtmlEncode(duedate) + "</span></td><td><span class='label bg-green'>" + HttpUtility.HtmlEncode(amount) + "</span></td><td><span class='label bg-orange'>" + HttpUtility.HtmlEncode(paid) + " Rs</span></td><td><span class='label bg-red'>" + HttpUtility.HtmlEncode(status) + "</span></span></td></tr>";
                    }
                }
            }
        }
        return rowdata;
    }
}
