public partial class Managerdashboard {
    
    protected global::System.Web.UI.WebControls.Panel pnlpendingbill;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl fuelneed;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl inventoryneed;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl inventorytype;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl billneed;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtgaspaid;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtelectpaid;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtptclpaid;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtfuelpaid;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtgasunpaid;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtptclunpaid;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtelectunpaid;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtfuelunpaid;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtelctdue;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtgasdue;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtptcldue;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtfueldue;
    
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
