public partial class photo
{
	protected global::System.Web.UI.WebControls.Repeater R1;
	protected global::System.Web.UI.WebControls.Repeater RepeaterN;
	protected global::System.Web.UI.HtmlControls.HtmlGenericControl PageSpan;
}
