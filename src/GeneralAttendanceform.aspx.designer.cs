public partial class GeneralAttendanceform {
    
    protected global::System.Web.UI.HtmlControls.HtmlSelect Slctemp;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtentrydate;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtentrytime;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtleaving;
    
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
