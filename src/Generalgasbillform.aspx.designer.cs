public partial class Generalgasbillform {
    
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtauntbeforeduedate;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtamountafterduedate;
    protected global::System.Web.UI.WebControls.TextBox txtduedate;
    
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
