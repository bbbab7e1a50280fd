using System.Data;
using System.Data.SqlClient;

/// <summary>
/// The pages' lists: each method returns rows with Text and Value from the stored procedure
/// "sp_" + its own name.
/// </summary>
public class Dropdown
{
    private static DataTable fill(string name, PropertiesLayer variables)
    {
        DataTable table = new DataTable();
        using (SqlCommand cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_" + name;
            cmd.Connection = Getconnected.getconnecting();
            if (variables != null)
            {
                cmd.Parameters.AddWithValue("@BILLINGCATEGORY", variables.BILLINGCATEGORY);
            }
            using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
            {
                sda.Fill(table);
            }
        }
        return table;
    }

    /// <summary>
    /// The bills of variables.BILLINGCATEGORY that are not fully paid, after a "select" item.
    /// </summary>
    public static DataTable gmoutilitybill(PropertiesLayer variables) { return fill("gmoutilitybill", variables); }
    public static DataTable seniormanagerbankname() { return fill("seniormanagerbankname", null); }
    /// <summary>
    /// "select", Cheque, Pay Order, Cash: the pages show the cheque panel for indexes 1 and 2.
    /// </summary>
    public static DataTable GMOpaymentmethod() { return fill("GMOpaymentmethod", null); }
    public static DataTable GetGMOfinance() { return fill("GetGMOfinance", null); }
    public static DataTable GetGMOsalaryemployeefuelname() { return fill("GetGMOsalaryemployeefuelname", null); }
    public static DataTable Getseniormanageremployeename() { return fill("Getseniormanageremployeename", null); }
    public static DataTable GetSeniormanagerbranchname() { return fill("GetSeniormanagerbranchname", null); }
    public static DataTable GetSeniorManagerDesignationname() { return fill("GetSeniorManagerDesignationname", null); }
    public static DataTable GetGMOsalarytype() { return fill("GetGMOsalarytype", null); }
    public static DataTable seniormanagersalarytypename() { return GetGMOsalarytype(); }
}
