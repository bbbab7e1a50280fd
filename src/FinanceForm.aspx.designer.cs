public partial class FinanceForm {
    
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtpaymentto;
    protected global::System.Web.UI.WebControls.TextBox txtduedate;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea txtcomments;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtamount;
    
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return ((global::System.Web.HttpApplication)(this.Context.ApplicationInstance));
        }
    }
}
