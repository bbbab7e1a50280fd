public partial class login {
    
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtusername;
    protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtpassword;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblmessage;
    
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
