public partial class MasterPage
{
	protected global::System.Web.UI.WebControls.Repeater R1;
	protected global::System.Web.UI.WebControls.Repeater R2;
	protected global::System.Web.UI.WebControls.Repeater R4;
	protected global::System.Web.UI.WebControls.Repeater R5;
	protected global::System.Web.UI.WebControls.HyperLink Tornebex;
}
