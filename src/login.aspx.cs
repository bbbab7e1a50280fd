/*
 * Checks the typed user name and password with sp_GMOlogin on the thread's shared connection and,
 * on a match, keeps both in session state before moving to the dashboard.
 */
using System;
using System.Data;
using System.Data.SqlClient;

public partial class login : System.Web.UI.Page
{
    private SqlCommand cmd;

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Signs in when the users table holds the pair; a wrong pair stays on the page with a message.
    /// </summary>
    protected void btnlogin_Click(object sender, EventArgs e)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOlogin";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@username", txtusername.Value);
            cmd.Parameters.AddWithValue("@password", txtpassword.Value);
            // A count above 0 means a match. No row gives null, which Convert.ToInt32 turns into
            // 0, so that case counts as a failed sign-in.
            if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
            {
                Session["username"] = txtusername.Value;
                Session["password"] = txtpassword.Value;
                Response.Redirect("Managerdashboard.aspx");
            }
            else
            {
                lblmessage.InnerText = "Wrong user name or password.";
            }
        }
    }
}
