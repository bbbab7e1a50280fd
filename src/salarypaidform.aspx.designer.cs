public partial class salarypaidform {
    
    protected global::System.Web.UI.HtmlControls.HtmlSelect slctmnth;
    protected global::System.Web.UI.WebControls.DropDownList Slctemp;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtsalary;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtperday;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtattendace;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtdays;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtcalculated;
    protected global::System.Web.UI.WebControls.DropDownList slctmethod;
    protected global::System.Web.UI.WebControls.Panel pnlcheque;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtcheqno;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtcheqname;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtchequedate;
    protected global::System.Web.UI.HtmlControls.HtmlSelect slctbank;
    protected global::System.Web.UI.HtmlControls.HtmlSelect slctchequeowner;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtamountpaid;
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
