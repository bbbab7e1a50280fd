public partial class financepaymentform {
    
    protected global::System.Web.UI.WebControls.DropDownList Slctbil;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtduedate;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea txtcomments;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtamoount;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtremaining;
    protected global::System.Web.UI.WebControls.DropDownList slctmethod;
    protected global::System.Web.UI.WebControls.Panel pnlcheque;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtcheqno;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtcheqname;
    protected global::System.Web.UI.WebControls.TextBox txtchequedate;
    protected global::System.Web.UI.HtmlControls.HtmlSelect slctbank;
    protected global::System.Web.UI.HtmlControls.HtmlSelect slctchequeowner;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtamountpaid;
    protected global::System.Web.UI.WebControls.TextBox txtpaiddate;
    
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
