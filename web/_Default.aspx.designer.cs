public partial class _Default
{
	protected global::System.Web.UI.WebControls.Repeater Rflash;
	protected global::System.Web.UI.WebControls.Repeater Rflash1;
	protected global::System.Web.UI.WebControls.Repeater R2;
}
