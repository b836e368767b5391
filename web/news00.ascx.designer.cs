public partial class news00
{
	protected global::System.Web.UI.WebControls.Repeater R4;
}
