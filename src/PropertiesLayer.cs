/*
 * Carries every input of the Main and Dropdown calls as plain auto-properties with no checks, so
 * unset numbers stay 0, strings stay null and dates stay DateTime.MinValue.
 */
using System;

/// <summary>
/// The values that a page sets before it calls Main or Dropdown.
/// </summary>
public class PropertiesLayer
{
    // Utility bills
    public long Amountwithinduedate { get; set; }
    public long Amountafterduedate { get; set; }
    public DateTime Duedate { get; set; }
    /// <summary>
    /// There are three separate category properties: Billcategory is read when a bill is saved,
    /// billcategory when one is looked up, and BILLINGCATEGORY by Dropdown's unpaid-bill list.
    /// Setting one leaves the others at 0.
    /// </summary>
    public int Billcategory { get; set; }
    public int billcategory { get; set; }
    public int BILLINGCATEGORY { get; set; }
    public int UBID { get; set; }
    public int utilitybill { get; set; }
    public int billstatus { get; set; }

    // Payments
    public int methodtype { get; set; }
    /// <summary>
    /// This is the cheque or order number for utility payments only; finance and salary payments
    /// read cheqno.
    /// </summary>
    public string methodno { get; set; }
    public string cheqno { get; set; }
    public string cheqname { get; set; }
    public DateTime cheqdatetime { get; set; }
    public long cheqamount { get; set; }
    public DateTime paiddate { get; set; }
    public int bank { get; set; }
    public string accountowner { get; set; }

    // Finance
    public int financeid { get; set; }
    public string financename { get; set; }
    public DateTime financeduedate { get; set; }
    public string financetextarea { get; set; }
    public long financeamount { get; set; }
    public DateTime financepaiddate { get; set; }
    /// <summary>
    /// These two are read only by the cheque finance payment, which sends them instead of cheqname
    /// and cheqdatetime.
    /// </summary>
    public DateTime payoderdate { get; set; }
    public string payodername { get; set; }

    // Employees
    public int EmployeeID { get; set; }
    /// <summary>
    /// Employee ids are kept apart: EmployeeID serves leave and salary payments, EID serves
    /// attendance and salary type, and intempid serves the salary lookup.
    /// </summary>
    public int EID { get; set; }
    public int intempid { get; set; }
    public string Empname { get; set; }
    public string Empfathername { get; set; }
    public string cnic { get; set; }
    public string Empaddress { get; set; }
    public string primaryphone { get; set; }
    public string secondaryphone { get; set; }
    public string additionalphone { get; set; }
    public DateTime hiringdate { get; set; }
    public long salary { get; set; }
    public int designation { get; set; }
    public int branch { get; set; }
    public int salarytype { get; set; }
    public DateTime entrytime { get; set; }
    public DateTime leavingtime { get; set; }
    public DateTime daydate { get; set; }
    public DateTime leavedate { get; set; }
    public string leavecomment { get; set; }

    // Salary payments
    public string strmonth { get; set; }
    public string monthyear { get; set; }
    public long paidamount { get; set; }
}
