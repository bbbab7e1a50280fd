/*
 * Guards a page behind session values and renders unpaid utility bills as HTML table rows.
 * Page_Load redirects to login.aspx unless both a session username and password are set, while
 * getbill runs sp_GMOunpaidutilitybillreport and turns the six positional columns of each record
 * into a tr element, adding a " Rs" suffix to the two amount cells and writing the due date as a
 * long date.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

    public partial class utilityunpaidreport : System.Web.UI.Page
    {
        /// <summary>
        /// Instance fields, so concurrent requests to this page each have their own command and
        /// reader.
        /// </summary>
        private SqlCommand cmd;
        private SqlDataReader sdr;

        protected void Page_Load(object sender, EventArgs e)
        {

            // A null in either session key sends the request to login.aspx.
            if (Session["username"] != null && Session["password"] != null)
            {
                

            }
            else
            {
                Response.Redirect("login.aspx");
            }

        }
        public string getbill()
        {
            // Returned as an empty string when the procedure yields no rows.
            string utilitytable = "";
            using (cmd = new SqlCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "sp_GMOunpaidutilitybillreport";
                cmd.Connection = Getconnected.getconnecting();
                using (sdr = cmd.ExecuteReader())
                {
                    if (sdr.HasRows)
                    {
                        while (sdr.Read())
                        {

                            // The id is read as Int32, the type of the column.
                            int utilityid = Convert.ToInt32(sdr[0]);
                            string category = Convert.ToString(sdr[1]);
                            // The bill is read through ToInt64, the type of its target.
                            long total_bill = Convert.ToInt64(sdr[2]);
                            string paid =Convert.ToString(sdr[3]);
                            // ToLongDateString follows the current thread culture, so the same
                            // date can render differently under another culture, and a database
                            // NULL here makes Convert.ToDateTime throw.
                            string duedate = Convert.ToDateTime(sdr[4]).ToLongDateString();
                            // A database NULL arrives as DBNull, whose ToString gives an empty
                            // cell.
                            string status = sdr[5].ToString();
                            // total_bill is a long and goes in unencoded, while the paid text is
                            // encoded before its suffix, so values 1500 and "900" become <td>1500
                            // Rs</td><td>900 Rs</td>.
                            utilitytable += "<tr><td>" + utilityid + "</td><td>" + HttpUtility.HtmlEncode(category) + "</td><td>" + total_bill + " Rs" + "</td><td>" + HttpUtility.HtmlEncode(paid) + " Rs" + "</td><td>" + HttpUtility.HtmlEncode(duedate) + "</td><td>" + HttpUtility.HtmlEncode(status) + "</td></tr>";
                        }
                    }
                }
                return utilitytable;
            }
        }

    }
