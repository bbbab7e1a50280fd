using System.Configuration;
using System.Data;
using System.Data.SqlClient;

public class Getconnected
{
    /// <summary>
    /// One open connection per thread, made from the "enterprise" connection string in Web.config;
    /// the pages never close what they get, so each thread's requests reuse it.
    /// </summary>
    [System.ThreadStatic]
    private static SqlConnection con;

    public static SqlConnection getconnecting()
    {
        if (con == null || con.State != ConnectionState.Open)
        {
            con = new SqlConnection(ConfigurationManager.ConnectionStrings["enterprise"].ConnectionString);
            con.Open();
        }
        return con;
    }
}
