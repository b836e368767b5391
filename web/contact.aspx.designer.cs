public partial class contact
{
	protected global::System.Web.UI.WebControls.Repeater R1;
}
