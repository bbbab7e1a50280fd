public partial class GasPaymentForm {
    
    protected global::System.Web.UI.WebControls.DropDownList Slctbill;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtauntbeforeduedate;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtamountafterduedate;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtduedate;
    protected global::System.Web.UI.WebControls.DropDownList slctmethod;
    protected global::System.Web.UI.HtmlControls.HtmlSelect slctbank;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtcheqno;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtcheqname;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtchequedate;
    protected global::System.Web.UI.HtmlControls.HtmlSelect slctchequeowner;
    protected global::System.Web.UI.WebControls.Panel pnlcheque;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtamount;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtpaiddate;
    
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
