public partial class newsshow
{
	protected global::System.Web.UI.WebControls.Repeater R1;
}
