public partial class product
{
	protected global::System.Web.UI.WebControls.Repeater R1;
	protected global::System.Web.UI.WebControls.Repeater RepeaterN;
	protected global::System.Web.UI.HtmlControls.HtmlGenericControl PageSpan;
}
