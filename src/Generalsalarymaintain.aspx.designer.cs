public partial class Generalsalarymaintain {
    
    protected global::System.Web.UI.HtmlControls.HtmlSelect Slctsalary;
    protected global::System.Web.UI.HtmlControls.HtmlSelect Slctemp;
    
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
